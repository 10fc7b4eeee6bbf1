/*
 * Holds one failed validation rule: the property name, the message and the offending value. All
 * three are fixed at construction because the setters are private.
 */
namespace Melrania.ReleaseReporting.Core
{
    public class RuleViolation
    {
        public string PropertyName { get; private set; }
        public string ErrorMessage { get; private set; }
        public object PropertyValue { get; private set; }

        public RuleViolation(string propertyName, string errorMessage, object propertyValue)
        {
            this.PropertyName = propertyName;
            this.ErrorMessage = errorMessage;
            this.PropertyValue = propertyValue;
        }
    }
}

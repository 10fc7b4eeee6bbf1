using System.Collections.Generic;

namespace Melrania.ReleaseReporting.Core.Validation
{
    /// <summary>
    /// This abstract entity type provides inheritors with the ability to abstractly validate an inheritor based on rule-checking methods that
    /// are defined in each subclass
    /// </summary>
    public abstract class BaseModelEntity
    {
        /// <summary>
        /// Issues accumulate and are never cleared here, so repeated checks add duplicates.
        /// </summary>
        public List<RuleViolation> validationIssues = new List<RuleViolation>();

        public void AddValidationIssue(string propertyName, string errorMessage, object propertyValue)
        {
            validationIssues.Add(new RuleViolation(propertyName, errorMessage, propertyValue));
        }

        /// <summary>
        /// Inheritors must override this method with logic to validate their inheritors and create new RuleViolaition objects to add to the rule violations list to return
        /// </summary>
        /// <returns></returns>
        public virtual List<RuleViolation> GetRuleViolations()
        {
            // Returns the live list, not a copy. An override that skips this drops issues added
            // through AddValidationIssue.
            return validationIssues;
        }

        /// <summary>
        /// /// <code>base.Validate();</code> at the beginning of inheritors' Validate() implementation can be used to stop deeper validation in the case of something wrong
        /// </summary>
        public virtual void Validate()
        {
            // No violations means no exception. The thrown exception shares this same list.
            List<RuleViolation> brokenRules = GetRuleViolations();
            if (brokenRules.Count > 0) throw new RuleViolationException(brokenRules);
        }

    }
}

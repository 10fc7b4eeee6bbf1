/*
 * A plain data holder for one search criterion: the property to test, the comparison, the type the
 * value should be read as, and an AND/OR combine flag. No logic lives here, and the search text is
 * always stored as a string whatever DataType says.
 */
namespace Melrania.ReleaseReporting.Core
{
    public class SearchCondition
    {
        public enum ECondition
        {
            EEqualTo,
            ENotEqual,
            EGreaterThan,
            ELessThan,
            EContains
        };
        public enum ECombine
        {
            EAND,
            EOR
        };
        /// <summary>
        /// Tells how SearchString is meant to be read; this class itself converts nothing.
        /// </summary>
        public enum EDataType
        {
            EInteger,
            ELong,
            EString,
            EGuid,
            EDecimal,
            EDate,
            EBool
        };

        /// <summary>
        /// Unset fields take each enum's first member, so a new condition defaults to EEqualTo,
        /// EAND and EInteger, with a null property name and search string.
        /// </summary>
        private SearchCondition.ECondition _condition;
        private SearchCondition.ECombine _combine;
        private SearchCondition.EDataType _dataType;
        private string _propertyName;
        private string _searchString;

        public SearchCondition.ECondition Condition
        {
            get
            {
                return _condition;
            }
            set
            {
                _condition = value;
            }
        }

        public SearchCondition.ECombine Combine
        {
            get
            {
                return _combine;
            }
            set
            {
                _combine = value;
            }
        }

        public SearchCondition.EDataType DataType
        {
            get
            {
                return _dataType;
            }
            set
            {
                _dataType = value;
            }
        }

        public string PropertyName
        {
            get
            {
                return _propertyName;
            }
            set
            {
                _propertyName = value;
            }
        }

        public string SearchString
        {
            get
            {
                return _searchString;
            }
            set
            {
                _searchString = value;
            }
        }
    }
}

/*
 * Validation helpers for strings and ints, used as extension methods. Each one builds its regex on
 * every call and tests the whole value, because every pattern is anchored with ^ and $.
 */
using System.Text.RegularExpressions;

namespace Melrania.ReleaseReporting.Core.DynamicSearch
{
    public static class Extension
    {
        public static bool IsValidEmailAddress(this string s)
        {
            Regex regex = new Regex(@"^[\w-\.]{1,}\@([\da-zA-Z-]{1,}\.){1,}[\da-zA-Z-]{2,4}$");
            return regex.IsMatch(s);
        }
        public static bool IsValidOrganizationNo(this string s)
        {
            Regex regex = new Regex(@"^\d{6}-\d{4}$");
            return regex.IsMatch(s);
        }
        /// <summary>
        /// The int is checked as text, so leading zeros are lost: 01234 arrives as 1234, which has
        /// four digits and fails.
        /// </summary>
        public static bool IsValidPostCode(this int s)
        {
            Regex regex = new Regex(@"^\d{5}$");
            return regex.IsMatch(s.ToString());
        }
        public static bool IsValidPhoneNumber(this string s)
        {
            Regex regex = new Regex(@"^[0][1-9][0-9]{1,2}-? ?[0-9]{6}$"); //if it starts with zero than it must be cover at least 3 characters
            return regex.IsMatch(s);
        }

        public static bool IsNumeric(this string s)
        {
            double output;
            // Parsing follows the current culture, so which decimal separator is accepted depends
            // on that culture.
            return double.TryParse(s, out output);
        }
    }
}

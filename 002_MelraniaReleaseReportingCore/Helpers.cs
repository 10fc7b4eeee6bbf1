using System;
using System.Globalization;

namespace Melrania.ReleaseReporting.Core
{
    public static class Helpers
    {
        #region Public Methods
        /// <summary>
        /// Returns the week number with Monday as first day and the first-four-day rule, optionally
        /// zero-padded.
        /// </summary>
        public static string WeekOfYear(DateTime dt, bool weekAsTwoNumbers)
        {
            GregorianCalendar myCal = new GregorianCalendar(GregorianCalendarTypes.Localized);

            /*pass the datetime object you are using in.the
            method to the GetWeekOfYear method of the
            Calendar object. Pass .FirstFourDayWeek as the Enum
            value for the CalendarWeekRule as this rule selects
            the first week of the year based on 4 days as oppose
            to a day which could result in only 1 day of the next
            week being the Week marker for the current or next year.
            Also, pass an indication for which day youwant selected
            as the first day of the week. In this case, we are using
            Monday as the markers for the week.

            This is a Complex topic, so refer to your framework
            documentation for a complete overview of the Calendar 
            object properties and functions.*/

            int myWeek = myCal.GetWeekOfYear(dt,
                                    CalendarWeekRule.FirstFourDayWeek,
                                    DayOfWeek.Monday);

            // Week 53 from the year's final days is re-evaluated from that week's Sunday. For
            // example, Tuesday 31 Dec 2024 gives 53, and moving to Sunday 5 Jan 2025 gives 1.
            if (myWeek > 52)
            {
                int dayofweek = (int)myCal.GetDayOfWeek(dt);
                // Sunday is 0 and already ends its Monday-based week, so it is left as is.
                if (dayofweek > 0)
                {
                    dt = dt.AddDays(7 - dayofweek);
                    myWeek = myCal.GetWeekOfYear(dt, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
                }
            }

            // Pads only single digits, so 7 becomes "07" while 12 is unchanged.
            if (myWeek.ToString().Length == 1 & weekAsTwoNumbers)
            {
                return "0" + myWeek.ToString();
            }
            else
            {
                return myWeek.ToString();
            }
        }
        #endregion
    }
}

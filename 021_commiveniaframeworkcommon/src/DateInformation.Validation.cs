using System;

namespace com.mivenia.framework.common
{
    public partial class DateInformation
    {
        /// <summary>
        /// Splits "d m y", "m y" or "y" at blanks, dots, slashes, dashes and commas.
        /// </summary>
        private static string[] SplitDateElements(string text)
        {
            return text.Split(new[] {' ', '.', '/', '-', ','}, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Checks year, month and day of a date; each check gives the reason when it fails.
        /// </summary>
        private class DateValidation
        {
            private readonly int _year;
            private readonly int _month;
            private readonly int _day;

            public DateValidation(int year, int month, int day)
            {
                _year = year;
                _month = month;
                _day = day;
            }

            public bool IsValidYear(out string reason)
            {
                reason = _year < DateTime.MinValue.Year || _year > DateTime.MaxValue.Year ? "Ungültiges Jahr: " + _year : null;
                return reason == null;
            }

            public bool IsValidMonth(out string reason)
            {
                reason = _month < 1 || _month > 12 ? "Ungültiger Monat: " + _month : null;
                return reason == null;
            }

            public bool IsValidDay(out string reason)
            {
                reason = _day < 1 || _day > DateTime.DaysInMonth(_year, _month) ? "Ungültiger Tag: " + _day : null;
                return reason == null;
            }

            public bool IsValid(out string reason)
            {
                return IsValidYear(out reason) && IsValidMonth(out reason) && IsValidDay(out reason);
            }
        }
    }
}

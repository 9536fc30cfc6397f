using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

namespace com.mivenia.framework.common
{
    /// <summary>
    /// Class to handle incomplete date information
    /// </summary>
    [TypeConverter(typeof(DateInformationTypeConverter))]
    public partial class DateInformation
    {
        /// <summary>
        /// Constructor to create a new instance of the class with the specified values. All parameters are optional
        /// </summary>
        /// <param name="year">Optional: year</param>
        /// <param name="month">Optional: month</param>
        /// <param name="day">Optional: day</param>
        public DateInformation(int? year, int? month, int? day)
        {
            Year = year;
            Month = month;
            Day = day;
        }

        /// <summary>
        /// Constructor to create a new instance of the class based on the provided .Net DateTime parameter
        /// </summary>
        /// <param name="dateTime">Must be a valid <see cref="DateTime"/></param>
        public DateInformation(DateTime dateTime)
            : this(dateTime.Year, dateTime.Month, dateTime.Day)
        {
        }

        /// <summary>
        /// Constructor to convert the string-representation of a DateInformation into the object structure
        /// </summary>
        /// <param name="info">The as-string representation of the date information</param>
        /// <seealso cref="AsInformation"/>
        public DateInformation(string info)
            : this(null, null, null)
        {
            // Null or empty text leaves all three parts null, the empty date.
            if (String.IsNullOrEmpty(info))
            {
                return;
            }

            // Parses "YEAR#MONTH#DAY" as written by AsInformation, for example "2020#5" gives year
            // 2020 and month 5. Parsing stops at the first invalid part, keeping what was valid
            // before it.
            var parts = info.Split('#');
            int year, month, day;
            string reason;
            if (parts.Length == 0 || !int.TryParse(parts[0], out year) || !new DateValidation(year, 1, 1).IsValidYear(out reason))
            {
                return;
            }
            Year = year;
            if (parts.Length <= 1 || !int.TryParse(parts[1], out month) || !new DateValidation(year, month, 1).IsValidMonth(out reason))
            {
                return;
            }
            Month = month;
            if (parts.Length <= 2 || !int.TryParse(parts[2], out day) || !new DateValidation(year, month, day).IsValidDay(out reason))
            {
                return;
            }
            Day = day;
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public DateInformation()
        {
        }

        /// <summary>
        /// Checks if the specified date is valid. 
        /// </summary>
        /// <param name="year">The year (required)</param>
        /// <param name="month">The month (required)</param>
        /// <param name="day">The day (required)</param>
        /// <param name="reason">If the date is invalid the param contains the reason</param>
        /// <returns>true, if the date is valid; otherwise false</returns>
        public static bool IsValid(int year, int month, int day, out string reason)
        {
            DateValidation val = new DateValidation(year, month, day);
            return val.IsValid(out reason);
        }

        /// <summary>
        /// Returns the current date (i.e.<see cref="DateTime"/>.Now)
        /// </summary>
        /// <value>The string-representation</value>
        public static string Now
        {
            get
            {
                var d = new DateInformation(DateTime.Now);
                return d.AsInformation;
            }
        }

        /// <summary>
        /// Checks whether the first DateInformation object is more detailled than the second object
        /// </summary>
        /// <param name="a">First date information</param>
        /// <param name="b">Second date information</param>
        /// <returns>true if the first object is more detailled, else false</returns>
        public static bool IsMoreDetailled(DateInformation a, DateInformation b)
        {
            // A complete date on the second side can never be beaten, even by another complete
            // date.
            if (b.PreciseDate != null)
                return false;

            if (a.PreciseDate != null)
                return true;

            return a.NumberOfPartsAvailable > b.NumberOfPartsAvailable;
        }

        /// <summary>
        /// Checks if the first date is smaller compared with the second date
        /// </summary>
        /// <param name="d1">First date info</param>
        /// <param name="d2">Second date info</param>
        /// <returns>True if the first date is smaller and non of the dates is null</returns>
        public static bool operator <(DateInformation d1, DateInformation d2)
        {
            // Only dates of the same precision are compared; a complete date against a partial one
            // returns false from both operators.
            if (d1 == null || d1.IsNull || d2 == null || d2.IsNull)
                return false;
            if (d1.PreciseDate != null && d2.PreciseDate != null)
                return (d1.PreciseDate < d2.PreciseDate);
            // Missing month and day count as 1, so year 2020 and 2020#1#1 compare as equal.
            if (d1.ApproximatedDate != null && d2.ApproximatedDate != null)
                return (d1.ApproximatedDate < d2.ApproximatedDate);

            return false;
        }

        /// <summary>
        /// Checks if the first date is bigger compared with the second date
        /// </summary>
        /// <param name="d1">First date info</param>
        /// <param name="d2">Second date info</param>
        /// <returns>True if the first date is bigger and non of the dates is null</returns>
        public static bool operator >(DateInformation d1, DateInformation d2)
        {
            if (d1 == null || d1.IsNull || d2 == null || d2.IsNull)
                return false;
            if (d1.PreciseDate != null && d2.PreciseDate != null)
                return (d1.PreciseDate > d2.PreciseDate);
            if (d1.ApproximatedDate != null && d2.ApproximatedDate != null)
                return (d1.ApproximatedDate > d2.ApproximatedDate);

            return false;
        }

        /// <summary>
        /// Creates and returns a new empty instance of this class
        /// </summary>
        /// <value>The new emtpy object</value>
        /// <seealso cref="IsNull"/>
        public static DateInformation None
        {
            get { return new DateInformation(null, null, null); }
        }

        /// <summary>
        /// Returns how many of year, month and day are set
        /// </summary>
        /// <value>Number of set parts (0 to 3)</value>
        public int NumberOfPartsAvailable
        {
            get
            {
                int count = 0;
                if (Year.HasValue)
                    count++;
                if (Month.HasValue)
                    count++;
                if (Day.HasValue)
                    count++;
                return count;
            }
        }

        /// <summary>
        /// The year or null if not set
        /// </summary>
        public int? Year { get; }

        /// <summary>
        /// The month or null if not set
        /// </summary>
        public int? Month { get; private set; }

        /// <summary>
        /// The day or null if not set
        /// </summary>
        public int? Day { get; private set; }

        /// <summary>
        /// Checks whether the instance is empty i.e. no year is set. Usually used to check whether a date is "empty" or not
        /// </summary>
        /// <value>true is set date is "empty", false otherwise</value>
        public bool IsNull
        {
            get
            {
                // Only the year decides emptiness; a month or day without a year is still treated
                // as empty.
                return !Year.HasValue;
            }
        }

        /// <summary>
        /// Deletes the day information
        /// </summary>
        public void ClearDay()
        {
            Day = null;
        }

        /// <summary>
        /// Deletes the month information
        /// </summary>
        public void ClearMonth()
        {
            Month = null;
        }

        /// <summary>
        /// Returns string-representation of this objcet. Format is: YEAR#MONTH#DAY #...where all parts separated by a sharp (#) are optional
        /// </summary>
        /// <value>The string-representation</value>
        public string AsInformation
        {
            get
            {
                if( !Year.HasValue )
                {
                    return String.Empty;
                }

                var list = new List<string>();
                list.Add(System.Convert.ToString(Year.Value));
                
                // A day is written only after a month, so the string parts keep their
                // YEAR#MONTH#DAY positions.
                if( Month.HasValue )
                {
                    list.Add(System.Convert.ToString(Month.Value));
                    if( Day.HasValue )
                    {
                        list.Add(System.Convert.ToString(Day.Value));
                    }
                }
                return String.Join("#", list.ToArray());
            }
        }

        /// <summary>
        /// Converts the (incomplete) date information into an approximated date. I.e. if month and\or day are not set, the first month available or the first day is used.
        /// </summary>
        /// <value>A new instance of <see cref="DateTime"/> or null if it could not be converted</value>
        public DateTime? ApproximatedDate
        {
            get
            {
                int usedMonth, usedDay;
                if (Year == null)
                {
                    return (null);
                }
                
                usedMonth = ( Month == null ? 1 : Month.GetValueOrDefault() );
                usedDay = ( Day == null ? 1 : Day.GetValueOrDefault() );

                int date = Year.Value;
                string reason;
                if (IsValid(date, usedMonth, usedDay, out reason))
                {
                    return (new DateTime(date, usedMonth, usedDay));
                }

                return (null);
            }
        }

        /// <summary>
        /// Converts an <see cref="DateInformation"/> instance into an .NET <see cref="DateTime"/> object.
        /// </summary>
        /// <value>A new instance of <see cref="DateTime"/> or null if year, month or day are not set</value>
        public DateTime? PreciseDate
        {
            get
            {
                // The constructor from numbers does no validation, so a value like 2021#2#30
                // gives null here.
                string reason;
                if (Year == null || Month == null || Day == null || !IsValid(Year.Value, Month.Value, Day.Value, out reason))
                {
                    return (null);
                }
                return (new DateTime(Year.Value, Month.Value, Day.Value));
            }
        }

        /// <summary>
        /// Accepts "year", "month year" or "day month year". Empty text succeeds with the empty
        /// date; other element counts keep rv true and also yield the empty date.
        /// </summary>
        public static bool TryParse(string text, out DateInformation dateInformation)
        {
            if (string.IsNullOrEmpty(text))
            {
                dateInformation = None;
                return (true);
            }
            bool rv;
            string info = text;
            int? year = null, month = null, day = null;
            rv = !string.IsNullOrEmpty(info);
            if (rv)
            {
                string[] elements = SplitDateElements(info);

                switch (elements.Count())
                {
                    case 1:
                        rv = TryParseYear(elements[0], out year);
                        break;
                    case 2:
                        rv = TryParseYear(elements[1], out year) &&
                            TryParseMonth(elements[0], out month);
                        break;
                    case 3:
                        rv = TryParseYear(elements[2], out year) &&
                            TryParseMonth(elements[1], out month) &&
                            TryParseDay(elements[0], out day);
                        break;
                }

            }
            dateInformation = rv ? new DateInformation(year, month, day) : None;

            return (rv);
        }

        private static bool TryParseYear(string sYear, out int? iYear)
        {

            int year;
            if (int.TryParse(sYear, out year))
            {
                // Years of one or two digits go into the century window ending at the current
                // year: in 2024, "24" gives 2024 and "25" gives 1925.
                if (sYear.Length <= 2)
                {
                    int current = DateTime.Now.Year;
                    int cStart = current % 100;
                    int cBorder = ((current/100) - ((year > cStart) ? 1 : 0)) * 100;
                    year += cBorder;
                }
                string _;
                if (new DateValidation(year, 1, 1).IsValidYear(out _))
                {
                    iYear = year;
                    return (true);
                }
            }
            iYear = null;
            return false;
        }

        private static bool TryParseMonth(string sMonth, out int? iMonth)
        {
            int month;
            string _;
            // Year 2000 is only a placeholder year for checking the month range.
            if (int.TryParse(sMonth, out month) && new DateValidation(2000, month, 1).IsValidMonth(out _))
            {
                iMonth = month;
                return (true);
            }
            // Month names are matched in abbreviated and full form in the converter culture,
            // without case.
            var tmonth = new Dictionary<string, int>();
            for (month = 1; month <= 12; month++)
            {
                var d = new DateTime(2000, month, 1);
                string s = d.ToString("MMM", Converter.MyCultureInfo).ToLower();
                tmonth[s] = month;
                s = d.ToString("MMMM", Converter.MyCultureInfo).ToLower();
                tmonth[s] = month;
            }
            if (tmonth.TryGetValue(sMonth.ToLower(), out month))
            {
                iMonth = month;
                return (true);
            }
            iMonth = null;
            return false;
        }

        private static bool TryParseDay(string sDay, out int? iDay)
        {

            int day;
            // Only the range 1 to 31 is checked here; the day is not validated against the month.
            if (int.TryParse(sDay, out day) && day >= 1 && day <= 31)
            {
                iDay = day;
                return (true);
            }
            iDay = null;
            return false;
        }

    }
}

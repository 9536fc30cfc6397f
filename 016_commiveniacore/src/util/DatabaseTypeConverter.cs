/*
 * Converts dates and times between a '#'-separated partial-date form, database-style strings and
 * display strings, and parses fixed-width timestamp strings back into DateTime values. DbDate and
 * MiveniaDate split their input the same way and differ only in the order and separators of the
 * output. ShortDateTime, DateFromDbTimestamp and DateTimeFromDbTimestamp all parse through the
 * single-string TryParse and then each shape that result in its own way. The methods are static
 * and share only the Logger, and every method body runs inside a using block on a tracer from
 * LogManager.GetTracer, so the tracer is disposed on each return path.
 */
using System;
using System.Globalization;
using com.mivenia.framework.common.logging;

namespace com.mivenia.core.util
{
    /// <summary>
    /// DatabaseTypeConverter
    /// </summary>
    public class DatabaseTypeConverter
    {
        /// <summary>
        /// Logger
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DatabaseTypeConverter));
        /// <summary>
        /// converts a Date to a Dabaserelevant date
        /// </summary>
        /// <param name="technicalDate">a string representaiton of the Date</param>
        /// <returns>the database relevant date</returns>
        public static string DbDate(string technicalDate)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The result stays empty when the input is null or empty, and also when the split
                // yields more than three parts, because no case then matches.
                string ResultingDbDate = "";
                if (string.IsNullOrEmpty(technicalDate))
                {
                    return ResultingDbDate;
                }
                // The number of '#'-separated parts decides the precision: one part is a year, two
                // are year and month, three are year, month and day.
                string[] DateParts = technicalDate.Split(new Char[] { '#' });

                switch (DateParts.Length)
                {
                    case 0:
                        ResultingDbDate = technicalDate.Trim();
                        if (ResultingDbDate.Length != 4)
                        {
                            Logger.Error("Jahresangabe in falschem Format: " + ResultingDbDate);
                        }
                        break;
                    case 1:
                        // Split has already removed every '#', so the Replace leaves the part
                        // unchanged and only Trim changes it.
                        ResultingDbDate = DateParts[0].Replace('#', ' ').Trim();
                        // A wrong length is only logged: the malformed value is still returned to
                        // the caller.
                        if (ResultingDbDate.Length != 4)
                        {
                            Logger.Error("Jahresangabe in falschem Format: " + ResultingDbDate);
                        }
                        break;
                    case 2:
                        string DateyYear = DateParts[0].Replace('#', ' ').Trim();
                        string DateMonth = DateParts[1].Replace('#', ' ').Trim();
                        // The month is left-padded to two digits, so input "1234#3" gives
                        // "1234-03". A month that is already two or more digits is not changed.
                        if (DateMonth.Length < 2)
                        {
                            DateMonth = "0" + DateMonth;
                        }
                        ResultingDbDate = DateyYear + "-" + DateMonth;
                        // Seven characters means a four-digit year, a dash and a two-digit month.
                        // Any other length is logged and the string is still returned.
                        if (ResultingDbDate.Length != 7)
                        {
                            Logger.Error("Jahresangabe+Monatsangabe in falschem Format: " + ResultingDbDate);
                        }
                        break;
                    case 3:
                        DateyYear = DateParts[0].Replace('#', ' ').Trim();
                        DateMonth = DateParts[1].Replace('#', ' ').Trim();
                        string DateDay = DateParts[2].Replace('#', ' ').Trim();
                        if (DateMonth.Length < 2)
                        {
                            DateMonth = "0" + DateMonth;
                        }
                        if (DateDay.Length < 2)
                        {
                            DateDay = "0" + DateDay;
                        }
                        // For example "1234#3#7" becomes "1234-03-07", which is ten characters and
                        // passes the check below.
                        ResultingDbDate = DateyYear + "-" + DateMonth + "-" + DateDay;
                        if (ResultingDbDate.Length != 10)
                        {
                            Logger.Error("Jahresangabe+Monatsangabe+Tagesangabe in falschem Format: " + ResultingDbDate);
                        }
                        break;
                }
                return ResultingDbDate;
            }
        }
        /// <summary>
        /// converts a Time to a Dabaserelevant Time
        /// </summary>
        /// <param name="hour">the hour</param>
        /// <param name="minute">the minute</param>
        /// <param name="second">the second</param>
        /// <returns>the database relevant time</returns>
        public static string DbTime(int hour, int minute, int second)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Each value below 10 gets one leading zero, so (9, 5, 30) becomes "09:05:30".
                // Values of 10 or more are used as they are.
                string ResultingDbDate = hour < 10 ? "0" + hour : hour.ToString();
                string DateMonth = minute < 10 ? "0" + minute : minute.ToString();
                string DateDay = second < 10 ? "0" + second : second.ToString();
                return string.Format("{0}:{1}:{2}", ResultingDbDate, DateMonth, DateDay);
            }
        }
        /// <summary>
        /// converts a Datetimeobject to a Dabaserelevant string
        /// </summary>
        /// <param name="date">a Datetimeobject</param>
        /// <returns>the database relevant date</returns>
        public static string DbDateTime(DateTime date)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Day, month and time parts are padded to two digits, but the year is passed to
                // the format as it is, so a year below 1000 gives fewer than four digits.
                string day = date.Day < 10 ? "0" + date.Day : date.Day.ToString();
                string month = date.Month < 10 ? "0" + date.Month : date.Month.ToString();
                string hour = date.Hour < 10 ? "0" + date.Hour : date.Hour.ToString();
                string minute = date.Minute < 10 ? "0" + date.Minute : date.Minute.ToString();
                string sec = date.Second < 10 ? "0" + date.Second : date.Second.ToString();
                // The result has the form year-MM-dd HH:mm:ss with a 24-hour clock, for example
                // "1234-03-07 09:05:30".
                return string.Format("{0}-{1}-{2} {3}:{4}:{5}", date.Year, month, day, hour, minute, sec);
            }
        }

        /// <summary>
        /// converts a Date to a Dabaserelevant date
        /// </summary>
        /// <param name="technicalDate">a string representaiton of the Date</param>
        /// <returns>the database relevant date</returns>
        public static string MiveniaDate(string technicalDate)
        {
            using (LogManager.GetTracer(Logger))
            {
                string ResultingDbDate = "";
                if (string.IsNullOrEmpty(technicalDate))
                {
                    return ResultingDbDate;
                }
                // The parts are split and padded exactly as in DbDate, but the output is in
                // reversed dotted order.
                string[] DateParts = technicalDate.Split(new Char[] { '#' });

                switch (DateParts.Length)
                {
                    case 0:
                        ResultingDbDate = technicalDate.Trim();
                        if (ResultingDbDate.Length != 4)
                        {
                            Logger.Error("Jahresangabe in falschem Format: " + ResultingDbDate);
                        }
                        break;
                    case 1:
                        ResultingDbDate = DateParts[0].Replace('#', ' ').Trim();
                        if (ResultingDbDate.Length != 4)
                        {
                            Logger.Error("Jahresangabe in falschem Format: " + ResultingDbDate);
                        }
                        break;
                    case 2:
                        string DateyYear = DateParts[0].Replace('#', ' ').Trim();
                        string DateMonth = DateParts[1].Replace('#', ' ').Trim();
                        if (DateMonth.Length < 2)
                        {
                            DateMonth = "0" + DateMonth;
                        }
                        // Two parts give month.year, so "1234#3" becomes "03.1234".
                        ResultingDbDate = DateMonth + "." + DateyYear;
                        if (ResultingDbDate.Length != 7)
                        {
                            Logger.Error("Jahresangabe+Monatsangabe in falschem Format: " + ResultingDbDate);
                        }
                        break;
                    case 3:
                        DateyYear = DateParts[0].Replace('#', ' ').Trim();
                        DateMonth = DateParts[1].Replace('#', ' ').Trim();
                        string DateDay = DateParts[2].Replace('#', ' ').Trim();
                        if (DateMonth.Length < 2)
                        {
                            DateMonth = "0" + DateMonth;
                        }
                        if (DateDay.Length < 2)
                        {
                            DateDay = "0" + DateDay;
                        }
                        // Three parts give day.month.year, so "1234#3#7" becomes "07.03.1234".
                        ResultingDbDate = DateDay + "." + DateMonth + "." + DateyYear;
                        if (ResultingDbDate.Length != 10)
                        {
                            Logger.Error("Jahresangabe+Monatsangabe+Tagesangabe in falschem Format: " + ResultingDbDate);
                        }
                        break;
                }
                return ResultingDbDate;
            }
        }

        /// <summary>
        /// tries to parse a db timestamp
        /// </summary>
        /// <param name="dbRepresentation">the db representation of the timestamp</param>
        /// <param name="date">returns the timestamp if possible, otherwise DateTime.MinValue</param>
        /// <returns><c>true</c> if successful; otherwise <c>false</c></returns>
        public static bool TryParse(string dbRepresentation, out DateTime date)
        {
            using (LogManager.GetTracer(Logger))
            {
                // yyyy-mm-dd hh.MM.dd.fffff

                date = DateTime.MinValue;
                if (string.IsNullOrEmpty(dbRepresentation))
                {
                    return false;
                }
                // Only 26-character strings with a dash at index 4 pass, for example
                // "1234-05-06-07.08.09.123456": a ten-character date, a separator at index 10,
                // then dot-separated time parts.
                if (dbRepresentation.Length != 26 || dbRepresentation[4] != '-')
                {
                    return false;
                }
                // The separator at index 10 is skipped and not checked. The date keeps its
                // dash-separated pieces, and the time is split on dots.
                string[] tmpDate = dbRepresentation.Substring(0, 10).Split('-');
                string[] tmpTime = dbRepresentation.Substring(11).Split('.');
                // At least hours, minutes and seconds are needed. Any further part, such as
                // fractional seconds, is dropped.
                if (tmpTime.Length < 3)
                {
                    return false;
                }
                // The pieces are rebuilt as "yyyy-mm-dd hh:mm:ss" and parsed with the current
                // culture. On failure DateTime.TryParse leaves date at DateTime.MinValue.
                return DateTime.TryParse(tmpDate[0] + "-" + tmpDate[1] + "-" + tmpDate[2] + " " + tmpTime[0] + ":" + tmpTime[1] + ":" + tmpTime[2], out date);
            }
        }

        /// <summary>
        /// converts a db timestamp to a date short representation (dd.MM.yyyy um hh:mm:ss)
        /// </summary>
        /// <param name="dbRepresentation">the db representation of the timestamp</param>
        /// <returns>the date shortened</returns>
        public static string ShortDateTime(string dbRepresentation)
        {
            using (LogManager.GetTracer(Logger))
            {
                DateTime tmpTest;
                // The input is trimmed before parsing, so surrounding whitespace does not break
                // the 26-character length check.
                if (TryParse(dbRepresentation.Trim(), out tmpTest))
                {
                    // The short date and time strings follow the current culture and are joined
                    // with the word " um ".
                    return tmpTest.ToShortDateString() + " um " + tmpTest.ToShortTimeString();
                }
                // When parsing fails the caller gets back the original, untrimmed input rather
                // than an empty string.
                return dbRepresentation;
            }
        }

        /// <summary>
        /// tries to parse a db timestamp
        /// </summary>
        /// <param name="dbRepresentation">the db representation of the timestamp</param>
        /// <returns>timestamp, otherwise null</returns>
        public static DateTime? DateFromDbTimestamp(string dbRepresentation)
        {
            using (LogManager.GetTracer(Logger))
            {
                DateTime tmpResult;
                // The trimmed value is parsed, and any failure is turned into a null result
                // instead of DateTime.MinValue.
                if (TryParse(dbRepresentation.Trim(), out tmpResult))
                {
                    return tmpResult;
                }
                return null;
            }
        }

        /// <summary>
        /// converts a db timestamp to a short representation
        /// </summary>
        /// <param name="dbRepresentation">the db representation of the timestamp</param>
        /// <returns>the date shortened</returns>
        public static string DateTimeFromDbTimestamp(string dbRepresentation)
        {
            using (LogManager.GetTracer(Logger))
            {
                string result = string.Empty;
                DateTime tmpTest;
                // Unlike the two methods above, this one does not trim, so leading or trailing
                // whitespace makes the length check fail and gives an empty result.
                if (TryParse(dbRepresentation, out tmpTest))
                {
                    // The invariant culture gives fixed output in the form "dd.MM yyyy HH:mm:ss",
                    // with a space rather than a dot between month and year.
                    result = tmpTest.ToString("dd.MM yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                }
                return result;
            }
        }

        #region TryParse(string dbRepresentationDate, string dbRepresentationTime, out DateTime date)
        /// <summary>
        /// tries to parse a db timestamp out of two strings
        /// </summary>
        /// <param name="dbRepresentationDate">the db representation of the date (dd.MM.yyyy)</param>
        /// <param name="dbRepresentationTime">the db representation of the time (hh.mm.ss) (optional, if left empty, just the date gets parsed)</param>
        /// <param name="date">returns the timestamp if possible, otherwise DateTime.MinValue</param>
        /// <returns><c>true</c> if successful; otherwise <c>false</c></returns>
        public static bool TryParse(string dbRepresentationDate, string dbRepresentationTime, out DateTime date)
        {
            using (LogManager.GetTracer(Logger))
            {
                date = DateTime.MinValue;
                if (string.IsNullOrEmpty(dbRepresentationDate))
                {
                    return false;
                }
                // The date must be exactly ten characters with a dot at index 2, as in
                // "07.03.1234". The rest of the layout is left to DateTime.TryParse.
                if (dbRepresentationDate.Length != 10 || dbRepresentationDate[2] != '.')
                {
                    return false;
                }
                // When the time is missing, only the date is parsed, so the result has a time of
                // midnight.
                if (string.IsNullOrEmpty(dbRepresentationTime))
                {
                    // The dotted date is parsed with the current culture, so whether the first
                    // field is taken as the day depends on that culture.
                    return DateTime.TryParse(dbRepresentationDate, out date);
                }
                // The time must be exactly eight characters. Its dots become colons, so "07.08.09"
                // is parsed as 07:08:09 together with the date.
                return dbRepresentationTime.Length == 8 && DateTime.TryParse(dbRepresentationDate + " " + dbRepresentationTime.Replace('.', ':'), out date);
            }
        }
        #endregion
    }
}

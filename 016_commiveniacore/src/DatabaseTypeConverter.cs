/*
 * Converts between date and time representations. Dates written as '#'-separated parts become
 * either year-first strings for database use or dotted day-first strings. DateTime values and
 * integer time parts become zero-padded strings, and fixed-length database timestamps or dotted
 * dates with optional times are parsed back into DateTime. All methods are static and stateless
 * and share only the class logger. DateTimeFromDbTimestamp builds on the first TryParse overload,
 * and DbDate and MiveniaDate split and pad input the same way, differing only in part order and
 * separator.
 */
using System;
using System.Globalization;
using com.mivenia.framework.common.logging;

namespace com.mivenia.core
{
    /// <summary>
    /// Convenience class to convert common types (e.g. Date) into database requeried string format types.
    /// </summary>
    public class DatabaseTypeConverter
    {
        /// <summary>
        /// Shared by every method, both for the GetTracer scope wrapped around its body and for
        /// logging values whose length does not match the expected format.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DatabaseTypeConverter));

        /// <summary>
        /// Type specification for Dates in a Database
        /// </summary>
        /// <param name="technicalDate">Input date in # notation</param>
        /// <returns>Date in format according to technicalDate string</returns>
        public static string DbDate(string technicalDate)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The empty string is returned for null or empty input and also when the input has
                // four or more '#' parts, since no case below matches that count.
                var result = "";
                if (String.IsNullOrEmpty(technicalDate)) return result;
                var technicalDateParts = technicalDate.Split('#');
                // Splitting on '#' yields one part per field, so the part count chooses between
                // year only, year and month, or a full date.
                switch (technicalDateParts.Length)
                {
                    case 0:
                        result = technicalDate.Trim();
                        if (result.Length != 4)
                        {
                            Logger.Error("Jahresangabe in falschem Format: " + result);
                        }
                        break;
                    // A single part is taken as a bare year; a trimmed length other than 4 is only
                    // logged, and the value is still returned.
                    case 1:
                        result = technicalDateParts[0].Replace('#', ' ').Trim();
                        if (result.Length != 4)
                        {
                            Logger.Error("Jahresangabe in falschem Format: " + result);
                        }
                        break;
                    case 2:
                        var year = technicalDateParts[0].Replace('#', ' ').Trim();
                        var month = technicalDateParts[1].Replace('#', ' ').Trim();
                        // Single-digit months get one leading zero, so year "yyyy" and month "3"
                        // give "yyyy-03"; a month that is already two characters is kept as is.
                        if (month.Length < 2)
                        {
                            month = "0" + month;
                        }
                        result = year + "-" + month;
                        // Length 7 is what a four-digit year plus a two-digit month yields; other
                        // lengths, such as a two-digit year, are logged but not rejected.
                        if (result.Length != 7)
                        {
                            Logger.Error("Jahresangabe+Monatsangabe in falschem Format: " + result);
                        }
                        break;
                    case 3:
                        var year2 = technicalDateParts[0].Replace('#', ' ').Trim();
                        var month2 = technicalDateParts[1].Replace('#', ' ').Trim();
                        var day2 = technicalDateParts[2].Replace('#', ' ').Trim();
                        // Month and day are padded the same way, so parts "yyyy", "3", "7" become
                        // "yyyy-03-07"; padding adds at most one zero, so a three-digit part stays
                        // three digits and fails the length-10 check below.
                        if (month2.Length < 2)
                        {
                            month2 = "0" + month2;
                        }
                        if (day2.Length < 2)
                        {
                            day2 = "0" + day2;
                        }
                        result = year2 + "-" + month2 + "-" + day2;
                        if (result.Length != 10)
                        {
                            Logger.Error("Jahresangabe+Monatsangabe+Tagesangabe in falschem Format: " + result);
                        }
                        break;
                }
                return result;
            }
        }

        /// <summary>
        /// Create formatted time string for database entries
        /// </summary>
        /// <param name="hour">Hours</param>
        /// <param name="minute">Minutes</param>
        /// <param name="second">Seconds</param>
        /// <returns>[hh:mm:ss]</returns>
        public static string DbTime(int hour, int minute, int second)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Each value below 10 gets one leading zero, so (9, 5, 30) gives "09:05:30";
                // values of 10 or more are printed unchanged, with no range check against clock
                // limits.
                var hourStr = hour < 10 ? "0" + hour : "" + hour;
                var minuteStr = minute < 10 ? "0" + minute : "" + minute;
                var secondStr = second < 10 ? "0" + second : "" + second;
                return string.Format("{0}:{1}:{2}", hourStr, minuteStr, secondStr);
            }
        }

        /// <summary>
        /// Builds year-month-day hour:minute:second with '-' and ':' separators, padding every
        /// field except the year by hand; 09:05:07 on day 3 of month 4 comes out as "yyyy-04-03
        /// 09:05:07".
        /// </summary>
        public static string DbDateTime(DateTime date)
        {
            using (LogManager.GetTracer(Logger))
            {
                var dayStr = date.Day < 10 ? "0" + date.Day : "" + date.Day;
                var monthStr = date.Month < 10 ? "0" + date.Month : "" + date.Month;
                var hourStr = date.Hour < 10 ? "0" + date.Hour : "" + date.Hour;
                var minuteStr = date.Minute < 10 ? "0" + date.Minute : "" + date.Minute;
                var secondStr = date.Second < 10 ? "0" + date.Second : "" + date.Second;
                return string.Format("{0}-{1}-{2} {3}:{4}:{5}", date.Year, monthStr, dayStr, hourStr, minuteStr, secondStr);
            }
        }

        /// <summary>
        /// Converts a technical date # notation into a mivenia date notation (DD.MM.YYYY); logs an error if the value has not a valid length
        /// </summary>
        /// <param name="technicalDate"></param>
        /// <returns>A Date in DD.MM.YYYY Mivenia notation</returns>
        public static string MiveniaDate(string technicalDate)
        {
            using (LogManager.GetTracer(Logger))
            {
                var result = "";
                if (String.IsNullOrEmpty(technicalDate)) return result;
                var technicalDateParts = technicalDate.Split('#');
                switch (technicalDateParts.Length)
                {
                    case 0:
                        result = technicalDate.Trim();
                        if (result.Length != 4)
                        {
                            Logger.Error("Jahresangabe in falschem Format: " + result);
                        }
                        break;
                    case 1:
                        result = technicalDateParts[0].Replace('#', ' ').Trim();
                        if (result.Length != 4)
                        {
                            Logger.Error("Jahresangabe in falschem Format: " + result);
                        }
                        break;
                    case 2:
                        var year = technicalDateParts[0].Replace('#', ' ').Trim();
                        var month = technicalDateParts[1].Replace('#', ' ').Trim();
                        if (month.Length < 2)
                        {
                            month = "0" + month;
                        }
                        // Same split and padding as DbDate, but the parts are reversed and joined
                        // with dots: month and year give "MM.yyyy", which is length 7 for a
                        // four-digit year.
                        result = month + "." + year;
                        if (result.Length != 7)
                        {
                            Logger.Error("Jahresangabe+Monatsangabe in falschem Format: " + result);
                        }
                        break;
                    case 3:
                        var year2 = technicalDateParts[0].Replace('#', ' ').Trim();
                        var month2 = technicalDateParts[1].Replace('#', ' ').Trim();
                        var day2 = technicalDateParts[2].Replace('#', ' ').Trim();
                        if (month2.Length < 2)
                        {
                            month2 = "0" + month2;
                        }
                        if (day2.Length < 2)
                        {
                            day2 = "0" + day2;
                        }
                        // Three parts give "dd.MM.yyyy", so "yyyy#3#7" becomes "07.03.yyyy"; as in
                        // DbDate, a wrong length is only logged.
                        result = day2 + "." + month2 + "." + year2;
                        if (result.Length != 10)
                        {
                            Logger.Error("Jahresangabe+Monatsangabe+Tagesangabe in falschem Format: " + result);
                        }
                        break;
                }
                return result;
            }
        }

        /// <summary>
        /// Try to parse a DateTime from its database representation (YYYY-MM-DD HH.MM.SS)
        /// </summary>
        /// <param name="dbRepresentation"></param>
        /// <param name="date"></param>
        /// <returns>true on success, false otherwise</returns>
        public static bool TryParse(string dbRepresentation, out DateTime date)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The out value is set first so that every early return leaves it at
                // DateTime.MinValue.
                date = DateTime.MinValue;
                // some checks
                if (string.IsNullOrEmpty(dbRepresentation)) return false;

                // Only length 26 with '-' at index 4 passes, matching a layout such as
                // "yyyy-MM-dd-HH.mm.ss.ffffff"; the character at index 10 between date and time is
                // not examined.
                if (dbRepresentation.Length != 26) return false;
                if (dbRepresentation[4] != '-') return false;

                var rawDate = dbRepresentation.Substring(0, 10).Split('-');
                // The time text from index 11 on is split on '.'; only the first three parts are
                // used, so the trailing fraction of a second is dropped.
                var rawTime = dbRepresentation.Substring(11).Split('.');
                // Fewer than three time parts fail; otherwise the pieces are rejoined as "y-M-d
                // h:m:s" and handed to DateTime.TryParse, which reads them with the current
                // culture.
                if (rawTime.Length < 3) return false;

                // and do it...
                return DateTime.TryParse(rawDate[0] + "-" + rawDate[1] + "-" + rawDate[2] + " " + rawTime[0] + ":" + rawTime[1] + ":" + rawTime[2], out date);
            }
        }

        /// <summary>
        /// Parses a given database representation (YYYY-MM-DD HH.MM.SS) and converts it 
        /// to a string representation used within mivenia (dd.MM yyyy HH:mm:ss)
        /// </summary>
        /// <param name="dbRepresentation"></param>
        /// <returns></returns>
        public static string DateTimeFromDbTimestamp(string dbRepresentation)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Stays empty when TryParse rejects the input, so callers get "" rather than an
                // exception for bad timestamps.
                var result = string.Empty;
                DateTime date;
                if (TryParse(dbRepresentation, out date))
                {
                    // The invariant culture fixes the output digits and separators; the pattern
                    // puts a space, not a dot, between month and year, giving for example "07.03
                    // yyyy 09:05:30".
                    result = date.ToString("dd.MM yyyy HH:mm:ss",
                        CultureInfo.InvariantCulture);
                }
                return result;
            }
        }

         /// <summary>
        /// Try to parse a DateTime from a date (DD.MM.YYYY) and an optional time (HH:MM:SS or HH.MM.SS)
        /// </summary>
        /// <param name="dbRepresentationDate"></param>
        /// <param name="dbRepresentationTime"></param>
        /// <param name="date"></param>
        /// <returns>true on success, false otherwise</returns>
        public static bool TryParse(string dbRepresentationDate /*DD.MM.YYYY*/, string dbRepresentationTime /* HH:MM:SS */, out DateTime date)
        {
            using (LogManager.GetTracer(Logger))
            {
                date = DateTime.MinValue;
              
                // some checks
                if (String.IsNullOrEmpty(dbRepresentationDate)) return false;

                // DD.MM.YYYY
                if (dbRepresentationDate.Length != 10) return false;
                // The date must be exactly 10 characters with '.' at index 2, as in "dd.MM.yyyy";
                // every other position is left to DateTime.TryParse, which uses the current
                // culture.
                if (dbRepresentationDate[2] != '.') return false;

                //does not consider time
                if (String.IsNullOrEmpty(dbRepresentationTime))
                {
                    // With no time given, the parsed value carries a time of midnight.
                    return DateTime.TryParse(dbRepresentationDate, out date);
                }
                else
                {
                    // The time must be exactly 8 characters; its dots are turned into colons, so
                    // "09.05.30" and "09:05:30" parse alike.
                    if (dbRepresentationTime.Length != 8) return false;

                    // and do it...
                    return DateTime.TryParse(dbRepresentationDate + ' ' + dbRepresentationTime.Replace('.', ':'), out date);
                }               
            }
        }
    }
}

/*
 * Static helpers for paths, text formatting, German text cleanup and date parsing. The combined
 * cleanup methods chain EntferneUmlaute and EntferneSonderzeichen; the other helpers stand alone.
 * Except FormatArguments, every method runs inside a tracer scope taken from the shared static
 * Logger, and several log their input and result at info level. Failures mostly become return
 * values rather than exceptions: IsFolder answers false, FormatArguments returns error text, and
 * UmwandelnZuDatum returns null. UmwandelnZuDatum tries German culture parsing, then US culture
 * parsing, then its own split of the date and time text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using com.mivenia.framework.common.logging;

namespace com.mivenia.framework.common
{
    public class StringTools
    {
        /// <summary>
        /// Each method opens LogManager.GetTracer on this logger in a using block, so the tracer
        /// object is disposed when the method returns, also on early returns.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(StringTools));

        /// <summary>
        /// Used by IsUncPath to recognize roots such as those of '\\server\share' paths.
        /// </summary>
        private const string BackSlash = "\\";

        /// <summary>
        /// Returns true for paths whose root starts with a backslash and for drive-letter paths on
        /// a network drive; null, empty or relative paths give false.
        /// </summary>
        public static bool IsUncPath(string path)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (string.IsNullOrEmpty(path))
                {
                    return false;
                }

                // For '\\server\share\dir' the root is '\\server\share', for 'C:\dir' it is 'C:\',
                // and for a relative path it is empty.
                var root = Path.GetPathRoot(path);

                if (string.IsNullOrEmpty(root))
                {
                    return false;
                }

                // Any root that begins with a backslash counts, so UNC roots are answered without
                // asking the drive layer.
                if (root.StartsWith(BackSlash))
                {
                    return true;
                }

                // Only drive-letter roots reach this point; DriveInfo reports Network for a mapped
                // network drive, and every other drive type yields false.
                var driveInfo = new DriveInfo(root);
                return driveInfo.DriveType == DriveType.Network;
            }
        }

        /// <summary>
        /// Expands environment variables first, so '%TEMP%' is checked as the folder it names;
        /// returns true only when the path exists and carries the Directory attribute.
        /// </summary>
        public static bool IsFolder(string path2Check)
        {
            using (LogManager.GetTracer(Logger))
            {
                var path = path2Check == null ? null : Environment.ExpandEnvironmentVariables(path2Check);

                if (string.IsNullOrEmpty(path))
                {
                    Logger.InfoFormat("IsFolder('{0}') liefert {1}", path, false);
                    return false;
                }

                // File.GetAttributes throws when the path is missing, malformed or not accessible;
                // the catch turns each of these into false and logs the exception message.
                try
                {
                    FileAttributes attr = File.GetAttributes(path);

                    // A bitwise test is needed because a folder may carry other attributes too,
                    // such as Hidden or ReadOnly.
                    if (((attr & FileAttributes.Directory) == FileAttributes.Directory))
                    {
                        Logger.InfoFormat("IsFolder('{0}') liefert {1}", path, true);
                        return true;
                    }
                }
                catch (Exception e)
                {
                    Logger.InfoFormat("IsFolder('{0}') liefert {1} : {2}", path, false, e.Message);
                    return false;
                }

                // Reached when the path exists but is a file.
                Logger.InfoFormat("IsFolder('{0}') liefert {1}", path, false);
                return false;
            }
        }

        /// <summary>
        /// Writes the number with invariant culture and pads it with spaces on the right up to
        /// width characters: 42 with width 5 gives '42' plus three spaces, and -7 counts as two
        /// characters.
        /// </summary>
        public static string FormatNumberStringPadRight(int number, int width)
        {
            using (LogManager.GetTracer(Logger))
            {
                string numberString = number.ToString(CultureInfo.InvariantCulture).Trim();
                // If width is smaller than the digit count, the space count becomes negative and
                // the string constructor throws ArgumentOutOfRangeException, so width must be at
                // least the length of the longest number passed.
                string suffix = new string(' ', width - numberString.Length);
                return numberString + suffix;
            }
        }

        /// <summary>
        /// Formats like string.Format but never throws: a null or empty format, or a formatting
        /// exception such as a placeholder index beyond the supplied arguments, comes back as an
        /// error message string.
        /// </summary>
        public static string FormatArguments(string format, params object[] parameters)
        {
            string str;

            if (string.IsNullOrEmpty(format))
            {
                str = "Error: formatArguments(string format, params object[] parameters): --> format is null or empty!";
            }
            else
            {
                try
                {
                    str = string.Format(format, parameters);
                }
                catch (Exception exc)
                {
                    str = "Error: formatArguments(string format, params object[] parameters): --> throws " + exc.Message;
                }
            }

            return str;
        }

        /// <summary>
        /// Breaks the text into lines at separator positions so that lines stay below maxWidth
        /// where the pieces allow it; a single piece longer than maxWidth is never cut.
        /// </summary>
        public static string SplitToLinesWithMaxLen(string longString, char separattor, int maxWidth)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Null comes back as null and empty as empty, without splitting.
                if (string.IsNullOrEmpty(longString))
                {
                    // auch leerer Parameter ist hier ein Parameter
                    return longString;
                }

                // Text that already fits is returned unchanged, so no separator is appended to it.
                if (longString.Length <= maxWidth)
                {
                    return longString;
                }

                string temp = string.Empty;
                string buffer = string.Empty;

                // Each piece is appended with the separator behind it, including the last one.
                // Trace for 'aa,bb,cc' with ',' and maxWidth 5: 'aa' goes into the empty buffer;
                // for 'bb' the buffer 'aa,' (3) plus 2 reaches 5, so 'aa,' and a newline move to
                // temp; the same happens for 'cc', giving 'aa,', 'bb,' and 'cc,' on three lines.
                foreach (string val in longString.Split(separattor))
                {
                    // The test uses >=, so a line is flushed as soon as it would reach maxWidth;
                    // if the first piece alone is that long, an empty line is flushed before it.
                    if (buffer.Length + val.Length >= maxWidth)
                    {
                        temp = temp + buffer + Environment.NewLine;
                        buffer = string.Empty;
                    }

                    buffer = buffer + val + separattor;
                }

                temp = temp + buffer;
                return temp;
            }
        }

        /// <summary>
        /// Null or empty addresses answer false directly; anything else is judged by Email.IsEmail.
        /// </summary>
        public static bool CheckEmailAddress(string address)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (string.IsNullOrEmpty(address))
                {
                    return false;
                }

                return Email.IsEmail(address);
            }
        }

        /// <summary>
        /// Builds the current culture's short date followed by hour and minute as plain integers
        /// without zero padding, so 9:05 appears as '9:5'.
        /// </summary>
        public static string ToFilterDateTimeString(DateTime dt)
        {
            using (LogManager.GetTracer(Logger))
            {
                return dt.ToShortDateString() + " " + dt.Hour + ":" + dt.Minute;
            }
        }

        /// <summary>
        /// Replaces spaces, path and shell characters, dots, hyphens, quotes, accent marks and line
        /// breaks with underscores. Because dots are replaced too, 'report.pdf' becomes
        /// 'report_pdf', so an extension has to be added after the call.
        /// </summary>
        public static string UmwandlungFuerDateisystem(string filename)
        {
            using (LogManager.GetTracer(Logger))
            {
                string ergebnis = filename.Replace(' ', '_');
                ergebnis = ergebnis.Replace('!', '_');
                ergebnis = ergebnis.Replace(':', '_');
                ergebnis = ergebnis.Replace('\\', '_');
                ergebnis = ergebnis.Replace('/', '_');
                ergebnis = ergebnis.Replace('?', '_');
                ergebnis = ergebnis.Replace('~', '_');
                ergebnis = ergebnis.Replace('+', '_');
                ergebnis = ergebnis.Replace('>', '_');
                ergebnis = ergebnis.Replace('<', '_');
                ergebnis = ergebnis.Replace('|', '_');
                ergebnis = ergebnis.Replace('.', '_');
                ergebnis = ergebnis.Replace('-', '_');
                ergebnis = ergebnis.Replace("\"", "_");
                ergebnis = ergebnis.Replace("\r", "_");
                ergebnis = ergebnis.Replace("\n", "_");
                ergebnis = ergebnis.Replace('´', '_');
                ergebnis = ergebnis.Replace('`', '_');
                ergebnis = ergebnis.Replace('\'', '_');
                // A single left-to-right pass that shrinks each pair of underscores, so longer
                // runs are only shortened: 'a - b' is 'a___b' after the replacements above and
                // 'a__b' after this line.
                ergebnis = ergebnis.Replace("__", "_");

                Logger.InfoFormat("Filename {0} was converted to {1}", filename, ergebnis);
                return ergebnis;
            }
        }

        /// <summary>
        /// Null yields an empty string. Line breaks are escaped first, then umlauts are spelled out
        /// and ß is written as 'ss'. 'Größe' followed by a line break becomes 'Groesse\n' with a
        /// literal backslash and n.
        /// </summary>
        public static string EntferneUmlauteUndSonderzeichenUndNewlines(string msg)
        {
            using (LogManager.GetTracer(Logger))
            {
                string result = "";

                if (null != msg)
                {
                    // Only the exact Environment.NewLine sequence is escaped; a line break written
                    // with a different sequence stays in the text.
                    result = msg.Replace(Environment.NewLine, "\\n"); // New line bzw. Rückgabe vorher behandeln

                    // Umlaute umwandeln
                    result = EntferneUmlaute(result);

                    // Sonderzeichen aentfernen
                    result = EntferneSonderzeichen(result);
                }

                Logger.InfoFormat("String {0} was converted to {1}", msg, result);
                return result;
            }
        }

        /// <summary>
        /// Like EntferneUmlauteUndSonderzeichenUndNewlines but skips the umlaut step: line breaks
        /// become a literal backslash-n, and then the EntferneSonderzeichen rules apply.
        /// </summary>
        public static string EntferneSonderzeichenUndNewlines(string msg)
        {
            using (LogManager.GetTracer(Logger))
            {
                string result = "";

                if (null != msg)
                {
                    result = msg.Replace(Environment.NewLine, "\\n"); // New line bzw. Rückgabe vorher behandeln

                    // Sonderzeichen aentfernen
                    result = EntferneSonderzeichen(result);
                }

                Logger.InfoFormat("String {0} was converted to {1}", msg, result);
                return result;
            }
        }

        /// <summary>
        /// Null yields an empty string. Otherwise non-breaking spaces (U+00A0) are removed, and ä,
        /// ö, ü and their capitals are written as two letters, so 'Übung' becomes 'Uebung'. ß is
        /// left alone here; EntferneSonderzeichen handles it.
        /// </summary>
        public static string EntferneUmlaute(string msg)
        {
            using (LogManager.GetTracer(Logger))
            {
                string result = "";

                if (null != msg)
                {
                    result = msg.Replace(char.ConvertFromUtf32(160), "");  //nbsp
                    result = result.Replace(char.ConvertFromUtf32(160), "");

                    result = result.Replace("ä", "ae");
                    result = result.Replace("Ä", "Ae");
                    result = result.Replace("ö", "oe");
                    result = result.Replace("Ö", "Oe");
                    result = result.Replace("Ü", "Ue");
                    result = result.Replace("ü", "ue");
                }

                Logger.InfoFormat("String {0} was converted to {1}", msg, result);
                return result;
            }
        }

        /// <summary>
        /// Null yields an empty string; otherwise non-breaking spaces are removed and ß is written
        /// as 'ss', so 'Straße' becomes 'Strasse'.
        /// </summary>
        public static string EntferneSonderzeichen(string msg)
        {
            using (LogManager.GetTracer(Logger))
            {
                string result = "";

                if (null != msg)
                {
                    result = msg.Replace(char.ConvertFromUtf32(160), "");  //nbsp
                    result = result.Replace(char.ConvertFromUtf32(160), "");

                    result = result.Replace("ß", "ss");
                }

                Logger.InfoFormat("String {0} was converted to {1}", msg, result);
                return result;
            }
        }

        /// <summary>
        /// Parses a text of at least 10 characters as a date, optionally with a time at zero-based
        /// positions 11 to 18. Returns null unless the result lies strictly between
        /// DateTime.MinValue and DateTime.MaxValue.
        /// </summary>
        public static DateTime? UmwandelnZuDatum(string datumAlsStringIn)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Starts as DateTime.MinValue, which serves as the 'not converted' marker: null or
                // empty input and every failed parse below leave it unchanged, and the final check
                // turns it into null.
                DateTime? umwandlungsErgebnis = new DateTime();

                if (!string.IsNullOrEmpty(datumAlsStringIn))
                {
                    if (datumAlsStringIn.Length < 10)
                    {
                        Logger.Warn("Das angegebene Datum ist nicht korrekt (weniger als 10 Zeigen): " + datumAlsStringIn);
                        return null;
                    }

                    // The first ten characters form the date part, which fits layouts such as
                    // 'dd.MM.yyyy' or 'yyyy-MM-dd'.
                    string datum = datumAlsStringIn.Substring(0, 10);
                    string uhrzeit = "00:00:00";
                    bool hatUhrzeit = false;

                    // Time is read only when the text has at least 19 characters: the eight
                    // characters after the one at position 10, e.g. 'HH:mm:ss' in 'dd.MM.yyyy
                    // HH:mm:ss'. Shorter inputs use midnight.
                    if (datumAlsStringIn.Length >= 19)
                    {
                        uhrzeit = datumAlsStringIn.Substring(11, 8);
                        hatUhrzeit = true;
                    }

                    bool datumGewandelt = false;

                    #region deutsches Datum mit .-Zeichen getrennt
                    // German culture is tried first, and US culture only if that throws, so text
                    // that de-DE accepts is never read the US way.
                    try
                    {
                        DateTimeFormatInfo DateTimeFormatInfoInfo = new CultureInfo("de-DE", true).DateTimeFormat;

                        umwandlungsErgebnis = Convert.ToDateTime(datum + " " + uhrzeit, DateTimeFormatInfoInfo);
                        datumGewandelt = true;
                    }
                    catch (Exception)
                    {
                        Logger.Debug("Es konnte nicht mit de-DE konvertiert werden: " + datum);

                        #region amerikanisches Datum mit /-Zeichen getrennt
                        try
                        {
                            DateTimeFormatInfo DateTimeFormatInfoInfo = new CultureInfo("en-US", true).DateTimeFormat;

                            umwandlungsErgebnis = Convert.ToDateTime(datum + " " + uhrzeit, DateTimeFormatInfoInfo);
                            datumGewandelt = true;
                        }
                        catch (Exception)
                        {
                            Logger.Debug("Es konnte nicht mit en-US konvertiert werden: " + datum);
                        }
                        #endregion
                    }
                    #endregion

                    #region beliebiges Datum ivls -Zeichen getrennt
                    // Fallback when both culture parses failed. The separator is the first one
                    // found in the date part, checked in the order ':', '/', '.', '-', ' '.
                    if (!datumGewandelt)
                    {
                        char datumTrennzeichen;

                        //das Datum selbst analysieren
                        if (datum.Contains(":"))
                        {
                            datumTrennzeichen = ':';
                            Logger.Debug("Verwende : als Trennzeichen im Datum " + datum);
                        }
                        else if (datum.Contains("/"))
                        {
                            datumTrennzeichen = '/';
                            Logger.Debug("Verwende / als Trennzeichen im Datum " + datum);
                        }
                        else if (datum.Contains("."))
                        {
                            datumTrennzeichen = '.';
                            Logger.Debug("Verwende . als Trennzeichen im Datum " + datum);
                        }
                        else if (datum.Contains("-"))
                        {
                            datumTrennzeichen = '-';
                            Logger.Debug("Verwende - als Trennzeichen im Datum " + datum);
                        }
                        else if (datum.Contains(" "))
                        {
                            datumTrennzeichen = ' ';
                            Logger.Debug("Verwende ' ' als Trennzeichen im Datum " + datum);
                        }
                        else
                        {
                            Logger.Warn("Es wurde kein passendes Trennzeichen gefunden im Datum " + datum);
                            return null;
                        }

                        string[] datumElementListe = datum.Split(datumTrennzeichen);

                        // Anything other than exactly three parts, such as a bare year, ends with
                        // null.
                        if (datumElementListe.Length != 3)
                        {
                            //einfach nur ein Jahr z.B. als Auswahl
                            Logger.Warn("Es wurden keine 3 Teile (Jahr,Monat,Tag) im Datum gefunden " + datum);
                            return null;
                        }

                        //assoziiere den Datum Anteil zu den einzelnen Elementen
                        int std = 0;
                        int min = 0;
                        int sek = 0;

                        // Without a time part, or when the time cannot be split into three
                        // numbers, hour, minute and second stay at zero.
                        if (hatUhrzeit)
                        {
                            char uhrzeitTrennzeichen = ':';
                            bool hatUhrzeitTrennzeichen = false;

                            //die Uhrzeit selbst analysieren
                            if (uhrzeit.Contains(":"))
                            {
                                uhrzeitTrennzeichen = ':';
                                Logger.Debug("Verwende : als Trennzeichen in der Uhrzeit " + uhrzeit);

                                hatUhrzeitTrennzeichen = true;
                            }
                            else if (uhrzeit.Contains("."))
                            {
                                uhrzeitTrennzeichen = '.';
                                Logger.Debug("Verwende . als Trennzeichen in der Uhrzeit " + uhrzeit);

                                hatUhrzeitTrennzeichen = true;
                            }
                            else if (uhrzeit.Contains("-"))
                            {
                                uhrzeitTrennzeichen = '-';
                                Logger.Debug("Verwende - als Trennzeichen in der Uhrzeit " + uhrzeit);

                                hatUhrzeitTrennzeichen = true;
                            }
                            else
                            {
                                Logger.Warn("Es wurde kein passendes Trennzeichen gefunden in der Uhrzeit " + uhrzeit);
                            }

                            if (hatUhrzeitTrennzeichen)
                            {
                                string[] uhrzeitElementListe = uhrzeit.Split(uhrzeitTrennzeichen);

                                if (uhrzeitElementListe.Length != 3)
                                {
                                    Logger.Warn("Es wurden keine 3 Teile (Stunde:Minute:Sekunde) in der Uhrzeit gefunden " + uhrzeit);
                                }
                                else
                                {
                                    try
                                    {
                                        std = int.Parse(uhrzeitElementListe[0]);
                                        min = int.Parse(uhrzeitElementListe[1]);
                                        sek = int.Parse(uhrzeitElementListe[2]);
                                    }
                                    catch (Exception exc)
                                    {
                                        // A non-numeric part sets all three to -1, so the range
                                        // checks below reset each of them to 0.
                                        std = sek = min = -1;
                                        Logger.Warn("Problem beim Ermitteln der Uhrzeit aus " + uhrzeit + " : " + exc.Message);
                                    }

                                    if ((std < 0) || (std > 24))
                                    {
                                        Logger.Warn("Falsche Angabe der Stunde in der Uhrzeit gefunden " + uhrzeit);
                                        std = 0;
                                    }

                                    if ((min < 0) || (min > 59))
                                    {
                                        Logger.Warn("Falsche Angabe der Minute in der Uhrzeit gefunden " + uhrzeit);
                                        min = 0;
                                    }

                                    if ((sek < 0) || (sek > 59))
                                    {
                                        Logger.Warn("Falsche Angabe der Sekunde in der Uhrzeit gefunden " + uhrzeit);
                                        sek = 0;
                                    }
                                }
                            }
                        }

                        // A four-character first part means year-month-day order, as in
                        // 'yyyy-MM-dd'; otherwise the parts are read as day, month, year.
                        if (datumElementListe[0].Length == 4)
                        {
                            try
                            {
                                int jah = int.Parse(datumElementListe[0]);
                                int mon = int.Parse(datumElementListe[1]);
                                int tag = int.Parse(datumElementListe[2]);
                                umwandlungsErgebnis = new DateTime(jah, mon, tag, std, min, sek);
                            }
                            catch (Exception exc)
                            {
                                // A non-numeric part or an impossible day or month makes parsing
                                // or the DateTime constructor throw. The result then stays at
                                // MinValue, and the method returns null.
                                Logger.Warn("Problem beim Ermitteln des Datums: " + exc.Message);
                            }
                        }
                        else
                        {
                            try
                            {
                                int tag = int.Parse(datumElementListe[0]);
                                int mon = int.Parse(datumElementListe[1]);
                                int jah = int.Parse(datumElementListe[2]);
                                umwandlungsErgebnis = new DateTime(jah, mon, tag, std, min, sek);
                            }
                            catch (Exception exc)
                            {
                                Logger.Warn("Problem beim Ermitteln des Datums: " + exc.Message);
                            }
                        }
                    }
                    #endregion
                }

                // Comparing the nullable result with MinValue catches every unconverted path;
                // MaxValue is rejected as well.
                if ((umwandlungsErgebnis <= DateTime.MinValue) || (umwandlungsErgebnis >= DateTime.MaxValue))
                {
                    Logger.Warn("Konnte die Zeichenfolge '" + datumAlsStringIn + "' nicht in ein Datum umwandeln.");
                    return null;
                }

                return umwandlungsErgebnis;
            }
        }

        /// <summary>
        /// Appends joiner after each item, including the last: 'a' and 'b' with ',' give 'a,b,',
        /// and no items give an empty string.
        /// </summary>
        public static string Join(IEnumerable<string> items, string joiner)
        {
            using (LogManager.GetTracer(Logger))
            {
                string result = string.Empty;

                foreach (var item in items)
                {
                    result = result + item + joiner;
                }

                return result;
            }
        }
    }
}

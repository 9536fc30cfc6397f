using System;
using System.Globalization;
using System.IO;
using com.mivenia.framework.common.logging;

namespace com.mivenia.framework.common
{
    /// <summary>
    /// String extension helpers. Most members throw NullReferenceException on a null receiver. The
    /// exceptions are those that test for null first: ToCamel, IsUncPath, StartsWithNumber,
    /// EndsWithNumber, NotNull, NotEmpty, NullIfEmpty and IsNullOrWhitespace.
    /// </summary>
    public static class StringExtension
    {
        #region Fields

        private static readonly ILog Logger = LogManager.GetLogger(typeof(StringExtension));

        // this is used to replace double-quotes in final rule xml-file:
        private const string ReplacePattern = "[AZ]";
        private const string BackSlash = "\\";

        #endregion Fields


        #region Static Methods

        /// <summary>
        /// Escape: ersetzt "" mit "[AZ]"
        /// geeignet für die Speicherung von Regex
        /// </summary>
        /// <param name="text"></param>
        /// <param name="undo"></param>
        /// <returns></returns>
        public static string Escape(this string text, bool undo = false)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Not reversible for text that already held the marker: "[AZ]" in the input
                // becomes a quote after undo. Two calls with undo=false leave a text unchanged the
                // second time, since no quotes remain.
                return undo ? text.Replace(ReplacePattern, @"""") : text.Replace(@"""", ReplacePattern);
            }
        }

        /// <summary>
        /// Returns true if text is escaped.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool IsEscaped(this string text)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Only detects the marker. Text that naturally contains "[AZ]" is also reported as
                // escaped.
                return text.Contains(ReplacePattern);
            }
        }

        /// <summary>
        /// Checks if a the string has the form \dd.dd.dddd
        /// and represents a valid date.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool IsDate(this string text)
        {
            using (LogManager.GetTracer(Logger))
            {
                // any other length is invalid
                if (text.Length != 11)
                {
                    return false;
                }

                var parts = text.Substring(1).Split('.');
                if (parts.Length != 3)
                {
                    return false; // there must be three date parts
                }

                if ((parts[0].Length != 2) || (parts[1].Length != 2))
                {
                    return false; // day and month both have two digits
                }

                // Parsed with a fixed day.month.year format, independent of the machine's settings.
                return DateTime.TryParseExact(text.Substring(1), "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out _);
            }
        }

        /// <summary>
        /// Checks if a string is only lower case.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool IsLowerCase(this string text)
        {
            using (LogManager.GetTracer(Logger))
            {
                // ToLower uses the current culture. Strings with no letters, such as "123", count
                // as both lower and upper case.
                return text.Equals(text.ToLower());
            }
        }

        /// <summary>
        /// Checks if a string is only upper case
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool IsUpperCase(this string text)
        {
            using (LogManager.GetTracer(Logger))
            {
                return text.Equals(text.ToUpper());
            }
        }

        /// <summary>
        /// Checks if a string is camel case.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool IsCamelCase(this string text)
        {
            using (LogManager.GetTracer(Logger))
            {
                // True only for one capital followed by lower case, such as "Hello". "helloWorld"
                // is false. Single characters count as camel case whatever their case.
                return text.Equals(text.ToCamel());
            }
        }

        /// <summary>
        /// Converts the string to camel case.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string ToCamel(this string text)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (string.IsNullOrEmpty(text))
                {
                    return string.Empty;
                }

                // A single character is returned unchanged, so "a" stays lower case.
                if (text.Length < 2)
                {
                    return text;
                }

                string first = text.Substring(0, 1).ToUpper();
                string rest = text.Substring(1).ToLower();
                return first + rest;
            }
        }

        /// <summary>
        /// Checks if a string has a domain (form Domain\User). If yes, it returns
        /// true, otherwise false.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool HasDomain(this string text)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Any backslash counts, so a file path such as "C:\x" also reports a domain.
                return text.Contains(BackSlash);
            }
        }

        /// <summary>
        /// Obtains user without domain
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string WithoutDomain(this string text)
        {
            using (LogManager.GetTracer(Logger))
            {
                string userAndDomain = text;
                if (!userAndDomain.Contains(BackSlash))
                {
                    return userAndDomain;
                }

                var backslash = userAndDomain.LastIndexOf('\\');
                return userAndDomain.Substring(backslash + 1);
            }
        }

        /// <summary>
        /// Checks if the given string is an uncPath
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool IsUncPath(this string path)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (string.IsNullOrEmpty(path))
                {
                    return false;
                }

                string uncRoot = Path.GetPathRoot(path);
                if (string.IsNullOrEmpty(uncRoot))
                {
                    return false;
                }

                // The root of a path like \\server\share starts with a backslash. A rooted path
                // like "\folder" also starts with one and is reported as UNC.
                if (uncRoot.StartsWith(@"\"))
                {
                    return true;
                }

                // For a drive letter, a mapped network drive counts as a network path. DriveInfo
                // only inspects the drive type and does not require the path itself to exist.
                var selected = new DriveInfo(uncRoot);
                return selected.DriveType == DriveType.Network;
            }
        }

        /// <summary>
        ///     Checks if the given path is folder or not.
        /// </summary>
        /// <param name="path2Check"></param>
        /// <returns></returns>
        public static bool IsFolder(this string path2Check)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Throws on a null argument before the empty check below, since null is passed to
                // ExpandEnvironmentVariables first.
                string path0 = Environment.ExpandEnvironmentVariables(path2Check); // expandiert %APPDATA% etc. auf absolute Windows-Pfade

                if (string.IsNullOrEmpty(path0))
                {
                    Logger.InfoFormat("IsFolder('{0}') liefert {1}", path0, false);
                    return false;
                }

                try
                {
                    // A missing path or denied access throws here and is reported as not a folder.
                    // Existing files return false after the block.
                    if ((File.GetAttributes(path0) & FileAttributes.Directory) == FileAttributes.Directory)
                    {
                        Logger.InfoFormat("IsFolder('{0}') liefert {1}", path0, true);
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    Logger.InfoFormat("IsFolder('{0}') liefert {1} : {2}", path0, false, ex.Message);
                    return false;
                }

                Logger.InfoFormat("IsFolder('{0}') liefert {1}", path0, false);
                return false;
            }
        }

        /// <summary>
        /// Checks if the string starts with a number
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool StartsWithNumber(this string text)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Only ASCII digits 0 to 9 count; other Unicode digits do not.
                return text.StartsWithOneOf("0123456789"); // solche Strings gibt's z.B. 007 007.exe wurde geblockt
            }
        }

        /// <summary>
        /// Checks if the string ends with a number
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool EndsWithNumber(this string text)
        {
            using (LogManager.GetTracer(Logger))
            {
                return text.EndsWithOneOf("0123456789"); // solche Strings gibt's z.B. 007 007.exe wurde geblockt
            }
        }

        /// <summary>
        /// Carries out the conversion from bool to string "yes" and "no". We need this in the protocol
        /// and this conversion is done so often in the code that I decided to do this with
        /// an extension method.
        /// </summary>
        /// <param name="flag"></param>
        /// <returns></returns>
        public static string JaNein(this bool flag)
        {
            // in der Konsole ist uns diese Information lieber mit Unumlauten ...
            return flag ? "ja" : "nein";
        }

        /// <summary>
        /// Carries out the conversion from string to string "yes" and "no". We need this in the protocol
        /// and this conversion is done so often in the code that I decided to do this with
        /// an extension method.
        /// </summary>
        /// <param name="flag"></param>
        /// <returns></returns>
        public static string JaNein(this string flag)
        {
            // in der Konsole ist uns diese Information lieber mit Unumlauten ...
            if (flag.Equals("true", StringComparison.OrdinalIgnoreCase)
                || flag.Equals("yes", StringComparison.OrdinalIgnoreCase)
                || flag.Equals("ja", StringComparison.OrdinalIgnoreCase)
                || flag.Equals("1", StringComparison.OrdinalIgnoreCase))
            {
                // Only the listed spellings give "ja". Unlike the registry bool readers, "ok" is
                // not among them. A null flag throws.
                return "ja";
            }

            return "nein";
        }

        /// <summary>
        /// Inserts a newline before each parameter, that has to be passed as string
        /// </summary>
        /// <param name="text"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public static string NewLineBefore(this string text, params object[] parameters)
        {
            string str = text;
            string what = text;

            // An empty parameter list or empty text is returned unchanged. This method has no
            // tracer, unlike most others.
            if (parameters.Length == 0 || string.IsNullOrEmpty(text))
            {
                return text;
            }

            try
            {
                str = string.Empty;

                // Every parameter must be a string. The first non-string throws
                // InvalidCastException, the error is logged, and the partly built str is returned,
                // missing the remaining text.
                foreach (string par in parameters)
                {
                    int current = what.IndexOf(par, StringComparison.Ordinal);
                    // A match at position 0 is skipped, so no newline is placed at the very start.
                    // The search resumes past that match. For "a;b;c" with ";" the result puts a
                    // newline before each ";".
                    if (current == 0)
                    {
                        // An empty parameter would find index 0 again and again, giving -1 or 0
                        // rather than looping, because current > 0 is required.
                        current = what.IndexOf(par, par.Length, StringComparison.Ordinal);
                    }

                    while (current > 0)
                    {
                        // Text before each match goes to str and the search continues on the
                        // remainder, which still begins with the match. Later parameters only see
                        // the remainder left by earlier ones.
                        str += what.Substring(0, current) + Environment.NewLine;
                        what = what.Substring(current);
                        current = what.IndexOf(par, StringComparison.Ordinal);
                        if (current == 0)
                        {
                            current = what.IndexOf(par, par.Length, StringComparison.Ordinal);
                        }
                    }
                }

                str += what;
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Separierungs-Parameter müssen als String übergeben werden, Fehler: {0}", ex.Message);
            }

            return str;
        }

        /// <summary>
        /// Checks if a string begins with anyone out of a given set of characters
        /// </summary>
        /// <param name="val"></param>
        /// <param name="set"></param>
        /// <returns></returns>
        private static bool StartsWithOneOf(this string val, string set)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (string.IsNullOrEmpty(set))
                {
                    return false;
                }

                if (string.IsNullOrEmpty(val))
                {
                    return false;
                }

                foreach (var c in set.ToCharArray())
                {
                    // Each character in set is tested as a one-character prefix.
                    // StartsWith(string) is culture-sensitive, but for ASCII digits this gives the
                    // ordinary result.
                    if (val.StartsWith(c.ToString(CultureInfo.InvariantCulture)))
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Checks if a string ends with anyone out of a given set of characters
        /// </summary>
        /// <param name="val"></param>
        /// <param name="set"></param>
        /// <returns></returns>
        private static bool EndsWithOneOf(this string val, string set)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (string.IsNullOrEmpty(set))
                {
                    return false;
                }

                if (string.IsNullOrEmpty(val))
                {
                    return false;
                }

                foreach (var c in set.ToCharArray())
                {
                    if (val.EndsWith(c.ToString(CultureInfo.InvariantCulture)))
                    {
                        return true;
                    }
                }


                return false;
            }
        }

        /// <summary>
        /// NotNull: Returns an empty string instead of the given 
        /// string if it is null.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string NotNull(this string s)
        {
            return s ?? string.Empty;
        }

        /// <summary>
        /// NotEmpty: Returns true if the given string is neither empty nor null.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static bool NotEmpty(this string s)
        {
            return !string.IsNullOrEmpty(s);
        }

        /// <summary>
        /// NullIfEmpty: Returns the string if it is not empty or null.
        /// Returns null if the string is null or empty.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string NullIfEmpty(this string s)
        {
            return string.IsNullOrEmpty(s) ? null : s;
        }

        /// <summary>
        /// IsNullOrWhitespace: Returns true if the given string is empty, 
        /// null or contains only whitespaces.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static bool IsNullOrWhitespace(this string s)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (string.IsNullOrEmpty(s))
                {
                    return true;
                }

                // Trim removes Unicode white space, the same set string.IsNullOrWhiteSpace uses.
                return s.Trim().Length == 0;
            }
        }

        /// <summary>
        /// Deterministic Hashcode across all systems for strings 
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static int GetDeterministicHashCode(this string str)
        {
            // Djb2-style hash over two interleaved streams: even indices go to hash1, odd ones to
            // hash2. It depends only on the characters, unlike string.GetHashCode, which may
            // differ between processes or platforms. Both seeds are 5381 * 65536 + 5381 =
            // 352654597.
            int hash1 = (5381 << 16) + 5381;
            int hash2 = hash1;

            for (int i = 0; i < str.Length; i += 2)
            {
                // hash * 33 XOR char. Overflow wraps silently in the default unchecked context and
                // is part of the result, so changing it to checked arithmetic would change the
                // values.
                hash1 = ((hash1 << 5) + hash1) ^ str[i];
                // For odd lengths the last character goes only into hash1. For "" neither stream
                // changes, and the result is fixed by the seeds alone.
                if (i == str.Length - 1)
                {
                    break;
                }
                hash2 = ((hash2 << 5) + hash2) ^ str[i + 1];
            }

            // Any change to the seeds, multiplier or combination changes every stored hash value.
            return hash1 + (hash2 * 1566083941);
        }

        #endregion Static Methods
    }
}

using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

// ReSharper disable ArrangeStaticMemberQualifier

namespace com.mivenia.framework.common.ui
{
    /// <summary>
    /// Das hier ist nicht normalisierendes, nur reines, performantes Environment.ExpandEnviornmentVariables.
    /// </summary>
    public static class EnvironmentExtension
    {
        /// <summary>
        /// Replaces the longest environment-variable value found in the path with %NAME%. For
        /// example, with USERPROFILE=C:\Users\x and SystemDrive=C:, "C:\Users\x\Docs" becomes
        /// "%USERPROFILE%\Docs".
        /// </summary>
        public static string SubstWithEnvironmentVariables(string path)
        {
            var fullPath = Path.GetFullPath(path).ToUpperInvariant();

            // The value starts empty so the length comparison works on the first pass. If nothing
            // matches, it stays empty and path is returned unchanged.
            var kvp = new System.Collections.DictionaryEntry(string.Empty, string.Empty);

            foreach (var key in Environment.GetEnvironmentVariables().Keys)
            {
                var val = (string)Environment.GetEnvironmentVariables()[key];
                // Matching ignores case and uses the full path; the replacement below does the same.
                if (fullPath.Contains(val.ToUpperInvariant()) && val.Length > ((string)kvp.Value).Length)
                {
                    kvp.Key = key;
                    kvp.Value = val;
                }
            }

            if (kvp.Value == null || kvp.Key == null)
            {
                return path;
            }

            var value = kvp.Value as string;

            var k = kvp.Key as string;
            if (string.IsNullOrEmpty(value))
            {
                return path;
            }

            return Regex.Replace(Path.GetFullPath(path), Regex.Escape(value), m => $"%{k}%", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Ersetzt im Path die Umgebungsvariablen durch Ihre Werte.
        /// </summary>
        /// <param name="path">Der Pfad, in dem nach Umgebungsvariablen gesucht wird.</param>
        /// <param name="separator">Path wird an allen Vorkomen von separator aufgeteilt.
        /// (Ist man von C# oder von Delphi abhängig/unsicher?)</param>
        public static string ExpandEnvironmentVariables(string path, string separator = "")
        {
            if (string.IsNullOrEmpty(separator))
            {
                return Environment.ExpandEnvironmentVariables(path);
            }

            // Only one separator character is supported. Longer strings throw instead of being
            // split.
            if (separator.Length > 1)
                throw new Exception("Separator darf nur ein Zeichen sein, ist aber '" + separator + "'");

            // Each part is expanded on its own and rejoined. Leading parts that are empty, or
            // expand to empty, are dropped: ";a" yields "a". Inner empty parts are kept.
            var parts = path.Split(separator[0]);
            string result = string.Empty;

            foreach (var part in parts)
            {
                if (string.IsNullOrEmpty(result))
                {
                    result = ExpandEnvironmentVariables(part);
                }
                else
                {
                    result += separator[0] + ExpandEnvironmentVariables(part);
                }
            }
              
            return result;
        }
    }
}

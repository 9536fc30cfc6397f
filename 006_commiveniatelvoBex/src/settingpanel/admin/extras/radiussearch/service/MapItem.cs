using System.Globalization;
using System.Text;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.service
{
    /// <summary>
    /// Names of map items in the generated map page.
    /// </summary>
    internal static class MapItem
    {
        /// <summary>
        /// Turns a name or id into a JavaScript variable name: "v" followed by the ASCII letters and
        /// digits of the text; any other character becomes "_" and its hexadecimal code, e.g.
        /// "Bad Ems" gives "vBad_20Ems". The same text always gives the same name.
        /// </summary>
        public static string ConvertForCoding(string text)
        {
            var builder = new StringBuilder("v");
            foreach (var c in text ?? string.Empty)
            {
                if (c < 128 && char.IsLetterOrDigit(c))
                    builder.Append(c);
                else
                    builder.Append('_').Append(((int)c).ToString("x", CultureInfo.InvariantCulture));
            }
            return builder.ToString();
        }
    }
}

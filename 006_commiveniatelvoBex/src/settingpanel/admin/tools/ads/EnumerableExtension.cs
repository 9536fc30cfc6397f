using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.ads
{
    public static class EnumerableExtension
    {
        /// <summary>
        /// Joins the entries with ", " for a message text, sorted when asked, with a line break after
        /// every itemsPerLine entries (0 keeps them on one line): ["b","a","c"].Join(true, 2) gives
        /// "a, b,\r\nc".
        /// </summary>
        public static string Join(this IEnumerable<string> items, bool sorted, int itemsPerLine)
        {
            var list = sorted ? items.OrderBy(s => s, StringComparer.CurrentCultureIgnoreCase).ToList() : items.ToList();
            var sb = new StringBuilder();
            for (int i = 0; i < list.Count; i++)
            {
                if (i > 0)
                    sb.Append(itemsPerLine > 0 && i % itemsPerLine == 0 ? "," + Environment.NewLine : ", ");
                sb.Append(list[i]);
            }
            return sb.ToString();
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.common
{
    /// <summary>
    /// Helper für im Demosystem kommagetrennte Zeichenketten (z.B. mehrwertige Texteigenschaften) 
    /// </summary>
    public static class CommaSeparated
    {
        /// <summary>
        /// Kommagetrennte Zeichenkette in Elemente überführen
        /// </summary>
        /// <param name="s">kommagetrennte Zeichenkette</param>
        /// <returns>Zeichenketten enthaltene Elemente</returns>
        public static IEnumerable<string> SplitFromString(this string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return new string[0];
            }
            // Empty items are dropped, so "a,,b," gives "a" and "b".
            return s.Split(',').Where(e => !string.IsNullOrEmpty(e));
        }

        /// <summary>
        /// Elemente in kommagetrennte Zeichenkette überführen
        /// </summary>
        /// <param name="elements">Elemente</param>
        /// <returns>kommagetrennte Zeichenkette</returns>
        public static string JoinFromArray(this IEnumerable<string> elements)
        {
            if (elements == null)
            {
                return string.Empty;
            }
            // Commas inside an element become spaces so splitting gives back the same number of
            // elements: "x,y" and "z" give "x y,z".
            return string.Join(",", elements.Where(e => !string.IsNullOrEmpty(e)).Select(e => e.Replace(',', ' ')).ToArray());
        }
    }
}

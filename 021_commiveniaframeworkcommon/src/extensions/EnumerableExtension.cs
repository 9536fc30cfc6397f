using System.Collections.Generic;

namespace com.mivenia.framework.common.extensions
{
    /// <summary>
    /// EnumeratorHelper.Join/List as extension methods.
    /// </summary>
    public static class EnumerableExtension
    {
        /// <summary>
        /// Joins the items with ", "; with newLine they go one per line, or maxLineCount to a line.
        /// </summary>
        public static string Join<T>(this IEnumerable<T> enumerable, bool newLine = false, int maxLineCount = 0)
        {
            return EnumeratorHelper.Join(enumerable, newLine, maxLineCount);
        }

        public static List<string> List<T>(this IEnumerable<T> enumerable)
        {
            return EnumeratorHelper.List(enumerable);
        }
    }
}

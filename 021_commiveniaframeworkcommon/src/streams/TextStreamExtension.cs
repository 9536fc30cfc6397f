using System.Collections.Generic;

namespace com.mivenia.framework.common.streams
{
    public static class TextStreamExtension
    {
        /// <summary>
        /// Appends the strings with the separator between them (none before the first or after the
        /// last), without a line break; nothing for an empty sequence.
        /// </summary>
        public static void AppendJoinedStrings(this ITextStream stream, string separator, IEnumerable<string> strings)
        {
            stream.Append(string.Join(separator, strings));
        }
    }
}

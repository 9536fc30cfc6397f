/*
 * Converts between null and empty strings: NotNull turns null into empty, NullIfEmpty turns empty
 * into null, and NotEmpty tests for text.
 */
namespace com.mivenia.family.businessobjects.common
{
    public static class StringHelper
    {
        public static string NotNull(this string s)
        {
            return s == null ? string.Empty : s;
        }
        public static bool NotEmpty(this string s)
        {
            return !string.IsNullOrEmpty(s);
        }
        public static string NullIfEmpty(this string s)
        {
            return string.IsNullOrEmpty(s) ? null : s;
        }
    }
}

/*
 * Converts values to and from text through TypeDescriptor converters, using one process-wide
 * culture. SetCulture replaces that culture for every caller, DateInformation's month-name parsing
 * included.
 */
using System.ComponentModel;
using System.Globalization;

namespace com.mivenia.framework.common
{
    public static class Converter
    {
        //Default-Culture
        public static CultureInfo MyCultureInfo = CultureInfo.CurrentCulture;

        public static void SetCulture(CultureInfo cultureInfo)
        {
            MyCultureInfo = cultureInfo;
        }

        public static string ConvertToString<T>(this object obj)
        {
            return TypeDescriptor.GetConverter(typeof(T)).ConvertToString(null, MyCultureInfo, obj);
        }

        public static T ConvertFrom<T>(this object obj)
        {
            return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFrom(null, MyCultureInfo, obj);
        }

        /// <summary>
        /// The number in the text, or null when it is none.
        /// </summary>
        public static uint? ConvertToUint32(string text)
        {
            uint value;
            // Uses the invariant culture, not MyCultureInfo: " 42 " gives 42, while "-1" and "4.2"
            // give null.
            return uint.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : (uint?)null;
        }

        public static T ConvertTo<T>(object obj)
        {
            // Unlike the other methods, this one takes the converter of obj's own type, not the
            // converter of T.
            return (T)TypeDescriptor.GetConverter(obj).ConvertTo(null, MyCultureInfo, obj, typeof(T));
        }
    }
}

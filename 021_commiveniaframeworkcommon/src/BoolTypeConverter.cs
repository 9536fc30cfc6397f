/*
 * Converts between bool and text for component-model type conversion. Parsing accepts several
 * spellings for true and turns any other string into false instead of failing. Bools are written
 * as "True" or "False". Other source or destination types are handed to the base TypeConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace com.mivenia.framework.common
{
    public class BoolTypeConverter : TypeConverter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                return ConvertFromStringInternal((string) value);
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value,
            Type destinationType)
        {
            // If the value already has the requested type, it is returned unchanged; for example,
            // a bool requested as object takes this path.
            if (destinationType.IsInstanceOfType(value))
            {
                return value;
            }
            if (value is bool && destinationType == typeof(string))
            {
                return ConvertToStringInternal((bool) value);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        private static bool ConvertFromStringInternal(string value)
        {
            // ToLower uses the current culture. Matching "ja", "true", "yes" or "1" gives true, so
            // "YES" is true, while "no", "" or "2" give false.
            string returnValue = value.ToLower();
            if (returnValue == "ja" || returnValue == "true" || returnValue == "yes" || returnValue == "1")
            {
                return true;
            }
            return false;
        }

        private static string ConvertToStringInternal(bool value)
        {
            bool boolTrueValue = true;
            if (value)
            {
                if (value == boolTrueValue)
                {
                    return "True";
                }
            }
            else

            {
                return "False";
            }
            throw new FormatException("The Bool value '" + value + "' is not supported.");
        }
    }
}

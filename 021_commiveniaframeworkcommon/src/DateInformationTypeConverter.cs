/*
 * Lets TypeDescriptor turn strings into DateInformation values and back, and Converter's generic
 * methods use this. Parsing goes through DateInformation.TryParse. The text produced depends on
 * which date parts are set and follows the given culture's patterns, not the '#'-separated
 * AsInformation form.
 */
namespace com.mivenia.framework.common
{
    using System;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>
    /// Type-Converter for <see cref="DateInformation"/> object. Accesible via attribute <see cref="TypeConverterAttribute"/> primarily for use in WinForm designer
    /// </summary>
    class DateInformationTypeConverter : TypeConverter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string s = value as string;
            if (s != null)
            {
                DateInformation dateInformation;
                bool isValid = DateInformation.TryParse(s, out dateInformation);
                // Unparseable text gives an empty DateInformation instead of an exception, so bad
                // input looks the same as empty input.
                if (!isValid)
                {
                    return DateInformation.None;
                }
                return dateInformation;
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value,
                                         Type destinationType)
        {
            // Asking for the value's own type, or for object, returns it unchanged.
            if (destinationType.IsInstanceOfType(value))
            {
                return value;
            }

            var dateInformation = value as DateInformation;
            if ((dateInformation != null) && (destinationType == typeof(string)))
            {
                // A year alone gives text like "2021"; year and month use the culture's
                // YearMonthPattern with day 1 as a placeholder; all three parts use
                // ShortDatePattern. A day that does not exist in the month, such as 2021-2-30,
                // makes the DateTime constructor throw.
                if (!dateInformation.Year.HasValue)
                {
                    return string.Empty;
                }
                if (!dateInformation.Month.HasValue)
                {
                    return dateInformation.Year.ToString();
                }
                if (!dateInformation.Day.HasValue)
                {
                    var timepart = new DateTime(dateInformation.Year.Value,
                                                dateInformation.Month.Value, 1);
                    return timepart.ToString(culture.DateTimeFormat.YearMonthPattern, culture);
                }
                var datepart = new DateTime(dateInformation.Year.Value,
                                            dateInformation.Month.Value,
                                            dateInformation.Day.Value);
                return datepart.ToString(culture.DateTimeFormat.ShortDatePattern, culture);
            }

            // Any other source or target type is left to the base TypeConverter.
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}

/*
 * Converts NameMachine.Gender values to and from short text codes through the
 * System.ComponentModel type conversion pipeline. String input is upper-cased and matched against
 * short codes and long forms, while other input falls back to the base converter. Output to string
 * uses the short code, so a parsed long form comes back shortened.
 */
using System;
using com.mivenia.framework.common; 

namespace com.mivenia.family.businessobjects.person
{
    public class GenderTypeConverter : System.ComponentModel.TypeConverter
    {
        public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context,
            System.Globalization.CultureInfo culture, object value)
        {
            // Input that is not a string, including null, is left to the base converter.
            if (!(value is string))
            {
                return base.ConvertFrom(context, culture, value);
            }
            return ConvertFromStringInternal((string)value);
        }

        public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context,
            System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // Returns the value unchanged when it already fits the target type, for example a
            // Gender requested as object or as Gender.
            if (destinationType.IsInstanceOfType(value))
            {
                return value;
            }
            // Only the Gender-to-string direction is handled here, and any other pair of types
            // goes to the base converter.
            if (value is NameMachine.Gender && destinationType == typeof(string))
            {
                return ConvertToStringInternal((NameMachine.Gender)value);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        private static NameMachine.Gender ConvertFromStringInternal(string value)
        {
            // Matching ignores case, so "male" becomes "MALE" and yields Male, which ConvertTo
            // writes back as "M".
            switch (value.ToUpper())
            {
                case "M":
                case "MÄNNLICH":
                case "MALE":
                    return NameMachine.Gender.Male;
                case "1M":
                    return NameMachine.Gender.MaleIfFirstPart;
                case "?M":
                    return NameMachine.Gender.MostlyMale;
                case "F":
                case "WEIBLICH":
                case "FEMALE":
                    return NameMachine.Gender.Female;
                case "1F":
                    return NameMachine.Gender.FemaleIfFirstPart;
                case "?F":
                    return NameMachine.Gender.MostlyFemale;
                case "?":
                    return NameMachine.Gender.UniSex;
                case "=":
                    return NameMachine.Gender.Unknown;
                default:
                    // Unrecognised text, including an empty string, is rejected with a
                    // FormatException that quotes the original input.
                    throw new System.FormatException ("'" + value + "' is no valid Gender value.");
            }
        }

        private static string ConvertToStringInternal(NameMachine.Gender value)
        {
            switch (value)
            {
                case NameMachine.Gender.Male:
                    return "M";
                case NameMachine.Gender.MaleIfFirstPart:
                    return "1M";
                case NameMachine.Gender.MostlyMale:
                    return "?M";
                case NameMachine.Gender.Female:
                    return "F";
                case NameMachine.Gender.FemaleIfFirstPart:
                    return "1F";
                case NameMachine.Gender.MostlyFemale:
                    return "?F";
                case NameMachine.Gender.UniSex:
                    return "?";
                case NameMachine.Gender.Unknown:
                    return "=";
                default:
                    // Reached only for numeric values cast to Gender that match none of its named
                    // members.
                    throw new System.FormatException("The Gender value '" + value  + "' is not supported.");
            }

        }
    }
}

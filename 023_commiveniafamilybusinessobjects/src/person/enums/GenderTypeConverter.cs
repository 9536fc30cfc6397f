/*
 * Converts between Gender values and their display labels, which come from the application's root
 * resource manager. Reading accepts either the label key or the localized label for each value and
 * throws FormatException for anything else. Writing to a string returns the localized label.
 * Non-string input and other target types go to the base TypeConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using com.mivenia.framework.common;
using com.mivenia.framework.common.services.interfaces;

namespace com.mivenia.family.businessobjects.person.enums
{
    public class GenderTypeConverter : TypeConverter
    {
        private static IResourceManager _resourceManager;

        private static IResourceManager ResourceManager
        {
            // Fetched on first use and cached in a static field shared by all instances; a null
            // result is fetched again on the next access.
            get { return _resourceManager ?? (_resourceManager = Application.Instanz.GetRootService<IResourceManager>()); }
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var s = value as string;

            if (s != null)
            {
                return ConvertFromStringInternal(s);
            }

            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// Only the Gender-to-string direction is handled here; a Gender requested as Gender comes
        /// back unchanged.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType.IsInstanceOfType(value))
            {
                return value;
            }

            if (value is Gender && destinationType == typeof(string))
            {
                return ConvertToStringInternal((Gender)value);
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        private static Gender ConvertFromStringInternal(string value)
        {
            // All three labels are fetched on every call, even when the input matches a key, so
            // conversion from a string always needs the resource manager. Keys are checked before
            // labels: GeschlechtWeiblich gives Female directly, while the localized female label
            // only matches in the check after the switch.
            string male, female, unknown;
            male = ResourceManager.GetLabel("GeschlechtMaennlich");
            female = ResourceManager.GetLabel("GeschlechtWeiblich");
            unknown = ResourceManager.GetLabel("GeschlechtUnbekannt");

            switch (value)
            {
                case "GeschlechtMaennlich":
                    return Gender.Male;

                case "GeschlechtWeiblich":
                    return Gender.Female;

                case "GeschlechtUnbekannt":
                    return Gender.Unknown;
                default:
                    if (value == male) { return Gender.Male; }
                    break;
            }
            
            if (value == female) { return Gender.Female; }
            if (value == unknown) { return Gender.Unknown; }
            throw new FormatException("'" + value + "' is no valid Gender value.");
        }

        private static string ConvertToStringInternal(Gender value)
        {
            switch (value)
            {
                case Gender.Unknown:
                    return ResourceManager.GetLabel("GeschlechtUnbekannt");

                case Gender.Male:
                    return ResourceManager.GetLabel("GeschlechtMaennlich");

                case Gender.Female:
                    return ResourceManager.GetLabel("GeschlechtWeiblich");

                default:
                    throw new FormatException("The Gender value '" + value + "' is not supported.");
            }
        }
    }
}

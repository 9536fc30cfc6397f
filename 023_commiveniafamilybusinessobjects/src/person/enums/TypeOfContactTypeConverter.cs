/*
 * Turns TypeOfContact values into localized display labels through the root resource manager,
 * which is looked up once in the static constructor. Only conversion to a string is handled;
 * conversion from strings is left to the base TypeConverter. A value outside the five known kinds
 * throws FormatException.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using com.mivenia.framework.common;
using com.mivenia.framework.common.services.interfaces;

namespace com.mivenia.family.businessobjects.person.enums
{
    public class TypeOfContactTypeConverter : TypeConverter
    {
        private static readonly IResourceManager RessourceManager;

        /// <summary>
        /// Any failure while resolving the service is swallowed and leaves the field null, so it
        /// does not surface as a TypeInitializationException when the converter is first used.
        /// </summary>
        static TypeOfContactTypeConverter()
        {
            try
            {
                RessourceManager = Application.Instanz.GetRootService<IResourceManager>();
            }
            catch { }
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType.IsInstanceOfType(value))
            {
                return value;
            }

            if (value is TypeOfContact && destinationType == typeof(string))
            {
                return ConvertToStringInternal((TypeOfContact)value);
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        private static string ConvertToStringInternal(TypeOfContact value)
        {
            if (RessourceManager == null) return "webseite";

            // Each kind maps to its own label key, and the keys do not follow the enum member
            // names.
            switch (value)
            {
                case TypeOfContact.LandlinePhone:
                    return RessourceManager.GetLabel("festnetzanschluss");

                case TypeOfContact.MobilePhone:
                    return RessourceManager.GetLabel("mobiltelefon");

                case TypeOfContact.Telefax:
                    return RessourceManager.GetLabel("faxanschluss");

                case TypeOfContact.Email:
                    return RessourceManager.GetLabel("e_mail_adresse");

                case TypeOfContact.Website:
                    return RessourceManager.GetLabel("webseite");

                default:
                    throw new FormatException("The Type of Contact value '" + value + "' is not supported.");
            }
        }
    }
}

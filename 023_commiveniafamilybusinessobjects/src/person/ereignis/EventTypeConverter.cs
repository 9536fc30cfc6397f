/*
 * Converts between EventType values and their German display names, for TypeDescriptor-based
 * binding and display. Strings go through ConvertFromStringInternal and EventType-to-string goes
 * through ConvertToStringInternal. Any other combination is passed to the TypeConverter base
 * class. Both directions use the same seventeen name pairs, so each listed value round-trips
 * through its name.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace com.mivenia.family.businessobjects.person.ereignis {
    public class EventTypeConverter : TypeConverter {

        /// <summary>
        /// Only string input is handled here. For example, "Taufe" yields EventType.Christening,
        /// while a non-string value such as an int falls through to the base class.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
            string valueAsString = value as string;
            if (valueAsString != null)
                return ConvertFromStringInternal(valueAsString);
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
            // A value that is already of the target type, such as converting to object or to
            // EventType, is returned unchanged. A null value is not an instance of any type, so it
            // falls through to the base class.
            if (destinationType.IsInstanceOfType(value))
                return value;
            // Only EventType-to-string is translated here; other targets, such as int, are left to
            // the base class.
            if ((value is EventType) && (destinationType == typeof(string)))
                return ConvertToStringInternal((EventType) value);
            return base.ConvertTo(context, culture, value, destinationType);
        }

        // if these were extension methods ... - decided again against, since converter is an implementation 
        // detail here that should be hidden
        private static String ConvertToStringInternal(EventType value) {
            switch (value) {
                case EventType.UserDefined:
                    return "Benutzerdefiniert";
                case EventType.Birth:
                    return "Geburt";
                case EventType.Christening:
                    return "Taufe";
                case EventType.Communion:
                    return "Kommunion";
                case EventType.Confirmation:
                    return "Konfirmation";
                case EventType.MoveToPlace:
                    return "Wohnortwechsel";
                case EventType.Partnership:
                    return "Partnerschaft";
                case EventType.Engagement:
                    return "Verlobung";
                case EventType.Marriage:
                    return "Eheschliessung";
                case EventType.Parting:
                    return "Trennung";
                case EventType.Divorce:
                    return "Scheidung";
                case EventType.BirthOfChild:
                    return "Kindsgeburt";
                case EventType.EducationDegree:
                    return "Ausbildungsabschluss";
                case EventType.StartOfOccupation:
                    return "Berufseintritt";
                case EventType.Immigration:
                    return "Einwanderung";
                case EventType.Burial:
                    return "Beerdigung";
                case EventType.Death:
                    return "Tod";
            }
            return string.Empty;
        }

        /// <summary>
        /// Matching is exact and case-sensitive: "tod" or " Tod" reach the default branch and
        /// throw. An empty string also throws, so the empty result of ConvertToStringInternal
        /// cannot be converted back.
        /// </summary>
        private static EventType ConvertFromStringInternal(string value) {
            switch (value) {
                case "Benutzerdefiniert":
                    return EventType.UserDefined;
                case "Geburt":
                    return EventType.Birth;
                case "Taufe":
                    return EventType.Christening;
                case "Kommunion":
                   return EventType.Communion;
                case "Konfirmation":
                    return EventType.Confirmation;
                case "Wohnortwechsel":
                    return EventType.MoveToPlace;
                case "Partnerschaft":
                    return EventType.Partnership;
                case "Verlobung":
                    return EventType.Engagement;
                case "Eheschliessung":
                    return EventType.Marriage;
                case "Trennung":
                    return EventType.Parting;
                case "Scheidung":
                    return EventType.Divorce;
                case "Kindsgeburt":
                    return EventType.BirthOfChild;
                case "Ausbildungsabschluss":
                    return EventType.EducationDegree;
                case "Berufseintritt":
                    return EventType.StartOfOccupation;
                case "Einwanderung":
                    return EventType.Immigration;
                case "Beerdigung":
                    return EventType.Burial;
                case "Tod":
                    return EventType.Death;
                default:
                    throw new FormatException("'" + value + "' is no valid Severity value.");
            }
        }

    }
}

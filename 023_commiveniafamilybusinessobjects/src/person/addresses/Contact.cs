/*
 * Maps a contact kind to a new contact object holding the given display text: the three phone
 * kinds give a PhoneNumber that keeps that kind, Email gives an EmailAddress and Website gives a
 * Website, each built with its valid flag set to false.
 */
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.interfaces;

namespace com.mivenia.family.businessobjects.person.addresses
{
    public static class Contact
    {
        public static IContact Create(TypeOfContact type, string display)
        {
            switch (type)
            {
                case TypeOfContact.LandlinePhone:
                case TypeOfContact.MobilePhone:
                case TypeOfContact.Telefax:
                    return new PhoneNumber(display, type, false);

                case TypeOfContact.Email:
                    return new EmailAddress(display, false);

                case TypeOfContact.Website:
                    return new Website(display, false);

                // Any other TypeOfContact value throws, so a new enum member needs its own case
                // here.
                default:
                    throw new System.ArgumentOutOfRangeException("type");
            }
        }
    }
}

using System.ComponentModel;

namespace com.mivenia.family.businessobjects.person.enums
{
    /// <summary>
    /// Kind of a contact entry of a person.
    /// </summary>
    [TypeConverter(typeof(TypeOfContactTypeConverter))]
    public enum TypeOfContact
    {
        LandlinePhone,
        MobilePhone,
        Telefax,
        Email,
        Website
    }
}

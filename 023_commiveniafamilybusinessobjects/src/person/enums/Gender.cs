using System.ComponentModel;

namespace com.mivenia.family.businessobjects.person.enums
{
    /// <summary>
    /// Sex of a person; Unknown until it is set.
    /// </summary>
    [TypeConverter(typeof(GenderTypeConverter))]
    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}

using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.framework.common.serializing;

namespace com.mivenia.family.businessobjects.person.interfaces
{
    /// <summary>
    /// A phone number, e-mail address or website of a person.
    /// </summary>
    public interface IContact : ISerializable
    {
        TypeOfContact Type { get; }
        bool Valid { get; set; }
        string Display { get; set; }
    }
}

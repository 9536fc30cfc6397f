using System.ComponentModel;

namespace com.mivenia.family.businessobjects.person.ereignis
{
    /// <summary>
    /// Kind of a person event; shown through the German labels of EventTypeConverter.
    /// </summary>
    [TypeConverter(typeof(EventTypeConverter))]
    public enum EventType
    {
        UserDefined,
        Birth,
        Christening,
        Communion,
        Confirmation,
        MoveToPlace,
        Partnership,
        Engagement,
        Marriage,
        Parting,
        Divorce,
        BirthOfChild,
        EducationDegree,
        StartOfOccupation,
        Immigration,
        Burial,
        Death
    }
}

using System;
using com.mivenia.family.businessobjects.location;
using com.mivenia.family.businessobjects.person.interfaces;

namespace com.mivenia.family.businessobjects.person.ereignis
{
    /// <summary>
    /// An event in a person's life with its date, place and remark, and the hooks the person calls
    /// after adding, updating or removing it.
    /// </summary>
    public interface IPersonEvent
    {
        Func<IPerson> GetPerson { get; }
        EventType EventType { get; }
        string TitleDisplay { get; }
        string TypeDisplay { get; }
        string CustomTypeDisplay { get; }
        string ClassName { get; }
        bool CanBeDeleted { get; }
        IEventTime EventTime { get; set; }
        string EventTimeDisplay { get; }
        string Bemerkung { get; }
        Guid LocationId { get; set; }
        ILocation Location { get; }
        string LocationName { get; }
        bool WithClassName { get; }
        string TechnicalDate { get; }
        string Describe();
        IPerson OtherPerson(IPerson ego, out string role);
        bool LookupOppositeEvent(IPerson ego, IEventTime date, out IPerson otherPerson, out IPersonEvent otherEvent);
        IPersonEvent CreateOppositeEvent();
        bool AfterAdd(IPerson ego);
        bool AfterUpdate(IPerson ego, IEventTime fromDate);
        bool AfterRemove(IPerson ego);
    }
}

using System;

namespace com.mivenia.family.businessobjects.person.ereignis
{
    /// <summary>
    /// Date of an event, exact or partial (year, year and month, full date), or none at all.
    /// </summary>
    public interface IEventTime : IComparable
    {
        void Copy(out DateTime? timeStamp, out string technicalDate);
        string TechnicalDate { get; }
        DateTime? TimeStamp { get; }
        DateTime? YearMonthDay { get; }
        DateTime? YearMonth { get; }
        DateTime? Year { get; }
        bool HasValue { get; }
        string DateDisplay();
        string GedcomDisplay();
        bool MorePreciseThan(IEventTime thanTime);
        bool LaterThan(IEventTime thanTime);
        bool EarlierThan(IEventTime thanTime);
        bool NotLaterThan(IEventTime thanTime);
        bool NotEarlierThan(IEventTime thanTime);
        int? YearsSince();
        int? YearsBetween(IEventTime otherTime);
        int? MinimumDaysBetween(IEventTime otherTime);
    }
}

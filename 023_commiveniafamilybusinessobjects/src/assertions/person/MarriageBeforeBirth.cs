/*
 * Rule check on one person whose comparison lives in the base class. The constructor gives the
 * rule id, two labels, error severity and two static lookups: the marriage events, and the birth
 * event that no marriage may precede.
 */
using System.Collections.Generic;
using com.mivenia.family.businessobjects.person;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.assertions.person
{
    /**
     * Reports an error in case a marriage of a person is dated before its birth.
     */
    public class MarriageBeforeBirth : NotEarlierThanAssertion<IPerson>
    {
        public MarriageBeforeBirth()
            : base(Assertions.MarriageBeforeBirth, ResourceManager.GetLabel("erzeugt_0_wenn_eine_heirat_vor_der_geburt_datiert_ist"),
                   ResourceManager.GetLabel("_0_war_bei_der_heirat_noch_nicht_geboren_1_"), Severity.Error,
                  GetAssertedEvents, GetComparedEvent)
        {
        }

        /// <summary>
        /// The single birth event is the lower bound for every marriage.
        /// </summary>
        private static IPersonEvent GetComparedEvent(IPerson person)
        {
            return person.EventOfType(EventType.Birth);
        }

        private static IEnumerable<IPersonEvent> GetAssertedEvents(IPerson person)
        {
            return person.EventsOfType(EventType.Marriage);
        }

        /// <summary>
        /// No counter object is used, so the check stays on the person's own events.
        /// </summary>
        protected override bool HasCounterObject { get { return false; } }

        protected override IPerson CounterObject(IPerson person)
        {
            return null;
        }
    }
}

/*
 * Rule check on one person handled by its base class. The constructor passes the rule id, two
 * labels, error severity and two static lookups: the person's marriage events, and its death
 * event, which no marriage may pass.
 */
using System.Collections.Generic;
using com.mivenia.family.businessobjects.person;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.assertions.person
{
    /**
     * Reports an error in case a marriage of a person is dated after its death.
     */
    public class MarriageAfterDeath : NotLaterThanAssertion<IPerson>
    {
        public MarriageAfterDeath()
            : base(Assertions.MarriageAfterDeath, ResourceManager.GetLabel("erzeugt_0_wenn_eine_heirat_nach_dem_tod_datiert_ist"),
                   ResourceManager.GetLabel("_0_war_bei_der_heirat_bereits_tot_1_"), Severity.Error,
                  GetAssertedEvents, GetComparedEvent)
        {
        }

        /// <summary>
        /// The single death event is the bound for every marriage.
        /// </summary>
        private static IPersonEvent GetComparedEvent(IPerson person)
        {
            return person.EventOfType(EventType.Death);
        }

        private static IEnumerable<IPersonEvent> GetAssertedEvents(IPerson person)
        {
            return person.EventsOfType(EventType.Marriage);
        }

        /// <summary>
        /// There is no counter object, so only the person's own events take part.
        /// </summary>
        protected override bool HasCounterObject { get { return false; } }

        protected override IPerson CounterObject(IPerson person)
        {
            return null;
        }
    }
}

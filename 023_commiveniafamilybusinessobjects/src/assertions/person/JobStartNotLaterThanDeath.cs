/*
 * Rule check on one person driven by its base class. The constructor passes the rule id, two
 * labels, warning severity and two static lookups: the person's start of occupation events, and
 * its death event, which none of them may follow.
 */
using System.Collections.Generic;
using com.mivenia.family.businessobjects.person;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.assertions.person
{
    /**
     * Reports a warning in case a person starts an occupation after its death.
     */
    public class JobStartNotLaterThanDeath : NotLaterThanAssertion<IPerson>
    {
        public JobStartNotLaterThanDeath()
            : base(Assertions.JobStartLaterThanDeath, ResourceManager.GetLabel("erzeugt_0_wenn_ein_berufseintritt_nach_dem_tod_datiert_ist"),
                   ResourceManager.GetLabel("_0_war_beim_berufseintritt_bereits_tot_1_"), Severity.Warning,
                  GetAssertedEvents, GetComparedEvent)
        {
        }

        /// <summary>
        /// Death is the upper bound shared by every start of occupation.
        /// </summary>
        private static IPersonEvent GetComparedEvent(IPerson person)
        {
            return person.EventOfType(EventType.Death);
        }

        private static IEnumerable<IPersonEvent> GetAssertedEvents(IPerson person)
        {
            return person.EventsOfType(EventType.StartOfOccupation);
        }

        /// <summary>
        /// Without a counter object, only the person's own events are compared.
        /// </summary>
        protected override bool HasCounterObject { get { return false; } }

        protected override IPerson CounterObject(IPerson person)
        {
            return null;
        }
    }
}

/*
 * Rule check on one person whose work is done by the base class. The constructor supplies the rule
 * id, two labels, warning severity and two static lookups: the start of occupation events, and the
 * birth event that none of them may precede.
 */
using System.Collections.Generic;
using com.mivenia.family.businessobjects.person;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.assertions.person
{
    /**
     * Reports a warning in case a person starts an occupation before its birth.
     */
    public class JobStartNotEarlierThanBirth : NotEarlierThanAssertion<IPerson>
    {
        public JobStartNotEarlierThanBirth()
            : base(Assertions.JobStartEarlierThanBirth, ResourceManager.GetLabel("erzeugt_0_wenn_ein_berufseintritt_vor_der_geburt_datiert_ist"),
                   ResourceManager.GetLabel("_0_war_beim_berufseintritt_noch_nicht_geboren_1_"), Severity.Warning,
                  GetAssertedEvents, GetComparedEvent)
        {
        }

        /// <summary>
        /// Birth is the lower bound shared by every start of occupation.
        /// </summary>
        private static IPersonEvent GetComparedEvent(IPerson person)
        {
            return person.EventOfType(EventType.Birth);
        }

        private static IEnumerable<IPersonEvent> GetAssertedEvents(IPerson person)
        {
            return person.EventsOfType(EventType.StartOfOccupation);
        }

        /// <summary>
        /// There is no counter object, so the check reads only the person's own events.
        /// </summary>
        protected override bool HasCounterObject { get { return false; } }

        protected override IPerson CounterObject(IPerson person)
        {
            return null;
        }
    }
}

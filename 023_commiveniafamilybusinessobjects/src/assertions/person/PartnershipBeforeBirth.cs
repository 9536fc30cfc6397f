/*
 * Rule check on one person whose comparison is left to the base class. The constructor supplies
 * the rule id, two labels, error severity and two static lookups: the partnership events, and the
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
     * Reports an error in case a partnership of a person starts before its birth.
     */
    public class PartnershipBeforeBirth : NotEarlierThanAssertion<IPerson>
    {
        public PartnershipBeforeBirth()
            : base(Assertions.PartnershipBeforeBirth, ResourceManager.GetLabel("erzeugt_0_wenn_eine_partnerschaft_vor_der_geburt_beginnt"),
                   ResourceManager.GetLabel("_0_war_bei_beginn_der_partnerschaft_noch_nicht_geboren_1_"), Severity.Error,
                  GetAssertedEvents, GetComparedEvent)
        {
        }

        /// <summary>
        /// Birth is the lower bound shared by every partnership event.
        /// </summary>
        private static IPersonEvent GetComparedEvent(IPerson person)
        {
            return person.EventOfType(EventType.Birth);
        }

        private static IEnumerable<IPersonEvent> GetAssertedEvents(IPerson person)
        {
            return person.EventsOfType(EventType.Partnership);
        }

        /// <summary>
        /// Without a counter object, the check reads only the person's own events.
        /// </summary>
        protected override bool HasCounterObject { get { return false; } }

        protected override IPerson CounterObject(IPerson person)
        {
            return null;
        }
    }
}

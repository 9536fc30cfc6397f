/*
 * Sets up the death-after-birth check on a person. The base assertion gets its identifier, two
 * resource labels, severity Error, the person's death events to assert and its birth event to
 * compare with.
 */
using System.Collections.Generic;
using com.mivenia.family.businessobjects.person;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.assertions.person
{
    /**
     * Reports an error in case the death of a person is dated before its birth.
     */
    public class DeathBeforeBirth : NotEarlierThanAssertion<IPerson>
    {
        public DeathBeforeBirth()
            : base(Assertions.DeathBeforeBirth, ResourceManager.GetLabel("erzeugt_0_wenn_der_tod_einer_person_vor_ihrer_geburt_datiert_ist"),
                   ResourceManager.GetLabel("_0_ist_vor_der_eigenen_geburt_gestorben_1_"), Severity.Error,
                  GetAssertedEvents, GetComparedEvent)
        {
        }

        /// <summary>
        /// EventOfType yields one event, the birth that the death events are measured against.
        /// </summary>
        private static IPersonEvent GetComparedEvent(IPerson person)
        {
            return person.EventOfType(EventType.Birth);
        }

        private static IEnumerable<IPersonEvent> GetAssertedEvents(IPerson person)
        {
            return person.EventsOfType(EventType.Death);
        }

        /// <summary>
        /// No counter object: the comparison stays within one person, so CounterObject returns
        /// null.
        /// </summary>
        protected override bool HasCounterObject { get { return false; } }

        protected override IPerson CounterObject(IPerson person)
        {
            return null;
        }
    }
}

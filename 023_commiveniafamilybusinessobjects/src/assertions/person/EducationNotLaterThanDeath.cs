/*
 * Rule check on one person that leaves the comparison to its base class. The constructor passes
 * the rule id, two labels, warning severity and two static lookups: the person's education degree
 * events, and its death event as their upper bound.
 */
using System.Collections.Generic;
using com.mivenia.family.businessobjects.person;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.assertions.person
{
    /**
     * Reports a warning in case an education degree of a person is dated after its death.
     */
    public class EducationNotLaterThanDeath : NotLaterThanAssertion<IPerson>
    {
        public EducationNotLaterThanDeath()
            : base(Assertions.EducationLaterThanDeath, ResourceManager.GetLabel("erzeugt_0_wenn_ein_ausbildungsabschluss_nach_dem_tod_datiert_ist"),
                   ResourceManager.GetLabel("_0_war_beim_ausbildungsabschluss_bereits_tot_1_"), Severity.Warning,
                  GetAssertedEvents, GetComparedEvent)
        {
        }

        /// <summary>
        /// The single death event is the bound that every education degree is checked against.
        /// </summary>
        private static IPersonEvent GetComparedEvent(IPerson person)
        {
            return person.EventOfType(EventType.Death);
        }

        private static IEnumerable<IPersonEvent> GetAssertedEvents(IPerson person)
        {
            return person.EventsOfType(EventType.EducationDegree);
        }

        /// <summary>
        /// Paired with a null CounterObject, so only the person's own events are compared.
        /// </summary>
        protected override bool HasCounterObject { get { return false; } }

        protected override IPerson CounterObject(IPerson person)
        {
            return null;
        }
    }
}

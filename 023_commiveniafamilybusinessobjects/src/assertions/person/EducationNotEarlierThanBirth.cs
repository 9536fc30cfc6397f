/*
 * Rule check on one person whose comparison is done by its base class. The constructor passes the
 * rule id, two labels, warning severity and two static lookups: the person's education degree
 * events, and the birth event each of them is compared against.
 */
using System.Collections.Generic;
using com.mivenia.family.businessobjects.person;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.assertions.person
{
    /**
     * Reports a warning in case an education degree of a person is dated before its birth.
     */
    public class EducationNotEarlierThanBirth : NotEarlierThanAssertion<IPerson>
    {
        public EducationNotEarlierThanBirth()
            : base(Assertions.EducationEarlierThanBirth, ResourceManager.GetLabel("erzeugt_0_wenn_ein_ausbildungsabschluss_vor_der_geburt_datiert_ist"),
                   ResourceManager.GetLabel("_0_war_beim_ausbildungsabschluss_noch_nicht_geboren_1_"), Severity.Warning,
                  GetAssertedEvents, GetComparedEvent)
        {
        }

        /// <summary>
        /// The person's single birth event is the lower bound for every education degree.
        /// </summary>
        private static IPersonEvent GetComparedEvent(IPerson person)
        {
            return person.EventOfType(EventType.Birth);
        }

        private static IEnumerable<IPersonEvent> GetAssertedEvents(IPerson person)
        {
            return person.EventsOfType(EventType.EducationDegree);
        }

        /// <summary>
        /// No second object takes part, and both delegates read only the person under test.
        /// </summary>
        protected override bool HasCounterObject { get { return false; } }

        protected override IPerson CounterObject(IPerson person)
        {
            return null;
        }
    }
}

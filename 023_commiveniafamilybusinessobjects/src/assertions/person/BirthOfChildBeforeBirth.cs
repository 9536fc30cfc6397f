/*
 * Flags a person whose child is born before the person's own birth. Every birth-of-child event is
 * compared with the birth event, an earlier one counts as a violation, and the earliest violator
 * is described. The counter object in the message is the other person of the earliest
 * birth-of-child event. No tolerance applies, so every comparable earlier event counts as an
 * error.
 */
using System.Collections.Generic;
using com.mivenia.family.businessobjects.person;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.assertions.person
{
    /**
     * Reports an error in case a child of a person is born before the birth of this person.
     */
    public class BirthOfChildBeforeBirth : NotEarlierThanAssertion<IPerson>
    {
        public BirthOfChildBeforeBirth()
            : base(Assertions.BirthOfChildBeforeBirth, ResourceManager.GetLabel("erzeugt_0_wenn_eine_person_vor_ihrer_eigenen_geburt_ein_kind_bekommt"),
                   ResourceManager.GetLabel("_0_war_bei_geburt_des_kindes_1_selbst_noch_nicht_geboren"),Severity.Error,
                  GetBithOfChildEvents, GetBirthEvent)
        {
        }

        private static IPersonEvent GetBirthEvent(IPerson person)
        {
            return person.EventOfType(EventType.Birth);
        }

        private static IEnumerable<IPersonEvent> GetBithOfChildEvents(IPerson person)
        {
            return person.EventsOfType(EventType.BirthOfChild);
        }

        protected override bool HasCounterObject { get { return true; } }

        protected override IPerson CounterObject(IPerson person)
        {
            var birthOfChildEvent = GetBithOfChildEvents(person).Earliest();
            string role;
            return birthOfChildEvent == null ? null : birthOfChildEvent.OtherPerson(person, out role);
        }
    }
}

/*
 * Flags a person whose child is born after the person's own death by comparing every
 * birth-of-child event with the death event. The counter object is the other person of the latest
 * birth-of-child event, and short gaps are tolerated for men.
 */
using System.Collections.Generic;
using com.mivenia.family.businessobjects.person;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.assertions.person
{
    /**
     * Reports an error in case a child of a person is born after the death of this person.
     */
    public class BirthOfChildAfterDeath : NotLaterThanAssertion<IPerson>
    {
        public BirthOfChildAfterDeath()
            : base(Assertions.BirthOfChildAfterDeath, ResourceManager.GetLabel("erzeugt_0_wenn_eine_person_nach_ihrem_eigenen_tod_ein_kind_bekommt"),
                   ResourceManager.GetLabel("_0_war_bei_geburt_des_kindes_1_selbst_bereits_tot"), Severity.Error,
                  GetBithOfChildEvents, GetDeathEvent)
        {
        }

        private static IPersonEvent GetDeathEvent(IPerson person)
        {
            return person.EventOfType(EventType.Death);
        }

        private static IEnumerable<IPersonEvent> GetBithOfChildEvents(IPerson person)
        {
            return person.EventsOfType(EventType.BirthOfChild);
        }

        protected override bool HasCounterObject { get { return true; } }

        protected override IPerson CounterObject(IPerson person)
        {
            // The counter object comes from the latest birth-of-child event overall, not from the
            // event stored as the violator.
            var birthOfChildEvent = GetBithOfChildEvents(person).Latest();
            string role;
            return birthOfChildEvent == null ? null : birthOfChildEvent.OtherPerson(person, out role);
        }

        protected override bool Tolerate(IPerson person, IPersonEvent birthOfChild, IPersonEvent death)
        {
            if (person.Geschlecht != Gender.Male)
                return false;
            // Only males get tolerance: an unknown day count, or fewer than 300 days between the
            // death and the child's birth, is accepted. For example, 200 days passes, while 400
            // days is reported.
            int? days = birthOfChild.MinimumDaysBetween(death);
            return days == null || days.Value < 300; // nine months
        }

    }
}

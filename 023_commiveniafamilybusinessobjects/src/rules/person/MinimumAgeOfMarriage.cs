/*
 * Finds the youngest age at which a person married, so the GreaterThanRule base can compare it
 * with a minimum of 18 years by default. The spouse from the earliest dated marriage is returned
 * as the counter object.
 */
using System.Linq;
using com.mivenia.framework.common.services;
using com.mivenia.family.businessobjects.person;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.gui;

namespace com.mivenia.family.businessobjects.rules.person
{
    public class MinimumAgeOfMarriage : GreaterThanRule<IPerson>
    {
        private const int MindestAlterFuerEheDefaultWert = 18;

        public MinimumAgeOfMarriage()
        :
        base(Rules.MinimumAgeMarriage,
             "erzeugt_0_wenn_personen_zur_ehe_nicht_mindestens_1_jahre_alt_sind",
             "_0_war_bei_heirat_von_2_1_jahre_alt",
             MindestAlterFuerEheDefaultWert,
             AgeOfFirstMarriage)
        {
            EqualsAllowed = true;
        }

        /// <summary>
        /// Example: marriages giving 17 and 30 return 17. A marriage whose age cannot be computed
        /// also becomes 999, so it never lowers the minimum.
        /// </summary>
        private static int AgeOfFirstMarriage(IPerson person)
        {
            // looking at all marriages and take lowest age
            // if there are no marriages use 999 as max (999 > minAge ... innocent)

            return (from delta in (from marriage in person.EventsOfType(EventType.Marriage) select PersonEventHelper.YearsBetween(marriage, person.Birth)) select (delta ?? 999)).DefaultIfEmpty(999).Min();
        }

        public override bool HasCounterObject
        {
            get { return true; }
        }

        /// <summary>
        /// Marriages without an EventTime are left out, just as they map to 999 above. With the
        /// birth fixed, the earliest dated marriage is the one that gave the lowest age.
        /// </summary>
        public override IPerson CounterObject(IPerson person)
        {
            // the marriage that generates minimum marriage age

            var vEvent = (from personEvent in person.EventsOfType(EventType.Marriage) where personEvent.EventTime != null orderby personEvent.EventTime select personEvent).FirstOrDefault();

            // If no marriage has a date, there is no counter object.
            if(vEvent==null)
            {
                return null;
            }

            // The role returned by OtherPerson is not used.
            string role;
            return vEvent.OtherPerson(person, out role);
        }
    }
}

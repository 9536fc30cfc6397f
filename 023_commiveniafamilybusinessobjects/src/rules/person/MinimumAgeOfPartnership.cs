using System.Linq;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;

namespace com.mivenia.family.businessobjects.rules.person
{
    /// <summary>
    /// Flags a person younger than 16 at the start of any partnership. Exactly 16 passes.
    /// </summary>
    public class MinimumAgeOfPartnership : GreaterThanRule<IPerson>
    {
        private const int MindestAlterFuerPartnerschaftDefaultWert = 16;

        public MinimumAgeOfPartnership()
        :
        base(Rules.MinimumAgePartnership,
             "erzeugt_0_wenn_personen_zur_partnerschaft_nicht_mindestens_1_jahre_alt_sind",
             "_0_war_bei_beginn_der_partnerschaft_mit_2_1_jahre_alt",
             MindestAlterFuerPartnerschaftDefaultWert,
             AgeOfFirstPartnership)
        {
            EqualsAllowed = true;
        }

        /// <summary>
        /// The lowest age at the start of a partnership; 999 (innocent) when no age is known.
        /// </summary>
        private static int AgeOfFirstPartnership(IPerson person)
        {
            return (from partnership in person.EventsOfType(EventType.Partnership) select PersonEventHelper.YearsBetween(partnership, person.Birth) ?? 999).DefaultIfEmpty(999).Min();
        }

        public override bool HasCounterObject
        {
            get { return true; }
        }

        public override IPerson CounterObject(IPerson person)
        {
            // the partner of the earliest partnership
            var vEvent = (from personEvent in person.EventsOfType(EventType.Partnership) orderby personEvent.EventTime select personEvent).FirstOrDefault();

            if (vEvent == null)
            {
                return null;
            }

            string role;
            return vEvent.OtherPerson(person, out role);
        }
    }
}

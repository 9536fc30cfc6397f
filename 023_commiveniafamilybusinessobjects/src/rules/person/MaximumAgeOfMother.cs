/*
 * Computes a woman's age at the birth of each of her children and hands the largest to the
 * LesserThanRule base, whose default limit is 50 years. A person not recorded as female gets 0.
 * The counter object is the youngest of the person's own children, the birth at which the mother
 * was oldest.
 */
using System.Collections.Generic;
using System.Linq;
using com.mivenia.framework.common.services;
using com.mivenia.family.businessobjects.person;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.verwandschaft;
using com.mivenia.family.businessobjects.person.verwandschaft.kinder;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.framework.gui;

namespace com.mivenia.family.businessobjects.rules.person
{
    public class MaximumAgeOfMother : LesserThanRule<IPerson>
    {
        private const int HoechstAlterMutterDefaultWert = 50;

        ///////////////////////////////////////////////////////////////////////

        public MaximumAgeOfMother()
        :
        base(Rules.MaximumAgeMother,
             "erzeugt_0_wenn_muetter_ueber_1_jahre_alt_sind",
             "_0_war_bei_gebut_von_2_1_jahre_alt",
             HoechstAlterMutterDefaultWert,
             HighestAgeInYears)
        {
            EqualsAllowed = true;
        }

        ///////////////////////////////////////////////////////////////////////

        private static int HighestAgeInYears(IPerson person)
        {
            // Unlike the gap rules, this value is not made absolute, and a child with unknown
            // birth counts as 0. Example: results of 28 and 52 for two children give 52, which is
            // above the default of 50.
            return (from delta in (from kind in (person.Geschlecht == Gender.Female ? person.Kinder : new List<Relationship>()) select PersonEventHelper.YearsBetween(kind.Relative.Birth, person.Birth)) select (delta ?? 0)).DefaultIfEmpty(0).Max();
        }

        ///////////////////////////////////////////////////////////////////////

        public override bool HasCounterObject
        {
            get { return true; }
        }

        ///////////////////////////////////////////////////////////////////////

        public override IPerson CounterObject(IPerson person)
        {
            // Children with unknown birth are keyed as int.MaxValue and so sort last. Ordering by
            // the fewest years since birth picks the youngest child, and a tie keeps the first
            // child in the list from Children.OwnChildren.
            return (from c in Children.OwnChildren(person)
                    orderby (PersonEventHelper.YearsSince(c.Birth) == null ? int.MaxValue : (PersonEventHelper.YearsSince(c.Birth) ?? 0))
                    select c).FirstOrDefault();
        }
    }
}

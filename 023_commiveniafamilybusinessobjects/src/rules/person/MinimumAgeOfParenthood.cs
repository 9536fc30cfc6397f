using System.Linq;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.verwandschaft.kinder;

namespace com.mivenia.family.businessobjects.rules.person
{
    /// <summary>
    /// Flags a person younger than 14 at the birth of any of its own children. Exactly 14 passes.
    /// </summary>
    public class MinimumAgeOfParenthood : GreaterThanRule<IPerson>
    {
        private const int MindestAlterElternDefaultWert = 14;

        public MinimumAgeOfParenthood()
        :
        base(Rules.MinimumAgeParentship,
             "erzeugt_0_wenn_eltern_bei_geburt_eines_kindes_nicht_mindestens_1_jahre_alt_sind",
             "_0_war_bei_geburt_von_2_1_jahre_alt",
             MindestAlterElternDefaultWert,
             AgeAtFirstChild)
        {
            EqualsAllowed = true;
        }

        /// <summary>
        /// The lowest age at the birth of an own child; 999 (innocent) when no age is known.
        /// </summary>
        private static int AgeAtFirstChild(IPerson person)
        {
            return (from child in person.OwnChildren() select PersonEventHelper.YearsBetween(child.Birth, person.Birth) ?? 999).DefaultIfEmpty(999).Min();
        }

        public override bool HasCounterObject
        {
            get { return true; }
        }

        public override IPerson CounterObject(IPerson person)
        {
            // the child born when the parent was youngest
            return (from child in person.OwnChildren()
                    orderby PersonEventHelper.YearsBetween(child.Birth, person.Birth) ?? 999
                    select child).FirstOrDefault();
        }
    }
}

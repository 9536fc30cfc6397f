/*
 * Uses the count of a person's Kinder as the value and 10 as the default limit. Of the rules
 * shown, it is the only one that passes Severity.Info to its base, and it has no counter object.
 */
using com.mivenia.family.businessobjects.person;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.validation;
using com.mivenia.framework.gui;

namespace com.mivenia.family.businessobjects.rules.person
{
    public class MaximumNumberOfChildren : LesserThanRule<IPerson>
    {
        private const int MaximalAnzahlKinderDefaultWert = 10;

        /// <summary>
        /// Kinder is counted without any check on gender, so the same limit applies to men and
        /// women.
        /// </summary>
        public MaximumNumberOfChildren()
        :
        base(Rules.MaximumNumberOfChildren,
             "erzeugt_0_wenn_personen_mehr_als_1_kinder_haben",
             "_0_hat_1_kinder",
             Severity.Info,
             MaximalAnzahlKinderDefaultWert,
             p => p.Kinder.Count)
        {
            EqualsAllowed = true;
        }

        public override bool HasCounterObject
        {
            get { return false; }
        }

        public override IPerson CounterObject(IPerson person)
        {
            return null;
        }

    }
}

/*
 * Checks that a person has at least one relation. The measured value is the count of Relationships
 * plus the size of Freunde, and it is compared against the limit 1 at warning severity.
 * HasCounterObject is false and CounterObject returns null, because the finding names no second
 * person.
 */
using System.Linq;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.rules.person
{
    /// <summary>
    /// Flags a person without any relative or friend, as a warning.
    /// </summary>
    public class MinimumNumberOfRelations : GreaterThanRule<IPerson>
    {
        /// <summary>
        /// The minimum sum of relationships and friends. With EqualsAllowed set, a sum of exactly 1
        /// still passes.
        /// </summary>
        private const int MindestAnzahlBeziehungenDefaultWert = 1;

        public MinimumNumberOfRelations()
        :
        base(Rules.PersonWithoutRelations,
             "erzeugt_0_wenn_personen_weniger_als_1_beziehungen_haben",
             "_0_hat_1_beziehungen",
             Severity.Warning,
             MindestAnzahlBeziehungenDefaultWert,
             p => p.Relationships.Count() + p.Freunde.Count)
        {
            // Without this flag a person with exactly one relation would be flagged, contrary to
            // the summary, which flags only a person with none.
            EqualsAllowed = true;
        }

        public override bool HasCounterObject
        {
            get { return false; }
        }

        public override IPerson CounterObject(IPerson person)
        {
            // Null matches HasCounterObject being false, so callers should check that flag before
            // they use the result.
            return null;
        }
    }
}

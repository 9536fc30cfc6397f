using System.Linq;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.rules.person
{
    /// <summary>
    /// Flags a person without any photo; off by default, as information. The value is the number of
    /// findings, so any finding fails.
    /// </summary>
    public class WithoutPortrait : LesserThanRule<IPerson>
    {
        private const int ErlaubteAnzahl = 1;

        public WithoutPortrait()
        :
        base(Rules.PersonWithoutImage,
             "erzeugt_0_wenn_zur_person_kein_bild_hinterlegt_ist",
             "_0_hat_kein_bild",
             Severity.Info, false,
             ErlaubteAnzahl,
             p => p.PhotoPathes.Any() ? 0 : 1)
        {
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

using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.rules.person
{
    /// <summary>
    /// Flags a person without a dated birth, as information. The value is the number of
    /// findings, so any finding fails.
    /// </summary>
    public class WithoutBirthdayInformation : LesserThanRule<IPerson>
    {
        private const int ErlaubteAnzahl = 1;

        public WithoutBirthdayInformation()
        :
        base(Rules.PersonWithoutBirthday,
             "erzeugt_0_wenn_zur_person_kein_geburtsdatum_bekannt_ist",
             "zu_0_ist_kein_geburtsdatum_bekannt",
             Severity.Info,
             ErlaubteAnzahl,
             p => p.Birth.HasDate() ? 0 : 1)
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

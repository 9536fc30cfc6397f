using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.rules.person
{
    /// <summary>
    /// Flags a person of unknown gender, as a warning. The value is the number of
    /// findings, so any finding fails.
    /// </summary>
    public class WithoutGenderInformation : LesserThanRule<IPerson>
    {
        private const int ErlaubteAnzahl = 1;

        public WithoutGenderInformation()
        :
        base(Rules.PersonWithoutGender,
             "erzeugt_0_wenn_das_geschlecht_der_person_unbekannt_ist",
             "das_geschlecht_von_0_ist_unbekannt",
             Severity.Warning,
             ErlaubteAnzahl,
             p => p.Geschlecht == Gender.Unknown ? 1 : 0)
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

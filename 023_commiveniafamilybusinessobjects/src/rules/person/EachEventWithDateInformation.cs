using System.Linq;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.rules.person
{
    /// <summary>
    /// Flags a person with events that have no date, as information. The value is the number of
    /// findings, so any finding fails.
    /// </summary>
    public class EachEventWithDateInformation : LesserThanRule<IPerson>
    {
        private const int ErlaubteAnzahl = 1;

        public EachEventWithDateInformation()
        :
        base(Rules.EventWithoutDate,
             "erzeugt_0_wenn_ereignisse_der_person_kein_datum_haben",
             "_0_hat_1_ereignisse_ohne_datum",
             Severity.Info,
             ErlaubteAnzahl,
             p => p.PersonEvents.Count(e => !e.EventTime.HasValue))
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

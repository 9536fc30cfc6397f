using System.Linq;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.rules.person
{
    /// <summary>
    /// Flags a person with events dated in the future. The value is the number of
    /// findings, so any finding fails.
    /// </summary>
    public class NoFutureDates : LesserThanRule<IPerson>
    {
        private const int ErlaubteAnzahl = 1;

        public NoFutureDates()
        :
        base(Rules.EventDateInFuture,
             "erzeugt_0_wenn_zur_person_ereignisse_in_der_zukunft_datiert_sind",
             "_0_hat_1_ereignisse_in_der_zukunft",
             Severity.Error,
             ErlaubteAnzahl,
             p => p.PersonEvents.Count(e => e.EventTime.LaterThan(EventTime.Now)))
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

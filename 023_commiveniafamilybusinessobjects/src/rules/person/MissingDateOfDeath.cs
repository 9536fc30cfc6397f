using com.mivenia.family.businessobjects.person;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.rules.person
{
    /// <summary>
    /// Flags a dead person without a dated death, as information. The value is the number of
    /// findings, so any finding fails.
    /// </summary>
    public class MissingDateOfDeath : LesserThanRule<IPerson>
    {
        private const int ErlaubteAnzahl = 1;

        public MissingDateOfDeath()
        :
        base(Rules.PersonDeadWithoutDate,
             "erzeugt_0_wenn_zu_einer_toten_person_kein_sterbedatum_bekannt_ist",
             "zu_0_ist_kein_sterbedatum_bekannt",
             Severity.Info,
             ErlaubteAnzahl,
             p => p.Lebt == false && !p.EventOfType(EventType.Death).HasDate() ? 1 : 0)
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

/*
 * Reports how old a living person would be today, so the LesserThanRule base can compare it with a
 * limit of 107 years by default. A dead person, or one with unknown birth, yields 0. This rule has
 * no counter object.
 */
using com.mivenia.framework.common.services;
using com.mivenia.family.businessobjects.person;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.framework.gui;

namespace com.mivenia.family.businessobjects.rules.person
{
    public class MaximumAgeOfPerson : LesserThanRule<IPerson>
    {
        private const int HoechstAlterLebendePersonDefaultWert = 107;

        ///////////////////////////////////////////////////////////////////////

        public MaximumAgeOfPerson()
        :
        base(Rules.MaximumAgePersonAlive,
             "erzeugt_0_wenn_lebende_personen_ueber_1_jahre_alt_sind_selbst_wenn_die_regel_ausgeschaltet_ist_wird_angebommen_dass_personen_tot_sind_die_gerechnet_ueber_1_jahre_alt_waeren_",
             "_0_waere_1_jahre_alt",
             HoechstAlterLebendePersonDefaultWert,
             AgeInYears)
        {
            EqualsAllowed = true;
        }

        ///////////////////////////////////////////////////////////////////////

        private static int AgeInYears(IPerson person)
        {
            // A null Lebt is treated as alive. Example: a person with no life status who was born
            // 110 years ago yields 110, which is above the default limit.
            if (person.Lebt ?? true)
            {
                return PersonEventHelper.YearsSince(person.Birth) ?? 0;
            }
            else
            {
                return 0;
            }
        }

        ///////////////////////////////////////////////////////////////////////

        public override bool HasCounterObject
        {
            // The false here matches CounterObject returning null.
            get { return false; }
        }

        ///////////////////////////////////////////////////////////////////////

        public override IPerson CounterObject(IPerson person)
        {
              return null;
        }
    }
}

/*
 * Measures the widest age gap between a person and any of their partners, so the LesserThanRule
 * base can compare it with a limit of 50 years by default. The partner with that gap is returned
 * as the counter object.
 */
using System;
using System.Linq;
using com.mivenia.framework.common.services;
using com.mivenia.family.businessobjects.person.verwandschaft.partner;
using com.mivenia.family.businessobjects.person;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.framework.gui;

namespace com.mivenia.family.businessobjects.rules.person
{
    public class MaximumAgeDeltaPartner : LesserThanRule<IPerson>
    {
        private const int MaximaleAltersDifferenzZwischenPartnernDefaultWert = 50;

        ///////////////////////////////////////////////////////////////////////

        public MaximumAgeDeltaPartner()
        :
        base(Rules.MaximumAgeDeltaPartners,
             "erzeugt_0_wenn_die_altersdifferenz_von_1_jahren_zwischen_partnern_ueberschritten_wurde",
             "altersdifferenz_zwischen_0_und_2_ist_1_jahre",
             MaximaleAltersDifferenzZwischenPartnernDefaultWert,
             MaxDeltaToPartner)
        {
            EqualsAllowed = true;
        }

        ///////////////////////////////////////////////////////////////////////

        private static int MaxDeltaToPartner(IPerson person)
        {
            // Each gap is made absolute, and an unknown gap counts as 0. DefaultIfEmpty keeps Max
            // from throwing when there are no partners. Example: gaps of -12 and 7 give 12.
            return (from delta in (from r in person.Partner select PersonEventHelper.YearsBetween(person.Birth, r.Relative.Birth)) select (delta.HasValue ? Math.Abs(delta.Value) : 0)).DefaultIfEmpty(0).Max();
        }

        ///////////////////////////////////////////////////////////////////////

        public override bool HasCounterObject
        {
            get { return true; }
        }

        ///////////////////////////////////////////////////////////////////////

        public override IPerson CounterObject(IPerson person)
        {
            // This uses the same ordering key as MaxDeltaToPartner, so the partner returned is the
            // one whose gap was reported. A partner with unknown birth sorts as a gap of 0, and a
            // person with no partners yields null.
            return (from partner in (from r in person.Partner select r.Relative) orderby Math.Abs(PersonEventHelper.YearsBetween(person.Birth, partner.Birth) ?? 0) descending select partner).FirstOrDefault();
        }
    }
}

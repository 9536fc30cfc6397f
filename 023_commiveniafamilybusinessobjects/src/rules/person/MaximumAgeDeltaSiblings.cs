/*
 * Measures the widest age gap between a person and the relatives in the sibling role, so the
 * LesserThanRule base can compare it with a limit of 40 years by default. The sibling with that
 * gap is returned as the counter object. The value and the counter object both call
 * FindRelativesWithRole with the same arguments, so both look at the same relatives.
 */
using System;
using System.Linq;
using com.mivenia.framework.common.services;
using com.mivenia.family.businessobjects.person;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.verwandschaft.geschwister;
using com.mivenia.family.businessobjects.person.relations;
using com.mivenia.framework.gui;

namespace com.mivenia.family.businessobjects.rules.person
{
    public class MaximumAgeDeltaSiblings : LesserThanRule<IPerson>
    {
        private const int MaximaleAltersDifferenzZwischenGeschwisternDefaultWert = 40;

        ///////////////////////////////////////////////////////////////////////

        public MaximumAgeDeltaSiblings()
        :
        base(Rules.MaximumAgeDeltaSiblings,
             "erzeugt_0_wenn_die_altersdifferenz_von_1_jahren_zwischen_geschwistern_ueberschritten_wurde",
             "altersdifferenz_zwischen_0_und_2_ist_1_jahre",
             MaximaleAltersDifferenzZwischenGeschwisternDefaultWert,
             MaxDeltaToSibling)
        {
            EqualsAllowed = true;
        }

        ///////////////////////////////////////////////////////////////////////

        private static int MaxDeltaToSibling(IPerson person)
        {
            // Signs are dropped and unknown gaps count as 0, so a person with no siblings gets 0.
            // Example: gaps of 3, -45 and unknown give 45.
            return (from delta in (from r in person.FindRelativesWithRole(Geschwister.GeschwisterObjekt, Gender.Unknown) select PersonEventHelper.YearsBetween(person.Birth, r.Relative.Birth)) select (delta.HasValue ? Math.Abs(delta.Value) : 0)).DefaultIfEmpty(0).Max();
        }

        ///////////////////////////////////////////////////////////////////////

        public override bool HasCounterObject
        {
            get { return true; }
        }

        ///////////////////////////////////////////////////////////////////////

        public override IPerson CounterObject(IPerson person)
        {
            // RelationHelper.Persons turns the relationships into persons, which are then ordered
            // by absolute gap with the largest first. Because LINQ ordering is stable, a tie keeps
            // the sibling that comes earlier.
            var vSibling = RelationHelper.Persons(person.FindRelativesWithRole(Geschwister.GeschwisterObjekt, Gender.Unknown)); 
            return (from sib in vSibling orderby Math.Abs(PersonEventHelper.YearsBetween(person.Birth, sib.Birth) ?? 0) descending select sib).FirstOrDefault();
        }
    }
}

/*
 * Works out the person's age at each marriage and compares the youngest with the minimum age from
 * the person rules engine. That youngest age is kept for MessageFormat to write into the warning.
 */
using System.Linq;
using com.mivenia.family.businessobjects.person;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.rules;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.assertions.person
{
    /**
     * Reports a warning in case a person is younger at a marriage than the minimum age of the person
     * rules allows.
     */
    public class MarriageTooYoung : Assertion<IPerson>
    {
        private int _youngestAge;

        public MarriageTooYoung()
            : base(Assertions.MarriageTooYoung, ResourceManager.GetLabel("erzeugt_0_wenn_eine_person_bei_der_heirat_juenger_als_das_mindestalter_ist"),
                   ResourceManager.GetLabel("_0_war_bei_der_heirat_1_jahre_alt"))
        {
            Enabled = true;
            Severity = Severity.Warning;
        }

        protected override bool HasToAssert(IPerson person)
        {
            // One age per marriage, in whole years between the marriage event and the birth;
            // results without a value are dropped.
            var ages = person.EventsOfType(EventType.Marriage).Select(e => PersonEventHelper.YearsBetween(e, person.Birth)).Where(a => a.HasValue).Select(a => a.Value).ToList();
            var minimumAge = Person.PersonRulesEngine.Rule(Rules.MinimumAgeMarriage).GetIntLimit();
            // When no age is usable or no limit is set, there is nothing to report.
            if (!ages.Any() || minimumAge == null)
                return false;
            _youngestAge = ages.Min();
            // Ages 17 and 30 against a minimum of 18 give 17 and a warning. An age equal to the
            // minimum passes.
            return _youngestAge < minimumAge.Value;
        }

        protected override string MessageFormat(string violationDescr, IPerson objectToAssert)
        {
            return string.Format(violationDescr, objectToAssert, _youngestAge);
        }
    }
}

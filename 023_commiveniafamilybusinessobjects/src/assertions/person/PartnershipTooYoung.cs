/*
 * Finds the person's age at each partnership and compares the youngest with the minimum
 * partnership age from the person rules engine. That youngest age is kept for MessageFormat to
 * write into the warning.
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
     * Reports a warning in case a person is younger at a partnership than the minimum age of the person
     * rules allows.
     */
    public class PartnershipTooYoung : Assertion<IPerson>
    {
        /// <summary>
        /// Set only when both ages and a limit exist. MessageFormat reads it after HasToAssert.
        /// </summary>
        private int _youngestAge;

        public PartnershipTooYoung()
            : base(Assertions.PartnershipTooYoung, ResourceManager.GetLabel("erzeugt_0_wenn_eine_person_bei_beginn_einer_partnerschaft_juenger_als_das_mindestalter_ist"),
                   ResourceManager.GetLabel("_0_war_bei_beginn_der_partnerschaft_1_jahre_alt"))
        {
            Enabled = true;
            Severity = Severity.Warning;
        }

        protected override bool HasToAssert(IPerson person)
        {
            // One age per partnership, in whole years between the event and the birth; results
            // without a value are left out.
            var ages = person.EventsOfType(EventType.Partnership).Select(e => PersonEventHelper.YearsBetween(e, person.Birth)).Where(a => a.HasValue).Select(a => a.Value).ToList();
            var minimumAge = Person.PersonRulesEngine.Rule(Rules.MinimumAgePartnership).GetIntLimit();
            // When no age is usable or no limit is set, no warning is raised.
            if (!ages.Any() || minimumAge == null)
                return false;
            _youngestAge = ages.Min();
            // Ages 15 and 40 against a minimum of 16 give 15 and a warning. Exactly 16 would pass.
            return _youngestAge < minimumAge.Value;
        }

        protected override string MessageFormat(string violationDescr, IPerson objectToAssert)
        {
            return string.Format(violationDescr, objectToAssert, _youngestAge);
        }
    }
}

using com.mivenia.family.businessobjects.person;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.assertions.person
{
    /**
     * Reports a warning in case the age of a person, up to its death or else up to today, is far
     * beyond any life expectancy (more than 125 years).
     */
    public class MaximumReasonableAge : Assertion<IPerson>
    {
        private const int ErheblichUeberLebenserwartung = 125;
        private int _age;

        public MaximumReasonableAge()
            : base(Assertions.MaxReasonableAge, ResourceManager.GetLabel("erzeugt_0_wenn_das_alter_einer_person_erheblich_groesser_als_die_lebenserwartung_ist"),
                   ResourceManager.GetLabel("_0_waere_1_jahre_alt"))
        {
            Enabled = true;
            Severity = Severity.Warning;
        }

        protected override bool HasToAssert(IPerson person)
        {
            var death = person.EventOfType(EventType.Death);
            var age = death.HasDate() ? death.YearsBetween(person.Birth) : person.Birth.YearsSince();
            if (age == null)
                return false;
            _age = age.Value;
            return _age > ErheblichUeberLebenserwartung;
        }

        protected override string MessageFormat(string violationDescr, IPerson objectToAssert)
        {
            return string.Format(violationDescr, objectToAssert, _age);
        }
    }
}

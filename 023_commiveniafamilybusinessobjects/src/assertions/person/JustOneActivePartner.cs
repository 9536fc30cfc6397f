/*
 * HasToAssert counts the person's active partner records and keeps the count. MessageFormat then
 * writes that count into the error message.
 */
using System.Linq;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.assertions.person
{
    /**
     * Reports an error in case more than one partnership of a person is active.
     */
    public class JustOneActivePartner : Assertion<IPerson>
    {
        /// <summary>
        /// Holds the count from the latest HasToAssert call, so MessageFormat needs that call to
        /// come first.
        /// </summary>
        private int _activePartners;

        public JustOneActivePartner()
            : base(Assertions.JustOneActivePartner, ResourceManager.GetLabel("erzeugt_0_wenn_zur_person_mehr_als_ein_aktiver_partner_definiert_ist"),
                   ResourceManager.GetLabel("_0_hat_1_aktive_partner"))
        {
            Enabled = true;
            Severity = Severity.Error;
        }

        protected override bool HasToAssert(IPerson person)
        {
            _activePartners = person.GetPartnerInformations().Count(i => i.IsActive);
            // Zero or one active partner passes. With three active records the check fails and the
            // message reports 3.
            return _activePartners > 1;
        }

        protected override string MessageFormat(string violationDescr, IPerson objectToAssert)
        {
            return string.Format(violationDescr, objectToAssert, _activePartners);
        }
    }
}

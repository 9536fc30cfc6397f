/*
 * Validation attribute that passes the severity and property names to its base. Its message
 * template uses the same label key as the warning shown by MustNotBeEarlierThanBirth.
 */
using com.mivenia.framework.common.services.interfaces;
using com.mivenia.framework.common.validation;
using com.mivenia.framework.gui.validation.attributes;

namespace com.mivenia.family.businessobjects.person.ereignis.validation
{
    public class MustNotBeEarlierThanBirthAttribute : ValidationMethodAttribute
    {
        public MustNotBeEarlierThanBirthAttribute(Severity severity, params string[] propertiesToValidate)
            : base(severity, propertiesToValidate)
        {
            MessageTemplate = ResourceManager.GetLabel("event_must_not_be_earlier_than_birth");
        }
    }
}

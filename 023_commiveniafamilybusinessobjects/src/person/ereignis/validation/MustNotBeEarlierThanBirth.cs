/*
 * Checks that the date entered in a date control does not lie before the person's birth, and shows
 * a warning through the error provider when it does. Validate passes without comparing when the
 * person has no birth event or the control's text has a syntax error.
 */
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common;
using com.mivenia.framework.common.services.interfaces;
using com.mivenia.framework.gui.databinding.interfaces;
using com.mivenia.framework.common.ui.date;

namespace com.mivenia.family.businessobjects.person.ereignis.validation
{
    public class MustNotBeEarlierThanBirth
    {
        private static readonly IResourceManager ResourceManager = Application.Instanz.GetRootService<IResourceManager>();

        private readonly IPerson _person;

        public MustNotBeEarlierThanBirth(IPerson person)
        {
            _person = person;
        }

        public bool Validate(IMiveniaErrorProvider errorProvider, DateControl dateControl)
        {
            var birth = _person.Birth;

            if (birth == null || dateControl.HasSyntaxError)
            {
                return true;
            }
            
            // The control's text is parsed into an EventTime so that it can be compared with the
            // birth's EventTime.
            var dateTimeToCheck = new EventTime(dateControl.Description);

            if (!birth.EventTime.LaterThan(dateTimeToCheck))
            {
                return true;
            }

            errorProvider.ShowValidationWarning(dateControl, "event_must_not_be_earlier_than_birth");

            return false;
        }
    }
}

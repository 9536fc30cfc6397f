/*
 * Flags a person when any of its events lies after the current time. HasToAssert finds that event
 * and stores it, and MessageFormat then puts the person and that event's description into the
 * message.
 */
using System.Linq;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.assertions.person
{
    /**
     * Reports an error in case an event of a person is dated in the future.
     */
    public class EventDateInFuture : Assertion<IPerson>
    {
        /// <summary>
        /// Set on each HasToAssert call, so MessageFormat reports the event found by the latest
        /// call and needs that call to come first.
        /// </summary>
        private IPersonEvent _violatingEvent;

        public EventDateInFuture()
            : base(Assertions.NoFutureEventTime, ResourceManager.GetLabel("erzeugt_0_wenn_ein_ereignis_einer_person_in_der_zukunft_datiert_ist"),
                   ResourceManager.GetLabel("_0_hat_ein_ereignis_in_der_zukunft_1_"))
        {
            Enabled = true;
            Severity = Severity.Error;
        }

        protected override bool HasToAssert(IPerson person)
        {
            // Only the first event later than now is kept, even when there are several.
            _violatingEvent = person.PersonEvents.FirstOrDefault(e => e.EventTime.LaterThan(EventTime.Now));
            return _violatingEvent != null;
        }

        protected override string MessageFormat(string violationDescr, IPerson objectToAssert)
        {
            return string.Format(violationDescr, objectToAssert, _violatingEvent.Describe());
        }
    }
}

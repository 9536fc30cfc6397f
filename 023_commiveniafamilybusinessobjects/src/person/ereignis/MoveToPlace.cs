/*
 * A person event for a change of residence, with a fixed EventType and no data beyond the base
 * event.
 */
using com.mivenia.framework.common.logging;

namespace com.mivenia.family.businessobjects.person.ereignis {
    public class MoveToPlace : PersonEvent {

        public MoveToPlace(IEventTime eventTime, string location, string remark)
            : base(eventTime, location, remark) {}
        public MoveToPlace() {}

        public override EventType EventType {
            get { return EventType.MoveToPlace; }
        }

        /// <summary>
        /// A single static logger shared by all instances, created when the type is initialized.
        /// </summary>
        public static ILogAdapter MoveToPlaceLogger = new LogAdapter(LogManager.GetLogger(typeof(MoveToPlace)));

    }
}

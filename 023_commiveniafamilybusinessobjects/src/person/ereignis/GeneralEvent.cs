/*
 * A person event whose type is chosen at run time instead of being fixed by a subclass. The type
 * is set by the constructor or through the editable "eventType" attribute. A Birth event cannot be
 * deleted. After it is added or removed, Person is told about the stored or deleted birthday
 * whenever the event has a full year-month-day date. The other types go through both hooks without
 * side effects.
 */
using System.Collections.Generic;
using System.Linq;
using com.mivenia.framework.common.serializing;

namespace com.mivenia.family.businessobjects.person.ereignis {
    public class GeneralEvent : PersonEvent {

        #region Fields

        /// <summary>
        /// Left at the enum default by the parameterless constructor until the attribute setter
        /// assigns it.
        /// </summary>
        EventType _eventType;

        #endregion

        #region Constructors

        public GeneralEvent(EventType eventType, IEventTime eventTime, string location)
            : base(eventTime, location, string.Empty) {
            _eventType = eventType;
        }

        public GeneralEvent(EventType eventType, IEventTime eventTime, string location, string bemerkung)
            : base(eventTime, location, common.StringHelper.NotNull(bemerkung)) {
            _eventType = eventType;
        }

        public GeneralEvent() {}
        #endregion

        #region Properties
        public override bool CanBeDeleted {
            // Birth is the only type in the array, so only a birth entry is protected from
            // deletion.
            get { return !new[] {EventType.Birth}.Contains(_eventType); }
        }

        public override EventType EventType {
            get { return _eventType; }
        }

        #endregion

        #region overrides

        public override bool AfterAdd(interfaces.IPerson ego) {
            if(EventType == EventType.Birth) {
                // YearMonthDay returns null unless a complete date can be taken from the event
                // time, and in that case no notification is sent.
                var date = PersonEventHelper.YearMonthDay(this);
                if (date!=null)
                    Person.OnPersonGeburtstagGespeichert(date.Value, ego as Person);
            }
            // Both hooks always return true, whatever the event type.
            return true;
        }

        public override bool AfterRemove(interfaces.IPerson ego)
        {
            if (EventType == EventType.Birth)
            {
                var date = PersonEventHelper.YearMonthDay(this);
                if (date != null && ego is Person)
                    Person.OnPersonGeburtstagGeloescht(date.Value, ego as Person);
            }
            return true;
        }
        #endregion

        public override IEnumerable<IAttribute> Attributes {
            get {
                foreach (IAttribute attribute in base.Attributes)
                    yield return attribute;
                // The delegate writes back into _eventType, so changing this attribute also
                // changes EventType, CanBeDeleted and the hook behaviour.
                yield return new EnumAttribute<EventType>("eventType", _eventType, delegate(EventType t) {
                                                                                     _eventType = t;
                                                                                 });
            }
        }
    }

}

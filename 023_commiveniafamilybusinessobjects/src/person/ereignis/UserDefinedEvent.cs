/*
 * An event whose kind is a free-text name entered by the user, while EventType stays fixed at
 * UserDefined. The name is kept in _className and used for ClassName, CustomTypeDisplay and the
 * title. It can be edited through the "customName" attribute.
 */
using System.Collections.Generic;
using com.mivenia.family.businessobjects.common;
using com.mivenia.framework.common.serializing;

namespace com.mivenia.family.businessobjects.person.ereignis {
    public class UserDefinedEvent : PersonEvent {
        #region Fields
        private string _className;
        #endregion Fields

        #region Constructors

        /// <summary>
        /// The name may be null, since nothing checks it, whereas bemerkung is passed through
        /// StringHelper.NotNull first.
        /// </summary>
        public UserDefinedEvent(string className, IEventTime eventTime, string location, string bemerkung)
            : base(eventTime, location, StringHelper.NotNull(bemerkung)) {
            _className = className;
        }

        public UserDefinedEvent() {}

        #endregion Constructors

        #region Properties

        public override EventType EventType {
            get { return EventType.UserDefined; }
        }

        public override string ClassName {
            get { return _className; }
            // ClassName, CustomTypeDisplay and the attribute delegate all read and write the same
            // field, so a change made through any of them shows in all three.
            set { _className = value; }
        }

        public override bool WithClassName {
            get { return true; }
        }

        public override string CustomTypeDisplay {
            get { return _className; }
        }

        public override string TitleDisplay {
            // For example, a name "Reunion" gives "Reunion (" plus whatever TypeDisplay returns
            // plus ")". A null name is formatted as empty, so the title starts with " (".
            get { return string.Format("{0} ({1})", CustomTypeDisplay, TypeDisplay); }
        }

        #endregion

        public override IEnumerable<IAttribute> Attributes {
            get {
                foreach (IAttribute attribute in base.Attributes)
                    yield return attribute;
                yield return new StringAttribute("customName", true, _className, delegate(string s) {
                                                                                     _className = s;
                                                                                 });
            }
        }
    }
}

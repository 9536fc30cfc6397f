/*
 * A death event that adds a cause of death to the base person event, cannot be deleted, and folds
 * the cause into the remark text. The Bemerkung getter combines the base remark with the cause
 * under the label Todesursache, and the setter splits such text apart again. The cause is also
 * serialized as its own attribute, after all of the base attributes.
 */
using com.mivenia.family.businessobjects.common;
using com.mivenia.framework.common.serializing;
using System.Collections.Generic;

namespace com.mivenia.family.businessobjects.person.ereignis
{
    public class Death : PersonEvent
    {
        private string _todesUrsache;

        public Death(IEventTime eventTime, string location, string remark, string todesUrsache)
            : base(eventTime, location, remark)
        {
            _todesUrsache = todesUrsache;
        }

        public Death()
            : base()
        {
        }

        public override bool CanBeDeleted
        {
            get { return false; }
        }

        public string TodesUrsache
        {
            get { return _todesUrsache; }
        }

        public override EventType EventType
        {
            get { return EventType.Death; }
        }

        public override string Bemerkung
        {
            get
            {
                return RemarkHelper.CombineLabelValueRemark(base.Bemerkung, "Todesursache", _todesUrsache);
            }
            set
            {
                string value1, remark;
                RemarkHelper.SplitValueAndRemark(value, "Todesursache", out value1, out remark);
                // If the incoming text has an empty or missing cause, the current cause is kept
                // rather than cleared.
                if (!string.IsNullOrEmpty(value1))
                {
                    _todesUrsache = value1;
                }
                base.Bemerkung = remark;
            }
        }

        public override IEnumerable<IAttribute> Attributes
        {
            get
            {
                foreach (var a in base.Attributes) yield return a;

                yield return new StringAttribute("_todesUrsache", true, _todesUrsache, s => _todesUrsache = s);
            }
        }
    }
}

/*
 * An education degree event that carries a field of study next to the usual time, place and
 * remark. The field is stored on its own, but the Bemerkung property folds it into the remark text
 * as a labelled value. Writing Bemerkung splits that value back out. It is also offered as an
 * editable "scienceField" attribute, after the base attributes.
 */
using System.Collections.Generic;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.serializing;

namespace com.mivenia.family.businessobjects.person.ereignis {
    public class EducationDegree : PersonEvent {

        #region Fields

        private string _fachrichtung;

        #endregion

        #region Constructors
        public EducationDegree(IEventTime eventTime, string location, string remark, string fachrichtung)
            : base(eventTime, location, remark) {
            _fachrichtung = fachrichtung;
        }

        public EducationDegree() {}

        #endregion

        #region Properties

        public string Fachrichtung {
            get { return _fachrichtung; }
        }

        public override EventType EventType {
            get { return EventType.EducationDegree; }
        }

        /// <summary>
        /// Getter and setter are meant to round-trip: the text the getter builds can be passed back
        /// to the setter, which strips the label again.
        /// </summary>
        public override string Bemerkung {
            get { return common.RemarkHelper.CombineLabelValueRemark(base.Bemerkung, "Fachrichtung", _fachrichtung);}
            set {
                string fachrichtung;
                string remark;
                common.RemarkHelper.SplitValueAndRemark(value, "Fachrichtung", out fachrichtung, out remark);
                // A remark without a "Fachrichtung" part leaves the stored field as it was, so
                // setting a plain remark never clears it.
                if (!string.IsNullOrEmpty(fachrichtung))
                    _fachrichtung = fachrichtung;
                base.Bemerkung = remark;
            }
        }

        #endregion

        public override IEnumerable<IAttribute> Attributes
        {
            get
            {
                foreach (IAttribute attribute in base.Attributes)
                    yield return attribute;
                // The delegate writes edits straight back into _fachrichtung, bypassing the remark
                // text.
                yield return new StringAttribute("scienceField", true, _fachrichtung, delegate(string s) {
                                                                                          _fachrichtung = s;
                                                                                      });
            }
        }
    }
}

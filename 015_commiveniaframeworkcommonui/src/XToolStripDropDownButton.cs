using System;
using System.Windows.Forms;

namespace com.mivenia.framework.common.ui
{
    /// <summary>
    /// A ToolStripDropDownButton with a Cursor. A tool strip item has no cursor of its own, so while the
    /// mouse is over the item the Form shows it.
    /// </summary>
    public class XToolStripDropDownButton : ToolStripDropDownButton
    {
        private Cursor _cursorBefore;

        public Form Form { get; set; }

        /// <summary>
        /// Null keeps the form's cursor.
        /// </summary>
        public Cursor Cursor { get; set; }

        protected override void OnMouseEnter(EventArgs e)
        {
            if (Form != null && Cursor != null)
            {
                _cursorBefore = Form.Cursor;
                Form.Cursor = Cursor;
            }
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (_cursorBefore != null)
            {
                Form.Cursor = _cursorBefore;
                _cursorBefore = null;
            }
            base.OnMouseLeave(e);
        }
    }
}

/*
 * Gives a ComboBox a cancellable SelectedIndexChanging event. When the selection moves,
 * subscribers may cancel, and the box then reverts to the last accepted index. Only accepted
 * changes reach the normal SelectedIndexChanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace com.mivenia.framework.common.ui
{
    public class ComboBoxCommitable : ComboBox
    {
        public event CancelEventHandler SelectedIndexChanging;

        [Browsable(false)]
        public int LastAcceptedSelectedIndex { get; private set; }

        public ComboBoxCommitable()
        {
            LastAcceptedSelectedIndex = -1;
        }

        protected void OnSelectedIndexChanging(CancelEventArgs e)
        {
            var handler = SelectedIndexChanging;
            if (handler != null) handler(this, e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // The revert assignment below re-enters here with the accepted index and stops at this
            // check, so subscribers are not asked about their own rollback.
            if (LastAcceptedSelectedIndex == SelectedIndex) return;

            var changing = new CancelEventArgs();
            OnSelectedIndexChanging(changing);

            if (!changing.Cancel)
            {
                LastAcceptedSelectedIndex = SelectedIndex;
                base.OnSelectedIndexChanged(e);
                return;
            }

            try
            {
                SelectedIndex = LastAcceptedSelectedIndex;
            }
            catch (Exception)
            {
                // If restoring the old index throws, item 0 becomes both the selection and the
                // accepted index.
                LastAcceptedSelectedIndex = SelectedIndex = 0;
            }
        }
    }
}

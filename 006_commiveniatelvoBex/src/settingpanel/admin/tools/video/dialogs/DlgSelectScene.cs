/*
 * Asks for a position as a whole percentage in a small modal dialog. The text box accepts only
 * digits, and the form handles the keys itself: Enter checks the value through Ok, Escape closes
 * through Cancel. After an OK result, Percent holds a value from 1 to 100.
 */
using System;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui.XMessageBox;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.video.dialogs
{
    public partial class DlgSelectScene : Form
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof (DlgSelectScene));

        public DlgSelectScene()
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();

                // KeyPreview gives the form the Enter and Escape keys before the focused text box
                // gets them.
                KeyPreview = true;
                KeyDown += EnterKeyDown;
                _txtProzent.KeyPress += _txtProzent_KeyPress;
            }
        }

        private void _txtProzent_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key char 8 is backspace, which is let through so digits can be erased. Every other
            // non-digit key is swallowed.
            if (e.KeyChar == 8)
                return;
            e.Handled = !Char.IsDigit(e.KeyChar);
        }

        private void EnterKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Cancel();
            }
            if (e.KeyCode == Keys.Return)
            {
                Ok();
            }
        }

        private int _percent;

        public int Percent
        {
            get { return _percent; }
        }

        private void Cancel()
        {
            using (LogManager.GetTracer(Logger))
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        private void Ok()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Empty or unparsable text leaves _percent at 0, and the range check below rejects
                // 0. So does "101", which still fits the three-character limit.
                Int32.TryParse(_txtProzent.Text, out _percent);

                if (_percent <= 0 || _percent > 100)
                {
                    XMessageBox.Show(this, "Es muss ein gültiger Prozentwert [1...100] eingegeben werden.",
                                     "Gehe zu Szene", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    // The dialog stays open so the value can be corrected, but Percent still
                    // returns the rejected number.
                    return;
                }
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

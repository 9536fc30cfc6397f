/*
 * Modal dialog that asks for the text of a message. EnterMessage builds the form, shows it, and
 * returns the trimmed text when Send closes it with OK, otherwise an empty string; the form is
 * disposed either way. The private constructor forces callers to go through EnterMessage.
 */
using System;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;

namespace com.mivenia.telvoBex.settingpanel.admin
{
    /// <summary>
    /// Eingabe einer Nachricht an angemeldete Anwender (User-Online)
    /// </summary>
    public class DlgInputBox : Form
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgInputBox));

        private TextBox _txtMessage;
        private Button _btnOK;
        private Button _btnCancel;

        private DlgInputBox()
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();
            }
        }

        /// <summary>
        /// Fragt den Text der Nachricht ab; leer, wenn abgebrochen wurde
        /// </summary>
        public static string EnterMessage()
        {
            using (LogManager.GetTracer(Logger))
            {
                using (var dlg = new DlgInputBox())
                {
                    // Because the text is trimmed, a message of only spaces also returns an empty
                    // string, which callers cannot tell apart from a cancel.
                    return dlg.ShowDialog() == DialogResult.OK ? dlg._txtMessage.Text.Trim() : string.Empty;
                }
            }
        }

        private void InitializeComponent()
        {
            var label = new Label { Text = "Bitte geben Sie die Nachricht ein:", Dock = DockStyle.Top, Height = 24 };
            _txtMessage = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill, Name = "_txtMessage" };
            _btnOK = new Button { Text = "Senden", DialogResult = DialogResult.OK, Name = "_btnOK" };
            _btnCancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Name = "_btnCancel" };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            buttons.Controls.Add(_btnCancel);
            buttons.Controls.Add(_btnOK);

            Controls.Add(_txtMessage);
            Controls.Add(label);
            Controls.Add(buttons);
            AcceptButton = _btnOK;
            CancelButton = _btnCancel;
            ClientSize = new System.Drawing.Size(360, 180);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DlgInputBox";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Nachricht senden";
        }
    }
}

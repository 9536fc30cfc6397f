/*
 * Shows the messages XMessageBox keeps suppressed and edits them in place, with every read and
 * write going straight to the static state of XMessageBox. FillList rebuilds all rows on Load and
 * after each show-again button, which drops the selection. Selecting a row runs ShowSelected, and
 * picking an answer writes it back at once.
 */
using System;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;

namespace com.mivenia.framework.common.ui.XMessageBox
{
    /// <summary>
    /// Lists the suppressed messages with their stored answer. The selected message can be shown
    /// again, given another answer from its buttons, or all messages can be shown again. Changes go
    /// straight into XMessageBox; the caller stores them with StoreSuppressedMessages.
    /// </summary>
    public class XMessageBoxManager : Form
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(XMessageBoxManager));

        private ListView _lvMessages;
        private TextBox _txtMessage;
        private ComboBox _cbAnswer;
        private Button _btnShowAgain;
        private Button _btnShowAllAgain;
        private Button _btnClose;
        private FlowLayoutPanel _panelButtons;

        public XMessageBoxManager()
        {
            InitializeComponent();
            // Rows are built when the form loads, from the suppressed messages XMessageBox holds
            // at that moment.
            Load += (sender, e) => FillList();
        }

        /// <summary>
        /// Each row's Tag holds its MessageTopic; with MultiSelect off at most one row is selected,
        /// and null means none.
        /// </summary>
        private XMessageBox.MessageTopic? SelectedTopic =>
            _lvMessages.SelectedItems.Count == 0 ? (XMessageBox.MessageTopic?)null : (XMessageBox.MessageTopic)_lvMessages.SelectedItems[0].Tag;

        private void FillList()
        {
            using (LogManager.GetTracer(Logger))
            {
                // After the clear nothing is selected, so the ShowSelected call below disables the
                // answer box and the show-again button until a row is picked.
                _lvMessages.Items.Clear();
                foreach (var topic in XMessageBox.SuppressedMessages)
                {
                    var answer = Converter.ConvertToString<MessageResult>(XMessageBox.GetMessageResult(topic.Topic, topic.Message));
                    _lvMessages.Items.Add(new ListViewItem(new[] { topic.Topic, topic.Message, answer }) { Tag = topic });
                }
                ShowSelected();
            }
        }

        /// <summary>
        /// Shows the full text of the selected message and offers the answers of its buttons.
        /// </summary>
        private void ShowSelected()
        {
            var topic = SelectedTopic;
            // The answer box and the single show-again button need a selected message; show-all
            // only needs at least one row.
            _btnShowAgain.Enabled = _cbAnswer.Enabled = topic != null;
            _btnShowAllAgain.Enabled = _lvMessages.Items.Count > 0;
            // The handler is detached while the box is refilled and preset, so neither the
            // clearing nor the preset to the stored answer writes back through ReSuppressMessage.
            _cbAnswer.SelectedIndexChanged -= CbAnswerSelectedIndexChanged;
            _cbAnswer.Items.Clear();
            _txtMessage.Text = string.Empty;
            if (topic != null)
            {
                _txtMessage.Text = XMessageBox.GetMessageText(topic.Value.Topic, topic.Value.Message);
                foreach (var answer in Answers(XMessageBox.GetMessageButtons(topic.Value.Topic, topic.Value.Message)))
                {
                    _cbAnswer.Items.Add(answer);
                }
                _cbAnswer.SelectedItem = XMessageBox.GetMessageResult(topic.Value.Topic, topic.Value.Message);
            }
            _cbAnswer.SelectedIndexChanged += CbAnswerSelectedIndexChanged;
        }

        /// <summary>
        /// Answers come in the order of the dialog's buttons, e.g. YesNoCancel gives Yes, No,
        /// Cancel; OK and any other button set give only Ok.
        /// </summary>
        private static MessageResult[] Answers(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    return new[] { MessageResult.Ok, MessageResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore:
                    return new[] { MessageResult.Abort, MessageResult.Retry, MessageResult.Ignore };
                case MessageBoxButtons.YesNoCancel:
                    return new[] { MessageResult.Yes, MessageResult.No, MessageResult.Cancel };
                case MessageBoxButtons.YesNo:
                    return new[] { MessageResult.Yes, MessageResult.No };
                case MessageBoxButtons.RetryCancel:
                    return new[] { MessageResult.Retry, MessageResult.Cancel };
                default:
                    return new[] { MessageResult.Ok };
            }
        }

        private void CbAnswerSelectedIndexChanged(object sender, EventArgs e)
        {
            var topic = SelectedTopic;
            if (topic == null || _cbAnswer.SelectedItem == null) return;
            XMessageBox.ReSuppressMessage(topic.Value.Topic, topic.Value.Message, (MessageResult)_cbAnswer.SelectedItem);
            // Only the answer column of this row is rewritten, so the selection and the other rows
            // stay as they are.
            _lvMessages.SelectedItems[0].SubItems[2].Text = Converter.ConvertToString<MessageResult>(_cbAnswer.SelectedItem);
        }

        private void BtnShowAgainClick(object sender, EventArgs e)
        {
            var topic = SelectedTopic;
            if (topic == null) return;
            XMessageBox.UnSuppressMessage(topic.Value.Topic, topic.Value.Message);
            // The list is rebuilt, so the message shown again leaves it and the selection is lost.
            FillList();
        }

        private void BtnShowAllAgainClick(object sender, EventArgs e)
        {
            XMessageBox.UnSuppressAllMessages();
            FillList();
        }

        /// <summary>
        /// Docking is laid out from the last added control back, so the button panel takes the
        /// bottom edge, the text box sits above it and the list fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            _lvMessages = new ListView();
            _txtMessage = new TextBox();
            _cbAnswer = new ComboBox();
            _btnShowAgain = new Button();
            _btnShowAllAgain = new Button();
            _btnClose = new Button();
            _panelButtons = new FlowLayoutPanel();
            SuspendLayout();

            _lvMessages.Dock = DockStyle.Fill;
            _lvMessages.View = View.Details;
            _lvMessages.FullRowSelect = true;
            _lvMessages.HideSelection = false;
            _lvMessages.MultiSelect = false;
            _lvMessages.Columns.Add("Titel", 150);
            _lvMessages.Columns.Add("Meldung", 300);
            _lvMessages.Columns.Add("Antwort", 80);
            _lvMessages.SelectedIndexChanged += (sender, e) => ShowSelected();

            _txtMessage.Dock = DockStyle.Bottom;
            _txtMessage.Multiline = true;
            _txtMessage.ReadOnly = true;
            _txtMessage.ScrollBars = ScrollBars.Vertical;
            _txtMessage.Height = 80;

            _cbAnswer.DropDownStyle = ComboBoxStyle.DropDownList;
            _cbAnswer.Format += (sender, e) => e.Value = Converter.ConvertToString<MessageResult>(e.ListItem);
            _cbAnswer.FormattingEnabled = true;

            _btnShowAgain.Text = "Wieder anzeigen";
            _btnShowAgain.AutoSize = true;
            _btnShowAgain.Click += BtnShowAgainClick;
            _btnShowAllAgain.Text = "Alle wieder anzeigen";
            _btnShowAllAgain.AutoSize = true;
            _btnShowAllAgain.Click += BtnShowAllAgainClick;
            _btnClose.Text = "Schließen";
            _btnClose.AutoSize = true;
            _btnClose.DialogResult = DialogResult.OK;

            _panelButtons.Dock = DockStyle.Bottom;
            _panelButtons.AutoSize = true;
            _panelButtons.FlowDirection = FlowDirection.RightToLeft;
            _panelButtons.Controls.AddRange(new Control[] { _btnClose, _btnShowAllAgain, _btnShowAgain, _cbAnswer });

            AcceptButton = _btnClose;
            CancelButton = _btnClose;
            ClientSize = new System.Drawing.Size(560, 360);
            Controls.Add(_lvMessages);
            Controls.Add(_txtMessage);
            Controls.Add(_panelButtons);
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Ausgeblendete Meldungen";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

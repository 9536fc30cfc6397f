/*
 * A search-term prompt: Suchen stays disabled until the text box holds text and then returns that
 * text with OK. Reset also returns OK, but with an empty term and IsReset set, while Cancel leaves
 * Suchbegriff null and IsReset false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;

namespace com.mivenia.query.dialogs
{
    /// <summary>
    /// Asks for the term to look for in the queries on the server. Reset also ends with
    /// DialogResult.OK and an empty term; callers check IsReset.
    /// </summary>
    public class DlgNewNode : Form
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgNewNode));
        private TextBox textBox1;
        private Button _btnOK;

        public DlgNewNode()
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();
                IsReset = false;
                KeyDown += DlgSucheBegriffKeyDown;
            }
        }

        /// <summary>
        /// KeyPreview, set in InitializeComponent, routes F1 here even while the text box has
        /// focus.
        /// </summary>
        private void DlgSucheBegriffKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                DlgQuery.ShowOnlineHelp("lorneRa.htm");
            }
        }

        public string Suchbegriff { get; private set; }

        public bool IsReset { get; private set; }

        /// <summary>
        /// Setting DialogResult closes the modal dialog, and the text is taken untrimmed.
        /// </summary>
        private void BtnOkClick(object sender, EventArgs e)
        {
            Suchbegriff = textBox1.Text;
            DialogResult = DialogResult.OK;
        }

        private void BtnResetClick(object sender, EventArgs e)
        {
            Suchbegriff = "";
            IsReset = true;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            var label = new Label
            {
                Text = "Bitte geben Sie hier den zu suchenden Begriff vollständig an." + Environment.NewLine +
                       "Groß- Kleinschreibung ist unerheblich",
                Location = new Point(12, 9), AutoSize = true
            };
            textBox1 = new TextBox { Location = new Point(15, 50), Size = new Size(370, 20) };
            textBox1.TextChanged += (s, e) => _btnOK.Enabled = !string.IsNullOrEmpty(textBox1.Text);
            _btnOK = new Button { Text = "Suchen", Location = new Point(70, 90), Enabled = false };
            _btnOK.Click += BtnOkClick;
            var btnReset = new Button { Text = "Suchbegriff zurücksetzen", Location = new Point(151, 90), Size = new Size(157, 23) };
            btnReset.Click += BtnResetClick;
            var btnCancel = new Button { Text = "Abbrechen", Location = new Point(314, 90), DialogResult = DialogResult.Cancel };
            AcceptButton = _btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(400, 125);
            Controls.AddRange(new Control[] { label, textBox1, _btnOK, btnReset, btnCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Begriff in Abfragen suchen";
        }
    }
}

/*
 * A modal picker for one term: the combo box offers the list's entries except the ignored one, and
 * OK stores the trimmed text for callers to read from Suchbegriff after the dialog closes. With
 * mustSelect, typing gets autocompletion, OK is enabled only for a listed text, and an unlisted
 * term ends as Cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;

namespace com.mivenia.query.dialogs
{
    /// <summary>
    /// Asks for one term (as telvoBex's query overview does). Offered entries are lst without
    /// ignore; with mustSelect, OK requires the text to be in lst.
    /// </summary>
    public class DlgNew : Form
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgNew));
        private readonly List<string> _lst;
        private readonly string _ignore;
        private readonly bool _mustSelect;
        private string _suchbegriff;
        private Button _btnOK;
        private Button _btnAbbrechen;
        private Label _lblEingabe;
        private ComboBox _comboList;

        public DlgNew(List<string> lst, string ignore, string txtEingabe, bool mustSelect)
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();
                _mustSelect = mustSelect;
                _lst = lst;
                _ignore = ignore;
                _lblEingabe.Text = txtEingabe;
                // The ignored term becomes the window title, replacing the caption set earlier by
                // InitializeComponent.
                Text = ignore;
                KeyDown += DlgNewKeyDown;
                Load += DlgNewLoad;
            }
        }

        /// <summary>
        /// Skips entries equal to _ignore, ignoring case; for lst {"A", "b", "B"} and ignore "b",
        /// only "A" is offered.
        /// </summary>
        private void DlgNewLoad(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _comboList.SelectedIndexChanged += ComboListTextChanged;
                _comboList.TextChanged += ComboListTextChanged;
                var box = new AutoCompleteStringCollection();
                foreach (var entry in _lst)
                {
                    if (!entry.Equals(_ignore, StringComparison.OrdinalIgnoreCase))
                    {
                        box.Add(entry);
                        _comboList.Items.Add(entry);
                    }
                }
                _comboList.AutoCompleteCustomSource = box;
                // Without mustSelect, free entry gets no completion.
                _comboList.AutoCompleteMode = _mustSelect ? AutoCompleteMode.SuggestAppend : AutoCompleteMode.None;
                _comboList.Focus();
            }
        }

        /// <summary>
        /// KeyPreview routes keys here before the focused control sees them.
        /// </summary>
        private void DlgNewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            if (e.KeyCode == Keys.F1)
            {
                DlgQuery.ShowOnlineHelp("lorneRa.htm");
            }
        }

        /// <summary>
        /// The getter returns the text stored by the OK click, so it stays null until then; the
        /// setter only prefills the combo box.
        /// </summary>
        public string Suchbegriff
        {
            get { return _suchbegriff; }
            set { _comboList.Text = value; }
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Trimmed, so "  A " is checked and returned as "A".
                _suchbegriff = _comboList.Text.Trim();
                // An unlisted term cancels when a listed one is required.
                DialogResult = _mustSelect && !_lst.Contains(_suchbegriff) ? DialogResult.Cancel : DialogResult.OK;
                Close();
            }
        }

        private void ComboListTextChanged(object sender, EventArgs e)
        {
            // The exact, untrimmed combo text must be in the list, and the comparison is
            // case-sensitive.
            _btnOK.Enabled = !_mustSelect || _lst.Contains(_comboList.Text);
        }

        private void InitializeComponent()
        {
            _lblEingabe = new Label { AutoSize = true, Location = new Point(12, 9) };
            _comboList = new ComboBox { Location = new Point(15, 34), Size = new Size(331, 21), Sorted = true, AutoCompleteSource = AutoCompleteSource.CustomSource };
            _btnOK = new Button { Text = "Übernehmen", Location = new Point(158, 72), Size = new Size(91, 23) };
            _btnOK.Click += BtnOkClick;
            _btnAbbrechen = new Button { Text = "Abbrechen", Location = new Point(255, 72), Size = new Size(91, 23), DialogResult = DialogResult.Cancel };
            AcceptButton = _btnOK;
            CancelButton = _btnAbbrechen;
            ClientSize = new Size(361, 107);
            Controls.AddRange(new Control[] { _lblEingabe, _comboList, _btnOK, _btnAbbrechen });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Neuer Begriff";
        }
    }
}

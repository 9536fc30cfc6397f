/*
 * Search dialog for terms of the owning DlgThesaurus. Each text edit or radio-button change asks
 * the parent's FindNodes for matches, refills the list and updates the count label. Picking a list
 * entry copies it into the text box without searching again. Double-click, OK or Enter closes with
 * OK, and FoundNode then holds the box text. Escape or Cancel closes with Cancel. The parent is
 * called on every search, so it must not be null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.mivenia.telvoBex.Properties;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.thesaurus.dialog {
    public class DlgFindNode : Form {
        private readonly DlgThesaurus _parent;
        private IContainer components;
        private TextBox textBox1;
        private Button _btnOK;
        private ListBox listBox1;
        private Label label1;
        private Label _lblCountFound;
        private RadioButton _rdBeginsWith;
        private RadioButton _rdEndsWith;
        private Button _btnCancel;
        private PictureBox _btnSucheBegriff;

        public string FoundNode {
            get { return _foundNode; }
            set { _foundNode = value; }
        }

        private string _foundNode = "";

        /// <summary>
        /// KeyPreview is set before the controls exist, so Escape is seen by the form even when the
        /// text box has focus.
        /// </summary>
        public DlgFindNode(DlgThesaurus parent) {
            KeyPreview = true;
            InitializeComponent();
            listBox1.DoubleClick += ListBox1DoubleClick;
            KeyDown += DlgFindNodeKeyDown;
            _parent = parent;
        }

        private void DlgFindNodeKeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode != Keys.Escape) return;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void ListBox1DoubleClick(object sender, EventArgs e) {
            Ok();
        }

        /// <summary>
        /// The result is the box text, not the list selection. The two agree after a pick because
        /// the selection handler copies the item into the box.
        /// </summary>
        private void Ok() {
            _foundNode = textBox1.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BtnOkClick(object sender, EventArgs e) {
            Ok();
        }

        private void GetResults() {
            // Passing _rdBeginsWith.Checked covers both buttons: checking "endet mit" unchecks
            // "beginnt mit", so false is sent.
            var results = _parent.FindNodes(textBox1.Text, _rdBeginsWith.Checked, false);

            listBox1.Items.Clear();
            foreach (var result in results) {
                listBox1.Items.Add(result);
            }

            // For example, three matches show "3 gefunden". The designer text "0 Begriffe
            // gefunden" is replaced on the first search.
            _lblCountFound.Text = results.Count.ToString() + " gefunden";
            // FoundNode follows the typed text even before OK, so after Cancel it still holds the
            // last searched text.
            _foundNode = textBox1.Text;
        }

        private void TextBox1TextChanged(object sender, EventArgs e) {
            GetResults();
        }

        private void ListBox1SelectedIndexChanged(object sender, EventArgs e) {
            try {
                // The search handler is detached while the selection is copied, so the list and its
                // selection stay. A cleared selection gives a null SelectedItem, and the catch then
                // empties the box.
                textBox1.TextChanged -= TextBox1TextChanged;
                try {
                    textBox1.Text = listBox1.SelectedItem.ToString();
                } finally {
                    textBox1.TextChanged += TextBox1TextChanged;
                }
            } catch (Exception) {
                // The handler is attached again by this point, so emptying the box runs a fresh
                // search with empty text.
                textBox1.Text = "";
            }
        }

        /// <summary>
        /// Switching options fires CheckedChanged on both radio buttons, so one switch runs the
        /// search twice.
        /// </summary>
        private void RdBeginsWithCheckedChanged(object sender, EventArgs e) {
            GetResults();
        }

        private void RdEndsWithCheckedChanged(object sender, EventArgs e) {
            GetResults();
        }

        private void BtnCancelClick(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        ///   Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(DlgFindNode));
            textBox1 = new TextBox();
            _btnOK = new Button();
            listBox1 = new ListBox();
            label1 = new Label();
            _lblCountFound = new Label();
            _rdBeginsWith = new RadioButton();
            _rdEndsWith = new RadioButton();
            _btnCancel = new Button();
            _btnSucheBegriff = new PictureBox();
            ((ISupportInitialize)_btnSucheBegriff).BeginInit();
            SuspendLayout();
            textBox1.Location = new Point(107, 32);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(261, 20);
            textBox1.TabIndex = 0;
            textBox1.TextChanged += TextBox1TextChanged;
            _btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _btnOK.Location = new Point(212, 163);
            _btnOK.Name = "_btnOK";
            _btnOK.Size = new Size(75, 23);
            _btnOK.TabIndex = 4;
            _btnOK.Text = "OK";
            _btnOK.UseVisualStyleBackColor = true;
            _btnOK.Click += BtnOkClick;
            listBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            listBox1.FormattingEnabled = true;
            listBox1.Location = new Point(12, 62);
            listBox1.Name = "listBox1";
            listBox1.Size = new Size(356, 95);
            listBox1.TabIndex = 1;
            listBox1.SelectedIndexChanged += ListBox1SelectedIndexChanged;
            label1.AutoSize = true;
            label1.Location = new Point(12, 36);
            label1.Name = "label1";
            label1.Size = new Size(89, 13);
            label1.TabIndex = 3;
            label1.Text = "Gesuchter Begriff";
            _lblCountFound.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            _lblCountFound.AutoSize = true;
            _lblCountFound.Location = new Point(12, 168);
            _lblCountFound.Name = "_lblCountFound";
            _lblCountFound.Size = new Size(100, 13);
            _lblCountFound.TabIndex = 4;
            _lblCountFound.Text = "0 Begriffe gefunden";
            _rdBeginsWith.AutoSize = true;
            _rdBeginsWith.Checked = true;
            _rdBeginsWith.Location = new Point(107, 7);
            _rdBeginsWith.Name = "_rdBeginsWith";
            _rdBeginsWith.Size = new Size(76, 17);
            _rdBeginsWith.TabIndex = 2;
            _rdBeginsWith.TabStop = true;
            _rdBeginsWith.Text = "beginnt mit";
            _rdBeginsWith.UseVisualStyleBackColor = true;
            _rdBeginsWith.CheckedChanged += RdBeginsWithCheckedChanged;
            _rdEndsWith.AutoSize = true;
            _rdEndsWith.Location = new Point(189, 7);
            _rdEndsWith.Name = "_rdEndsWith";
            _rdEndsWith.Size = new Size(68, 17);
            _rdEndsWith.TabIndex = 3;
            _rdEndsWith.Text = "endet mit";
            _rdEndsWith.UseVisualStyleBackColor = true;
            _rdEndsWith.CheckedChanged += RdEndsWithCheckedChanged;
            _btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _btnCancel.Location = new Point(293, 163);
            _btnCancel.Name = "_btnCancel";
            _btnCancel.Size = new Size(75, 23);
            _btnCancel.TabIndex = 5;
            _btnCancel.Text = "Abbrechen";
            _btnCancel.UseVisualStyleBackColor = true;
            _btnCancel.Click += BtnCancelClick;
            _btnSucheBegriff.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _btnSucheBegriff.Cursor = Cursors.Hand;
            _btnSucheBegriff.Image = (Image)Resources.Find;
            _btnSucheBegriff.Location = new Point(15, 8);
            _btnSucheBegriff.Name = "_btnSucheBegriff";
            _btnSucheBegriff.Size = new Size(16, 16);
            _btnSucheBegriff.SizeMode = PictureBoxSizeMode.AutoSize;
            _btnSucheBegriff.TabIndex = 79;
            _btnSucheBegriff.TabStop = false;
            AcceptButton = _btnOK;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(390, 200);
            Controls.Add(_btnSucheBegriff);
            Controls.Add(_btnCancel);
            Controls.Add(_rdEndsWith);
            Controls.Add(_rdBeginsWith);
            Controls.Add(_lblCountFound);
            Controls.Add(label1);
            Controls.Add(listBox1);
            Controls.Add(_btnOK);
            Controls.Add(textBox1);
            Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(398, 234);
            Name = "DlgFindNode";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Begriff suchen";
            ((ISupportInitialize)_btnSucheBegriff).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

namespace com.mivenia.telvoBex.tip {
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using com.mivenia.framework.common;
    using com.mivenia.framework.common.logging;
    using com.mivenia.framework.common.ui;

    public class Inputbox : Form {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Inputbox));
        private readonly ToolTip _formToolTip = new ToolTip();
        private string _feedbackRadio;
        private readonly int _tippNumber;

        private IContainer components;
        private TextBox _txtFeedback;
        private Button _btnOK;
        private Button _btnCancel;
        private Label _lblEnterComment;
        private GroupBox _groupBoxEvaluation;
        private RadioButton _rbUeberfluessig;
        private RadioButton _rbWenigHilfreich;
        private RadioButton _rbHilfreich;
        private RadioButton _rbSehrHilfreich;
        private GroupBox groupBox2;
        private CheckBox _chkContactAllowed;
        private TextBox _txtEmail;
        private TextBox _txtName;
        private Label label2;
        private Label label1;
        private GroupBox groupBox1;

        private Inputbox(int number) {
            using (LogManager.GetTracer(Logger)) {
                InitializeComponent();
                UpdateTooltips();
                Load += OnLoad;
                this._tippNumber = number;
            }
        }


        public string Feedback {
            get {
                return "Bewertung des Tipps " + _tippNumber.ToString(CultureInfo.InvariantCulture) + ":"
                                              + _feedbackRadio + Environment.NewLine
                                              + "Verbesserungsvorschläge: " + Environment.NewLine
                                              + _txtFeedback.Text;
            }
        }

        private static string EmailAddressUser => settingpanel.options.DlgOptionCfgManager.Instanz.EmailAddress;
        private static string UserName => settingpanel.options.DlgOptionCfgManager.Instanz.Contact;
        private static bool ContactAllowed => settingpanel.options.DlgOptionCfgManager.Instanz.ContactAllowed;

        public static string GetFeedbackForTippNumber(int number) {
            using (LogManager.GetTracer(Logger)) {
                var frm = new Inputbox(number);
                return frm.ShowDialog() == DialogResult.OK ? frm.Feedback : string.Empty;
            }
        }

        #region Events

        private void BtnCancelClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        private void BtnOkClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                DialogResult = DialogResult.OK;
                settingpanel.options.DlgOptionCfgManager.Instanz.Contact = _txtName.Text;
                settingpanel.options.DlgOptionCfgManager.Instanz.EmailAddress = _txtEmail.Text;
				settingpanel.options.DlgOptionCfgManager.Instanz.ContactAllowed = _chkContactAllowed.Checked;
                Close();
            }
        }

        private void OnRadioChanged(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                var rb = sender as RadioButton;
                if (rb == null) {
                    return;
                }
                _feedbackRadio = rb.Text;
                ActivateSend();
            }
        }

        #endregion

        private void ActivateSend() {
            using (LogManager.GetTracer(Logger)) {
                _btnOK.Enabled = _rbHilfreich.Checked || _rbSehrHilfreich.Checked 
                                 || _rbUeberfluessig.Checked || _rbWenigHilfreich.Checked;
				if (!_chkContactAllowed.Checked) {
					return;
				}
				if (!Email.IsEmail(_txtEmail.Text)) {
					_btnOK.Enabled = false;
				}
			}
        }

        private void UpdateTooltips() {
            using (LogManager.GetTracer(Logger)) {
                _formToolTip.SetToolTip(_txtName, "Ihr Vor- und Nachname, mit dem wir Sie ansprechen können");
                _formToolTip.SetToolTip(_txtEmail, "Ihre Email-Adresse, unter der wir Sie bei Bedarf kontaktieren können");
                _formToolTip.SetToolTip(_chkContactAllowed, string.Format("Falls ausgewählt, muss eine gültige Email-Adresse eingegeben werden, {0}" +
                                                            "über die wir Sie bei Rückfragen oder zu Programmerweiterungen informieren können.", Environment.NewLine));
            }
        }

        private void OnLoad(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                Text = "Rückmeldung zu Tipp Nummer " + _tippNumber.ToString(CultureInfo.InvariantCulture); 
                _txtEmail.Text = EmailAddressUser;
                _txtName.Text = UserName;
				_chkContactAllowed.Checked = ContactAllowed;
                _groupBoxEvaluation.Text = "Wie hilfreich ist der Tipp?";
                _rbSehrHilfreich.Text = "sehr hilfreich";
                _rbHilfreich.Text = "hilfreich";
                _rbWenigHilfreich.Text = "wenig hilfreich";
                _rbUeberfluessig.Text = "überfluessig";
                _lblEnterComment.Text = "bitte geben Sie an, was wir bei der Beschreibung verbessern können";
                _btnCancel.Text = "Abbrechen";
                _btnOK.Text = "Feedback senden";
                _txtEmail.TextChanged += OnActivateSend;
                _txtName.TextChanged += OnActivateSend;
				_chkContactAllowed.CheckedChanged += OnActivateSend;
			}
        }

        private void OnActivateSend(object sender, EventArgs e) {
            ActivateSend();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            var resources = new ComponentResourceManager(typeof(Inputbox));
            this._txtFeedback = new TextBox();
            this._btnOK = new Button();
            this._btnCancel = new Button();
            this._lblEnterComment = new Label();
            this._groupBoxEvaluation = new GroupBox();
            this._rbUeberfluessig = new RadioButton();
            this._rbWenigHilfreich = new RadioButton();
            this._rbHilfreich = new RadioButton();
            this._rbSehrHilfreich = new RadioButton();
            this.groupBox2 = new GroupBox();
            this._chkContactAllowed = new CheckBox();
            this._txtEmail = new TextBox();
            this._txtName = new TextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.groupBox1 = new GroupBox();
            this._groupBoxEvaluation.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _txtFeedback
            // 
            this._txtFeedback.BorderStyle = BorderStyle.None;
            this._txtFeedback.Location = new Point(9, 44);
            this._txtFeedback.Multiline = true;
            this._txtFeedback.Name = "_txtFeedback";
            this._txtFeedback.Size = new Size(447, 101);
            this._txtFeedback.TabIndex = 1;
            // 
            // _btnOK
            // 
            this._btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this._btnOK.Enabled = false;
            this._btnOK.Location = new Point(268, 359);
            this._btnOK.Name = "_btnOK";
            this._btnOK.Size = new Size(133, 23);
            this._btnOK.TabIndex = 2;
            this._btnOK.Text = "Feedback senden";
            this._btnOK.UseVisualStyleBackColor = true;
            this._btnOK.Click += new EventHandler(this.BtnOkClick);
            // 
            // _btnCancel
            // 
            this._btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this._btnCancel.Location = new Point(407, 359);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new Size(75, 23);
            this._btnCancel.TabIndex = 3;
            this._btnCancel.Text = "Abbrechen";
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Click += new EventHandler(this.BtnCancelClick);
            // 
            // _lblEnterComment
            // 
            this._lblEnterComment.AutoSize = true;
            this._lblEnterComment.Location = new Point(9, 22);
            this._lblEnterComment.Name = "_lblEnterComment";
            this._lblEnterComment.Size = new Size(332, 13);
            this._lblEnterComment.TabIndex = 4;
            this._lblEnterComment.Text = "Bitte geben Sie an, was wir bei der Beschreibung verbessern können";
            // 
            // _groupBoxEvaluation
            // 
            this._groupBoxEvaluation.Controls.Add(this._rbUeberfluessig);
            this._groupBoxEvaluation.Controls.Add(this._rbWenigHilfreich);
            this._groupBoxEvaluation.Controls.Add(this._rbHilfreich);
            this._groupBoxEvaluation.Controls.Add(this._rbSehrHilfreich);
            this._groupBoxEvaluation.Location = new Point(12, 9);
            this._groupBoxEvaluation.Name = "_groupBoxEvaluation";
            this._groupBoxEvaluation.Size = new Size(470, 61);
            this._groupBoxEvaluation.TabIndex = 5;
            this._groupBoxEvaluation.TabStop = false;
            this._groupBoxEvaluation.Text = "Wie hilfreich war der Tipp?";
            // 
            // _rbUeberfluessig
            // 
            this._rbUeberfluessig.AutoSize = true;
            this._rbUeberfluessig.Location = new Point(325, 28);
            this._rbUeberfluessig.Name = "_rbUeberfluessig";
            this._rbUeberfluessig.Size = new Size(75, 17);
            this._rbUeberfluessig.TabIndex = 4;
            this._rbUeberfluessig.TabStop = true;
            this._rbUeberfluessig.Text = "überflüssig";
            this._rbUeberfluessig.UseVisualStyleBackColor = true;
            this._rbUeberfluessig.CheckedChanged += new EventHandler(this.OnRadioChanged);
            // 
            // _rbWenigHilfreich
            // 
            this._rbWenigHilfreich.AutoSize = true;
            this._rbWenigHilfreich.Location = new Point(211, 28);
            this._rbWenigHilfreich.Name = "_rbWenigHilfreich";
            this._rbWenigHilfreich.Size = new Size(92, 17);
            this._rbWenigHilfreich.TabIndex = 3;
            this._rbWenigHilfreich.TabStop = true;
            this._rbWenigHilfreich.Text = "wenig hilfreich";
            this._rbWenigHilfreich.UseVisualStyleBackColor = true;
            this._rbWenigHilfreich.CheckedChanged += new EventHandler(this.OnRadioChanged);
            // 
            // _rbHilfreich
            // 
            this._rbHilfreich.AutoSize = true;
            this._rbHilfreich.Location = new Point(128, 28);
            this._rbHilfreich.Name = "_rbHilfreich";
            this._rbHilfreich.Size = new Size(61, 17);
            this._rbHilfreich.TabIndex = 1;
            this._rbHilfreich.TabStop = true;
            this._rbHilfreich.Text = "hilfreich";
            this._rbHilfreich.UseVisualStyleBackColor = true;
            this._rbHilfreich.CheckedChanged += new EventHandler(this.OnRadioChanged);
            // 
            // _rbSehrHilfreich
            // 
            this._rbSehrHilfreich.AutoSize = true;
            this._rbSehrHilfreich.Location = new Point(18, 28);
            this._rbSehrHilfreich.Name = "_rbSehrHilfreich";
            this._rbSehrHilfreich.Size = new Size(86, 17);
            this._rbSehrHilfreich.TabIndex = 0;
            this._rbSehrHilfreich.TabStop = true;
            this._rbSehrHilfreich.Text = "Sehr hilfreich";
            this._rbSehrHilfreich.UseVisualStyleBackColor = true;
            this._rbSehrHilfreich.CheckedChanged += new EventHandler(this.OnRadioChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this._chkContactAllowed);
            this.groupBox2.Controls.Add(this._txtEmail);
            this.groupBox2.Controls.Add(this._txtName);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new Point(12, 241);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(470, 102);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Ihre Kontaktdaten ";
            // 
            // _chkContactAllowed
            // 
            this._chkContactAllowed.AutoSize = true;
            this._chkContactAllowed.Checked = true;
            this._chkContactAllowed.CheckState = CheckState.Checked;
            this._chkContactAllowed.Location = new Point(114, 71);
            this._chkContactAllowed.Name = "_chkContactAllowed";
            this._chkContactAllowed.Size = new Size(233, 17);
            this._chkContactAllowed.TabIndex = 11;
            this._chkContactAllowed.Text = "Bei Rückfragen und Korrekturen informieren";
            this._chkContactAllowed.UseVisualStyleBackColor = true;
            // 
            // _txtEmail
            // 
            this._txtEmail.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._txtEmail.BorderStyle = BorderStyle.None;
            this._txtEmail.Location = new Point(114, 48);
            this._txtEmail.Name = "_txtEmail";
            this._txtEmail.Size = new Size(342, 13);
            this._txtEmail.TabIndex = 10;
            // 
            // _txtName
            // 
            this._txtName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._txtName.BorderStyle = BorderStyle.None;
            this._txtName.Location = new Point(114, 22);
            this._txtName.Name = "_txtName";
            this._txtName.Size = new Size(342, 13);
            this._txtName.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(6, 48);
            this.label2.Name = "label2";
            this.label2.Size = new Size(90, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Ihre Emailadresse";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(7, 22);
            this.label1.Name = "label1";
            this.label1.Size = new Size(50, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Ihr Name";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._lblEnterComment);
            this.groupBox1.Controls.Add(this._txtFeedback);
            this.groupBox1.Location = new Point(12, 78);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(470, 155);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ihre Rückmeldung im Detail";
            // 
            // Inputbox
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(496, 394);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this._groupBoxEvaluation);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Inputbox";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Rückmeldung zu Tipp";
            this.TopMost = true;
            this._groupBoxEvaluation.ResumeLayout(false);
            this._groupBoxEvaluation.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

/*
 * A modal dialog that asks for a search term. OK stores the typed text in Suchbegriff, the reset
 * button closes with OK, an empty term and IsReset set, and Cancel or Escape leave both properties
 * untouched. The caller reads the two properties after the dialog returns OK.
 */
namespace com.mivenia.telvoBex.settingpanel.admin.extras.individualquery.dialog;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;
using com.mivenia.telvoBex.Properties;

public class DlgNewNode : Form {
    private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgNewNode));

    private IContainer components;
    private Button _btnReset;
    private PictureBox _btnSucheBegriff;
    private Label label3;
    private Label label2;
    private Button _btnCancel;
    private Button _btnOK;
    private Label label1;
    private TextBox textBox1;
    private PictureBox pictureBox1;

    public DlgNewNode() {

        using (LogManager.GetTracer(Logger)) {

            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
            // IsReset stays false unless the reset button is pressed, so callers can tell a real
            // search from a reset even though both close with OK.
            IsReset = false;

            // This handler sees Escape and F1 whichever control has focus only because
            // InitializeComponent sets KeyPreview to true.
            KeyDown += DlgSucheBegriffKeyDown;
        }
    }


    private void DlgSucheBegriffKeyDown(object sender, KeyEventArgs e) {

        using (LogManager.GetTracer(Logger)) {

            if (e.KeyCode == Keys.Escape) {
                DialogResult = DialogResult.Cancel;
                Close();
            }

            if (e.KeyCode == Keys.F1) {
                // Passes the name of this dialog's help page to the shared help handler.
                DlgCfgManager.OnHelp("lorneRa.htm");
            }
        }
    }

    public string Suchbegriff { get; private set; }

    public bool IsReset { get; private set; }


    private void BtnOkClick(object sender, EventArgs e) {

        using (LogManager.GetTracer(Logger)) {

            Suchbegriff = textBox1.Text;
            DialogResult = DialogResult.OK;
        }

    }

    private void TextBox1TextChanged(object sender, EventArgs e) {

        using (LogManager.GetTracer(Logger)) {

            // OK is enabled only while the box holds at least one character, so after typing and
            // clearing, no empty term can be stored.
            _btnOK.Enabled = !string.IsNullOrEmpty(textBox1.Text);
        }

    }

    private void BtnResetClick(object sender, EventArgs e) {

        using (LogManager.GetTracer(Logger)) {

            Suchbegriff = "";
            DialogResult = DialogResult.OK;
            IsReset = true;
        }

    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        var resources = new ComponentResourceManager(typeof(DlgNewNode));
        _btnReset = new Button();
        label3 = new Label();
        label2 = new Label();
        _btnCancel = new Button();
        _btnOK = new Button();
        label1 = new Label();
        textBox1 = new TextBox();
        _btnSucheBegriff = new PictureBox();
        pictureBox1 = new PictureBox();
        ((ISupportInitialize)_btnSucheBegriff).BeginInit();
        ((ISupportInitialize)pictureBox1).BeginInit();
        SuspendLayout();
        //
        // _btnReset
        //
        _btnReset.Location = new Point(151, 114);
        _btnReset.Name = "_btnReset";
        _btnReset.Size = new Size(157, 23);
        _btnReset.TabIndex = 3;
        _btnReset.Text = "Suchbegriff zurücksetzen";
        _btnReset.UseVisualStyleBackColor = true;
        _btnReset.Click += BtnResetClick;
        //
        // label3
        //
        label3.AutoSize = true;
        label3.Location = new Point(83, 25);
        label3.Name = "label3";
        label3.Size = new Size(182, 13);
        label3.TabIndex = 86;
        label3.Text = "Groß- Kleinschreibung ist unerheblich";
        //
        // label2
        //
        label2.AutoSize = true;
        label2.Location = new Point(83, 9);
        label2.Name = "label2";
        label2.Size = new Size(294, 13);
        label2.TabIndex = 85;
        label2.Text = "Bitte geben Sie hier den zu suchenden Begriff vollständig an.";
        //
        // _btnCancel
        //
        _btnCancel.DialogResult = DialogResult.Cancel;
        _btnCancel.Location = new Point(314, 114);
        _btnCancel.Name = "_btnCancel";
        _btnCancel.Size = new Size(75, 23);
        _btnCancel.TabIndex = 4;
        _btnCancel.Text = "Abbrechen";
        _btnCancel.UseVisualStyleBackColor = true;
        //
        // _btnOK
        //
        _btnOK.Location = new Point(70, 114);
        _btnOK.Name = "_btnOK";
        _btnOK.Size = new Size(75, 23);
        _btnOK.TabIndex = 2;
        _btnOK.Text = "Suchen";
        _btnOK.UseVisualStyleBackColor = true;
        _btnOK.Click += BtnOkClick;
        //
        // label1
        //
        label1.AutoSize = true;
        label1.Location = new Point(20, 70);
        label1.Name = "label1";
        label1.Size = new Size(106, 13);
        label1.TabIndex = 82;
        label1.Text = "Zu suchender Begriff";
        //
        // textBox1
        //
        textBox1.Location = new Point(132, 67);
        textBox1.Name = "textBox1";
        textBox1.Size = new Size(257, 20);
        textBox1.TabIndex = 1;
        textBox1.TextChanged += TextBox1TextChanged;
        //
        // _btnSucheBegriff
        //
        _btnSucheBegriff.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        _btnSucheBegriff.Cursor = Cursors.Hand;
        _btnSucheBegriff.Location = new Point(-89, 9);
        _btnSucheBegriff.Name = "_btnSucheBegriff";
        _btnSucheBegriff.Size = new Size(16, 16);
        _btnSucheBegriff.SizeMode = PictureBoxSizeMode.AutoSize;
        _btnSucheBegriff.TabIndex = 87;
        _btnSucheBegriff.TabStop = false;
        //
        // pictureBox1
        //
        pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        pictureBox1.Cursor = Cursors.Hand;
        pictureBox1.Image = Resources.Find;
        pictureBox1.Location = new Point(12, 12);
        pictureBox1.Name = "pictureBox1";
        pictureBox1.Size = new Size(16, 16);
        pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
        pictureBox1.TabIndex = 89;
        pictureBox1.TabStop = false;
        //
        // DlgNewNode
        //
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(407, 148);
        Controls.Add(pictureBox1);
        Controls.Add(_btnReset);
        Controls.Add(_btnSucheBegriff);
        Controls.Add(label3);
        Controls.Add(label2);
        Controls.Add(_btnCancel);
        Controls.Add(_btnOK);
        Controls.Add(label1);
        Controls.Add(textBox1);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        Icon = (Icon)resources.GetObject("$this.Icon");
        KeyPreview = true;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "DlgNewNode";
        StartPosition = FormStartPosition.CenterParent;
        Text = "Begriff in Abfragen suchen";
        ((ISupportInitialize)_btnSucheBegriff).EndInit();
        ((ISupportInitialize)pictureBox1).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}

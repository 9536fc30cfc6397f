/*
 * A dialog that asks for the file name under which a user query is saved in the user query folder,
 * labelled as either a report or a search. Each edit of the name is checked for emptiness, for
 * characters not allowed in file names and for an existing file, and OK is enabled only when all
 * three checks pass. OK copies the text into _name, and the caller then reads FileName. FileName
 * adds the .pql extension, shrinks runs of spaces and turns spaces into hyphens before joining the
 * name to the folder.
 */
namespace com.mivenia.telvoBex.settingpanel.admin.extras.individualquery.dialog;

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.framework.common.logging;
using com.mivenia.telvoBex.Properties;

public class DlgSaveName : Form {

    private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgSaveName));

    private readonly string _directory;
    /// <summary>
    /// Filled once per dialog from the platform's list of characters not allowed in file names.
    /// </summary>
    private readonly char[] _invalidFileNameChars = Path.GetInvalidFileNameChars();

    private string _name;

    private IContainer components;
    private TextBox txtFileName;
    private Button btnCancel;
    private Button btnOK;
    private Label label1;
    private Label lblPath;
    private Label label3;
    private Label lblHinweis;
    private Label label2;
    private Label lblAbfrageTyp;
    private PictureBox imgSuche;
    private PictureBox imgReport;

    public DlgSaveName(bool isReport) {

        using (LogManager.GetTracer(Logger)) {

            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
            KeyDown += DlgSaveNameKeyDown;

            // Read once here; every later FileName result is joined to this folder.
            _directory = Core.UserQueryFolder;
            lblPath.Text = _directory;

            if (isReport) {

                lblAbfrageTyp.Text = "Report";
                imgReport.Visible = true;
                imgSuche.Visible = false;
            }
            else {

                lblAbfrageTyp.Text = "Suche";
                imgReport.Visible = false;
                imgSuche.Visible = true;
            }
        }
    }

    private void DlgSaveNameKeyDown(object sender, KeyEventArgs e) {

        using (LogManager.GetTracer(Logger)) {

            if (e.KeyCode == Keys.Escape) {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }
    }

    /// <summary>
    /// Read only after OK. Before that _name may be null or stale. The getter rewrites _name, and calling it
    /// again gives the same result.
    /// </summary>
    public string FileName {

        get {

            using (LogManager.GetTracer(Logger)) {

                // The extension is added before spaces are handled, so a name that already ends in
                // ".pql" is not extended a second time.
                if (!_name.EndsWith(".pql"))
                    _name += ".pql";

                // Each pass halves every run of spaces, so four passes reduce runs of up to 16
                // spaces to one. For example, "Meine   Abfrage" becomes "Meine-Abfrage.pql" once
                // the hyphen step has run.
                _name = _name.Replace("  ", " ");
                _name = _name.Replace("  ", " ");
                _name = _name.Replace("  ", " ");
                _name = _name.Replace("  ", " ");
                _name = _name.Replace(' ', '-');

                return Path.Combine(_directory, _name);
            }
        }
    }

    private void BtnOkClick(object sender, EventArgs e) {

        using (LogManager.GetTracer(Logger)) {

            DialogResult = DialogResult.OK;
            // _name is set again from the raw text, so FileName rebuilds the final name from what
            // the user typed.
            _name = txtFileName.Text;
            Close();
        }

    }

    private void BtnCancelClick(object sender, EventArgs e) {

        using (LogManager.GetTracer(Logger)) {

            DialogResult = DialogResult.Cancel;
            Close();
        }
    }

    private void TxtFileNameTextChanged(object sender, EventArgs e) {

        using (LogManager.GetTracer(Logger)) {

            if (string.IsNullOrEmpty(txtFileName.Text)) {

                lblHinweis.Text = "Bitte geben Sie einen Dateinamen an";
                lblHinweis.Visible = true;
                Logger.Warn(lblHinweis.Text);
                btnOK.Enabled = false;
                return;
            }

            foreach (var c in _invalidFileNameChars) {

                if (txtFileName.Text.IndexOf(c) != -1) {

                    lblHinweis.Text = "Das Zeichen '" + c + "' ist in Dateinamen nicht zulässig.";
                    Logger.Warn(lblHinweis.Text);
                    lblHinweis.Visible = true;
                    btnOK.Enabled = false;
                    return;
                }
            }

            _name = txtFileName.Text;
            // The existence check uses the final form of the name, so "a b" is checked as
            // "a-b.pql" in the folder. This call also rewrites _name.
            if (File.Exists(FileName)) {
                lblHinweis.Text = "Die Datei extistiert bereits.";
                Logger.Warn(lblHinweis.Text);
                lblHinweis.Visible = true;
                btnOK.Enabled = false;
                return;
            }

            // The hint is hidden and OK enabled only after all three checks have passed.
            lblHinweis.Visible = false;
            btnOK.Enabled = true;
        }

    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        var resources = new ComponentResourceManager(typeof(DlgSaveName));
        txtFileName = new TextBox();
        btnCancel = new Button();
        btnOK = new Button();
        label1 = new Label();
        lblPath = new Label();
        label3 = new Label();
        lblHinweis = new Label();
        label2 = new Label();
        lblAbfrageTyp = new Label();
        imgReport = new PictureBox();
        imgSuche = new PictureBox();
        ((ISupportInitialize)imgReport).BeginInit();
        ((ISupportInitialize)imgSuche).BeginInit();
        SuspendLayout();
        //
        // txtFileName
        //
        txtFileName.Location = new Point(93, 93);
        txtFileName.Name = "txtFileName";
        txtFileName.Size = new Size(282, 20);
        txtFileName.TabIndex = 0;
        txtFileName.TextChanged += TxtFileNameTextChanged;
        //
        // btnCancel
        //
        btnCancel.Location = new Point(285, 126);
        btnCancel.Name = "btnCancel";
        btnCancel.Size = new Size(93, 23);
        btnCancel.TabIndex = 1;
        btnCancel.Text = "Abbrechen";
        btnCancel.UseVisualStyleBackColor = true;
        btnCancel.Click += BtnCancelClick;
        //
        // btnOK
        //
        btnOK.Enabled = false;
        btnOK.Location = new Point(186, 126);
        btnOK.Name = "btnOK";
        btnOK.Size = new Size(93, 23);
        btnOK.TabIndex = 2;
        btnOK.Text = "Übernehmen";
        btnOK.UseVisualStyleBackColor = true;
        btnOK.Click += BtnOkClick;
        //
        // label1
        //
        label1.AutoSize = true;
        label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        label1.Location = new Point(12, 29);
        label1.Name = "label1";
        label1.Size = new Size(55, 13);
        label1.TabIndex = 3;
        label1.Text = "Ablageort:";
        //
        // lblPath
        //
        lblPath.AutoSize = true;
        lblPath.Location = new Point(93, 31);
        lblPath.Name = "lblPath";
        lblPath.Size = new Size(16, 13);
        lblPath.TabIndex = 4;
        lblPath.Text = "---";
        //
        // label3
        //
        label3.AutoSize = true;
        label3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        label3.Location = new Point(12, 97);
        label3.Name = "label3";
        label3.Size = new Size(61, 13);
        label3.TabIndex = 5;
        label3.Text = "Dateiname:";
        //
        // lblHinweis
        //
        lblHinweis.ForeColor = Color.FromArgb(192, 0, 0);
        lblHinweis.Location = new Point(93, 52);
        lblHinweis.Name = "lblHinweis";
        lblHinweis.Size = new Size(282, 36);
        lblHinweis.TabIndex = 6;
        lblHinweis.Text = "---";
        lblHinweis.TextAlign = ContentAlignment.BottomLeft;
        lblHinweis.Visible = false;
        //
        // label2
        //
        label2.AutoSize = true;
        label2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        label2.Location = new Point(12, 10);
        label2.Name = "label2";
        label2.Size = new Size(61, 13);
        label2.TabIndex = 7;
        label2.Text = "Abfragetyp:";
        //
        // lblAbfrageTyp
        //
        lblAbfrageTyp.AutoSize = true;
        lblAbfrageTyp.Location = new Point(93, 10);
        lblAbfrageTyp.Name = "lblAbfrageTyp";
        lblAbfrageTyp.Size = new Size(38, 13);
        lblAbfrageTyp.TabIndex = 8;
        lblAbfrageTyp.Text = "Suche";
        //
        // imgReport
        //
        imgReport.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        imgReport.Cursor = Cursors.Hand;
        imgReport.Image = Resources.DocumentHS;
        imgReport.Location = new Point(358, 8);
        imgReport.Name = "imgReport";
        imgReport.Size = new Size(16, 16);
        imgReport.SizeMode = PictureBoxSizeMode.AutoSize;
        imgReport.TabIndex = 91;
        imgReport.TabStop = false;
        imgReport.Visible = false;
        //
        // imgSuche
        //
        imgSuche.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        imgSuche.Cursor = Cursors.Hand;
        imgSuche.Image = Resources.Find;
        imgSuche.Location = new Point(358, 8);
        imgSuche.Name = "imgSuche";
        imgSuche.Size = new Size(16, 16);
        imgSuche.SizeMode = PictureBoxSizeMode.AutoSize;
        imgSuche.TabIndex = 90;
        imgSuche.TabStop = false;
        imgSuche.Visible = false;
        //
        // DlgSaveName
        //
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(395, 158);
        Controls.Add(lblAbfrageTyp);
        Controls.Add(label2);
        Controls.Add(lblHinweis);
        Controls.Add(label3);
        Controls.Add(lblPath);
        Controls.Add(label1);
        Controls.Add(btnOK);
        Controls.Add(btnCancel);
        Controls.Add(txtFileName);
        Controls.Add(imgReport);
        Controls.Add(imgSuche);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        Icon = (Icon)resources.GetObject("$this.Icon");
        KeyPreview = true;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "DlgSaveName";
        StartPosition = FormStartPosition.CenterParent;
        Text = "Bereitstellen der Abfrage";
        ((ISupportInitialize)imgReport).EndInit();
        ((ISupportInitialize)imgSuche).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}

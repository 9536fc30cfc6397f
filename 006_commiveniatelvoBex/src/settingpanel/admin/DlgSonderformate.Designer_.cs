/*
 * Declares and builds the controls of the special-format panel: one combo box of existing formats,
 * description and extension fields, an active checkbox, five type radio buttons, and image buttons
 * for refresh, cancel, create, delete and save. InitializeComponent wires their click and change
 * events to handlers in the other part of this class, and Dispose releases the component
 * container.
 */
using com.mivenia.telvoBex.Properties;
using System.Windows.Forms;

namespace com.mivenia.telvoBex.settingpanel.admin
{
    using com.mivenia.framework.common.ui;

    partial class DlgSonderformate
    {
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GroupBox _groupAll;
        private GroupBox groupBox3;
        private Label label1;
        /// <summary>
        /// DropDownList style means setting Text only selects a matching item, so an empty item is
        /// added before the field is cleared for a new format.
        /// </summary>
        private ComboBox _cbVorhandeneFormate;
        private Label label4;
        private XTextBox _txtDateiErweiterung;
        private Label label3;
        private XTextBox _txtFormatBeschreibung;
        private GroupBox _groupSonderformatTyp;
        private RadioButton _rdGrafik;
        private RadioButton _rdDokument;
        private RadioButton _rdVideo;
        private RadioButton _rdAudio;
        private RadioButton _rdSonstige;
        private CheckBox _chkSonderformatIstAktiv;
        private FramelessImageButton _btnCreateNewFormat;
        private FramelessImageButton _btnDeleteFormat;
        private FramelessImageButton _btnSaveFormat;
        private Label label16;
        private LinkLabel _lblJumpToFilemanager;
        private FramelessImageButton _btnCancel;
        private FramelessImageButton _btnRefresh;
        private GroupBox groupBox2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponisten-Designer generierter Code

        /// <summary>
        /// Layout stays suspended on each container while children are added, then resumes so each
        /// container lays out once.
        /// </summary>
        private void InitializeComponent()
        {
            this._groupAll = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._lblJumpToFilemanager = new System.Windows.Forms.LinkLabel();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this._btnRefresh = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnCancel = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnCreateNewFormat = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnDeleteFormat = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnSaveFormat = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._groupSonderformatTyp = new System.Windows.Forms.GroupBox();
            this._rdGrafik = new System.Windows.Forms.RadioButton();
            this._rdDokument = new System.Windows.Forms.RadioButton();
            this._rdVideo = new System.Windows.Forms.RadioButton();
            this._rdAudio = new System.Windows.Forms.RadioButton();
            this._rdSonstige = new System.Windows.Forms.RadioButton();
            this._chkSonderformatIstAktiv = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this._txtDateiErweiterung = new com.mivenia.framework.common.ui.XTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this._txtFormatBeschreibung = new com.mivenia.framework.common.ui.XTextBox();
            this._cbVorhandeneFormate = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this._groupAll.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this._groupSonderformatTyp.SuspendLayout();
            this.SuspendLayout();
            // 
            // _groupAll
            // 
            this._groupAll.Controls.Add(this.groupBox2);
            this._groupAll.Controls.Add(this.groupBox3);
            this._groupAll.Location = new System.Drawing.Point(0, 0);
            this._groupAll.Name = "_groupAll";
            this._groupAll.Size = new System.Drawing.Size(497, 251);
            this._groupAll.TabIndex = 27;
            this._groupAll.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this._lblJumpToFilemanager);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Location = new System.Drawing.Point(12, 175);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(471, 65);
            this.groupBox2.TabIndex = 50;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Benutzern zuordnen";
            // 
            // _lblJumpToFilemanager
            // 
            this._lblJumpToFilemanager.AutoSize = true;
            this._lblJumpToFilemanager.Location = new System.Drawing.Point(203, 30);
            this._lblJumpToFilemanager.Name = "_lblJumpToFilemanager";
            this._lblJumpToFilemanager.Size = new System.Drawing.Size(82, 13);
            this._lblJumpToFilemanager.TabIndex = 45;
            this._lblJumpToFilemanager.TabStop = true;
            this._lblJumpToFilemanager.Text = "Sonderformaten";
            this._lblJumpToFilemanager.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblJumpToFilemanagerLinkClicked);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(19, 30);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(184, 13);
            this.label16.TabIndex = 46;
            this.label16.Text = "Benutzer spezifische Einstellungen zu";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this._btnRefresh);
            this.groupBox3.Controls.Add(this._btnCancel);
            this.groupBox3.Controls.Add(this._btnCreateNewFormat);
            this.groupBox3.Controls.Add(this._btnDeleteFormat);
            this.groupBox3.Controls.Add(this._btnSaveFormat);
            this.groupBox3.Controls.Add(this._groupSonderformatTyp);
            this.groupBox3.Controls.Add(this._chkSonderformatIstAktiv);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this._txtDateiErweiterung);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this._txtFormatBeschreibung);
            this.groupBox3.Controls.Add(this._cbVorhandeneFormate);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new System.Drawing.Point(12, 19);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(471, 150);
            this.groupBox3.TabIndex = 27;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Globale Sonderformat Einstellungen";
            // 
            // _btnRefresh
            // 
            this._btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnRefresh.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnRefresh.FlatAppearance.BorderSize = 0;
            this._btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnRefresh.Image = global::com.mivenia.telvoBex.Properties.Resources.Refresh;
            this._btnRefresh.Location = new System.Drawing.Point(425, 24);
            this._btnRefresh.Name = "_btnRefresh";
            this._btnRefresh.Size = new System.Drawing.Size(20, 20);
            this._btnRefresh.TabIndex = 57;
            this._btnRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnRefresh.UseVisualStyleBackColor = true;
            this._btnRefresh.Click += new System.EventHandler(this.BtnRefreshClick);
            // 
            // _btnCancel
            // 
            this._btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnCancel.FlatAppearance.BorderSize = 0;
            this._btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCancel.Image = global::com.mivenia.telvoBex.Properties.Resources.cancel;
            this._btnCancel.Location = new System.Drawing.Point(320, 25);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(21, 18);
            this._btnCancel.TabIndex = 46;
            this._btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Visible = false;
            this._btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
            // 
            // _btnCreateNewFormat
            // 
            this._btnCreateNewFormat.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnCreateNewFormat.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnCreateNewFormat.FlatAppearance.BorderSize = 0;
            this._btnCreateNewFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCreateNewFormat.Image = global::com.mivenia.telvoBex.Properties.Resources.plus_32;
            this._btnCreateNewFormat.Location = new System.Drawing.Point(346, 24);
            this._btnCreateNewFormat.Name = "_btnCreateNewFormat";
            this._btnCreateNewFormat.Size = new System.Drawing.Size(21, 21);
            this._btnCreateNewFormat.TabIndex = 45;
            this._btnCreateNewFormat.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnCreateNewFormat.UseVisualStyleBackColor = true;
            this._btnCreateNewFormat.Click += new System.EventHandler(this.BtnCreateNewFormatClick);
            // 
            // _btnDeleteFormat
            // 
            this._btnDeleteFormat.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnDeleteFormat.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnDeleteFormat.FlatAppearance.BorderSize = 0;
            this._btnDeleteFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnDeleteFormat.Image = global::com.mivenia.telvoBex.Properties.Resources.minus_32;
            this._btnDeleteFormat.Location = new System.Drawing.Point(372, 24);
            this._btnDeleteFormat.Name = "_btnDeleteFormat";
            this._btnDeleteFormat.Size = new System.Drawing.Size(21, 21);
            this._btnDeleteFormat.TabIndex = 44;
            this._btnDeleteFormat.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnDeleteFormat.UseVisualStyleBackColor = true;
            this._btnDeleteFormat.Click += new System.EventHandler(this.BtnDeleteFormatClick);
            // 
            // _btnSaveFormat
            // 
            this._btnSaveFormat.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSaveFormat.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnSaveFormat.FlatAppearance.BorderSize = 0;
            this._btnSaveFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSaveFormat.Image = global::com.mivenia.telvoBex.Properties.Resources.Save;
            this._btnSaveFormat.Location = new System.Drawing.Point(398, 25);
            this._btnSaveFormat.Name = "_btnSaveFormat";
            this._btnSaveFormat.Size = new System.Drawing.Size(21, 18);
            this._btnSaveFormat.TabIndex = 43;
            this._btnSaveFormat.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnSaveFormat.UseVisualStyleBackColor = true;
            this._btnSaveFormat.Click += new System.EventHandler(this.BtnSaveFormatClick);
            // 
            // _groupSonderformatTyp
            // 
            this._groupSonderformatTyp.Controls.Add(this._rdGrafik);
            this._groupSonderformatTyp.Controls.Add(this._rdDokument);
            this._groupSonderformatTyp.Controls.Add(this._rdVideo);
            this._groupSonderformatTyp.Controls.Add(this._rdAudio);
            this._groupSonderformatTyp.Controls.Add(this._rdSonstige);
            this._groupSonderformatTyp.Location = new System.Drawing.Point(18, 93);
            this._groupSonderformatTyp.Name = "_groupSonderformatTyp";
            this._groupSonderformatTyp.Size = new System.Drawing.Size(427, 47);
            this._groupSonderformatTyp.TabIndex = 42;
            this._groupSonderformatTyp.TabStop = false;
            this._groupSonderformatTyp.Text = "Typ";
            // 
            // _rdGrafik
            // 
            this._rdGrafik.AutoSize = true;
            this._rdGrafik.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._rdGrafik.Location = new System.Drawing.Point(173, 19);
            this._rdGrafik.Name = "_rdGrafik";
            this._rdGrafik.Size = new System.Drawing.Size(52, 17);
            this._rdGrafik.TabIndex = 4;
            this._rdGrafik.TabStop = true;
            this._rdGrafik.Text = "Grafik";
            this._rdGrafik.UseVisualStyleBackColor = true;
            // 
            // _rdDokument
            // 
            this._rdDokument.AutoSize = true;
            this._rdDokument.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._rdDokument.Location = new System.Drawing.Point(245, 19);
            this._rdDokument.Name = "_rdDokument";
            this._rdDokument.Size = new System.Drawing.Size(73, 17);
            this._rdDokument.TabIndex = 3;
            this._rdDokument.TabStop = true;
            this._rdDokument.Text = "Dokument";
            this._rdDokument.UseVisualStyleBackColor = true;
            // 
            // _rdVideo
            // 
            this._rdVideo.AutoSize = true;
            this._rdVideo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._rdVideo.Location = new System.Drawing.Point(102, 19);
            this._rdVideo.Name = "_rdVideo";
            this._rdVideo.Size = new System.Drawing.Size(51, 17);
            this._rdVideo.TabIndex = 2;
            this._rdVideo.TabStop = true;
            this._rdVideo.Text = "Video";
            this._rdVideo.UseVisualStyleBackColor = true;
            // 
            // _rdAudio
            // 
            this._rdAudio.AutoSize = true;
            this._rdAudio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._rdAudio.Location = new System.Drawing.Point(31, 19);
            this._rdAudio.Name = "_rdAudio";
            this._rdAudio.Size = new System.Drawing.Size(51, 17);
            this._rdAudio.TabIndex = 1;
            this._rdAudio.TabStop = true;
            this._rdAudio.Text = "Audio";
            this._rdAudio.UseVisualStyleBackColor = true;
            // 
            // _rdSonstige
            // 
            this._rdSonstige.AutoSize = true;
            this._rdSonstige.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._rdSonstige.Location = new System.Drawing.Point(338, 19);
            this._rdSonstige.Name = "_rdSonstige";
            this._rdSonstige.Size = new System.Drawing.Size(63, 17);
            this._rdSonstige.TabIndex = 0;
            this._rdSonstige.TabStop = true;
            this._rdSonstige.Text = "sonstige";
            this._rdSonstige.UseVisualStyleBackColor = true;
            // 
            // _chkSonderformatIstAktiv
            // 
            this._chkSonderformatIstAktiv.AutoSize = true;
            this._chkSonderformatIstAktiv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkSonderformatIstAktiv.Location = new System.Drawing.Point(320, 69);
            this._chkSonderformatIstAktiv.Name = "_chkSonderformatIstAktiv";
            this._chkSonderformatIstAktiv.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._chkSonderformatIstAktiv.Size = new System.Drawing.Size(125, 17);
            this._chkSonderformatIstAktiv.TabIndex = 41;
            this._chkSonderformatIstAktiv.Text = "Sonderformat ist aktiv";
            this._chkSonderformatIstAktiv.UseVisualStyleBackColor = true;
            this._chkSonderformatIstAktiv.CheckedChanged += new System.EventHandler(this.ChkSonderformatIstAktivCheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 71);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(87, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Dateierweiterung";
            // 
            // _txtDateiErweiterung
            // 
            this._txtDateiErweiterung.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtDateiErweiterung.ElementName = null;
            this._txtDateiErweiterung.Label = null;
            this._txtDateiErweiterung.Location = new System.Drawing.Point(134, 71);
            this._txtDateiErweiterung.Name = "_txtDateiErweiterung";
            this._txtDateiErweiterung.Separator = ' ';
            this._txtDateiErweiterung.ShortcutsEnabled = false;
            this._txtDateiErweiterung.Size = new System.Drawing.Size(55, 13);
            this._txtDateiErweiterung.TabIndex = 4;
            this._txtDateiErweiterung.TextChanged += new System.EventHandler(this.TxtDateiErweiterungTextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(107, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Format Beschreibung";
            // 
            // _txtFormatBeschreibung
            // 
            this._txtFormatBeschreibung.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtFormatBeschreibung.ElementName = null;
            this._txtFormatBeschreibung.Label = null;
            this._txtFormatBeschreibung.Location = new System.Drawing.Point(134, 52);
            this._txtFormatBeschreibung.Name = "_txtFormatBeschreibung";
            this._txtFormatBeschreibung.Separator = ' ';
            this._txtFormatBeschreibung.ShortcutsEnabled = false;
            this._txtFormatBeschreibung.Size = new System.Drawing.Size(311, 13);
            this._txtFormatBeschreibung.TabIndex = 3;
            this._txtFormatBeschreibung.TextChanged += new System.EventHandler(this.TxtFormatNameTextChanged);
            // 
            // _cbVorhandeneFormate
            // 
            this._cbVorhandeneFormate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbVorhandeneFormate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._cbVorhandeneFormate.FormattingEnabled = true;
            this._cbVorhandeneFormate.Location = new System.Drawing.Point(134, 24);
            this._cbVorhandeneFormate.Name = "_cbVorhandeneFormate";
            this._cbVorhandeneFormate.Size = new System.Drawing.Size(154, 21);
            this._cbVorhandeneFormate.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Format";
            // 
            // DlgSonderformate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(521, 348);
            this.Controls.Add(this._groupAll);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgSonderformate";
            this.Text = "dlgOption1";
            this._groupAll.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this._groupSonderformatTyp.ResumeLayout(false);
            this._groupSonderformatTyp.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

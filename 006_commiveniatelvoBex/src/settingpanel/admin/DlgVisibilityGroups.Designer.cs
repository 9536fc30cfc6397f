using com.mivenia.framework.common.ui;
namespace com.mivenia.telvoBex.settingpanel.admin
{
    partial class DlgVisibilityGroups
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private XGroupBox _groupAll;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox _cbVorhandeneSichtbarkeitsgruppen;
        private System.Windows.Forms.Label label3;
        private XTextBox _txtBeschreibung;
        private FramelessImageButton _btnCreateNewVisibilityGroup;
        private FramelessImageButton _btnDeleteVisibilityGroup;
        private FramelessImageButton _btnSaveVisibilityGroup;
        private System.Windows.Forms.Label _lblGruen;
        private System.Windows.Forms.CheckBox _chkGruen;
        private System.Windows.Forms.Label _lblGelb;
        private System.Windows.Forms.Label _lblOhne;
        private System.Windows.Forms.CheckBox _chkOhne;
        private System.Windows.Forms.CheckBox _chkGelb;
        private System.Windows.Forms.Label _lblRot;
        private System.Windows.Forms.CheckBox _chkRot;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private XTextBox _txtBezeichnung;
        private FramelessImageButton _btnCancel;
        private FramelessImageButton _btnRefresh;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.LinkLabel _lblJumpToUserManagement;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.LinkLabel _lblJumpToMiveniaAppSettings;
        private System.Windows.Forms.GroupBox groupBox2;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._groupAll = new XGroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this._lblJumpToMiveniaAppSettings = new System.Windows.Forms.LinkLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this._lblJumpToUserManagement = new System.Windows.Forms.LinkLabel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this._btnRefresh = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnCancel = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._txtBezeichnung = new com.mivenia.framework.common.ui.XTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._lblGruen = new System.Windows.Forms.Label();
            this._chkGruen = new System.Windows.Forms.CheckBox();
            this._btnCreateNewVisibilityGroup = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnDeleteVisibilityGroup = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._lblGelb = new System.Windows.Forms.Label();
            this._btnSaveVisibilityGroup = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._chkRot = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this._lblOhne = new System.Windows.Forms.Label();
            this._txtBeschreibung = new com.mivenia.framework.common.ui.XTextBox();
            this._lblRot = new System.Windows.Forms.Label();
            this._cbVorhandeneSichtbarkeitsgruppen = new System.Windows.Forms.ComboBox();
            this._chkOhne = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this._chkGelb = new System.Windows.Forms.CheckBox();
            this._groupAll.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // _groupAll
            // 
            this._groupAll.Controls.Add(this.groupBox4);
            this._groupAll.Controls.Add(this.groupBox2);
            this._groupAll.Controls.Add(this.groupBox3);
            this._groupAll.Location = new System.Drawing.Point(0, 0);
            this._groupAll.Name = "_groupAll";
            this._groupAll.ParentForm = this;
            this._groupAll.Size = new System.Drawing.Size(567, 381);
            this._groupAll.TabIndex = 27;
            this._groupAll.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this._lblJumpToMiveniaAppSettings);
            this.groupBox4.Location = new System.Drawing.Point(12, 267);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(479, 65);
            this.groupBox4.TabIndex = 50;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Defaultwert für App Benutzer";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 32);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(279, 13);
            this.label5.TabIndex = 49;
            this.label5.Text = "Sichtbarkeitsgruppen als Standardwerte bei Importen  via ";
            // 
            // _lblJumpToMiveniaAppSettings
            // 
            this._lblJumpToMiveniaAppSettings.AutoSize = true;
            this._lblJumpToMiveniaAppSettings.Location = new System.Drawing.Point(294, 32);
            this._lblJumpToMiveniaAppSettings.Name = "_lblJumpToMiveniaAppSettings";
            this._lblJumpToMiveniaAppSettings.Size = new System.Drawing.Size(98, 13);
            this._lblJumpToMiveniaAppSettings.TabIndex = 47;
            this._lblJumpToMiveniaAppSettings.TabStop = true;
            this._lblJumpToMiveniaAppSettings.Text = "obmevel App einstellen";
            this._lblJumpToMiveniaAppSettings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblJumpToMiveniaAppSettings);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this._lblJumpToUserManagement);
            this.groupBox2.Location = new System.Drawing.Point(12, 196);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(479, 65);
            this.groupBox2.TabIndex = 49;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Benutzern zuordnen";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(15, 30);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(158, 13);
            this.label16.TabIndex = 48;
            this.label16.Text = "Sichtbarkeitsgruppen Benutzern";
            // 
            // _lblJumpToUserManagement
            // 
            this._lblJumpToUserManagement.AutoSize = true;
            this._lblJumpToUserManagement.Location = new System.Drawing.Point(173, 30);
            this._lblJumpToUserManagement.Name = "_lblJumpToUserManagement";
            this._lblJumpToUserManagement.Size = new System.Drawing.Size(51, 13);
            this._lblJumpToUserManagement.TabIndex = 47;
            this._lblJumpToUserManagement.TabStop = true;
            this._lblJumpToUserManagement.Text = "zuordnen";
            this._lblJumpToUserManagement.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblJumpToUserManagementLinkClicked);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this._btnRefresh);
            this.groupBox3.Controls.Add(this._btnCancel);
            this.groupBox3.Controls.Add(this._txtBezeichnung);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this._lblGruen);
            this.groupBox3.Controls.Add(this._chkGruen);
            this.groupBox3.Controls.Add(this._btnCreateNewVisibilityGroup);
            this.groupBox3.Controls.Add(this._btnDeleteVisibilityGroup);
            this.groupBox3.Controls.Add(this._lblGelb);
            this.groupBox3.Controls.Add(this._btnSaveVisibilityGroup);
            this.groupBox3.Controls.Add(this._chkRot);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this._lblOhne);
            this.groupBox3.Controls.Add(this._txtBeschreibung);
            this.groupBox3.Controls.Add(this._lblRot);
            this.groupBox3.Controls.Add(this._cbVorhandeneSichtbarkeitsgruppen);
            this.groupBox3.Controls.Add(this._chkOhne);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this._chkGelb);
            this.groupBox3.Location = new System.Drawing.Point(12, 19);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(479, 171);
            this.groupBox3.TabIndex = 27;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Globale Einstellungen der Sichtbarkeitsgruppen";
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
            this._btnRefresh.TabIndex = 50;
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
            this._btnCancel.TabIndex = 49;
            this._btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Visible = false;
            this._btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
            // 
            // _txtBezeichnung
            // 
            this._txtBezeichnung.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtBezeichnung.ElementName = null;
            this._txtBezeichnung.Enabled = false;
            this._txtBezeichnung.Label = null;
            this._txtBezeichnung.Location = new System.Drawing.Point(134, 53);
            this._txtBezeichnung.Name = "_txtBezeichnung";
            this._txtBezeichnung.Separator = ' ';
            this._txtBezeichnung.ShortcutsEnabled = false;
            this._txtBezeichnung.Size = new System.Drawing.Size(311, 13);
            this._txtBezeichnung.TabIndex = 3;
            this._txtBezeichnung.TextChanged += new System.EventHandler(this.TxtBezeichnungTextChanged);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 53);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 13);
            this.label4.TabIndex = 47;
            this.label4.Text = "Bezeichnung";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 139);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 13);
            this.label2.TabIndex = 46;
            this.label2.Text = "Farbe";
            // 
            // _lblGruen
            // 
            this._lblGruen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._lblGruen.AutoSize = true;
            this._lblGruen.Location = new System.Drawing.Point(354, 140);
            this._lblGruen.Name = "_lblGruen";
            this._lblGruen.Size = new System.Drawing.Size(28, 13);
            this._lblGruen.TabIndex = 33;
            this._lblGruen.Text = "grün";
            // 
            // _chkGruen
            // 
            this._chkGruen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._chkGruen.AutoSize = true;
            this._chkGruen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this._chkGruen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkGruen.ForeColor = System.Drawing.SystemColors.ControlText;
            this._chkGruen.Location = new System.Drawing.Point(342, 141);
            this._chkGruen.Name = "_chkGruen";
            this._chkGruen.Size = new System.Drawing.Size(12, 11);
            this._chkGruen.TabIndex = 30;
            this._chkGruen.UseVisualStyleBackColor = false;
            // 
            // _btnCreateNewVisibilityGroup
            // 
            this._btnCreateNewVisibilityGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnCreateNewVisibilityGroup.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnCreateNewVisibilityGroup.FlatAppearance.BorderSize = 0;
            this._btnCreateNewVisibilityGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCreateNewVisibilityGroup.Image = global::com.mivenia.telvoBex.Properties.Resources.plus_32;
            this._btnCreateNewVisibilityGroup.Location = new System.Drawing.Point(346, 24);
            this._btnCreateNewVisibilityGroup.Name = "_btnCreateNewVisibilityGroup";
            this._btnCreateNewVisibilityGroup.Size = new System.Drawing.Size(21, 21);
            this._btnCreateNewVisibilityGroup.TabIndex = 45;
            this._btnCreateNewVisibilityGroup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnCreateNewVisibilityGroup.UseVisualStyleBackColor = true;
            this._btnCreateNewVisibilityGroup.Click += new System.EventHandler(this.BtnCreateNewFormatClick);
            // 
            // _btnDeleteVisibilityGroup
            // 
            this._btnDeleteVisibilityGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnDeleteVisibilityGroup.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnDeleteVisibilityGroup.FlatAppearance.BorderSize = 0;
            this._btnDeleteVisibilityGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnDeleteVisibilityGroup.Image = global::com.mivenia.telvoBex.Properties.Resources.minus_32;
            this._btnDeleteVisibilityGroup.Location = new System.Drawing.Point(372, 24);
            this._btnDeleteVisibilityGroup.Name = "_btnDeleteVisibilityGroup";
            this._btnDeleteVisibilityGroup.Size = new System.Drawing.Size(21, 21);
            this._btnDeleteVisibilityGroup.TabIndex = 44;
            this._btnDeleteVisibilityGroup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnDeleteVisibilityGroup.UseVisualStyleBackColor = true;
            this._btnDeleteVisibilityGroup.Click += new System.EventHandler(this.BtnDeleteSichtbarkeitsgruppeClick);
            // 
            // _lblGelb
            // 
            this._lblGelb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._lblGelb.AutoSize = true;
            this._lblGelb.Location = new System.Drawing.Point(283, 140);
            this._lblGelb.Name = "_lblGelb";
            this._lblGelb.Size = new System.Drawing.Size(27, 13);
            this._lblGelb.TabIndex = 34;
            this._lblGelb.Text = "gelb";
            // 
            // _btnSaveVisibilityGroup
            // 
            this._btnSaveVisibilityGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSaveVisibilityGroup.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnSaveVisibilityGroup.FlatAppearance.BorderSize = 0;
            this._btnSaveVisibilityGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSaveVisibilityGroup.Image = global::com.mivenia.telvoBex.Properties.Resources.Save;
            this._btnSaveVisibilityGroup.Location = new System.Drawing.Point(398, 25);
            this._btnSaveVisibilityGroup.Name = "_btnSaveVisibilityGroup";
            this._btnSaveVisibilityGroup.Size = new System.Drawing.Size(21, 18);
            this._btnSaveVisibilityGroup.TabIndex = 43;
            this._btnSaveVisibilityGroup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnSaveVisibilityGroup.UseVisualStyleBackColor = true;
            this._btnSaveVisibilityGroup.Click += new System.EventHandler(this.BtnSaveFormatClick);
            // 
            // _chkRot
            // 
            this._chkRot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._chkRot.AutoSize = true;
            this._chkRot.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._chkRot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkRot.ForeColor = System.Drawing.SystemColors.ControlText;
            this._chkRot.Location = new System.Drawing.Point(208, 141);
            this._chkRot.Name = "_chkRot";
            this._chkRot.Size = new System.Drawing.Size(12, 11);
            this._chkRot.TabIndex = 29;
            this._chkRot.UseVisualStyleBackColor = false;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Beschreibung";
            // 
            // _lblOhne
            // 
            this._lblOhne.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._lblOhne.AutoSize = true;
            this._lblOhne.Location = new System.Drawing.Point(145, 140);
            this._lblOhne.Name = "_lblOhne";
            this._lblOhne.Size = new System.Drawing.Size(31, 13);
            this._lblOhne.TabIndex = 35;
            this._lblOhne.Text = "ohne";
            // 
            // _txtBeschreibung
            // 
            this._txtBeschreibung.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._txtBeschreibung.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtBeschreibung.ElementName = null;
            this._txtBeschreibung.Label = null;
            this._txtBeschreibung.Location = new System.Drawing.Point(134, 73);
            this._txtBeschreibung.Multiline = true;
            this._txtBeschreibung.Name = "_txtBeschreibung";
            this._txtBeschreibung.Separator = ' ';
            this._txtBeschreibung.ShortcutsEnabled = false;
            this._txtBeschreibung.Size = new System.Drawing.Size(311, 47);
            this._txtBeschreibung.TabIndex = 4;
            this._txtBeschreibung.TextChanged += new System.EventHandler(this.TxtBeschreibungTextChanged);
            // 
            // _lblRot
            // 
            this._lblRot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._lblRot.AutoSize = true;
            this._lblRot.Location = new System.Drawing.Point(220, 140);
            this._lblRot.Name = "_lblRot";
            this._lblRot.Size = new System.Drawing.Size(19, 13);
            this._lblRot.TabIndex = 32;
            this._lblRot.Text = "rot";
            // 
            // _cbVorhandeneSichtbarkeitsgruppen
            // 
            this._cbVorhandeneSichtbarkeitsgruppen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbVorhandeneSichtbarkeitsgruppen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._cbVorhandeneSichtbarkeitsgruppen.FormattingEnabled = true;
            this._cbVorhandeneSichtbarkeitsgruppen.Location = new System.Drawing.Point(134, 24);
            this._cbVorhandeneSichtbarkeitsgruppen.Name = "_cbVorhandeneSichtbarkeitsgruppen";
            this._cbVorhandeneSichtbarkeitsgruppen.Size = new System.Drawing.Size(154, 21);
            this._cbVorhandeneSichtbarkeitsgruppen.TabIndex = 2;
            // 
            // _chkOhne
            // 
            this._chkOhne.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._chkOhne.AutoSize = true;
            this._chkOhne.BackColor = System.Drawing.Color.Transparent;
            this._chkOhne.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkOhne.ForeColor = System.Drawing.SystemColors.ControlText;
            this._chkOhne.Location = new System.Drawing.Point(134, 141);
            this._chkOhne.Name = "_chkOhne";
            this._chkOhne.Size = new System.Drawing.Size(12, 11);
            this._chkOhne.TabIndex = 31;
            this._chkOhne.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Sichtbarkeitsgruppen";
            // 
            // _chkGelb
            // 
            this._chkGelb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._chkGelb.AutoSize = true;
            this._chkGelb.BackColor = System.Drawing.Color.Yellow;
            this._chkGelb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkGelb.ForeColor = System.Drawing.SystemColors.ControlText;
            this._chkGelb.Location = new System.Drawing.Point(271, 141);
            this._chkGelb.Name = "_chkGelb";
            this._chkGelb.Size = new System.Drawing.Size(12, 11);
            this._chkGelb.TabIndex = 28;
            this._chkGelb.UseVisualStyleBackColor = false;
            // 
            // DlgVisibilityGroups
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(579, 393);
            this.Controls.Add(this._groupAll);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgVisibilityGroups";
            this.Text = "dlgOption1";
            this._groupAll.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

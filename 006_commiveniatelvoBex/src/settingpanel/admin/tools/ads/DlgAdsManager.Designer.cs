namespace com.mivenia.telvoBex.settingpanel.admin.tools.ads
{
    partial class DlgAdsManager
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private com.mivenia.framework.common.ui.FramelessImageButton _btnHelp;
        private System.Windows.Forms.OpenFileDialog _openFileDialog;
        private System.Windows.Forms.SaveFileDialog _saveFileDialog;
        private System.Windows.Forms.GroupBox _groupGroups;
        private com.mivenia.framework.common.ui.FramelessImageButton _btnRemoveGroup;
        private com.mivenia.framework.common.ui.FramelessImageButton _btnAddNewGroup;
        private System.Windows.Forms.ListBox _lstGroups;
        private com.mivenia.framework.common.ui.FramelessImageButton _btnEditGroup;
        private com.mivenia.framework.common.ui.FramelessImageButton _btnImportPersons;
        private System.Windows.Forms.LinkLabel _llSynhcronizeNow;
        private System.Windows.Forms.Label _txtDomain;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label _lblCountMiveniaVisibilityGroups;
        private System.Windows.Forms.Label _lblCountMiveniaWebUser;
        private System.Windows.Forms.Label _lblCountMiveniaClassicUser;
        private System.Windows.Forms.Label _lblCountMiveniaPermissions;
        private System.Windows.Forms.Label _lblCountMiveniaClassicPersons;
        private com.mivenia.framework.common.ui.FramelessImageButton _btnReloadGroups;
        private System.Windows.Forms.TextBox _txtGroupName;
        private System.Windows.Forms.LinkLabel _llSelectGroupForPrefix;
        private System.Windows.Forms.LinkLabel _llCreateSignature;
        private System.Windows.Forms.ProgressBar _tsProgress;
        private com.mivenia.framework.common.ui.FramelessImageButton _tsCancel;
        private System.Windows.Forms.Label _tsEdition;
        private com.mivenia.framework.common.ui.FramelessImageButton _tsSettingMaster;
        private com.mivenia.framework.common.ui.XGroupBox _groupAll;
        private com.mivenia.framework.common.ui.FramelessImageButton _btnSettings;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblHeader;
        private com.mivenia.framework.common.ui.FramelessImageButton _tsTipp;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgAdsManager));
            this._openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this._saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this._groupGroups = new System.Windows.Forms.GroupBox();
            this._llSelectGroupForPrefix = new System.Windows.Forms.LinkLabel();
            this._txtGroupName = new System.Windows.Forms.TextBox();
            this._btnImportPersons = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnEditGroup = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnAddNewGroup = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnRemoveGroup = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._lstGroups = new System.Windows.Forms.ListBox();
            this._btnReloadGroups = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._llCreateSignature = new System.Windows.Forms.LinkLabel();
            this._btnSettings = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._txtDomain = new System.Windows.Forms.Label();
            this._tsSettingMaster = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._llSynhcronizeNow = new System.Windows.Forms.LinkLabel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this._lblCountMiveniaClassicPersons = new System.Windows.Forms.Label();
            this._lblCountMiveniaPermissions = new System.Windows.Forms.Label();
            this._lblCountMiveniaVisibilityGroups = new System.Windows.Forms.Label();
            this._lblCountMiveniaWebUser = new System.Windows.Forms.Label();
            this._lblCountMiveniaClassicUser = new System.Windows.Forms.Label();
            this._btnHelp = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._tsProgress = new System.Windows.Forms.ProgressBar();
            this._tsCancel = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._tsEdition = new System.Windows.Forms.Label();
            this._groupAll = new com.mivenia.framework.common.ui.XGroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this._tsTipp = new com.mivenia.framework.common.ui.FramelessImageButton();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblHeader = new System.Windows.Forms.Label();
            this._groupGroups.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this._groupAll.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _openFileDialog
            // 
            this._openFileDialog.FileName = "openFileDialog1";
            // 
            // _groupGroups
            // 
            this._groupGroups.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._groupGroups.Controls.Add(this._llSelectGroupForPrefix);
            this._groupGroups.Controls.Add(this._txtGroupName);
            this._groupGroups.Controls.Add(this._btnImportPersons);
            this._groupGroups.Controls.Add(this._btnEditGroup);
            this._groupGroups.Controls.Add(this._btnAddNewGroup);
            this._groupGroups.Controls.Add(this._btnRemoveGroup);
            this._groupGroups.Controls.Add(this._lstGroups);
            this._groupGroups.Location = new System.Drawing.Point(13, 119);
            this._groupGroups.Name = "_groupGroups";
            this._groupGroups.Size = new System.Drawing.Size(739, 160);
            this._groupGroups.TabIndex = 31;
            this._groupGroups.TabStop = false;
            this._groupGroups.Text = "mivenia Verwaltungs-Gruppen";
            // 
            // _llSelectGroupForPrefix
            // 
            this._llSelectGroupForPrefix.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._llSelectGroupForPrefix.AutoSize = true;
            this._llSelectGroupForPrefix.Enabled = false;
            this._llSelectGroupForPrefix.Location = new System.Drawing.Point(529, 135);
            this._llSelectGroupForPrefix.Name = "_llSelectGroupForPrefix";
            this._llSelectGroupForPrefix.Size = new System.Drawing.Size(110, 13);
            this._llSelectGroupForPrefix.TabIndex = 36;
            this._llSelectGroupForPrefix.TabStop = true;
            this._llSelectGroupForPrefix.Text = "zu Präfix auswählen...";
            this._llSelectGroupForPrefix.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlSelectGroupForPrefixLinkClicked);
            // 
            // _txtGroupName
            // 
            this._txtGroupName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtGroupName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtGroupName.Location = new System.Drawing.Point(74, 135);
            this._txtGroupName.Name = "_txtGroupName";
            this._txtGroupName.Size = new System.Drawing.Size(439, 13);
            this._txtGroupName.TabIndex = 63;
            this._txtGroupName.TextChanged += new System.EventHandler(this.TxtGroupNameTextChanged);
            // 
            // _btnImportPersons
            // 
            this._btnImportPersons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnImportPersons.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnImportPersons.Enabled = false;
            this._btnImportPersons.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnImportPersons.FlatAppearance.BorderSize = 0;
            this._btnImportPersons.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnImportPersons.Image = ((System.Drawing.Image)(resources.GetObject("_btnImportPersons.Image")));
            this._btnImportPersons.Location = new System.Drawing.Point(18, 131);
            this._btnImportPersons.Name = "_btnImportPersons";
            this._btnImportPersons.Size = new System.Drawing.Size(20, 20);
            this._btnImportPersons.TabIndex = 61;
            this._btnImportPersons.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnImportPersons.UseVisualStyleBackColor = true;
            this._btnImportPersons.Click += new System.EventHandler(this.BtnImportPersonsClick);
            // 
            // _btnEditGroup
            // 
            this._btnEditGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnEditGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnEditGroup.Enabled = false;
            this._btnEditGroup.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnEditGroup.FlatAppearance.BorderSize = 0;
            this._btnEditGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnEditGroup.Image = global::com.mivenia.telvoBex.Properties.Resources.Configure_16;
            this._btnEditGroup.Location = new System.Drawing.Point(653, 131);
            this._btnEditGroup.Name = "_btnEditGroup";
            this._btnEditGroup.Size = new System.Drawing.Size(20, 20);
            this._btnEditGroup.TabIndex = 60;
            this._btnEditGroup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnEditGroup.UseVisualStyleBackColor = true;
            this._btnEditGroup.Click += new System.EventHandler(this.BtnEditGroupClick);
            // 
            // _btnAddNewGroup
            // 
            this._btnAddNewGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnAddNewGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnAddNewGroup.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnAddNewGroup.FlatAppearance.BorderSize = 0;
            this._btnAddNewGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnAddNewGroup.Image = global::com.mivenia.telvoBex.Properties.Resources.plus_16;
            this._btnAddNewGroup.Location = new System.Drawing.Point(681, 131);
            this._btnAddNewGroup.Name = "_btnAddNewGroup";
            this._btnAddNewGroup.Size = new System.Drawing.Size(20, 20);
            this._btnAddNewGroup.TabIndex = 35;
            this._btnAddNewGroup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnAddNewGroup.UseVisualStyleBackColor = true;
            this._btnAddNewGroup.Click += new System.EventHandler(this.BtnAddNewGroupClick);
            // 
            // _btnRemoveGroup
            // 
            this._btnRemoveGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnRemoveGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnRemoveGroup.Enabled = false;
            this._btnRemoveGroup.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnRemoveGroup.FlatAppearance.BorderSize = 0;
            this._btnRemoveGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnRemoveGroup.Image = global::com.mivenia.telvoBex.Properties.Resources.minus_16;
            this._btnRemoveGroup.Location = new System.Drawing.Point(706, 131);
            this._btnRemoveGroup.Name = "_btnRemoveGroup";
            this._btnRemoveGroup.Size = new System.Drawing.Size(20, 20);
            this._btnRemoveGroup.TabIndex = 36;
            this._btnRemoveGroup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnRemoveGroup.UseVisualStyleBackColor = true;
            this._btnRemoveGroup.Click += new System.EventHandler(this.BtnRemoveGroupClick);
            // 
            // _lstGroups
            // 
            this._lstGroups.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lstGroups.BackColor = System.Drawing.SystemColors.Control;
            this._lstGroups.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._lstGroups.FormattingEnabled = true;
            this._lstGroups.Location = new System.Drawing.Point(18, 30);
            this._lstGroups.Name = "_lstGroups";
            this._lstGroups.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this._lstGroups.Size = new System.Drawing.Size(683, 91);
            this._lstGroups.TabIndex = 59;
            this._lstGroups.SelectedIndexChanged += new System.EventHandler(this.LstGroupsSelectedIndexChanged);
            this._lstGroups.DoubleClick += new System.EventHandler(this.LstGroupsDoubleClick);
            // 
            // _btnReloadGroups
            // 
            this._btnReloadGroups.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnReloadGroups.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnReloadGroups.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnReloadGroups.FlatAppearance.BorderSize = 0;
            this._btnReloadGroups.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnReloadGroups.Image = global::com.mivenia.telvoBex.Properties.Resources.Refresh;
            this._btnReloadGroups.Location = new System.Drawing.Point(700, 4);
            this._btnReloadGroups.Name = "_btnReloadGroups";
            this._btnReloadGroups.Size = new System.Drawing.Size(20, 20);
            this._btnReloadGroups.TabIndex = 62;
            this._btnReloadGroups.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnReloadGroups.UseVisualStyleBackColor = true;
            this._btnReloadGroups.Click += new System.EventHandler(this.BtnReloadGroupsClick);
            // 
            // _llCreateSignature
            // 
            this._llCreateSignature.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._llCreateSignature.AutoSize = true;
            this._llCreateSignature.Location = new System.Drawing.Point(644, 441);
            this._llCreateSignature.Name = "_llCreateSignature";
            this._llCreateSignature.Size = new System.Drawing.Size(102, 13);
            this._llCreateSignature.TabIndex = 37;
            this._llCreateSignature.TabStop = true;
            this._llCreateSignature.Text = "Signatur erzeugen...";
            this._llCreateSignature.Visible = false;
            this._llCreateSignature.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._llCreateSignature_LinkClicked);
            // 
            // _btnSettings
            // 
            this._btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSettings.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnSettings.FlatAppearance.BorderSize = 0;
            this._btnSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSettings.Image = global::com.mivenia.telvoBex.Properties.Resources.Tools;
            this._btnSettings.Location = new System.Drawing.Point(728, 6);
            this._btnSettings.Name = "_btnSettings";
            this._btnSettings.Size = new System.Drawing.Size(18, 18);
            this._btnSettings.TabIndex = 64;
            this._btnSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnSettings.UseVisualStyleBackColor = true;
            this._btnSettings.Click += new System.EventHandler(this.OnBtnSettingsClick);
            // 
            // _txtDomain
            // 
            this._txtDomain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._txtDomain.AutoSize = true;
            this._txtDomain.Location = new System.Drawing.Point(504, 73);
            this._txtDomain.Name = "_txtDomain";
            this._txtDomain.Size = new System.Drawing.Size(16, 13);
            this._txtDomain.TabIndex = 31;
            this._txtDomain.Text = "---";
            this._txtDomain.Visible = false;
            // 
            // _tsSettingMaster
            // 
            this._tsSettingMaster.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._tsSettingMaster.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._tsSettingMaster.FlatAppearance.BorderSize = 0;
            this._tsSettingMaster.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._tsSettingMaster.Image = global::com.mivenia.telvoBex.Properties.Resources.Caution;
            this._tsSettingMaster.Location = new System.Drawing.Point(673, 4);
            this._tsSettingMaster.Name = "_tsSettingMaster";
            this._tsSettingMaster.Size = new System.Drawing.Size(20, 20);
            this._tsSettingMaster.TabIndex = 63;
            this._tsSettingMaster.TabStop = false;
            this._tsSettingMaster.UseVisualStyleBackColor = true;
            this._tsSettingMaster.Visible = false;
            this._tsSettingMaster.Click += new System.EventHandler(this._tsSettingMaster_Click);
            // 
            // _llSynhcronizeNow
            // 
            this._llSynhcronizeNow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._llSynhcronizeNow.AutoSize = true;
            this._llSynhcronizeNow.Location = new System.Drawing.Point(581, 292);
            this._llSynhcronizeNow.Name = "_llSynhcronizeNow";
            this._llSynhcronizeNow.Size = new System.Drawing.Size(171, 13);
            this._llSynhcronizeNow.TabIndex = 32;
            this._llSynhcronizeNow.TabStop = true;
            this._llSynhcronizeNow.Text = "Gruppen mit mivenia synhcronisieren";
            this._llSynhcronizeNow.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlSynhcronizeNowLinkClicked);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this._lblCountMiveniaClassicPersons);
            this.groupBox3.Controls.Add(this._lblCountMiveniaPermissions);
            this.groupBox3.Controls.Add(this._lblCountMiveniaVisibilityGroups);
            this.groupBox3.Controls.Add(this._lblCountMiveniaWebUser);
            this.groupBox3.Controls.Add(this._lblCountMiveniaClassicUser);
            this.groupBox3.Location = new System.Drawing.Point(13, 317);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(739, 114);
            this.groupBox3.TabIndex = 34;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "mivenia Statistik";
            // 
            // _lblCountMiveniaClassicPersons
            // 
            this._lblCountMiveniaClassicPersons.AutoSize = true;
            this._lblCountMiveniaClassicPersons.Font = new System.Drawing.Font("Courier New", 8.25F);
            this._lblCountMiveniaClassicPersons.Location = new System.Drawing.Point(17, 87);
            this._lblCountMiveniaClassicPersons.Name = "_lblCountMiveniaClassicPersons";
            this._lblCountMiveniaClassicPersons.Size = new System.Drawing.Size(112, 14);
            this._lblCountMiveniaClassicPersons.TabIndex = 36;
            this._lblCountMiveniaClassicPersons.Text = "mivenia Personen";
            // 
            // _lblCountMiveniaPermissions
            // 
            this._lblCountMiveniaPermissions.AutoSize = true;
            this._lblCountMiveniaPermissions.Font = new System.Drawing.Font("Courier New", 8.25F);
            this._lblCountMiveniaPermissions.Location = new System.Drawing.Point(17, 71);
            this._lblCountMiveniaPermissions.Name = "_lblCountMiveniaPermissions";
            this._lblCountMiveniaPermissions.Size = new System.Drawing.Size(98, 14);
            this._lblCountMiveniaPermissions.TabIndex = 35;
            this._lblCountMiveniaPermissions.Text = "mivenia Rechte";
            // 
            // _lblCountMiveniaVisibilityGroups
            // 
            this._lblCountMiveniaVisibilityGroups.AutoSize = true;
            this._lblCountMiveniaVisibilityGroups.Font = new System.Drawing.Font("Courier New", 8.25F);
            this._lblCountMiveniaVisibilityGroups.Location = new System.Drawing.Point(17, 55);
            this._lblCountMiveniaVisibilityGroups.Name = "_lblCountMiveniaVisibilityGroups";
            this._lblCountMiveniaVisibilityGroups.Size = new System.Drawing.Size(196, 14);
            this._lblCountMiveniaVisibilityGroups.TabIndex = 34;
            this._lblCountMiveniaVisibilityGroups.Text = "mivenia Sichtbarkeitsgruppen";
            // 
            // _lblCountMiveniaWebUser
            // 
            this._lblCountMiveniaWebUser.AutoSize = true;
            this._lblCountMiveniaWebUser.Font = new System.Drawing.Font("Courier New", 8.25F);
            this._lblCountMiveniaWebUser.Location = new System.Drawing.Point(17, 39);
            this._lblCountMiveniaWebUser.Name = "_lblCountMiveniaWebUser";
            this._lblCountMiveniaWebUser.Size = new System.Drawing.Size(112, 14);
            this._lblCountMiveniaWebUser.TabIndex = 33;
            this._lblCountMiveniaWebUser.Text = "mivenia Web User";
            // 
            // _lblCountMiveniaClassicUser
            // 
            this._lblCountMiveniaClassicUser.AutoSize = true;
            this._lblCountMiveniaClassicUser.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblCountMiveniaClassicUser.Location = new System.Drawing.Point(17, 23);
            this._lblCountMiveniaClassicUser.Name = "_lblCountMiveniaClassicUser";
            this._lblCountMiveniaClassicUser.Size = new System.Drawing.Size(140, 14);
            this._lblCountMiveniaClassicUser.TabIndex = 32;
            this._lblCountMiveniaClassicUser.Text = "mivenia Classic User";
            // 
            // _btnHelp
            // 
            this._btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnHelp.FlatAppearance.BorderSize = 0;
            this._btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnHelp.Location = new System.Drawing.Point(13, 354);
            this._btnHelp.Name = "_btnHelp";
            this._btnHelp.Size = new System.Drawing.Size(20, 20);
            this._btnHelp.TabIndex = 7;
            this._btnHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnHelp.UseVisualStyleBackColor = true;
            // 
            // _tsProgress
            // 
            this._tsProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tsProgress.Location = new System.Drawing.Point(13, 472);
            this._tsProgress.Name = "_tsProgress";
            this._tsProgress.Size = new System.Drawing.Size(715, 10);
            this._tsProgress.TabIndex = 60;
            this._tsProgress.Visible = false;
            // 
            // _tsCancel
            // 
            this._tsCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._tsCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._tsCancel.FlatAppearance.BorderSize = 0;
            this._tsCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._tsCancel.Image = global::com.mivenia.telvoBex.Properties.Resources.cancel;
            this._tsCancel.Location = new System.Drawing.Point(732, 467);
            this._tsCancel.Name = "_tsCancel";
            this._tsCancel.Size = new System.Drawing.Size(20, 20);
            this._tsCancel.TabIndex = 61;
            this._tsCancel.TabStop = false;
            this._tsCancel.UseVisualStyleBackColor = true;
            this._tsCancel.Visible = false;
            this._tsCancel.Click += new System.EventHandler(this._tsCancel_Click);
            // 
            // _tsEdition
            // 
            this._tsEdition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._tsEdition.AutoSize = true;
            this._tsEdition.Location = new System.Drawing.Point(642, 73);
            this._tsEdition.Name = "_tsEdition";
            this._tsEdition.Size = new System.Drawing.Size(93, 13);
            this._tsEdition.TabIndex = 62;
            this._tsEdition.Text = "Community Edition";
            // 
            // _groupAll
            // 
            this._groupAll.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._groupAll.Controls.Add(this.panel1);
            this._groupAll.Controls.Add(this._llCreateSignature);
            this._groupAll.Controls.Add(this._groupGroups);
            this._groupAll.Controls.Add(this._llSynhcronizeNow);
            this._groupAll.Controls.Add(this.groupBox3);
            this._groupAll.Controls.Add(this._tsProgress);
            this._groupAll.Controls.Add(this._tsCancel);
            this._groupAll.Location = new System.Drawing.Point(0, 0);
            this._groupAll.MinimumSize = new System.Drawing.Size(768, 511);
            this._groupAll.Name = "_groupAll";
            this._groupAll.ParentForm = this;
            this._groupAll.Size = new System.Drawing.Size(768, 511);
            this._groupAll.TabIndex = 64;
            this._groupAll.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this._txtDomain);
            this.panel1.Controls.Add(this._tsTipp);
            this.panel1.Controls.Add(this._tsEdition);
            this.panel1.Controls.Add(this.lblDescription);
            this.panel1.Controls.Add(this._btnReloadGroups);
            this.panel1.Controls.Add(this._btnSettings);
            this.panel1.Controls.Add(this.lblHeader);
            this.panel1.Controls.Add(this._tsSettingMaster);
            this.panel1.Location = new System.Drawing.Point(6, 13);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(754, 93);
            this.panel1.TabIndex = 66;
            // 
            // _tsTipp
            // 
            this._tsTipp.Cursor = System.Windows.Forms.Cursors.Hand;
            this._tsTipp.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._tsTipp.FlatAppearance.BorderSize = 0;
            this._tsTipp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._tsTipp.Image = global::com.mivenia.telvoBex.Properties.Resources.Tips;
            this._tsTipp.Location = new System.Drawing.Point(7, 65);
            this._tsTipp.Name = "_tsTipp";
            this._tsTipp.Size = new System.Drawing.Size(20, 20);
            this._tsTipp.TabIndex = 65;
            this._tsTipp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._tsTipp.UseVisualStyleBackColor = true;
            this._tsTipp.Visible = false;
            this._tsTipp.Click += new System.EventHandler(this.OnTsTippClick);
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDescription.BackColor = System.Drawing.Color.White;
            this.lblDescription.Location = new System.Drawing.Point(39, 42);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(701, 35);
            this.lblDescription.TabIndex = 52;
            this.lblDescription.Text = "label5";
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.BackColor = System.Drawing.Color.White;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.Location = new System.Drawing.Point(12, 11);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(76, 25);
            this.lblHeader.TabIndex = 51;
            this.lblHeader.Text = "label5";
            // 
            // DlgAdsManager
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(807, 548);
            this.Controls.Add(this._groupAll);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgAdsManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "mivenia ADS Manager";
            this._groupGroups.ResumeLayout(false);
            this._groupGroups.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this._groupAll.ResumeLayout(false);
            this._groupAll.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

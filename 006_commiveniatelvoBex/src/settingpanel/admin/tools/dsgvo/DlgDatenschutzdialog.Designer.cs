namespace com.mivenia.telvoBex.settingpanel.admin.tools.dsgvo
{
    using com.mivenia.framework.common.ui;

    partial class DlgDatenschutzdialog
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgDatenschutzdialog));
            this._groupAll = new com.mivenia.framework.common.ui.XGroupBox();
            this._btnAccept = new System.Windows.Forms.Button();
            this._tsCancel = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnNewDocument = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._tsProgress = new System.Windows.Forms.ProgressBar();
            this._llCancelDelete = new System.Windows.Forms.LinkLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this._tsAnzahlMarkiert = new System.Windows.Forms.Label();
            this._tsTipp = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._lblEdition = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblHeader = new System.Windows.Forms.Label();
            this._btnSettings = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnLookup = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnReports = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnRefresh = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._groupData = new System.Windows.Forms.GroupBox();
            this._grpBetroffenePersonen = new System.Windows.Forms.GroupBox();
            this._llIrrelevantePersonenPflegen = new System.Windows.Forms.LinkLabel();
            this._chkSelectAllPersons = new System.Windows.Forms.CheckBox();
            this._comboBetroffenePerson = new System.Windows.Forms.ComboBox();
            this._lblErklaerender = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._iconDSGVOMenge = new System.Windows.Forms.PictureBox();
            this._txtCopyrightHinweis = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this._llRemoveEE = new System.Windows.Forms.LinkLabel();
            this._chkSpeicherungUndVerarbeitung = new System.Windows.Forms.CheckBox();
            this._chkPublishAll = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this._chkPublishIntern = new System.Windows.Forms.CheckBox();
            this._chkPublishSocialMedia = new System.Windows.Forms.CheckBox();
            this._chkPublishNewsletter = new System.Windows.Forms.CheckBox();
            this._chkPublishOnlineMedia = new System.Windows.Forms.CheckBox();
            this._chkPublishPrintMedia = new System.Windows.Forms.CheckBox();
            this._txtComment = new System.Windows.Forms.TextBox();
            this._chkComment = new System.Windows.Forms.CheckBox();
            this._chkWeitergabeAnDritte = new System.Windows.Forms.CheckBox();
            this._iconDSGVOConform = new System.Windows.Forms.PictureBox();
            this._iconDSGVOWarning = new System.Windows.Forms.PictureBox();
            this._iconDSGVOError = new System.Windows.Forms.PictureBox();
            this._grpPDF = new System.Windows.Forms.GroupBox();
            this._txtFormularDateiname = new System.Windows.Forms.Label();
            this._btnSaveFormularAs = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnLookupFormular = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnShowFormular = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnSelectUrheber = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnDeleteUrheber = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._txtUrheber = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this._btnOpenFormular = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnDeleteFormular = new com.mivenia.framework.common.ui.FramelessImageButton();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this._lblUngerenzteNutzung = new System.Windows.Forms.Label();
            this._llLeaveEndDateOpen = new System.Windows.Forms.LinkLabel();
            this._txtJahreVorbelegung = new System.Windows.Forms.TextBox();
            this._llDateOneYearFromStart = new System.Windows.Forms.LinkLabel();
            this._llDateOneYearFromToday = new System.Windows.Forms.LinkLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._dateFrom = new System.Windows.Forms.DateTimePicker();
            this._dateTo = new System.Windows.Forms.DateTimePicker();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this._lblIdxEve = new System.Windows.Forms.Label();
            this._llShowSchnittmenge = new System.Windows.Forms.LinkLabel();
            this.label6 = new System.Windows.Forms.Label();
            this._btnLastEVE = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnNextEVE = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnPrevEVE = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnFirstEVE = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._lblCountEVEProBild = new System.Windows.Forms.Label();
            this._groupImage = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._comboIdsMarkierterBilder = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this._cbLastInsertedDsgvo = new System.Windows.Forms.ComboBox();
            this._rdLastChange = new System.Windows.Forms.RadioButton();
            this._rdLastImport = new System.Windows.Forms.RadioButton();
            this._chkRestrictIdsToActionsByMe = new System.Windows.Forms.CheckBox();
            this._comboEveIdsMarkierterBilder = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this._comboIdsVonPerson = new System.Windows.Forms.ComboBox();
            this._comboPersonenMitEve = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this._imageViewerControl = new Atalasoft.Imaging.WinControls.WorkspaceViewer();
            this._txtEnterEveId = new System.Windows.Forms.TextBox();
            this._tsCurrentID = new System.Windows.Forms.LinkLabel();
            this._txtEnterImageId = new System.Windows.Forms.TextBox();
            this._chkForAllMarkedImages = new System.Windows.Forms.CheckBox();
            this._tsBildID = new System.Windows.Forms.LinkLabel();
            this._openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this._saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.process1 = new System.Diagnostics.Process();
            this.process2 = new System.Diagnostics.Process();
            this.process3 = new System.Diagnostics.Process();
            this._groupAll.SuspendLayout();
            this.panel1.SuspendLayout();
            this._groupData.SuspendLayout();
            this._grpBetroffenePersonen.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._iconDSGVOMenge)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._iconDSGVOConform)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._iconDSGVOWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._iconDSGVOError)).BeginInit();
            this._grpPDF.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this._groupImage.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // _groupAll
            // 
            this._groupAll.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._groupAll.Controls.Add(this._btnAccept);
            this._groupAll.Controls.Add(this._tsCancel);
            this._groupAll.Controls.Add(this._btnNewDocument);
            this._groupAll.Controls.Add(this._tsProgress);
            this._groupAll.Controls.Add(this._llCancelDelete);
            this._groupAll.Controls.Add(this.panel1);
            this._groupAll.Controls.Add(this._groupData);
            this._groupAll.Controls.Add(this._groupImage);
            this._groupAll.Controls.Add(this._txtEnterEveId);
            this._groupAll.Controls.Add(this._tsCurrentID);
            this._groupAll.Controls.Add(this._txtEnterImageId);
            this._groupAll.Controls.Add(this._chkForAllMarkedImages);
            this._groupAll.Controls.Add(this._tsBildID);
            this._groupAll.Location = new System.Drawing.Point(0, 0);
            this._groupAll.MinimumSize = new System.Drawing.Size(995, 650);
            this._groupAll.Name = "_groupAll";
            this._groupAll.ParentForm = this;
            this._groupAll.Size = new System.Drawing.Size(995, 650);
            this._groupAll.TabIndex = 64;
            this._groupAll.TabStop = false;
            // 
            // _btnAccept
            // 
            this._btnAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))); 
            this._btnAccept.Enabled = false;
            this._btnAccept.Location = new System.Drawing.Point(475, 618);
            this._btnAccept.Name = "_btnAccept";
            this._btnAccept.Size = new System.Drawing.Size(80, 23);
            this._btnAccept.TabIndex = 71;
            this._btnAccept.Text = "Übernehmen";
            this._btnAccept.UseVisualStyleBackColor = true;
            this._btnAccept.Click += new System.EventHandler(this.BtnAcceptClick);
            // 
            // _tsCancel
            // 
            this._tsCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))); 
            this._tsCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this._tsCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._tsCancel.FlatAppearance.BorderSize = 0;
            this._tsCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._tsCancel.Image = global::com.mivenia.telvoBex.Properties.Resources.cancel;
            this._tsCancel.Location = new System.Drawing.Point(162, 619);
            this._tsCancel.Name = "_tsCancel";
            this._tsCancel.Size = new System.Drawing.Size(20, 20);
            this._tsCancel.TabIndex = 75;
            this._tsCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._tsCancel.UseVisualStyleBackColor = true;
            this._tsCancel.Visible = false;
            this._tsCancel.Click += new System.EventHandler(this.TsCancelClick);
            // 
            // _btnNewDocument
            // 
            this._btnNewDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))); 
            this._btnNewDocument.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnNewDocument.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnNewDocument.FlatAppearance.BorderSize = 0;
            this._btnNewDocument.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnNewDocument.Image = global::com.mivenia.telvoBex.Properties.Resources.AddDocument;
            this._btnNewDocument.Location = new System.Drawing.Point(9, 619);
            this._btnNewDocument.Name = "_btnNewDocument";
            this._btnNewDocument.Size = new System.Drawing.Size(20, 20);
            this._btnNewDocument.TabIndex = 73;
            this._btnNewDocument.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnNewDocument.UseVisualStyleBackColor = true;
            this._btnNewDocument.Click += new System.EventHandler(this.BtnNewDocumentClick);
            // 
            // _tsProgress
            // 
            this._tsProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))); 
            this._tsProgress.Location = new System.Drawing.Point(29, 624);
            this._tsProgress.Name = "_tsProgress";
            this._tsProgress.Size = new System.Drawing.Size(133, 10);
            this._tsProgress.TabIndex = 74;
            this._tsProgress.Visible = false;
            // 
            // _llCancelDelete
            // 
            this._llCancelDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))); 
            this._llCancelDelete.AutoSize = true;
            this._llCancelDelete.Location = new System.Drawing.Point(182, 623);
            this._llCancelDelete.Name = "_llCancelDelete";
            this._llCancelDelete.Size = new System.Drawing.Size(102, 13);
            this._llCancelDelete.TabIndex = 72;
            this._llCancelDelete.TabStop = true;
            this._llCancelDelete.Text = "Löschen abbrechen";
            this._llCancelDelete.Visible = false;
            this._llCancelDelete.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlCancelDeleteClicked);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this._tsAnzahlMarkiert);
            this.panel1.Controls.Add(this._tsTipp);
            this.panel1.Controls.Add(this._lblEdition);
            this.panel1.Controls.Add(this.lblDescription);
            this.panel1.Controls.Add(this.lblHeader);
            this.panel1.Controls.Add(this._btnSettings);
            this.panel1.Controls.Add(this._btnLookup);
            this.panel1.Controls.Add(this._btnReports);
            this.panel1.Controls.Add(this._btnRefresh);
            this.panel1.Location = new System.Drawing.Point(2, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(987, 93);
            this.panel1.TabIndex = 67;
            // 
            // _tsAnzahlMarkiert
            // 
            this._tsAnzahlMarkiert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); 
            this._tsAnzahlMarkiert.AutoSize = true;
            this._tsAnzahlMarkiert.Location = new System.Drawing.Point(730, 69);
            this._tsAnzahlMarkiert.Name = "_tsAnzahlMarkiert";
            this._tsAnzahlMarkiert.Size = new System.Drawing.Size(97, 13);
            this._tsAnzahlMarkiert.TabIndex = 38;
            this._tsAnzahlMarkiert.Text = "markierte Bidler: 23";
            this._tsAnzahlMarkiert.Visible = false;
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
            this._tsTipp.TabIndex = 41;
            this._tsTipp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._tsTipp.UseVisualStyleBackColor = true;
            this._tsTipp.Visible = false;
            this._tsTipp.Click += new System.EventHandler(this.TsTippClick);
            // 
            // _lblEdition
            // 
            this._lblEdition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))); 
            this._lblEdition.Location = new System.Drawing.Point(811, 69);
            this._lblEdition.Name = "_lblEdition";
            this._lblEdition.Size = new System.Drawing.Size(160, 13);
            this._lblEdition.TabIndex = 53;
            this._lblEdition.Text = "Community Edition";
            this._lblEdition.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDescription.BackColor = System.Drawing.Color.White;
            this.lblDescription.Location = new System.Drawing.Point(39, 42);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(936, 40);
            this.lblDescription.TabIndex = 52;
            this.lblDescription.Text = "label5";
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.BackColor = System.Drawing.Color.White;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)))
; 
            this.lblHeader.Location = new System.Drawing.Point(12, 11);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(76, 25);
            this.lblHeader.TabIndex = 51;
            this.lblHeader.Text = "label5";
            // 
            // _btnSettings
            // 
            this._btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSettings.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnSettings.FlatAppearance.BorderSize = 0;
            this._btnSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSettings.Image = global::com.mivenia.telvoBex.Properties.Resources.Tools;
            this._btnSettings.Location = new System.Drawing.Point(951, 4);
            this._btnSettings.Name = "_btnSettings";
            this._btnSettings.Size = new System.Drawing.Size(20, 20);
            this._btnSettings.TabIndex = 42;
            this._btnSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnSettings.UseVisualStyleBackColor = true;
            this._btnSettings.Click += new System.EventHandler(this.BtnSettingsClick);
            // 
            // _btnLookup
            // 
            this._btnLookup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnLookup.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnLookup.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnLookup.FlatAppearance.BorderSize = 0;
            this._btnLookup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnLookup.Image = global::com.mivenia.telvoBex.Properties.Resources.Find;
            this._btnLookup.Location = new System.Drawing.Point(931, 4);
            this._btnLookup.Name = "_btnLookup";
            this._btnLookup.Size = new System.Drawing.Size(20, 20);
            this._btnLookup.TabIndex = 35;
            this._btnLookup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnLookup.UseVisualStyleBackColor = true;
            this._btnLookup.Click += new System.EventHandler(this.BtnLookupClick);
            // 
            // _btnReports
            // 
            this._btnReports.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnReports.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnReports.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnReports.FlatAppearance.BorderSize = 0;
            this._btnReports.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnReports.Image = global::com.mivenia.telvoBex.Properties.Resources.Messages_16;
            this._btnReports.Location = new System.Drawing.Point(911, 4);
            this._btnReports.Name = "_btnReports";
            this._btnReports.Size = new System.Drawing.Size(20, 20);
            this._btnReports.TabIndex = 20;
            this._btnReports.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnReports.UseVisualStyleBackColor = true;
            this._btnReports.Click += new System.EventHandler(this.BtnReportsClick);
            // 
            // _btnRefresh
            // 
            this._btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnRefresh.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnRefresh.FlatAppearance.BorderSize = 0;
            this._btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnRefresh.Image = global::com.mivenia.telvoBex.Properties.Resources.Refresh;
            this._btnRefresh.Location = new System.Drawing.Point(891, 4);
            this._btnRefresh.Name = "_btnRefresh";
            this._btnRefresh.Size = new System.Drawing.Size(20, 20);
            this._btnRefresh.TabIndex = 23;
            this._btnRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnRefresh.UseVisualStyleBackColor = true;
            this._btnRefresh.Click += new System.EventHandler(this.BtnRefreshClick);
            // 
            // _groupData
            // 
            this._groupData.Controls.Add(this._grpBetroffenePersonen);
            this._groupData.Controls.Add(this.groupBox1);
            this._groupData.Controls.Add(this._grpPDF);
            this._groupData.Controls.Add(this.groupBox4);
            this._groupData.Controls.Add(this.groupBox6);
            this._groupData.Location = new System.Drawing.Point(2, 124);
            this._groupData.Name = "_groupData";
            this._groupData.Size = new System.Drawing.Size(568, 489);
            this._groupData.TabIndex = 65;
            this._groupData.TabStop = false;
            // 
            // _grpBetroffenePersonen
            // 
            this._grpBetroffenePersonen.Controls.Add(this._llIrrelevantePersonenPflegen);
            this._grpBetroffenePersonen.Controls.Add(this._chkSelectAllPersons);
            this._grpBetroffenePersonen.Controls.Add(this._comboBetroffenePerson);
            this._grpBetroffenePersonen.Controls.Add(this._lblErklaerender);
            this._grpBetroffenePersonen.Location = new System.Drawing.Point(6, 11);
            this._grpBetroffenePersonen.Name = "_grpBetroffenePersonen";
            this._grpBetroffenePersonen.Size = new System.Drawing.Size(317, 84);
            this._grpBetroffenePersonen.TabIndex = 18;
            this._grpBetroffenePersonen.TabStop = false;
            this._grpBetroffenePersonen.Text = "Betroffene Personen";
            // 
            // _llIrrelevantePersonenPflegen
            // 
            this._llIrrelevantePersonenPflegen.AutoSize = true;
            this._llIrrelevantePersonenPflegen.Location = new System.Drawing.Point(7, 63);
            this._llIrrelevantePersonenPflegen.Name = "_llIrrelevantePersonenPflegen";
            this._llIrrelevantePersonenPflegen.Size = new System.Drawing.Size(234, 13);
            this._llIrrelevantePersonenPflegen.TabIndex = 33;
            this._llIrrelevantePersonenPflegen.TabStop = true;
            this._llIrrelevantePersonenPflegen.Text = "relevante Personen des aktuellen Bildes pflegen";
            this._llIrrelevantePersonenPflegen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlIrrelevantePersonenPflegenClicked);
            // 
            // _chkSelectAllPersons
            // 
            this._chkSelectAllPersons.AutoSize = true;
            this._chkSelectAllPersons.Location = new System.Drawing.Point(9, 43);
            this._chkSelectAllPersons.Name = "_chkSelectAllPersons";
            this._chkSelectAllPersons.Size = new System.Drawing.Size(153, 17);
            this._chkSelectAllPersons.TabIndex = 33;
            this._chkSelectAllPersons.TabStop = false;
            this._chkSelectAllPersons.Text = "allen betroffenen Personen";
            this._chkSelectAllPersons.UseVisualStyleBackColor = true;
            // 
            // _comboBetroffenePerson
            // 
            this._comboBetroffenePerson.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBetroffenePerson.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._comboBetroffenePerson.FormattingEnabled = true;
            this._comboBetroffenePerson.Location = new System.Drawing.Point(96, 17);
            this._comboBetroffenePerson.Name = "_comboBetroffenePerson";
            this._comboBetroffenePerson.Size = new System.Drawing.Size(153, 21);
            this._comboBetroffenePerson.Sorted = true;
            this._comboBetroffenePerson.TabIndex = 1;
            // 
            // _lblErklaerender
            // 
            this._lblErklaerender.AutoSize = true;
            this._lblErklaerender.Location = new System.Drawing.Point(7, 21);
            this._lblErklaerender.Name = "_lblErklaerender";
            this._lblErklaerender.Size = new System.Drawing.Size(86, 13);
            this._lblErklaerender.TabIndex = 0;
            this._lblErklaerender.Text = "Einwilligung von ";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._iconDSGVOMenge);
            this.groupBox1.Controls.Add(this._txtCopyrightHinweis);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this._llRemoveEE);
            this.groupBox1.Controls.Add(this._chkSpeicherungUndVerarbeitung);
            this.groupBox1.Controls.Add(this._chkPublishAll);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this._txtComment);
            this.groupBox1.Controls.Add(this._chkComment);
            this.groupBox1.Controls.Add(this._chkWeitergabeAnDritte);
            this.groupBox1.Controls.Add(this._iconDSGVOConform);
            this.groupBox1.Controls.Add(this._iconDSGVOWarning);
            this.groupBox1.Controls.Add(this._iconDSGVOError);
            this.groupBox1.Location = new System.Drawing.Point(6, 98);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(552, 239);
            this.groupBox1.TabIndex = 33;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Einwilligung für Verwendungszweck";
            // 
            // _iconDSGVOMenge
            // 
            this._iconDSGVOMenge.Cursor = System.Windows.Forms.Cursors.Hand;
            this._iconDSGVOMenge.Image = global::com.mivenia.telvoBex.Properties.Resources.DSGVO_blau;
            this._iconDSGVOMenge.Location = new System.Drawing.Point(440, 12);
            this._iconDSGVOMenge.Name = "_iconDSGVOMenge";
            this._iconDSGVOMenge.Size = new System.Drawing.Size(96, 89);
            this._iconDSGVOMenge.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage; 
            this._iconDSGVOMenge.TabIndex = 25;
            this._iconDSGVOMenge.TabStop = false;
            this._iconDSGVOMenge.Visible = false;
            this._iconDSGVOMenge.Click += new System.EventHandler(this._iconDSGVOMenge_Click);
            // 
            // _txtCopyrightHinweis
            // 
            this._txtCopyrightHinweis.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtCopyrightHinweis.Enabled = false;
            this._txtCopyrightHinweis.Location = new System.Drawing.Point(145, 107);
            this._txtCopyrightHinweis.Multiline = true;
            this._txtCopyrightHinweis.Name = "_txtCopyrightHinweis";
            this._txtCopyrightHinweis.Size = new System.Drawing.Size(391, 41);
            this._txtCopyrightHinweis.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(28, 126);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 13);
            this.label5.TabIndex = 20;
            this.label5.Text = "mit Copyright-Hinweis ";
            // 
            // _llRemoveEE
            // 
            this._llRemoveEE.AutoSize = true;
            this._llRemoveEE.Location = new System.Drawing.Point(220, 16);
            this._llRemoveEE.Name = "_llRemoveEE";
            this._llRemoveEE.Size = new System.Drawing.Size(110, 13);
            this._llRemoveEE.TabIndex = 19;
            this._llRemoveEE.TabStop = true;
            this._llRemoveEE.Text = "Einwilligung aufheben";
            this._llRemoveEE.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlRemoveEeClicked);
            // 
            // _chkSpeicherungUndVerarbeitung
            // 
            this._chkSpeicherungUndVerarbeitung.AutoSize = true;
            this._chkSpeicherungUndVerarbeitung.Location = new System.Drawing.Point(9, 150);
            this._chkSpeicherungUndVerarbeitung.Name = "_chkSpeicherungUndVerarbeitung";
            this._chkSpeicherungUndVerarbeitung.Size = new System.Drawing.Size(205, 17);
            this._chkSpeicherungUndVerarbeitung.TabIndex = 9;
            this._chkSpeicherungUndVerarbeitung.Text = "Digitale Speicherung und Bearbeitung";
            this._chkSpeicherungUndVerarbeitung.UseVisualStyleBackColor = true;
            // 
            // _chkPublishAll
            // 
            this._chkPublishAll.AutoSize = true;
            this._chkPublishAll.Location = new System.Drawing.Point(9, 27);
            this._chkPublishAll.Name = "_chkPublishAll";
            this._chkPublishAll.Size = new System.Drawing.Size(192, 17);
            this._chkPublishAll.TabIndex = 2;
            this._chkPublishAll.Text = "Einsatzgebiete zur Veröffentlichung";
            this._chkPublishAll.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this._chkPublishIntern);
            this.groupBox3.Controls.Add(this._chkPublishSocialMedia);
            this.groupBox3.Controls.Add(this._chkPublishNewsletter);
            this.groupBox3.Controls.Add(this._chkPublishOnlineMedia);
            this.groupBox3.Controls.Add(this._chkPublishPrintMedia);
            this.groupBox3.Location = new System.Drawing.Point(13, 30);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(317, 68);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            // 
            // _chkPublishIntern
            // 
            this._chkPublishIntern.AutoSize = true;
            this._chkPublishIntern.Location = new System.Drawing.Point(108, 41);
            this._chkPublishIntern.Name = "_chkPublishIntern";
            this._chkPublishIntern.Size = new System.Drawing.Size(77, 17);
            this._chkPublishIntern.TabIndex = 7;
            this._chkPublishIntern.Text = "Hausintern";
            this._chkPublishIntern.UseVisualStyleBackColor = true;
            // 
            // _chkPublishSocialMedia
            // 
            this._chkPublishSocialMedia.AutoSize = true;
            this._chkPublishSocialMedia.Location = new System.Drawing.Point(209, 23);
            this._chkPublishSocialMedia.Name = "_chkPublishSocialMedia";
            this._chkPublishSocialMedia.Size = new System.Drawing.Size(98, 17);
            this._chkPublishSocialMedia.TabIndex = 6;
            this._chkPublishSocialMedia.Text = "Soziale Medien";
            this._chkPublishSocialMedia.UseVisualStyleBackColor = true;
            // 
            // _chkPublishNewsletter
            // 
            this._chkPublishNewsletter.AutoSize = true;
            this._chkPublishNewsletter.Location = new System.Drawing.Point(16, 41);
            this._chkPublishNewsletter.Name = "_chkPublishNewsletter";
            this._chkPublishNewsletter.Size = new System.Drawing.Size(76, 17);
            this._chkPublishNewsletter.TabIndex = 4;
            this._chkPublishNewsletter.Text = "Newsletter";
            this._chkPublishNewsletter.UseVisualStyleBackColor = true;
            // 
            // _chkPublishOnlineMedia
            // 
            this._chkPublishOnlineMedia.AutoSize = true;
            this._chkPublishOnlineMedia.Location = new System.Drawing.Point(108, 23);
            this._chkPublishOnlineMedia.Name = "_chkPublishOnlineMedia";
            this._chkPublishOnlineMedia.Size = new System.Drawing.Size(94, 17);
            this._chkPublishOnlineMedia.TabIndex = 5;
            this._chkPublishOnlineMedia.Text = "Online Medien";
            this._chkPublishOnlineMedia.UseVisualStyleBackColor = true;
            // 
            // _chkPublishPrintMedia
            // 
            this._chkPublishPrintMedia.AutoSize = true;
            this._chkPublishPrintMedia.Location = new System.Drawing.Point(16, 23);
            this._chkPublishPrintMedia.Name = "_chkPublishPrintMedia";
            this._chkPublishPrintMedia.Size = new System.Drawing.Size(85, 17);
            this._chkPublishPrintMedia.TabIndex = 3;
            this._chkPublishPrintMedia.Text = "Print Medien";
            this._chkPublishPrintMedia.UseVisualStyleBackColor = true;
            // 
            // _txtComment
            // 
            this._txtComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtComment.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtComment.Enabled = false;
            this._txtComment.Location = new System.Drawing.Point(9, 190);
            this._txtComment.Multiline = true;
            this._txtComment.Name = "_txtComment";
            this._txtComment.Size = new System.Drawing.Size(532, 38);
            this._txtComment.TabIndex = 11;
            // 
            // _chkComment
            // 
            this._chkComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._chkComment.AutoSize = true;
            this._chkComment.Location = new System.Drawing.Point(9, 168);
            this._chkComment.Name = "_chkComment";
            this._chkComment.Size = new System.Drawing.Size(245, 17);
            this._chkComment.TabIndex = 10;
            this._chkComment.Text = "Zusatzkommentar (Hinweise und Ausschlüsse)";
            this._chkComment.UseVisualStyleBackColor = true;
            // 
            // _chkWeitergabeAnDritte
            // 
            this._chkWeitergabeAnDritte.AutoSize = true;
            this._chkWeitergabeAnDritte.Location = new System.Drawing.Point(9, 107);
            this._chkWeitergabeAnDritte.Name = "_chkWeitergabeAnDritte";
            this._chkWeitergabeAnDritte.Size = new System.Drawing.Size(124, 17);
            this._chkWeitergabeAnDritte.TabIndex = 7;
            this._chkWeitergabeAnDritte.Text = "Weitergabe an Dritte";
            this._chkWeitergabeAnDritte.UseVisualStyleBackColor = true;
            // 
            // _iconDSGVOConform
            // 
            this._iconDSGVOConform.Cursor = System.Windows.Forms.Cursors.Hand;
            this._iconDSGVOConform.Image = global::com.mivenia.telvoBex.Properties.Resources.DSGVO_gruen;
            this._iconDSGVOConform.Location = new System.Drawing.Point(440, 12);
            this._iconDSGVOConform.Name = "_iconDSGVOConform";
            this._iconDSGVOConform.Size = new System.Drawing.Size(96, 89);
            this._iconDSGVOConform.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage; 
            this._iconDSGVOConform.TabIndex = 24;
            this._iconDSGVOConform.TabStop = false;
            this._iconDSGVOConform.Visible = false;
            this._iconDSGVOConform.Click += new System.EventHandler(this.IconDsgvoConformClick);
            // 
            // _iconDSGVOWarning
            // 
            this._iconDSGVOWarning.Cursor = System.Windows.Forms.Cursors.Hand;
            this._iconDSGVOWarning.Image = global::com.mivenia.telvoBex.Properties.Resources.DSGVO_gelb;
            this._iconDSGVOWarning.Location = new System.Drawing.Point(440, 12);
            this._iconDSGVOWarning.Name = "_iconDSGVOWarning";
            this._iconDSGVOWarning.Size = new System.Drawing.Size(96, 89);
            this._iconDSGVOWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._iconDSGVOWarning.TabIndex = 23;
            this._iconDSGVOWarning.TabStop = false;
            this._iconDSGVOWarning.Visible = false;
            this._iconDSGVOWarning.Click += new System.EventHandler(this.IconDsgvoWarningClick);
            // 
            // _iconDSGVOError
            // 
            this._iconDSGVOError.Cursor = System.Windows.Forms.Cursors.Hand;
            this._iconDSGVOError.Image = global::com.mivenia.telvoBex.Properties.Resources.DSGVO_rot;
            this._iconDSGVOError.Location = new System.Drawing.Point(440, 12);
            this._iconDSGVOError.Name = "_iconDSGVOError";
            this._iconDSGVOError.Size = new System.Drawing.Size(96, 89);
            this._iconDSGVOError.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage; 
            this._iconDSGVOError.TabIndex = 22;
            this._iconDSGVOError.TabStop = false;
            this._iconDSGVOError.Click += new System.EventHandler(this.IconDsgvoErrorClick);
            // 
            // _grpPDF
            // 
            this._grpPDF.Controls.Add(this._txtFormularDateiname);
            this._grpPDF.Controls.Add(this._btnSaveFormularAs);
            this._grpPDF.Controls.Add(this._btnLookupFormular);
            this._grpPDF.Controls.Add(this._btnShowFormular);
            this._grpPDF.Controls.Add(this._btnSelectUrheber);
            this._grpPDF.Controls.Add(this._btnDeleteUrheber);
            this._grpPDF.Controls.Add(this._txtUrheber);
            this._grpPDF.Controls.Add(this.label3);
            this._grpPDF.Controls.Add(this._btnOpenFormular);
            this._grpPDF.Controls.Add(this._btnDeleteFormular);
            this._grpPDF.Controls.Add(this.label1);
            this._grpPDF.Location = new System.Drawing.Point(6, 415);
            this._grpPDF.Name = "_grpPDF";
            this._grpPDF.Size = new System.Drawing.Size(552, 71);
            this._grpPDF.TabIndex = 8;
            this._grpPDF.TabStop = false;
            this._grpPDF.Text = "Elektronische Einverständniserklärung der Einwilligung";
            // 
            // _txtFormularDateiname
            // 
            this._txtFormularDateiname.AutoEllipsis = true;
            this._txtFormularDateiname.Location = new System.Drawing.Point(105, 23);
            this._txtFormularDateiname.Name = "_txtFormularDateiname";
            this._txtFormularDateiname.Size = new System.Drawing.Size(215, 13);
            this._txtFormularDateiname.TabIndex = 20;
            // 
            // _btnSaveFormularAs
            // 
            this._btnSaveFormularAs.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSaveFormularAs.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnSaveFormularAs.FlatAppearance.BorderSize = 0;
            this._btnSaveFormularAs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSaveFormularAs.Image = global::com.mivenia.telvoBex.Properties.Resources.SaveAs;
            this._btnSaveFormularAs.Location = new System.Drawing.Point(396, 19);
            this._btnSaveFormularAs.Name = "_btnSaveFormularAs";
            this._btnSaveFormularAs.Size = new System.Drawing.Size(20, 20);
            this._btnSaveFormularAs.TabIndex = 19;
            this._btnSaveFormularAs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnSaveFormularAs.UseVisualStyleBackColor = true;
            this._btnSaveFormularAs.Visible = false;
            this._btnSaveFormularAs.Click += new System.EventHandler(this.BtnSaveFormularAsClick);
            // 
            // _btnLookupFormular
            // 
            this._btnLookupFormular.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnLookupFormular.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnLookupFormular.FlatAppearance.BorderSize = 0;
            this._btnLookupFormular.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnLookupFormular.Image = global::com.mivenia.telvoBex.Properties.Resources.dbimport_16;
            this._btnLookupFormular.Location = new System.Drawing.Point(356, 19);
            this._btnLookupFormular.Name = "_btnLookupFormular";
            this._btnLookupFormular.Size = new System.Drawing.Size(20, 20);
            this._btnLookupFormular.TabIndex = 18;
            this._btnLookupFormular.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnLookupFormular.UseVisualStyleBackColor = true;
            this._btnLookupFormular.Click += new System.EventHandler(this.BtnLookupFormularClick);
            // 
            // _btnShowFormular
            // 
            this._btnShowFormular.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnShowFormular.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnShowFormular.FlatAppearance.BorderSize = 0;
            this._btnShowFormular.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnShowFormular.Image = global::com.mivenia.telvoBex.Properties.Resources.querx;
            this._btnShowFormular.Location = new System.Drawing.Point(376, 19);
            this._btnShowFormular.Name = "_btnShowFormular";
            this._btnShowFormular.Size = new System.Drawing.Size(20, 20);
            this._btnShowFormular.TabIndex = 17;
            this._btnShowFormular.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnShowFormular.UseVisualStyleBackColor = true;
            this._btnShowFormular.Visible = false;
            this._btnShowFormular.Click += new System.EventHandler(this.BtnShowFormularClick);
            // 
            // _btnSelectUrheber
            // 
            this._btnSelectUrheber.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSelectUrheber.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnSelectUrheber.FlatAppearance.BorderSize = 0;
            this._btnSelectUrheber.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectUrheber.Image = global::com.mivenia.telvoBex.Properties.Resources.BusinessCardStack_16;
            this._btnSelectUrheber.Location = new System.Drawing.Point(336, 39);
            this._btnSelectUrheber.Name = "_btnSelectUrheber";
            this._btnSelectUrheber.Size = new System.Drawing.Size(20, 20);
            this._btnSelectUrheber.TabIndex = 15;
            this._btnSelectUrheber.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnSelectUrheber.UseVisualStyleBackColor = true;
            this._btnSelectUrheber.Click += new System.EventHandler(this.BtnSelectUrheberClick);
            // 
            // _btnDeleteUrheber
            // 
            this._btnDeleteUrheber.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnDeleteUrheber.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnDeleteUrheber.FlatAppearance.BorderSize = 0;
            this._btnDeleteUrheber.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnDeleteUrheber.Image = global::com.mivenia.telvoBex.Properties.Resources.cancel;
            this._btnDeleteUrheber.Location = new System.Drawing.Point(356, 38);
            this._btnDeleteUrheber.Name = "_btnDeleteUrheber";
            this._btnDeleteUrheber.Size = new System.Drawing.Size(20, 20);
            this._btnDeleteUrheber.TabIndex = 14;
            this._btnDeleteUrheber.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnDeleteUrheber.UseVisualStyleBackColor = true;
            this._btnDeleteUrheber.Visible = false;
            this._btnDeleteUrheber.Click += new System.EventHandler(this.BtnDeleteUrheberClick);
            // 
            // _txtUrheber
            // 
            this._txtUrheber.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this._txtUrheber.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this._txtUrheber.Cursor = System.Windows.Forms.Cursors.Hand;
            this._txtUrheber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._txtUrheber.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._txtUrheber.Location = new System.Drawing.Point(105, 38);
            this._txtUrheber.Name = "_txtUrheber";
            this._txtUrheber.Size = new System.Drawing.Size(212, 21);
            this._txtUrheber.Sorted = true;
            this._txtUrheber.TabIndex = 16;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Urheber / Partner";
            // 
            // _btnOpenFormular
            // 
            this._btnOpenFormular.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnOpenFormular.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnOpenFormular.FlatAppearance.BorderSize = 0;
            this._btnOpenFormular.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnOpenFormular.Image = global::com.mivenia.telvoBex.Properties.Resources.Openfile;
            this._btnOpenFormular.Location = new System.Drawing.Point(336, 19);
            this._btnOpenFormular.Name = "_btnOpenFormular";
            this._btnOpenFormular.Size = new System.Drawing.Size(20, 20);
            this._btnOpenFormular.TabIndex = 11;
            this._btnOpenFormular.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnOpenFormular.UseVisualStyleBackColor = true;
            this._btnOpenFormular.Click += new System.EventHandler(this.BtnOpenFormularClick);
            // 
            // _btnDeleteFormular
            // 
            this._btnDeleteFormular.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnDeleteFormular.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnDeleteFormular.FlatAppearance.BorderSize = 0;
            this._btnDeleteFormular.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnDeleteFormular.Image = global::com.mivenia.telvoBex.Properties.Resources.cancel;
            this._btnDeleteFormular.Location = new System.Drawing.Point(416, 19);
            this._btnDeleteFormular.Name = "_btnDeleteFormular";
            this._btnDeleteFormular.Size = new System.Drawing.Size(20, 20);
            this._btnDeleteFormular.TabIndex = 9;
            this._btnDeleteFormular.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnDeleteFormular.UseVisualStyleBackColor = true;
            this._btnDeleteFormular.Visible = false;
            this._btnDeleteFormular.Click += new System.EventHandler(this.BtnDeleteFormularClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Formulardatei";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this._lblUngerenzteNutzung);
            this.groupBox4.Controls.Add(this._llLeaveEndDateOpen);
            this.groupBox4.Controls.Add(this._txtJahreVorbelegung);
            this.groupBox4.Controls.Add(this._llDateOneYearFromStart);
            this.groupBox4.Controls.Add(this._llDateOneYearFromToday);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this._dateFrom);
            this.groupBox4.Controls.Add(this._dateTo);
            this.groupBox4.Location = new System.Drawing.Point(6, 341);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(552, 71);
            this.groupBox4.TabIndex = 12;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Gültigkeitszeitraum der Einwilligung";
            // 
            // _lblUngerenzteNutzung
            // 
            this._lblUngerenzteNutzung.BackColor = System.Drawing.SystemColors.Control;
            this._lblUngerenzteNutzung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)))
; 
            this._lblUngerenzteNutzung.Location = new System.Drawing.Point(14, 41);
            this._lblUngerenzteNutzung.Name = "_lblUngerenzteNutzung";
            this._lblUngerenzteNutzung.Size = new System.Drawing.Size(215, 22);
            this._lblUngerenzteNutzung.TabIndex = 22;
            this._lblUngerenzteNutzung.Text = "unbegrenzte Nutzung";
            this._lblUngerenzteNutzung.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._lblUngerenzteNutzung.Visible = false;
            // 
            // _llLeaveEndDateOpen
            // 
            this._llLeaveEndDateOpen.AutoSize = true;
            this._llLeaveEndDateOpen.Location = new System.Drawing.Point(258, 49);
            this._llLeaveEndDateOpen.Name = "_llLeaveEndDateOpen";
            this._llLeaveEndDateOpen.Size = new System.Drawing.Size(104, 13);
            this._llLeaveEndDateOpen.TabIndex = 21;
            this._llLeaveEndDateOpen.TabStop = true;
            this._llLeaveEndDateOpen.Text = "Zeitraum unbegrenzt";
            this._llLeaveEndDateOpen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLeaveEndDateOpenClicked);
            // 
            // _txtJahreVorbelegung
            // 
            this._txtJahreVorbelegung.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest; 
            this._txtJahreVorbelegung.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this._txtJahreVorbelegung.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtJahreVorbelegung.Location = new System.Drawing.Point(230, 17);
            this._txtJahreVorbelegung.Name = "_txtJahreVorbelegung";
            this._txtJahreVorbelegung.Size = new System.Drawing.Size(28, 13);
            this._txtJahreVorbelegung.TabIndex = 14;
            this._txtJahreVorbelegung.Text = "3";
            this._txtJahreVorbelegung.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // _llDateOneYearFromStart
            // 
            this._llDateOneYearFromStart.AutoSize = true;
            this._llDateOneYearFromStart.Location = new System.Drawing.Point(258, 32);
            this._llDateOneYearFromStart.Name = "_llDateOneYearFromStart";
            this._llDateOneYearFromStart.Size = new System.Drawing.Size(126, 13);
            this._llDateOneYearFromStart.TabIndex = 19;
            this._llDateOneYearFromStart.TabStop = true;
            this._llDateOneYearFromStart.Text = "Jahre ab Erteilungsdatum";
            this._llDateOneYearFromStart.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkDateOneYearFromStartClicked);
            // 
            // _llDateOneYearFromToday
            // 
            this._llDateOneYearFromToday.AutoSize = true;
            this._llDateOneYearFromToday.Location = new System.Drawing.Point(259, 17);
            this._llDateOneYearFromToday.Name = "_llDateOneYearFromToday";
            this._llDateOneYearFromToday.Size = new System.Drawing.Size(78, 13);
            this._llDateOneYearFromToday.TabIndex = 18;
            this._llDateOneYearFromToday.TabStop = true;
            this._llDateOneYearFromToday.Text = "Jahre ab heute";
            this._llDateOneYearFromToday.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkDateOneYearFromTodayClicked);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 13);
            this.label4.TabIndex = 17;
            this.label4.Text = "Ablaufdatum";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "Erteilungsdatum";
            // 
            // _dateFrom
            // 
            this._dateFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._dateFrom.Location = new System.Drawing.Point(102, 19);
            this._dateFrom.Name = "_dateFrom";
            this._dateFrom.Size = new System.Drawing.Size(110, 20);
            this._dateFrom.TabIndex = 12;
            // 
            // _dateTo
            // 
            this._dateTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._dateTo.Location = new System.Drawing.Point(102, 43);
            this._dateTo.Name = "_dateTo";
            this._dateTo.Size = new System.Drawing.Size(110, 20);
            this._dateTo.TabIndex = 13;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this._lblIdxEve);
            this.groupBox6.Controls.Add(this._llShowSchnittmenge);
            this.groupBox6.Controls.Add(this.label6);
            this.groupBox6.Controls.Add(this._btnLastEVE);
            this.groupBox6.Controls.Add(this._btnNextEVE);
            this.groupBox6.Controls.Add(this._btnPrevEVE);
            this.groupBox6.Controls.Add(this._btnFirstEVE);
            this.groupBox6.Controls.Add(this._lblCountEVEProBild);
            this.groupBox6.Location = new System.Drawing.Point(334, 11);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(224, 84);
            this.groupBox6.TabIndex = 19;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Einverständniserklärungen";
            // 
            // _lblIdxEve
            // 
            this._lblIdxEve.Location = new System.Drawing.Point(107, 63);
            this._lblIdxEve.Name = "_lblIdxEve";
            this._lblIdxEve.Size = new System.Drawing.Size(19, 13);
            this._lblIdxEve.TabIndex = 28;
            this._lblIdxEve.Text = "-";
            this._lblIdxEve.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _llShowSchnittmenge
            // 
            this._llShowSchnittmenge.AutoSize = true;
            this._llShowSchnittmenge.Location = new System.Drawing.Point(7, 42);
            this._llShowSchnittmenge.Name = "_llShowSchnittmenge";
            this._llShowSchnittmenge.Size = new System.Drawing.Size(166, 13);
            this._llShowSchnittmenge.TabIndex = 33;
            this._llShowSchnittmenge.TabStop = true;
            this._llShowSchnittmenge.Text = "effektive Einverständnis anzeigen";
            this._llShowSchnittmenge.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlShowSchnittmengeClicked);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 63);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(58, 13);
            this.label6.TabIndex = 26;
            this.label6.Text = "Navigation";
            // 
            // _btnLastEVE
            // 
            this._btnLastEVE.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnLastEVE.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnLastEVE.FlatAppearance.BorderSize = 0;
            this._btnLastEVE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnLastEVE.Image = global::com.mivenia.telvoBex.Properties.Resources.last;
            this._btnLastEVE.Location = new System.Drawing.Point(148, 59);
            this._btnLastEVE.Name = "_btnLastEVE";
            this._btnLastEVE.Size = new System.Drawing.Size(20, 20);
            this._btnLastEVE.TabIndex = 33;
            this._btnLastEVE.TabStop = false;
            this._btnLastEVE.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnLastEVE.UseVisualStyleBackColor = true;
            this._btnLastEVE.Click += new System.EventHandler(this.BtnLastEveClick);
            // 
            // _btnNextEVE
            // 
            this._btnNextEVE.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnNextEVE.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnNextEVE.FlatAppearance.BorderSize = 0;
            this._btnNextEVE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnNextEVE.Image = global::com.mivenia.telvoBex.Properties.Resources.next;
            this._btnNextEVE.Location = new System.Drawing.Point(127, 59);
            this._btnNextEVE.Name = "_btnNextEVE";
            this._btnNextEVE.Size = new System.Drawing.Size(20, 20);
            this._btnNextEVE.TabIndex = 33;
            this._btnNextEVE.TabStop = false;
            this._btnNextEVE.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnNextEVE.UseVisualStyleBackColor = true;
            this._btnNextEVE.Click += new System.EventHandler(this.BtnNextEveClick);
            // 
            // _btnPrevEVE
            // 
            this._btnPrevEVE.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnPrevEVE.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnPrevEVE.FlatAppearance.BorderSize = 0;
            this._btnPrevEVE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnPrevEVE.Image = global::com.mivenia.telvoBex.Properties.Resources.prev;
            this._btnPrevEVE.Location = new System.Drawing.Point(86, 59);
            this._btnPrevEVE.Name = "_btnPrevEVE";
            this._btnPrevEVE.Size = new System.Drawing.Size(20, 20);
            this._btnPrevEVE.TabIndex = 33;
            this._btnPrevEVE.TabStop = false;
            this._btnPrevEVE.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnPrevEVE.UseVisualStyleBackColor = true;
            this._btnPrevEVE.Click += new System.EventHandler(this.BtnPrevEveClick);
            // 
            // _btnFirstEVE
            // 
            this._btnFirstEVE.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnFirstEVE.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnFirstEVE.FlatAppearance.BorderSize = 0;
            this._btnFirstEVE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnFirstEVE.Image = global::com.mivenia.telvoBex.Properties.Resources.first;
            this._btnFirstEVE.Location = new System.Drawing.Point(65, 59);
            this._btnFirstEVE.Name = "_btnFirstEVE";
            this._btnFirstEVE.Size = new System.Drawing.Size(20, 20);
            this._btnFirstEVE.TabIndex = 33;
            this._btnFirstEVE.TabStop = false;
            this._btnFirstEVE.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnFirstEVE.UseVisualStyleBackColor = true;
            this._btnFirstEVE.Click += new System.EventHandler(this.BtnFirstEveClick);
            // 
            // _lblCountEVEProBild
            // 
            this._lblCountEVEProBild.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lblCountEVEProBild.AutoSize = true;
            this._lblCountEVEProBild.Location = new System.Drawing.Point(7, 21);
            this._lblCountEVEProBild.Name = "_lblCountEVEProBild";
            this._lblCountEVEProBild.Size = new System.Drawing.Size(119, 13);
            this._lblCountEVEProBild.TabIndex = 1;
            this._lblCountEVEProBild.Text = "Einwilligungen zum Bild:";
            // 
            // _groupImage
            // 
            this._groupImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._groupImage.Controls.Add(this.groupBox2);
            this._groupImage.Controls.Add(this._imageViewerControl);
            this._groupImage.Location = new System.Drawing.Point(577, 124);
            this._groupImage.Name = "_groupImage";
            this._groupImage.Size = new System.Drawing.Size(412, 517);
            this._groupImage.TabIndex = 70;
            this._groupImage.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this._comboIdsMarkierterBilder);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this._cbLastInsertedDsgvo);
            this.groupBox2.Controls.Add(this._rdLastChange);
            this.groupBox2.Controls.Add(this._rdLastImport);
            this.groupBox2.Controls.Add(this._chkRestrictIdsToActionsByMe);
            this.groupBox2.Controls.Add(this._comboEveIdsMarkierterBilder);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this._comboIdsVonPerson);
            this.groupBox2.Controls.Add(this._comboPersonenMitEve);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Location = new System.Drawing.Point(6, 11);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(391, 166);
            this.groupBox2.TabIndex = 42;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Navigation zu Einverständnissen und markierten Bildern";
            // 
            // _comboIdsMarkierterBilder
            // 
            this._comboIdsMarkierterBilder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboIdsMarkierterBilder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._comboIdsMarkierterBilder.FormattingEnabled = true;
            this._comboIdsMarkierterBilder.Location = new System.Drawing.Point(276, 130);
            this._comboIdsMarkierterBilder.Name = "_comboIdsMarkierterBilder";
            this._comboIdsMarkierterBilder.Size = new System.Drawing.Size(59, 21);
            this._comboIdsMarkierterBilder.TabIndex = 99;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(194, 134);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(79, 13);
            this.label9.TabIndex = 98;
            this.label9.Text = "markierte Bilder";
            // 
            // _cbLastInsertedDsgvo
            // 
            this._cbLastInsertedDsgvo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbLastInsertedDsgvo.FormattingEnabled = true;
            this._cbLastInsertedDsgvo.Location = new System.Drawing.Point(276, 71);
            this._cbLastInsertedDsgvo.Name = "_cbLastInsertedDsgvo";
            this._cbLastInsertedDsgvo.Size = new System.Drawing.Size(59, 21);
            this._cbLastInsertedDsgvo.TabIndex = 97;
            // 
            // _rdLastChange
            // 
            this._rdLastChange.AutoSize = true;
            this._rdLastChange.Location = new System.Drawing.Point(173, 73);
            this._rdLastChange.Name = "_rdLastChange";
            this._rdLastChange.Size = new System.Drawing.Size(100, 17);
            this._rdLastChange.TabIndex = 96;
            this._rdLastChange.Text = "zuletzt geändert";
            this._rdLastChange.UseVisualStyleBackColor = true;
            // 
            // _rdLastImport
            // 
            this._rdLastImport.AutoSize = true;
            this._rdLastImport.Checked = true;
            this._rdLastImport.Location = new System.Drawing.Point(73, 73);
            this._rdLastImport.Name = "_rdLastImport";
            this._rdLastImport.Size = new System.Drawing.Size(100, 17);
            this._rdLastImport.TabIndex = 95;
            this._rdLastImport.TabStop = true;
            this._rdLastImport.Text = "zuletzt importiert";
            this._rdLastImport.UseVisualStyleBackColor = true;
            this._rdLastImport.CheckedChanged += new System.EventHandler(this.RdLastChangeCheckedChanged);
            // 
            // _chkRestrictIdsToActionsByMe
            // 
            this._chkRestrictIdsToActionsByMe.AutoSize = true;
            this._chkRestrictIdsToActionsByMe.Location = new System.Drawing.Point(13, 73);
            this._chkRestrictIdsToActionsByMe.Name = "_chkRestrictIdsToActionsByMe";
            this._chkRestrictIdsToActionsByMe.Size = new System.Drawing.Size(60, 17);
            this._chkRestrictIdsToActionsByMe.TabIndex = 94;
            this._chkRestrictIdsToActionsByMe.Text = "von mir";
            this._chkRestrictIdsToActionsByMe.UseVisualStyleBackColor = true;
            // 
            // _comboEveIdsMarkierterBilder
            // 
            this._comboEveIdsMarkierterBilder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboEveIdsMarkierterBilder.Enabled = false;
            this._comboEveIdsMarkierterBilder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._comboEveIdsMarkierterBilder.FormattingEnabled = true;
            this._comboEveIdsMarkierterBilder.Location = new System.Drawing.Point(276, 101);
            this._comboEveIdsMarkierterBilder.Name = "_comboEveIdsMarkierterBilder";
            this._comboEveIdsMarkierterBilder.Size = new System.Drawing.Size(59, 21);
            this._comboEveIdsMarkierterBilder.TabIndex = 8;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(131, 105);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(142, 13);
            this.label8.TabIndex = 7;
            this.label8.Text = "Erklärungen markierter Bilder";
            // 
            // _comboIdsVonPerson
            // 
            this._comboIdsVonPerson.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboIdsVonPerson.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._comboIdsVonPerson.FormattingEnabled = true;
            this._comboIdsVonPerson.Location = new System.Drawing.Point(276, 41);
            this._comboIdsVonPerson.Name = "_comboIdsVonPerson";
            this._comboIdsVonPerson.Size = new System.Drawing.Size(59, 21);
            this._comboIdsVonPerson.TabIndex = 4;
            this._comboIdsVonPerson.Visible = false;
            // 
            // _comboPersonenMitEve
            // 
            this._comboPersonenMitEve.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboPersonenMitEve.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._comboPersonenMitEve.FormattingEnabled = true;
            this._comboPersonenMitEve.Location = new System.Drawing.Point(13, 41);
            this._comboPersonenMitEve.Name = "_comboPersonenMitEve";
            this._comboPersonenMitEve.Size = new System.Drawing.Size(260, 21);
            this._comboPersonenMitEve.Sorted = true;
            this._comboPersonenMitEve.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(13, 25);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(103, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "betroffene Personen";
            // 
            // _imageViewerControl
            // 
            this._imageViewerControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._imageViewerControl.AutoZoom = Atalasoft.Imaging.WinControls.AutoZoomMode.BestFit;
            this._imageViewerControl.Centered = true;
            this._imageViewerControl.DisplayProfile = null;
            this._imageViewerControl.Location = new System.Drawing.Point(9, 183);
            this._imageViewerControl.Magnifier.BackColor = System.Drawing.Color.White;
            this._imageViewerControl.Magnifier.BorderColor = System.Drawing.Color.Black;
            this._imageViewerControl.Magnifier.Size = new System.Drawing.Size(100, 100);
            this._imageViewerControl.Name = "_imageViewerControl";
            this._imageViewerControl.OutputProfile = null;
            this._imageViewerControl.Selection = null;
            this._imageViewerControl.Size = new System.Drawing.Size(391, 328);
            this._imageViewerControl.TabIndex = 16;
            this._imageViewerControl.Tag = "no_suspension";
            // 
            // _txtEnterEveId
            // 
            this._txtEnterEveId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtEnterEveId.Location = new System.Drawing.Point(337, 109);
            this._txtEnterEveId.Name = "_txtEnterEveId";
            this._txtEnterEveId.Size = new System.Drawing.Size(58, 13);
            this._txtEnterEveId.TabIndex = 69;
            this._txtEnterEveId.Visible = false;
            // 
            // _tsCurrentID
            // 
            this._tsCurrentID.AutoSize = true;
            this._tsCurrentID.Location = new System.Drawing.Point(163, 109);
            this._tsCurrentID.Name = "_tsCurrentID";
            this._tsCurrentID.Size = new System.Drawing.Size(137, 13);
            this._tsCurrentID.TabIndex = 68;
            this._tsCurrentID.TabStop = true;
            this._tsCurrentID.Text = "Einverständniserklärung ID:";
            this._tsCurrentID.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.TsCurrentIdLinkClicked);
            // 
            // _txtEnterImageId
            // 
            this._txtEnterImageId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtEnterImageId.Location = new System.Drawing.Point(81, 109);
            this._txtEnterImageId.Name = "_txtEnterImageId";
            this._txtEnterImageId.Size = new System.Drawing.Size(58, 13);
            this._txtEnterImageId.TabIndex = 64;
            this._txtEnterImageId.Visible = false;
            // 
            // _chkForAllMarkedImages
            // 
            this._chkForAllMarkedImages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))); 
            this._chkForAllMarkedImages.AutoSize = true;
            this._chkForAllMarkedImages.Location = new System.Drawing.Point(298, 621);
            this._chkForAllMarkedImages.Name = "_chkForAllMarkedImages";
            this._chkForAllMarkedImages.Size = new System.Drawing.Size(169, 17);
            this._chkForAllMarkedImages.TabIndex = 17;
            this._chkForAllMarkedImages.Text = "auf markierte Bilder anwenden";
            this._chkForAllMarkedImages.UseVisualStyleBackColor = true;
            this._chkForAllMarkedImages.Visible = false;
            // 
            // _tsBildID
            // 
            this._tsBildID.AutoSize = true;
            this._tsBildID.Location = new System.Drawing.Point(6, 109);
            this._tsBildID.Name = "_tsBildID";
            this._tsBildID.Size = new System.Drawing.Size(41, 13);
            this._tsBildID.TabIndex = 23;
            this._tsBildID.TabStop = true;
            this._tsBildID.Text = "Bild ID:";
            this._tsBildID.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.TsBildIdLinkClicked);
            // 
            // _openFileDialog
            // 
            this._openFileDialog.FileName = "openFileDialog1";
            // 
            // process1
            // 
            this.process1.StartInfo.Domain = "";
            this.process1.StartInfo.LoadUserProfile = false;
            this.process1.StartInfo.Password = null;
            this.process1.StartInfo.StandardErrorEncoding = null;
            this.process1.StartInfo.StandardOutputEncoding = null;
            this.process1.StartInfo.UserName = "";
            this.process1.SynchronizingObject = this;
            // 
            // process2
            // 
            this.process2.StartInfo.Domain = "";
            this.process2.StartInfo.LoadUserProfile = false;
            this.process2.StartInfo.Password = null;
            this.process2.StartInfo.StandardErrorEncoding = null;
            this.process2.StartInfo.StandardOutputEncoding = null;
            this.process2.StartInfo.UserName = "";
            this.process2.SynchronizingObject = this;
            // 
            // process3
            // 
            this.process3.StartInfo.Domain = "";
            this.process3.StartInfo.LoadUserProfile = false;
            this.process3.StartInfo.Password = null;
            this.process3.StartInfo.StandardErrorEncoding = null;
            this.process3.StartInfo.StandardOutputEncoding = null;
            this.process3.StartInfo.UserName = "";
            this.process3.SynchronizingObject = this;
            // 
            // DlgDatenschutzdialog
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1001, 656);
            this.Controls.Add(this._groupAll);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgDatenschutzdialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DSGVO - Einverständniserklärung [23]";
            this._groupAll.ResumeLayout(false);
            this._groupAll.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this._groupData.ResumeLayout(false);
            this._grpBetroffenePersonen.ResumeLayout(false);
            this._grpBetroffenePersonen.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._iconDSGVOMenge)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._iconDSGVOConform)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._iconDSGVOWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._iconDSGVOError)).EndInit();
            this._grpPDF.ResumeLayout(false);
            this._grpPDF.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this._groupImage.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

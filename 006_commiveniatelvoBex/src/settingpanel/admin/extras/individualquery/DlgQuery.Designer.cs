namespace com.mivenia.telvoBex.settingpanel.admin.extras.individualquery
{
    public partial class DlgQuery : com.mivenia.telvoBex.settingpanel.@base.SettingPanelBase
    {

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgQuery));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.structureQueryFileInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this._groupAll = new com.mivenia.framework.common.ui.XGroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this._tsMarkiert = new System.Windows.Forms.Label();
            this._tsTipp = new com.mivenia.framework.common.ui.FramelessImageButton();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblHeader = new System.Windows.Forms.Label();
            this._btnNewQuery = new System.Windows.Forms.Button();
            this._btnRefreshMarked = new System.Windows.Forms.Button();
            this._btnAddQuery = new System.Windows.Forms.Button();
            this._btnCopy = new System.Windows.Forms.Button();
            this._btnClearMarks = new System.Windows.Forms.Button();
            this._btnClearResults = new System.Windows.Forms.Button();
            this.tabOverview = new System.Windows.Forms.TabControl();
            this.tabPageQuery = new System.Windows.Forms.TabPage();
            this.tabQuery = new System.Windows.Forms.TabControl();
            this.tabEinlesen = new System.Windows.Forms.TabPage();
            this._btnAbfrageEinlesen = new com.mivenia.framework.common.ui.FramelessImageButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButtonUseRemoteFile = new System.Windows.Forms.RadioButton();
            this.radioButtonUseLocalFile = new System.Windows.Forms.RadioButton();
            this.groupRemoteFileAccessParameters = new System.Windows.Forms.GroupBox();
            this._btnSucheBegriff = new System.Windows.Forms.PictureBox();
            this._panelSuchBegriffWarning = new System.Windows.Forms.Panel();
            this.lblCountCurrentView = new System.Windows.Forms.Label();
            this.lblCountSDs = new System.Windows.Forms.Label();
            this._btnRefreshClient = new System.Windows.Forms.PictureBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.authorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.datePublishedDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._btnFilter = new System.Windows.Forms.PictureBox();
            this._panelFilterWarning = new System.Windows.Forms.Panel();
            this.tabAnfrage = new System.Windows.Forms.TabPage();
            this._btnBereitstellen = new System.Windows.Forms.Button();
            this._chkAbfrage = new System.Windows.Forms.CheckBox();
            this._chkBoxNewFile = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this._txtBeschreibung = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._txtUserInput = new System.Windows.Forms.TextBox();
            this._cbStatements = new com.mivenia.framework.common.ui.ComboBoxCommitable();
            this._btnClearSQL = new System.Windows.Forms.Button();
            this._btnGenerate = new System.Windows.Forms.Button();
            this._btnSaveQuery = new System.Windows.Forms.Button();
            this.tabParameter = new System.Windows.Forms.TabPage();
            this._btnSelectKameraModels = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnSelectKameramarken = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnSelectClassicUser = new com.mivenia.framework.common.ui.FramelessImageButton();
            this.framelessImageButton1 = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnSelectSichtbarkeitsgruppen = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnSelectPersonen = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnSelectOrte = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnSelectKategorien = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnSelectWorte = new com.mivenia.framework.common.ui.FramelessImageButton();
            this.btnClearParams = new System.Windows.Forms.Button();
            this._lblQueryBeschreibung = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblParam1 = new System.Windows.Forms.Label();
            this.txtParam1 = new com.mivenia.framework.common.ui.XTextBox();
            this.txtParam9 = new com.mivenia.framework.common.ui.XTextBox();
            this.lblParam9 = new System.Windows.Forms.Label();
            this.txtParam8 = new com.mivenia.framework.common.ui.XTextBox();
            this.lblParam2 = new System.Windows.Forms.Label();
            this.txtParam7 = new com.mivenia.framework.common.ui.XTextBox();
            this.txtParam2 = new com.mivenia.framework.common.ui.XTextBox();
            this.txtParam6 = new com.mivenia.framework.common.ui.XTextBox();
            this.lblParam8 = new System.Windows.Forms.Label();
            this.txtParam5 = new com.mivenia.framework.common.ui.XTextBox();
            this.lblParam3 = new System.Windows.Forms.Label();
            this.txtParam4 = new com.mivenia.framework.common.ui.XTextBox();
            this.lblParam4 = new System.Windows.Forms.Label();
            this.txtParam3 = new com.mivenia.framework.common.ui.XTextBox();
            this.lblParam7 = new System.Windows.Forms.Label();
            this.lblParam5 = new System.Windows.Forms.Label();
            this.lblParam6 = new System.Windows.Forms.Label();
            this._btnParameterEinsetzen = new System.Windows.Forms.Button();
            this.tabGenerat = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.txtAnfrage = new System.Windows.Forms.TextBox();
            this._chkKeepMarks = new System.Windows.Forms.CheckBox();
            this._btnExecute = new System.Windows.Forms.Button();
            this.tabErgebnis = new System.Windows.Forms.TabPage();
            this._btnNeueParameterEingeben = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnExportResult = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this._txtResult = new System.Windows.Forms.TextBox();
            this.tabPageGrafical = new System.Windows.Forms.TabPage();
            this.panelDialog = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.structureQueryFileInfoBindingSource)).BeginInit();
            this._groupAll.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabOverview.SuspendLayout();
            this.tabPageQuery.SuspendLayout();
            this.tabQuery.SuspendLayout();
            this.tabEinlesen.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupRemoteFileAccessParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._btnSucheBegriff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnRefreshClient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnFilter)).BeginInit();
            this.tabAnfrage.SuspendLayout();
            this.tabParameter.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabGenerat.SuspendLayout();
            this.tabErgebnis.SuspendLayout();
            this.tabPageGrafical.SuspendLayout();
            this.SuspendLayout();
            // 
            // structureQueryFileInfoBindingSource
            // 
            this.structureQueryFileInfoBindingSource.DataSource = typeof(com.mivenia.telvoBex.queryservice.StructureQueryFileInfo);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Schlagwort.jpg");
            this.imageList1.Images.SetKeyName(1, "Kategorie.jpg");
            this.imageList1.Images.SetKeyName(2, "Ort.jpg");
            this.imageList1.Images.SetKeyName(3, "Person.jpg");
            // 
            // _groupAll
            // 
            this._groupAll.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._groupAll.Controls.Add(this.panel1);
            this._groupAll.Controls.Add(this.tabOverview);
            this._groupAll.Location = new System.Drawing.Point(0, 0);
            this._groupAll.MinimumSize = new System.Drawing.Size(884, 532);
            this._groupAll.Name = "_groupAll";
            this._groupAll.ParentForm = this;
            this._groupAll.Size = new System.Drawing.Size(884, 532);
            this._groupAll.TabIndex = 64;
            this._groupAll.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this._tsMarkiert);
            this.panel1.Controls.Add(this._tsTipp);
            this.panel1.Controls.Add(this.lblDescription);
            this.panel1.Controls.Add(this.lblHeader);
            this.panel1.Controls.Add(this._btnNewQuery);
            this.panel1.Controls.Add(this._btnRefreshMarked);
            this.panel1.Controls.Add(this._btnAddQuery);
            this.panel1.Controls.Add(this._btnCopy);
            this.panel1.Controls.Add(this._btnClearMarks);
            this.panel1.Controls.Add(this._btnClearResults);
            this.panel1.Location = new System.Drawing.Point(6, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(871, 93);
            this.panel1.TabIndex = 64;
            // 
            // _tsMarkiert
            // 
            this._tsMarkiert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._tsMarkiert.AutoSize = true;
            this._tsMarkiert.Location = new System.Drawing.Point(736, 71);
            this._tsMarkiert.Name = "_tsMarkiert";
            this._tsMarkiert.Size = new System.Drawing.Size(97, 13);
            this._tsMarkiert.TabIndex = 64;
            this._tsMarkiert.Text = "Anzahl markiert: 23";
            this._tsMarkiert.Visible = false;
            // 
            // _tsTipp
            // 
            this._tsTipp.Cursor = System.Windows.Forms.Cursors.Hand;
            this._tsTipp.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._tsTipp.FlatAppearance.BorderSize = 0;
            this._tsTipp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._tsTipp.Image = global::com.mivenia.telvoBex.Properties.Resources.Tips;
            this._tsTipp.Location = new System.Drawing.Point(9, 67);
            this._tsTipp.Name = "_tsTipp";
            this._tsTipp.Size = new System.Drawing.Size(20, 20);
            this._tsTipp.TabIndex = 76;
            this._tsTipp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._tsTipp.UseVisualStyleBackColor = true;
            this._tsTipp.Visible = false;
            this._tsTipp.Click += new System.EventHandler(this.OnTippClick);
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDescription.BackColor = System.Drawing.Color.White;
            this.lblDescription.Location = new System.Drawing.Point(39, 42);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(776, 40);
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
            // _btnNewQuery
            // 
            this._btnNewQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnNewQuery.FlatAppearance.BorderSize = 0;
            this._btnNewQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnNewQuery.Image = global::com.mivenia.telvoBex.Properties.Resources.neu;
            this._btnNewQuery.Location = new System.Drawing.Point(743, 3);
            this._btnNewQuery.Name = "_btnNewQuery";
            this._btnNewQuery.Size = new System.Drawing.Size(26, 23);
            this._btnNewQuery.TabIndex = 59;
            this._btnNewQuery.TabStop = false;
            this._btnNewQuery.UseVisualStyleBackColor = true;
            this._btnNewQuery.Click += new System.EventHandler(this.BtnNewQueryClick);
            // 
            // _btnRefreshMarked
            // 
            this._btnRefreshMarked.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnRefreshMarked.FlatAppearance.BorderSize = 0;
            this._btnRefreshMarked.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnRefreshMarked.Image = global::com.mivenia.telvoBex.Properties.Resources.Refresh;
            this._btnRefreshMarked.Location = new System.Drawing.Point(838, 3);
            this._btnRefreshMarked.Name = "_btnRefreshMarked";
            this._btnRefreshMarked.Size = new System.Drawing.Size(26, 23);
            this._btnRefreshMarked.TabIndex = 54;
            this._btnRefreshMarked.TabStop = false;
            this._btnRefreshMarked.UseVisualStyleBackColor = true;
            this._btnRefreshMarked.Click += new System.EventHandler(this.BtnRefreshMarkedClick);
            // 
            // _btnAddQuery
            // 
            this._btnAddQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnAddQuery.FlatAppearance.BorderSize = 0;
            this._btnAddQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnAddQuery.Image = global::com.mivenia.telvoBex.Properties.Resources.plus_16;
            this._btnAddQuery.Location = new System.Drawing.Point(769, 3);
            this._btnAddQuery.Name = "_btnAddQuery";
            this._btnAddQuery.Size = new System.Drawing.Size(26, 23);
            this._btnAddQuery.TabIndex = 58;
            this._btnAddQuery.TabStop = false;
            this._btnAddQuery.UseVisualStyleBackColor = true;
            this._btnAddQuery.Click += new System.EventHandler(this.BtnAddQueryClick);
            // 
            // _btnCopy
            // 
            this._btnCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCopy.Enabled = false;
            this._btnCopy.FlatAppearance.BorderSize = 0;
            this._btnCopy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCopy.Image = global::com.mivenia.telvoBex.Properties.Resources.Copy;
            this._btnCopy.Location = new System.Drawing.Point(816, 3);
            this._btnCopy.Name = "_btnCopy";
            this._btnCopy.Size = new System.Drawing.Size(26, 23);
            this._btnCopy.TabIndex = 53;
            this._btnCopy.TabStop = false;
            this._btnCopy.UseVisualStyleBackColor = true;
            this._btnCopy.Click += new System.EventHandler(this.BntCopyClick);
            // 
            // _btnClearMarks
            // 
            this._btnClearMarks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnClearMarks.FlatAppearance.BorderSize = 0;
            this._btnClearMarks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnClearMarks.Image = global::com.mivenia.telvoBex.Properties.Resources.Clearmarks;
            this._btnClearMarks.Location = new System.Drawing.Point(838, 66);
            this._btnClearMarks.Name = "_btnClearMarks";
            this._btnClearMarks.Size = new System.Drawing.Size(26, 23);
            this._btnClearMarks.TabIndex = 57;
            this._btnClearMarks.TabStop = false;
            this._btnClearMarks.UseVisualStyleBackColor = true;
            this._btnClearMarks.Click += new System.EventHandler(this.BtnClearMarksClick);
            // 
            // _btnClearResults
            // 
            this._btnClearResults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnClearResults.Enabled = false;
            this._btnClearResults.FlatAppearance.BorderSize = 0;
            this._btnClearResults.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnClearResults.Image = global::com.mivenia.telvoBex.Properties.Resources.closePopup;
            this._btnClearResults.Location = new System.Drawing.Point(790, 3);
            this._btnClearResults.Name = "_btnClearResults";
            this._btnClearResults.Size = new System.Drawing.Size(26, 23);
            this._btnClearResults.TabIndex = 56;
            this._btnClearResults.TabStop = false;
            this._btnClearResults.UseVisualStyleBackColor = true;
            this._btnClearResults.Click += new System.EventHandler(this.BtnClearResultsClick);
            // 
            // tabOverview
            // 
            this.tabOverview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabOverview.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabOverview.Controls.Add(this.tabPageQuery);
            this.tabOverview.Controls.Add(this.tabPageGrafical);
            this.tabOverview.Location = new System.Drawing.Point(0, 106);
            this.tabOverview.Name = "tabOverview";
            this.tabOverview.SelectedIndex = 0;
            this.tabOverview.Size = new System.Drawing.Size(877, 423);
            this.tabOverview.TabIndex = 60;
            // 
            // tabPageQuery
            // 
            this.tabPageQuery.Controls.Add(this.tabQuery);
            this.tabPageQuery.Location = new System.Drawing.Point(4, 25);
            this.tabPageQuery.Name = "tabPageQuery";
            this.tabPageQuery.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageQuery.Size = new System.Drawing.Size(869, 394);
            this.tabPageQuery.TabIndex = 0;
            this.tabPageQuery.Text = "Abfragen und Reports";
            this.tabPageQuery.UseVisualStyleBackColor = true;
            // 
            // tabQuery
            // 
            this.tabQuery.Controls.Add(this.tabEinlesen);
            this.tabQuery.Controls.Add(this.tabAnfrage);
            this.tabQuery.Controls.Add(this.tabParameter);
            this.tabQuery.Controls.Add(this.tabGenerat);
            this.tabQuery.Controls.Add(this.tabErgebnis);
            this.tabQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabQuery.Location = new System.Drawing.Point(3, 3);
            this.tabQuery.Name = "tabQuery";
            this.tabQuery.SelectedIndex = 0;
            this.tabQuery.Size = new System.Drawing.Size(863, 388);
            this.tabQuery.TabIndex = 39;
            this.tabQuery.SelectedIndexChanged += new System.EventHandler(this.TabQuerySelectedIndexChanged);
            // 
            // tabEinlesen
            // 
            this.tabEinlesen.BackColor = System.Drawing.Color.Transparent;
            this.tabEinlesen.Controls.Add(this._btnAbfrageEinlesen);
            this.tabEinlesen.Controls.Add(this.groupBox2);
            this.tabEinlesen.Location = new System.Drawing.Point(4, 22);
            this.tabEinlesen.Name = "tabEinlesen";
            this.tabEinlesen.Size = new System.Drawing.Size(855, 362);
            this.tabEinlesen.TabIndex = 4;
            this.tabEinlesen.Text = "Daten einlesen";
            this.tabEinlesen.UseVisualStyleBackColor = true;
            // 
            // _btnAbfrageEinlesen
            // 
            this._btnAbfrageEinlesen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnAbfrageEinlesen.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnAbfrageEinlesen.FlatAppearance.BorderSize = 0;
            this._btnAbfrageEinlesen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnAbfrageEinlesen.Location = new System.Drawing.Point(728, 329);
            this._btnAbfrageEinlesen.Name = "_btnAbfrageEinlesen";
            this._btnAbfrageEinlesen.Size = new System.Drawing.Size(116, 23);
            this._btnAbfrageEinlesen.TabIndex = 78;
            this._btnAbfrageEinlesen.Text = "Einlesen ...";
            this._btnAbfrageEinlesen.UseVisualStyleBackColor = true;
            this._btnAbfrageEinlesen.Click += new System.EventHandler(this.BtnAbfrageEinlesenClick);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.radioButtonUseRemoteFile);
            this.groupBox2.Controls.Add(this.radioButtonUseLocalFile);
            this.groupBox2.Controls.Add(this.groupRemoteFileAccessParameters);
            this.groupBox2.Location = new System.Drawing.Point(9, 14);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(834, 309);
            this.groupBox2.TabIndex = 37;
            this.groupBox2.TabStop = false;
            // 
            // radioButtonUseRemoteFile
            // 
            this.radioButtonUseRemoteFile.AutoSize = true;
            this.radioButtonUseRemoteFile.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonUseRemoteFile.Location = new System.Drawing.Point(11, 45);
            this.radioButtonUseRemoteFile.Name = "radioButtonUseRemoteFile";
            this.radioButtonUseRemoteFile.Size = new System.Drawing.Size(140, 17);
            this.radioButtonUseRemoteFile.TabIndex = 2;
            this.radioButtonUseRemoteFile.Text = "Daten vom Server laden";
            this.radioButtonUseRemoteFile.UseVisualStyleBackColor = false;
            // 
            // radioButtonUseLocalFile
            // 
            this.radioButtonUseLocalFile.AutoSize = true;
            this.radioButtonUseLocalFile.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonUseLocalFile.Checked = true;
            this.radioButtonUseLocalFile.Location = new System.Drawing.Point(11, 19);
            this.radioButtonUseLocalFile.Name = "radioButtonUseLocalFile";
            this.radioButtonUseLocalFile.Size = new System.Drawing.Size(127, 17);
            this.radioButtonUseLocalFile.TabIndex = 1;
            this.radioButtonUseLocalFile.TabStop = true;
            this.radioButtonUseLocalFile.Text = "Lokale Datei einlesen";
            this.radioButtonUseLocalFile.UseVisualStyleBackColor = false;
            this.radioButtonUseLocalFile.CheckedChanged += new System.EventHandler(this.RadioButtonUseLocalFileCheckedChanged);
            // 
            // groupRemoteFileAccessParameters
            // 
            this.groupRemoteFileAccessParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupRemoteFileAccessParameters.Controls.Add(this._btnSucheBegriff);
            this.groupRemoteFileAccessParameters.Controls.Add(this._panelSuchBegriffWarning);
            this.groupRemoteFileAccessParameters.Controls.Add(this.lblCountCurrentView);
            this.groupRemoteFileAccessParameters.Controls.Add(this.lblCountSDs);
            this.groupRemoteFileAccessParameters.Controls.Add(this._btnRefreshClient);
            this.groupRemoteFileAccessParameters.Controls.Add(this.dataGridView1);
            this.groupRemoteFileAccessParameters.Controls.Add(this._btnFilter);
            this.groupRemoteFileAccessParameters.Controls.Add(this._panelFilterWarning);
            this.groupRemoteFileAccessParameters.Location = new System.Drawing.Point(11, 45);
            this.groupRemoteFileAccessParameters.Name = "groupRemoteFileAccessParameters";
            this.groupRemoteFileAccessParameters.Size = new System.Drawing.Size(817, 258);
            this.groupRemoteFileAccessParameters.TabIndex = 3;
            this.groupRemoteFileAccessParameters.TabStop = false;
            // 
            // _btnSucheBegriff
            // 
            this._btnSucheBegriff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSucheBegriff.BackColor = System.Drawing.SystemColors.Control;
            this._btnSucheBegriff.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSucheBegriff.Image = global::com.mivenia.telvoBex.Properties.Resources.Find;
            this._btnSucheBegriff.Location = new System.Drawing.Point(739, 30);
            this._btnSucheBegriff.Name = "_btnSucheBegriff";
            this._btnSucheBegriff.Size = new System.Drawing.Size(18, 18);
            this._btnSucheBegriff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this._btnSucheBegriff.TabIndex = 80;
            this._btnSucheBegriff.TabStop = false;
            this._btnSucheBegriff.Click += new System.EventHandler(this.BtnSucheBegriffClick);
            // 
            // _panelSuchBegriffWarning
            // 
            this._panelSuchBegriffWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._panelSuchBegriffWarning.BackColor = System.Drawing.Color.LightSteelBlue;
            this._panelSuchBegriffWarning.Location = new System.Drawing.Point(736, 27);
            this._panelSuchBegriffWarning.Name = "_panelSuchBegriffWarning";
            this._panelSuchBegriffWarning.Size = new System.Drawing.Size(22, 22);
            this._panelSuchBegriffWarning.TabIndex = 82;
            this._panelSuchBegriffWarning.Visible = false;
            // 
            // lblCountCurrentView
            // 
            this.lblCountCurrentView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCountCurrentView.AutoSize = true;
            this.lblCountCurrentView.Location = new System.Drawing.Point(666, 33);
            this.lblCountCurrentView.Name = "lblCountCurrentView";
            this.lblCountCurrentView.Size = new System.Drawing.Size(16, 13);
            this.lblCountCurrentView.TabIndex = 77;
            this.lblCountCurrentView.Text = "...";
            // 
            // lblCountSDs
            // 
            this.lblCountSDs.AutoSize = true;
            this.lblCountSDs.Location = new System.Drawing.Point(6, 30);
            this.lblCountSDs.Name = "lblCountSDs";
            this.lblCountSDs.Size = new System.Drawing.Size(16, 13);
            this.lblCountSDs.TabIndex = 76;
            this.lblCountSDs.Text = "...";
            // 
            // _btnRefreshClient
            // 
            this._btnRefreshClient.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnRefreshClient.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnRefreshClient.Image = global::com.mivenia.telvoBex.Properties.Resources.Refresh;
            this._btnRefreshClient.Location = new System.Drawing.Point(792, 30);
            this._btnRefreshClient.Name = "_btnRefreshClient";
            this._btnRefreshClient.Size = new System.Drawing.Size(18, 18);
            this._btnRefreshClient.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this._btnRefreshClient.TabIndex = 74;
            this._btnRefreshClient.TabStop = false;
            this._btnRefreshClient.Click += new System.EventHandler(this.BtnRefreshClientClick);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dataGridView1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.CausesValidation = false;
            this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridView1.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.descriptionDataGridViewTextBoxColumn,
            this.Column2,
            this.authorDataGridViewTextBoxColumn,
            this.Column1,
            this.datePublishedDataGridViewTextBoxColumn});
            this.dataGridView1.DataSource = this.structureQueryFileInfoBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView1.Location = new System.Drawing.Point(9, 55);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridView1.RowHeadersVisible = false;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(5);
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.ShowCellErrors = false;
            this.dataGridView1.ShowCellToolTips = false;
            this.dataGridView1.ShowEditingIcon = false;
            this.dataGridView1.ShowRowErrors = false;
            this.dataGridView1.Size = new System.Drawing.Size(799, 197);
            this.dataGridView1.StandardTab = true;
            this.dataGridView1.TabIndex = 76;
            // 
            // descriptionDataGridViewTextBoxColumn
            // 
            this.descriptionDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.descriptionDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.descriptionDataGridViewTextBoxColumn.HeaderText = "Beschreibung";
            this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
            this.descriptionDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column2.DataPropertyName = "Attributes";
            this.Column2.HeaderText = "Attribute";
            this.Column2.MinimumWidth = 80;
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // authorDataGridViewTextBoxColumn
            // 
            this.authorDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.authorDataGridViewTextBoxColumn.DataPropertyName = "Author";
            this.authorDataGridViewTextBoxColumn.HeaderText = "Autor";
            this.authorDataGridViewTextBoxColumn.MinimumWidth = 70;
            this.authorDataGridViewTextBoxColumn.Name = "authorDataGridViewTextBoxColumn";
            this.authorDataGridViewTextBoxColumn.ReadOnly = true;
            this.authorDataGridViewTextBoxColumn.Width = 70;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "CountQueries";
            this.Column1.HeaderText = "Abfragen";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 75;
            // 
            // datePublishedDataGridViewTextBoxColumn
            // 
            this.datePublishedDataGridViewTextBoxColumn.DataPropertyName = "DatePublished";
            this.datePublishedDataGridViewTextBoxColumn.HeaderText = "Datum";
            this.datePublishedDataGridViewTextBoxColumn.MinimumWidth = 70;
            this.datePublishedDataGridViewTextBoxColumn.Name = "datePublishedDataGridViewTextBoxColumn";
            this.datePublishedDataGridViewTextBoxColumn.ReadOnly = true;
            this.datePublishedDataGridViewTextBoxColumn.Width = 70;
            // 
            // _btnFilter
            // 
            this._btnFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnFilter.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnFilter.Image = global::com.mivenia.telvoBex.Properties.Resources.Filter;
            this._btnFilter.Location = new System.Drawing.Point(767, 30);
            this._btnFilter.Name = "_btnFilter";
            this._btnFilter.Size = new System.Drawing.Size(18, 18);
            this._btnFilter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this._btnFilter.TabIndex = 77;
            this._btnFilter.TabStop = false;
            this._btnFilter.Click += new System.EventHandler(this.BtnFilterClick);
            // 
            // _panelFilterWarning
            // 
            this._panelFilterWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._panelFilterWarning.BackColor = System.Drawing.Color.LightSteelBlue;
            this._panelFilterWarning.Location = new System.Drawing.Point(764, 27);
            this._panelFilterWarning.Name = "_panelFilterWarning";
            this._panelFilterWarning.Size = new System.Drawing.Size(22, 22);
            this._panelFilterWarning.TabIndex = 79;
            this._panelFilterWarning.Visible = false;
            // 
            // tabAnfrage
            // 
            this.tabAnfrage.BackColor = System.Drawing.Color.Transparent;
            this.tabAnfrage.Controls.Add(this._btnBereitstellen);
            this.tabAnfrage.Controls.Add(this._chkAbfrage);
            this.tabAnfrage.Controls.Add(this._chkBoxNewFile);
            this.tabAnfrage.Controls.Add(this.label3);
            this.tabAnfrage.Controls.Add(this._txtBeschreibung);
            this.tabAnfrage.Controls.Add(this.label2);
            this.tabAnfrage.Controls.Add(this.label1);
            this.tabAnfrage.Controls.Add(this._txtUserInput);
            this.tabAnfrage.Controls.Add(this._cbStatements);
            this.tabAnfrage.Controls.Add(this._btnClearSQL);
            this.tabAnfrage.Controls.Add(this._btnGenerate);
            this.tabAnfrage.Controls.Add(this._btnSaveQuery);
            this.tabAnfrage.Location = new System.Drawing.Point(4, 22);
            this.tabAnfrage.Name = "tabAnfrage";
            this.tabAnfrage.Padding = new System.Windows.Forms.Padding(3);
            this.tabAnfrage.Size = new System.Drawing.Size(855, 362);
            this.tabAnfrage.TabIndex = 0;
            this.tabAnfrage.Text = "Abfrage";
            this.tabAnfrage.UseVisualStyleBackColor = true;
            // 
            // _btnBereitstellen
            // 
            this._btnBereitstellen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnBereitstellen.Enabled = false;
            this._btnBereitstellen.FlatAppearance.BorderSize = 0;
            this._btnBereitstellen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnBereitstellen.Image = global::com.mivenia.telvoBex.Properties.Resources.SingleUser;
            this._btnBereitstellen.Location = new System.Drawing.Point(321, 329);
            this._btnBereitstellen.Name = "_btnBereitstellen";
            this._btnBereitstellen.Size = new System.Drawing.Size(26, 23);
            this._btnBereitstellen.TabIndex = 57;
            this._btnBereitstellen.UseVisualStyleBackColor = true;
            this._btnBereitstellen.Click += new System.EventHandler(this.BtnBereitstellenClick);
            // 
            // _chkAbfrage
            // 
            this._chkAbfrage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._chkAbfrage.AutoSize = true;
            this._chkAbfrage.Location = new System.Drawing.Point(378, 334);
            this._chkAbfrage.Name = "_chkAbfrage";
            this._chkAbfrage.Size = new System.Drawing.Size(119, 17);
            this._chkAbfrage.TabIndex = 56;
            this._chkAbfrage.Text = "Suche nach Bildern";
            this._chkAbfrage.UseVisualStyleBackColor = true;
            this._chkAbfrage.CheckedChanged += new System.EventHandler(this.ChkAbfrageCheckedChanged);
            // 
            // _chkBoxNewFile
            // 
            this._chkBoxNewFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._chkBoxNewFile.AutoSize = true;
            this._chkBoxNewFile.Location = new System.Drawing.Point(152, 334);
            this._chkBoxNewFile.Name = "_chkBoxNewFile";
            this._chkBoxNewFile.Size = new System.Drawing.Size(110, 17);
            this._chkBoxNewFile.TabIndex = 55;
            this._chkBoxNewFile.Text = "Speichern unter...";
            this._chkBoxNewFile.UseVisualStyleBackColor = true;
            this._chkBoxNewFile.CheckedChanged += new System.EventHandler(this.ChkBoxNewFileCheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 110);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 13);
            this.label3.TabIndex = 49;
            this.label3.Text = "SQL";
            // 
            // _txtBeschreibung
            // 
            this._txtBeschreibung.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtBeschreibung.BackColor = System.Drawing.SystemColors.Control;
            this._txtBeschreibung.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtBeschreibung.Location = new System.Drawing.Point(91, 44);
            this._txtBeschreibung.Multiline = true;
            this._txtBeschreibung.Name = "_txtBeschreibung";
            this._txtBeschreibung.Size = new System.Drawing.Size(743, 53);
            this._txtBeschreibung.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 47;
            this.label2.Text = "Beschreibung";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 13);
            this.label1.TabIndex = 45;
            this.label1.Text = "Bezeichnung";
            // 
            // _txtUserInput
            // 
            this._txtUserInput.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtUserInput.BackColor = System.Drawing.SystemColors.Control;
            this._txtUserInput.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtUserInput.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._txtUserInput.Location = new System.Drawing.Point(91, 105);
            this._txtUserInput.Multiline = true;
            this._txtUserInput.Name = "_txtUserInput";
            this._txtUserInput.Size = new System.Drawing.Size(743, 214);
            this._txtUserInput.TabIndex = 3;
            // 
            // _cbStatements
            // 
            this._cbStatements.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._cbStatements.BackColor = System.Drawing.SystemColors.Control;
            this._cbStatements.FormattingEnabled = true;
            this._cbStatements.Location = new System.Drawing.Point(91, 15);
            this._cbStatements.Name = "_cbStatements";
            this._cbStatements.Size = new System.Drawing.Size(743, 21);
            this._cbStatements.Sorted = true;
            this._cbStatements.TabIndex = 1;
            this._cbStatements.SelectedIndexChanging += new System.ComponentModel.CancelEventHandler(this.CbStatementsSelectedIndexChanging);
            this._cbStatements.SelectedIndexChanged += new System.EventHandler(this.CbStatementsSelectedIndexChanged);
            // 
            // _btnClearSQL
            // 
            this._btnClearSQL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnClearSQL.Enabled = false;
            this._btnClearSQL.FlatAppearance.BorderSize = 0;
            this._btnClearSQL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnClearSQL.Image = global::com.mivenia.telvoBex.Properties.Resources.Delete;
            this._btnClearSQL.Location = new System.Drawing.Point(91, 329);
            this._btnClearSQL.Name = "_btnClearSQL";
            this._btnClearSQL.Size = new System.Drawing.Size(26, 23);
            this._btnClearSQL.TabIndex = 53;
            this._btnClearSQL.UseVisualStyleBackColor = true;
            this._btnClearSQL.Click += new System.EventHandler(this.BtnClearSqlClick);
            // 
            // _btnGenerate
            // 
            this._btnGenerate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnGenerate.Enabled = false;
            this._btnGenerate.FlatAppearance.BorderSize = 0;
            this._btnGenerate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnGenerate.Image = global::com.mivenia.telvoBex.Properties.Resources.FillRightHS;
            this._btnGenerate.Location = new System.Drawing.Point(808, 329);
            this._btnGenerate.Name = "_btnGenerate";
            this._btnGenerate.Size = new System.Drawing.Size(26, 23);
            this._btnGenerate.TabIndex = 52;
            this._btnGenerate.UseVisualStyleBackColor = true;
            this._btnGenerate.Click += new System.EventHandler(this.BtnGenerateClick);
            // 
            // _btnSaveQuery
            // 
            this._btnSaveQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnSaveQuery.Enabled = false;
            this._btnSaveQuery.FlatAppearance.BorderSize = 0;
            this._btnSaveQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSaveQuery.Image = global::com.mivenia.telvoBex.Properties.Resources.Save;
            this._btnSaveQuery.Location = new System.Drawing.Point(120, 329);
            this._btnSaveQuery.Name = "_btnSaveQuery";
            this._btnSaveQuery.Size = new System.Drawing.Size(26, 23);
            this._btnSaveQuery.TabIndex = 51;
            this._btnSaveQuery.UseVisualStyleBackColor = true;
            this._btnSaveQuery.Click += new System.EventHandler(this.BtnSaveQueryClick);
            // 
            // tabParameter
            // 
            this.tabParameter.BackColor = System.Drawing.Color.Transparent;
            this.tabParameter.Controls.Add(this._btnSelectKameraModels);
            this.tabParameter.Controls.Add(this._btnSelectKameramarken);
            this.tabParameter.Controls.Add(this._btnSelectClassicUser);
            this.tabParameter.Controls.Add(this.framelessImageButton1);
            this.tabParameter.Controls.Add(this._btnSelectSichtbarkeitsgruppen);
            this.tabParameter.Controls.Add(this._btnSelectPersonen);
            this.tabParameter.Controls.Add(this._btnSelectOrte);
            this.tabParameter.Controls.Add(this._btnSelectKategorien);
            this.tabParameter.Controls.Add(this._btnSelectWorte);
            this.tabParameter.Controls.Add(this.btnClearParams);
            this.tabParameter.Controls.Add(this._lblQueryBeschreibung);
            this.tabParameter.Controls.Add(this.tableLayoutPanel1);
            this.tabParameter.Controls.Add(this._btnParameterEinsetzen);
            this.tabParameter.Location = new System.Drawing.Point(4, 22);
            this.tabParameter.Name = "tabParameter";
            this.tabParameter.Padding = new System.Windows.Forms.Padding(5);
            this.tabParameter.Size = new System.Drawing.Size(855, 362);
            this.tabParameter.TabIndex = 1;
            this.tabParameter.Text = "Parameter";
            this.tabParameter.UseVisualStyleBackColor = true;
            // 
            // _btnSelectKameraModels
            // 
            this._btnSelectKameraModels.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnSelectKameraModels.AutoSize = true;
            this._btnSelectKameraModels.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnSelectKameraModels.FlatAppearance.BorderSize = 0;
            this._btnSelectKameraModels.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectKameraModels.Location = new System.Drawing.Point(171, 302);
            this._btnSelectKameraModels.Name = "_btnSelectKameraModels";
            this._btnSelectKameraModels.Size = new System.Drawing.Size(89, 23);
            this._btnSelectKameraModels.TabIndex = 87;
            this._btnSelectKameraModels.Text = "Kameramodelle";
            this._btnSelectKameraModels.UseVisualStyleBackColor = true;
            this._btnSelectKameraModels.Click += new System.EventHandler(this.OnSelectKameraModelsClick);
            // 
            // _btnSelectKameramarken
            // 
            this._btnSelectKameramarken.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnSelectKameramarken.AutoSize = true;
            this._btnSelectKameramarken.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnSelectKameramarken.FlatAppearance.BorderSize = 0;
            this._btnSelectKameramarken.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectKameramarken.Location = new System.Drawing.Point(83, 302);
            this._btnSelectKameramarken.Name = "_btnSelectKameramarken";
            this._btnSelectKameramarken.Size = new System.Drawing.Size(88, 23);
            this._btnSelectKameramarken.TabIndex = 86;
            this._btnSelectKameramarken.Text = "Kameramarken";
            this._btnSelectKameramarken.UseVisualStyleBackColor = true;
            this._btnSelectKameramarken.Click += new System.EventHandler(this.OnSelectCameraMakes);
            // 
            // _btnSelectClassicUser
            // 
            this._btnSelectClassicUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnSelectClassicUser.AutoSize = true;
            this._btnSelectClassicUser.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnSelectClassicUser.FlatAppearance.BorderSize = 0;
            this._btnSelectClassicUser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectClassicUser.Location = new System.Drawing.Point(8, 302);
            this._btnSelectClassicUser.Name = "_btnSelectClassicUser";
            this._btnSelectClassicUser.Size = new System.Drawing.Size(75, 23);
            this._btnSelectClassicUser.TabIndex = 85;
            this._btnSelectClassicUser.Text = "Classic User";
            this._btnSelectClassicUser.UseVisualStyleBackColor = true;
            this._btnSelectClassicUser.Click += new System.EventHandler(this.OnSelectClassicUserClick);
            // 
            // framelessImageButton1
            // 
            this.framelessImageButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.framelessImageButton1.AutoSize = true;
            this.framelessImageButton1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.framelessImageButton1.FlatAppearance.BorderSize = 0;
            this.framelessImageButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.framelessImageButton1.Location = new System.Drawing.Point(413, 273);
            this.framelessImageButton1.Name = "framelessImageButton1";
            this.framelessImageButton1.Size = new System.Drawing.Size(66, 23);
            this.framelessImageButton1.TabIndex = 84;
            this.framelessImageButton1.Text = "Webuser";
            this.framelessImageButton1.UseVisualStyleBackColor = true;
            this.framelessImageButton1.Click += new System.EventHandler(this.OnSelectWebusers);
            // 
            // _btnSelectSichtbarkeitsgruppen
            // 
            this._btnSelectSichtbarkeitsgruppen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnSelectSichtbarkeitsgruppen.AutoSize = true;
            this._btnSelectSichtbarkeitsgruppen.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnSelectSichtbarkeitsgruppen.FlatAppearance.BorderSize = 0;
            this._btnSelectSichtbarkeitsgruppen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectSichtbarkeitsgruppen.Location = new System.Drawing.Point(287, 273);
            this._btnSelectSichtbarkeitsgruppen.Name = "_btnSelectSichtbarkeitsgruppen";
            this._btnSelectSichtbarkeitsgruppen.Size = new System.Drawing.Size(126, 23);
            this._btnSelectSichtbarkeitsgruppen.TabIndex = 83;
            this._btnSelectSichtbarkeitsgruppen.Text = "Sichtbarkeitsgruppen...";
            this._btnSelectSichtbarkeitsgruppen.UseVisualStyleBackColor = true;
            this._btnSelectSichtbarkeitsgruppen.Click += new System.EventHandler(this.BtnSichtbarkeitsgruppenClick);
            // 
            // _btnSelectPersonen
            // 
            this._btnSelectPersonen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnSelectPersonen.AutoSize = true;
            this._btnSelectPersonen.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnSelectPersonen.FlatAppearance.BorderSize = 0;
            this._btnSelectPersonen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectPersonen.Location = new System.Drawing.Point(216, 273);
            this._btnSelectPersonen.Name = "_btnSelectPersonen";
            this._btnSelectPersonen.Size = new System.Drawing.Size(71, 23);
            this._btnSelectPersonen.TabIndex = 82;
            this._btnSelectPersonen.Text = "Personen...";
            this._btnSelectPersonen.UseVisualStyleBackColor = true;
            this._btnSelectPersonen.Click += new System.EventHandler(this.BtnPersonenClick);
            // 
            // _btnSelectOrte
            // 
            this._btnSelectOrte.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnSelectOrte.AutoSize = true;
            this._btnSelectOrte.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnSelectOrte.FlatAppearance.BorderSize = 0;
            this._btnSelectOrte.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectOrte.Location = new System.Drawing.Point(170, 273);
            this._btnSelectOrte.Name = "_btnSelectOrte";
            this._btnSelectOrte.Size = new System.Drawing.Size(46, 23);
            this._btnSelectOrte.TabIndex = 81;
            this._btnSelectOrte.Text = "Orte...";
            this._btnSelectOrte.UseVisualStyleBackColor = true;
            this._btnSelectOrte.Click += new System.EventHandler(this.BtnOrteClick);
            // 
            // _btnSelectKategorien
            // 
            this._btnSelectKategorien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnSelectKategorien.AutoSize = true;
            this._btnSelectKategorien.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnSelectKategorien.FlatAppearance.BorderSize = 0;
            this._btnSelectKategorien.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectKategorien.Location = new System.Drawing.Point(93, 273);
            this._btnSelectKategorien.Name = "_btnSelectKategorien";
            this._btnSelectKategorien.Size = new System.Drawing.Size(77, 23);
            this._btnSelectKategorien.TabIndex = 80;
            this._btnSelectKategorien.Text = "Kategorien...";
            this._btnSelectKategorien.UseVisualStyleBackColor = true;
            this._btnSelectKategorien.Click += new System.EventHandler(this.BtnKategorienClick);
            // 
            // _btnSelectWorte
            // 
            this._btnSelectWorte.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnSelectWorte.AutoSize = true;
            this._btnSelectWorte.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnSelectWorte.FlatAppearance.BorderSize = 0;
            this._btnSelectWorte.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectWorte.Location = new System.Drawing.Point(8, 273);
            this._btnSelectWorte.Name = "_btnSelectWorte";
            this._btnSelectWorte.Size = new System.Drawing.Size(85, 23);
            this._btnSelectWorte.TabIndex = 79;
            this._btnSelectWorte.Text = "Schlagworte...";
            this._btnSelectWorte.UseVisualStyleBackColor = true;
            this._btnSelectWorte.Click += new System.EventHandler(this.BtnWorteClick);
            // 
            // btnClearParams
            // 
            this.btnClearParams.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearParams.FlatAppearance.BorderSize = 0;
            this.btnClearParams.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearParams.Image = global::com.mivenia.telvoBex.Properties.Resources.Delete;
            this.btnClearParams.Location = new System.Drawing.Point(540, 273);
            this.btnClearParams.Name = "btnClearParams";
            this.btnClearParams.Size = new System.Drawing.Size(26, 23);
            this.btnClearParams.TabIndex = 60;
            this.btnClearParams.UseVisualStyleBackColor = true;
            this.btnClearParams.Click += new System.EventHandler(this.BtnClearParamsClick);
            // 
            // _lblQueryBeschreibung
            // 
            this._lblQueryBeschreibung.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lblQueryBeschreibung.AutoEllipsis = true;
            this._lblQueryBeschreibung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblQueryBeschreibung.Location = new System.Drawing.Point(10, 29);
            this._lblQueryBeschreibung.Name = "_lblQueryBeschreibung";
            this._lblQueryBeschreibung.Size = new System.Drawing.Size(537, 33);
            this._lblQueryBeschreibung.TabIndex = 55;
            this._lblQueryBeschreibung.Text = "Eingabe der Parameter";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblParam1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtParam1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtParam9, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblParam9, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.txtParam8, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblParam2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtParam7, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.txtParam2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtParam6, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblParam8, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.txtParam5, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblParam3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtParam4, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblParam4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtParam3, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblParam7, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblParam5, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblParam6, 0, 5);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 68);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.RowCount = 10;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(537, 260);
            this.tableLayoutPanel1.TabIndex = 54;
            // 
            // lblParam1
            // 
            this.lblParam1.AutoSize = true;
            this.lblParam1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblParam1.Location = new System.Drawing.Point(5, 2);
            this.lblParam1.Name = "lblParam1";
            this.lblParam1.Padding = new System.Windows.Forms.Padding(1);
            this.lblParam1.Size = new System.Drawing.Size(21, 19);
            this.lblParam1.TabIndex = 0;
            this.lblParam1.Text = "$1";
            this.lblParam1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtParam1
            // 
            this.txtParam1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtParam1.BackColor = System.Drawing.SystemColors.Control;
            this.txtParam1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtParam1.ElementName = null;
            this.txtParam1.Label = null;
            this.txtParam1.Location = new System.Drawing.Point(32, 5);
            this.txtParam1.Name = "txtParam1";
            this.txtParam1.Separator = ' ';
            this.txtParam1.ShortcutsEnabled = false;
            this.txtParam1.Size = new System.Drawing.Size(500, 13);
            this.txtParam1.TabIndex = 1;
            this.txtParam1.TextChanged += new System.EventHandler(this.TxtParam1TextChanged);
            // 
            // txtParam9
            // 
            this.txtParam9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtParam9.BackColor = System.Drawing.SystemColors.Control;
            this.txtParam9.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtParam9.ElementName = null;
            this.txtParam9.Label = null;
            this.txtParam9.Location = new System.Drawing.Point(32, 157);
            this.txtParam9.Name = "txtParam9";
            this.txtParam9.Separator = ' ';
            this.txtParam9.ShortcutsEnabled = false;
            this.txtParam9.Size = new System.Drawing.Size(500, 13);
            this.txtParam9.TabIndex = 9;
            this.txtParam9.TextChanged += new System.EventHandler(this.TxtParam9TextChanged);
            // 
            // lblParam9
            // 
            this.lblParam9.AutoSize = true;
            this.lblParam9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblParam9.Location = new System.Drawing.Point(5, 154);
            this.lblParam9.Name = "lblParam9";
            this.lblParam9.Padding = new System.Windows.Forms.Padding(1);
            this.lblParam9.Size = new System.Drawing.Size(21, 19);
            this.lblParam9.TabIndex = 17;
            this.lblParam9.Text = "$9";
            this.lblParam9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtParam8
            // 
            this.txtParam8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtParam8.BackColor = System.Drawing.SystemColors.Control;
            this.txtParam8.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtParam8.ElementName = null;
            this.txtParam8.Label = null;
            this.txtParam8.Location = new System.Drawing.Point(32, 138);
            this.txtParam8.Name = "txtParam8";
            this.txtParam8.Separator = ' ';
            this.txtParam8.ShortcutsEnabled = false;
            this.txtParam8.Size = new System.Drawing.Size(500, 13);
            this.txtParam8.TabIndex = 8;
            this.txtParam8.TextChanged += new System.EventHandler(this.TxtParam8TextChanged);
            // 
            // lblParam2
            // 
            this.lblParam2.AutoSize = true;
            this.lblParam2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblParam2.Location = new System.Drawing.Point(5, 21);
            this.lblParam2.Name = "lblParam2";
            this.lblParam2.Padding = new System.Windows.Forms.Padding(1);
            this.lblParam2.Size = new System.Drawing.Size(21, 19);
            this.lblParam2.TabIndex = 2;
            this.lblParam2.Text = "$2";
            this.lblParam2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtParam7
            // 
            this.txtParam7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtParam7.BackColor = System.Drawing.SystemColors.Control;
            this.txtParam7.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtParam7.ElementName = null;
            this.txtParam7.Label = null;
            this.txtParam7.Location = new System.Drawing.Point(32, 119);
            this.txtParam7.Name = "txtParam7";
            this.txtParam7.Separator = ' ';
            this.txtParam7.ShortcutsEnabled = false;
            this.txtParam7.Size = new System.Drawing.Size(500, 13);
            this.txtParam7.TabIndex = 7;
            this.txtParam7.TextChanged += new System.EventHandler(this.TxtParam7TextChanged);
            // 
            // txtParam2
            // 
            this.txtParam2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtParam2.BackColor = System.Drawing.SystemColors.Control;
            this.txtParam2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtParam2.ElementName = null;
            this.txtParam2.Label = null;
            this.txtParam2.Location = new System.Drawing.Point(32, 24);
            this.txtParam2.Name = "txtParam2";
            this.txtParam2.Separator = ' ';
            this.txtParam2.ShortcutsEnabled = false;
            this.txtParam2.Size = new System.Drawing.Size(500, 13);
            this.txtParam2.TabIndex = 2;
            this.txtParam2.TextChanged += new System.EventHandler(this.TxtParam2TextChanged);
            // 
            // txtParam6
            // 
            this.txtParam6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtParam6.BackColor = System.Drawing.SystemColors.Control;
            this.txtParam6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtParam6.ElementName = null;
            this.txtParam6.Label = null;
            this.txtParam6.Location = new System.Drawing.Point(32, 100);
            this.txtParam6.Name = "txtParam6";
            this.txtParam6.Separator = ' ';
            this.txtParam6.ShortcutsEnabled = false;
            this.txtParam6.Size = new System.Drawing.Size(500, 13);
            this.txtParam6.TabIndex = 6;
            this.txtParam6.TextChanged += new System.EventHandler(this.TxtParam6TextChanged);
            // 
            // lblParam8
            // 
            this.lblParam8.AutoSize = true;
            this.lblParam8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblParam8.Location = new System.Drawing.Point(5, 135);
            this.lblParam8.Name = "lblParam8";
            this.lblParam8.Padding = new System.Windows.Forms.Padding(1);
            this.lblParam8.Size = new System.Drawing.Size(21, 19);
            this.lblParam8.TabIndex = 15;
            this.lblParam8.Text = "$8";
            this.lblParam8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtParam5
            // 
            this.txtParam5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtParam5.BackColor = System.Drawing.SystemColors.Control;
            this.txtParam5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtParam5.ElementName = null;
            this.txtParam5.Label = null;
            this.txtParam5.Location = new System.Drawing.Point(32, 81);
            this.txtParam5.Name = "txtParam5";
            this.txtParam5.Separator = ' ';
            this.txtParam5.ShortcutsEnabled = false;
            this.txtParam5.Size = new System.Drawing.Size(500, 13);
            this.txtParam5.TabIndex = 5;
            this.txtParam5.TextChanged += new System.EventHandler(this.TxtParam5TextChanged);
            // 
            // lblParam3
            // 
            this.lblParam3.AutoSize = true;
            this.lblParam3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblParam3.Location = new System.Drawing.Point(5, 40);
            this.lblParam3.Name = "lblParam3";
            this.lblParam3.Padding = new System.Windows.Forms.Padding(1);
            this.lblParam3.Size = new System.Drawing.Size(21, 19);
            this.lblParam3.TabIndex = 4;
            this.lblParam3.Text = "$3";
            this.lblParam3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtParam4
            // 
            this.txtParam4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtParam4.BackColor = System.Drawing.SystemColors.Control;
            this.txtParam4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtParam4.ElementName = null;
            this.txtParam4.Label = null;
            this.txtParam4.Location = new System.Drawing.Point(32, 62);
            this.txtParam4.Name = "txtParam4";
            this.txtParam4.Separator = ' ';
            this.txtParam4.ShortcutsEnabled = false;
            this.txtParam4.Size = new System.Drawing.Size(500, 13);
            this.txtParam4.TabIndex = 4;
            this.txtParam4.TextChanged += new System.EventHandler(this.TxtParam4TextChanged);
            // 
            // lblParam4
            // 
            this.lblParam4.AutoSize = true;
            this.lblParam4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblParam4.Location = new System.Drawing.Point(5, 59);
            this.lblParam4.Name = "lblParam4";
            this.lblParam4.Padding = new System.Windows.Forms.Padding(1);
            this.lblParam4.Size = new System.Drawing.Size(21, 19);
            this.lblParam4.TabIndex = 7;
            this.lblParam4.Text = "$4";
            this.lblParam4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtParam3
            // 
            this.txtParam3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtParam3.BackColor = System.Drawing.SystemColors.Control;
            this.txtParam3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtParam3.ElementName = null;
            this.txtParam3.Label = null;
            this.txtParam3.Location = new System.Drawing.Point(32, 43);
            this.txtParam3.Name = "txtParam3";
            this.txtParam3.Separator = ' ';
            this.txtParam3.ShortcutsEnabled = false;
            this.txtParam3.Size = new System.Drawing.Size(500, 13);
            this.txtParam3.TabIndex = 3;
            this.txtParam3.TextChanged += new System.EventHandler(this.TxtParam3TextChanged);
            // 
            // lblParam7
            // 
            this.lblParam7.AutoSize = true;
            this.lblParam7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblParam7.Location = new System.Drawing.Point(5, 116);
            this.lblParam7.Name = "lblParam7";
            this.lblParam7.Padding = new System.Windows.Forms.Padding(1);
            this.lblParam7.Size = new System.Drawing.Size(21, 19);
            this.lblParam7.TabIndex = 13;
            this.lblParam7.Text = "$7";
            this.lblParam7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblParam5
            // 
            this.lblParam5.AutoSize = true;
            this.lblParam5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblParam5.Location = new System.Drawing.Point(5, 78);
            this.lblParam5.Name = "lblParam5";
            this.lblParam5.Padding = new System.Windows.Forms.Padding(1);
            this.lblParam5.Size = new System.Drawing.Size(21, 19);
            this.lblParam5.TabIndex = 9;
            this.lblParam5.Text = "$5";
            this.lblParam5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblParam6
            // 
            this.lblParam6.AutoSize = true;
            this.lblParam6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblParam6.Location = new System.Drawing.Point(5, 97);
            this.lblParam6.Name = "lblParam6";
            this.lblParam6.Padding = new System.Windows.Forms.Padding(1);
            this.lblParam6.Size = new System.Drawing.Size(21, 19);
            this.lblParam6.TabIndex = 11;
            this.lblParam6.Text = "$6";
            this.lblParam6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _btnParameterEinsetzen
            // 
            this._btnParameterEinsetzen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnParameterEinsetzen.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this._btnParameterEinsetzen.FlatAppearance.BorderSize = 0;
            this._btnParameterEinsetzen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnParameterEinsetzen.Image = global::com.mivenia.telvoBex.Properties.Resources.FillRightHS;
            this._btnParameterEinsetzen.Location = new System.Drawing.Point(808, 329);
            this._btnParameterEinsetzen.Name = "_btnParameterEinsetzen";
            this._btnParameterEinsetzen.Size = new System.Drawing.Size(26, 23);
            this._btnParameterEinsetzen.TabIndex = 56;
            this._btnParameterEinsetzen.UseVisualStyleBackColor = true;
            this._btnParameterEinsetzen.Click += new System.EventHandler(this.BtnParameterEinsetzenClick);
            // 
            // tabGenerat
            // 
            this.tabGenerat.BackColor = System.Drawing.Color.Transparent;
            this.tabGenerat.Controls.Add(this.label5);
            this.tabGenerat.Controls.Add(this.txtAnfrage);
            this.tabGenerat.Controls.Add(this._chkKeepMarks);
            this.tabGenerat.Controls.Add(this._btnExecute);
            this.tabGenerat.Location = new System.Drawing.Point(4, 22);
            this.tabGenerat.Name = "tabGenerat";
            this.tabGenerat.Size = new System.Drawing.Size(855, 362);
            this.tabGenerat.TabIndex = 2;
            this.tabGenerat.Text = "Ausführen";
            this.tabGenerat.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(15, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 13);
            this.label5.TabIndex = 56;
            this.label5.Text = "Finale Datenbankabfrage";
            // 
            // txtAnfrage
            // 
            this.txtAnfrage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAnfrage.BackColor = System.Drawing.SystemColors.Control;
            this.txtAnfrage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAnfrage.Enabled = false;
            this.txtAnfrage.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAnfrage.Location = new System.Drawing.Point(16, 50);
            this.txtAnfrage.Multiline = true;
            this.txtAnfrage.Name = "txtAnfrage";
            this.txtAnfrage.Size = new System.Drawing.Size(818, 273);
            this.txtAnfrage.TabIndex = 4;
            this.txtAnfrage.TextChanged += new System.EventHandler(this.TxtAnfrageTextChanged);
            // 
            // _chkKeepMarks
            // 
            this._chkKeepMarks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._chkKeepMarks.AutoSize = true;
            this._chkKeepMarks.Location = new System.Drawing.Point(16, 332);
            this._chkKeepMarks.Name = "_chkKeepMarks";
            this._chkKeepMarks.Size = new System.Drawing.Size(209, 17);
            this._chkKeepMarks.TabIndex = 1;
            this._chkKeepMarks.Text = "Bestehende Markierungen beibehalten";
            this._chkKeepMarks.UseVisualStyleBackColor = true;
            this._chkKeepMarks.CheckedChanged += new System.EventHandler(this.CheckBox1CheckedChanged);
            // 
            // _btnExecute
            // 
            this._btnExecute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnExecute.Enabled = false;
            this._btnExecute.FlatAppearance.BorderSize = 0;
            this._btnExecute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnExecute.Image = global::com.mivenia.telvoBex.Properties.Resources.FillRightHS;
            this._btnExecute.Location = new System.Drawing.Point(808, 329);
            this._btnExecute.Name = "_btnExecute";
            this._btnExecute.Size = new System.Drawing.Size(26, 23);
            this._btnExecute.TabIndex = 54;
            this._btnExecute.UseVisualStyleBackColor = true;
            this._btnExecute.Click += new System.EventHandler(this.BtnExecuteClick);
            // 
            // tabErgebnis
            // 
            this.tabErgebnis.BackColor = System.Drawing.Color.Transparent;
            this.tabErgebnis.Controls.Add(this._btnNeueParameterEingeben);
            this.tabErgebnis.Controls.Add(this._btnExportResult);
            this.tabErgebnis.Controls.Add(this.label6);
            this.tabErgebnis.Controls.Add(this._txtResult);
            this.tabErgebnis.Location = new System.Drawing.Point(4, 22);
            this.tabErgebnis.Name = "tabErgebnis";
            this.tabErgebnis.Size = new System.Drawing.Size(855, 362);
            this.tabErgebnis.TabIndex = 3;
            this.tabErgebnis.Text = "Ergebnis";
            this.tabErgebnis.UseVisualStyleBackColor = true;
            // 
            // _btnNeueParameterEingeben
            // 
            this._btnNeueParameterEingeben.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnNeueParameterEingeben.AutoSize = true;
            this._btnNeueParameterEingeben.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnNeueParameterEingeben.FlatAppearance.BorderSize = 0;
            this._btnNeueParameterEingeben.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnNeueParameterEingeben.Location = new System.Drawing.Point(697, 325);
            this._btnNeueParameterEingeben.Name = "_btnNeueParameterEingeben";
            this._btnNeueParameterEingeben.Size = new System.Drawing.Size(137, 23);
            this._btnNeueParameterEingeben.TabIndex = 84;
            this._btnNeueParameterEingeben.Text = "Abfrage erneut ausführen";
            this._btnNeueParameterEingeben.UseVisualStyleBackColor = true;
            this._btnNeueParameterEingeben.Click += new System.EventHandler(this.BtnNeueParameterEingebenClick);
            // 
            // _btnExportResult
            // 
            this._btnExportResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnExportResult.Enabled = false;
            this._btnExportResult.FlatAppearance.BorderSize = 0;
            this._btnExportResult.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnExportResult.Image = global::com.mivenia.telvoBex.Properties.Resources.ExportFiles;
            this._btnExportResult.Location = new System.Drawing.Point(808, 14);
            this._btnExportResult.Name = "_btnExportResult";
            this._btnExportResult.Size = new System.Drawing.Size(26, 23);
            this._btnExportResult.TabIndex = 60;
            this._btnExportResult.TabStop = false;
            this._btnExportResult.UseVisualStyleBackColor = true;
            this._btnExportResult.Click += new System.EventHandler(this.BtnExportResultClick);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(15, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(187, 13);
            this.label6.TabIndex = 57;
            this.label6.Text = "Ergebnis der Datenbankabfrage";
            // 
            // _txtResult
            // 
            this._txtResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtResult.BackColor = System.Drawing.SystemColors.Control;
            this._txtResult.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtResult.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._txtResult.Location = new System.Drawing.Point(24, 50);
            this._txtResult.Multiline = true;
            this._txtResult.Name = "_txtResult";
            this._txtResult.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this._txtResult.Size = new System.Drawing.Size(810, 260);
            this._txtResult.TabIndex = 5;
            this._txtResult.WordWrap = false;
            // 
            // tabPageGrafical
            // 
            this.tabPageGrafical.Controls.Add(this.panelDialog);
            this.tabPageGrafical.Location = new System.Drawing.Point(4, 25);
            this.tabPageGrafical.Name = "tabPageGrafical";
            this.tabPageGrafical.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGrafical.Size = new System.Drawing.Size(869, 394);
            this.tabPageGrafical.TabIndex = 1;
            this.tabPageGrafical.Text = "Grafische Analyse";
            this.tabPageGrafical.UseVisualStyleBackColor = true;
            // 
            // panelDialog
            // 
            this.panelDialog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDialog.Location = new System.Drawing.Point(3, 3);
            this.panelDialog.Name = "panelDialog";
            this.panelDialog.Size = new System.Drawing.Size(863, 388);
            this.panelDialog.TabIndex = 1;
            // 
            // DlgQuery
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(896, 544);
            this.Controls.Add(this._groupAll);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "DlgQuery";
            this.Text = "mivenia Query";
            ((System.ComponentModel.ISupportInitialize)(this.structureQueryFileInfoBindingSource)).EndInit();
            this._groupAll.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabOverview.ResumeLayout(false);
            this.tabPageQuery.ResumeLayout(false);
            this.tabQuery.ResumeLayout(false);
            this.tabEinlesen.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupRemoteFileAccessParameters.ResumeLayout(false);
            this.groupRemoteFileAccessParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._btnSucheBegriff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnRefreshClient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnFilter)).EndInit();
            this.tabAnfrage.ResumeLayout(false);
            this.tabAnfrage.PerformLayout();
            this.tabParameter.ResumeLayout(false);
            this.tabParameter.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tabGenerat.ResumeLayout(false);
            this.tabGenerat.PerformLayout();
            this.tabErgebnis.ResumeLayout(false);
            this.tabErgebnis.PerformLayout();
            this.tabPageGrafical.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

namespace com.mivenia.telvoBex.settingpanel.admin.tools.thesaurus
{
	public partial class DlgThesaurus : global::com.mivenia.telvoBex.settingpanel.@base.SettingPanelBase
	{
		/// <summary>
		/// Builds the wizard's controls; tab order in tabControl1 sets the wizard step order.
		/// </summary>
		private void InitializeComponent()
		{
			components = new global::System.ComponentModel.Container();
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(DlgThesaurus));
			global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new global::System.Windows.Forms.DataGridViewCellStyle();
			global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new global::System.Windows.Forms.DataGridViewCellStyle();
			global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new global::System.Windows.Forms.DataGridViewCellStyle();
			global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new global::System.Windows.Forms.DataGridViewCellStyle();
			global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new global::System.Windows.Forms.DataGridViewCellStyle();
			global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new global::System.Windows.Forms.DataGridViewCellStyle();
			global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new global::System.Windows.Forms.DataGridViewCellStyle();
			this.openFileDialog1 = new global::System.Windows.Forms.OpenFileDialog();
			this.structureFileInfoBindingSource = new global::System.Windows.Forms.BindingSource(this.components);
			this._contextMenuStripTree = new global::System.Windows.Forms.ContextMenuStrip(this.components);
			this.begriffHinzufügenToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.gleicheEbeneToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.untergeordnetToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.verschiebenToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.eineEbeneHöherToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.andereStelleToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.sortierenToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.aktuellenKnotenToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.alleUntergeordnetenKnotenToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.alleKnotenToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new global::System.Windows.Forms.ToolStripSeparator();
			this.kopierenToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.einfügenToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new global::System.Windows.Forms.ToolStripSeparator();
			this.begriffLöschenToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.begriffUmbenennenToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new global::System.Windows.Forms.ToolStripSeparator();
			this.synonymeSuchenToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.rechtschreibkontrolleToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new global::System.Windows.Forms.ToolStripSeparator();
			this.googleToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.begriffToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.begriffsketteToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this._groupAll = new global::com.mivenia.framework.common.ui.XGroupBox();
			this.panel1 = new global::System.Windows.Forms.Panel();
			this._tsTipp = new global::com.mivenia.framework.common.ui.FramelessImageButton();
			this._btnSettings = new global::com.mivenia.framework.common.ui.FramelessImageButton();
			this.lblDescription = new global::System.Windows.Forms.Label();
			this.lblHeader = new global::System.Windows.Forms.Label();
			this._btnWeiter = new global::com.mivenia.framework.common.ui.FramelessImageButton();
			this._goupActions = new global::System.Windows.Forms.GroupBox();
			this._lblStatus = new global::System.Windows.Forms.Label();
			this._btnBaumUmstrukturieren = new global::System.Windows.Forms.PictureBox();
			this._btnTwoView = new global::System.Windows.Forms.PictureBox();
			this._btnShowLexikon = new global::System.Windows.Forms.PictureBox();
			this._chkShowSelectedOnly = new global::System.Windows.Forms.CheckBox();
			this._chkSelectUnterbegriffe = new global::System.Windows.Forms.CheckBox();
			this._btnSpellCheck = new global::System.Windows.Forms.PictureBox();
			this.btnZurueck = new global::com.mivenia.framework.common.ui.FramelessImageButton();
			this.tabControl1 = new global::System.Windows.Forms.TabControl();
			this.tabPageReadData = new global::System.Windows.Forms.TabPage();
			this.groupBox2 = new global::System.Windows.Forms.GroupBox();
			this._checkHinzuladen = new global::System.Windows.Forms.CheckBox();
			this.radioButtonUseRemoteFile = new global::System.Windows.Forms.RadioButton();
			this.radioButtonUseLocalFile = new global::System.Windows.Forms.RadioButton();
			this.groupLocalFileAccessParameters = new global::System.Windows.Forms.GroupBox();
			this._lblSeparator = new global::System.Windows.Forms.Label();
			this._lblKodierung = new global::System.Windows.Forms.Label();
			this.groupRemoteFileAccessParameters = new global::System.Windows.Forms.GroupBox();
			this.lblCountCurrentView = new global::System.Windows.Forms.Label();
			this.lblCountSDs = new global::System.Windows.Forms.Label();
			this.btnRefreshClient = new global::System.Windows.Forms.PictureBox();
			this.dataGridView1 = new global::System.Windows.Forms.DataGridView();
			this.Kategorie = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.descriptionDataGridViewTextBoxColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.countItemsDataGridViewTextBoxColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.authorDataGridViewTextBoxColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.datePublishedDataGridViewTextBoxColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label3 = new global::System.Windows.Forms.Label();
			this.comboBox1 = new global::System.Windows.Forms.ComboBox();
			this.btnFilter = new global::System.Windows.Forms.PictureBox();
			this._panelFilterWarning = new global::System.Windows.Forms.Panel();
			this._btnSucheBegriff = new global::System.Windows.Forms.PictureBox();
			this._panelSuchBegriffWarning = new global::System.Windows.Forms.Panel();
			this.panel2 = new global::System.Windows.Forms.Panel();
			this._linkPixaWebseiteThesaurus = new global::System.Windows.Forms.LinkLabel();
			this.label11 = new global::System.Windows.Forms.Label();
			this.label10 = new global::System.Windows.Forms.Label();
			this.tabPageTree = new global::System.Windows.Forms.TabPage();
			this._lblKeineDaten = new global::System.Windows.Forms.Label();
			this.splitContainer1 = new global::System.Windows.Forms.SplitContainer();
			this._treeData = new global::System.Windows.Forms.TreeView();
			this._treeData_2 = new global::System.Windows.Forms.TreeView();
			this.tabPageText = new global::System.Windows.Forms.TabPage();
			this._lblNullSelektion = new global::System.Windows.Forms.Label();
			this._lstBoxSelectedItems = new global::System.Windows.Forms.ListBox();
			this._lstBoxAllItems = new global::System.Windows.Forms.ListBox();
			this.tabPageImportParameters = new global::System.Windows.Forms.TabPage();
			this._lblSelectd = new global::System.Windows.Forms.Label();
			this.groupBox3 = new global::System.Windows.Forms.GroupBox();
			this._lblLizenzAnzeigen = new global::System.Windows.Forms.LinkLabel();
			this.label13 = new global::System.Windows.Forms.Label();
			this.label14 = new global::System.Windows.Forms.Label();
			this.radio_Import_Ortbaum = new global::System.Windows.Forms.RadioButton();
			this.radio_Import_Kategoriebaum = new global::System.Windows.Forms.RadioButton();
			this.radio_Import_Schlagwortbaum = new global::System.Windows.Forms.RadioButton();
			this._imgSchlagwortbaum = new global::System.Windows.Forms.PictureBox();
			this._imgKetegorieSynonym = new global::System.Windows.Forms.PictureBox();
			this._imgOrtSynonym = new global::System.Windows.Forms.PictureBox();
			this._imgSchlagwortSynonym = new global::System.Windows.Forms.PictureBox();
			this._imgOrtbaum = new global::System.Windows.Forms.PictureBox();
			this._imgKategoriebaum = new global::System.Windows.Forms.PictureBox();
			this.tabPageSimulationTab = new global::System.Windows.Forms.TabPage();
			this._tvMivenia = new global::System.Windows.Forms.TreeView();
			this.tabPageImport = new global::System.Windows.Forms.TabPage();
			this.label5 = new global::System.Windows.Forms.Label();
			this._lblZusammenfassung = new global::System.Windows.Forms.Label();
			this._btnSimulateImport = new global::com.mivenia.framework.common.ui.FramelessImageButton();
			this._btnFindNode = new global::com.mivenia.framework.common.ui.FramelessImageButton();
			this._btnExpandTree = new global::com.mivenia.framework.common.ui.FramelessImageButton();
			this._btnSaveSelection = new global::com.mivenia.framework.common.ui.FramelessImageButton();
			this._btnBaumAufbauen = new global::com.mivenia.framework.common.ui.FramelessImageButton();
			this._btnSelectNone = new global::com.mivenia.framework.common.ui.FramelessImageButton();
			this._btnSelectAll = new global::com.mivenia.framework.common.ui.FramelessImageButton();
			this._btnUploadSelection = new global::com.mivenia.framework.common.ui.FramelessImageButton();
			this._btnCollapseTree = new global::com.mivenia.framework.common.ui.FramelessImageButton();
			this._btnSaveMiveniaTree = new global::com.mivenia.framework.common.ui.FramelessImageButton();
			((global::System.ComponentModel.ISupportInitialize)this.structureFileInfoBindingSource).BeginInit();
			this._contextMenuStripTree.SuspendLayout();
			this._groupAll.SuspendLayout();
			this.panel1.SuspendLayout();
			this._goupActions.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this._btnBaumUmstrukturieren)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this._btnTwoView)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this._btnShowLexikon)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this._btnSpellCheck)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabPageReadData.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupLocalFileAccessParameters.SuspendLayout();
			this.groupRemoteFileAccessParameters.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.btnRefreshClient)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.btnFilter)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this._btnSucheBegriff)).BeginInit();
			this.panel2.SuspendLayout();
			this.tabPageTree.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.tabPageText.SuspendLayout();
			this.tabPageImportParameters.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this._imgSchlagwortbaum)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this._imgKetegorieSynonym)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this._imgOrtSynonym)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this._imgSchlagwortSynonym)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this._imgOrtbaum)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this._imgKategoriebaum)).BeginInit();
			this.tabPageSimulationTab.SuspendLayout();
			this.tabPageImport.SuspendLayout();
			this.SuspendLayout();
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// structureFileInfoBindingSource
			// 
			this.structureFileInfoBindingSource.DataSource = typeof(global::com.mivenia.telvoBex.thesaurusservice.StructureFileInfo);
			// 
			// _contextMenuStripTree
			// 
			this._contextMenuStripTree.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
			this.begriffHinzufügenToolStripMenuItem,
			this.verschiebenToolStripMenuItem,
			this.sortierenToolStripMenuItem,
			this.toolStripMenuItem1,
			this.kopierenToolStripMenuItem,
			this.einfügenToolStripMenuItem,
			this.toolStripMenuItem3,
			this.begriffLöschenToolStripMenuItem,
			this.begriffUmbenennenToolStripMenuItem,
			this.toolStripMenuItem2,
			this.synonymeSuchenToolStripMenuItem,
			this.rechtschreibkontrolleToolStripMenuItem,
			this.toolStripMenuItem5,
			this.googleToolStripMenuItem});
			this._contextMenuStripTree.Name = "_contextMenuStripTree";
			this._contextMenuStripTree.Size = new global::System.Drawing.Size(190, 248);
			// 
			// begriffHinzufügenToolStripMenuItem
			// 
			this.begriffHinzufügenToolStripMenuItem.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
			this.gleicheEbeneToolStripMenuItem,
			this.untergeordnetToolStripMenuItem});
			this.begriffHinzufügenToolStripMenuItem.Image = global::com.mivenia.telvoBex.Properties.Resources.neu;
			this.begriffHinzufügenToolStripMenuItem.Name = "begriffHinzufügenToolStripMenuItem";
			this.begriffHinzufügenToolStripMenuItem.Size = new global::System.Drawing.Size(189, 22);
			this.begriffHinzufügenToolStripMenuItem.Text = "Neu";
			// 
			// gleicheEbeneToolStripMenuItem
			// 
			this.gleicheEbeneToolStripMenuItem.Name = "gleicheEbeneToolStripMenuItem";
			this.gleicheEbeneToolStripMenuItem.Size = new global::System.Drawing.Size(150, 22);
			this.gleicheEbeneToolStripMenuItem.Text = "gleiche Ebene";
			this.gleicheEbeneToolStripMenuItem.Click += new global::System.EventHandler(this.ContextMenuNeuGleicheEbeneClick);
			// 
			// untergeordnetToolStripMenuItem
			// 
			this.untergeordnetToolStripMenuItem.Name = "untergeordnetToolStripMenuItem";
			this.untergeordnetToolStripMenuItem.Size = new global::System.Drawing.Size(150, 22);
			this.untergeordnetToolStripMenuItem.Text = "untergeordnet";
			this.untergeordnetToolStripMenuItem.Click += new global::System.EventHandler(this.ContextMenuNeuUntergeordnetClick);
			// 
			// verschiebenToolStripMenuItem
			// 
			this.verschiebenToolStripMenuItem.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
			this.eineEbeneHöherToolStripMenuItem,
			this.andereStelleToolStripMenuItem});
			this.verschiebenToolStripMenuItem.Image = global::com.mivenia.telvoBex.Properties.Resources.MoveNode;
			this.verschiebenToolStripMenuItem.Name = "verschiebenToolStripMenuItem";
			this.verschiebenToolStripMenuItem.Size = new global::System.Drawing.Size(189, 22);
			this.verschiebenToolStripMenuItem.Text = "Verschieben";
			// 
			// eineEbeneHöherToolStripMenuItem
			// 
			this.eineEbeneHöherToolStripMenuItem.Image = global::com.mivenia.telvoBex.Properties.Resources.MoveUp;
			this.eineEbeneHöherToolStripMenuItem.Name = "eineEbeneHöherToolStripMenuItem";
			this.eineEbeneHöherToolStripMenuItem.Size = new global::System.Drawing.Size(165, 22);
			this.eineEbeneHöherToolStripMenuItem.Text = "Eine Ebene höher";
			this.eineEbeneHöherToolStripMenuItem.Click += new global::System.EventHandler(this.ContextMenuMoveNodeUpClick);
			// 
			// andereStelleToolStripMenuItem
			// 
			this.andereStelleToolStripMenuItem.Image = global::com.mivenia.telvoBex.Properties.Resources.TreeNorth_16;
			this.andereStelleToolStripMenuItem.Name = "andereStelleToolStripMenuItem";
			this.andereStelleToolStripMenuItem.Size = new global::System.Drawing.Size(165, 22);
			this.andereStelleToolStripMenuItem.Text = "An andere Stelle";
			this.andereStelleToolStripMenuItem.Click += new global::System.EventHandler(this.ContextMenuMoveNodeInTreeClick);
			// 
			// sortierenToolStripMenuItem
			// 
			this.sortierenToolStripMenuItem.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
			this.aktuellenKnotenToolStripMenuItem,
			this.alleUntergeordnetenKnotenToolStripMenuItem,
			this.alleKnotenToolStripMenuItem});
			this.sortierenToolStripMenuItem.Image = global::com.mivenia.telvoBex.Properties.Resources.SortUpHS;
			this.sortierenToolStripMenuItem.Name = "sortierenToolStripMenuItem";
			this.sortierenToolStripMenuItem.Size = new global::System.Drawing.Size(189, 22);
			this.sortierenToolStripMenuItem.Text = "Sortieren";
			// 
			// aktuellenKnotenToolStripMenuItem
			// 
			this.aktuellenKnotenToolStripMenuItem.Image = global::com.mivenia.telvoBex.Properties.Resources.CheckAll;
			this.aktuellenKnotenToolStripMenuItem.Name = "aktuellenKnotenToolStripMenuItem";
			this.aktuellenKnotenToolStripMenuItem.Size = new global::System.Drawing.Size(227, 22);
			this.aktuellenKnotenToolStripMenuItem.Text = "Aktuellen Knoten";
			this.aktuellenKnotenToolStripMenuItem.Click += new global::System.EventHandler(this.AktuellenKnotenToolStripMenuItemClick);
			// 
			// alleUntergeordnetenKnotenToolStripMenuItem
			// 
			this.alleUntergeordnetenKnotenToolStripMenuItem.Image = global::com.mivenia.telvoBex.Properties.Resources.TreeNorth_16;
			this.alleUntergeordnetenKnotenToolStripMenuItem.Name = "alleUntergeordnetenKnotenToolStripMenuItem";
			this.alleUntergeordnetenKnotenToolStripMenuItem.Size = new global::System.Drawing.Size(227, 22);
			this.alleUntergeordnetenKnotenToolStripMenuItem.Text = "Alle untergeordneten Knoten";
			this.alleUntergeordnetenKnotenToolStripMenuItem.Click += new global::System.EventHandler(this.AlleUntergeordnetenKnotenToolStripMenuItemClick);
			// 
			// alleKnotenToolStripMenuItem
			// 
			this.alleKnotenToolStripMenuItem.Name = "alleKnotenToolStripMenuItem";
			this.alleKnotenToolStripMenuItem.Size = new global::System.Drawing.Size(227, 22);
			this.alleKnotenToolStripMenuItem.Text = "Alle Knoten";
			this.alleKnotenToolStripMenuItem.Click += new global::System.EventHandler(this.AlleKnotenToolStripMenuItemClick);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new global::System.Drawing.Size(186, 6);
			// 
			// kopierenToolStripMenuItem
			// 
			this.kopierenToolStripMenuItem.Image = ((global::System.Drawing.Image)(resources.GetObject("kopierenToolStripMenuItem.Image")));
			this.kopierenToolStripMenuItem.Name = "kopierenToolStripMenuItem";
			this.kopierenToolStripMenuItem.RightToLeftAutoMirrorImage = true;
			this.kopierenToolStripMenuItem.Size = new global::System.Drawing.Size(189, 22);
			this.kopierenToolStripMenuItem.Text = "Ausschneiden";
			this.kopierenToolStripMenuItem.Click += new global::System.EventHandler(this.KopierenToolStripMenuItemClick);
			// 
			// einfügenToolStripMenuItem
			// 
			this.einfügenToolStripMenuItem.Image = global::com.mivenia.telvoBex.Properties.Resources.Paste;
			this.einfügenToolStripMenuItem.Name = "einfügenToolStripMenuItem";
			this.einfügenToolStripMenuItem.Size = new global::System.Drawing.Size(189, 22);
			this.einfügenToolStripMenuItem.Text = "Einfügen";
			this.einfügenToolStripMenuItem.Click += new global::System.EventHandler(this.EinfügenToolStripMenuItemClick);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new global::System.Drawing.Size(186, 6);
			// 
			// begriffLöschenToolStripMenuItem
			// 
			this.begriffLöschenToolStripMenuItem.Image = global::com.mivenia.telvoBex.Properties.Resources.Delete;
			this.begriffLöschenToolStripMenuItem.Name = "begriffLöschenToolStripMenuItem";
			this.begriffLöschenToolStripMenuItem.Size = new global::System.Drawing.Size(189, 22);
			this.begriffLöschenToolStripMenuItem.Text = "Löschen";
			this.begriffLöschenToolStripMenuItem.Click += new global::System.EventHandler(this.BegriffLöschenToolStripMenuItemClick);
			// 
			// begriffUmbenennenToolStripMenuItem
			// 
			this.begriffUmbenennenToolStripMenuItem.Image = global::com.mivenia.telvoBex.Properties.Resources.Edit_16;
			this.begriffUmbenennenToolStripMenuItem.Name = "begriffUmbenennenToolStripMenuItem";
			this.begriffUmbenennenToolStripMenuItem.Size = new global::System.Drawing.Size(189, 22);
			this.begriffUmbenennenToolStripMenuItem.Text = "Umbenennen";
			this.begriffUmbenennenToolStripMenuItem.Click += new global::System.EventHandler(this.ContextMenuUmbenennenClick);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new global::System.Drawing.Size(186, 6);
			// 
			// synonymeSuchenToolStripMenuItem
			// 
			this.synonymeSuchenToolStripMenuItem.Image = global::com.mivenia.telvoBex.Properties.Resources.lexikon;
			this.synonymeSuchenToolStripMenuItem.Name = "synonymeSuchenToolStripMenuItem";
			this.synonymeSuchenToolStripMenuItem.Size = new global::System.Drawing.Size(189, 22);
			this.synonymeSuchenToolStripMenuItem.Text = "Synonyme";
			this.synonymeSuchenToolStripMenuItem.Click += new global::System.EventHandler(this.ContextMenuFindeSynonymeClick);
			// 
			// rechtschreibkontrolleToolStripMenuItem
			// 
			this.rechtschreibkontrolleToolStripMenuItem.Image = ((global::System.Drawing.Image)(resources.GetObject("rechtschreibkontrolleToolStripMenuItem.Image")));
			this.rechtschreibkontrolleToolStripMenuItem.Name = "rechtschreibkontrolleToolStripMenuItem";
			this.rechtschreibkontrolleToolStripMenuItem.Size = new global::System.Drawing.Size(189, 22);
			this.rechtschreibkontrolleToolStripMenuItem.Text = "Rechtschreibkontrolle";
			this.rechtschreibkontrolleToolStripMenuItem.Click += new global::System.EventHandler(this.ContextMenuCheckRechtschreibungClick);
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new global::System.Drawing.Size(186, 6);
			// 
			// googleToolStripMenuItem
			// 
			this.googleToolStripMenuItem.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
			this.begriffToolStripMenuItem,
			this.begriffsketteToolStripMenuItem});
			this.googleToolStripMenuItem.Image = global::com.mivenia.telvoBex.Properties.Resources.lookup;
			this.googleToolStripMenuItem.Name = "googleToolStripMenuItem";
			this.googleToolStripMenuItem.Size = new global::System.Drawing.Size(189, 22);
			this.googleToolStripMenuItem.Text = "Recherchieren";
			// 
			// begriffToolStripMenuItem
			// 
			this.begriffToolStripMenuItem.Name = "begriffToolStripMenuItem";
			this.begriffToolStripMenuItem.Size = new global::System.Drawing.Size(140, 22);
			this.begriffToolStripMenuItem.Text = "Begriff";
			this.begriffToolStripMenuItem.Click += new global::System.EventHandler(this.BegriffToolStripMenuItemClick);
			// 
			// begriffsketteToolStripMenuItem
			// 
			this.begriffsketteToolStripMenuItem.Name = "begriffsketteToolStripMenuItem";
			this.begriffsketteToolStripMenuItem.Size = new global::System.Drawing.Size(140, 22);
			this.begriffsketteToolStripMenuItem.Text = "Begriffskette";
			this.begriffsketteToolStripMenuItem.Click += new global::System.EventHandler(this.BegriffsketteToolStripMenuItemClick);
			// 
			// _groupAll
			// 
			this._groupAll.Controls.Add(this.panel1);
			this._groupAll.Controls.Add(this._btnWeiter);
			this._groupAll.Controls.Add(this._goupActions);
			this._groupAll.Controls.Add(this.btnZurueck);
			this._groupAll.Controls.Add(this.tabControl1);
			this._groupAll.Controls.Add(this._btnSimulateImport);
			this._groupAll.Controls.Add(this._btnFindNode);
			this._groupAll.Controls.Add(this._btnExpandTree);
			this._groupAll.Controls.Add(this._btnSaveSelection);
			this._groupAll.Controls.Add(this._btnBaumAufbauen);
			this._groupAll.Controls.Add(this._btnSelectNone);
			this._groupAll.Controls.Add(this._btnSelectAll);
			this._groupAll.Controls.Add(this._btnUploadSelection);
			this._groupAll.Controls.Add(this._btnCollapseTree);
			this._groupAll.Controls.Add(this._btnSaveMiveniaTree);
			this._groupAll.Location = new global::System.Drawing.Point(0, 0);
			this._groupAll.MinimumSize = new global::System.Drawing.Size(812, 523);
			this._groupAll.Name = "_groupAll";
			this._groupAll.ParentForm = this;
			this._groupAll.Size = new global::System.Drawing.Size(840, 556);
			this._groupAll.TabIndex = 69;
			this._groupAll.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
			| global::System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BackColor = global::System.Drawing.Color.White;
			this.panel1.Controls.Add(this._tsTipp);
			this.panel1.Controls.Add(this._btnSettings);
			this.panel1.Controls.Add(this.lblDescription);
			this.panel1.Controls.Add(this.lblHeader);
			this.panel1.Location = new global::System.Drawing.Point(6, 13);
			this.panel1.Name = "panel1";
			this.panel1.Size = new global::System.Drawing.Size(820, 93);
			this.panel1.TabIndex = 52;
			// 
			// _tsTipp
			// 
			this._tsTipp.Cursor = global::System.Windows.Forms.Cursors.Hand;
			this._tsTipp.FlatAppearance.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._tsTipp.FlatAppearance.BorderSize = 0;
			this._tsTipp.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this._tsTipp.Image = global::com.mivenia.telvoBex.Properties.Resources.Tips;
			this._tsTipp.Location = new global::System.Drawing.Point(9, 67);
			this._tsTipp.Name = "_tsTipp";
			this._tsTipp.Size = new global::System.Drawing.Size(20, 20);
			this._tsTipp.TabIndex = 76;
			this._tsTipp.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this._tsTipp.UseVisualStyleBackColor = true;
			this._tsTipp.Visible = false;
			this._tsTipp.Click += new global::System.EventHandler(this.OnTippClick);
			// 
			// _btnSettings
			// 
			this._btnSettings.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
			this._btnSettings.Cursor = global::System.Windows.Forms.Cursors.Hand;
			this._btnSettings.FlatAppearance.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._btnSettings.FlatAppearance.BorderSize = 0;
			this._btnSettings.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this._btnSettings.Image = global::com.mivenia.telvoBex.Properties.Resources.Tools;
			this._btnSettings.Location = new global::System.Drawing.Point(789, 4);
			this._btnSettings.Name = "_btnSettings";
			this._btnSettings.Size = new global::System.Drawing.Size(18, 18);
			this._btnSettings.TabIndex = 45;
			this._btnSettings.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._btnSettings.UseVisualStyleBackColor = true;
			this._btnSettings.Click += new global::System.EventHandler(this.BtnSettingsClick);
			// 
			// lblDescription
			// 
			this.lblDescription.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
			| global::System.Windows.Forms.AnchorStyles.Left) 
			| global::System.Windows.Forms.AnchorStyles.Right)));
			this.lblDescription.BackColor = global::System.Drawing.Color.White;
			this.lblDescription.Location = new global::System.Drawing.Point(39, 42);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new global::System.Drawing.Size(725, 40);
			this.lblDescription.TabIndex = 52;
			this.lblDescription.Text = "label5";
			// 
			// lblHeader
			// 
			this.lblHeader.AutoSize = true;
			this.lblHeader.BackColor = global::System.Drawing.Color.White;
			this.lblHeader.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 15.75F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHeader.Location = new global::System.Drawing.Point(12, 11);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new global::System.Drawing.Size(76, 25);
			this.lblHeader.TabIndex = 51;
			this.lblHeader.Text = "label5";
			// 
			// _btnWeiter
			// 
			this._btnWeiter.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
			this._btnWeiter.BackColor = global::System.Drawing.SystemColors.ButtonFace;
			this._btnWeiter.FlatAppearance.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._btnWeiter.FlatAppearance.BorderSize = 0;
			this._btnWeiter.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this._btnWeiter.Location = new global::System.Drawing.Point(710, 520);
			this._btnWeiter.Name = "_btnWeiter";
			this._btnWeiter.Size = new global::System.Drawing.Size(112, 24);
			this._btnWeiter.TabIndex = 49;
			this._btnWeiter.Text = "&weiter";
			this._btnWeiter.UseVisualStyleBackColor = true;
			this._btnWeiter.Click += new global::System.EventHandler(this.BtnWeiterClick);
			// 
			// _goupActions
			// 
			this._goupActions.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
			this._goupActions.Controls.Add(this._lblStatus);
			this._goupActions.Controls.Add(this._btnBaumUmstrukturieren);
			this._goupActions.Controls.Add(this._btnTwoView);
			this._goupActions.Controls.Add(this._btnShowLexikon);
			this._goupActions.Controls.Add(this._chkShowSelectedOnly);
			this._goupActions.Controls.Add(this._chkSelectUnterbegriffe);
			this._goupActions.Controls.Add(this._btnSpellCheck);
			this._goupActions.Location = new global::System.Drawing.Point(10, 469);
			this._goupActions.Name = "_goupActions";
			this._goupActions.Size = new global::System.Drawing.Size(850, 41);
			this._goupActions.TabIndex = 58;
			this._goupActions.TabStop = false;
			this._goupActions.Visible = false;
			// 
			// _lblStatus
			// 
			this._lblStatus.AutoSize = true;
			this._lblStatus.Location = new global::System.Drawing.Point(363, 18);
			this._lblStatus.Name = "_lblStatus";
			this._lblStatus.Size = new global::System.Drawing.Size(0, 13);
			this._lblStatus.TabIndex = 77;
			this._lblStatus.Visible = false;
			// 
			// _btnBaumUmstrukturieren
			// 
			this._btnBaumUmstrukturieren.Cursor = global::System.Windows.Forms.Cursors.Hand;
			this._btnBaumUmstrukturieren.Image = global::com.mivenia.telvoBex.Properties.Resources.TreeNorth_16;
			this._btnBaumUmstrukturieren.Location = new global::System.Drawing.Point(81, 17);
			this._btnBaumUmstrukturieren.Name = "_btnBaumUmstrukturieren";
			this._btnBaumUmstrukturieren.Size = new global::System.Drawing.Size(16, 16);
			this._btnBaumUmstrukturieren.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this._btnBaumUmstrukturieren.TabIndex = 68;
			this._btnBaumUmstrukturieren.TabStop = false;
			this._btnBaumUmstrukturieren.Visible = false;
			this._btnBaumUmstrukturieren.Click += new global::System.EventHandler(this.BtnBaumUmstrukturierenClick);
			// 
			// _btnTwoView
			// 
			this._btnTwoView.Cursor = global::System.Windows.Forms.Cursors.Hand;
			this._btnTwoView.Image = ((global::System.Drawing.Image)(resources.GetObject("_btnTwoView.Image")));
			this._btnTwoView.Location = new global::System.Drawing.Point(57, 17);
			this._btnTwoView.Name = "_btnTwoView";
			this._btnTwoView.Size = new global::System.Drawing.Size(18, 18);
			this._btnTwoView.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this._btnTwoView.TabIndex = 67;
			this._btnTwoView.TabStop = false;
			this._btnTwoView.Visible = false;
			this._btnTwoView.Click += new global::System.EventHandler(this.TwoViewClick);
			// 
			// _btnShowLexikon
			// 
			this._btnShowLexikon.Cursor = global::System.Windows.Forms.Cursors.Hand;
			this._btnShowLexikon.Image = global::com.mivenia.telvoBex.Properties.Resources.lexikon;
			this._btnShowLexikon.Location = new global::System.Drawing.Point(9, 17);
			this._btnShowLexikon.Name = "_btnShowLexikon";
			this._btnShowLexikon.Size = new global::System.Drawing.Size(18, 18);
			this._btnShowLexikon.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this._btnShowLexikon.TabIndex = 66;
			this._btnShowLexikon.TabStop = false;
			this._btnShowLexikon.Click += new global::System.EventHandler(this.BtnShowLexikonClick);
			// 
			// _chkShowSelectedOnly
			// 
			this._chkShowSelectedOnly.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
			this._chkShowSelectedOnly.AutoSize = true;
			this._chkShowSelectedOnly.Location = new global::System.Drawing.Point(107, 17);
			this._chkShowSelectedOnly.Name = "_chkShowSelectedOnly";
			this._chkShowSelectedOnly.Size = new global::System.Drawing.Size(140, 17);
			this._chkShowSelectedOnly.TabIndex = 57;
			this._chkShowSelectedOnly.Text = "Nur selektierte anzeigen";
			this._chkShowSelectedOnly.UseVisualStyleBackColor = true;
			this._chkShowSelectedOnly.Visible = false;
			this._chkShowSelectedOnly.CheckedChanged += new global::System.EventHandler(this.ChkShowSelectedOnlyCheckedChanged);
			// 
			// _chkSelectUnterbegriffe
			// 
			this._chkSelectUnterbegriffe.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
			this._chkSelectUnterbegriffe.AutoSize = true;
			this._chkSelectUnterbegriffe.Checked = true;
			this._chkSelectUnterbegriffe.CheckState = global::System.Windows.Forms.CheckState.Checked;
			this._chkSelectUnterbegriffe.Location = new global::System.Drawing.Point(107, 17);
			this._chkSelectUnterbegriffe.Name = "_chkSelectUnterbegriffe";
			this._chkSelectUnterbegriffe.Size = new global::System.Drawing.Size(184, 17);
			this._chkSelectUnterbegriffe.TabIndex = 56;
			this._chkSelectUnterbegriffe.Text = "Unterbegriffe automatisch wählen";
			this._chkSelectUnterbegriffe.UseVisualStyleBackColor = true;
			// 
			// _btnSpellCheck
			// 
			this._btnSpellCheck.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
			this._btnSpellCheck.Cursor = global::System.Windows.Forms.Cursors.Hand;
			this._btnSpellCheck.Image = ((global::System.Drawing.Image)(resources.GetObject("_btnSpellCheck.Image")));
			this._btnSpellCheck.Location = new global::System.Drawing.Point(33, 17);
			this._btnSpellCheck.Name = "_btnSpellCheck";
			this._btnSpellCheck.Size = new global::System.Drawing.Size(18, 18);
			this._btnSpellCheck.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this._btnSpellCheck.TabIndex = 62;
			this._btnSpellCheck.TabStop = false;
			this._btnSpellCheck.Click += new global::System.EventHandler(this.PictureBox2Click);
			// 
			// btnZurueck
			// 
			this.btnZurueck.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
			this.btnZurueck.BackColor = global::System.Drawing.Color.Transparent;
			this.btnZurueck.FlatAppearance.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.btnZurueck.FlatAppearance.BorderSize = 0;
			this.btnZurueck.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.btnZurueck.Location = new global::System.Drawing.Point(584, 520);
			this.btnZurueck.Name = "btnZurueck";
			this.btnZurueck.Size = new global::System.Drawing.Size(120, 24);
			this.btnZurueck.TabIndex = 50;
			this.btnZurueck.Text = "&zurück";
			this.btnZurueck.UseVisualStyleBackColor = true;
			this.btnZurueck.Click += new global::System.EventHandler(this.BtnZurueckClick);
			// 
			// tabControl1
			// 
			this.tabControl1.AllowDrop = true;
			this.tabControl1.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
			| global::System.Windows.Forms.AnchorStyles.Left) 
			| global::System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.tabPageReadData);
			this.tabControl1.Controls.Add(this.tabPageTree);
			this.tabControl1.Controls.Add(this.tabPageText);
			this.tabControl1.Controls.Add(this.tabPageImportParameters);
			this.tabControl1.Controls.Add(this.tabPageSimulationTab);
			this.tabControl1.Controls.Add(this.tabPageImport);
			this.tabControl1.Location = new global::System.Drawing.Point(6, 118);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new global::System.Drawing.Size(820, 345);
			this.tabControl1.TabIndex = 35;
			// 
			// tabPageReadData
			// 
			this.tabPageReadData.BackColor = global::System.Drawing.Color.Transparent;
			this.tabPageReadData.Controls.Add(this.groupBox2);
			this.tabPageReadData.Controls.Add(this.panel2);
			this.tabPageReadData.Location = new global::System.Drawing.Point(4, 22);
			this.tabPageReadData.Name = "tabPageReadData";
			this.tabPageReadData.Size = new global::System.Drawing.Size(812, 319);
			this.tabPageReadData.TabIndex = 2;
			this.tabPageReadData.Text = "Daten einlesen";
			this.tabPageReadData.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
			| global::System.Windows.Forms.AnchorStyles.Left) 
			| global::System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this._checkHinzuladen);
			this.groupBox2.Controls.Add(this.radioButtonUseRemoteFile);
			this.groupBox2.Controls.Add(this.radioButtonUseLocalFile);
			this.groupBox2.Controls.Add(this.groupLocalFileAccessParameters);
			this.groupBox2.Controls.Add(this.groupRemoteFileAccessParameters);
			this.groupBox2.Location = new global::System.Drawing.Point(10, 3);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new global::System.Drawing.Size(787, 263);
			this.groupBox2.TabIndex = 35;
			this.groupBox2.TabStop = false;
			// 
			// _checkHinzuladen
			// 
			this._checkHinzuladen.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
			this._checkHinzuladen.AutoSize = true;
			this._checkHinzuladen.Location = new global::System.Drawing.Point(11, 240);
			this._checkHinzuladen.Name = "_checkHinzuladen";
			this._checkHinzuladen.Size = new global::System.Drawing.Size(191, 17);
			this._checkHinzuladen.TabIndex = 29;
			this._checkHinzuladen.Text = "Zu bestehenden Daten dazu laden";
			this._checkHinzuladen.UseVisualStyleBackColor = true;
			this._checkHinzuladen.Visible = false;
			// 
			// radioButtonUseRemoteFile
			// 
			this.radioButtonUseRemoteFile.AutoSize = true;
			this.radioButtonUseRemoteFile.BackColor = global::System.Drawing.Color.Transparent;
			this.radioButtonUseRemoteFile.Location = new global::System.Drawing.Point(6, 73);
			this.radioButtonUseRemoteFile.Name = "radioButtonUseRemoteFile";
			this.radioButtonUseRemoteFile.Size = new global::System.Drawing.Size(140, 17);
			this.radioButtonUseRemoteFile.TabIndex = 75;
			this.radioButtonUseRemoteFile.Text = "Daten vom Server laden";
			this.radioButtonUseRemoteFile.UseVisualStyleBackColor = false;
			this.radioButtonUseRemoteFile.CheckedChanged += new global::System.EventHandler(this.OnRadioButtonUseRemoteFileCheckedChanged);
			// 
			// radioButtonUseLocalFile
			// 
			this.radioButtonUseLocalFile.AutoSize = true;
			this.radioButtonUseLocalFile.BackColor = global::System.Drawing.Color.Transparent;
			this.radioButtonUseLocalFile.Checked = true;
			this.radioButtonUseLocalFile.Location = new global::System.Drawing.Point(6, 14);
			this.radioButtonUseLocalFile.Name = "radioButtonUseLocalFile";
			this.radioButtonUseLocalFile.Size = new global::System.Drawing.Size(127, 17);
			this.radioButtonUseLocalFile.TabIndex = 74;
			this.radioButtonUseLocalFile.TabStop = true;
			this.radioButtonUseLocalFile.Text = "Lokale Datei einlesen";
			this.radioButtonUseLocalFile.UseVisualStyleBackColor = false;
			this.radioButtonUseLocalFile.CheckedChanged += new global::System.EventHandler(this.OnRadioButtonUseLocalFileCheckedChanged);
			// 
			// groupLocalFileAccessParameters
			// 
			this.groupLocalFileAccessParameters.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
			| global::System.Windows.Forms.AnchorStyles.Right)));
			this.groupLocalFileAccessParameters.Controls.Add(this._lblSeparator);
			this.groupLocalFileAccessParameters.Controls.Add(this._lblKodierung);
			this.groupLocalFileAccessParameters.Location = new global::System.Drawing.Point(11, 17);
			this.groupLocalFileAccessParameters.Name = "groupLocalFileAccessParameters";
			this.groupLocalFileAccessParameters.Size = new global::System.Drawing.Size(770, 51);
			this.groupLocalFileAccessParameters.TabIndex = 73;
			this.groupLocalFileAccessParameters.TabStop = false;
			// 
			// _lblSeparator
			// 
			this._lblSeparator.AutoSize = true;
			this._lblSeparator.Location = new global::System.Drawing.Point(15, 23);
			this._lblSeparator.Name = "_lblSeparator";
			this._lblSeparator.Size = new global::System.Drawing.Size(147, 13);
			this._lblSeparator.TabIndex = 27;
			this._lblSeparator.Text = "Trennzeichen der Datensätze";
			// 
			// _lblKodierung
			// 
			this._lblKodierung.AutoSize = true;
			this._lblKodierung.Location = new global::System.Drawing.Point(224, 23);
			this._lblKodierung.Name = "_lblKodierung";
			this._lblKodierung.Size = new global::System.Drawing.Size(101, 13);
			this._lblKodierung.TabIndex = 28;
			this._lblKodierung.Text = "Kodierung der Datei";
			// 
			// groupRemoteFileAccessParameters
			// 
			this.groupRemoteFileAccessParameters.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
			| global::System.Windows.Forms.AnchorStyles.Left) 
			| global::System.Windows.Forms.AnchorStyles.Right)));
			this.groupRemoteFileAccessParameters.Controls.Add(this.lblCountCurrentView);
			this.groupRemoteFileAccessParameters.Controls.Add(this.lblCountSDs);
			this.groupRemoteFileAccessParameters.Controls.Add(this.btnRefreshClient);
			this.groupRemoteFileAccessParameters.Controls.Add(this.dataGridView1);
			this.groupRemoteFileAccessParameters.Controls.Add(this.label3);
			this.groupRemoteFileAccessParameters.Controls.Add(this.comboBox1);
			this.groupRemoteFileAccessParameters.Controls.Add(this.btnFilter);
			this.groupRemoteFileAccessParameters.Controls.Add(this._panelFilterWarning);
			this.groupRemoteFileAccessParameters.Controls.Add(this._btnSucheBegriff);
			this.groupRemoteFileAccessParameters.Controls.Add(this._panelSuchBegriffWarning);
			this.groupRemoteFileAccessParameters.Location = new global::System.Drawing.Point(11, 78);
			this.groupRemoteFileAccessParameters.Name = "groupRemoteFileAccessParameters";
			this.groupRemoteFileAccessParameters.Size = new global::System.Drawing.Size(770, 153);
			this.groupRemoteFileAccessParameters.TabIndex = 72;
			this.groupRemoteFileAccessParameters.TabStop = false;
			// 
			// lblCountCurrentView
			// 
			this.lblCountCurrentView.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
			this.lblCountCurrentView.AutoSize = true;
			this.lblCountCurrentView.Location = new global::System.Drawing.Point(622, 32);
			this.lblCountCurrentView.Name = "lblCountCurrentView";
			this.lblCountCurrentView.Size = new global::System.Drawing.Size(55, 13);
			this.lblCountCurrentView.TabIndex = 77;
			this.lblCountCurrentView.Text = "999 Sätze";
			this.lblCountCurrentView.Visible = false;
			// 
			// lblCountSDs
			// 
			this.lblCountSDs.AutoSize = true;
			this.lblCountSDs.Location = new global::System.Drawing.Point(315, 32);
			this.lblCountSDs.Name = "lblCountSDs";
			this.lblCountSDs.Size = new global::System.Drawing.Size(121, 13);
			this.lblCountSDs.TabIndex = 76;
			this.lblCountSDs.Text = "... Datensätze verfügbar";
			this.lblCountSDs.Visible = false;
			// 
			// btnRefreshClient
			// 
			this.btnRefreshClient.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
			this.btnRefreshClient.Cursor = global::System.Windows.Forms.Cursors.Hand;
			this.btnRefreshClient.Image = global::com.mivenia.telvoBex.Properties.Resources.Refresh;
			this.btnRefreshClient.Location = new global::System.Drawing.Point(745, MaxLenKategorie);
			this.btnRefreshClient.Name = "btnRefreshClient";
			this.btnRefreshClient.Size = new global::System.Drawing.Size(18, 18);
			this.btnRefreshClient.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.btnRefreshClient.TabIndex = 74;
			this.btnRefreshClient.TabStop = false;
			this.btnRefreshClient.Click += new global::System.EventHandler(this.BtnRefreshClientClick);
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.AllowUserToResizeColumns = false;
			this.dataGridView1.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = global::System.Drawing.Color.WhiteSmoke;
			this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridView1.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
			| global::System.Windows.Forms.AnchorStyles.Left) 
			| global::System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridView1.AutoGenerateColumns = false;
			this.dataGridView1.AutoSizeColumnsMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridView1.AutoSizeRowsMode = global::System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
			this.dataGridView1.BackgroundColor = global::System.Drawing.SystemColors.Window;
			this.dataGridView1.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
			this.dataGridView1.CausesValidation = false;
			this.dataGridView1.CellBorderStyle = global::System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.dataGridView1.ClipboardCopyMode = global::System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			this.dataGridView1.ColumnHeadersBorderStyle = global::System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			this.dataGridView1.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] {
			this.Kategorie,
			this.descriptionDataGridViewTextBoxColumn,
			this.countItemsDataGridViewTextBoxColumn,
			this.authorDataGridViewTextBoxColumn,
			this.datePublishedDataGridViewTextBoxColumn});
			this.dataGridView1.DataSource = this.structureFileInfoBindingSource;
			dataGridViewCellStyle2.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = global::System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = global::System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = global::System.Drawing.Color.LightSteelBlue;
			dataGridViewCellStyle2.SelectionForeColor = global::System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.WrapMode = global::System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridView1.EditMode = global::System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dataGridView1.Location = new global::System.Drawing.Point(9, 67);
			this.dataGridView1.MultiSelect = false;
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.ReadOnly = true;
			this.dataGridView1.RowHeadersBorderStyle = global::System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.SelectionMode = global::System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView1.ShowCellErrors = false;
			this.dataGridView1.ShowCellToolTips = false;
			this.dataGridView1.ShowEditingIcon = false;
			this.dataGridView1.ShowRowErrors = false;
			this.dataGridView1.Size = new global::System.Drawing.Size(752, 80);
			this.dataGridView1.TabIndex = 72;
			// 
			// Kategorie
			// 
			this.Kategorie.AutoSizeMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.Kategorie.DataPropertyName = "Kategorie";
			dataGridViewCellStyle3.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.Kategorie.DefaultCellStyle = dataGridViewCellStyle3;
			this.Kategorie.HeaderText = "Kategorie";
			this.Kategorie.Name = "Kategorie";
			this.Kategorie.ReadOnly = true;
			this.Kategorie.Width = 77;
			// 
			// descriptionDataGridViewTextBoxColumn
			// 
			this.descriptionDataGridViewTextBoxColumn.AutoSizeMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
			dataGridViewCellStyle4.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.descriptionDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
			this.descriptionDataGridViewTextBoxColumn.FillWeight = 525F;
			this.descriptionDataGridViewTextBoxColumn.HeaderText = "Beschreibung";
			this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
			this.descriptionDataGridViewTextBoxColumn.ReadOnly = true;
			this.descriptionDataGridViewTextBoxColumn.Resizable = global::System.Windows.Forms.DataGridViewTriState.False;
			// 
			// countItemsDataGridViewTextBoxColumn
			// 
			this.countItemsDataGridViewTextBoxColumn.AutoSizeMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.countItemsDataGridViewTextBoxColumn.DataPropertyName = "CountItems";
			dataGridViewCellStyle5.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.countItemsDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
			this.countItemsDataGridViewTextBoxColumn.FillWeight = 29.16667F;
			this.countItemsDataGridViewTextBoxColumn.HeaderText = "Begriffe";
			this.countItemsDataGridViewTextBoxColumn.MinimumWidth = 50;
			this.countItemsDataGridViewTextBoxColumn.Name = "countItemsDataGridViewTextBoxColumn";
			this.countItemsDataGridViewTextBoxColumn.ReadOnly = true;
			this.countItemsDataGridViewTextBoxColumn.Width = 68;
			// 
			// authorDataGridViewTextBoxColumn
			// 
			this.authorDataGridViewTextBoxColumn.AutoSizeMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.authorDataGridViewTextBoxColumn.DataPropertyName = "Author";
			dataGridViewCellStyle6.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.authorDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
			this.authorDataGridViewTextBoxColumn.FillWeight = 29.16667F;
			this.authorDataGridViewTextBoxColumn.HeaderText = "Author";
			this.authorDataGridViewTextBoxColumn.Name = "authorDataGridViewTextBoxColumn";
			this.authorDataGridViewTextBoxColumn.ReadOnly = true;
			this.authorDataGridViewTextBoxColumn.Width = 63;
			// 
			// datePublishedDataGridViewTextBoxColumn
			// 
			this.datePublishedDataGridViewTextBoxColumn.AutoSizeMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.datePublishedDataGridViewTextBoxColumn.DataPropertyName = "DatePublished";
			dataGridViewCellStyle7.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.datePublishedDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
			this.datePublishedDataGridViewTextBoxColumn.FillWeight = 29.16667F;
			this.datePublishedDataGridViewTextBoxColumn.HeaderText = "Datum";
			this.datePublishedDataGridViewTextBoxColumn.MinimumWidth = 70;
			this.datePublishedDataGridViewTextBoxColumn.Name = "datePublishedDataGridViewTextBoxColumn";
			this.datePublishedDataGridViewTextBoxColumn.ReadOnly = true;
			this.datePublishedDataGridViewTextBoxColumn.Width = 70;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new global::System.Drawing.Point(6, 32);
			this.label3.Name = "label3";
			this.label3.Size = new global::System.Drawing.Size(105, 13);
			this.label3.TabIndex = 71;
			this.label3.Text = "Strukturdefinitionstyp";
			// 
			// comboBox1
			// 
			this.comboBox1.CausesValidation = false;
			this.comboBox1.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Items.AddRange(new object[] {
			"Schlagwortbaum",
			"Ortbaum",
			"Kategoriebaum",
			"Synonymkette Schlagwort",
			"Synonymkette Ort",
			"Synonymkette Kategorie",
			"Alle Typen"});
			this.comboBox1.Location = new global::System.Drawing.Point(117, 28);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new global::System.Drawing.Size(177, 21);
			this.comboBox1.TabIndex = 70;
			// 
			// btnFilter
			// 
			this.btnFilter.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
			this.btnFilter.Cursor = global::System.Windows.Forms.Cursors.Hand;
			this.btnFilter.Image = global::com.mivenia.telvoBex.Properties.Resources.Filter;
			this.btnFilter.Location = new global::System.Drawing.Point(720, MaxLenKategorie);
			this.btnFilter.Name = "btnFilter";
			this.btnFilter.Size = new global::System.Drawing.Size(18, 18);
			this.btnFilter.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.btnFilter.TabIndex = 77;
			this.btnFilter.TabStop = false;
			this.btnFilter.Click += new global::System.EventHandler(this.BtnFilterClick);
			// 
			// _panelFilterWarning
			// 
			this._panelFilterWarning.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
			this._panelFilterWarning.BackColor = global::System.Drawing.Color.LightSteelBlue;
			this._panelFilterWarning.Location = new global::System.Drawing.Point(717, 27);
			this._panelFilterWarning.Name = "_panelFilterWarning";
			this._panelFilterWarning.Size = new global::System.Drawing.Size(22, 22);
			this._panelFilterWarning.TabIndex = 79;
			this._panelFilterWarning.Visible = false;
			// 
			// _btnSucheBegriff
			// 
			this._btnSucheBegriff.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
			this._btnSucheBegriff.Cursor = global::System.Windows.Forms.Cursors.Hand;
			this._btnSucheBegriff.Image = ((global::System.Drawing.Image)(resources.GetObject("_btnSucheBegriff.Image")));
			this._btnSucheBegriff.Location = new global::System.Drawing.Point(691, MaxLenKategorie);
			this._btnSucheBegriff.Name = "_btnSucheBegriff";
			this._btnSucheBegriff.Size = new global::System.Drawing.Size(18, 18);
			this._btnSucheBegriff.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this._btnSucheBegriff.TabIndex = 78;
			this._btnSucheBegriff.TabStop = false;
			this._btnSucheBegriff.Click += new global::System.EventHandler(this.BtnSucheBegriffClick);
			// 
			// _panelSuchBegriffWarning
			// 
			this._panelSuchBegriffWarning.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
			this._panelSuchBegriffWarning.BackColor = global::System.Drawing.Color.LightSteelBlue;
			this._panelSuchBegriffWarning.Location = new global::System.Drawing.Point(688, 27);
			this._panelSuchBegriffWarning.Name = "_panelSuchBegriffWarning";
			this._panelSuchBegriffWarning.Size = new global::System.Drawing.Size(22, 22);
			this._panelSuchBegriffWarning.TabIndex = 80;
			this._panelSuchBegriffWarning.Visible = false;
			// 
			// panel2
			// 
			this.panel2.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
			this.panel2.BackColor = global::System.Drawing.Color.Transparent;
			this.panel2.Controls.Add(this._linkPixaWebseiteThesaurus);
			this.panel2.Controls.Add(this.label11);
			this.panel2.Controls.Add(this.label10);
			this.panel2.Location = new global::System.Drawing.Point(6, 272);
			this.panel2.Name = "panel2";
			this.panel2.Size = new global::System.Drawing.Size(705, 44);
			this.panel2.TabIndex = 34;
			// 
			// _linkPixaWebseiteThesaurus
			// 
			this._linkPixaWebseiteThesaurus.AutoSize = true;
			this._linkPixaWebseiteThesaurus.Location = new global::System.Drawing.Point(264, 22);
			this._linkPixaWebseiteThesaurus.Name = "_linkPixaWebseiteThesaurus";
			this._linkPixaWebseiteThesaurus.Size = new global::System.Drawing.Size(89, 13);
			this._linkPixaWebseiteThesaurus.TabIndex = 34;
			this._linkPixaWebseiteThesaurus.TabStop = true;
			this._linkPixaWebseiteThesaurus.Text = "mivenia - Webseite";
			this._linkPixaWebseiteThesaurus.LinkClicked += new global::System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkPixaWebseiteThesaurusLinkClicked);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new global::System.Drawing.Point(9, 22);
			this.label11.Name = "label11";
			this.label11.Size = new global::System.Drawing.Size(252, 13);
			this.label11.TabIndex = 36;
			this.label11.Text = "Beachten Sie dazu bitte auch die Demofilme auf der";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new global::System.Drawing.Point(9, 9);
			this.label10.Name = "label10";
			this.label10.Size = new global::System.Drawing.Size(519, 13);
			this.label10.TabIndex = 35;
			this.label10.Text = "Strukturdefinitionsdateien können einfach mit einem ASCII Texteditor oder mit Mic" +
			"rosoft Excel erstellt werden.";
			// 
			// tabPageTree
			// 
			this.tabPageTree.BackColor = global::System.Drawing.Color.Transparent;
			this.tabPageTree.Controls.Add(this._lblKeineDaten);
			this.tabPageTree.Controls.Add(this.splitContainer1);
			this.tabPageTree.Location = new global::System.Drawing.Point(4, 22);
			this.tabPageTree.Name = "tabPageTree";
			this.tabPageTree.Padding = new global::System.Windows.Forms.Padding(3);
			this.tabPageTree.Size = new global::System.Drawing.Size(850, 403);
			this.tabPageTree.TabIndex = 0;
			this.tabPageTree.Text = "Begriffe selektieren";
			this.tabPageTree.UseVisualStyleBackColor = true;
			// 
			// _lblKeineDaten
			// 
			this._lblKeineDaten.AutoSize = true;
			this._lblKeineDaten.BackColor = global::System.Drawing.Color.Transparent;
			this._lblKeineDaten.Location = new global::System.Drawing.Point(23, 40);
			this._lblKeineDaten.Name = "_lblKeineDaten";
			this._lblKeineDaten.Size = new global::System.Drawing.Size(567, 13);
			this._lblKeineDaten.TabIndex = 61;
			this._lblKeineDaten.Text = "Es wurden noch keine Daten eingelesen. Wechseln Sie auf den vorigen Reiter und le" +
			"sen Sie dazu eine CSV-Datei ein.";
			this._lblKeineDaten.Visible = false;
			// 
			// splitContainer1
			// 
			this.splitContainer1.BackColor = global::System.Drawing.Color.Transparent;
			this.splitContainer1.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new global::System.Drawing.Point(3, 3);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this._treeData);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.BackColor = global::System.Drawing.SystemColors.Control;
			this.splitContainer1.Panel2.Controls.Add(this._treeData_2);
			this.splitContainer1.Size = new global::System.Drawing.Size(844, 397);
			this.splitContainer1.SplitterDistance = 279;
			this.splitContainer1.TabIndex = 63;
			// 
			// _treeData
			// 
			this._treeData.AllowDrop = true;
			this._treeData.BackColor = global::System.Drawing.SystemColors.ControlLight;
			this._treeData.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
			this._treeData.CheckBoxes = true;
			this._treeData.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this._treeData.HideSelection = false;
			this._treeData.Location = new global::System.Drawing.Point(0, 0);
			this._treeData.Name = "_treeData";
			this._treeData.Size = new global::System.Drawing.Size(279, 397);
			this._treeData.TabIndex = 34;
			// 
			// _treeData_2
			// 
			this._treeData_2.AllowDrop = true;
			this._treeData_2.BackColor = global::System.Drawing.SystemColors.ControlLight;
			this._treeData_2.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
			this._treeData_2.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this._treeData_2.HideSelection = false;
			this._treeData_2.Location = new global::System.Drawing.Point(0, 0);
			this._treeData_2.Name = "_treeData_2";
			this._treeData_2.Size = new global::System.Drawing.Size(561, 397);
			this._treeData_2.TabIndex = 62;
			// 
			// tabPageText
			// 
			this.tabPageText.BackColor = global::System.Drawing.Color.Transparent;
			this.tabPageText.Controls.Add(this._lblNullSelektion);
			this.tabPageText.Controls.Add(this._lstBoxSelectedItems);
			this.tabPageText.Controls.Add(this._lstBoxAllItems);
			this.tabPageText.Location = new global::System.Drawing.Point(4, 22);
			this.tabPageText.Name = "tabPageText";
			this.tabPageText.Padding = new global::System.Windows.Forms.Padding(3);
			this.tabPageText.Size = new global::System.Drawing.Size(850, 403);
			this.tabPageText.TabIndex = 1;
			this.tabPageText.Text = "Selektion überprüfen und korrigieren";
			this.tabPageText.UseVisualStyleBackColor = true;
			// 
			// _lblNullSelektion
			// 
			this._lblNullSelektion.AutoSize = true;
			this._lblNullSelektion.BackColor = global::System.Drawing.Color.Transparent;
			this._lblNullSelektion.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._lblNullSelektion.Location = new global::System.Drawing.Point(23, 40);
			this._lblNullSelektion.Name = "_lblNullSelektion";
			this._lblNullSelektion.Size = new global::System.Drawing.Size(148, 13);
			this._lblNullSelektion.TabIndex = 61;
			this._lblNullSelektion.Text = "Aktuell sind 0 Begriffe seletiert";
			// 
			// _lstBoxSelectedItems
			// 
			this._lstBoxSelectedItems.BackColor = global::System.Drawing.SystemColors.ControlLight;
			this._lstBoxSelectedItems.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
			this._lstBoxSelectedItems.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this._lstBoxSelectedItems.FormattingEnabled = true;
			this._lstBoxSelectedItems.Location = new global::System.Drawing.Point(3, 3);
			this._lstBoxSelectedItems.Name = "_lstBoxSelectedItems";
			this._lstBoxSelectedItems.Size = new global::System.Drawing.Size(844, 397);
			this._lstBoxSelectedItems.TabIndex = 1;
			this._lstBoxSelectedItems.Visible = false;
			// 
			// _lstBoxAllItems
			// 
			this._lstBoxAllItems.BackColor = global::System.Drawing.SystemColors.Control;
			this._lstBoxAllItems.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
			this._lstBoxAllItems.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this._lstBoxAllItems.FormattingEnabled = true;
			this._lstBoxAllItems.Location = new global::System.Drawing.Point(3, 3);
			this._lstBoxAllItems.Name = "_lstBoxAllItems";
			this._lstBoxAllItems.Size = new global::System.Drawing.Size(844, 397);
			this._lstBoxAllItems.TabIndex = 0;
			// 
			// tabPageImportParameters
			// 
			this.tabPageImportParameters.BackColor = global::System.Drawing.Color.Transparent;
			this.tabPageImportParameters.Controls.Add(this._lblSelectd);
			this.tabPageImportParameters.Controls.Add(this.groupBox3);
			this.tabPageImportParameters.Location = new global::System.Drawing.Point(4, 22);
			this.tabPageImportParameters.Name = "tabPageImportParameters";
			this.tabPageImportParameters.Size = new global::System.Drawing.Size(850, 403);
			this.tabPageImportParameters.TabIndex = 5;
			this.tabPageImportParameters.Text = "Import Parameter festlegen";
			this.tabPageImportParameters.UseVisualStyleBackColor = true;
			// 
			// _lblSelectd
			// 
			this._lblSelectd.AutoSize = true;
			this._lblSelectd.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._lblSelectd.Location = new global::System.Drawing.Point(28, 203);
			this._lblSelectd.Name = "_lblSelectd";
			this._lblSelectd.Size = new global::System.Drawing.Size(148, 13);
			this._lblSelectd.TabIndex = 12;
			this._lblSelectd.Text = "Aktuell sind 0 Begriffe seletiert";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this._lblLizenzAnzeigen);
			this.groupBox3.Controls.Add(this.label13);
			this.groupBox3.Controls.Add(this.label14);
			this.groupBox3.Controls.Add(this.radio_Import_Ortbaum);
			this.groupBox3.Controls.Add(this.radio_Import_Kategoriebaum);
			this.groupBox3.Controls.Add(this.radio_Import_Schlagwortbaum);
			this.groupBox3.Controls.Add(this._imgSchlagwortbaum);
			this.groupBox3.Controls.Add(this._imgKetegorieSynonym);
			this.groupBox3.Controls.Add(this._imgOrtSynonym);
			this.groupBox3.Controls.Add(this._imgSchlagwortSynonym);
			this.groupBox3.Controls.Add(this._imgOrtbaum);
			this.groupBox3.Controls.Add(this._imgKategoriebaum);
			this.groupBox3.Location = new global::System.Drawing.Point(13, 12);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new global::System.Drawing.Size(382, 179);
			this.groupBox3.TabIndex = 11;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "mivenia-Import Aktion mit den selektierten Begriffen";
			// 
			// _lblLizenzAnzeigen
			// 
			this._lblLizenzAnzeigen.AutoSize = true;
			this._lblLizenzAnzeigen.Location = new global::System.Drawing.Point(158, 102);
			this._lblLizenzAnzeigen.Name = "_lblLizenzAnzeigen";
			this._lblLizenzAnzeigen.Size = new global::System.Drawing.Size(160, 13);
			this._lblLizenzAnzeigen.TabIndex = 38;
			this._lblLizenzAnzeigen.TabStop = true;
			this._lblLizenzAnzeigen.Text = "mivenia Verknüpfungen verwalten";
			this._lblLizenzAnzeigen.LinkClicked += new global::System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblLizenzAnzeigenLinkClicked);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label13.Location = new global::System.Drawing.Point(15, 102);
			this.label13.Name = "label13";
			this.label13.Size = new global::System.Drawing.Size(143, 13);
			this.label13.TabIndex = MaxLenSchlagwort;
			this.label13.Text = "Für Synonymverknüpfungen:";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Underline, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label14.Location = new global::System.Drawing.Point(15, 24);
			this.label14.Name = "label14";
			this.label14.Size = new global::System.Drawing.Size(152, 13);
			this.label14.TabIndex = 12;
			this.label14.Text = "Bäume erstellen oder erweitern";
			// 
			// radio_Import_Ortbaum
			// 
			this.radio_Import_Ortbaum.AutoSize = true;
			this.radio_Import_Ortbaum.Location = new global::System.Drawing.Point(19, 74);
			this.radio_Import_Ortbaum.Name = "radio_Import_Ortbaum";
			this.radio_Import_Ortbaum.Size = new global::System.Drawing.Size(MaxLenOrt, 17);
			this.radio_Import_Ortbaum.TabIndex = 2;
			this.radio_Import_Ortbaum.Text = "Ortbaum";
			this.radio_Import_Ortbaum.UseVisualStyleBackColor = true;
			this.radio_Import_Ortbaum.CheckedChanged += new global::System.EventHandler(this.RadioImportOrtbaumCheckedChanged);
			// 
			// radio_Import_Kategoriebaum
			// 
			this.radio_Import_Kategoriebaum.AutoSize = true;
			this.radio_Import_Kategoriebaum.Location = new global::System.Drawing.Point(19, 57);
			this.radio_Import_Kategoriebaum.Name = "radio_Import_Kategoriebaum";
			this.radio_Import_Kategoriebaum.Size = new global::System.Drawing.Size(96, 17);
			this.radio_Import_Kategoriebaum.TabIndex = 1;
			this.radio_Import_Kategoriebaum.Text = "Kategoriebaum";
			this.radio_Import_Kategoriebaum.UseVisualStyleBackColor = true;
			this.radio_Import_Kategoriebaum.CheckedChanged += new global::System.EventHandler(this.RadioImportKategoriebaumCheckedChanged);
			// 
			// radio_Import_Schlagwortbaum
			// 
			this.radio_Import_Schlagwortbaum.AutoSize = true;
			this.radio_Import_Schlagwortbaum.Checked = true;
			this.radio_Import_Schlagwortbaum.Location = new global::System.Drawing.Point(19, 40);
			this.radio_Import_Schlagwortbaum.Name = "radio_Import_Schlagwortbaum";
			this.radio_Import_Schlagwortbaum.Size = new global::System.Drawing.Size(104, 17);
			this.radio_Import_Schlagwortbaum.TabIndex = 0;
			this.radio_Import_Schlagwortbaum.TabStop = true;
			this.radio_Import_Schlagwortbaum.Text = "Schlagwortbaum";
			this.radio_Import_Schlagwortbaum.UseVisualStyleBackColor = true;
			this.radio_Import_Schlagwortbaum.CheckedChanged += new global::System.EventHandler(this.RadioImportSchlagwortbaumCheckedChanged);
			// 
			// _imgSchlagwortbaum
			// 
			this._imgSchlagwortbaum.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
			this._imgSchlagwortbaum.Image = ((global::System.Drawing.Image)(resources.GetObject("_imgSchlagwortbaum.Image")));
			this._imgSchlagwortbaum.Location = new global::System.Drawing.Point(325, 24);
			this._imgSchlagwortbaum.Name = "_imgSchlagwortbaum";
			this._imgSchlagwortbaum.Size = new global::System.Drawing.Size(MaxLenKategorie, MaxLenKategorie);
			this._imgSchlagwortbaum.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this._imgSchlagwortbaum.TabIndex = 54;
			this._imgSchlagwortbaum.TabStop = false;
			this._imgSchlagwortbaum.Visible = false;
			// 
			// _imgKetegorieSynonym
			// 
			this._imgKetegorieSynonym.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
			this._imgKetegorieSynonym.Image = ((global::System.Drawing.Image)(resources.GetObject("_imgKetegorieSynonym.Image")));
			this._imgKetegorieSynonym.Location = new global::System.Drawing.Point(325, 24);
			this._imgKetegorieSynonym.Name = "_imgKetegorieSynonym";
			this._imgKetegorieSynonym.Size = new global::System.Drawing.Size(MaxLenKategorie, MaxLenKategorie);
			this._imgKetegorieSynonym.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this._imgKetegorieSynonym.TabIndex = 59;
			this._imgKetegorieSynonym.TabStop = false;
			this._imgKetegorieSynonym.Visible = false;
			// 
			// _imgOrtSynonym
			// 
			this._imgOrtSynonym.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
			this._imgOrtSynonym.Image = ((global::System.Drawing.Image)(resources.GetObject("_imgOrtSynonym.Image")));
			this._imgOrtSynonym.Location = new global::System.Drawing.Point(325, 24);
			this._imgOrtSynonym.Name = "_imgOrtSynonym";
			this._imgOrtSynonym.Size = new global::System.Drawing.Size(MaxLenKategorie, MaxLenKategorie);
			this._imgOrtSynonym.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this._imgOrtSynonym.TabIndex = 58;
			this._imgOrtSynonym.TabStop = false;
			this._imgOrtSynonym.Visible = false;
			// 
			// _imgSchlagwortSynonym
			// 
			this._imgSchlagwortSynonym.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
			this._imgSchlagwortSynonym.Image = ((global::System.Drawing.Image)(resources.GetObject("_imgSchlagwortSynonym.Image")));
			this._imgSchlagwortSynonym.Location = new global::System.Drawing.Point(325, 24);
			this._imgSchlagwortSynonym.Name = "_imgSchlagwortSynonym";
			this._imgSchlagwortSynonym.Size = new global::System.Drawing.Size(MaxLenKategorie, MaxLenKategorie);
			this._imgSchlagwortSynonym.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this._imgSchlagwortSynonym.TabIndex = 57;
			this._imgSchlagwortSynonym.TabStop = false;
			this._imgSchlagwortSynonym.Visible = false;
			// 
			// _imgOrtbaum
			// 
			this._imgOrtbaum.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
			this._imgOrtbaum.Image = ((global::System.Drawing.Image)(resources.GetObject("_imgOrtbaum.Image")));
			this._imgOrtbaum.Location = new global::System.Drawing.Point(325, 24);
			this._imgOrtbaum.Name = "_imgOrtbaum";
			this._imgOrtbaum.Size = new global::System.Drawing.Size(MaxLenKategorie, MaxLenKategorie);
			this._imgOrtbaum.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this._imgOrtbaum.TabIndex = 56;
			this._imgOrtbaum.TabStop = false;
			this._imgOrtbaum.Visible = false;
			// 
			// _imgKategoriebaum
			// 
			this._imgKategoriebaum.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
			this._imgKategoriebaum.Image = ((global::System.Drawing.Image)(resources.GetObject("_imgKategoriebaum.Image")));
			this._imgKategoriebaum.Location = new global::System.Drawing.Point(325, 24);
			this._imgKategoriebaum.Name = "_imgKategoriebaum";
			this._imgKategoriebaum.Size = new global::System.Drawing.Size(MaxLenKategorie, MaxLenKategorie);
			this._imgKategoriebaum.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this._imgKategoriebaum.TabIndex = 55;
			this._imgKategoriebaum.TabStop = false;
			// 
			// tabPageSimulationTab
			// 
			this.tabPageSimulationTab.Controls.Add(this._tvMivenia);
			this.tabPageSimulationTab.Location = new global::System.Drawing.Point(4, 22);
			this.tabPageSimulationTab.Name = "tabPageSimulationTab";
			this.tabPageSimulationTab.Size = new global::System.Drawing.Size(850, 403);
			this.tabPageSimulationTab.TabIndex = 4;
			this.tabPageSimulationTab.Text = "Simulation des Imports";
			this.tabPageSimulationTab.UseVisualStyleBackColor = true;
			// 
			// _tvMivenia
			// 
			this._tvMivenia.BackColor = global::System.Drawing.SystemColors.ControlLight;
			this._tvMivenia.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this._tvMivenia.HideSelection = false;
			this._tvMivenia.Location = new global::System.Drawing.Point(0, 0);
			this._tvMivenia.Name = "_tvMivenia";
			this._tvMivenia.Size = new global::System.Drawing.Size(850, 403);
			this._tvMivenia.TabIndex = 0;
			// 
			// tabPageImport
			// 
			this.tabPageImport.BackColor = global::System.Drawing.Color.Transparent;
			this.tabPageImport.Controls.Add(this.label5);
			this.tabPageImport.Controls.Add(this._lblZusammenfassung);
			this.tabPageImport.Location = new global::System.Drawing.Point(4, 22);
			this.tabPageImport.Name = "tabPageImport";
			this.tabPageImport.Size = new global::System.Drawing.Size(850, 403);
			this.tabPageImport.TabIndex = 3;
			this.tabPageImport.Text = "Nach mivenia importieren";
			this.tabPageImport.UseVisualStyleBackColor = true;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label5.Location = new global::System.Drawing.Point(10, 13);
			this.label5.Name = "label5";
			this.label5.Size = new global::System.Drawing.Size(111, 13);
			this.label5.TabIndex = 1;
			this.label5.Text = "Zusammenfassung";
			// 
			// _lblZusammenfassung
			// 
			this._lblZusammenfassung.AutoSize = true;
			this._lblZusammenfassung.Location = new global::System.Drawing.Point(13, 38);
			this._lblZusammenfassung.Name = "_lblZusammenfassung";
			this._lblZusammenfassung.Size = new global::System.Drawing.Size(16, 13);
			this._lblZusammenfassung.TabIndex = 0;
			this._lblZusammenfassung.Text = "...";
			// 
			// _btnSimulateImport
			// 
			this._btnSimulateImport.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
			this._btnSimulateImport.BackColor = global::System.Drawing.Color.Transparent;
			this._btnSimulateImport.Enabled = false;
			this._btnSimulateImport.FlatAppearance.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._btnSimulateImport.FlatAppearance.BorderSize = 0;
			this._btnSimulateImport.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this._btnSimulateImport.Location = new global::System.Drawing.Point(406, 520);
			this._btnSimulateImport.Name = "_btnSimulateImport";
			this._btnSimulateImport.Size = new global::System.Drawing.Size(120, 24);
			this._btnSimulateImport.TabIndex = 64;
			this._btnSimulateImport.Text = "Simulation";
			this._btnSimulateImport.UseVisualStyleBackColor = true;
			this._btnSimulateImport.Visible = false;
			this._btnSimulateImport.Click += new global::System.EventHandler(this.BtnSimulateImportClick);
			// 
			// _btnFindNode
			// 
			this._btnFindNode.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
			this._btnFindNode.BackColor = global::System.Drawing.Color.Transparent;
			this._btnFindNode.FlatAppearance.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._btnFindNode.FlatAppearance.BorderSize = 0;
			this._btnFindNode.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this._btnFindNode.Location = new global::System.Drawing.Point(274, 520);
			this._btnFindNode.Name = "_btnFindNode";
			this._btnFindNode.Size = new global::System.Drawing.Size(120, 24);
			this._btnFindNode.TabIndex = 62;
			this._btnFindNode.Text = "Suchen ...";
			this._btnFindNode.UseVisualStyleBackColor = true;
			this._btnFindNode.Visible = false;
			this._btnFindNode.Click += new global::System.EventHandler(this.BtnFindNodeClick);
			// 
			// _btnExpandTree
			// 
			this._btnExpandTree.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
			this._btnExpandTree.BackColor = global::System.Drawing.Color.Transparent;
			this._btnExpandTree.FlatAppearance.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._btnExpandTree.FlatAppearance.BorderSize = 0;
			this._btnExpandTree.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this._btnExpandTree.Location = new global::System.Drawing.Point(142, 520);
			this._btnExpandTree.Name = "_btnExpandTree";
			this._btnExpandTree.Size = new global::System.Drawing.Size(120, 24);
			this._btnExpandTree.TabIndex = 59;
			this._btnExpandTree.Text = "Alle aufklappen";
			this._btnExpandTree.UseVisualStyleBackColor = true;
			this._btnExpandTree.Visible = false;
			this._btnExpandTree.Click += new global::System.EventHandler(this.BtnExpandTreeClick);
			// 
			// _btnSaveSelection
			// 
			this._btnSaveSelection.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
			this._btnSaveSelection.BackColor = global::System.Drawing.Color.Transparent;
			this._btnSaveSelection.FlatAppearance.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._btnSaveSelection.FlatAppearance.BorderSize = 0;
			this._btnSaveSelection.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this._btnSaveSelection.Location = new global::System.Drawing.Point(10, 520);
			this._btnSaveSelection.Name = "_btnSaveSelection";
			this._btnSaveSelection.Size = new global::System.Drawing.Size(120, 24);
			this._btnSaveSelection.TabIndex = MaxLenSchlagwort;
			this._btnSaveSelection.Text = "Selektion speichern ...";
			this._btnSaveSelection.UseVisualStyleBackColor = true;
			this._btnSaveSelection.Visible = false;
			this._btnSaveSelection.Click += new global::System.EventHandler(this.BtnSaveSelectionClick);
			// 
			// _btnBaumAufbauen
			// 
			this._btnBaumAufbauen.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
			this._btnBaumAufbauen.BackColor = global::System.Drawing.Color.Transparent;
			this._btnBaumAufbauen.FlatAppearance.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._btnBaumAufbauen.FlatAppearance.BorderSize = 0;
			this._btnBaumAufbauen.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this._btnBaumAufbauen.Location = new global::System.Drawing.Point(10, 520);
			this._btnBaumAufbauen.Name = "_btnBaumAufbauen";
			this._btnBaumAufbauen.Size = new global::System.Drawing.Size(120, 24);
			this._btnBaumAufbauen.TabIndex = 61;
			this._btnBaumAufbauen.Text = "Baum anzeigen";
			this._btnBaumAufbauen.UseVisualStyleBackColor = true;
			this._btnBaumAufbauen.Visible = false;
			this._btnBaumAufbauen.Click += new global::System.EventHandler(this.BtnBaumAufbauenClick);
			// 
			// _btnSelectNone
			// 
			this._btnSelectNone.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
			this._btnSelectNone.BackColor = global::System.Drawing.Color.Transparent;
			this._btnSelectNone.FlatAppearance.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._btnSelectNone.FlatAppearance.BorderSize = 0;
			this._btnSelectNone.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this._btnSelectNone.Location = new global::System.Drawing.Point(10, 520);
			this._btnSelectNone.Name = "_btnSelectNone";
			this._btnSelectNone.Size = new global::System.Drawing.Size(120, 24);
			this._btnSelectNone.TabIndex = 55;
			this._btnSelectNone.Text = "Alle abwählen";
			this._btnSelectNone.UseVisualStyleBackColor = true;
			this._btnSelectNone.Visible = false;
			this._btnSelectNone.Click += new global::System.EventHandler(this.BtnSelectNoneClick);
			// 
			// _btnSelectAll
			// 
			this._btnSelectAll.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
			this._btnSelectAll.BackColor = global::System.Drawing.Color.Transparent;
			this._btnSelectAll.FlatAppearance.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._btnSelectAll.FlatAppearance.BorderSize = 0;
			this._btnSelectAll.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this._btnSelectAll.Location = new global::System.Drawing.Point(10, 520);
			this._btnSelectAll.Name = "_btnSelectAll";
			this._btnSelectAll.Size = new global::System.Drawing.Size(120, 24);
			this._btnSelectAll.TabIndex = 54;
			this._btnSelectAll.Text = "Alle auswählen";
			this._btnSelectAll.UseVisualStyleBackColor = true;
			this._btnSelectAll.Click += new global::System.EventHandler(this.BtnSelectAllClick);
			// 
			// _btnUploadSelection
			// 
			this._btnUploadSelection.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
			this._btnUploadSelection.BackColor = global::System.Drawing.Color.Transparent;
			this._btnUploadSelection.Enabled = false;
			this._btnUploadSelection.FlatAppearance.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._btnUploadSelection.FlatAppearance.BorderSize = 0;
			this._btnUploadSelection.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this._btnUploadSelection.Location = new global::System.Drawing.Point(142, 520);
			this._btnUploadSelection.Name = "_btnUploadSelection";
			this._btnUploadSelection.Size = new global::System.Drawing.Size(120, 24);
			this._btnUploadSelection.TabIndex = 68;
			this._btnUploadSelection.Text = "Upload ...";
			this._btnUploadSelection.UseVisualStyleBackColor = true;
			this._btnUploadSelection.Visible = false;
			this._btnUploadSelection.Click += new global::System.EventHandler(this.BtnUploadSelectionClick);
			// 
			// _btnCollapseTree
			// 
			this._btnCollapseTree.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
			this._btnCollapseTree.BackColor = global::System.Drawing.Color.Transparent;
			this._btnCollapseTree.FlatAppearance.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._btnCollapseTree.FlatAppearance.BorderSize = 0;
			this._btnCollapseTree.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this._btnCollapseTree.Location = new global::System.Drawing.Point(142, 520);
			this._btnCollapseTree.Name = "_btnCollapseTree";
			this._btnCollapseTree.Size = new global::System.Drawing.Size(120, 24);
			this._btnCollapseTree.TabIndex = 63;
			this._btnCollapseTree.Text = "Alle einklappen";
			this._btnCollapseTree.UseVisualStyleBackColor = true;
			this._btnCollapseTree.Visible = false;
			this._btnCollapseTree.Click += new global::System.EventHandler(this.BtnCollapseAllClick);
			// 
			// _btnSaveMiveniaTree
			// 
			this._btnSaveMiveniaTree.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
			this._btnSaveMiveniaTree.BackColor = global::System.Drawing.Color.Transparent;
			this._btnSaveMiveniaTree.FlatAppearance.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._btnSaveMiveniaTree.FlatAppearance.BorderSize = 0;
			this._btnSaveMiveniaTree.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this._btnSaveMiveniaTree.Location = new global::System.Drawing.Point(274, 520);
			this._btnSaveMiveniaTree.Name = "_btnSaveMiveniaTree";
			this._btnSaveMiveniaTree.Size = new global::System.Drawing.Size(120, 24);
			this._btnSaveMiveniaTree.TabIndex = 67;
			this._btnSaveMiveniaTree.Text = "Speichern ...";
			this._btnSaveMiveniaTree.UseVisualStyleBackColor = true;
			this._btnSaveMiveniaTree.Visible = false;
			this._btnSaveMiveniaTree.Click += new global::System.EventHandler(this.BtnSaveMiveniaTreeClick);
			// 
			// DlgThesaurus
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = global::System.Drawing.SystemColors.ButtonFace;
			this.ClientSize = new global::System.Drawing.Size(878, 640);
			this.Controls.Add(this._groupAll);
			this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgThesaurus";
			this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "mivenia - Thesaurus";
			((global::System.ComponentModel.ISupportInitialize)(this.structureFileInfoBindingSource)).EndInit();
			this._contextMenuStripTree.ResumeLayout(false);
			this._groupAll.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this._goupActions.ResumeLayout(false);
			this._goupActions.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)(this._btnBaumUmstrukturieren)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this._btnTwoView)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this._btnShowLexikon)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this._btnSpellCheck)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabPageReadData.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupLocalFileAccessParameters.ResumeLayout(false);
			this.groupLocalFileAccessParameters.PerformLayout();
			this.groupRemoteFileAccessParameters.ResumeLayout(false);
			this.groupRemoteFileAccessParameters.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.btnRefreshClient)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.btnFilter)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this._btnSucheBegriff)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.tabPageTree.ResumeLayout(false);
			this.tabPageTree.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.tabPageText.ResumeLayout(false);
			this.tabPageText.PerformLayout();
			this.tabPageImportParameters.ResumeLayout(false);
			this.tabPageImportParameters.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)(this._imgSchlagwortbaum)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this._imgKetegorieSynonym)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this._imgOrtSynonym)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this._imgSchlagwortSynonym)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this._imgOrtbaum)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this._imgKategoriebaum)).EndInit();
			this.tabPageSimulationTab.ResumeLayout(false);
			this.tabPageImport.ResumeLayout(false);
			this.tabPageImport.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}

using System.Windows.Forms;
using System.Drawing;
using com.mivenia.framework.common.ui;

namespace com.mivenia.telvoBex
{
  public partial class DlgCfgManager : Form
  {
    private void InitializeComponent()
    {
			components = new System.ComponentModel.Container();
			System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Allgemein");
			System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Pfade");
			System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Protokolle");
			System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Import");
			System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Export");
			System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Dubletten");
			System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Signatur");
			System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Sonderformate");
			System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("GFX Kernel");
			System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("Video");
			System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("mivenia Classic", new System.Windows.Forms.TreeNode[] {
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6,
            treeNode7,
            treeNode8,
            treeNode9,
            treeNode10,
            treeNode11});
			System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("Cockpit");
			System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("Datenschutzdialog");
			System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("File Manager");
			System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("Transfer");
			System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("Query");
			System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("Autotagging");
			System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("Thesaurus");
			System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("ADS Manager");
			System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("Konfiguration", 14, 14, new System.Windows.Forms.TreeNode[] {
            treeNode12,
            treeNode13,
            treeNode14,
            treeNode15,
            treeNode16,
            treeNode17,
            treeNode18,
            treeNode19,
            treeNode20});
			System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode("User Verwaltung");
			System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode("APP User ");
			System.Windows.Forms.TreeNode treeNode24 = new System.Windows.Forms.TreeNode("User Online");
			System.Windows.Forms.TreeNode treeNode25 = new System.Windows.Forms.TreeNode("User Statistik", 17, 17);
			System.Windows.Forms.TreeNode treeNode26 = new System.Windows.Forms.TreeNode("ADS Manager");
			System.Windows.Forms.TreeNode treeNode27 = new System.Windows.Forms.TreeNode("User", new System.Windows.Forms.TreeNode[] {
            treeNode22,
            treeNode23,
            treeNode24,
            treeNode25,
            treeNode26});
			System.Windows.Forms.TreeNode treeNode28 = new System.Windows.Forms.TreeNode("Kameras");
			System.Windows.Forms.TreeNode treeNode29 = new System.Windows.Forms.TreeNode("Sonderformate");
			System.Windows.Forms.TreeNode treeNode30 = new System.Windows.Forms.TreeNode("Verknüpfungen");
			System.Windows.Forms.TreeNode treeNode31 = new System.Windows.Forms.TreeNode("Sichtbarkeitsgruppen");
			System.Windows.Forms.TreeNode treeNode32 = new System.Windows.Forms.TreeNode("Webserver");
			System.Windows.Forms.TreeNode treeNode33 = new System.Windows.Forms.TreeNode("Service Manager");
			System.Windows.Forms.TreeNode treeNode34 = new System.Windows.Forms.TreeNode("Backup", 38, 38);
			System.Windows.Forms.TreeNode treeNode35 = new System.Windows.Forms.TreeNode("Autotagging");
			System.Windows.Forms.TreeNode treeNode36 = new System.Windows.Forms.TreeNode("Datenschutzdialog");
			System.Windows.Forms.TreeNode treeNode37 = new System.Windows.Forms.TreeNode("mivenia Client", new System.Windows.Forms.TreeNode[] {
            treeNode35,
            treeNode36});
			System.Windows.Forms.TreeNode treeNode38 = new System.Windows.Forms.TreeNode("Cockpit");
			System.Windows.Forms.TreeNode treeNode39 = new System.Windows.Forms.TreeNode("ADS Manager");
			System.Windows.Forms.TreeNode treeNode40 = new System.Windows.Forms.TreeNode("APP");
			System.Windows.Forms.TreeNode treeNode41 = new System.Windows.Forms.TreeNode("Audit");
			System.Windows.Forms.TreeNode treeNode42 = new System.Windows.Forms.TreeNode("Web");
			System.Windows.Forms.TreeNode treeNode43 = new System.Windows.Forms.TreeNode("Lizenzen", new System.Windows.Forms.TreeNode[] {
            treeNode37,
            treeNode38,
            treeNode39,
            treeNode40,
            treeNode41,
            treeNode42});
			System.Windows.Forms.TreeNode treeNode44 = new System.Windows.Forms.TreeNode("Administration", 26, 26, new System.Windows.Forms.TreeNode[] {
            treeNode27,
            treeNode28,
            treeNode29,
            treeNode30,
            treeNode31,
            treeNode32,
            treeNode33,
            treeNode34,
            treeNode43});
			System.Windows.Forms.TreeNode treeNode45 = new System.Windows.Forms.TreeNode("Datenschutzdialog");
			System.Windows.Forms.TreeNode treeNode46 = new System.Windows.Forms.TreeNode("Transfer");
			System.Windows.Forms.TreeNode treeNode47 = new System.Windows.Forms.TreeNode("Video");
			System.Windows.Forms.TreeNode treeNode48 = new System.Windows.Forms.TreeNode("File Manager");
			System.Windows.Forms.TreeNode treeNode49 = new System.Windows.Forms.TreeNode("Thesaurus");
			System.Windows.Forms.TreeNode treeNode50 = new System.Windows.Forms.TreeNode("Datenablage");
			System.Windows.Forms.TreeNode treeNode51 = new System.Windows.Forms.TreeNode("Logbuch");
			System.Windows.Forms.TreeNode treeNode52 = new System.Windows.Forms.TreeNode("Werkzeuge", 3, 3, new System.Windows.Forms.TreeNode[] {
            treeNode45,
            treeNode46,
            treeNode47,
            treeNode48,
            treeNode49,
            treeNode50,
            treeNode51});
			System.Windows.Forms.TreeNode treeNode53 = new System.Windows.Forms.TreeNode("Umkreissuche");
			System.Windows.Forms.TreeNode treeNode54 = new System.Windows.Forms.TreeNode("Individuelle Suche");
			System.Windows.Forms.TreeNode treeNode55 = new System.Windows.Forms.TreeNode("Audit");
			System.Windows.Forms.TreeNode treeNode56 = new System.Windows.Forms.TreeNode("Extras", 39, 39, new System.Windows.Forms.TreeNode[] {
            treeNode53,
            treeNode54,
            treeNode55});
			System.Windows.Forms.TreeNode treeNode57 = new System.Windows.Forms.TreeNode("Cockpit", new System.Windows.Forms.TreeNode[] {
            treeNode21,
            treeNode44,
            treeNode52,
            treeNode56});
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgCfgManager));
			this._splitcontainer = new System.Windows.Forms.SplitContainer();
			this._treeSettings = new System.Windows.Forms.TreeView();
			this.lstImages = new System.Windows.Forms.ImageList(this.components);
			this._splitDialog = new System.Windows.Forms.SplitContainer();
			this._lblDialogCaption = new System.Windows.Forms.Label();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this._btnPanelLockSettings = new com.mivenia.framework.common.ui.FramelessImageButton();
			this._btnPanelPaste = new com.mivenia.framework.common.ui.FramelessImageButton();
			this._btnPanelCopyChanges = new com.mivenia.framework.common.ui.FramelessImageButton();
			this._btnPanelCopyAll = new com.mivenia.framework.common.ui.FramelessImageButton();
			this._btnPanelSaveAs = new com.mivenia.framework.common.ui.FramelessImageButton();
			this._btnPanelSave = new com.mivenia.framework.common.ui.FramelessImageButton();
			this._llPanelEditDetails = new System.Windows.Forms.LinkLabel();
			this._lblPanelCountChanges = new System.Windows.Forms.Label();
			this._btnPanelUndo = new com.mivenia.framework.common.ui.FramelessImageButton();
			this._btnPanelSetDefaults = new com.mivenia.framework.common.ui.FramelessImageButton();
			this._statusBar = new System.Windows.Forms.StatusStrip();
			this._tsStateOK = new com.mivenia.framework.common.ui.XToolStripStatusLabel();
			this._tsStateWarning = new com.mivenia.framework.common.ui.XToolStripDropDownButton();
			this._tsShowWarnings = new System.Windows.Forms.ToolStripMenuItem();
			this._tsWarningGotoDiagnose = new System.Windows.Forms.ToolStripMenuItem();
			this._tsDeleteWarnings = new System.Windows.Forms.ToolStripMenuItem();
			this._tsStateError = new com.mivenia.framework.common.ui.XToolStripDropDownButton();
			this._tsShowErrors = new System.Windows.Forms.ToolStripMenuItem();
			this._tsErrorGotoDiagnose = new System.Windows.Forms.ToolStripMenuItem();
			this._tsDeleteErrors = new System.Windows.Forms.ToolStripMenuItem();
			this._tsSpacer2 = new System.Windows.Forms.ToolStripStatusLabel();
			this._tsSingleUserUpdate = new com.mivenia.framework.common.ui.XToolStripStatusLabel();
			this._tsMultiUserUpdate = new com.mivenia.framework.common.ui.XToolStripStatusLabel();
			this._tsSpacer = new System.Windows.Forms.ToolStripStatusLabel();
			this._tsCurrentScopeUser = new com.mivenia.framework.common.ui.XToolStripStatusLabel();
			this._tsAllSettingsCount = new com.mivenia.framework.common.ui.XToolStripStatusLabel();
			this._tsLock = new com.mivenia.framework.common.ui.XToolStripStatusLabel();
			this._tsAllChangedSettings = new com.mivenia.framework.common.ui.XToolStripStatusLabel();
			this._tsProgressMessage = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this._tsUserMode = new com.mivenia.framework.common.ui.XToolStripStatusLabel();
			this._tsEdition = new com.mivenia.framework.common.ui.XToolStripStatusLabel();
			this._tsDiagnoseError = new com.mivenia.framework.common.ui.XToolStripStatusLabel();
			this._tsDiagnoseWarning = new com.mivenia.framework.common.ui.XToolStripStatusLabel();
			this._tsDiagnose = new com.mivenia.framework.common.ui.XToolStripStatusLabel();
			this._btnEditMessages = new com.mivenia.framework.common.ui.XToolStripStatusLabel();
			this._tsConnection = new System.Windows.Forms.ToolStripStatusLabel();
			this._toolStrip = new System.Windows.Forms.ToolStrip();
			this._tsExitApp = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this._tsLoadSettings = new System.Windows.Forms.ToolStripButton();
			this._tsGlobalSave = new System.Windows.Forms.ToolStripButton();
			this._tsGlobalSaveAs = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this._tsGlobalFindSetting = new System.Windows.Forms.ToolStripButton();
			this._tsGlobalCopyAll = new System.Windows.Forms.ToolStripButton();
			this._tsGlobalCopyChanges = new System.Windows.Forms.ToolStripButton();
			this._tsGlobalCopyClear = new System.Windows.Forms.ToolStripButton();
			this._tsGlobalClipboardShow = new System.Windows.Forms.ToolStripButton();
			this._tsGlobalPaste = new System.Windows.Forms.ToolStripButton();
			this._tsGlobalPasteAllUsers = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this._tsGlobalUndo = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this._tsCurrentUser = new System.Windows.Forms.ToolStripLabel();
			this._tsSpace = new System.Windows.Forms.ToolStripLabel();
			this._tsPrevDialog = new System.Windows.Forms.ToolStripButton();
			this._tsHome = new System.Windows.Forms.ToolStripButton();
			this._tsNextDialog = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this._tsShowUnusualSettings = new System.Windows.Forms.ToolStripButton();
			this._tsGlobalHelp = new System.Windows.Forms.ToolStripButton();
			this._tsLookupObjects = new System.Windows.Forms.ToolStripButton();
			this._tsToggleAdmin = new System.Windows.Forms.ToolStripButton();
			((System.ComponentModel.ISupportInitialize)(this._splitcontainer)).BeginInit();
			this._splitcontainer.Panel1.SuspendLayout();
			this._splitcontainer.Panel2.SuspendLayout();
			this._splitcontainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._splitDialog)).BeginInit();
			this._splitDialog.Panel1.SuspendLayout();
			this._splitDialog.Panel2.SuspendLayout();
			this._splitDialog.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this._statusBar.SuspendLayout();
			this._toolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// _splitcontainer
			// 
			this._splitcontainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this._splitcontainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this._splitcontainer.Location = new System.Drawing.Point(10, 32);
			this._splitcontainer.Name = "_splitcontainer";
			// 
			// _splitcontainer.Panel1
			// 
			this._splitcontainer.Panel1.Controls.Add(this._treeSettings);
			// 
			// _splitcontainer.Panel2
			// 
			this._splitcontainer.Panel2.Controls.Add(this._splitDialog);
			this._splitcontainer.Size = new System.Drawing.Size(891, 494);
			this._splitcontainer.SplitterDistance = 208;
			this._splitcontainer.SplitterWidth = 8;
			this._splitcontainer.TabIndex = 0;
			// 
			// _treeSettings
			// 
			this._treeSettings.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._treeSettings.Dock = System.Windows.Forms.DockStyle.Fill;
			this._treeSettings.HideSelection = false;
			this._treeSettings.ImageIndex = 0;
			this._treeSettings.ImageList = this.lstImages;
			this._treeSettings.ItemHeight = 20;
			this._treeSettings.Location = new System.Drawing.Point(0, 0);
			this._treeSettings.Name = "_treeSettings";
			treeNode2.ImageKey = "lightbox";
			treeNode2.Name = "Settings_miveniaClassic_Allgemein";
			treeNode2.SelectedImageKey = "lightbox";
			treeNode2.Text = "Allgemein";
			treeNode3.ImageKey = "pfade";
			treeNode3.Name = "Settings_miveniaClassic_Pfade";
			treeNode3.SelectedImageKey = "pfade";
			treeNode3.Text = "Pfade";
			treeNode4.ImageKey = "diagnose";
			treeNode4.Name = "Settings_miveniaClassic_Protokolle";
			treeNode4.SelectedImageKey = "diagnose";
			treeNode4.Text = "Protokolle";
			treeNode5.ImageKey = "autoinsert";
			treeNode5.Name = "Settings_miveniaClassic_Import";
			treeNode5.SelectedImageKey = "autoinsert";
			treeNode5.Text = "Import";
			treeNode6.ImageKey = "export";
			treeNode6.Name = "Settings_miveniaClassic_Export";
			treeNode6.SelectedImageKey = "export";
			treeNode6.Text = "Export";
			treeNode7.ImageKey = "dublette";
			treeNode7.Name = "Settings_miveniaClassic_Dubletten";
			treeNode7.SelectedImageKey = "dublette";
			treeNode7.Text = "Dubletten";
			treeNode8.ImageKey = "signatur";
			treeNode8.Name = "Settings_miveniaClassic_Signatur";
			treeNode8.SelectedImageKey = "signatur";
			treeNode8.Text = "Signatur";
			treeNode9.ImageKey = "sonderformate";
			treeNode9.Name = "Settings_miveniaClassic_Sonderformate";
			treeNode9.SelectedImageKey = "sonderformate";
			treeNode9.Text = "Sonderformate";
			treeNode10.ImageKey = "gfx";
			treeNode10.Name = "Settings_miveniaClassic_GFX";
			treeNode10.SelectedImageKey = "gfx";
			treeNode10.Text = "GFX Kernel";
			treeNode11.ImageKey = "video";
			treeNode11.Name = "Settings_miveniaClassic_Video";
			treeNode11.SelectedImageKey = "video";
			treeNode11.Text = "Video";
			treeNode12.ImageKey = "mivenia";
			treeNode12.Name = "Settings_miveniaClassic_Overview";
			treeNode12.SelectedImageKey = "mivenia";
			treeNode12.Text = "mivenia Classic";
			treeNode12.ToolTipText = "Einstellungen für mivenia Classic";
			treeNode13.ImageKey = "account";
			treeNode13.Name = "Settings_mivenia_CFG_Manager";
			treeNode13.SelectedImageKey = "account";
			treeNode13.Text = "Cockpit";
			treeNode14.ImageKey = "dsgvo";
			treeNode14.Name = "Settings_miveniaClassic_Datenschutzdialog";
			treeNode14.SelectedImageKey = "dsgvo";
			treeNode14.Text = "Datenschutzdialog";
			treeNode15.ImageKey = "filemanager";
			treeNode15.Name = "Settings_miveniaClassic_FileManager";
			treeNode15.SelectedImageKey = "filemanager";
			treeNode15.Text = "File Manager";
			treeNode16.ImageKey = "transfer";
			treeNode16.Name = "Settings_miveniaClassic_Transfer";
			treeNode16.SelectedImageKey = "transfer";
			treeNode16.Text = "Transfer";
			treeNode17.ImageKey = "query";
			treeNode17.Name = "Settings_miveniaClassic_Query";
			treeNode17.SelectedImageKey = "query";
			treeNode17.Text = "Query";
			treeNode18.ImageKey = "autotagging";
			treeNode18.Name = "Settings_miveniaClassic_Autotagging";
			treeNode18.SelectedImageKey = "autotagging";
			treeNode18.Text = "Autotagging";
			treeNode19.ImageKey = "thesaurus";
			treeNode19.Name = "Settings_miveniaClassic_Thesaurus";
			treeNode19.SelectedImageKey = "thesaurus";
			treeNode19.Text = "Thesaurus";
			treeNode20.ImageKey = "ads";
			treeNode20.Name = "Settings_mivenia_ADS_Manager";
			treeNode20.SelectedImageKey = "ads";
			treeNode20.Text = "ADS Manager";
			treeNode21.ImageIndex = 14;
			treeNode21.Name = "Settings_Overview";
			treeNode21.SelectedImageIndex = 14;
			treeNode21.Text = "Konfiguration";
			treeNode22.ImageKey = "ads";
			treeNode22.Name = "mivenia_UserManagement";
			treeNode22.SelectedImageKey = "ads";
			treeNode22.Text = "User Verwaltung";
			treeNode23.ImageKey = "pixafeapp";
			treeNode23.Name = "Settings_mivenia_APP";
			treeNode23.SelectedImageKey = "pixafeapp";
			treeNode23.Text = "APP User ";
			treeNode24.ImageKey = "online";
			treeNode24.Name = "mivenia_UserOnline";
			treeNode24.SelectedImageKey = "online";
			treeNode24.Text = "User Online";
			treeNode25.ImageIndex = 17;
			treeNode25.Name = "mivenia_UserStatistics";
			treeNode25.SelectedImageIndex = 17;
			treeNode25.Text = "User Statistik";
			treeNode26.ImageKey = "ads";
			treeNode26.Name = "mivenia_adsmgr";
			treeNode26.SelectedImageKey = "ads";
			treeNode26.Text = "ADS Manager";
			treeNode27.ImageKey = "ads";
			treeNode27.Name = "mivenia_User";
			treeNode27.SelectedImageKey = "ads";
			treeNode27.Text = "User";
			treeNode28.ImageKey = "camera";
			treeNode28.Name = "mivenia_Cameras";
			treeNode28.SelectedImageKey = "camera";
			treeNode28.Text = "Kameras";
			treeNode29.ImageKey = "sonderformate";
			treeNode29.Name = "mivenia_Sonderformate";
			treeNode29.SelectedImageKey = "sonderformate";
			treeNode29.Text = "Sonderformate";
			treeNode30.ImageKey = "Link";
			treeNode30.Name = "mivenia_Links";
			treeNode30.SelectedImageKey = "Link";
			treeNode30.Text = "Verknüpfungen";
			treeNode31.ImageKey = "visibility";
			treeNode31.Name = "mivenia_Sichtbarkeitsgruppen";
			treeNode31.SelectedImageKey = "visibility";
			treeNode31.Text = "Sichtbarkeitsgruppen";
			treeNode32.ImageKey = "webserver";
			treeNode32.Name = "Settings_mivenia_WEB_Server";
			treeNode32.SelectedImageKey = "webserver";
			treeNode32.Text = "Webserver";
			treeNode33.ImageKey = "configure2";
			treeNode33.Name = "mivenia_ServiceManager";
			treeNode33.SelectedImageKey = "configure2";
			treeNode33.Text = "Service Manager";
			treeNode34.ImageIndex = 38;
			treeNode34.Name = "mivenia_Backup";
			treeNode34.SelectedImageIndex = 38;
			treeNode34.Text = "Backup";
			treeNode35.ImageKey = "autotagging";
			treeNode35.Name = "Licenses_miveniaTagging";
			treeNode35.SelectedImageKey = "autotagging";
			treeNode35.Text = "Autotagging";
			treeNode36.ImageKey = "dsgvo";
			treeNode36.Name = "Licenses_miveniaDSGVO";
			treeNode36.SelectedImageKey = "dsgvo";
			treeNode36.Text = "Datenschutzdialog";
			treeNode37.ImageKey = "clients";
			treeNode37.Name = "Licenses_miveniaClients";
			treeNode37.SelectedImageKey = "clients";
			treeNode37.Text = "mivenia Client";
			treeNode38.ImageIndex = 36;
			treeNode38.Name = "Licenses_miveniaCockpit";
			treeNode38.SelectedImageKey = "account";
			treeNode38.Text = "Cockpit";
			treeNode39.ImageKey = "ads";
			treeNode39.Name = "Licenses_miveniaADS";
			treeNode39.SelectedImageKey = "ads";
			treeNode39.Text = "ADS Manager";
			treeNode40.ImageKey = "pixafeapp";
			treeNode40.Name = "Licenses_miveniaAPP";
			treeNode40.SelectedImageKey = "pixafeapp";
			treeNode40.Text = "APP";
			treeNode41.ImageKey = "audit.png";
			treeNode41.Name = "Licenses_miveniaAudit";
			treeNode41.SelectedImageKey = "audit.png";
			treeNode41.Text = "Audit";
			treeNode42.ImageKey = "webserver";
			treeNode42.Name = "Licenses_miveniaWeb";
			treeNode42.SelectedImageKey = "webserver";
			treeNode42.Text = "Web";
			treeNode43.ImageKey = "licenses";
			treeNode43.Name = "Licenses_Overview";
			treeNode43.SelectedImageKey = "licenses";
			treeNode43.Text = "Lizenzen";
			treeNode44.ImageIndex = 26;
			treeNode44.Name = "Admin_Overview";
			treeNode44.SelectedImageIndex = 26;
			treeNode44.Text = "Administration";
			treeNode45.ImageKey = "dsgvo";
			treeNode45.Name = "mivenia_dsgvo";
			treeNode45.SelectedImageKey = "dsgvo";
			treeNode45.Text = "Datenschutzdialog";
			treeNode46.ImageKey = "transfer";
			treeNode46.Name = "mivenia_transfer";
			treeNode46.SelectedImageKey = "transfer";
			treeNode46.Text = "Transfer";
			treeNode47.ImageKey = "video";
			treeNode47.Name = "mivenia_video";
			treeNode47.SelectedImageKey = "video";
			treeNode47.Text = "Video";
			treeNode48.ImageKey = "filemanager";
			treeNode48.Name = "mivenia_filemgr";
			treeNode48.SelectedImageKey = "filemanager";
			treeNode48.Text = "File Manager";
			treeNode49.ImageKey = "thesaurus";
			treeNode49.Name = "mivenia_thesaurus";
			treeNode49.SelectedImageKey = "thesaurus";
			treeNode49.Text = "Thesaurus";
			treeNode50.ImageKey = "dbanalyze";
			treeNode50.Name = "mivenia_db_check";
			treeNode50.SelectedImageKey = "dbanalyze";
			treeNode50.Text = "Datenablage";
			treeNode51.ImageKey = "logbook";
			treeNode51.Name = "mivenia_Logbook";
			treeNode51.SelectedImageIndex = 25;
			treeNode51.Text = "Logbuch";
			treeNode52.ImageIndex = 3;
			treeNode52.Name = "Tools_Overview";
			treeNode52.SelectedImageIndex = 3;
			treeNode52.Text = "Werkzeuge";
			treeNode53.ImageKey = "umkreissuche";
			treeNode53.Name = "mivenia_radiussearch";
			treeNode53.SelectedImageIndex = 37;
			treeNode53.Text = "Umkreissuche";
			treeNode54.ImageKey = "query";
			treeNode54.Name = "mivenia_query";
			treeNode54.SelectedImageIndex = 8;
			treeNode54.Text = "Individuelle Suche";
			treeNode55.ImageKey = "audit.png";
			treeNode55.Name = "mivenia_audit";
			treeNode55.SelectedImageIndex = 40;
			treeNode55.Text = "Audit";
			treeNode56.ImageIndex = 39;
			treeNode56.Name = "Extras_Overview";
			treeNode56.SelectedImageIndex = 39;
			treeNode56.Text = "Extras";
			treeNode57.ImageIndex = 36;
			treeNode57.Name = "Cockpit_Overview";
			treeNode57.SelectedImageKey = "account";
			treeNode57.Text = "Cockpit";
			this._treeSettings.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode57});
			this._treeSettings.SelectedImageIndex = 0;
			this._treeSettings.Size = new System.Drawing.Size(208, 494);
			this._treeSettings.TabIndex = 0;
			// 
			// lstImages
			// 
			this.lstImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("lstImages.ImageStream")));
			this.lstImages.TransparentColor = System.Drawing.Color.Transparent;
			this.lstImages.Images.SetKeyName(0, "mivenia");
			this.lstImages.Images.SetKeyName(1, "video");
			this.lstImages.Images.SetKeyName(2, "tips");
			this.lstImages.Images.SetKeyName(3, "tools");
			this.lstImages.Images.SetKeyName(4, "transfer");
			this.lstImages.Images.SetKeyName(5, "settings");
			this.lstImages.Images.SetKeyName(6, "diagnose");
			this.lstImages.Images.SetKeyName(7, "messages");
			this.lstImages.Images.SetKeyName(8, "query");
			this.lstImages.Images.SetKeyName(9, "licenses");
			this.lstImages.Images.SetKeyName(10, "pixafeapp");
			this.lstImages.Images.SetKeyName(11, "webserver");
			this.lstImages.Images.SetKeyName(12, "clients");
			this.lstImages.Images.SetKeyName(13, "autoinsert");
			this.lstImages.Images.SetKeyName(14, "configure2");
			this.lstImages.Images.SetKeyName(15, "autotagging");
			this.lstImages.Images.SetKeyName(16, "help");
			this.lstImages.Images.SetKeyName(17, "gfx");
			this.lstImages.Images.SetKeyName(18, "ads");
			this.lstImages.Images.SetKeyName(19, "lightbox");
			this.lstImages.Images.SetKeyName(20, "pfade");
			this.lstImages.Images.SetKeyName(21, "filemanager");
			this.lstImages.Images.SetKeyName(22, "dsgvo");
			this.lstImages.Images.SetKeyName(23, "database");
			this.lstImages.Images.SetKeyName(24, "thesaurus");
			this.lstImages.Images.SetKeyName(25, "logbook");
			this.lstImages.Images.SetKeyName(26, "admin");
			this.lstImages.Images.SetKeyName(27, "export");
			this.lstImages.Images.SetKeyName(28, "signatur");
			this.lstImages.Images.SetKeyName(29, "online");
			this.lstImages.Images.SetKeyName(30, "dublette");
			this.lstImages.Images.SetKeyName(31, "sonderformate");
			this.lstImages.Images.SetKeyName(32, "camera");
			this.lstImages.Images.SetKeyName(33, "visibility");
			this.lstImages.Images.SetKeyName(34, "Link");
			this.lstImages.Images.SetKeyName(35, "dbanalyze");
			this.lstImages.Images.SetKeyName(36, "account");
			this.lstImages.Images.SetKeyName(37, "umkreissuche");
			this.lstImages.Images.SetKeyName(38, "backup");
			this.lstImages.Images.SetKeyName(39, "extras");
			this.lstImages.Images.SetKeyName(40, "audit.png");
			// 
			// _splitDialog
			// 
			this._splitDialog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this._splitDialog.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this._splitDialog.IsSplitterFixed = true;
			this._splitDialog.Location = new System.Drawing.Point(0, 0);
			this._splitDialog.Name = "_splitDialog";
			this._splitDialog.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// _splitDialog.Panel1
			// 
			this._splitDialog.Panel1.Controls.Add(this._lblDialogCaption);
			// 
			// _splitDialog.Panel2
			// 
			this._splitDialog.Panel2.Controls.Add(this.splitContainer1);
			this._splitDialog.Size = new System.Drawing.Size(671, 494);
			this._splitDialog.SplitterDistance = 31;
			this._splitDialog.TabIndex = 0;
			// 
			// _lblDialogCaption
			// 
			this._lblDialogCaption.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this._lblDialogCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this._lblDialogCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._lblDialogCaption.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this._lblDialogCaption.Location = new System.Drawing.Point(0, 0);
			this._lblDialogCaption.Name = "_lblDialogCaption";
			this._lblDialogCaption.Size = new System.Drawing.Size(671, 31);
			this._lblDialogCaption.TabIndex = 0;
			this._lblDialogCaption.Text = "mivenia Classic";
			this._lblDialogCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Control;
			this.splitContainer1.Panel1.Margin = new System.Windows.Forms.Padding(5);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.ControlLight;
			this.splitContainer1.Panel2.Controls.Add(this._btnPanelLockSettings);
			this.splitContainer1.Panel2.Controls.Add(this._btnPanelPaste);
			this.splitContainer1.Panel2.Controls.Add(this._btnPanelCopyChanges);
			this.splitContainer1.Panel2.Controls.Add(this._btnPanelCopyAll);
			this.splitContainer1.Panel2.Controls.Add(this._btnPanelSaveAs);
			this.splitContainer1.Panel2.Controls.Add(this._btnPanelSave);
			this.splitContainer1.Panel2.Controls.Add(this._llPanelEditDetails);
			this.splitContainer1.Panel2.Controls.Add(this._lblPanelCountChanges);
			this.splitContainer1.Panel2.Controls.Add(this._btnPanelUndo);
			this.splitContainer1.Panel2.Controls.Add(this._btnPanelSetDefaults);
			this.splitContainer1.Size = new System.Drawing.Size(671, 459);
			this.splitContainer1.SplitterDistance = 430;
			this.splitContainer1.TabIndex = 1;
			// 
			// _btnPanelLockSettings
			// 
			this._btnPanelLockSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._btnPanelLockSettings.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnPanelLockSettings.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._btnPanelLockSettings.FlatAppearance.BorderSize = 0;
			this._btnPanelLockSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._btnPanelLockSettings.Image = global::com.mivenia.telvoBex.Properties.Resources.lock2;
			this._btnPanelLockSettings.Location = new System.Drawing.Point(124, 2);
			this._btnPanelLockSettings.Name = "_btnPanelLockSettings";
			this._btnPanelLockSettings.Size = new System.Drawing.Size(20, 20);
			this._btnPanelLockSettings.TabIndex = 78;
			this._btnPanelLockSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this._btnPanelLockSettings.UseVisualStyleBackColor = true;
			this._btnPanelLockSettings.Click += new System.EventHandler(this.BtnPanelLockSettingsClick);
			// 
			// _btnPanelPaste
			// 
			this._btnPanelPaste.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._btnPanelPaste.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnPanelPaste.Enabled = false;
			this._btnPanelPaste.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._btnPanelPaste.FlatAppearance.BorderSize = 0;
			this._btnPanelPaste.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._btnPanelPaste.Image = global::com.mivenia.telvoBex.Properties.Resources.Paste;
			this._btnPanelPaste.Location = new System.Drawing.Point(44, 2);
			this._btnPanelPaste.Name = "_btnPanelPaste";
			this._btnPanelPaste.Size = new System.Drawing.Size(20, 20);
			this._btnPanelPaste.TabIndex = 77;
			this._btnPanelPaste.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this._btnPanelPaste.UseVisualStyleBackColor = true;
			this._btnPanelPaste.Click += new System.EventHandler(this.BtnPanelPaste_Click);
			// 
			// _btnPanelCopyChanges
			// 
			this._btnPanelCopyChanges.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._btnPanelCopyChanges.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnPanelCopyChanges.Enabled = false;
			this._btnPanelCopyChanges.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._btnPanelCopyChanges.FlatAppearance.BorderSize = 0;
			this._btnPanelCopyChanges.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._btnPanelCopyChanges.Image = global::com.mivenia.telvoBex.Properties.Resources.CopyAllChanges;
			this._btnPanelCopyChanges.Location = new System.Drawing.Point(24, 2);
			this._btnPanelCopyChanges.Name = "_btnPanelCopyChanges";
			this._btnPanelCopyChanges.Size = new System.Drawing.Size(20, 20);
			this._btnPanelCopyChanges.TabIndex = 76;
			this._btnPanelCopyChanges.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this._btnPanelCopyChanges.UseVisualStyleBackColor = true;
			this._btnPanelCopyChanges.Click += new System.EventHandler(this.BtnPanelCopyChangesClick);
			// 
			// _btnPanelCopyAll
			// 
			this._btnPanelCopyAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._btnPanelCopyAll.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnPanelCopyAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._btnPanelCopyAll.FlatAppearance.BorderSize = 0;
			this._btnPanelCopyAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._btnPanelCopyAll.Image = global::com.mivenia.telvoBex.Properties.Resources.Copy;
			this._btnPanelCopyAll.Location = new System.Drawing.Point(4, 2);
			this._btnPanelCopyAll.Name = "_btnPanelCopyAll";
			this._btnPanelCopyAll.Size = new System.Drawing.Size(20, 20);
			this._btnPanelCopyAll.TabIndex = 75;
			this._btnPanelCopyAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this._btnPanelCopyAll.UseVisualStyleBackColor = true;
			this._btnPanelCopyAll.Click += new System.EventHandler(this.BtnPanelCopyAllClick);
			// 
			// _btnPanelSaveAs
			// 
			this._btnPanelSaveAs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._btnPanelSaveAs.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnPanelSaveAs.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._btnPanelSaveAs.FlatAppearance.BorderSize = 0;
			this._btnPanelSaveAs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._btnPanelSaveAs.Image = global::com.mivenia.telvoBex.Properties.Resources.SaveAs;
			this._btnPanelSaveAs.Location = new System.Drawing.Point(84, 2);
			this._btnPanelSaveAs.Name = "_btnPanelSaveAs";
			this._btnPanelSaveAs.Size = new System.Drawing.Size(20, 20);
			this._btnPanelSaveAs.TabIndex = 74;
			this._btnPanelSaveAs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this._btnPanelSaveAs.UseVisualStyleBackColor = true;
			this._btnPanelSaveAs.Click += new System.EventHandler(this.BtnSaveAsPanelSettingClick);
			// 
			// _btnPanelSave
			// 
			this._btnPanelSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._btnPanelSave.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnPanelSave.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._btnPanelSave.FlatAppearance.BorderSize = 0;
			this._btnPanelSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._btnPanelSave.Image = global::com.mivenia.telvoBex.Properties.Resources.Save;
			this._btnPanelSave.Location = new System.Drawing.Point(64, 2);
			this._btnPanelSave.Name = "_btnPanelSave";
			this._btnPanelSave.Size = new System.Drawing.Size(20, 20);
			this._btnPanelSave.TabIndex = 73;
			this._btnPanelSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this._btnPanelSave.UseVisualStyleBackColor = true;
			this._btnPanelSave.Click += new System.EventHandler(this.BtnSavePanelSettingClick);
			// 
			// _llPanelEditDetails
			// 
			this._llPanelEditDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._llPanelEditDetails.AutoSize = true;
			this._llPanelEditDetails.Location = new System.Drawing.Point(173, 6);
			this._llPanelEditDetails.Name = "_llPanelEditDetails";
			this._llPanelEditDetails.Size = new System.Drawing.Size(82, 13);
			this._llPanelEditDetails.TabIndex = 72;
			this._llPanelEditDetails.TabStop = true;
			this._llPanelEditDetails.Text = "Details editieren";
			this._llPanelEditDetails.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlEditDetailsLinkClicked);
			// 
			// _lblPanelCountChanges
			// 
			this._lblPanelCountChanges.AutoSize = true;
			this._lblPanelCountChanges.Location = new System.Drawing.Point(255, 6);
			this._lblPanelCountChanges.Name = "_lblPanelCountChanges";
			this._lblPanelCountChanges.Size = new System.Drawing.Size(78, 13);
			this._lblPanelCountChanges.TabIndex = 71;
			this._lblPanelCountChanges.Text = "xx Änderungen";
			// 
			// _btnPanelUndo
			// 
			this._btnPanelUndo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._btnPanelUndo.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnPanelUndo.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._btnPanelUndo.FlatAppearance.BorderSize = 0;
			this._btnPanelUndo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._btnPanelUndo.Image = global::com.mivenia.telvoBex.Properties.Resources.undo;
			this._btnPanelUndo.Location = new System.Drawing.Point(333, 2);
			this._btnPanelUndo.Name = "_btnPanelUndo";
			this._btnPanelUndo.Size = new System.Drawing.Size(20, 20);
			this._btnPanelUndo.TabIndex = 70;
			this._btnPanelUndo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this._btnPanelUndo.UseVisualStyleBackColor = true;
			this._btnPanelUndo.Click += new System.EventHandler(this.BtnUndoPanelClick);
			// 
			// _btnPanelSetDefaults
			// 
			this._btnPanelSetDefaults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._btnPanelSetDefaults.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnPanelSetDefaults.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._btnPanelSetDefaults.FlatAppearance.BorderSize = 0;
			this._btnPanelSetDefaults.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._btnPanelSetDefaults.Image = global::com.mivenia.telvoBex.Properties.Resources.defaults;
			this._btnPanelSetDefaults.Location = new System.Drawing.Point(104, 2);
			this._btnPanelSetDefaults.Name = "_btnPanelSetDefaults";
			this._btnPanelSetDefaults.Size = new System.Drawing.Size(20, 20);
			this._btnPanelSetDefaults.TabIndex = 69;
			this._btnPanelSetDefaults.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this._btnPanelSetDefaults.UseVisualStyleBackColor = true;
			this._btnPanelSetDefaults.Click += new System.EventHandler(this.BtnSetDefaultsClick);
			// 
			// _statusBar
			// 
			this._statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsStateOK,
            this._tsStateWarning,
            this._tsStateError,
            this._tsSpacer2,
            this._tsSingleUserUpdate,
            this._tsMultiUserUpdate,
            this._tsSpacer,
            this._tsCurrentScopeUser,
            this._tsAllSettingsCount,
            this._tsLock,
            this._tsAllChangedSettings,
            this._tsProgressMessage,
            this.toolStripStatusLabel1,
            this._tsUserMode,
            this._tsEdition,
            this._tsDiagnoseError,
            this._tsDiagnoseWarning,
            this._tsDiagnose,
            this._btnEditMessages,
            this._tsConnection});
			this._statusBar.Location = new System.Drawing.Point(0, 529);
			this._statusBar.Name = "_statusBar";
			this._statusBar.ShowItemToolTips = true;
			this._statusBar.Size = new System.Drawing.Size(913, 22);
			this._statusBar.TabIndex = 66;
			this._statusBar.Text = "statusStrip1";
			// 
			// _tsStateOK
			// 
			this._tsStateOK.Cursor = null;
			this._tsStateOK.Form = this;
			this._tsStateOK.Image = global::com.mivenia.telvoBex.Properties.Resources.Ampelgruen;
			this._tsStateOK.Name = "_tsStateOK";
			this._tsStateOK.Size = new System.Drawing.Size(16, 17);
			this._tsStateOK.ToolTipText = "Keine Fehler oder Warnungen";
			this._tsStateOK.Click += new System.EventHandler(this.TsStateOkClick);
			// 
			// _tsStateWarning
			// 
			this._tsStateWarning.Cursor = System.Windows.Forms.Cursors.Hand;
			this._tsStateWarning.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this._tsStateWarning.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsShowWarnings,
            this._tsWarningGotoDiagnose,
            this._tsDeleteWarnings});
			this._tsStateWarning.Form = this;
			this._tsStateWarning.Image = global::com.mivenia.telvoBex.Properties.Resources.Ampelgelb;
			this._tsStateWarning.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._tsStateWarning.Name = "_tsStateWarning";
			this._tsStateWarning.Size = new System.Drawing.Size(29, 20);
			this._tsStateWarning.ToolTipText = "Es gibt Warnungen";
			this._tsStateWarning.Visible = false;
			// 
			// _tsShowWarnings
			// 
			this._tsShowWarnings.Image = global::com.mivenia.telvoBex.Properties.Resources.File;
			this._tsShowWarnings.Name = "_tsShowWarnings";
			this._tsShowWarnings.Size = new System.Drawing.Size(194, 22);
			this._tsShowWarnings.Text = "Warnungen anzeigen";
			this._tsShowWarnings.Click += new System.EventHandler(this.TsShowWarningsClick);
			// 
			// _tsWarningGotoDiagnose
			// 
			this._tsWarningGotoDiagnose.Image = global::com.mivenia.telvoBex.Properties.Resources.Diagnose;
			this._tsWarningGotoDiagnose.Name = "_tsWarningGotoDiagnose";
			this._tsWarningGotoDiagnose.Size = new System.Drawing.Size(194, 22);
			this._tsWarningGotoDiagnose.Text = "zur Diagnose wechseln";
			this._tsWarningGotoDiagnose.Click += new System.EventHandler(this.TsWarningGotoDiagnoseClick);
			// 
			// _tsDeleteWarnings
			// 
			this._tsDeleteWarnings.Image = global::com.mivenia.telvoBex.Properties.Resources.Delete;
			this._tsDeleteWarnings.Name = "_tsDeleteWarnings";
			this._tsDeleteWarnings.Size = new System.Drawing.Size(194, 22);
			this._tsDeleteWarnings.Text = "Warnungen löschen";
			this._tsDeleteWarnings.Click += new System.EventHandler(this.TsDeleteWarningsClick);
			// 
			// _tsStateError
			// 
			this._tsStateError.Cursor = null;
			this._tsStateError.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this._tsStateError.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsShowErrors,
            this._tsErrorGotoDiagnose,
            this._tsDeleteErrors});
			this._tsStateError.Form = this;
			this._tsStateError.Image = global::com.mivenia.telvoBex.Properties.Resources.Ampelrot;
			this._tsStateError.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._tsStateError.Name = "_tsStateError";
			this._tsStateError.Size = new System.Drawing.Size(29, 20);
			this._tsStateError.ToolTipText = "Es gibt Fehler";
			this._tsStateError.Visible = false;
			// 
			// _tsShowErrors
			// 
			this._tsShowErrors.Image = global::com.mivenia.telvoBex.Properties.Resources.File;
			this._tsShowErrors.Name = "_tsShowErrors";
			this._tsShowErrors.Size = new System.Drawing.Size(194, 22);
			this._tsShowErrors.Text = "Fehler anzeigen";
			this._tsShowErrors.Click += new System.EventHandler(this.TsShowErrorsClick);
			// 
			// _tsErrorGotoDiagnose
			// 
			this._tsErrorGotoDiagnose.Image = global::com.mivenia.telvoBex.Properties.Resources.Diagnose;
			this._tsErrorGotoDiagnose.Name = "_tsErrorGotoDiagnose";
			this._tsErrorGotoDiagnose.Size = new System.Drawing.Size(194, 22);
			this._tsErrorGotoDiagnose.Text = "zur Diagnose wechseln";
			this._tsErrorGotoDiagnose.Click += new System.EventHandler(this.TsErrorGotoDiagnoseClick);
			// 
			// _tsDeleteErrors
			// 
			this._tsDeleteErrors.Image = global::com.mivenia.telvoBex.Properties.Resources.Delete;
			this._tsDeleteErrors.Name = "_tsDeleteErrors";
			this._tsDeleteErrors.Size = new System.Drawing.Size(194, 22);
			this._tsDeleteErrors.Text = "Fehler löschen";
			this._tsDeleteErrors.Click += new System.EventHandler(this.TsDeleteErrorsClick);
			// 
			// _tsSpacer2
			// 
			this._tsSpacer2.Name = "_tsSpacer2";
			this._tsSpacer2.Size = new System.Drawing.Size(10, 17);
			this._tsSpacer2.Text = " ";
			// 
			// _tsSingleUserUpdate
			// 
			this._tsSingleUserUpdate.Cursor = null;
			this._tsSingleUserUpdate.Form = this;
			this._tsSingleUserUpdate.Image = global::com.mivenia.telvoBex.Properties.Resources.SingleUser;
			this._tsSingleUserUpdate.Name = "_tsSingleUserUpdate";
			this._tsSingleUserUpdate.Size = new System.Drawing.Size(16, 17);
			this._tsSingleUserUpdate.ToolTipText = "Einstellungen können derzeit nur auf eine Person übertragen werden";
			this._tsSingleUserUpdate.Click += new System.EventHandler(this.TsSingleUserUpdateClick);
			// 
			// _tsMultiUserUpdate
			// 
			this._tsMultiUserUpdate.Cursor = null;
			this._tsMultiUserUpdate.Form = this;
			this._tsMultiUserUpdate.Image = global::com.mivenia.telvoBex.Properties.Resources.MultiUser;
			this._tsMultiUserUpdate.Name = "_tsMultiUserUpdate";
			this._tsMultiUserUpdate.Size = new System.Drawing.Size(16, 17);
			this._tsMultiUserUpdate.ToolTipText = "Einstellungen können auf mehrere Person übertragen werden";
			this._tsMultiUserUpdate.Visible = false;
			this._tsMultiUserUpdate.Click += new System.EventHandler(this.TsMultiUserUpdateClick);
			// 
			// _tsSpacer
			// 
			this._tsSpacer.Name = "_tsSpacer";
			this._tsSpacer.Size = new System.Drawing.Size(10, 17);
			this._tsSpacer.Text = " ";
			// 
			// _tsCurrentScopeUser
			// 
			this._tsCurrentScopeUser.Cursor = null;
			this._tsCurrentScopeUser.Form = this;
			this._tsCurrentScopeUser.Name = "_tsCurrentScopeUser";
			this._tsCurrentScopeUser.Size = new System.Drawing.Size(44, 17);
			this._tsCurrentScopeUser.Text = "MIVENIA";
			this._tsCurrentScopeUser.ToolTipText = "Es werden Einstellungen dieses Users angezeigt";
			this._tsCurrentScopeUser.Click += new System.EventHandler(this.TsCurrentScopeUserClick);
			// 
			// _tsAllSettingsCount
			// 
			this._tsAllSettingsCount.Cursor = null;
			this._tsAllSettingsCount.Form = this;
			this._tsAllSettingsCount.Image = global::com.mivenia.telvoBex.Properties.Resources.Tools;
			this._tsAllSettingsCount.Name = "_tsAllSettingsCount";
			this._tsAllSettingsCount.Size = new System.Drawing.Size(194, 17);
			this._tsAllSettingsCount.Text = "xx Einstellungen auf yy Dialogen";
			this._tsAllSettingsCount.ToolTipText = "Details anzeigen";
			this._tsAllSettingsCount.Click += new System.EventHandler(this.TsAllSettingsCountClick);
			// 
			// _tsLock
			// 
			this._tsLock.Cursor = null;
			this._tsLock.Form = this;
			this._tsLock.Image = global::com.mivenia.telvoBex.Properties.Resources.Lock;
			this._tsLock.Name = "_tsLock";
			this._tsLock.Size = new System.Drawing.Size(16, 17);
			this._tsLock.Visible = false;
			this._tsLock.Click += new System.EventHandler(this.TsLockClick);
			// 
			// _tsAllChangedSettings
			// 
			this._tsAllChangedSettings.Cursor = null;
			this._tsAllChangedSettings.Form = this;
			this._tsAllChangedSettings.Image = global::com.mivenia.telvoBex.Properties.Resources.Tips;
			this._tsAllChangedSettings.Name = "_tsAllChangedSettings";
			this._tsAllChangedSettings.Size = new System.Drawing.Size(98, 17);
			this._tsAllChangedSettings.Text = "3 Änderungen";
			this._tsAllChangedSettings.Click += new System.EventHandler(this.TsAllChangedSettingsClick);
			// 
			// _tsProgressMessage
			// 
			this._tsProgressMessage.Enabled = false;
			this._tsProgressMessage.Name = "_tsProgressMessage";
			this._tsProgressMessage.Size = new System.Drawing.Size(13, 17);
			this._tsProgressMessage.Text = "  ";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(208, 17);
			this.toolStripStatusLabel1.Spring = true;
			// 
			// _tsUserMode
			// 
			this._tsUserMode.Cursor = null;
			this._tsUserMode.Form = this;
			this._tsUserMode.Name = "_tsUserMode";
			this._tsUserMode.Size = new System.Drawing.Size(98, 17);
			this._tsUserMode.Text = "Anwendermodus";
			this._tsUserMode.ToolTipText = "Klick zum Aktualisieren der Berechtigungen";
			this._tsUserMode.Click += new System.EventHandler(this.OnTsUserModeClick);
			// 
			// _tsEdition
			// 
			this._tsEdition.Cursor = null;
			this._tsEdition.Form = this;
			this._tsEdition.Name = "_tsEdition";
			this._tsEdition.Size = new System.Drawing.Size(111, 17);
			this._tsEdition.Text = "Community Edition";
			this._tsEdition.Click += new System.EventHandler(this.TsEditionClick);
			// 
			// _tsDiagnoseError
			// 
			this._tsDiagnoseError.Cursor = null;
			this._tsDiagnoseError.Form = this;
			this._tsDiagnoseError.Image = global::com.mivenia.telvoBex.Properties.Resources.Error;
			this._tsDiagnoseError.Name = "_tsDiagnoseError";
			this._tsDiagnoseError.Size = new System.Drawing.Size(16, 17);
			this._tsDiagnoseError.ToolTipText = "mivenia Diagnosedatei ist zu groß";
			this._tsDiagnoseError.Click += new System.EventHandler(this.TsDiagnoseErrorClick);
			// 
			// _tsDiagnoseWarning
			// 
			this._tsDiagnoseWarning.Cursor = null;
			this._tsDiagnoseWarning.Form = this;
			this._tsDiagnoseWarning.Image = global::com.mivenia.telvoBex.Properties.Resources.Warning;
			this._tsDiagnoseWarning.Name = "_tsDiagnoseWarning";
			this._tsDiagnoseWarning.Size = new System.Drawing.Size(16, 17);
			this._tsDiagnoseWarning.ToolTipText = "mivenia Diagnosedatei ist sehr groß";
			this._tsDiagnoseWarning.Click += new System.EventHandler(this.TsDiagnoseWarningClick);
			// 
			// _tsDiagnose
			// 
			this._tsDiagnose.Cursor = null;
			this._tsDiagnose.Form = this;
			this._tsDiagnose.Image = global::com.mivenia.telvoBex.Properties.Resources.Diagnose;
			this._tsDiagnose.Name = "_tsDiagnose";
			this._tsDiagnose.Size = new System.Drawing.Size(16, 17);
			this._tsDiagnose.ToolTipText = "Diagnose-Protokoll anzeigen";
			this._tsDiagnose.Click += new System.EventHandler(this.TsDiagnoseClick);
			// 
			// _btnEditMessages
			// 
			this._btnEditMessages.Cursor = null;
			this._btnEditMessages.Form = this;
			this._btnEditMessages.Image = global::com.mivenia.telvoBex.Properties.Resources.Dialogs;
			this._btnEditMessages.Name = "_btnEditMessages";
			this._btnEditMessages.Size = new System.Drawing.Size(16, 17);
			this._btnEditMessages.ToolTipText = "ausgeblendete Meldungen konfigurieren";
			this._btnEditMessages.Click += new System.EventHandler(this.BtnEditMessagesClick);
			// 
			// _tsConnection
			// 
			this._tsConnection.Image = global::com.mivenia.telvoBex.Properties.Resources.Disconnected;
			this._tsConnection.Name = "_tsConnection";
			this._tsConnection.Size = new System.Drawing.Size(16, 17);
			this._tsConnection.ToolTipText = "Keine Netzwerkverbindung";
			// 
			// _toolStrip
			// 
			this._toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsExitApp,
            this.toolStripSeparator2,
            this._tsLoadSettings,
            this._tsGlobalSave,
            this._tsGlobalSaveAs,
            this.toolStripSeparator4,
            this._tsGlobalFindSetting,
            this._tsGlobalCopyAll,
            this._tsGlobalCopyChanges,
            this._tsGlobalCopyClear,
            this._tsGlobalClipboardShow,
            this._tsGlobalPaste,
            this._tsGlobalPasteAllUsers,
            this.toolStripSeparator3,
            this._tsGlobalUndo,
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this._tsCurrentUser,
            this._tsSpace,
            this._tsPrevDialog,
            this._tsHome,
            this._tsNextDialog,
            this.toolStripSeparator5,
            this._tsShowUnusualSettings,
            this._tsGlobalHelp,
            this._tsLookupObjects,
            this._tsToggleAdmin});
			this._toolStrip.Location = new System.Drawing.Point(0, 0);
			this._toolStrip.Name = "_toolStrip";
			this._toolStrip.Size = new System.Drawing.Size(913, 25);
			this._toolStrip.TabIndex = 67;
			this._toolStrip.Text = "toolStrip1";
			// 
			// _tsExitApp
			// 
			this._tsExitApp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this._tsExitApp.Image = global::com.mivenia.telvoBex.Properties.Resources.exitApp;
			this._tsExitApp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._tsExitApp.Name = "_tsExitApp";
			this._tsExitApp.Size = new System.Drawing.Size(23, 22);
			this._tsExitApp.ToolTipText = "mivenia CFG Manager beenden";
			this._tsExitApp.Click += new System.EventHandler(this.OnCloseApp);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// _tsLoadSettings
			// 
			this._tsLoadSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this._tsLoadSettings.Image = global::com.mivenia.telvoBex.Properties.Resources.Openfile;
			this._tsLoadSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._tsLoadSettings.Name = "_tsLoadSettings";
			this._tsLoadSettings.Size = new System.Drawing.Size(23, 22);
			this._tsLoadSettings.Click += new System.EventHandler(this.BtnLoadSettingsClick);
			// 
			// _tsGlobalSave
			// 
			this._tsGlobalSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this._tsGlobalSave.Enabled = false;
			this._tsGlobalSave.Image = global::com.mivenia.telvoBex.Properties.Resources.Save;
			this._tsGlobalSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._tsGlobalSave.Name = "_tsGlobalSave";
			this._tsGlobalSave.Size = new System.Drawing.Size(23, 22);
			this._tsGlobalSave.Click += new System.EventHandler(this.BtnSaveClick);
			// 
			// _tsGlobalSaveAs
			// 
			this._tsGlobalSaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this._tsGlobalSaveAs.Image = global::com.mivenia.telvoBex.Properties.Resources.SaveAs;
			this._tsGlobalSaveAs.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._tsGlobalSaveAs.Name = "_tsGlobalSaveAs";
			this._tsGlobalSaveAs.Size = new System.Drawing.Size(23, 22);
			this._tsGlobalSaveAs.Click += new System.EventHandler(this.BtnSaveSettingsAsClick);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// _tsGlobalFindSetting
			// 
			this._tsGlobalFindSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this._tsGlobalFindSetting.Image = global::com.mivenia.telvoBex.Properties.Resources.search_16;
			this._tsGlobalFindSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._tsGlobalFindSetting.Name = "_tsGlobalFindSetting";
			this._tsGlobalFindSetting.Size = new System.Drawing.Size(23, 22);
			this._tsGlobalFindSetting.Text = "toolStripButton1";
			this._tsGlobalFindSetting.Click += new System.EventHandler(this.TsGlobalFindSettingClick);
			// 
			// _tsGlobalCopyAll
			// 
			this._tsGlobalCopyAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this._tsGlobalCopyAll.Image = global::com.mivenia.telvoBex.Properties.Resources.Copy;
			this._tsGlobalCopyAll.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._tsGlobalCopyAll.Name = "_tsGlobalCopyAll";
			this._tsGlobalCopyAll.Size = new System.Drawing.Size(23, 22);
			this._tsGlobalCopyAll.Click += new System.EventHandler(this.TsCopyAllClick);
			// 
			// _tsGlobalCopyChanges
			// 
			this._tsGlobalCopyChanges.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this._tsGlobalCopyChanges.Enabled = false;
			this._tsGlobalCopyChanges.Image = global::com.mivenia.telvoBex.Properties.Resources.CopyAllChanges;
			this._tsGlobalCopyChanges.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._tsGlobalCopyChanges.Name = "_tsGlobalCopyChanges";
			this._tsGlobalCopyChanges.Size = new System.Drawing.Size(23, 22);
			this._tsGlobalCopyChanges.Click += new System.EventHandler(this.TsCopyChangesClick);
			// 
			// _tsGlobalCopyClear
			// 
			this._tsGlobalCopyClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this._tsGlobalCopyClear.Enabled = false;
			this._tsGlobalCopyClear.Image = ((System.Drawing.Image)(resources.GetObject("_tsGlobalCopyClear.Image")));
			this._tsGlobalCopyClear.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._tsGlobalCopyClear.Name = "_tsGlobalCopyClear";
			this._tsGlobalCopyClear.Size = new System.Drawing.Size(23, 22);
			this._tsGlobalCopyClear.Click += new System.EventHandler(this.TsGlobalCopyClearClick);
			// 
			// _tsGlobalClipboardShow
			// 
			this._tsGlobalClipboardShow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this._tsGlobalClipboardShow.Enabled = false;
			this._tsGlobalClipboardShow.Image = ((System.Drawing.Image)(resources.GetObject("_tsGlobalClipboardShow.Image")));
			this._tsGlobalClipboardShow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._tsGlobalClipboardShow.Name = "_tsGlobalClipboardShow";
			this._tsGlobalClipboardShow.Size = new System.Drawing.Size(23, 22);
			this._tsGlobalClipboardShow.Click += new System.EventHandler(this.TsGlobalClipboardShow_Click);
			// 
			// _tsGlobalPaste
			// 
			this._tsGlobalPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this._tsGlobalPaste.Enabled = false;
			this._tsGlobalPaste.Image = global::com.mivenia.telvoBex.Properties.Resources.Paste;
			this._tsGlobalPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._tsGlobalPaste.Name = "_tsGlobalPaste";
			this._tsGlobalPaste.Size = new System.Drawing.Size(23, 22);
			this._tsGlobalPaste.Click += new System.EventHandler(this.TsPasteChangesClick);
			// 
			// _tsGlobalPasteAllUsers
			// 
			this._tsGlobalPasteAllUsers.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this._tsGlobalPasteAllUsers.Enabled = false;
			this._tsGlobalPasteAllUsers.Image = ((System.Drawing.Image)(resources.GetObject("_tsGlobalPasteAllUsers.Image")));
			this._tsGlobalPasteAllUsers.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._tsGlobalPasteAllUsers.Name = "_tsGlobalPasteAllUsers";
			this._tsGlobalPasteAllUsers.Size = new System.Drawing.Size(23, 22);
			this._tsGlobalPasteAllUsers.Click += new System.EventHandler(this.TsGlobalPasteAllUsersClick);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// _tsGlobalUndo
			// 
			this._tsGlobalUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this._tsGlobalUndo.Enabled = false;
			this._tsGlobalUndo.Image = global::com.mivenia.telvoBex.Properties.Resources.undo;
			this._tsGlobalUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._tsGlobalUndo.Name = "_tsGlobalUndo";
			this._tsGlobalUndo.Size = new System.Drawing.Size(23, 22);
			this._tsGlobalUndo.Click += new System.EventHandler(this.OnUndoAll);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripLabel1
			// 
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new System.Drawing.Size(96, 22);
			this.toolStripLabel1.Text = "Einstellungen für";
			// 
			// _tsCurrentUser
			// 
			this._tsCurrentUser.IsLink = true;
			this._tsCurrentUser.Name = "_tsCurrentUser";
			this._tsCurrentUser.Size = new System.Drawing.Size(39, 22);
			this._tsCurrentUser.Text = "mivenia";
			this._tsCurrentUser.Click += new System.EventHandler(this.LlCurrentUserLinkClicked);
			// 
			// _tsSpace
			// 
			this._tsSpace.AutoSize = false;
			this._tsSpace.Name = "_tsSpace";
			this._tsSpace.Size = new System.Drawing.Size(13, 22);
			this._tsSpace.Text = "  ";
			// 
			// _tsPrevDialog
			// 
			this._tsPrevDialog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this._tsPrevDialog.Enabled = false;
			this._tsPrevDialog.Image = ((System.Drawing.Image)(resources.GetObject("_tsPrevDialog.Image")));
			this._tsPrevDialog.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._tsPrevDialog.Name = "_tsPrevDialog";
			this._tsPrevDialog.Size = new System.Drawing.Size(23, 22);
			this._tsPrevDialog.ToolTipText = "wechsel zum vorigen Dialog";
			this._tsPrevDialog.Click += new System.EventHandler(this.TsPrevDialogClick);
			// 
			// _tsHome
			// 
			this._tsHome.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this._tsHome.Enabled = false;
			this._tsHome.Image = ((System.Drawing.Image)(resources.GetObject("_tsHome.Image")));
			this._tsHome.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._tsHome.Name = "_tsHome";
			this._tsHome.Size = new System.Drawing.Size(23, 22);
			this._tsHome.ToolTipText = "wechsel zum Start-Dialog";
			this._tsHome.Click += new System.EventHandler(this.TsHomeClick);
			// 
			// _tsNextDialog
			// 
			this._tsNextDialog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this._tsNextDialog.Enabled = false;
			this._tsNextDialog.Image = ((System.Drawing.Image)(resources.GetObject("_tsNextDialog.Image")));
			this._tsNextDialog.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._tsNextDialog.Name = "_tsNextDialog";
			this._tsNextDialog.Size = new System.Drawing.Size(23, 22);
			this._tsNextDialog.ToolTipText = "wechsel zum nächsten Dialog";
			this._tsNextDialog.Click += new System.EventHandler(this.TsNextDialogClick);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
			// 
			// _tsShowUnusualSettings
			// 
			this._tsShowUnusualSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this._tsShowUnusualSettings.Image = ((System.Drawing.Image)(resources.GetObject("_tsShowUnusualSettings.Image")));
			this._tsShowUnusualSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._tsShowUnusualSettings.Name = "_tsShowUnusualSettings";
			this._tsShowUnusualSettings.Size = new System.Drawing.Size(23, 22);
			this._tsShowUnusualSettings.Click += new System.EventHandler(this.TsShowUnusualSettingsClick);
			// 
			// _tsGlobalHelp
			// 
			this._tsGlobalHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this._tsGlobalHelp.Image = global::com.mivenia.telvoBex.Properties.Resources.Help;
			this._tsGlobalHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._tsGlobalHelp.Name = "_tsGlobalHelp";
			this._tsGlobalHelp.Size = new System.Drawing.Size(23, 22);
			this._tsGlobalHelp.ToolTipText = "Hilfe zu mivenia CFG Manager";
			this._tsGlobalHelp.Click += new System.EventHandler(this.TsHelpClick);
			// 
			// _tsLookupObjects
			// 
			this._tsLookupObjects.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this._tsLookupObjects.Image = global::com.mivenia.telvoBex.Properties.Resources.lexikon;
			this._tsLookupObjects.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._tsLookupObjects.Name = "_tsLookupObjects";
			this._tsLookupObjects.Size = new System.Drawing.Size(23, 22);
			this._tsLookupObjects.Text = "toolStripButton1";
			this._tsLookupObjects.Click += new System.EventHandler(this.TsLookupObjectsClick);
			// 
			// _tsToggleAdmin
			// 
			this._tsToggleAdmin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this._tsToggleAdmin.Image = global::com.mivenia.telvoBex.Properties.Resources.account;
			this._tsToggleAdmin.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._tsToggleAdmin.Name = "_tsToggleAdmin";
			this._tsToggleAdmin.Size = new System.Drawing.Size(23, 22);
			this._tsToggleAdmin.Text = "toolStripButton1";
			// 
			// DlgCfgManager
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(913, 551);
			this.Controls.Add(this._toolStrip);
			this.Controls.Add(this._statusBar);
			this.Controls.Add(this._splitcontainer);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(929, 589);
			this.Name = "DlgCfgManager";
			this.Text = "mivenia CFG Manager";
			this._splitcontainer.Panel1.ResumeLayout(false);
			this._splitcontainer.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._splitcontainer)).EndInit();
			this._splitcontainer.ResumeLayout(false);
			this._splitDialog.Panel1.ResumeLayout(false);
			this._splitDialog.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._splitDialog)).EndInit();
			this._splitDialog.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this._statusBar.ResumeLayout(false);
			this._statusBar.PerformLayout();
			this._toolStrip.ResumeLayout(false);
			this._toolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
    }
  }
}

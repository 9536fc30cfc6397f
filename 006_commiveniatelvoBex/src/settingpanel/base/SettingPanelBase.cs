/*
 * Provides the common base for settings panels: a borderless, auto-scrolling Form that binds to
 * the ISetting objects SettingRegistry holds for one AppName and CompName pair, and offers
 * validation, saving, copying, undo, default and highlight operations over them. Init must run
 * first, because every settings enumeration queries the registry with AppName and CompName, and
 * Init also wires each setting's DialogControl into a shared right-click menu whose handlers act
 * on the setting held in _settingInContext. Validation scans a model's fields for
 * TelvoBexAttribute and then runs the optional CrossCheck delegate. On failure it can switch the
 * static MainDialog to the offending setting and spotlight it. Static helpers open DlgSelectTree
 * pickers and write the choice into a text box. Static tables map dialog class names and
 * SettingPanel names to panel constants, superuser-only panels and panels shown without buttons.
 */
using System.Collections;

using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

using System;
using System.Drawing;
using System.IO;
using System.Linq;

using com.mivenia.core;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.date;


using com.mivenia.telvoBex.commondialog;
using com.mivenia.telvoBex.setting;
using com.mivenia.telvoBex.Properties;
using com.mivenia.telvoBex.settingpanel.options;
using com.mivenia.telvoBex.validation;

using System.Collections.Generic;

using com.mivenia.settinginterface;
using com.mivenia.framework.common.ui.XMessageBox;



namespace com.mivenia.telvoBex.settingpanel.@base
{
    /// <summary>
    /// Derived panels add their own controls and, where needed, set CrossCheck and HelpTopic and
    /// override the virtual hooks; the designer part of this class builds only the shared context
    /// menu and the borderless form shell.
    /// </summary>
    public class SettingPanelBase : Form, ISettingPanelBase
    {
        /// <summary>
        /// Each value equals its own name and the name of a member of the SettingPanel enum, so
        /// GetPanelType can parse any of these strings, and ButtonsRequired can compare dialog keys
        /// against them directly.
        /// </summary>
        public class SettingPanelConstants
        {
           public const string Settings_Overview = "Settings_Overview";
           public const string Admin_Overview = "Admin_Overview";
           public const string Licenses_Overview = "Licenses_Overview";
           public const string Tools_Overview = "Tools_Overview";
           public const string Cockpit_Overview = "Cockpit_Overview";
           public const string Extras_Overview = "Extras_Overview";
           public const string Settings_miveniaClassic_Allgemein = "Settings_miveniaClassic_Allgemein";
           public const string Settings_miveniaClassic_Pfade = "Settings_miveniaClassic_Pfade";
           public const string Settings_miveniaClassic_Dubletten = "Settings_miveniaClassic_Dubletten";
           public const string Settings_miveniaClassic_Protokolle = "Settings_miveniaClassic_Protokolle";
           public const string Settings_miveniaClassic_Import = "Settings_miveniaClassic_Import";
           public const string Settings_miveniaClassic_Export = "Settings_miveniaClassic_Export";
           public const string Settings_miveniaClassic_Signatur = "Settings_miveniaClassic_Signatur";
           public const string Settings_miveniaClassic_Sonderformate = "Settings_miveniaClassic_Sonderformate";         
           public const string Settings_miveniaClassic_GFX = "Settings_miveniaClassic_GFX";      
           public const string Settings_miveniaClassic_Thesaurus = "Settings_miveniaClassic_Thesaurus"; 
           public const string Settings_miveniaClassic_Query = "Settings_miveniaClassic_Query";
           public const string Settings_miveniaClassic_Video = "Settings_miveniaClassic_Video";           
           public const string Settings_miveniaClassic_Transfer = "Settings_miveniaClassic_Transfer";
           public const string Settings_miveniaClassic_FileManager = "Settings_miveniaClassic_FileManager";
           public const string Settings_miveniaClassic_Autotagging = "Settings_miveniaClassic_Autotagging";          
           public const string Settings_miveniaClassic_Datenschutzdialog = "Settings_miveniaClassic_Datenschutzdialog";    
           public const string Settings_miveniaClassic_Overview = "Settings_miveniaClassic_Overview";
           public const string Settings_mivenia_CFG_Manager = "Settings_mivenia_CFG_Manager";
           public const string Settings_mivenia_ADS_Manager = "Settings_mivenia_ADS_Manager";          
           public const string Settings_mivenia_WEB_Server = "Settings_mivenia_WEB_Server";    
           public const string Settings_mivenia_APP = "Settings_mivenia_APP";             
           public const string mivenia_Cameras = "mivenia_Cameras";
           public const string mivenia_Backup = "mivenia_Backup";
           public const string mivenia_Links = "mivenia_Links";
           public const string mivenia_Sonderformate = "mivenia_Sonderformate";
           public const string mivenia_Sichtbarkeitsgruppen = "mivenia_Sichtbarkeitsgruppen";
           public const string mivenia_UserManagement = "mivenia_UserManagement";
           public const string mivenia_User = "mivenia_User";
           public const string mivenia_UserOnline = "mivenia_UserOnline";
           public const string mivenia_UserStatistics = "mivenia_UserStatistics";          
           public const string mivenia_Logbook = "mivenia_Logbook";
           public const string mivenia_db_check = "mivenia_db_check";
           public const string mivenia_filemgr = "mivenia_filemgr";
           public const string mivenia_thesaurus = "mivenia_thesaurus";
           public const string mivenia_transfer = "mivenia_transfer";
           public const string mivenia_adsmgr = "mivenia_adsmgr";
           public const string mivenia_radiussearch = "mivenia_radiussearch";
           public const string mivenia_audit = "mivenia_audit";
           public const string mivenia_dsgvo = "mivenia_dsgvo";          
           public const string mivenia_ServiceManager = "mivenia_ServiceManager";          
           public const string mivenia_video = "mivenia_video";
           public const string mivenia_query = "mivenia_query";
           public const string Licenses_miveniaClients = "Licenses_miveniaClients";
           public const string Licenses_miveniaTagging = "Licenses_miveniaTagging";
           public const string Licenses_miveniaDSGVO = "Licenses_miveniaDSGVO";
           public const string Licenses_miveniaADS = "Licenses_miveniaADS";
           public const string Licenses_miveniaAPP = "Licenses_miveniaAPP";
           public const string Licenses_miveniaAudit = "Licenses_miveniaAudit";
           public const string Licenses_miveniaCockpit = "Licenses_miveniaCockpit";
           public const string Licenses_miveniaWeb = "Licenses_miveniaWeb";
        }

        /// <summary>
        /// Contract for a panel-wide consistency check: return true when the entries fit together;
        /// on false, fill lstSettings with the settings involved and errorMessage with the text to
        /// show. ValidateUserEntry(bool) uses both outputs, while CheckUserEntryIsValid discards
        /// them.
        /// </summary>
        public delegate bool CrossCheckDelegate(out List<ISetting> lstSettings, out string errorMessage);


        /// <summary>
        /// Shared by all panels; most methods open a tracer scope on it through
        /// LogManager.GetTracer before doing their work.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof (SettingPanelBase));

        /// <summary>
        /// Static, so it is shared by every panel and filled once in the static constructor; maps a
        /// dialog class name to its panel constant and is read only by ConstantForClass.
        /// </summary>
        private static readonly Dictionary<string,string> _mapClassConstant = new Dictionary<string, string>();
        /// <summary>
        /// Maps each registered DialogControl to its setting; filled by CollectSetting and looked
        /// up on right-click. Registering the same control again replaces the earlier setting.
        /// </summary>
        private readonly Dictionary<Control, ISetting> _mapSettings = new Dictionary<Control, ISetting>();
    
        /// <summary>
        /// Setting targeted by the context menu; cleared at the start of every mouse-up on a
        /// setting control and set only for a right-click on a registered control, then used by all
        /// five menu handlers.
        /// </summary>
        private ISetting _settingInContext;

        /// <summary>
        /// Per-control extra tool tip text written by AdditionalToolTip and emptied by
        /// ClearToolTips; a later call for the same control replaces the earlier text.
        /// </summary>
        public Dictionary<Control, string> AdditionalToolTips { get; } = new Dictionary<Control, string>();

        /// <summary>
        /// The designer container owns the context menu, so disposing it also releases the menu
        /// before the Form itself is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Vom Designer verwaltet

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._tsUndo = new System.Windows.Forms.ToolStripMenuItem();
            this._tsSetDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this._tsCopyClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this._tsPasteFromClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this._tsLock = new System.Windows.Forms.ToolStripMenuItem();
            this._contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // _contextMenu
            // 
            this._contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsUndo,
            this._tsSetDefault,
            this.toolStripMenuItem1,
            this._tsCopyClipboard,
            this._tsPasteFromClipboard,
            this.toolStripMenuItem2,
            this._tsLock});
            this._contextMenu.Name = "_contextMenu";
            this._contextMenu.Size = new System.Drawing.Size(228, 126);
            // 
            // _tsUndo
            // 
            this._tsUndo.Image = global::com.mivenia.telvoBex.Properties.Resources.undo;
            this._tsUndo.Name = "_tsUndo";
            this._tsUndo.Size = new System.Drawing.Size(227, 22);
            this._tsUndo.Text = "Änderungen verwerfen";
            this._tsUndo.Click += new System.EventHandler(this.OnTsUndoClick);
            // 
            // _tsSetDefault
            // 
            this._tsSetDefault.Image = global::com.mivenia.telvoBex.Properties.Resources.defaults;
            this._tsSetDefault.Name = "_tsSetDefault";
            this._tsSetDefault.Size = new System.Drawing.Size(227, 22);
            this._tsSetDefault.Text = "Default verwenden";
            this._tsSetDefault.Click += new System.EventHandler(this.OnTsSetDefaultClick);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(224, 6);
            // 
            // _tsCopyClipboard
            // 
            this._tsCopyClipboard.Image = global::com.mivenia.telvoBex.Properties.Resources.Copy;
            this._tsCopyClipboard.Name = "_tsCopyClipboard";
            this._tsCopyClipboard.Size = new System.Drawing.Size(227, 22);
            this._tsCopyClipboard.Text = "In Zwischenablage kopieren";
            this._tsCopyClipboard.Click += new System.EventHandler(this.OnTsCopyToClipboard);
            // 
            // _tsPasteFromClipboard
            // 
            this._tsPasteFromClipboard.Image = global::com.mivenia.telvoBex.Properties.Resources.Paste;
            this._tsPasteFromClipboard.Name = "_tsPasteFromClipboard";
            this._tsPasteFromClipboard.Size = new System.Drawing.Size(227, 22);
            this._tsPasteFromClipboard.Text = "Aus Zwischenablage belegen";
            this._tsPasteFromClipboard.Click += new System.EventHandler(this.OnTsPasteFromClipboard);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(224, 6);
            // 
            // _tsLock
            // 
            this._tsLock.Image = global::com.mivenia.telvoBex.Properties.Resources.Lock;
            this._tsLock.Name = "_tsLock";
            this._tsLock.Size = new System.Drawing.Size(227, 22);
            this._tsLock.Text = "Schützen";
            this._tsLock.Click += new System.EventHandler(this.OnTsLockClick);
            // 
            // SettingPanelBase
            // 
            this.ClientSize = new System.Drawing.Size(310, 140);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SettingPanelBase";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this._contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Designer-managed fields; InitializeComponent creates all of them, so they are non-null
        /// once the constructor has run.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripMenuItem _tsUndo;
        private System.Windows.Forms.ToolStripMenuItem _tsSetDefault;
        private System.Windows.Forms.ContextMenuStrip _contextMenu;
        private System.Windows.Forms.ToolStripMenuItem _tsLock;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem _tsCopyClipboard;
        private System.Windows.Forms.ToolStripMenuItem _tsPasteFromClipboard;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;

        /// <summary>
        /// Fills the class-name lookup once per process. Keys are plain strings compared exactly,
        /// so a renamed dialog class no longer finds its entry; for example,
        /// "DlgOptionClassicPfade" yields "Settings_miveniaClassic_Pfade". Some values are literals
        /// and some reference SettingPanelConstants, but each literal equals the constant of the
        /// same name.
        /// </summary>
        static SettingPanelBase()
        {
            _mapClassConstant["DlgOptionCfgManager"]                  = "Settings_mivenia_CFG_Manager";
            _mapClassConstant["DlgLicensesCfg"]                       = SettingPanelConstants.Licenses_miveniaCockpit;
            _mapClassConstant["DlgLicensesDsgvo"]                     = SettingPanelConstants.Licenses_miveniaDSGVO;
            _mapClassConstant["DlgLicensesAds"]                       = SettingPanelConstants.Licenses_miveniaADS;
            _mapClassConstant["DlgLicensesApp"]                       = SettingPanelConstants.Licenses_miveniaAPP;
            _mapClassConstant["DlgLicensesClassic"]                   = SettingPanelConstants.Licenses_miveniaClients;
            _mapClassConstant["DlgLicensesAutotagging"]               = SettingPanelConstants.Licenses_miveniaTagging;
            _mapClassConstant["DlgOptionClassicAllgemein"]            = "Settings_miveniaClassic_Allgemein";
            _mapClassConstant["DlgOptionClassicImport"]               = "Settings_miveniaClassic_Import";
            _mapClassConstant["DlgOptionClassicPfade"]                = "Settings_miveniaClassic_Pfade"; 
            _mapClassConstant["DlgOptionClassicDuplicates"]           = "Settings_miveniaClassic_Dubletten";
            _mapClassConstant["DlgOptionClassicDsgvo"]                = "Settings_miveniaClassic_Datenschutzdialog";       
            _mapClassConstant["DlgOptionClassicExport"]               = "Settings_miveniaClassic_Export";                
            _mapClassConstant["DlgOptionClassicSignatur"]             = "Settings_miveniaClassic_Signatur";            
            _mapClassConstant["DlgOptionClassicSonderformate"]        = "Settings_miveniaClassic_Sonderformate";         
            _mapClassConstant["DlgSonderformate"]                     = "mivenia_Sonderformate";     
            _mapClassConstant["DlgVisibilityGroups"]                  = "mivenia_Sichtbarkeitsgruppen";     
            _mapClassConstant["DlgCamera"]                            = "mivenia_Cameras"; 
            _mapClassConstant["DlgCheckBildverzeichnisse"]            = "mivenia_db_check";      
            _mapClassConstant["DlgDatenschutzdialog"]                 = "mivenia_dsgvo";     
            _mapClassConstant["DlgQuery"]                             = "mivenia_query";      
            _mapClassConstant["DlgTransferMain"]                      = "mivenia_transfer";    
            _mapClassConstant["DlgRadiusSearch"]                      = "mivenia_radiussearch";    
            _mapClassConstant["DlgAudit"]                             = "mivenia_audit";    
            _mapClassConstant["DlgThesaurus"]                         = "mivenia_thesaurus";      
            _mapClassConstant["DlgAdsManager"]                        = "mivenia_adsmgr";    
            _mapClassConstant["DlgFileManager"]                       = "mivenia_filemgr";      
            _mapClassConstant["DlgServiceManager"]                    = "mivenia_ServiceManager"; 
            _mapClassConstant["DlgVideoconverterMain"]                = "mivenia_video";    
            _mapClassConstant["DlgLinks"]                             = "mivenia_Links";    
            _mapClassConstant["DlgOptionClassicGfx"]                  = "Settings_miveniaClassic_GFX";          
            _mapClassConstant["DlgOptionClassicAutotagging"]          = "Settings_miveniaClassic_Autotagging";    
            _mapClassConstant["DlgOptionClassicProtokolle"]           = "Settings_miveniaClassic_Protokolle";      
            _mapClassConstant["DlgOptionClassicVideo"]                = "Settings_miveniaClassic_Video";      
            _mapClassConstant["DlgOverviewMiveniaClassic"]             = "Settings_miveniaClassic_Overview";        
            _mapClassConstant["DlgOverviewAdmin"]                     = "Admin_Overview";               
            _mapClassConstant["DlgOverviewExtras"]                    = "Extras_Overview";                  
            _mapClassConstant["DlgOverviewConfiguration"]             = "Settings_Overview";           
            _mapClassConstant["DlgOverviewLicenses"]                  = "Licenses_Overview";     
            _mapClassConstant["DlgLogbook"]                           = "mivenia_Logbook";            
            _mapClassConstant["DlgBackup"]                            = "mivenia_Backup";              
            _mapClassConstant["DlgUserManagement"]                    = "mivenia_UserManagement";      
            _mapClassConstant["DlgOverviewTools"]                     = "Tools_Overview";               
            _mapClassConstant["DlgOverview"]                          = "Cockpit_Overview";                   
            _mapClassConstant["DlgOverviewAdminUser"]                 = "mivenia_User";       
            _mapClassConstant["DlgUserOnline"]                        = "mivenia_UserOnline";       
            _mapClassConstant["DlgUserStatistics"]                    = "mivenia_UserStatistics"; 
            _mapClassConstant["DlgOptionClassicThesaurus"]            = "Settings_miveniaClassic_Thesaurus";   
            _mapClassConstant["DlgOptionAdsManager"]                  = "Settings_mivenia_ADS_Manager";     
            _mapClassConstant["DlgOptionWebserver"]                   = "Settings_mivenia_WEB_Server"; 
            _mapClassConstant["DlgOptionClassicTransfer"]             = "Settings_miveniaClassic_Transfer";  
            _mapClassConstant["DlgOptionClassicFilemanager"]          = "Settings_miveniaClassic_FileManager";  
            _mapClassConstant["DlgOptionClassicQuery"]                = "Settings_miveniaClassic_Query";  
            _mapClassConstant["DlgOptionApp"]                         = "Settings_mivenia_APP";  
            _mapClassConstant["DlgLicensesAudit"]                     = "Licenses_miveniaAudit"; 
            _mapClassConstant["DlgLicensesWeb"]                       = "Licenses_miveniaWeb"; 
        }

        /// <summary>
        /// Only builds the context menu; AppName, CompName and the setting controls stay unset
        /// until Init runs.
        /// </summary>
        public SettingPanelBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Looks up the panel constant for a dialog class name. Null or empty input and unknown
        /// names both log an error and return string.Empty, so callers cannot tell the two cases
        /// apart from the result; "DlgBackup" returns "mivenia_Backup".
        /// </summary>
        public static string ConstantForClass(string className)
        {
            using (LogManager.GetTracer(SettingPanelBase.Logger))
            {
                if (string.IsNullOrEmpty(className))
                {
                    Logger.Error("ConstantForClass classname empty");
                    return string.Empty;
                }
                if (!_mapClassConstant.ContainsKey(className))
                {
                    Logger.ErrorFormat("ConstantForClass class {0} not known!", className);
                    return string.Empty;
                }

                return _mapClassConstant[className];
            }
        }

        /// <summary>
        /// Only the getter is overridden, so reads always report Size.Empty whatever was assigned,
        /// which lets a panel shrink inside its host without a minimum.
        /// </summary>
        public override Size MinimumSize { get { return Size.Empty; } }
        
        /// <summary>
        /// Reads always return true; the assignment in Init goes to the base setter, which is what
        /// actually turns scrolling on in the Form.
        /// </summary>
        public override bool AutoScroll { get { return true; } }
       
        public string Constant { get; set; }

        /// <summary>
        /// Optional; when null, only the per-field attribute checks decide validity in
        /// ValidateUserEntry(bool) and CheckUserEntryIsValid.
        /// </summary>
        protected CrossCheckDelegate CrossCheck { get; set; }

        /// <summary>
        /// Dialog in der alle SettingPanel enthalten sind
        /// </summary>
        public static DlgCfgManager MainDialog { get; set; }

        /// <summary>
        /// liefert die Überschrift der der einzelnen Seiten
        /// </summary>
        public string DialogCaption => AppName + " - " + CompName;

        /// <summary>
        /// liefert ein Kennung, um die einzelnen Seiten eindeutig identifizieren zu können
        /// </summary>
        public string DialogKey { get; protected set; }

        /// <summary>
        /// App, zu der das Panel gehhört.
        /// </summary>
        public string AppName { get; protected set; }

        /// <summary>
        ///  Komponente, zu der das Paneel gehhört.
        /// </summary>
        public string CompName { get; protected set; }

        /// <summary>
        /// die Anzahl der Einstellmöglichkeiten 
        /// </summary>
        public int CountSettings => EnumeratorHelper.Count(Settings);

        /// <summary>
        /// die Anzahl der Einstellmöglichkeiten, die geändert wurden 
        /// </summary>
        public int CountChanges => EnumeratorHelper.Count(ChangedSettings);

        /// <summary>
        /// die Anzahl der Einstellmöglichkeiten, die geschützt sind 
        /// </summary>
        public int CountProtected => EnumeratorHelper.Count(ProtectedSettings);

        /// <summary>
        /// die Einstellmöglichkeiten
        /// </summary>
        public virtual IEnumerable<ISetting> Settings
        {
            get
            {
                // Enumerated lazily and re-queried from the registry each time, so CountSettings,
                // CountChanges and CountProtected each walk the full list on every read, and
                // results reflect the registry at that moment. Before Init, AppName and CompName
                // are still null.
                foreach (var setting in SettingRegistry.Instanz.GetSettings(AppName, CompName))
                {
                    yield return setting;
                }
            }
        }

        /// <summary>
        /// Filters Settings on IsChanged; as it builds on the virtual Settings, an override of
        /// Settings also changes this list.
        /// </summary>
        public virtual IEnumerable<ISetting> ChangedSettings
        {
            get
            {
                foreach (var setting in Settings)
                {
                    if(setting.IsChanged)yield return setting;
                }
            }
        }

        /// <summary>
        /// Filters Settings on IsProtected, the flag the context menu's lock item toggles.
        /// </summary>
        public virtual IEnumerable<ISetting> ProtectedSettings
        {
            get
            {
                foreach (var setting in Settings)
                {
                    if (setting.IsProtected) yield return setting;
                }
            }
        }

        /// <summary>
        /// Checks every attributed field of model with no scope limit; showMessage decides whether
        /// the first failure is reported in a message box.
        /// </summary>
        protected virtual bool ValidateUserEntry(object model, bool showMessage)
        {
            using (LogManager.GetTracer(Logger))
            {
                return ValidateUserEntry(model, null, showMessage);
            }
        }

        /// <summary>
        /// Same as above with messages always shown.
        /// </summary>
        protected virtual bool ValidateUserEntry(object model)
        {
            using (LogManager.GetTracer(Logger))
            {
                return ValidateUserEntry(model, null, true);
            }
        }

        /// <summary>
        /// Validates only the field whose control is scope and never shows a message; returns true
        /// when no attributed field resolves to scope.
        /// </summary>
        public virtual bool ValidateControl(object model, Control scope)
        {
            using (LogManager.GetTracer(Logger))
            {
                return ValidateUserEntry(model, scope, false);
            }
        }

        /// <summary>
        /// Scans the model's fields by reflection for TelvoBexAttribute. Only TextBox, DateControl
        /// (through its inner Control) and ComboBox fields are checked; any other field is logged
        /// and skipped. Stops at the first invalid field.
        /// </summary>
        protected virtual bool ValidateUserEntry(object model, Control scope, bool showMessage)
        {
            // With a scope, only the matching control is checked. With showMessage, a failure
            // linked to a setting also brings that setting's panel up through MainDialog and
            // spotlights the control, so MainDialog must be set before messages are requested. A
            // failure's message is kept in SettingConstContext whether or not it is shown.
            using (LogManager.GetTracer(Logger))
            {
                // The model is usually the panel itself, so the scan covers the fields holding the
                // derived panel's controls.
                var fields = model.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                foreach (var fieldInfo in fields)
                {
                    var attributes = fieldInfo.GetCustomAttributes(true);

                    foreach (var attrib in attributes)
                    {
                        var validationAttrib = attrib as TelvoBexAttribute;
                        if (validationAttrib != null)
                        {
                            // Stamped with this panel's AppName and CompName before IsValid and
                            // GetMessage run on it.
                            validationAttrib.AppName = AppName;
                            validationAttrib.ComponentName = CompName;

                            Control ctrl;
                            // Resolution order is TextBox first, then DateControl, which
                            // contributes its inner Control rather than itself, then ComboBox; any
                            // other field type leaves ctrl null.
                            TextBox txtBox = fieldInfo.GetValue(model) as TextBox;
                            if (txtBox == null)
                            {
                                DateControl dateCtrl = fieldInfo.GetValue(model) as DateControl;
                                if (dateCtrl != null)
                                {
                                    ctrl = dateCtrl.Control;
                                }
                                else
                                {
                                    ctrl = fieldInfo.GetValue(model) as ComboBox;
                                }
                            }
                            else
                            {
                                ctrl = txtBox;
                            }

                            // The scope filter runs before the null check, so in scoped mode
                            // non-matching fields, including unsupported ones, are skipped without
                            // a log entry.
                            if (scope != null)
                            {
                                if (ctrl != scope)
                                {
                                    continue;
                                }
                            }
                            // An unsupported control type does not fail validation; it is logged
                            // and the scan moves on to the next attribute.
                            if (ctrl == null)
                            {
                                Logger.ErrorFormat("Es wurde ein telvoBexAttribut auf ein Control != Textbox / Combobox appliziert!");
                                continue;
                            }

                            // The first invalid control ends the scan with false, so later fields
                            // are not checked and only one message is shown per call.
                            if (!validationAttrib.IsValid(ctrl))
                            {
                                // A setting is linked: the message box is followed by switching
                                // the main dialog to the setting's own panel via its DialogKey,
                                // then focusing and spotlighting the control, in that order so the
                                // control is visible when highlighted.
                                if (validationAttrib.Setting != null)
                                {
                                    if (showMessage)
                                    {
                                        XMessageBox.Show("Bei der Validierung der Eingabedaten wurden Fehler entdeckt." +
                                                         System.Environment.NewLine + System.Environment.NewLine +
                                                         validationAttrib.GetMessage(ctrl) +
                                                         System.Environment.NewLine + System.Environment.NewLine +
                                                         "Das betreffende Control wird nun kurzzeitig markiert",
                                            "Validierungsfehler");
                                        MainDialog.ShowSettingPanelDialog(validationAttrib.Setting.DialogKey, -1);
                                        validationAttrib.Setting.Focus();
                                        validationAttrib.Setting.Spotlight();
                                    }

                                    // Kept only when the setting belongs to the current
                                    // SettingConstContext, and also when showMessage is false, so
                                    // a silent check can still pass its message on.
                                    if (SettingConstContext.IsInContext(validationAttrib.Setting))
                                    {
                                        SettingConstContext.KeepMessage(validationAttrib.GetMessage(ctrl));
                                    }
                                    return false;
                                }
                                else
                                {
                                    // No linked setting: the message is shown without navigation,
                                    // since there is no DialogKey to switch to.
                                    if (showMessage)
                                    {
                                        XMessageBox.Show("Bei der Validierung der Eingabedaten wurden Fehler entdeckt." +
                                                         System.Environment.NewLine + System.Environment.NewLine +
                                                         validationAttrib.GetMessage(ctrl), "Validierungsfehler");
                                    }
                                    return false;
                                }

                            }
                        }
                    }
                }
                // Reached when every attributed field is either valid, skipped by scope or
                // unsupported; a model with no attributed fields is always valid.
                return true;
            }
        }

        /// <summary>
        /// Full validation of this panel with messages shown; used before saving in SavePanelAs and
        /// SaveDataForUser.
        /// </summary>
        protected virtual bool ValidateUserEntry()
        {
            using (LogManager.GetTracer(Logger))
            {
                return ValidateUserEntry(true);
            }
        }

        /// <summary>
        /// Runs in two stages: the per-field attribute scan on this panel, then CrossCheck. The
        /// cross-check only runs when every field passed, so at most one stage reports a failure
        /// per call.
        /// </summary>
        public virtual bool ValidateUserEntry(bool showMessage)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!ValidateUserEntry(this, showMessage))
                {
                    return false;
                }

                if(CrossCheck == null)
                {
                    return true;
                }

                List<ISetting> lstRes;
                string msg;
                // The delegate fills lstRes and msg only for the failure path; on success they are
                // not read.
                if (CrossCheck(out lstRes, out msg))
                    return true;

                // Silent mode still returns the cross-check verdict but skips both the message and
                // the navigation.
                if (!showMessage)
                    return false;

                XMessageBox.Show("Bei der Validierung der Eingabedaten wurden Fehler entdeckt." +
                                 System.Environment.NewLine + System.Environment.NewLine +
                                 msg +
                                 System.Environment.NewLine + System.Environment.NewLine +
                                 "Die betreffenden Controls werden nun kurzzeitig markiert",
                    "Validierungsfehler");

                // Each setting named by the cross-check is brought up on its panel, focused and
                // spotlighted in list order, after the single combined message has been shown.
                foreach (ISetting setting in lstRes)
                {
                    MainDialog.ShowSettingPanelDialog(setting.DialogKey, -1);
                    setting.Focus();
                    setting.Spotlight();
                }
                return false;
            }
        }

        /// <summary>
        /// Silent form of ValidateUserEntry(bool): no message and no navigation. The &amp;&amp; and
        /// || short-circuit, so CrossCheck runs only when the field scan passed and only when it is
        /// set.
        /// </summary>
        public virtual bool CheckUserEntryIsValid()
        {
            using (LogManager.GetTracer(Logger))
            {
                return ValidateUserEntry(this, false) &&
                       (CrossCheck == null || CrossCheck(out _, out _));
            }
        }

        /// <summary>
        /// Registers extra tool tip text for a control. For an XTextBox, its ToolTipAddition is
        /// appended: tip "Pfad" with addition "max. 260" gives "Pfad", a newline, then "max. 260";
        /// an empty or null tip leaves only the addition. Other controls store tip as given, even
        /// when empty.
        /// </summary>
        protected virtual void AdditionalToolTip(Control control, string tip)
        {
            using (LogManager.GetTracer(Logger))
            {
                XTextBox xTextBox = control as XTextBox;
                if (xTextBox != null)
                {
                    if (string.IsNullOrEmpty(tip))
                        AdditionalToolTips[control] = xTextBox.ToolTipAddition;
                    else
                        AdditionalToolTips[control] = tip + Environment.NewLine +
                                                      xTextBox.ToolTipAddition;
                }
                else
                {
                    AdditionalToolTips[control] = tip;
                }
            }
        }

        /// <summary>
        /// Drops every registered extra tool tip for this panel at once.
        /// </summary>
        protected void ClearToolTips()
        {
            using (LogManager.GetTracer(Logger))
            {
                AdditionalToolTips.Clear();
            }
        }

        /// <summary>
        /// For each setting, the registry value is reloaded first and UpdateFromSetting runs
        /// afterwards, in that order on each setting before the next one.
        /// </summary>
        public virtual void UpdateFromRegistry()
        {
            using (LogManager.GetTracer(Logger))
            {
                foreach (var setting in Settings)
                {
                    setting.UpdateFromRegistry();
                    setting.UpdateFromSetting();
                }
            }
        }

        /// <summary>
        /// Hook called by Init after LoadSettingsFromDatabase, with the user passed to Init; empty
        /// in the base class.
        /// </summary>
        public virtual void CreateSnapShot(string user)
        {
        }

        /// <summary>
        /// Hook called first in Init with the logged-on user, before the snapshot and the
        /// protection pass; empty in the base class.
        /// </summary>
        public virtual void LoadSettingsFromDatabase(string user)
        {
        }

        /// <summary>
        /// A superuser keeps every control enabled. For others, each setting that Core reports as
        /// protected for this user has its DialogControl disabled. Controls are never re-enabled
        /// here, so a disabled state persists for the panel's lifetime.
        /// </summary>
        private void DisableProtectedControls(string user)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (DlgCfgManager.IsSuperuser)
                    return;

                foreach (ISetting setting in SettingRegistry.Instanz.GetSettings(AppName, CompName))
                {
                    // Asked per setting by app, component and setting name, so protection can
                    // differ between settings of the same panel.
                    if (!Core.CfgIsSettingProtectedForUser(setting.AppName, setting.ComponentName, setting.Name, user))
                        continue;

                    setting.DialogControl.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Empty hook for derived panels; the base class has nothing to activate.
        /// </summary>
        public virtual void ActivatePanel()
        {
        }

        /// <summary>
        /// Empty hook for derived panels; the base class keeps no state to release here.
        /// </summary>
        public virtual void PassivatePanel()
        {
        }

        /// <summary>
        /// The base panel never blocks being left; derived panels may return false, for instance
        /// when entries are pending.
        /// </summary>
        public virtual bool CanPassivatePanel()
        {
            return true;
        }

        /// <summary>
        /// Opens help for HelpTopic, which derived panels set; it stays null if they do not.
        /// </summary>
        public virtual void OnHelp()
        {
            DlgCfgManager.OnHelp(HelpTopic);
        }

        /// <summary>
        /// Validates with messages first and writes nothing on failure. Otherwise each registry
        /// setting writes itself to the file, and append chooses between extending and replacing an
        /// existing file. File errors propagate as exceptions, and the writer is closed by the
        /// using block either way.
        /// </summary>
        public virtual bool SavePanelAs(string fileName, bool append)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!ValidateUserEntry())
                {
                    return false;
                }

                using (StreamWriter sw = new StreamWriter(fileName, append))
                {
                    // The foreach casts each entry to Setting, so every registry entry for this
                    // panel must be a Setting or the loop throws InvalidCastException. This reads
                    // the registry directly, so an override of Settings does not change what is
                    // saved.
                    foreach (Setting setting in SettingRegistry.Instanz.GetSettings(AppName, CompName))
                    {
                        setting.SaveAs(sw);
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Each setting adds its own pending changes to the shared map, keyed as the setting
        /// decides; the map is filled, never cleared here.
        /// </summary>
        public virtual void CopyChangesTo(Dictionary<string, object> map)
        {
            using (LogManager.GetTracer(Logger))
            {
                foreach (Setting setting in SettingRegistry.Instanz.GetSettings(AppName, CompName))
                {
                    setting.CopyChangesTo(map );
                }
            }
        }

        /// <summary>
        /// Logs the panel type and then each setting before copying it, so a failing copy can be
        /// traced to the last logged setting.
        /// </summary>
        public virtual void CopyTo(Dictionary<string, object> map)
        {
            using (LogManager.GetTracer(Logger))
            {
                Logger.InfoFormat("Kopiere settings von Panel {0} ...", GetType());
                foreach (Setting setting in SettingRegistry.Instanz.GetSettings(AppName, CompName))
                {
                    Logger.InfoFormat("{0}", setting);
                    setting.CopyTo(map);
                }
            }
        }

        /// <summary>
        /// Counterpart of CopyTo: each setting reads its own entry back from the map.
        /// </summary>
        public virtual void RestoreFrom(Dictionary<string, object> map)
        {
            using (LogManager.GetTracer(Logger))
            {
                foreach (Setting setting in SettingRegistry.Instanz.GetSettings(AppName, CompName))
                {
                    setting.RestoreFrom(map);
                }
                return;
            }
        }

        /// <summary>
        /// sichert die Einstellungen dieses Panels 
        /// </summary>
        /// <returns>true if success, else false</returns>
        public virtual bool SaveDataForUser(string user, bool changesOnly)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Saves without a selector; the empty string and -1 are passed unchanged to each
                // setting's SaveDataForUser.
                return SaveDataForUser(user, changesOnly, string.Empty, -1);
            }
        }

        /// <summary>
        /// Validates with messages before any write and returns false without saving anything on
        /// failure. Settings are then saved one by one, and the first setting that fails stops the
        /// loop with false while earlier ones stay saved.
        /// </summary>
        public virtual bool SaveDataForUser(string user, bool changesOnly, string selector, int index)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!ValidateUserEntry())
                {
                    return false;
                }

                foreach (var setting in Settings)
                {
                    if (changesOnly)
                    {
                        // With changesOnly, unchanged settings are skipped unless the user is a
                        // superuser, in which case every setting is saved. Effective rule: save
                        // when !changesOnly, IsChanged or IsSuperuser holds.
                        if (!setting.IsChanged && !DlgCfgManager.IsSuperuser)
                            continue;
                        if (!setting.SaveDataForUser(user, selector, index))
                            return false;
                    }
                    else
                    {
                        if (!setting.SaveDataForUser(user, selector, index))
                            return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// DlgOptionApp.PseudoSetting entries are skipped; every other entry is cast directly to
        /// Setting, so a different ISetting type here throws InvalidCastException.
        /// </summary>
        public virtual void AcceptChanges()
        {
            using (LogManager.GetTracer(Logger))
            {
                foreach (ISetting setting in Settings)
                {
                    if (setting is DlgOptionApp.PseudoSetting)
                        continue;
                    ((Setting)setting).AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Resets every real setting to its default, skipping PseudoSetting, with the same direct
        /// cast as AcceptChanges.
        /// </summary>
        public void SetDefaultValues()
        {
            using (LogManager.GetTracer(Logger))
            {
                foreach (ISetting setting in Settings)
                {
                    if (setting is DlgOptionApp.PseudoSetting)
                        continue;
                    ((Setting)setting).SetDefault();
                }
            }
        }

        /// <summary>
        /// Unlike AcceptChanges and SetDefaultValues, this uses a soft cast, so any ISetting that
        /// is not a Setting is silently skipped instead of throwing.
        /// </summary>
        public void UndoChanges()
        {
            using (LogManager.GetTracer(Logger))
            {
                foreach (ISetting setting in Settings)
                {
                    if (setting is DlgOptionApp.PseudoSetting)
                        continue;
                    Setting s = setting as Setting;
                    s?.UndoChanges();
                }
            }
        }

        /// <summary>
        /// Switches change highlighting on or off on each setting of the panel.
        /// </summary>
        public void HighlightChanges(bool onOff)
        {
            using (LogManager.GetTracer(Logger))
            {
                foreach (ISetting setting in Settings)
                {
                    setting.HighlightChanges = onOff;
                }
            }
        }

        /// <summary>
        /// Switches protection highlighting on or off on each setting of the panel.
        /// </summary>
        public void HighlightProtection(bool onOff)
        {
            using (LogManager.GetTracer(Logger))
            {
                foreach (ISetting setting in Settings)
                {
                    setting.HighlightProtection = onOff;
                }
            }
        }

        /// <summary>
        /// Must be called once before the panel is used; a second call subscribes the MouseUp
        /// handlers again, so the menu logic would run twice per click.
        /// </summary>
        public void Init(string key, string applicationName, string compName, string user)
        {
            using (LogManager.GetTracer(Logger))
            {
                DialogKey = key;
                // Trim throws for a null name, and the trimmed values are what the registry
                // queries use from here on.
                AppName = applicationName.Trim();
                CompName = compName.Trim();

                // AppName and CompName must already be set, because the hooks and Settings depend
                // on them. Note that LoadSettingsFromDatabase and DisableProtectedControls use the
                // logged-on user, while CreateSnapShot gets the user argument.
                LoadSettingsFromDatabase(DlgCfgManager.LoggedOnUser);

                CreateSnapShot(user);
                // Runs after loading, so protection is applied to the settings as they now stand.
                DisableProtectedControls(DlgCfgManager.LoggedOnUser);

                // Last step, so the context menu covers the settings as the registry holds them
                // after loading.
                CollectSettingControls();
                AutoScroll = true;
            }
        }

        /// <summary>
        /// Registers each setting of the panel for the context menu.
        /// </summary>
        private void CollectSettingControls()
        {
            using (LogManager.GetTracer(Logger))
            {
                foreach (ISetting setting in Settings)
                {
                    CollectSetting(setting);
                }
            }
        }

        /// <summary>
        /// Protected so derived panels can also register settings that do not come through
        /// Settings.
        /// </summary>
        protected void CollectSetting(ISetting setting)
        {
            using (LogManager.GetTracer(Logger))
            {
                _mapSettings[setting.DialogControl] = setting;
                // Every subscription adds a handler; the method does not check for an earlier one.
                setting.DialogControl.MouseUp += new MouseEventHandler(OnSettingPanelBaseMouseUp);
            }
        }

        /// <summary>
        /// Routes every mouse-up on a registered control to the shared context menu.
        /// </summary>
        void OnSettingPanelBaseMouseUp(object sender, MouseEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ShowContextMenuOnGrid(e, sender as Control, _contextMenu);
            }

        }

        /// <summary>
        /// Prepares and shows the setting menu for a right-click. Each item's Enabled state is
        /// recomputed from the clicked setting every time, so the menu reflects that setting only.
        /// </summary>
        void ShowContextMenuOnGrid(MouseEventArgs e, Control mouseUnder, ToolStripDropDown menuStrip)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Cleared first, so a left click or a click on no control leaves no stale target
                // for the menu handlers.
                _settingInContext = null;

                if (e.Button != MouseButtons.Right || mouseUnder == null)
                    return;

                Point menuPoint = new Point(e.X, e.Y);

                // The indexer throws for an unregistered control; senders here are registered
                // controls, as only CollectSetting attaches this handler.
                ISetting setting = _mapSettings[mouseUnder];
                if (setting == null)
                    return;

                _settingInContext = setting;
                // Guards against missing menu items; _settingInContext is already set if this
                // returns early.
                if (_tsCopyClipboard == null || _tsUndo == null || _tsSetDefault == null || _tsPasteFromClipboard == null || _tsLock == null)
                    return;

                // Enabled only when the value differs from the default: value 5 with default 5
                // disables it. Equals is called on the current value object.
                _tsSetDefault.Enabled = !setting.Value.Equals(setting.DefaultValue);
                _tsUndo.Enabled = setting.IsChanged;
                _tsCopyClipboard.Enabled = !string.IsNullOrEmpty(_settingInContext.CurrentValueAsString);
                // Needs a clipboard entry with the same fully qualified name, plus either
                // superuser rights or an enabled control, so controls disabled by
                // DisableProtectedControls cannot be pasted into by ordinary users.
                _tsPasteFromClipboard.Enabled = (DlgCfgManager.IsSuperuser || _settingInContext.DialogControl.Enabled) &&
                                                DlgCfgManager.ContainsSettingInClipboard(_settingInContext.FullQualifiedName);
                // Only superusers can toggle protection; the item text shows the action the next
                // click will perform.
                _tsLock.Enabled = DlgCfgManager.IsSuperuser;
                _tsLock.Text = setting.IsProtected ? "Schutz aufheben" : "schützen";

                // Briefly spotlights the control, then opens the menu at the click point in the
                // control's own coordinates, e.g. (12, 5) from its top-left corner.
                setting.Spotlight(200);
                menuStrip.Show(mouseUnder, menuPoint);
            }
        }

        /// <summary>
        /// Reverts only the setting that was right-clicked.
        /// </summary>
        void OnTsUndoClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _settingInContext.UndoChanges();
            }
        }

        /// <summary>
        /// Resets only the setting that was right-clicked to its default.
        /// </summary>
        void OnTsSetDefaultClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _settingInContext.SetDefault();
            }
        }

        /// <summary>
        /// Copies the right-clicked setting, but only after validating that single control with
        /// messages.
        /// </summary>
        void OnTsCopyToClipboard(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // On failure the validation message appears first, then a second box states that
                // nothing was copied.
                if (!ValidateUserEntry(this, _settingInContext.DialogControl, true))
                {
                    XMessageBox.Show("Validierungsfehler vor Kopieren in die Zwischenablage" +
                                     Environment.NewLine + Environment.NewLine +
                                     "Der Wert wurde nicht in die Zwischenablage kopiert," + Environment.NewLine +
                                     "weil er nicht validiert werden konnte.", "Zwischenablage", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return;
                }
                DlgCfgManager.CopyToClipboard(_settingInContext);
            }
        }

        /// <summary>
        /// DlgCfgManager fills the setting from the clipboard; the menu item was enabled only when
        /// a matching entry existed.
        /// </summary>
        void OnTsPasteFromClipboard(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.RestoreFromClipboard(_settingInContext);
            }
        }

        /// <summary>
        /// Flips IsProtected on the right-clicked setting.
        /// </summary>
        void OnTsLockClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Checked again here even though the item is disabled for non-superusers, and
                // logged as a warning when reached anyway.
                if (!DlgCfgManager.IsSuperuser)
                {
                    Logger.WarnFormat("Funktion darf nur von Superusern ausgeführt werden");
                    return;
                }

                _settingInContext.IsProtected = !_settingInContext.IsProtected;
            }
        }

        /// <summary>
        /// Appends items from newItems that are not already in currentItems. Only the first
        /// character of separator is used for splitting, while the full separator joins. Items are
        /// not trimmed, and repeats within newItems are compared only against currentItems: "a,b"
        /// plus "b,c,c" gives "a,b,c,c".
        /// </summary>
        private static string AddWithoutDuplicates(string currentItems, string newItems, string separator)
        {
            using (LogManager.GetTracer(Logger))
            {
                string resultList = currentItems;

                // An empty currentItems splits into a single empty string, so the first new item
                // then starts the list without a leading separator.
                string[] existingItems = currentItems.Split(separator[0]);
                foreach (string item in newItems.Split(separator[0]))
                {
                    // Exact, case-sensitive comparison: " b" and "b" count as different items.
                    if (!existingItems.Contains(item))
                    {
                        if (string.IsNullOrEmpty(resultList))
                        {
                            resultList = item;
                        }
                        else
                        {
                            resultList = resultList + separator + item;
                        }
                    }
                }
                return resultList;
            }
        }

        /// <summary>
        /// Lets the user pick one item from enumeration and writes it into box, either replacing
        /// the text or, with add, merging it in without duplicates.
        /// </summary>
        protected static void SelectItem(Control box, Core.Items enumeration, string caption, bool add = false)
        {
            using (LogManager.GetTracer(Logger))
            {
                //Character gelesen, um nicht jedesmal die Textbox nach dem Separator befragen zu müssen
                char separator = ',';

                // An XTextBox with a whitespace separator is set to ',' here, so the box and the
                // merge step agree on the same separator afterwards.
                XTextBox xtextbox = box as XTextBox;
                if (xtextbox != null)
                {
                    if (!char.IsWhiteSpace(xtextbox.Separator))
                    {
                        separator = xtextbox.Separator;
                    }
                    else
                        xtextbox.Separator = separator;
                }

                string selectedItems;

                // A cancelled or empty choice returns before box.Text is touched, so existing text
                // survives.
                if (!SelectItem(out selectedItems, enumeration, caption))
                    return;

                box.Text = add ? AddWithoutDuplicates(box.Text, selectedItems, separator.ToString()) : selectedItems;
            }
        }

        /// <summary>
        /// Multi-select variant; the same separator resolution applies, and the chosen separator is
        /// also given to the picker so the returned list uses it.
        /// </summary>
        protected static void SelectItems(Control box, Core.Items enumeration, string caption, bool add = false)
        {
            using (LogManager.GetTracer(Logger))
            {
                //Character gelesen, um nicht jedesmal die Textbox nach dem Separator befragen zu müssen
                char separator = ',';

                XTextBox xtextbox = box as XTextBox;
                if (xtextbox != null)
                {
                    if (!char.IsWhiteSpace(xtextbox.Separator))
                    {
                        separator = xtextbox.Separator;
                    }
                    else
                        xtextbox.Separator = separator;
                }

                string selectedItems;
                if (!SelectItems(out selectedItems, enumeration, caption, separator.ToString()))
                    return;

                // With add, the picked list is merged into the existing text using the resolved
                // separator; otherwise it replaces the text.
                box.Text = add ? AddWithoutDuplicates(box.Text, selectedItems, separator.ToString()) : selectedItems;
            }
        }

        /// <summary>
        /// Keyword helpers always merge with ',' and ignore any separator the control defines.
        /// </summary>
        protected static void SelectKeyword(Control box, bool add = false)
        {
            using (LogManager.GetTracer(Logger))
            {
                string t;
                if (!SelectKeyword(out t))
                    return;

                box.Text = add ? AddWithoutDuplicates(box.Text, t, ",") : t;
            }
        }

        protected static void SelectKeywords(Control box, bool add = false)
        {
            using (LogManager.GetTracer(Logger))
            {
                string t;
                if (!SelectKeywords(out t))
                    return;

                box.Text = add ? AddWithoutDuplicates(box.Text, t, ",") : t;
            }
        }

        /// <summary>
        /// Category helpers also merge with a fixed ',' separator.
        /// </summary>
        protected static void SelectCategory(Control box, bool add = false)
        {
            using (LogManager.GetTracer(Logger))
            {
                string t;
                if (!SelectCategory(out t))
                    return;

                box.Text = add ? AddWithoutDuplicates(box.Text, t, ",") : t;
            }
        }

        protected static void SelectCategories(Control box, bool add = false)
        {
            using (LogManager.GetTracer(Logger))
            {
                string t;
                if (!SelectCategories(out t))
                    return;

                box.Text = add ? AddWithoutDuplicates(box.Text, t, ",") : t;
            }
        }

        /// <summary>
        /// Location helpers also merge with a fixed ',' separator.
        /// </summary>
        protected static void SelectLocation(Control box, bool add = false)
        {
            using (LogManager.GetTracer(Logger))
            {
                string t;
                if (!SelectLocation(out t))
                    return;

                box.Text = add ? AddWithoutDuplicates(box.Text, t, ",") : t;
            }
        }

        protected static void SelectLocations(Control box, bool add = false)
        {
            using (LogManager.GetTracer(Logger))
            {
                string t;
                if (!SelectLocations(out t))
                    return;

                box.Text = add ? AddWithoutDuplicates(box.Text, t, ",") : t;
            }
        }

        /// <summary>
        /// Person helpers merge with ';', unlike the other pickers here.
        /// </summary>
        protected static void SelectPerson(Control box, bool add = false)
        {
            using (LogManager.GetTracer(Logger))
            {
                string t;
                if (!SelectPerson(out t))
                    return;

                box.Text = add ? AddWithoutDuplicates(box.Text, t, ";") : t;
            }
        }

        protected static void SelectPersons(Control box, bool add = false)
        {
            using (LogManager.GetTracer(Logger))
            {
                string t;
                if (!SelectPersons(out t))
                    return;

                box.Text = add ? AddWithoutDuplicates(box.Text, t, ";") : t;
            }
        }

        /// <summary>
        /// Visibility-group helpers merge with a fixed ',' separator.
        /// </summary>
        protected static void SelectSichtbarkeitsgruppe(Control box, bool add = false)
        {
            using (LogManager.GetTracer(Logger))
            {
                string t;
                if (!SelectSichtbarkeitsgruppe(out t))
                    return;

                box.Text = add ? AddWithoutDuplicates(box.Text, t, ",") : t;
            }
        }

        protected static void SelectSichtbarkeitsgruppen(Control box, bool add = false)
        {
            using (LogManager.GetTracer(Logger))
            {
                string t;
                if (!SelectSichtbarkeitsgruppen(out t))
                    return;

                box.Text = add ? AddWithoutDuplicates(box.Text, t, ",") : t;
            }
        }

        /// <summary>
        /// Each out helper below sets its output to string.Empty first and returns true only when
        /// the picker returned a non-empty string, so false always leaves an empty result.
        /// </summary>
        protected static bool SelectCategory(out string categorySelected)
        {
            using (LogManager.GetTracer(Logger))
            {
                categorySelected = string.Empty;
                string s = DlgSelectTree.SelectCategory();
                if (string.IsNullOrEmpty(s))
                    return false;

                categorySelected = s;
                return true;
            }
        }

        protected static bool SelectCategories(out string categorySelected)
        {
            using (LogManager.GetTracer(Logger))
            {
                categorySelected = string.Empty;
                string s = DlgSelectTree.SelectCategories();
                if (string.IsNullOrEmpty(s))
                    return false;

                categorySelected = s;
                return true;
            }
        }

        protected static bool SelectKeyword(out string word)
        {
            using (LogManager.GetTracer(Logger))
            {
                word = string.Empty;
                string s = DlgSelectTree.SelectKeyword();
                if (string.IsNullOrEmpty(s))
                    return false;

                word = s;
                return true;
            }
        }

        protected static bool SelectItem(out string item, Core.Items enumeration, string caption)
        {
            using (LogManager.GetTracer(Logger))
            {
                item = string.Empty;
                string s = DlgSelectTree.SelectItem(enumeration, caption);
                if (string.IsNullOrEmpty(s))
                    return false;

                item = s;
                return true;
            }
        }

        /// <summary>
        /// Passes the separator through to the picker so a multi-selection comes back joined with
        /// it.
        /// </summary>
        protected static bool SelectItems(out string item, Core.Items enumeration, string caption, string separator)
        {
            using (LogManager.GetTracer(Logger))
            {
                item = string.Empty;
                string s = DlgSelectTree.SelectItems(enumeration, caption, separator);
                if (string.IsNullOrEmpty(s))
                    return false;

                item = s;
                return true;
            }
        }

        protected static bool SelectKeywords(out string word)
        {
            using (LogManager.GetTracer(Logger))
            {
                word = string.Empty;
                string s = DlgSelectTree.SelectKeywords();
                if (string.IsNullOrEmpty(s))
                    return false;

                word = s;
                return true;
            }
        }

        protected static bool SelectLocation(out string location)
        {
            using (LogManager.GetTracer(Logger))
            {
                location = string.Empty;
                string s = DlgSelectTree.SelectLocation();
                if (string.IsNullOrEmpty(s))
                    return false;

                location = s;
                return true;
            }
        }

        protected static bool SelectLocations(out string location)
        {
            using (LogManager.GetTracer(Logger))
            {
                location = string.Empty;
                string s = DlgSelectTree.SelectLocations();
                if (string.IsNullOrEmpty(s))
                    return false;

                location = s;
                return true;
            }
        }

        protected static bool SelectPerson(out string person)
        {
            using (LogManager.GetTracer(Logger))
            {
                person = string.Empty;
                string s = DlgSelectTree.SelectPerson();
                if (string.IsNullOrEmpty(s))
                    return false;

                person = s;
                return true;
            }
        }

        protected static bool SelectPersons(out string person)
        {
            using (LogManager.GetTracer(Logger))
            {
                person = string.Empty;
                string s = DlgSelectTree.SelectPersons();
                if (string.IsNullOrEmpty(s))
                    return false;

                person = s;
                return true;
            }
        }

        protected static bool SelectSichtbarkeitsgruppe(out string gruppe)
        {
            using (LogManager.GetTracer(Logger))
            {
                gruppe = string.Empty;
                string s = DlgSelectTree.SelectSichtbarkeitsgruppe();
                if (string.IsNullOrEmpty(s))
                    return false;

                gruppe = s;
                return true;
            }
        }

        protected static bool SelectSichtbarkeitsgruppen(out string gruppe)
        {
            using (LogManager.GetTracer(Logger))
            {
                gruppe = string.Empty;
                string s = DlgSelectTree.SelectSichtbarkeitsgruppen();
                if (string.IsNullOrEmpty(s))
                    return false;

                gruppe = s;
                return true;
            }
        }

        /// <summary>
        /// Fixed display text used for the base panel in string contexts.
        /// </summary>
        public override string ToString() { return "Basiseinstellungen"; }

        /// <summary>
        /// Names of every SettingPanel member in declaration order, which is also the order used by
        /// SettingPanels.
        /// </summary>
        public static IEnumerable<string> SettingPanelNames
        {
            get
            {
                foreach (SettingPanel enumVal in Enum.GetValues(typeof(SettingPanel)))
                {
                    yield return GetPanelName(enumVal);
                }
            }
        }
        /// <summary>
        /// Every SettingPanel value in declaration order.
        /// </summary>
        public static IEnumerable<SettingPanel> SettingPanels
        {
            get
            {
                foreach (SettingPanel enumVal in Enum.GetValues(typeof(SettingPanel)))
                {
                    yield return enumVal;
                }
            }
        }


        /// <summary>
        /// Values are implicit and follow position, so reordering or inserting members changes the
        /// numbers; GetPanelType also accepts these numbers as strings.
        /// </summary>
        public enum SettingPanel
        {
            Settings_Overview,
            Admin_Overview,
            Tools_Overview,
            Licenses_Overview,
            Cockpit_Overview,
            Extras_Overview,
            Settings_miveniaClassic_Allgemein,
            Settings_miveniaClassic_Pfade,
            Settings_miveniaClassic_Dubletten,
            Settings_miveniaClassic_Protokolle,
            Settings_miveniaClassic_Import,
            Settings_miveniaClassic_Export,
            Settings_miveniaClassic_Signatur,
            Settings_miveniaClassic_Sonderformate,
            Settings_miveniaClassic_GFX,
            Settings_miveniaClassic_Thesaurus,
            Settings_miveniaClassic_Query,
            Settings_miveniaClassic_Video,
            Settings_miveniaClassic_Transfer,
            Settings_miveniaClassic_FileManager,
            Settings_miveniaClassic_Autotagging,
            Settings_miveniaClassic_Datenschutzdialog,
            Settings_miveniaClassic_Overview,
            Settings_mivenia_CFG_Manager,
            Settings_mivenia_ADS_Manager,
            Settings_mivenia_WEB_Server,
            Settings_mivenia_APP,
            mivenia_Cameras,
            mivenia_Backup,
            mivenia_Links,
            mivenia_Sonderformate,
            mivenia_Sichtbarkeitsgruppen,
            mivenia_UserManagement,
            mivenia_User,
            mivenia_UserOnline,
            mivenia_UserStatistics,
            mivenia_Logbook,
            mivenia_db_check,
            mivenia_thesaurus,
            mivenia_transfer,
            mivenia_adsmgr,
            mivenia_ServiceManager,
            mivenia_filemgr,
            mivenia_video,
            mivenia_radiussearch,
            mivenia_audit,
            mivenia_query,
            mivenia_dsgvo,
            Licenses_miveniaClients,
            Licenses_miveniaTagging,
            Licenses_miveniaDSGVO,
            Licenses_miveniaADS,
            Licenses_miveniaAPP,
            Licenses_miveniaAudit,
            Licenses_miveniaCockpit,
            Licenses_miveniaWeb
        }

        /// <summary>
        /// Set by derived panels and passed to DlgCfgManager.OnHelp; null if a panel never sets it.
        /// </summary>
        public string HelpTopic { get; protected set; }

        /// <summary>
        /// Returns the member name, e.g. SettingPanel.mivenia_Links gives "mivenia_Links". For a
        /// value outside the enum, such as (SettingPanel)999, Enum.GetName returns null rather than
        /// throwing, so the result is null and the catch is not reached.
        /// </summary>
        public static string GetPanelName(SettingPanel panel)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    return Enum.GetName(typeof(SettingPanel), panel);
                }
                catch (System.Exception ex)
                {
                    Logger.ErrorFormat("Problem in GetPanelName zu {0} : Fehler {1}", panel, ex.Message);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Besides member names, Enum.Parse also accepts numeric strings: "3" yields
        /// Licenses_Overview, the fourth member counted from zero.
        /// </summary>
        public static SettingPanel GetPanelType(string name)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    // Enum.Parse is case-sensitive here and throws on null, empty or unknown
                    // names. Any failure is logged and falls back to
                    // Settings_miveniaClassic_Overview.
                    return (SettingPanel)Enum.Parse(typeof(SettingPanel), name);
                }
                catch (System.Exception ex)
                {
                    Logger.ErrorFormat("Problem in GetPanelType zu {0} : Fehler {1}", name, ex.Message);
                }
                return SettingPanel.Settings_miveniaClassic_Overview;
            }
        }

        /// <summary>
        /// Dialog keys that need no buttons, compared by exact string in ButtonsRequired.
        /// </summary>
        private static readonly string[] PanelWithoutButtons = new[]
        {
            SettingPanelConstants.Cockpit_Overview,
            SettingPanelConstants.Licenses_Overview,
            SettingPanelConstants.Admin_Overview,
            SettingPanelConstants.Settings_Overview,
            SettingPanelConstants.Tools_Overview,
            SettingPanelConstants.Extras_Overview,
            SettingPanelConstants.Settings_miveniaClassic_Overview,            
            SettingPanelConstants.Settings_mivenia_APP,
            SettingPanelConstants.Settings_mivenia_WEB_Server,
            SettingPanelConstants.mivenia_Logbook,
            SettingPanelConstants.mivenia_UserManagement,
            SettingPanelConstants.mivenia_User,
            SettingPanelConstants.mivenia_Cameras,
            SettingPanelConstants.mivenia_Backup,
            SettingPanelConstants.mivenia_Links,
            SettingPanelConstants.mivenia_Sonderformate,
            SettingPanelConstants.mivenia_Sichtbarkeitsgruppen,
            SettingPanelConstants.mivenia_UserOnline,
            SettingPanelConstants.mivenia_UserStatistics,
            SettingPanelConstants.mivenia_db_check,
            SettingPanelConstants.mivenia_dsgvo,
            SettingPanelConstants.mivenia_query,
            SettingPanelConstants.mivenia_transfer,
            SettingPanelConstants.mivenia_thesaurus,
            SettingPanelConstants.mivenia_adsmgr,
            SettingPanelConstants.mivenia_filemgr,
            SettingPanelConstants.mivenia_video,
            SettingPanelConstants.mivenia_ServiceManager,
            SettingPanelConstants.mivenia_radiussearch,
            SettingPanelConstants.mivenia_audit
        };

        /// <summary>
        /// Panels that only superusers may open, checked by SuperUserRequired.
        /// </summary>
        private static readonly SettingPanel[] SuperUserPanels = new[]
        {
            SettingPanel.Admin_Overview,
            SettingPanel.Licenses_Overview,
            SettingPanel.mivenia_Sonderformate,
            SettingPanel.mivenia_Sichtbarkeitsgruppen,
            SettingPanel.mivenia_Logbook,
            SettingPanel.mivenia_Backup,
            SettingPanel.mivenia_ServiceManager,
            SettingPanel.mivenia_UserManagement,
            SettingPanel.mivenia_db_check,
            SettingPanel.mivenia_User,
            SettingPanel.mivenia_UserOnline,
            SettingPanel.mivenia_UserStatistics,
            SettingPanel.mivenia_audit,
            SettingPanel.Licenses_miveniaClients,
            SettingPanel.Licenses_miveniaTagging,
            SettingPanel.Licenses_miveniaDSGVO,
            SettingPanel.Licenses_miveniaADS,
            SettingPanel.Licenses_miveniaAPP,
            SettingPanel.Licenses_miveniaCockpit,
            SettingPanel.Settings_mivenia_ADS_Manager,
            SettingPanel.Settings_mivenia_WEB_Server,
            SettingPanel.Settings_mivenia_APP
        };

        /// <summary>
        /// Maps name to a SettingPanel and checks membership. An unknown name logs an error and
        /// falls back to Settings_miveniaClassic_Overview, which is not in the list, so it yields
        /// false. "mivenia_Backup" gives true and "Extras_Overview" gives false.
        /// </summary>
        public static bool SuperUserRequired(string name)
        {
            using (LogManager.GetTracer(Logger))
            {
                SettingPanel panelType = GetPanelType(name);
                foreach (var suname in SuperUserPanels)
                {
                    if (panelType == suname)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// True unless dialogKey exactly matches an entry: "mivenia_Logbook" gives false,
        /// "Settings_miveniaClassic_Pfade" gives true. The comparison is case-sensitive, and a null
        /// key gives true.
        /// </summary>
        public static bool ButtonsRequired(string dialogKey)
        {
            using (LogManager.GetTracer(Logger))
            {
                foreach (var s in PanelWithoutButtons)
                {
                    if (dialogKey == s)
                        return false;
                }
                return true;
            }
        }
    }
}

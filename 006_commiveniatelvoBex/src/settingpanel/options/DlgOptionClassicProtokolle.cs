/*
 * Provides a settings panel for two log files, a diagnostic file and a search log, each with an
 * on/off checkbox, a path box, a folder picker and links to show or delete the file. The
 * constructor builds the controls, calls Init, installs CrossCheckSettings as the cross-field
 * rule, sets tooltips and stores itself as the shared instance that Instanz returns.
 * LoadSettingsFromDatabase fills the four setting controls for a user, and CreateSnapShot
 * registers the same four controls in SettingRegistry under their setting names. Whenever a path
 * text changes, the matching show and delete links are enabled only if that file exists. The
 * delete handlers call the text-changed handler again so the links match the file system
 * afterwards.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.setting;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.validation;
using com.mivenia.settinginterface;

using com.mivenia.user;
#endregion

namespace com.mivenia.telvoBex.settingpanel.options
{
    public class DlgOptionClassicProtokolle : SettingPanelBase
    {
        #region statics
        /// <summary>
        /// Standard Logger
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgOptionClassicProtokolle));

        /// <summary>
        /// Holds the most recently constructed panel. Only the constructor assigns it, and nothing
        /// in this class clears it.
        /// </summary>
        private static DlgOptionClassicProtokolle _instance;

        /// <summary>
        /// Lazily yields the shared panel. If none has been built yet, DlgCfgManager is asked to
        /// preload this panel, which is expected to run the constructor and so set _instance. If
        /// preloading does not construct the panel, null is returned.
        /// </summary>
        public static DlgOptionClassicProtokolle Instanz
        {
            get
            {
                if (_instance == null)
                {
                    DlgCfgManager.Instanz.PreloadPanel(ConstantForClass(typeof(DlgOptionClassicProtokolle).Name));
                }
                return _instance;
            }
        }
        #endregion

        #region validation-fields

        /// <summary>
        /// Both path fields carry the same pair of validation attributes, including a 256-character
        /// length limit.
        /// </summary>
        [FileMustExist(true)]
        [StringLength(256)]
        private XTextBox _txtPfadDerDiagnosedatei;

        [FileMustExist(true)]
        [StringLength(256)]
        private XTextBox _txtPfadDerSuchprotokolldatei;
        #endregion

        #region setting-names

        /// <summary>
        /// The setting descriptions are lower case because SettingName lowercases its input before
        /// matching them.
        /// </summary>
        public const string PfadDiagnoseDatei = "pfadderdiagnosedatei";
        public const string PfadDerSuchprotokolldatei = "pfaddersuchprotokolldatei";
        #endregion

        /// <summary>
        /// Maps a setting description to the registry name of its path text box, ignoring case. For
        /// example, "PfadDerSuchprotokollDatei" becomes "pfaddersuchprotokolldatei" and resolves
        /// through _txtPfadDerSuchprotokolldatei.Name. Any other text, including the checkbox
        /// settings, yields an empty string, and null input throws.
        /// </summary>
        public string SettingName(string settingDescription)
        {
            switch (settingDescription.ToLower())
            {
                case PfadDiagnoseDatei:
                    return SettingRegistry.Instanz.SettingName(AppName,CompName,_txtPfadDerDiagnosedatei.Name);
                case PfadDerSuchprotokolldatei:
                    return SettingRegistry.Instanz.SettingName(AppName, CompName, _txtPfadDerSuchprotokolldatei.Name);
                default:
                    return string.Empty;
            }
        }

        #region Construction

        public DlgOptionClassicProtokolle()
        {
            using (LogManager.GetTracer(Logger))
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();
                // Runs after InitializeComponent so that the controls already exist when the panel
                // is set up for the current user.
                Init("Settings_miveniaClassic_Protokolle", "mivenia-Classic", "Protokolle", DlgCfgManager.Instanz.CurrentUser);
                // Installs the rule that a checked option needs a path; the base class invokes the
                // delegate.
                CrossCheck = CrossCheckSettings;

                UpdateTooltips();

                HelpTopic = "einstDiagnose.htm";

                // Publishing the instance last means Instanz only sees a fully initialized panel;
                // a second construction replaces the first.
                _instance = this;
            }
        }
        #endregion

        #region overrides

        /// <summary>
        /// Checks the two checkbox and path pairs in order and reports only the first violation.
        /// For example, with "Diagnosedatei schreiben" checked and an empty diagnostic path, it
        /// returns false with the diagnostic message and the settings [path box, checkbox], and
        /// never looks at the search pair. On success the list is empty and errorMessage still
        /// holds the second message, which the caller should ignore.
        /// </summary>
        private bool CrossCheckSettings(out System.Collections.Generic.List<ISetting> settings, out string errorMessage)
        {
            settings = new System.Collections.Generic.List<ISetting>();
            // The message is set before each check so that on failure it belongs to the failing
            // pair.
            errorMessage = "Wenn die Diagnose aktiviert wird, muss ein Pfad angegeben werden.";
            // Only a null or empty path counts as missing; whitespace passes.
            if (String.IsNullOrEmpty(_txtPfadDerDiagnosedatei.Text) && _chkDiagnosedateiSchreiben.Checked)
            {
                settings.Add(SettingRegistry.Instanz.GetSetting(AppName, CompName, _txtPfadDerDiagnosedatei.Name));
                settings.Add(SettingRegistry.Instanz.GetSetting(AppName, CompName, _chkDiagnosedateiSchreiben.Name));
                return false;
            }
            errorMessage = "Wenn Suchabfragen gespeichert werden sollen, muss ein Pfad angegeben werden.";
            if (String.IsNullOrEmpty(_txtPfadDerSuchprotokolldatei.Text) && _chkSuchabfragenAutomatischSpeichern.Checked)
            {
                settings.Add(SettingRegistry.Instanz.GetSetting(AppName, CompName, _txtPfadDerSuchprotokolldatei.Name));
                settings.Add(SettingRegistry.Instanz.GetSetting(AppName, CompName, _chkSuchabfragenAutomatischSpeichern.Name));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Lädt Einstellungen aus der Datenbank.
        /// </summary>
        public override void LoadSettingsFromDatabase(string user)
        {
            // Fills each control for the given user, passing "false" for the checkboxes and an
            // empty string for the path boxes as the second argument.
            using (LogManager.GetTracer(Logger))
            {
                SettingHelper.CfgUpdateControl(_chkDiagnosedateiSchreiben, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkSuchabfragenAutomatischSpeichern, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtPfadDerDiagnosedatei, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtPfadDerSuchprotokolldatei, "", user, AppName, CompName);
            }
        }
        /// <summary>
        /// Der Methode fügt alle Controls des Dialogs der SettingRegistry hinzu.
        /// Die SettingRegistry realiert eine Map( (Dialog,Settingname) -> (Control) ).
        /// Damit kann auf Basis eines Settingnamens per Reflection das zugeordnete 
        /// Control in der SettingDll ermittelt werden.
        /// </summary>
        public override void CreateSnapShot(string user)
        {
            // Registers all four setting controls with their setting name, value type and help
            // text. These registrations are what SettingName and CrossCheckSettings later look up
            // by control name.
            using (LogManager.GetTracer(Logger))
            {
                // Felder ermitteln, definition holen
                SettingRegistry.Instanz.Register(_txtPfadDerDiagnosedatei, "TraceFile", SettingType.File, "Vollständiger Pfad (inkl. Dateiname) auf die zu verwendende Diagnosedatei.\nDas Verzeichnis muss existieren, die Datei wird bei Bedarf erzeugt.", user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtPfadDerSuchprotokolldatei, "SuchprotokollFile", SettingType.File, "Vollständiger Pfad (inkl. Dateiname) auf das zu schreibende Suchprotokoll.\nDas Verzeichnis muss existieren, die Datei wird bei Bedarf erzeugt.", user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkDiagnosedateiSchreiben, "ShowTrace", SettingType.Boolean, "Wenn aktiviert, werden alle Programmschritte in der angegebenen Diagnosedatei protokolliert.\nDiese Datei wird vom mivenia Support zur Analyse benötigt\nAktivieren Sie die Diagnose NUR zur Fehlersuche!", user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkSuchabfragenAutomatischSpeichern, "SuchprotokollSpeichern", SettingType.Boolean, "Wenn aktiviert, werden alle Suchen in der angegebenen Datei protokolliert.\nDas Suchprotokoll kann verwendet werden, um die Suchen einfach erneut auszuführen.", user, DialogKey, AppName, CompName);
            }
        }
       
        public override string ToString()
        {
            return "Option Classic Protokolle";
        }
        #endregion

        #region control-eventhandlers

        /// <summary>
        /// If the picker leaves a file path rather than a folder, IsFolder is false and the text is
        /// kept as chosen. Setting Text fires the text-changed handler, so the show and delete
        /// links update right away.
        /// </summary>
        void BtnSelectDiagnosePfadClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The picker may return a folder. Appending a fixed file name below turns it into
                // the full file path the setting expects. For example, C:\Logs becomes
                // C:\Logs\mivenia.log.
                this.SelectFolder(ref _txtPfadDerDiagnosedatei, "Pfade für die Diagnosedatei", true, false);
                if (_txtPfadDerDiagnosedatei.Text.IsFolder())
                {
                    _txtPfadDerDiagnosedatei.Text = Path.Combine(_txtPfadDerDiagnosedatei.Text,"mivenia.log");
                }
            }
        }

        /// <summary>
        /// Works like the diagnostic picker but appends suchprotokoll.txt, so C:\Logs becomes
        /// C:\Logs\suchprotokoll.txt. It also passes false instead of true as the third argument to
        /// SelectFolder.
        /// </summary>
        void BtnSelectSuchprotokollPfadClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                this.SelectFolder(ref _txtPfadDerSuchprotokolldatei, "Pfade für das Suchprotokoll", false, false);
                if (_txtPfadDerSuchprotokolldatei.Text.IsFolder())
                {
                    _txtPfadDerSuchprotokolldatei.Text = Path.Combine(_txtPfadDerSuchprotokolldatei.Text, "suchprotokoll.txt");
                }
            }
        }
    
        /// <summary>
        /// Clears the existing tooltips first, then adds eight tips for the pickers, the show and
        /// delete links, and the two jump links.
        /// </summary>
        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                ClearToolTips();
                AdditionalToolTip(_btnSelectDiagnosePfad, "Pfad für die Diagnosedatei auswählen");
                AdditionalToolTip(_btnSelectSuchprotokollPfad, "Pfad für das Suchprotokoll auswählen");
                AdditionalToolTip(_llDeleteDiagnoseFile, "Diagnosedatei löschen");
                AdditionalToolTip(_llDeleteSearchLogFile, "Suchprotokoll löschen");
                AdditionalToolTip(_llShowDiagnoseFile, "Diagnosedatei anzeigen");
                AdditionalToolTip(_llShowSearchLogFile, "Suchprotokoll anzeigen");
                AdditionalToolTip(_lblJumpToLogbook, "Wechsel zum mivenia Logbook");
                AdditionalToolTip(_lblJumpToCockpit, "Wechsel zur Konfiguration von mivenia Cockpit");
            }
        }
        
        /// <summary>
        /// Runs on each activation, after the base logic, so the Logbook link follows the current
        /// user's superuser flag every time the panel is shown.
        /// </summary>
        public override void ActivatePanel()
        {
            using (LogManager.GetTracer(Logger))
            {
                base.ActivatePanel();
                // Users who are not superusers see the Logbook link disabled.
                _lblJumpToLogbook.Enabled = User.IsSuperuser;
            }
        }
        /// <summary>
        /// Keeps both diagnostic links in step with the file system. A path to an existing file
        /// enables them; a missing file or an empty path disables them. The sender and event
        /// arguments are ignored, which lets the delete handler call it with null.
        /// </summary>
        void OnTxtPfadDerDiagnosedateiTextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!String.IsNullOrEmpty(_txtPfadDerDiagnosedatei.Text))
                {
                    bool exists = System.IO.File.Exists(_txtPfadDerDiagnosedatei.Text);
                    _llDeleteDiagnoseFile.Enabled = exists;
                    _llShowDiagnoseFile.Enabled = exists;
                }
                else
                {
                    _llDeleteDiagnoseFile.Enabled = false;
                    _llShowDiagnoseFile.Enabled = false;
                }
            }
        }

        void OnTxtPfadDerSuchprotokolldateiTextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!String.IsNullOrEmpty(_txtPfadDerSuchprotokolldatei.Text))
                {
                    bool exists = System.IO.File.Exists(_txtPfadDerSuchprotokolldatei.Text);
                    _llDeleteSearchLogFile.Enabled = exists;
                    _llShowSearchLogFile.Enabled = exists;
                }
                else
                {
                    _llDeleteSearchLogFile.Enabled = false;
                    _llShowSearchLogFile.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Starts the file with its associated application. The link is enabled only if the file
        /// existed when the path last changed, but it may have been removed since, in which case
        /// Process.Start throws.
        /// </summary>
        private void OnLlShowDiagnoseFileLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                Process.Start(_txtPfadDerDiagnosedatei.Text);
            }
        }

        /// <summary>
        /// After a successful delete, calling the text-changed handler again finds no file and
        /// disables both links. If File.Delete throws, the failure is logged as a warning, a
        /// message box shows the path and error text, and the links keep their state.
        /// </summary>
        private void OnLlDeleteDiagnoseFileLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    System.IO.File.Delete(_txtPfadDerDiagnosedatei.Text);
                    OnTxtPfadDerDiagnosedateiTextChanged(this, null);
                }
                catch (Exception ex)
                {
                    Logger.WarnFormat("Konnte die Diagnosedatei {0} nicht löschen: {1}",_txtPfadDerDiagnosedatei.Text, ex.Message);
                    XMessageBox.Show("Konnte die Diagnosedatei nicht löschen" + Environment.NewLine +
                                    "Datei: " + _txtPfadDerDiagnosedatei.Text + Environment.NewLine +
                                    Environment.NewLine + ex.Message,
                                    "Diagnosedatei löschen",
                                    true,
                                    "");
                }                
            }
        }

        /// <summary>
        /// Mirrors the diagnostic show link for the search log path.
        /// </summary>
        private void OnllShowSearchLogFile_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                Process.Start(_txtPfadDerSuchprotokolldatei.Text);
            }
        }

        /// <summary>
        /// Mirrors the diagnostic delete handler; a successful delete disables both search log
        /// links through the text-changed handler.
        /// </summary>
        private void OnLlDeleteSearchLogFileLinkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    System.IO.File.Delete(_txtPfadDerSuchprotokolldatei.Text);
                    OnTxtPfadDerSuchprotokolldateiTextChanged(this, null);
                }
                catch (Exception ex)
                {
                    Logger.WarnFormat("Konnte die Suchprotokolldatei {0} nicht löschen: {1}",_txtPfadDerSuchprotokolldatei.Text, ex.Message);
                    XMessageBox.Show("Konnte die Suchprotokolldatei nicht löschen" + Environment.NewLine +
                                    "Datei: " + _txtPfadDerSuchprotokolldatei.Text + Environment.NewLine +
                            Environment.NewLine + ex.Message,
                                    "Suchprotokolldatei löschen",
                                    true,
                                    "");
                }
            }
        }
        
        /// <summary>
        /// Switches to the Logbook panel, resolved by GetPanelName; the link is enabled only for
        /// superusers in ActivatePanel.
        /// </summary>
        private void LblJumpToLogbook(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.mivenia_Logbook), -1);
            }
        }

        /// <summary>
        /// Switches to the CFG Manager panel, passing -1 as the second argument, as the Logbook
        /// jump does.
        /// </summary>
        private void LblJumpToCockpit(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Settings_mivenia_CFG_Manager), -1);
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed disposal releases the designer container; base disposal runs in both
            // cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion Methods
        /// <summary>
        /// These fields are the controls that InitializeComponent creates and lays out. The event
        /// handlers and setting registrations above refer to them by field.
        /// </summary>
        private IContainer components;
        private XGroupBox _groupAll;
        private GroupBox groupBox3;
        private Label label1;
        private FramelessImageButton _btnSelectDiagnosePfad;
        private CheckBox _chkDiagnosedateiSchreiben;
        private GroupBox groupBox2;
        private LinkLabel _llShowDiagnoseFile;
        private LinkLabel _llDeleteDiagnoseFile;
        private LinkLabel _llShowSearchLogFile;
        private LinkLabel _llDeleteSearchLogFile;
        private FramelessImageButton _btnSelectSuchprotokollPfad;
        private Label label2;
        private CheckBox _chkSuchabfragenAutomatischSpeichern;
        private GroupBox _groupLinkLogbook;
        private LinkLabel _lblJumpToLogbook;
        private GroupBox groupBox4;
        private LinkLabel _lblJumpToCockpit;
        private Label label3;
        private Label label4;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._groupAll = new com.mivenia.framework.common.ui.XGroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this._lblJumpToCockpit = new System.Windows.Forms.LinkLabel();
            this._groupLinkLogbook = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this._lblJumpToLogbook = new System.Windows.Forms.LinkLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._llShowSearchLogFile = new System.Windows.Forms.LinkLabel();
            this._llDeleteSearchLogFile = new System.Windows.Forms.LinkLabel();
            this._btnSelectSuchprotokollPfad = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._txtPfadDerSuchprotokolldatei = new com.mivenia.framework.common.ui.XTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this._chkSuchabfragenAutomatischSpeichern = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this._llShowDiagnoseFile = new System.Windows.Forms.LinkLabel();
            this._llDeleteDiagnoseFile = new System.Windows.Forms.LinkLabel();
            this._chkDiagnosedateiSchreiben = new System.Windows.Forms.CheckBox();
            this._btnSelectDiagnosePfad = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._txtPfadDerDiagnosedatei = new com.mivenia.framework.common.ui.XTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this._groupAll.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this._groupLinkLogbook.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // _groupAll
            // 
            this._groupAll.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._groupAll.Controls.Add(this.groupBox4);
            this._groupAll.Controls.Add(this._groupLinkLogbook);
            this._groupAll.Controls.Add(this.groupBox2);
            this._groupAll.Controls.Add(this.groupBox3);
            this._groupAll.Location = new System.Drawing.Point(0, 0);
            this._groupAll.MinimumSize = new System.Drawing.Size(517, 415);
            this._groupAll.Name = "_groupAll";
            this._groupAll.ParentForm = this;
            this._groupAll.Size = new System.Drawing.Size(517, 415);
            this._groupAll.TabIndex = 27;
            this._groupAll.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this._lblJumpToCockpit);
            this.groupBox4.Location = new System.Drawing.Point(12, 246);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(493, 78);
            this.groupBox4.TabIndex = 38;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Verarbeitungsprotokoll von mivenia Cockpit";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(189, 13);
            this.label3.TabIndex = 39;
            this.label3.Text = "Wechsel zur lokalen Protokollierung im";
            // 
            // _lblJumpToCockpit
            // 
            this._lblJumpToCockpit.AutoSize = true;
            this._lblJumpToCockpit.Location = new System.Drawing.Point(207, 38);
            this._lblJumpToCockpit.Name = "_lblJumpToCockpit";
            this._lblJumpToCockpit.Size = new System.Drawing.Size(74, 13);
            this._lblJumpToCockpit.TabIndex = 37;
            this._lblJumpToCockpit.TabStop = true;
            this._lblJumpToCockpit.Text = "mivenia Cockpit";
            this._lblJumpToCockpit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblJumpToCockpit);
            // 
            // _groupLinkLogbook
            // 
            this._groupLinkLogbook.Controls.Add(this.label4);
            this._groupLinkLogbook.Controls.Add(this._lblJumpToLogbook);
            this._groupLinkLogbook.Location = new System.Drawing.Point(12, 330);
            this._groupLinkLogbook.Name = "_groupLinkLogbook";
            this._groupLinkLogbook.Size = new System.Drawing.Size(493, 78);
            this._groupLinkLogbook.TabIndex = 30;
            this._groupLinkLogbook.TabStop = false;
            this._groupLinkLogbook.Text = "Verarbeitungsprotokoll im Logbook";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 36);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(251, 13);
            this.label4.TabIndex = 40;
            this.label4.Text = "Wechsel zur globalen Datenbank-Protokollierung im";
            // 
            // _lblJumpToLogbook
            // 
            this._lblJumpToLogbook.AutoSize = true;
            this._lblJumpToLogbook.Location = new System.Drawing.Point(269, 36);
            this._lblJumpToLogbook.Name = "_lblJumpToLogbook";
            this._lblJumpToLogbook.Size = new System.Drawing.Size(80, 13);
            this._lblJumpToLogbook.TabIndex = 37;
            this._lblJumpToLogbook.TabStop = true;
            this._lblJumpToLogbook.Text = "mivenia Logbook";
            this._lblJumpToLogbook.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblJumpToLogbook);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this._llShowSearchLogFile);
            this.groupBox2.Controls.Add(this._llDeleteSearchLogFile);
            this.groupBox2.Controls.Add(this._btnSelectSuchprotokollPfad);
            this.groupBox2.Controls.Add(this._txtPfadDerSuchprotokolldatei);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this._chkSuchabfragenAutomatischSpeichern);
            this.groupBox2.Location = new System.Drawing.Point(12, 134);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(493, 106);
            this.groupBox2.TabIndex = 28;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Gesopeicherte Suchabfragen";
            // 
            // _llShowSearchLogFile
            // 
            this._llShowSearchLogFile.AutoSize = true;
            this._llShowSearchLogFile.Enabled = false;
            this._llShowSearchLogFile.Location = new System.Drawing.Point(18, 79);
            this._llShowSearchLogFile.Name = "_llShowSearchLogFile";
            this._llShowSearchLogFile.Size = new System.Drawing.Size(118, 13);
            this._llShowSearchLogFile.TabIndex = 42;
            this._llShowSearchLogFile.TabStop = true;
            this._llShowSearchLogFile.Text = "Suchprotokoll anzeigen";
            this._llShowSearchLogFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnllShowSearchLogFile_LinkClicked);
            // 
            // _llDeleteSearchLogFile
            // 
            this._llDeleteSearchLogFile.AutoSize = true;
            this._llDeleteSearchLogFile.Enabled = false;
            this._llDeleteSearchLogFile.Location = new System.Drawing.Point(157, 79);
            this._llDeleteSearchLogFile.Name = "_llDeleteSearchLogFile";
            this._llDeleteSearchLogFile.Size = new System.Drawing.Size(112, 13);
            this._llDeleteSearchLogFile.TabIndex = 41;
            this._llDeleteSearchLogFile.TabStop = true;
            this._llDeleteSearchLogFile.Text = "Suchprotokoll löschen";
            this._llDeleteSearchLogFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLlDeleteSearchLogFileLinkClicked);
            // 
            // _btnSelectSuchprotokollPfad
            // 
            this._btnSelectSuchprotokollPfad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSelectSuchprotokollPfad.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSelectSuchprotokollPfad.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnSelectSuchprotokollPfad.FlatAppearance.BorderSize = 0;
            this._btnSelectSuchprotokollPfad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectSuchprotokollPfad.Image = global::com.mivenia.telvoBex.Properties.Resources.folder_Select;
            this._btnSelectSuchprotokollPfad.Location = new System.Drawing.Point(459, 50);
            this._btnSelectSuchprotokollPfad.Name = "_btnSelectSuchprotokollPfad";
            this._btnSelectSuchprotokollPfad.Size = new System.Drawing.Size(18, 18);
            this._btnSelectSuchprotokollPfad.TabIndex = 40;
            this._btnSelectSuchprotokollPfad.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnSelectSuchprotokollPfad.UseVisualStyleBackColor = true;
            this._btnSelectSuchprotokollPfad.Click += new System.EventHandler(this.BtnSelectSuchprotokollPfadClick);
            // 
            // _txtPfadDerSuchprotokolldatei
            // 
            this._txtPfadDerSuchprotokolldatei.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtPfadDerSuchprotokolldatei.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtPfadDerSuchprotokolldatei.ElementName = null;
            this._txtPfadDerSuchprotokolldatei.Label = this.label2;
            this._txtPfadDerSuchprotokolldatei.Location = new System.Drawing.Point(160, 54);
            this._txtPfadDerSuchprotokolldatei.Name = "_txtPfadDerSuchprotokolldatei";
            this._txtPfadDerSuchprotokolldatei.Separator = '\0';
            this._txtPfadDerSuchprotokolldatei.ShortcutsEnabled = false;
            this._txtPfadDerSuchprotokolldatei.Size = new System.Drawing.Size(293, 13);
            this._txtPfadDerSuchprotokolldatei.TabIndex = 39;
            this._txtPfadDerSuchprotokolldatei.TextChanged += new System.EventHandler(this.OnTxtPfadDerSuchprotokolldateiTextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(138, 13);
            this.label2.TabIndex = 38;
            this.label2.Text = "Pfad der Suchprotokolldatei";
            // 
            // _chkSuchabfragenAutomatischSpeichern
            // 
            this._chkSuchabfragenAutomatischSpeichern.AutoSize = true;
            this._chkSuchabfragenAutomatischSpeichern.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkSuchabfragenAutomatischSpeichern.Location = new System.Drawing.Point(18, 27);
            this._chkSuchabfragenAutomatischSpeichern.Name = "_chkSuchabfragenAutomatischSpeichern";
            this._chkSuchabfragenAutomatischSpeichern.Size = new System.Drawing.Size(199, 17);
            this._chkSuchabfragenAutomatischSpeichern.TabIndex = 37;
            this._chkSuchabfragenAutomatischSpeichern.Text = "Suchabfragen automatisch speichern";
            this._chkSuchabfragenAutomatischSpeichern.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this._llShowDiagnoseFile);
            this.groupBox3.Controls.Add(this._llDeleteDiagnoseFile);
            this.groupBox3.Controls.Add(this._chkDiagnosedateiSchreiben);
            this.groupBox3.Controls.Add(this._btnSelectDiagnosePfad);
            this.groupBox3.Controls.Add(this._txtPfadDerDiagnosedatei);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new System.Drawing.Point(12, 19);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(493, 106);
            this.groupBox3.TabIndex = 27;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Diagnose";
            // 
            // _llShowDiagnoseFile
            // 
            this._llShowDiagnoseFile.AutoSize = true;
            this._llShowDiagnoseFile.Enabled = false;
            this._llShowDiagnoseFile.Location = new System.Drawing.Point(18, 79);
            this._llShowDiagnoseFile.Name = "_llShowDiagnoseFile";
            this._llShowDiagnoseFile.Size = new System.Drawing.Size(121, 13);
            this._llShowDiagnoseFile.TabIndex = 38;
            this._llShowDiagnoseFile.TabStop = true;
            this._llShowDiagnoseFile.Text = "Diagnosedatei anzeigen";
            this._llShowDiagnoseFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLlShowDiagnoseFileLinkClicked);
            // 
            // _llDeleteDiagnoseFile
            // 
            this._llDeleteDiagnoseFile.AutoSize = true;
            this._llDeleteDiagnoseFile.Enabled = false;
            this._llDeleteDiagnoseFile.Location = new System.Drawing.Point(157, 79);
            this._llDeleteDiagnoseFile.Name = "_llDeleteDiagnoseFile";
            this._llDeleteDiagnoseFile.Size = new System.Drawing.Size(115, 13);
            this._llDeleteDiagnoseFile.TabIndex = 37;
            this._llDeleteDiagnoseFile.TabStop = true;
            this._llDeleteDiagnoseFile.Text = "Diagnosedatei löschen";
            this._llDeleteDiagnoseFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLlDeleteDiagnoseFileLinkClicked);
            // 
            // _chkDiagnosedateiSchreiben
            // 
            this._chkDiagnosedateiSchreiben.AutoSize = true;
            this._chkDiagnosedateiSchreiben.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkDiagnosedateiSchreiben.Location = new System.Drawing.Point(18, 25);
            this._chkDiagnosedateiSchreiben.Name = "_chkDiagnosedateiSchreiben";
            this._chkDiagnosedateiSchreiben.Size = new System.Drawing.Size(140, 17);
            this._chkDiagnosedateiSchreiben.TabIndex = 36;
            this._chkDiagnosedateiSchreiben.Text = "Diagnosedatei schreiben";
            this._chkDiagnosedateiSchreiben.UseVisualStyleBackColor = true;
            // 
            // _btnSelectDiagnosePfad
            // 
            this._btnSelectDiagnosePfad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSelectDiagnosePfad.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSelectDiagnosePfad.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnSelectDiagnosePfad.FlatAppearance.BorderSize = 0;
            this._btnSelectDiagnosePfad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectDiagnosePfad.Image = global::com.mivenia.telvoBex.Properties.Resources.folder_Select;
            this._btnSelectDiagnosePfad.Location = new System.Drawing.Point(461, 48);
            this._btnSelectDiagnosePfad.Name = "_btnSelectDiagnosePfad";
            this._btnSelectDiagnosePfad.Size = new System.Drawing.Size(18, 18);
            this._btnSelectDiagnosePfad.TabIndex = 35;
            this._btnSelectDiagnosePfad.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnSelectDiagnosePfad.UseVisualStyleBackColor = true;
            this._btnSelectDiagnosePfad.Click += new System.EventHandler(this.BtnSelectDiagnosePfadClick);
            // 
            // _txtPfadDerDiagnosedatei
            // 
            this._txtPfadDerDiagnosedatei.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtPfadDerDiagnosedatei.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtPfadDerDiagnosedatei.ElementName = null;
            this._txtPfadDerDiagnosedatei.Label = this.label1;
            this._txtPfadDerDiagnosedatei.Location = new System.Drawing.Point(160, 52);
            this._txtPfadDerDiagnosedatei.Name = "_txtPfadDerDiagnosedatei";
            this._txtPfadDerDiagnosedatei.Separator = '\0';
            this._txtPfadDerDiagnosedatei.ShortcutsEnabled = false;
            this._txtPfadDerDiagnosedatei.Size = new System.Drawing.Size(295, 13);
            this._txtPfadDerDiagnosedatei.TabIndex = 2;
            this._txtPfadDerDiagnosedatei.TextChanged += new System.EventHandler(this.OnTxtPfadDerDiagnosedateiTextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(118, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Pfad der Diagnosedatei";
            // 
            // DlgOptionClassicProtokolle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(545, 429);
            this.Controls.Add(this._groupAll);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgOptionClassicProtokolle";
            this.Text = "dlgOption1";
            this._groupAll.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this._groupLinkLogbook.ResumeLayout(false);
            this._groupLinkLogbook.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}

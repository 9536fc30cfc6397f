using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using com.mivenia.core;
using com.mivenia.telvoBex.commondialog;
using com.mivenia.telvoBex.Properties;
using com.mivenia.telvoBex.setting;
using com.mivenia.settinginterface;
using com.mivenia.user;
using com.mivenia.framework.common.logging;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.framework.common.ui;
using System.Diagnostics;
using com.mivenia.telvoBex.settingpanel.admin.licenses;
using com.mivenia.telvoBex.validation;
using com.mivenia.telvoBex.settingpanel;
using System.Drawing;
using System.Windows.Forms;

namespace com.mivenia.telvoBex.settingpanel.options
{
    public class DlgOptionCfgManager : SettingPanelBase
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgOptionCfgManager));

        public static DlgOptionCfgManager Instanz
        {
            get
            {
                if (_instance == null)
                {
                    DlgCfgManager.Instanz.PreloadPanel(SettingPanelBase.ConstantForClass(typeof(DlgOptionCfgManager).Name));
                }
                return _instance;
            }
        }

        private FolderBrowserDialog folderBrowserDialog;

        public DlgOptionCfgManager()
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();
                _cbDiagnoselevel.DropDownStyle = ComboBoxStyle.DropDownList;
                Init("Settings_mivenia_CFG_Manager", "mivenia-CFG-Manager", "Allgemein", DlgCfgManager.Instanz.CurrentUser);
                _instance = this;
                _parent = DlgCfgManager.Instanz;
                HelpTopic = "cockpit.htm";
                Load += OnLoad;
                Text = Core.telvoBexLongName + " - Einstellungen";
            }
        }

        private readonly DlgCfgManager _parent;
        private static DlgOptionCfgManager _instance;

        /// <summary>
        /// The email address of the currently logged in user
        /// </summary>
        public string EmailAddress
        {
            get
            {
                if (Instanz != null)
                {
                    return Instanz._txtEmail.Text;
                }
                return string.Empty;
            }
            set
            {
                if (Instanz == null) { return; }
                Instanz._txtEmail.Text = value;
            }
        }

        /// <summary>
        /// The contact name of the currently logged in user
        /// </summary>
        public string Contact
        {
            get
            {
                if (Instanz != null)
                {
                    return Instanz._txtName.Text;
                }
                return string.Empty;
            }
            set
            {
                if (Instanz == null) { return; }
                Instanz._txtName.Text = value;
            }
        }

        /// <summary>
        /// Should mivenia contact the user for further questions
        /// </summary>
        public bool ContactAllowed
        {
            get { return Instanz?._chkBeiRueckfragenUndKorrekturenInformieren.Checked ?? false; }
            set
            {
                if (Instanz == null) { return; }
                Instanz._chkBeiRueckfragenUndKorrekturenInformieren.Checked = value;
            }
        }

        public override void CreateSnapShot(string user)
        {
            using (LogManager.GetTracer(Logger))
            {
                SettingRegistry.Instanz.
                    Register(_chkAenderungenFarblichMarkieren,
                             string.Empty,
                             SettingType.Visualisation,
                             "Wenn aktiviert, werden alle Controls farblich markiert, in denen Änderungen vorgenommen wurden.",
                             user, DialogKey, AppName, CompName);

                SettingRegistry.Instanz.
                    Register(_chkGeschuetzteFarblichMarkieren,
                             string.Empty,
                             SettingType.Visualisation,
                             "Wenn aktiviert, werden für den SuperUser alle geschützten Controls farblich markiert",
                             user, DialogKey, AppName, CompName);

                SettingRegistry.Instanz.
                    Register(_chkMultiUserUpdate,
                             string.Empty,
                             SettingType.Visualisation,
                             "Wenn aktiviert, können in " + Core.telvoBexLongName + "\nEinstellungen von mehreren Anwendern gleichzeitig aktualisiert werden.",
                             user, DialogKey, AppName, CompName);

                // user information

                SettingRegistry.Instanz.
                    Register(_txtName,
                             "BenutzerName",
                             SettingType.Data,
                             "Ihr Namen (Vor- und Nachname), unter dem wir Sie kontaktieren können, \nsofern Sie Ihre Zustimmung dazu unten angegeben haben.",
                             user, DialogKey, AppName, CompName);

                SettingRegistry.Instanz.
                    Register(_txtEmail,
                             "EmailAddress",
                             SettingType.Data,
                             @"Ihre Email-Adresse für unsere Rückmeldungen auf Ihre Supportanfragen",
                             user, DialogKey, AppName, CompName);

                SettingRegistry.Instanz.
                    Register(_chkBeiRueckfragenUndKorrekturenInformieren,
                             string.Empty,
                             SettingType.Visualisation,
                             "Wenn aktiviert, werden wir Ihnen unter der angegebenen Email-Adresse Rückmeldung geben \nsofern neue Programmversionen oder Verbesserungen verfügbar sind.",
                             user, DialogKey, AppName, CompName);

                //logging

                SettingRegistry.Instanz.
                    Register(_chkDiagnosedatenBeiProgrammstartLoeschen,
                             string.Empty,
                             SettingType.Visualisation,
                             "Wenn aktiviert, werden alle Anwendungsprotokolle von " + Core.telvoBexLongName + "\nbeim Start des Tools gelöscht, sodass in den Protokollen nur die Informationen\ndes aktuellen Programmlaufes zu finden sind.",
                             user, DialogKey, AppName, CompName);

                SettingRegistry.Instanz.
                    Register(_cbDiagnoselevel,
                             string.Empty,
                             SettingType.Data,
                             "Diagnoselevel steuert den Umfang der Anwendungsprotokollierung von " +
                             Core.telvoBexLongName + "\nStandardwert ist 'Informationen'.",
                             user, DialogKey, AppName, CompName);
            }
        }

        public override bool SavePanelAs(string fileName, bool append)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!ValidateUserEntry())
                {
                    return false;
                }

                base.SavePanelAs(fileName, append);

                DlgCfgManager.HighlightChanges = _chkAenderungenFarblichMarkieren.Checked;
                DlgCfgManager.HighlightProtection = _chkGeschuetzteFarblichMarkieren.Checked;
                DlgCfgManager.DiagnoseLevel = _cbDiagnoselevel.Text;
                DlgCfgManager.DeleteLogfilesAtStart = _chkDiagnosedatenBeiProgrammstartLoeschen.Checked;
                DlgCfgManager.MultiUserUpdate = _chkMultiUserUpdate.Checked;
                return true;
            }
        }

        public override bool SaveDataForUser(string user, bool changesOnly)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!ValidateUserEntry())
                {
                    return false;
                }

                base.SaveDataForUser(user, changesOnly);

                DlgCfgManager.HighlightChanges = _chkAenderungenFarblichMarkieren.Checked;
                DlgCfgManager.HighlightProtection = _chkGeschuetzteFarblichMarkieren.Checked;
                DlgCfgManager.DiagnoseLevel = _cbDiagnoselevel.Text;
                DlgCfgManager.DeleteLogfilesAtStart = _chkDiagnosedatenBeiProgrammstartLoeschen.Checked;
                DlgCfgManager.MultiUserUpdate = _chkMultiUserUpdate.Checked;
                return true;
            }
        }

        public override void LoadSettingsFromDatabase(string user)
        {
            using (LogManager.GetTracer(Logger))
            {

                // CfgUpdateControl
                SettingHelper.CfgUpdateControl(_chkAenderungenFarblichMarkieren, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkGeschuetzteFarblichMarkieren, "true", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkBeiRueckfragenUndKorrekturenInformieren, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtName, string.Empty, user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtEmail, string.Empty, user, AppName, CompName);

                // Logging
                SettingRegistry.Instanz.RegisterDefault(AppName, CompName, _cbDiagnoselevel.Name, "informationen");
                SettingRegistry.Instanz.RegisterDefault(AppName, CompName, _chkDiagnosedatenBeiProgrammstartLoeschen.Name, "true");
                SettingRegistry.Instanz.RegisterDefault(AppName, CompName, _chkMultiUserUpdate.Name, "false");

                // User information
                SettingRegistry.Instanz.RegisterDefault(AppName, CompName, _txtName.Name, string.Empty);
                SettingRegistry.Instanz.RegisterDefault(AppName, CompName, _txtEmail.Name, string.Empty);

                if (DlgCfgManager.IsSuperuser)
                {
                    _chkMultiUserUpdate.Checked = DlgCfgManager.MultiUserUpdate;
                    _chkGeschuetzteFarblichMarkieren.Checked = DlgCfgManager.HighlightProtection;
                }
                else
                {
                    _chkMultiUserUpdate.Checked = false;
                    _chkMultiUserUpdate.Enabled = false;
                    _chkGeschuetzteFarblichMarkieren.Checked = false;
                    _chkGeschuetzteFarblichMarkieren.Enabled = false;
                }

                _chkDiagnosedatenBeiProgrammstartLoeschen.Checked = DlgCfgManager.DeleteLogfilesAtStart;
                _cbDiagnoselevel.Text = DlgCfgManager.DiagnoseLevel;

                UpdateTooltips();
            }
        }

        public sealed override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        public override void ActivatePanel()
        {
            using (LogManager.GetTracer(Logger))
            {
                base.ActivatePanel();
                _lblLizenzAnzeigen.Enabled = User.IsSuperuser;
                _btnShowErrorLog.Enabled = LogManager.CountErrors > 0;
                _btnShowWarningLog.Enabled = LogManager.CountWarnings > 0;
                _btnShowInfoLog.Enabled = LogManager.CountInfos > 0;
                _btnShowTraceLog.Enabled = LogManager.HasDebug;
                _lblCurrentLicense.Text = DlgLicensesCfg.Edition;
                if (!User.IsSuperuser)
                {
                    _chkMultiUserUpdate.Checked = false;
                    _chkMultiUserUpdate.Enabled = false;
                    DlgCfgManager.MultiUserUpdate = false;
                    _chkGeschuetzteFarblichMarkieren.Checked = false;
                    _chkGeschuetzteFarblichMarkieren.Enabled = false;
                }
                else
                {
                    DlgCfgManager.MultiUserUpdate = _chkMultiUserUpdate.Enabled = DlgLicensesCfg.Edition.Equals("Enterprise Edition");
                }
                _lblHintMultiuserForEnterprise.Visible = !_chkMultiUserUpdate.Enabled;
                UpdateTooltips();
            }
        }

        public override void PassivatePanel()
        {
            base.PassivatePanel();
            DlgCfgManager.MultiUserUpdate = _chkMultiUserUpdate.Checked;
        }

        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                ClearToolTips();

                AdditionalToolTip(_chkAenderungenFarblichMarkieren, "Änderungen farblich hervorheben");
                AdditionalToolTip(_chkGeschuetzteFarblichMarkieren, "Geschützte farblich hervorheben");
                AdditionalToolTip(_cbDiagnoselevel, "Intensität der Protokollierung");
                AdditionalToolTip(_chkDiagnosedatenBeiProgrammstartLoeschen, "Löscht alle Protokolle beim Programmstart");
                AdditionalToolTip(_btnShowTraceLog, "Zeigt detaillierte Diagnoseinformationen an");
                AdditionalToolTip(_btnShowInfoLog, "Zeigt die protokollierten Infos an");
                AdditionalToolTip(_btnShowWarningLog, "Zeigt die protokollierten Warnungen an");
                AdditionalToolTip(_btnShowErrorLog, "Zeigt die protokollierten Fehler an");
                AdditionalToolTip(_llDiagnoseDelete, "Löscht alle Protokolldateien");
                AdditionalToolTip(_llLoggerPath, "Öffnet den Windows Explorer im Pfad der Logdateien");
                AdditionalToolTip(_llSettingsPath, "Öffnet den Windows Explorer im Pfad der Einstellungen");
                AdditionalToolTip(_llSupport, "Diagnosedaten ansehen, bearbeiten und auf Wunsch an den mivenia Support senden");
                AdditionalToolTip(_btnShowTraceLog, "Zeigt detaillierte Diagnoseinformationen an");
                AdditionalToolTip(_btnShowInfoLog, "Zeigt die protokollierten Infos an");
                AdditionalToolTip(_lblLizenzAnzeigen, "Wechsel zum Dialog zur Eingabe der Lizenzdaten");
            }
        }

        private void OnLoad(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _chkMultiUserUpdate.CheckedChanged -= ChkMultiUserUpdateCheckedChanged;
                _chkMultiUserUpdate.CheckedChanged += ChkMultiUserUpdateCheckedChanged;
                string level = DlgCfgManager.DiagnoseLevel;
                if (string.IsNullOrEmpty(level)) level = "informationen";
                _cbDiagnoselevel.Text = level;
            }
        }

        private void BtnShowErrorLogClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                Process.Start(LogManager.ErrorFile);
            }
        }

        private void BtnShowWarningLogClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                Process.Start(LogManager.WarningFile);
            }
        }

        private void BtnShowInfoLogClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                Process.Start(LogManager.InfoFile);
            }
        }

        private void BtnShowTraceLogClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                Process.Start(LogManager.DebugFile);
            }
        }

        private void ClearLogs()
        {
            using (LogManager.GetTracer(Logger))
            {
                LogManager.ClearDebug();
                LogManager.ClearInfo();
                LogManager.ClearWarning();
                LogManager.ClearError();
                _btnShowErrorLog.Enabled = LogManager.CountErrors > 0;
                _btnShowWarningLog.Enabled = LogManager.CountWarnings > 0;
                _btnShowInfoLog.Enabled = LogManager.CountInfos > 0;
                _btnShowTraceLog.Enabled = LogManager.HasDebug;
            }
        }

        private void LblDiagnoseDeleteClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ClearLogs();
            }
        }

        private void LlSupportClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var dlgSupport = new DlgDiagnose();
                dlgSupport.ShowDialog();
            }
        }

        private void LblLoggerPathLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                Process.Start(LogManager.LoggerPath);
            }
        }

        private void LlSettingsPathLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                string path = Path.GetDirectoryName(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath);
                if (!string.IsNullOrEmpty(path) && Directory.Exists(path))
                {
                    Process.Start(path);
                }
            }
        }

        private void ChkMultiUserUpdateCheckedChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_chkMultiUserUpdate.Checked) { return; }
                _chkMultiUserUpdate.CheckedChanged -= ChkMultiUserUpdateCheckedChanged;
                _parent.ResetDestinationUser();
                _chkMultiUserUpdate.CheckedChanged += ChkMultiUserUpdateCheckedChanged;
            }
        }

        private void OnChkHighlightChangesCheckedChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.HighlightChanges = _chkAenderungenFarblichMarkieren.Checked;
                HighlightChanges(_chkAenderungenFarblichMarkieren.Checked);
            }
        }

        private void OnChkGeschuetzteFarblichMarkierenCheckedChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.HighlightProtection = _chkGeschuetzteFarblichMarkieren.Checked;
                HighlightProtection(_chkGeschuetzteFarblichMarkieren.Checked);
            }
        }

        public override String ToString()
        {
            return "Option Classic Cockpit";
        }

        private void LizenzAnzeigenLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Licenses_miveniaCockpit), -1);
            }
        }

        #region Windows Form Designer generated code

        private IContainer components;

        [EmailAddress]
        private XTextBox _txtEmail;
        private GroupBox _grpDiagnose;
        private Button _btnShowTraceLog;
        private Button _btnShowInfoLog;
        private Button _btnShowWarningLog;
        private Button _btnShowErrorLog;
        private Label label9;
        private ComboBox _cbDiagnoselevel;
        private LinkLabel _llDiagnoseDelete;
        private Label label8;
        private CheckBox _chkDiagnosedatenBeiProgrammstartLoeschen;
        private LinkLabel _llSupport;
        private LinkLabel _llSettingsPath;
        private LinkLabel _llLoggerPath;
        private CheckBox _chkMultiUserUpdate;
        private GroupBox groupBox1;
        private CheckBox _chkAenderungenFarblichMarkieren;
        private CheckBox _chkGeschuetzteFarblichMarkieren;
        private GroupBox _groupLinkLizenz;
        private LinkLabel _lblLizenzAnzeigen;
        private Label _lblCurrentLicense;
        private GroupBox groupBox2;
        private CheckBox _chkBeiRueckfragenUndKorrekturenInformieren;
        private XTextBox _txtName;
        private Label label2;
        private Label label1;
        private Label _lblHintMultiuserForEnterprise;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DlgOptionCfgManager));
            this.folderBrowserDialog = new FolderBrowserDialog();
            this._grpDiagnose = new GroupBox();
            this._llSettingsPath = new LinkLabel();
            this._llLoggerPath = new LinkLabel();
            this._llSupport = new LinkLabel();
            this._chkDiagnosedatenBeiProgrammstartLoeschen = new CheckBox();
            this.label8 = new Label();
            this._btnShowTraceLog = new Button();
            this.label9 = new Label();
            this._btnShowInfoLog = new Button();
            this._cbDiagnoselevel = new ComboBox();
            this._btnShowWarningLog = new Button();
            this._llDiagnoseDelete = new LinkLabel();
            this._btnShowErrorLog = new Button();
            this._chkMultiUserUpdate = new CheckBox();
            this.groupBox1 = new GroupBox();
            this._lblHintMultiuserForEnterprise = new Label();
            this._chkGeschuetzteFarblichMarkieren = new CheckBox();
            this._chkAenderungenFarblichMarkieren = new CheckBox();
            this._groupLinkLizenz = new GroupBox();
            this._lblCurrentLicense = new Label();
            this._lblLizenzAnzeigen = new LinkLabel();
            this.groupBox2 = new GroupBox();
            this._chkBeiRueckfragenUndKorrekturenInformieren = new CheckBox();
            this._txtEmail = new XTextBox();
            this._txtName = new XTextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this._grpDiagnose.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this._groupLinkLizenz.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // _grpDiagnose
            // 
            this._grpDiagnose.Controls.Add(this._llSettingsPath);
            this._grpDiagnose.Controls.Add(this._llLoggerPath);
            this._grpDiagnose.Controls.Add(this._llSupport);
            this._grpDiagnose.Controls.Add(this._chkDiagnosedatenBeiProgrammstartLoeschen);
            this._grpDiagnose.Controls.Add(this.label8);
            this._grpDiagnose.Controls.Add(this._btnShowTraceLog);
            this._grpDiagnose.Controls.Add(this.label9);
            this._grpDiagnose.Controls.Add(this._btnShowInfoLog);
            this._grpDiagnose.Controls.Add(this._cbDiagnoselevel);
            this._grpDiagnose.Controls.Add(this._btnShowWarningLog);
            this._grpDiagnose.Controls.Add(this._llDiagnoseDelete);
            this._grpDiagnose.Controls.Add(this._btnShowErrorLog);
            this._grpDiagnose.Location = new Point(12, 224);
            this._grpDiagnose.Name = "_grpDiagnose";
            this._grpDiagnose.Size = new Size(583, 103);
            this._grpDiagnose.TabIndex = 7;
            this._grpDiagnose.TabStop = false;
            this._grpDiagnose.Text = "Diagnose";
            // 
            // _llSettingsPath
            // 
            this._llSettingsPath.AutoSize = true;
            this._llSettingsPath.Location = new Point(433, 74);
            this._llSettingsPath.Name = "_llSettingsPath";
            this._llSettingsPath.Size = new Size(133, 13);
            this._llSettingsPath.TabIndex = 35;
            this._llSettingsPath.TabStop = true;
            this._llSettingsPath.Text = "Ablageort für Einstellungen";
            this._llSettingsPath.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LlSettingsPathLinkClicked);
            // 
            // _llLoggerPath
            // 
            this._llLoggerPath.AutoSize = true;
            this._llLoggerPath.Location = new Point(262, 74);
            this._llLoggerPath.Name = "_llLoggerPath";
            this._llLoggerPath.Size = new Size(150, 13);
            this._llLoggerPath.TabIndex = 34;
            this._llLoggerPath.TabStop = true;
            this._llLoggerPath.Text = "Ablageort für Diagnosedateien";
            this._llLoggerPath.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LblLoggerPathLinkClicked);
            // 
            // _llSupport
            // 
            this._llSupport.AutoSize = true;
            this._llSupport.Location = new Point(433, 55);
            this._llSupport.Name = "_llSupport";
            this._llSupport.Size = new Size(137, 13);
            this._llSupport.TabIndex = 32;
            this._llSupport.TabStop = true;
            this._llSupport.Text = "mivenia Support kontaktieren";
            this._llSupport.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LlSupportClicked);
            // 
            // _chkDiagnosedatenBeiProgrammstartLoeschen
            // 
            this._chkDiagnosedatenBeiProgrammstartLoeschen.AutoSize = true;
            this._chkDiagnosedatenBeiProgrammstartLoeschen.FlatStyle = FlatStyle.Flat;
            this._chkDiagnosedatenBeiProgrammstartLoeschen.Location = new Point(17, 53);
            this._chkDiagnosedatenBeiProgrammstartLoeschen.Name = "_chkDiagnosedatenBeiProgrammstartLoeschen";
            this._chkDiagnosedatenBeiProgrammstartLoeschen.Size = new Size(222, 17);
            this._chkDiagnosedatenBeiProgrammstartLoeschen.TabIndex = 31;
            this._chkDiagnosedatenBeiProgrammstartLoeschen.Text = "Diagnosedaten bei Programmstart löschen";
            this._chkDiagnosedatenBeiProgrammstartLoeschen.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(262, 26);
            this.label8.Name = "label8";
            this.label8.Size = new Size(125, 13);
            this.label8.TabIndex = 30;
            this.label8.Text = "Diagnosedaten anzeigen";
            // 
            // _btnShowTraceLog
            // 
            this._btnShowTraceLog.Cursor = Cursors.Hand;
            this._btnShowTraceLog.FlatAppearance.BorderSize = 0;
            this._btnShowTraceLog.FlatStyle = FlatStyle.Flat;
            this._btnShowTraceLog.Image = Resources.Diagnose;
            this._btnShowTraceLog.Location = new Point(531, 23);
            this._btnShowTraceLog.Name = "_btnShowTraceLog";
            this._btnShowTraceLog.Size = new Size(18, 18);
            this._btnShowTraceLog.TabIndex = 25;
            this._btnShowTraceLog.TextImageRelation = TextImageRelation.ImageAboveText;
            this._btnShowTraceLog.UseVisualStyleBackColor = true;
            this._btnShowTraceLog.Click += new EventHandler(this.BtnShowTraceLogClick);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(12, 26);
            this.label9.Name = "label9";
            this.label9.Size = new Size(94, 13);
            this.label9.TabIndex = 28;
            this.label9.Text = "Diagnoseintensität";
            // 
            // _btnShowInfoLog
            // 
            this._btnShowInfoLog.Cursor = Cursors.Hand;
            this._btnShowInfoLog.FlatAppearance.BorderSize = 0;
            this._btnShowInfoLog.FlatStyle = FlatStyle.Flat;
            this._btnShowInfoLog.Image = Resources.File;
            this._btnShowInfoLog.Location = new Point(500, 23);
            this._btnShowInfoLog.Name = "_btnShowInfoLog";
            this._btnShowInfoLog.Size = new Size(18, 18);
            this._btnShowInfoLog.TabIndex = 24;
            this._btnShowInfoLog.TextImageRelation = TextImageRelation.ImageAboveText;
            this._btnShowInfoLog.UseVisualStyleBackColor = true;
            this._btnShowInfoLog.Click += new EventHandler(this.BtnShowInfoLogClick);
            // 
            // _cbDiagnoselevel
            // 
            this._cbDiagnoselevel.FlatStyle = FlatStyle.Flat;
            this._cbDiagnoselevel.FormattingEnabled = true;
            this._cbDiagnoselevel.Items.AddRange(new object[] {
            "Aus",
            "Fehler",
            "Warnungen",
            "Informationen",
            "Tracing"});
            this._cbDiagnoselevel.Location = new Point(113, 22);
            this._cbDiagnoselevel.Name = "_cbDiagnoselevel";
            this._cbDiagnoselevel.Size = new Size(127, 21);
            this._cbDiagnoselevel.TabIndex = 29;
            this._cbDiagnoselevel.Text = "Aus";
            // 
            // _btnShowWarningLog
            // 
            this._btnShowWarningLog.Cursor = Cursors.Hand;
            this._btnShowWarningLog.FlatAppearance.BorderSize = 0;
            this._btnShowWarningLog.FlatStyle = FlatStyle.Flat;
            this._btnShowWarningLog.Image = Resources.Warning;
            this._btnShowWarningLog.Location = new Point(469, 23);
            this._btnShowWarningLog.Name = "_btnShowWarningLog";
            this._btnShowWarningLog.Size = new Size(18, 18);
            this._btnShowWarningLog.TabIndex = 23;
            this._btnShowWarningLog.TextImageRelation = TextImageRelation.ImageAboveText;
            this._btnShowWarningLog.UseVisualStyleBackColor = true;
            this._btnShowWarningLog.Click += new EventHandler(this.BtnShowWarningLogClick);
            // 
            // _llDiagnoseDelete
            // 
            this._llDiagnoseDelete.AutoSize = true;
            this._llDiagnoseDelete.Location = new Point(262, 55);
            this._llDiagnoseDelete.Name = "_llDiagnoseDelete";
            this._llDiagnoseDelete.Size = new Size(141, 13);
            this._llDiagnoseDelete.TabIndex = 27;
            this._llDiagnoseDelete.TabStop = true;
            this._llDiagnoseDelete.Text = "Diagnosedaten jetzt löschen";
            this._llDiagnoseDelete.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LblDiagnoseDeleteClicked);
            // 
            // _btnShowErrorLog
            // 
            this._btnShowErrorLog.Cursor = Cursors.Hand;
            this._btnShowErrorLog.FlatAppearance.BorderSize = 0;
            this._btnShowErrorLog.FlatStyle = FlatStyle.Flat;
            this._btnShowErrorLog.Image = Resources.Error;
            this._btnShowErrorLog.Location = new Point(438, 23);
            this._btnShowErrorLog.Name = "_btnShowErrorLog";
            this._btnShowErrorLog.Size = new Size(18, 18);
            this._btnShowErrorLog.TabIndex = 22;
            this._btnShowErrorLog.TextImageRelation = TextImageRelation.ImageAboveText;
            this._btnShowErrorLog.UseVisualStyleBackColor = true;
            this._btnShowErrorLog.Click += new EventHandler(this.BtnShowErrorLogClick);
            // 
            // _chkMultiUserUpdate
            // 
            this._chkMultiUserUpdate.AutoSize = true;
            this._chkMultiUserUpdate.FlatStyle = FlatStyle.Flat;
            this._chkMultiUserUpdate.Location = new Point(12, 24);
            this._chkMultiUserUpdate.Name = "_chkMultiUserUpdate";
            this._chkMultiUserUpdate.Size = new Size(108, 17);
            this._chkMultiUserUpdate.TabIndex = 36;
            this._chkMultiUserUpdate.Text = "Multi User Update";
            this._chkMultiUserUpdate.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._lblHintMultiuserForEnterprise);
            this.groupBox1.Controls.Add(this._chkGeschuetzteFarblichMarkieren);
            this.groupBox1.Controls.Add(this._chkAenderungenFarblichMarkieren);
            this.groupBox1.Controls.Add(this._chkMultiUserUpdate);
            this.groupBox1.Location = new Point(12, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(583, 100);
            this.groupBox1.TabIndex = 37;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " ";
            // 
            // _lblHintMultiuserForEnterprise
            // 
            this._lblHintMultiuserForEnterprise.AutoSize = true;
            this._lblHintMultiuserForEnterprise.Location = new Point(128, 26);
            this._lblHintMultiuserForEnterprise.Name = "_lblHintMultiuserForEnterprise";
            this._lblHintMultiuserForEnterprise.Size = new Size(319, 13);
            this._lblHintMultiuserForEnterprise.TabIndex = 70;
            this._lblHintMultiuserForEnterprise.Text = "- nur für Administratoren in der Cockpit Enterprise Edition verfügbar";
            // 
            // _chkGeschuetzteFarblichMarkieren
            // 
            this._chkGeschuetzteFarblichMarkieren.AutoSize = true;
            this._chkGeschuetzteFarblichMarkieren.FlatStyle = FlatStyle.Flat;
            this._chkGeschuetzteFarblichMarkieren.Location = new Point(12, 70);
            this._chkGeschuetzteFarblichMarkieren.Name = "_chkGeschuetzteFarblichMarkieren";
            this._chkGeschuetzteFarblichMarkieren.Size = new Size(163, 17);
            this._chkGeschuetzteFarblichMarkieren.TabIndex = 69;
            this._chkGeschuetzteFarblichMarkieren.Text = "Geschützte farblich markieren";
            this._chkGeschuetzteFarblichMarkieren.UseVisualStyleBackColor = true;
            this._chkGeschuetzteFarblichMarkieren.CheckedChanged += new EventHandler(this.OnChkGeschuetzteFarblichMarkierenCheckedChanged);
            // 
            // _chkAenderungenFarblichMarkieren
            // 
            this._chkAenderungenFarblichMarkieren.AutoSize = true;
            this._chkAenderungenFarblichMarkieren.FlatStyle = FlatStyle.Flat;
            this._chkAenderungenFarblichMarkieren.Location = new Point(12, 47);
            this._chkAenderungenFarblichMarkieren.Name = "_chkAenderungenFarblichMarkieren";
            this._chkAenderungenFarblichMarkieren.Size = new Size(167, 17);
            this._chkAenderungenFarblichMarkieren.TabIndex = 68;
            this._chkAenderungenFarblichMarkieren.Text = "Änderungen farblich markieren";
            this._chkAenderungenFarblichMarkieren.UseVisualStyleBackColor = true;
            this._chkAenderungenFarblichMarkieren.CheckedChanged += new EventHandler(this.OnChkHighlightChangesCheckedChanged);
            // 
            // _groupLinkLizenz
            // 
            this._groupLinkLizenz.Controls.Add(this._lblCurrentLicense);
            this._groupLinkLizenz.Controls.Add(this._lblLizenzAnzeigen);
            this._groupLinkLizenz.Location = new Point(12, 335);
            this._groupLinkLizenz.Name = "_groupLinkLizenz";
            this._groupLinkLizenz.Size = new Size(583, 78);
            this._groupLinkLizenz.TabIndex = 38;
            this._groupLinkLizenz.TabStop = false;
            this._groupLinkLizenz.Text = "Lizenz";
            // 
            // _lblCurrentLicense
            // 
            this._lblCurrentLicense.AutoSize = true;
            this._lblCurrentLicense.Location = new Point(224, 32);
            this._lblCurrentLicense.Name = "_lblCurrentLicense";
            this._lblCurrentLicense.Size = new Size(16, 13);
            this._lblCurrentLicense.TabIndex = 39;
            this._lblCurrentLicense.Text = "...";
            // 
            // _lblLizenzAnzeigen
            // 
            this._lblLizenzAnzeigen.AutoSize = true;
            this._lblLizenzAnzeigen.Location = new Point(15, 32);
            this._lblLizenzAnzeigen.Name = "_lblLizenzAnzeigen";
            this._lblLizenzAnzeigen.Size = new Size(160, 13);
            this._lblLizenzAnzeigen.TabIndex = 37;
            this._lblLizenzAnzeigen.TabStop = true;
            this._lblLizenzAnzeigen.Text = "mivenia Cockpit Lizenz bearbeiten";
            this._lblLizenzAnzeigen.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LizenzAnzeigenLinkClicked);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this._chkBeiRueckfragenUndKorrekturenInformieren);
            this.groupBox2.Controls.Add(this._txtEmail);
            this.groupBox2.Controls.Add(this._txtName);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new Point(12, 116);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(583, 100);
            this.groupBox2.TabIndex = 39;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Ihre Kontaktdaten ";
            // 
            // _chkBeiRueckfragenUndKorrekturenInformieren
            // 
            this._chkBeiRueckfragenUndKorrekturenInformieren.AutoSize = true;
            this._chkBeiRueckfragenUndKorrekturenInformieren.Checked = true;
            this._chkBeiRueckfragenUndKorrekturenInformieren.CheckState = CheckState.Checked;
            this._chkBeiRueckfragenUndKorrekturenInformieren.Location = new Point(114, 71);
            this._chkBeiRueckfragenUndKorrekturenInformieren.Name = "_chkBeiRueckfragenUndKorrekturenInformieren";
            this._chkBeiRueckfragenUndKorrekturenInformieren.Size = new Size(233, 17);
            this._chkBeiRueckfragenUndKorrekturenInformieren.TabIndex = 11;
            this._chkBeiRueckfragenUndKorrekturenInformieren.Text = "Bei Rückfragen und Korrekturen informieren";
            this._chkBeiRueckfragenUndKorrekturenInformieren.UseVisualStyleBackColor = true;
            // 
            // _txtEmail
            // 
            this._txtEmail.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._txtEmail.BorderStyle = BorderStyle.None;
            this._txtEmail.ElementName = null;
            this._txtEmail.Label = null;
            this._txtEmail.Location = new Point(114, 48);
            this._txtEmail.Name = "_txtEmail";
            this._txtEmail.Separator = ' ';
            this._txtEmail.ShortcutsEnabled = false;
            this._txtEmail.Size = new Size(455, 13);
            this._txtEmail.TabIndex = 10;
            // 
            // _txtName
            // 
            this._txtName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._txtName.BorderStyle = BorderStyle.None;
            this._txtName.ElementName = null;
            this._txtName.Label = null;
            this._txtName.Location = new Point(114, 22);
            this._txtName.Name = "_txtName";
            this._txtName.Separator = ' ';
            this._txtName.ShortcutsEnabled = false;
            this._txtName.Size = new Size(455, 13);
            this._txtName.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(6, 48);
            this.label2.Name = "label2";
            this.label2.Size = new Size(90, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Ihre Emailadresse";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(7, 22);
            this.label1.Name = "label1";
            this.label1.Size = new Size(50, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Ihr Name";
            // 
            // DlgOptionCfgManager
            // 
            this.ClientSize = new Size(656, 490);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this._groupLinkLizenz);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this._grpDiagnose);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgOptionCfgManager";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "mivenia cfg Manager - Einstellungen";
            this._grpDiagnose.ResumeLayout(false);
            this._grpDiagnose.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this._groupLinkLizenz.ResumeLayout(false);
            this._groupLinkLizenz.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}

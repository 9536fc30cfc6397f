/*
 * Backs the settings panel for the Active Directory manager, which holds a domain name, a group
 * attribute and three flags. Values are loaded from stored settings with defaults, registered with
 * the setting registry for snapshots, and written back when changes are accepted. The most
 * recently constructed panel is published through the static Instanz property, and the static
 * accessors read live control values from it, with fixed fallbacks when no panel exists. While the
 * manager is enabled, saving also pushes the options to the running manager, and a failed push
 * blocks further saves until a field is edited.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.telvoBex.setting;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.settingpanel.admin.licenses;
using com.mivenia.telvoBex.settingpanel.admin.tools.ads;
using com.mivenia.telvoBex.validation;
using com.mivenia.settinginterface;
using com.mivenia.user;

namespace com.mivenia.telvoBex.settingpanel.options
{
    /// <summary>
    /// Active Directory Settings (Config settings for ADS Manager)
    /// </summary>
    public class DlgOptionAdsManager : SettingPanelBase
    {
        /// <summary>
        /// Singleton pattern: Set during construction
        /// </summary>
        private static DlgOptionAdsManager _instance = null;

        #region control variables

        /// <summary>
        /// Domain name for group managment
        /// </summary>
        [StringLength(255)]
        private XTextBox _txtDomain;


        #endregion

        /// <summary>
        /// Singleton pattern, may NOT be null!!!!
        /// </summary>
        public static DlgOptionAdsManager Instanz
        {
            // Other code reads the settings through this getter, so it tries to create the panel
            // on demand instead of returning nothing at once.
            get
            {
                if (_instance == null)
                {
                    // Preloads the panel under the name derived from this class's name; only the
                    // constructor assigns _instance, so the getter still returns null if
                    // preloading does not construct this class.
                    DlgCfgManager.Instanz.PreloadPanel(ConstantForClass(typeof(DlgOptionAdsManager).Name));
                }
                return _instance;
            }
        }

        /// <summary>
        /// Group attribut
        /// </summary>
        public static string Gruppenattribut
        {
            // Falls back to an empty string when no panel exists.
            get { return Instanz != null ? Instanz._txtGruppenattribut.Text : ""; }
        }

        /// <summary>
        /// Domain name
        /// </summary>
        public static string Domain
        {
            // Falls back to an empty string when no panel exists.
            get { return Instanz != null ? Instanz._txtDomain.Text : ""; }
        }

        /// <summary>
        /// Determines whether [Ads manager is master]. 
        /// if yes for all mivenia users will be updated/deleted permissions,
        /// generally this is good :-) but for ads_manager overtake it can be a 
        /// problem, because unmanaged users and groups will be deleted
        /// </summary>
        ///   <c>true</c> if [Ads manager is master]; otherwise, <c>false</c>.
        public static bool AdsManagerIstMaster
        {
            // Falls back to false when no panel exists, so the manager is not treated as master.
            get { return Instanz != null && Instanz._chkAdsManagerIstMaster.Checked; }
        }

        /// <summary>
        /// Determines whether [Ads manager is used].
        /// </summary>
        ///   <c>true</c> if [Ads manager is used]; otherwise, <c>false</c>.
        public static bool AdsManagerVerwenden
        {
            get { return Instanz != null && Instanz._chkAdsManagerVerwenden.Checked; }
        }

        /// <summary>
        /// Determines whether [Read ONLY access to the active directory].
        /// </summary>
        ///   <c>true</c> if [Read ONLY access to the active directory] is used; otherwise, <c>false</c>.
        public static bool ReadOnlyZugriffAufActiveDirectory
        {
            // Unlike the other flags, the fallback here is true: with no panel, access is treated
            // as read-only, matching the load default.
            get { return Instanz == null || Instanz._chkReadOnlyZugriffAufActiveDirectory.Checked; }
        }

        /// <summary>
        /// Error in der letzten Konfiguration des ADSManager
        /// </summary>
        public bool LastConfigurationAttempt
        {
            get { return _lastConfigurationAttempt; }
            // The setter also drives the warning label: false shows "ungültige Konfiguration",
            // true hides it.
            set
            {
                _lastConfigurationAttempt = value;
                _lblSettingInvalid.Visible = !value;
            }
        }
        /// <summary>
        /// Starts true so that the first save with the manager enabled is allowed to proceed.
        /// </summary>
        private bool _lastConfigurationAttempt = true;

    #region constructor

        public DlgOptionAdsManager()
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();
                // Registers the panel under its key with the current user of the configuration
                // manager; the controls must already exist from InitializeComponent.
                Init("Settings_mivenia_ADS_Manager", "mivenia-Classic", "AdsManager", DlgCfgManager.Instanz.CurrentUser);

                HelpTopic = "ads.htm";

                UpdateTooltips();

                // Editing any of these four fields can clear a failed-configuration state; the
                // enable checkbox is not hooked, so toggling it alone does not clear it.
                _txtDomain.TextChanged += AllowResaveAfterConfigurationErrors;
                _chkAdsManagerIstMaster.CheckedChanged += AllowResaveAfterConfigurationErrors;
                _chkReadOnlyZugriffAufActiveDirectory.CheckedChanged += AllowResaveAfterConfigurationErrors;
                _txtGruppenattribut.TextChanged += AllowResaveAfterConfigurationErrors;

                // Singleton pattern
                _instance = this;
            }
        }

        /// <summary>
        /// Resets the error state only when the base panel reports pending changes, so an event
        /// that leaves CountChanges at zero keeps saves blocked.
        /// </summary>
        private void AllowResaveAfterConfigurationErrors(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (CountChanges > 0)
                {
                    LastConfigurationAttempt = true;
                }
            }
        }


    #endregion

    #region SetttingPanelBase
        /// <summary>
        /// Neustart des Panels nach Interaktion durch User
        /// </summary>
        public override void ActivatePanel()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Base activation runs first, and the license and enabled states are refreshed on
                // top of it.
                base.ActivatePanel();
                _lblCurrentLicense.Text = DlgLicensesAds.Edition;

                // Only a superuser can open the license and tool panels or switch the manager on
                // or off.
                _lblLizenzAnzeigen.Enabled = User.IsSuperuser;
                _lblToolAnzeigen.Enabled = User.IsSuperuser;
                _chkAdsManagerVerwenden.Enabled = User.IsSuperuser;

                // Called directly because a loaded value equal to the current one raises no
                // CheckedChanged, which would leave the dependent fields' enabled state stale.
                ChkAdsManagerVerwendenCheckedChanged(this, null);
            }
        }

        /// <summary>
        /// Accept changes from the ui and write them to the classic.ini file (if no error in check)
        /// and update the running ADSManager
        /// </summary>
        public override void AcceptChanges()
        {
            // Shows a wait cursor and suspends the active configuration window for the whole save,
            // including the call to the running manager.
            using (LogManager.GetTracer(Logger))
            using (Suspender.ShowSandTimerAndSuspend(DlgCfgManager.ActiveWindow))
            {
                // While the manager is not in use, the settings are written without updating the
                // running manager.
                if (_chkAdsManagerVerwenden.Checked)
                {
                    // Trace: if the flag is true, the settings are saved and UpdateOptions decides
                    // the new flag. A false result shows the warning, the next accept skips saving
                    // and logs a warning, and editing a field with pending changes sets the flag
                    // back to true.
                    if (LastConfigurationAttempt)
                    {
                        base.AcceptChanges();
                        LastConfigurationAttempt = DlgAdsManager.Instanz.UpdateOptions();
                    }
                    else
                    {
                        Logger.WarnFormat("ADS Manager ist nicht korrekt initialisiert, darum wurden die Einstellungen nicht gespeichert.");
                    }
                }
                else
                {
                    // With the manager disabled, settings are saved without contacting the manager
                    // and LastConfigurationAttempt is left unchanged.
                    base.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Loads last saved entries
        /// </summary>
        public override void LoadSettingsFromDatabase(string user)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Load defaults: empty domain, group attribute "Info", manager not used, not
                // master, and read-only access on.
                SettingHelper.CfgUpdateControl(_txtDomain, string.Empty, user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtGruppenattribut, "Info", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkAdsManagerVerwenden, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkAdsManagerIstMaster, "false", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_chkReadOnlyZugriffAufActiveDirectory, "true", user, AppName, CompName);
            }
        }

        public override void CreateSnapShot(string user)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Every registration passes string.Empty as its value, unlike the load defaults,
                // together with a user-facing German description and the panel's user, DialogKey,
                // AppName and CompName.
                SettingRegistry.Instanz.Register(_txtDomain, string.Empty, SettingType.String,
                                             "Domain, der das Active Directory angeschlossen ist, dessen Benutzer gepflegt werden sollen", user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtGruppenattribut, string.Empty, SettingType.String,
                                             "Das Gruppenattribut (AD-Attribut) zur Ablage der mivenia-Signatur in den mivenia Verwaltungsgruppen.\n" +
                                             "Hier können Sie das Attribut Info verwenden oder ein eigenes (z.B. durch AD Schemaerweiterung)\n" +
                                             "definiertes Attribut eintragen.", user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkAdsManagerIstMaster, string.Empty, SettingType.Boolean,
                                             "Steuert die automatische Entfernung nicht mehr benötigter Berechtigungen in mivenia\n" +
                                             "Wenn aktiviert, werden alle mivenia Zugangsdaten von den Benutzern entfernt,\n" +
                                             "die sich nicht in den gewählten mivenia Verwaltungs-Gruppen befinden.", user, DialogKey, AppName,
                                             CompName);
                SettingRegistry.Instanz.Register(_chkAdsManagerVerwenden, string.Empty, SettingType.Boolean,
                                             "Wenn aktiviert, kann der ADS Manager verwendet werden.\n" +
                                             "Dann muss der ADS Manager aber auch korrekt konfiguriert werden,\n" +
                                             "solange deaktiviert, werden unvollständige / fehlerhafte Konfigurationen nicht moniert.", user,
                                             DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_chkReadOnlyZugriffAufActiveDirectory, string.Empty, SettingType.Boolean,
                                             "Hiermit kann sichergestellt werden, dass auf das AD nur lesend zugegriffen wird.\n" +
                                             "In dem Fall müssten die Verwaltungsgruppen mit Tools des AD selbst gepflegt werden.", user,
                                             DialogKey, AppName, CompName);
            }
        }

        /// <summary>
        /// To String
        /// </summary>
        /// <returns>String representation of this dialog</returns>
        public override string ToString()
        {
            // Fixed display name for this panel.
            return "Option ADS Manager";
        }
    #endregion

        /// <summary>
        /// Erklärung zu den Control Elementen werden in diese Funktion gelegt
        /// </summary>
        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Existing tooltips are cleared first, so repeated calls leave only these three
                // link tooltips.
                ClearToolTips();

                AdditionalToolTip(_lblLizenzAnzeigen, "Wechsel zum Dialog zum Editieren der " + Environment.NewLine + "Lizenzdaten für den ADS Manager");
                AdditionalToolTip(_llInitialPasswortWebuser, "Wechsel zur Konfiguration der Einstellungen des Webservers." + Environment.NewLine + "Hier kann die Sprache der Benutzerführung und das Initialpasswort " + Environment.NewLine + "für neue Webuser festgelegt werden.");
                AdditionalToolTip(_lblToolAnzeigen, "Wechsel zum mivenia ADS Manager");
            }
        }

        #region EventHandler

        /// <summary>
        /// Wechsel zum Dialog zum Editieren der Lizenzdaten für den ADS Manager
        /// </summary>
        private void LblLizenzAnzeigenLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Switches the configuration manager to the ADS license panel.
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanelBase.SettingPanel.Licenses_miveniaADS));
            }
        }

        /// <summary>
        /// Wechsel zur Konfiguration der Einstellungen des Webservers
        /// </summary>
        private void LlInitialPasswortWebuserLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Switches to the web server settings panel, where the initial password and
                // language for new web users are set.
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanelBase.SettingPanel.Settings_mivenia_WEB_Server));
            }
        }

        /// <summary>
        /// Wechsel zum mivenia ADS Manager
        /// </summary>
        private void LblToolAnzeigenLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Switches to the ADS manager tool panel.
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanelBase.SettingPanel.mivenia_adsmgr));
            }
        }

        private void ChkAdsManagerVerwendenCheckedChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The chained assignment enables the master flag, read-only flag, domain and group
                // attribute only while the manager is enabled; the enable checkbox itself is
                // governed by the superuser check.
                _chkAdsManagerIstMaster.Enabled =
                    _chkReadOnlyZugriffAufActiveDirectory.Enabled =
                    _txtDomain.Enabled = _txtGruppenattribut.Enabled = _chkAdsManagerVerwenden.Checked;
            }
        }


    #endregion

    #region Generated
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // Releases the designer component container, if one exists, before the base dispose.
      if( disposing && components != null )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
        {
            this._groupAll = new com.mivenia.framework.common.ui.XGroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._lblToolAnzeigen = new System.Windows.Forms.LinkLabel();
            this._groupLinkLizenz = new System.Windows.Forms.GroupBox();
            this._lblCurrentLicense = new System.Windows.Forms.Label();
            this._lblLizenzAnzeigen = new System.Windows.Forms.LinkLabel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this._chkAdsManagerVerwenden = new System.Windows.Forms.CheckBox();
            this._lblSettingInvalid = new System.Windows.Forms.Label();
            this._txtGruppenattribut = new com.mivenia.framework.common.ui.XTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this._llInitialPasswortWebuser = new System.Windows.Forms.LinkLabel();
            this.label2 = new System.Windows.Forms.Label();
            this._chkReadOnlyZugriffAufActiveDirectory = new System.Windows.Forms.CheckBox();
            this._chkAdsManagerIstMaster = new System.Windows.Forms.CheckBox();
            this._txtDomain = new com.mivenia.framework.common.ui.XTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this._groupAll.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this._groupLinkLizenz.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // _groupAll
            // 
            this._groupAll.Controls.Add(this.groupBox2);
            this._groupAll.Controls.Add(this._groupLinkLizenz);
            this._groupAll.Controls.Add(this.groupBox3);
            this._groupAll.Location = new System.Drawing.Point(0, 0);
            this._groupAll.MinimumSize = new System.Drawing.Size(524, 402);
            this._groupAll.Name = "_groupAll";
            this._groupAll.ParentForm = this;
            this._groupAll.Size = new System.Drawing.Size(524, 402);
            this._groupAll.TabIndex = 27;
            this._groupAll.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this._lblToolAnzeigen);
            this.groupBox2.Location = new System.Drawing.Point(12, 308);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(503, 78);
            this.groupBox2.TabIndex = 42;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Werkzeuge";
            // 
            // _lblToolAnzeigen
            // 
            this._lblToolAnzeigen.AutoSize = true;
            this._lblToolAnzeigen.Location = new System.Drawing.Point(18, 32);
            this._lblToolAnzeigen.Name = "_lblToolAnzeigen";
            this._lblToolAnzeigen.Size = new System.Drawing.Size(161, 13);
            this._lblToolAnzeigen.TabIndex = 37;
            this._lblToolAnzeigen.TabStop = true;
            this._lblToolAnzeigen.Text = "mivenia ADS Manager verwenden";
            this._lblToolAnzeigen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblToolAnzeigenLinkClicked);
            // 
            // _groupLinkLizenz
            // 
            this._groupLinkLizenz.Controls.Add(this._lblCurrentLicense);
            this._groupLinkLizenz.Controls.Add(this._lblLizenzAnzeigen);
            this._groupLinkLizenz.Location = new System.Drawing.Point(12, 224);
            this._groupLinkLizenz.Name = "_groupLinkLizenz";
            this._groupLinkLizenz.Size = new System.Drawing.Size(503, 78);
            this._groupLinkLizenz.TabIndex = 29;
            this._groupLinkLizenz.TabStop = false;
            this._groupLinkLizenz.Text = "Lizenz";
            // 
            // _lblCurrentLicense
            // 
            this._lblCurrentLicense.AutoSize = true;
            this._lblCurrentLicense.Location = new System.Drawing.Point(238, 36);
            this._lblCurrentLicense.Name = "_lblCurrentLicense";
            this._lblCurrentLicense.Size = new System.Drawing.Size(16, 13);
            this._lblCurrentLicense.TabIndex = 38;
            this._lblCurrentLicense.Text = "...";
            // 
            // _lblLizenzAnzeigen
            // 
            this._lblLizenzAnzeigen.AutoSize = true;
            this._lblLizenzAnzeigen.Location = new System.Drawing.Point(18, 36);
            this._lblLizenzAnzeigen.Name = "_lblLizenzAnzeigen";
            this._lblLizenzAnzeigen.Size = new System.Drawing.Size(191, 13);
            this._lblLizenzAnzeigen.TabIndex = 37;
            this._lblLizenzAnzeigen.TabStop = true;
            this._lblLizenzAnzeigen.Text = "mivenia ADS Manager Lizenz bearbeiten";
            this._lblLizenzAnzeigen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblLizenzAnzeigenLinkClicked);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this._chkAdsManagerVerwenden);
            this.groupBox3.Controls.Add(this._lblSettingInvalid);
            this.groupBox3.Controls.Add(this._txtGruppenattribut);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this._llInitialPasswortWebuser);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this._chkReadOnlyZugriffAufActiveDirectory);
            this.groupBox3.Controls.Add(this._chkAdsManagerIstMaster);
            this.groupBox3.Controls.Add(this._txtDomain);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new System.Drawing.Point(12, 19);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(503, 199);
            this.groupBox3.TabIndex = 27;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Allgemeine Einstellungen";
            // 
            // _chkAdsManagerVerwenden
            // 
            this._chkAdsManagerVerwenden.AutoSize = true;
            this._chkAdsManagerVerwenden.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkAdsManagerVerwenden.Location = new System.Drawing.Point(18, 24);
            this._chkAdsManagerVerwenden.Name = "_chkAdsManagerVerwenden";
            this._chkAdsManagerVerwenden.Size = new System.Drawing.Size(146, 17);
            this._chkAdsManagerVerwenden.TabIndex = 41;
            this._chkAdsManagerVerwenden.Text = "ADS Manager verwenden";
            this._chkAdsManagerVerwenden.UseVisualStyleBackColor = true;
            this._chkAdsManagerVerwenden.CheckedChanged += new System.EventHandler(this.ChkAdsManagerVerwendenCheckedChanged);
            // 
            // _lblSettingInvalid
            // 
            this._lblSettingInvalid.BackColor = System.Drawing.SystemColors.Info;
            this._lblSettingInvalid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblSettingInvalid.Location = new System.Drawing.Point(284, 118);
            this._lblSettingInvalid.Name = "_lblSettingInvalid";
            this._lblSettingInvalid.Size = new System.Drawing.Size(195, 38);
            this._lblSettingInvalid.TabIndex = 40;
            this._lblSettingInvalid.Text = "ungültige Konfiguration: bitte anpassen und erneut speichern!";
            this._lblSettingInvalid.Visible = false;
            // 
            // _txtGruppenattribut
            // 
            this._txtGruppenattribut.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtGruppenattribut.ElementName = null;
            this._txtGruppenattribut.Label = this.label3;
            this._txtGruppenattribut.Location = new System.Drawing.Point(109, 80);
            this._txtGruppenattribut.Name = "_txtGruppenattribut";
            this._txtGruppenattribut.Separator = ' ';
            this._txtGruppenattribut.ShortcutsEnabled = false;
            this._txtGruppenattribut.Size = new System.Drawing.Size(376, 13);
            this._txtGruppenattribut.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 13);
            this.label3.TabIndex = 39;
            this.label3.Text = "Gruppenattribut";
            // 
            // _llInitialPasswortWebuser
            // 
            this._llInitialPasswortWebuser.AutoSize = true;
            this._llInitialPasswortWebuser.Location = new System.Drawing.Point(161, 170);
            this._llInitialPasswortWebuser.Name = "_llInitialPasswortWebuser";
            this._llInitialPasswortWebuser.Size = new System.Drawing.Size(260, 13);
            this._llInitialPasswortWebuser.TabIndex = 38;
            this._llInitialPasswortWebuser.TabStop = true;
            this._llInitialPasswortWebuser.Text = "Initial-Passwort und Sprache für neuen User festlegen";
            this._llInitialPasswortWebuser.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlInitialPasswortWebuserLinkClicked);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 170);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(140, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Initialpasswort für Webuser: ";
            // 
            // _chkReadOnlyZugriffAufActiveDirectory
            // 
            this._chkReadOnlyZugriffAufActiveDirectory.AutoSize = true;
            this._chkReadOnlyZugriffAufActiveDirectory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkReadOnlyZugriffAufActiveDirectory.Location = new System.Drawing.Point(18, 139);
            this._chkReadOnlyZugriffAufActiveDirectory.Name = "_chkReadOnlyZugriffAufActiveDirectory";
            this._chkReadOnlyZugriffAufActiveDirectory.Size = new System.Drawing.Size(202, 17);
            this._chkReadOnlyZugriffAufActiveDirectory.TabIndex = 5;
            this._chkReadOnlyZugriffAufActiveDirectory.Text = "Read Only Zugriff auf Active Directory";
            this._chkReadOnlyZugriffAufActiveDirectory.UseVisualStyleBackColor = true;
            // 
            // _chkAdsManagerIstMaster
            // 
            this._chkAdsManagerIstMaster.AutoSize = true;
            this._chkAdsManagerIstMaster.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkAdsManagerIstMaster.Location = new System.Drawing.Point(18, 116);
            this._chkAdsManagerIstMaster.Name = "_chkAdsManagerIstMaster";
            this._chkAdsManagerIstMaster.Size = new System.Drawing.Size(138, 17);
            this._chkAdsManagerIstMaster.TabIndex = 4;
            this._chkAdsManagerIstMaster.Text = "ADS Manager ist Master";
            this._chkAdsManagerIstMaster.UseVisualStyleBackColor = true;
            // 
            // _txtDomain
            // 
            this._txtDomain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtDomain.ElementName = null;
            this._txtDomain.Label = this.label1;
            this._txtDomain.Location = new System.Drawing.Point(109, 58);
            this._txtDomain.Name = "_txtDomain";
            this._txtDomain.Separator = ' ';
            this._txtDomain.ShortcutsEnabled = false;
            this._txtDomain.Size = new System.Drawing.Size(376, 13);
            this._txtDomain.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Domain";
            // 
            // DlgOptionAdsManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(536, 414);
            this.Controls.Add(this._groupAll);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgOptionAdsManager";
            this.Text = "dlgOption1";
            this._groupAll.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this._groupLinkLizenz.ResumeLayout(false);
            this._groupLinkLizenz.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Logger for this class
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgOptionAdsManager));
        /// <summary>
        /// Checked in Dispose before the container is released.
        /// </summary>
        private IContainer components;
        private XGroupBox _groupAll;
        private GroupBox groupBox3;
        private Label label1;
        private CheckBox _chkReadOnlyZugriffAufActiveDirectory;
        private CheckBox _chkAdsManagerIstMaster;
        private GroupBox _groupLinkLizenz;
        private LinkLabel _lblLizenzAnzeigen;
        private LinkLabel _llInitialPasswortWebuser;
        private Label label2;
        private Label label3;
        private XTextBox _txtGruppenattribut;
        private GroupBox groupBox2;
        private LinkLabel _lblToolAnzeigen;
        /// <summary>
        /// Filled with the ADS license edition each time the panel is activated.
        /// </summary>
        private Label _lblCurrentLicense;
        /// <summary>
        /// Visible only while LastConfigurationAttempt is false.
        /// </summary>
        private Label _lblSettingInvalid;
        /// <summary>
        /// Its checked state decides whether the other general settings are editable and whether
        /// saving involves the running manager.
        /// </summary>
        private CheckBox _chkAdsManagerVerwenden;
    #endregion
    }
}

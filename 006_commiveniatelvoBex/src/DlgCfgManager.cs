/*
 * Implements the main settings window of the configuration manager: a WinForms form that shows
 * setting panels next to a navigation tree and a status bar, and holds static state for the whole
 * application. Stored preferences and license data go through Properties.Settings.Default. Their
 * getters fall back to defaults, and their setters save at once and show failures in a message
 * box. Authenticate connects to the database and sets the static login, logged-on user and
 * superuser flags. The license methods work out an edition string that feeds the status bar and
 * Core's license flags. The constructor wires the form events and publishes the form as Instanz,
 * which several static setters rely on; the change counters add up values over the set of opened
 * panels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.core.permission;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.commondialog;
using com.mivenia.telvoBex.setting;
using com.mivenia.telvoBex.settingpanel;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.settinginterface;
using com.mivenia.user;

namespace com.mivenia.telvoBex
{
    /// <summary>
    /// Hauptdialog für den telvoBex-Manager
    /// </summary>
    public partial class DlgCfgManager : Form
    {
        /// <summary>
        /// The logger of the class.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgCfgManager));
        /// <summary>
        /// Dieser HeartBeat testet, ob die Serviceverbindung noch aktiv ist,
        /// denn es kann sein, dass der Agent den Server getrennt hat,
        /// weil telvoBex eine Pause verursacht hat.
        /// </summary>
        private readonly System.Windows.Forms.Timer _azureHeartBeat = new System.Windows.Forms.Timer();
        /// <summary>
        /// Das Tree mit der Navigation für die Konfiguration 
        /// </summary>
        private readonly TreeView _treeSettingsOriginal = new TreeView();
        /// <summary>
        /// Für dynamische Setting-Dialoge müssen hier Argumente übergeben werden,
        /// die sie für die TreeView in der Hauptanwendung eindeutig identifizieren.
        /// </summary>
        private readonly Dictionary<int, string> _additionalParameters = new Dictionary<int, string>();
        /// <summary>
        /// Die aktuell von allen Dialogen im Clipboard abgelegten Settings.
        /// </summary>
        private readonly Dictionary<string, object> _mapSettings = new Dictionary<string, object>();
        /// <summary>
        /// Liste der Benutzer, deren Settings dieser Dialog verändert
        /// </summary>
        private readonly List<string> _destinationUsers = new List<string>();
        private TreeNode _nodeExpanded;
        /// <summary>
        /// Kapselt die Anzeige von ProgressMessages
        /// </summary>
        private ProgressMessageContext _progressMessageContext;
        /// <summary>
        /// Dialog zum Anzeigen der Splash-Info
        /// </summary>
        private DlgSplash _splashDialog;
        /// <summary>
        /// Set of the already opened panels.
        /// </summary>
        private readonly HashSet<SettingPanelBase> _openedPanels = new HashSet<SettingPanelBase>();
        /// <summary>
        /// Der Manager zur Anzeige des Toolltips.
        /// </summary>
        private readonly ToolTip _formToolTip = new ToolTip();
        /// <summary>
        /// Der beim Start anzuzeigende Setting-Dialog.
        /// </summary>
        private string _initialSettingPanel;
        /// <summary>
        /// Mivenia internal user administration mode
        /// </summary>
        private const string LabelAdminMode = "Administrator";
        /// <summary>
        /// Classic user administration mode
        /// </summary>
        private const string LabelUserMode = "Anwender";
        private const string FileNameSuppressedMessages = "telvoBexSuppressedMessages";
        /// <summary>
        /// Anzahl der bereits evtl. angezeigten Validierungsmeldungen.
        /// </summary>
        private int _countSuppressedMessages;
        /// <summary>
        /// Wenn gesetzt, wird der Superuser-Status des angemeldeten Benutzers ignoriert.
        /// </summary>
        private static bool _shouldIgnoreSuperuser;
        /// <summary>
        /// Der aktuell von telvoBex abgefragte user.
        /// </summary>
        private static string _loggedOnUser;
        /// <summary>
        /// An dieser Stelle sind die Konstanten für dynamische Dialoge eingetragen.
        /// </summary>
        private static readonly string[] _settingPanelConstantsTable = new[]
                                                                           {
                                                                               "Cockpit_Overview",
                                                                               "Cockpit_Overview",
                                                                               "Settings_miveniaClassic_Pfade",
                                                                               "Settings_miveniaClassic_Protokolle",
                                                                               "Settings_miveniaClassic_FileManager",
                                                                               "Settings_miveniaClassic_Datenschutzdialog",
                                                                               "Settings_mivenia_ADS_Manager",
                                                                               "mivenia_thesaurus",
                                                                               "mivenia_filemgr",
                                                                               "mivenia_transfer",
                                                                               "Settings_miveniaClassic_Dubletten",
                                                                               "Settings_miveniaClassic_Allgemein",
                                                                               "mivenia_db_check",
                                                                               "mivenia_Sichtbarkeitsgruppen",
                                                                               "mivenia_ServiceManager",
                                                                               "mivenia_dsgvo",
                                                                               "mivenia_video",
                                                                               "mivenia_query",
                                                                               "mivenia_Links",
                                                                               "mivenia_UserManagement",
                                                                               "Settings_miveniaClassic_Autotagging",
                                                                               "mivenia_Backup",
                                                                               "mivenia_audit",
                                                                               "mivenia_radiussearch"
                                                                           };
        /// <summary>
        /// Der Wert für die Verbindung zum Suchmasken-Dialog.
        /// </summary>
        private static bool _gotoDialog;
        /// <summary>
        /// The container for the components.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Gibt an, ob der Benutzer alle Einstellungen validieren und speichern muss.
        /// </summary>
        public static Boolean UserMustSaveSettings { get; set; }
        /// <summary>
        /// Das aktive Fenster oder, falls keines aktiv ist, der Hauptdialog.
        /// </summary>
        public static Form ActiveWindow => ActiveForm ?? Instanz;
        /// <summary>
        /// True, wenn in den geöffneten Dialogen ungespeicherte Änderungen vorliegen.
        /// </summary>
        public bool UnsavedChanges => CountAllChanges != 0;
        /// <summary>
        /// The count of the settings in the Clipboard.
        /// </summary>
        private int CountSettingsInClipboard => _mapSettings.Count > 0 ? _mapSettings.Count / 2 : 0;
        /// <summary>
        /// Total of CountChanges over every opened panel; UnsavedChanges is true whenever this is
        /// non-zero. The loop runs over a ToList copy, so a panel added to or removed from
        /// _openedPanels while counting cannot break the enumeration.
        /// </summary>
        private int CountAllChanges
        {
            get
            {
                var count = 0;
                //manage concurrency
                foreach (var panel in _openedPanels.ToList())
                {
                    count += panel.CountChanges;
                }
                return count;
            }
        }
        /// <summary>
        /// Counts panels, not settings: with three opened panels holding 3, 0 and 2 changes, this
        /// returns 2 while CountAllChanges returns 5.
        /// </summary>
        private int CountChangedDialogs
        {
            get
            {
                var count = 0;
                //manage concurrency
                foreach (var panel in _openedPanels.ToList())
                {
                    if (panel.CountChanges > 0)
                    {
                        count++;
                    }
                }
                return count;
            }
        }
        /// <summary>
        /// Number of distinct panels opened so far; since _openedPanels is a HashSet, opening the
        /// same panel instance twice still counts once.
        /// </summary>
        private int CountDialogs => _openedPanels.Count;
        /// <summary>
        /// Sum of CountSettings over a snapshot of the opened panels, so the total grows as more
        /// panels are opened.
        /// </summary>
        private int CountSettings
        {
            get
            {
                var count = 0;
                //manage concurrency
                foreach (var panel in _openedPanels.ToList())
                {
                    count += panel.CountSettings;
                }
                return count;
            }
        }
        /// <summary>
        /// Sum of CountProtected over the opened panels; ProgressMessage uses it to decide whether
        /// the lock label is shown.
        /// </summary>
        private int CountAllProtectedSettings
        {
            get
            {
                var count = 0;
                //manage concurrency
                foreach (var panel in _openedPanels.ToList())
                {
                    count += panel.CountProtected;
                }
                return count;
            }
        }
        /// <summary>
        /// Setting a non-empty message hides the edition, scope-user, change-count, settings-count
        /// and lock labels so that the message has the status bar to itself. Setting null or an
        /// empty string brings them back.
        /// </summary>
        protected string ProgressMessage
        {
            get { return _tsProgressMessage.Text; }
            set
            {
                _tsProgressMessage.Text = value;
                // On an empty message the change and lock labels are not simply shown again: they
                // only appear when CountAllChanges or CountAllProtectedSettings is above zero.
                if (string.IsNullOrEmpty(value))
                {
                    _tsCurrentScopeUser.Visible = true;
                    _tsAllChangedSettings.Visible = CountAllChanges > 0;
                    _tsAllSettingsCount.Visible = true;
                    _tsLock.Visible = CountAllProtectedSettings > 0;
                    _tsEdition.Visible = true;
                }
                else
                {
                    _tsEdition.Visible = false;
                    _tsCurrentScopeUser.Visible = false;
                    _tsAllChangedSettings.Visible = false;
                    _tsAllSettingsCount.Visible = false;
                    _tsLock.Visible = false;
                }
                // Refresh repaints the status bar at once instead of waiting for the message loop,
                // so the text shows even while the UI thread is busy; under an attached debugger
                // the repaint is skipped.
                if (!Debugger.IsAttached)
                {
                    _statusBar.Refresh();
                }
            }
        }
        /// <summary>
        /// Read from the application settings; any exception on reading yields false. The setter
        /// saves at once and shows failures through ShowErrorMessageMissingConfigFile instead of
        /// throwing. FilterUsers, HighlightChanges and HighlightProtection follow the same pattern.
        /// </summary>
        public static bool DeleteLogfilesAtStart
        {
            get
            {
                try
                {
                    return Properties.Settings.Default.DeleteLogfilesAtStart;
                }
                catch
                {
                    //beim ersten mal noch nicht vorhanden... 
                    return false;
                }
            }
            set
            {
                try
                {
                    Properties.Settings.Default.DeleteLogfilesAtStart = value;
                    Properties.Settings.Default.Save();
                }
                catch (Exception e)
                {
                    ShowErrorMessageMissingConfigFile(e.Message);
                }
            }
        }
        /// <summary>
        /// Same read/save pattern as DeleteLogfilesAtStart. The setter also switches the two update
        /// labels so that exactly one is visible: true shows the multi-user label and hides the
        /// single-user one.
        /// </summary>
        public static bool MultiUserUpdate
        {
            get
            {
                try
                {
                    return Properties.Settings.Default.MultiUserUpdate;
                }
                catch
                {
                    //beim ersten mal noch nicht vorhanden... 
                    return false;
                }
            }
            set
            {
                try
                {
                    // Goes through Instanz, which the constructor assigns, so the setter has to be
                    // used after the main dialog exists; otherwise the exception lands in the
                    // error message box and nothing is saved.
                    Instanz._tsSingleUserUpdate.Visible = !value;
                    Instanz._tsMultiUserUpdate.Visible = value;
                    Properties.Settings.Default.MultiUserUpdate = value;
                    Properties.Settings.Default.Save();
                }
                catch (Exception e)
                {
                    ShowErrorMessageMissingConfigFile(e.Message);
                }
            }
        }
        public static bool FilterUsers
        {
            get
            {
                try
                {
                    return Properties.Settings.Default.FilterUsers;
                }
                catch
                {
                    //beim ersten mal noch nicht vorhanden... 
                    return false;
                }
            }
            set
            {
                try
                {
                    Properties.Settings.Default.FilterUsers = value;
                    Properties.Settings.Default.Save();
                }
                catch (Exception e)
                {
                    ShowErrorMessageMissingConfigFile(e.Message);
                }
            }
        }
        /// <summary>
        /// The getter falls back to "informationen" when the setting cannot be read. The setter
        /// saves the German level name first and then turns it into a log level for the logger
        /// hierarchy.
        /// </summary>
        public static string DiagnoseLevel
        {
            get
            {
                try
                {
                    return Properties.Settings.Default.Diagnoselevel;
                }
                catch
                {
                    //beim ersten mal noch nicht vorhanden... 
                    return "informationen";
                }
            }
            set
            {
                try
                {
                    Properties.Settings.Default.Diagnoselevel = value;
                    Properties.Settings.Default.Save();
                    // Fallback for a value that matches no case: the level stays ERROR and
                    // IsTraceEnabled keeps its previous state.
                    var level = "ERROR";
                    // Matching ignores case, so "Tracing" becomes "tracing", which turns tracing
                    // on and sets DEBUG. "aus" and "fehler" both give ERROR, "warnungen" gives
                    // WARN and "informationen" gives INFO.
                    switch (value.ToLower())
                    {
                        case "aus":
                            LogManager.IsTraceEnabled = false;
                            level = "ERROR";
                            break;
                        case "fehler":
                            LogManager.IsTraceEnabled = false;
                            level = "ERROR";
                            break;
                        case "warnungen":
                            LogManager.IsTraceEnabled = false;
                            level = "WARN";
                            break;
                        case "informationen":
                            LogManager.IsTraceEnabled = false;
                            level = "INFO";
                            break;
                        case "tracing":
                            LogManager.IsTraceEnabled = true;
                            level = "DEBUG";
                            break;
                    }
                    // The level applies to the whole "com.mivenia" logger hierarchy and is stored
                    // so it survives a restart.
                    LogManager.ConfigureLogger("com.mivenia", level);
                    LogManager.StoreLogSettings();
                }
                catch (Exception e)
                {
                    ShowErrorMessageMissingConfigFile(e.Message);
                }
            }
        }
        public static bool HighlightChanges
        {
            get
            {
                try
                {
                    return Properties.Settings.Default.HighlightChanges;
                }
                catch
                {
                    //beim ersten mal noch nicht vorhanden... 
                    return false;
                }
            }
            set
            {
                try
                {
                    Properties.Settings.Default.HighlightChanges = value;
                    Properties.Settings.Default.Save();
                }
                catch (Exception e)
                {
                    ShowErrorMessageMissingConfigFile(e.Message);
                }
            }
        }
        public static bool HighlightProtection
        {
            get
            {
                try
                {
                    return Properties.Settings.Default.HighlightProtection;
                }
                catch
                {
                    //beim ersten mal noch nicht vorhanden... 
                    return false;
                }
            }
            set
            {
                try
                {
                    Properties.Settings.Default.HighlightProtection = value;
                    Properties.Settings.Default.Save();
                }
                catch (Exception e)
                {
                    ShowErrorMessageMissingConfigFile(e.Message);
                }
            }
        }
        /// <summary>
        /// Formats the exception text for the message box and writes the unchanged message to the
        /// error log.
        /// </summary>
        private static void ShowErrorMessageMissingConfigFile(string message)
        {
            using (LogManager.GetTracer(Logger))
            {
                var detailInfo = string.Empty;
                //Kann das in eine neue Zeile umgebrochen werden?
                if (message.Length > 80 && message.Contains(":"))
                {
                    var tokens = message.Split(':');
                    foreach (var token in tokens)
                    {
                        detailInfo += Environment.NewLine + token + ":";
                    }
                }
                else
                {
                    detailInfo = Environment.NewLine + message;
                }
                XMessageBox.Show(@"Problem beim Zugriff auf eine Konfigurationsdatei" + detailInfo, @"Fehlende Datei");
                Logger.Error("Fehler beim Zugriff auf die Configdatei: " + message);
            }
        }
        /// <summary>
        /// Returns "Community Edition" unless Core.CheckLicense accepts all eight values. An
        /// accepted license whose nummer ends in "7" (for example "1047") is "Enterprise Edition";
        /// any other accepted nummer (for example "1048") is "Professional Edition".
        /// </summary>
        public static string GetLicense(string appName, string vorname, string name, string nummer, string k1, string k2, string k3, string k4)
        {
            using (LogManager.GetTracer(Logger))
            {
                var edition = "Community Edition";
                if (Core.CheckLicense(appName, vorname, name, nummer, k1, k2, k3, k4))
                {
                    edition = nummer.EndsWith("7") ? "Enterprise Edition" : "Professional Edition";
                }
                return edition;
            }
        }
        /// <summary>
        /// Builds the edition from the credentials stored under "mivenia-CFG-Manager" and saves it,
        /// which also updates the edition label and Core.AppLicenseAvailable through the
        /// PropertiesLizenzEdition setter. Missing or malformed credentials leave "Community
        /// Edition".
        /// </summary>
        private static void TryCfgLicense()
        {
            using (LogManager.GetTracer(Logger))
            {
                //telvoBex-Lizenz immer separat prüfen
                var edition = "Community Edition";
                var cred = Core.GetCredentials("mivenia-CFG-Manager");
                // Only whether credentials exist is logged; their content is replaced by "***".
                Logger.InfoFormat("Credentials gelesen: '{0}", string.IsNullOrEmpty(cred) ? string.Empty : "***");
                if (!string.IsNullOrEmpty(cred))
                {
                    var tok = cred.Split('#');
                    // Exactly seven '#'-separated fields are needed: first name, name, number,
                    // then four key parts, e.g. "a#b#c#d#e#f#g". Six or eight fields skip the
                    // check entirely.
                    if (tok.Length == 7)
                    {
                        edition = GetLicense("mivenia-CFG-Manager", tok[0], tok[1], tok[2], tok[3], tok[4], tok[5], tok[6]);
                        // Only the four key parts are stored, joined with '-': fields d, e, f, g
                        // give "d-e-f-g". The name and number fields are passed to the check but
                        // not saved here.
                        PropertiesLizenzUserLizenz = tok[3] + "-" + tok[4] + "-" + tok[5] + "-" + tok[6];
                    }
                }
                PropertiesLizenzEdition = edition;
                // The name and number in this log line come from the stored settings, not from the
                // credentials just read, and the key itself is masked.
                Logger.InfoFormat("{0} - Lizenznehmer: {1} {2} Kundenummer: {3} Freischaltcode: {4}", PropertiesLizenzEdition, PropertiesLizenzUserVorname, PropertiesLizenzUserName, PropertiesLizenzUserKundenummer, string.IsNullOrEmpty(PropertiesLizenzUserLizenz) ? string.Empty : "***");
            }
        }
        /// <summary>
        /// Check telvoBex license as delivered
        /// </summary>
        private void LicenseCheck()
        {
            // Order matters: TryCfgLicense saves the edition first, so the label and
            // UpdateCoreLicense both see the freshly computed value.
            using (LogManager.GetTracer(Logger))
            {
                TryCfgLicense();
                _tsEdition.Text = PropertiesLizenzEdition;
                UpdateCoreLicense();
            }
        }
        /// <summary>
        /// Valid mivenia license has been gathered from license cfgs - some server functions directly call Core...
        /// </summary>
        public void UpdateLicense()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Takes the edition from DlgLicensesCfg.Edition instead of the stored credentials,
                // then refreshes the label and the Core and Permission license values in the same
                // way as LicenseCheck.
                PropertiesLizenzEdition = com.mivenia.telvoBex.settingpanel.admin.licenses.DlgLicensesCfg.Edition;
                Instanz._tsEdition.Text = PropertiesLizenzEdition;
                UpdateCoreLicense();
            }
        }
        private static void UpdateCoreLicense()
        {
            using (LogManager.GetTracer(Logger))
            {
                //wichtig für update miveniaFileManager
                Core.AppLicenseAvailable = PropertiesLizenzEdition.Equals("Enterprise Edition") || PropertiesLizenzEdition.Equals("Professional Edition") || PropertiesLizenzEdition.Equals("Webserver System");
                // The app and autotagging permission licenses are copied from their own license
                // dialogs, apart from the edition computed in this class.
                Permission.AppLicense = settingpanel.admin.licenses.DlgLicensesApp.Edition;
                Permission.TaggingLicense = settingpanel.admin.licenses.DlgLicensesAutotagging.Edition;
            }
        }
        /// <summary>
        /// Same read/save pattern as the other settings properties, with an empty string when the
        /// value cannot be read; PropertiesLizenzUserName, PropertiesLizenzUserKundenummer and
        /// PropertiesLizenzUserLizenz work the same way.
        /// </summary>
        public static string PropertiesLizenzUserVorname
        {
            get
            {
                try
                {
                    return Properties.Settings.Default.LizenzUserVorname;
                }
                catch
                {
                    //beim ersten mal noch nicht vorhanden... 
                    return string.Empty;
                }
            }
            set
            {
                try
                {
                    Properties.Settings.Default.LizenzUserVorname = value;
                    Properties.Settings.Default.Save();
                }
                catch (Exception e)
                {
                    ShowErrorMessageMissingConfigFile(e.Message);
                }
            }
        }
        public static string PropertiesLizenzUserName
        {
            get
            {
                try
                {
                    return Properties.Settings.Default.LizenzUserName;
                }
                catch
                {
                    //beim ersten mal noch nicht vorhanden... 
                    return string.Empty;
                }
            }
            set
            {
                try
                {
                    Properties.Settings.Default.LizenzUserName = value;
                    Properties.Settings.Default.Save();
                }
                catch (Exception e)
                {
                    ShowErrorMessageMissingConfigFile(e.Message);
                }
            }
        }
        public static string PropertiesLizenzUserKundenummer
        {
            get
            {
                try
                {
                    return Properties.Settings.Default.LizenzUserKundenummer;
                }
                catch
                {
                    //beim ersten mal noch nicht vorhanden... 
                    return string.Empty;
                }
            }
            set
            {
                try
                {
                    Properties.Settings.Default.LizenzUserKundenummer = value;
                    Properties.Settings.Default.Save();
                }
                catch (Exception e)
                {
                    ShowErrorMessageMissingConfigFile(e.Message);
                }
            }
        }
        public static string PropertiesLizenzUserLizenz
        {
            get
            {
                try
                {
                    return Properties.Settings.Default.LizenzUserLizenz;
                }
                catch
                {
                    //beim ersten mal noch nicht vorhanden... 
                    return string.Empty;
                }
            }
            set
            {
                try
                {
                    Properties.Settings.Default.LizenzUserLizenz = value;
                    Properties.Settings.Default.Save();
                }
                catch (Exception e)
                {
                    ShowErrorMessageMissingConfigFile(e.Message);
                }
            }
        }
        /// <summary>
        /// Reading falls back to an empty string; writing saves the edition and then applies it to
        /// the status bar and to Core.
        /// </summary>
        public static string PropertiesLizenzEdition
        {
            get
            {
                try
                {
                    return Properties.Settings.Default.LizenzEdition;
                }
                catch
                {
                    //beim ersten mal noch nicht vorhanden... 
                    return string.Empty;
                }
            }
            set
            {
                try
                {
                    Properties.Settings.Default.LizenzEdition = value;
                    Properties.Settings.Default.Save();
                    // Uses Instanz, so setting the edition before the dialog is constructed ends
                    // in the config-file error message after the value has already been saved.
                    Instanz._tsEdition.Text = PropertiesLizenzEdition;
                    //für Core relevante LIzenzklassen immer mit setzen:
                    Core.AppLicenseAvailable = value.Equals("Enterprise Edition") || value.Equals("Professional Edition") || value.Equals("Webserver System");
                }
                catch (Exception e)
                {
                    ShowErrorMessageMissingConfigFile(e.Message);
                }
            }
        }
        /// <summary>
        /// UserLogin and UserPassword are filled by Authenticate; IsAuthenticated is reset to false
        /// at the start of each Authenticate call.
        /// </summary>
        public static string UserLogin { get; set; } = string.Empty;
        public static string UserPassword { get; set; } = string.Empty;
        public static bool IsAuthenticated { get; set; }
        /// <summary>
        /// The getter reports false whenever _shouldIgnoreSuperuser is set, even if
        /// User.IsSuperuser is true. The setter writes to User.IsSuperuser regardless of that flag.
        /// </summary>
        public static bool IsSuperuser
        {
            get { return !_shouldIgnoreSuperuser && User.IsSuperuser; }
            set { User.IsSuperuser = value; }
        }
        /// <summary>
        /// Reset destination user to the logged in user
        /// </summary>
        public void ResetDestinationUser()
        {
            // The login is uppercased to match the stored destination names, e.g. "meier" becomes
            // "MEIER". If that is already the only destination user, SwitchToUser is skipped.
            using (LogManager.GetTracer(Logger))
            {
                var user = UserLogin.ToUpper();
                // With several destination users the getter returns a summary such as "2 user...",
                // which never equals a login, so the reset always goes through in that case.
                if (DestinationUser == user)
                {
                    return;
                }
                DestinationUser = user;
                SwitchToUser(DestinationUser);
            }
        }
        /// <summary>
        /// Reset destination user because runtime context changed
        /// </summary>
        public void ResetDestinationUser(string user)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Unlike the parameterless overload there is no early return: the destination is
                // stored uppercased and SwitchToUser always runs, with the user string as passed
                // in.
                DestinationUser = user.ToUpper();
                SwitchToUser(user);
            }
        }
        /// <summary>
        /// Reset destination users because runtime context changed
        /// </summary>
        public void ResetDestinationUsers(IEnumerable<string> users)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Only replaces the destination list and the toolbar label; SwitchToUser is not
                // called here.
                DestinationUsers = users;
            }
        }
        /// <summary>
        /// The getter gives the single user name for one entry, a summary like "3 user..." for
        /// three entries, and logs an error and returns "unbekannt." for an empty list. The setter
        /// replaces the whole list with one entry.
        /// </summary>
        private string DestinationUser
        {
            get
            {
                //only called if _destinationUsers.Count >= 1
                if (_destinationUsers.Count == 1)
                {
                    return _destinationUsers[0];
                }
                if (CountDestinationUsers > 1)
                {
                    return CountDestinationUsers + " user...";
                }
                //we should never reach this
                Logger.ErrorFormat("Zu verwendende Destination User sind noch nicht gewählt.");
                return "unbekannt.";
            }
            set
            {
                //here we handle single assignment
                DestinationUsers = new[] { value };
            }
        }
        /// <summary>
        /// The getter yields lazily from the live list, so changing the destinations while a caller
        /// is still enumerating makes the enumeration throw.
        /// </summary>
        public IEnumerable<string> DestinationUsers
        {
            get
            {
                foreach (var user in _destinationUsers)
                {
                    yield return user;
                }
            }
            private set
            {
                // The list is cleared before value is enumerated, so value must not be a lazy view
                // of this same list. { "meier", "schulz" } is stored as "MEIER", "SCHULZ" and sets
                // the label to "2 user...".
                _destinationUsers.Clear();
                foreach (var user in value)
                {
                    _destinationUsers.Add(user.ToUpper());
                }
                _tsCurrentUser.Text = DestinationUser;
            }
        }
        private int CountDestinationUsers => _destinationUsers.Count;
        public static string LoggedOnUser
        {
            get { return _loggedOnUser; }
            // Writes both the static field and User.LoggedOnUser, so both always hold the same
            // value.
            set { User.LoggedOnUser = _loggedOnUser = value; }
        }
        public static bool IsIntegrated { get; set; }

        /// <summary>
        /// Leaves IsAuthenticated true only after a successful database connection. An empty login
        /// or password, an incompatible program version and wrong credentials each show a message
        /// and return with it false.
        /// </summary>
        public static void Authenticate(String user, String pass)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The login is kept as returned by WithoutDomain; the logged-on user is derived
                // from it later, trimmed and uppercased.
                UserLogin = user.WithoutDomain();
                UserPassword = pass;
                IsAuthenticated = false;
                if (!string.IsNullOrEmpty(UserLogin) && !string.IsNullOrEmpty(UserPassword))
                {
                    try
                    {
                        //mivenia Diagnose Ausgabe
                        string message;
                        //Wenn telvoBex zu neu für mivenia ist, wird der Login verweigert.
                        if (!Core.IsCompatibleVersion(out message))
                        {
                            XMessageBox.Show("mivenia muss mindestens in Version " + Core.MindestProgrammVersion + " installiert sein." + Environment.NewLine + Environment.NewLine + "Zur Nutzung von " + Core.telvoBexLongName + " ist mivenia in der Version " + Environment.NewLine
                                                            + Core.MindestProgrammVersion +
                                                            " oder höher erforderlich." + Environment.NewLine + Environment.NewLine +
                                                            "Bitte installieren Sie die passende Programmversion und versuchen es erneut.", "Inkompatible mivenia Version", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            IsAuthenticated = false;
                            return;
                        }
                        //Das Passwort muss in der Datenbankverbindung korrekt escapet werden
                        var password = UserPassword.IsEscaped() ? UserPassword.Escape(true) : UserPassword;
                        if (Core.ConnectToDb(UserLogin, password))
                        {
                            IsAuthenticated = true;
                            //Nach Authentifizierung den logged on user speichern, damit er verwendet werden kann
                            LoggedOnUser = UserLogin.Trim().ToUpper();
                            //Authentifizierter Superuser?
                            IsSuperuser = Core.IsCurrentUserSuperUser;
                        }
                        else
                        {
                            // Only the user name is logged; the password is always written as
                            // "***".
                            Logger.Warn("Kennung und/oder Passwort falsch user: " + user + " pass: ***");
                            XMessageBox.Show("Kennung und/oder Passwort falsch", "mivenia Anmeldung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The error is logged and an inner exception's message is shown, then the
                        // exception is rethrown so that the caller sees the failure;
                        // IsAuthenticated stays false.
                        Logger.Error(ex.Message);
                        if (ex.InnerException != null)
                        {
                            XMessageBox.Show(ex.InnerException.Message);
                        }
                        throw;
                    }
                }
                else
                {
                    Logger.Warn("Kennung und Passwort des mivenia Admins benötigt - user: " + user + " pass: ***");
                    XMessageBox.Show("Kennung und Passwort des mivenia Admins benötigt.", "mivenia Anmeldung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
        public DlgCfgManager()
        {
            // InitializeComponent has to run before the handlers are attached, because
            // _treeSettings and _tsToggleAdmin are created there. Instanz and
            // SettingPanelBase.MainDialog are set last, and the static setters that use Instanz
            // work only after that.
            using (LogManager.GetTracer(Logger))
            {
                ShowSplash = true;
                InitializeComponent();
                LogManager.TraceEnabledChanged += LogManagerTraceEnabledChanged;
                LogManager.HealthChanged += LogManagerOnHealthChanged;
                Core.SettingRegistry = setting.SettingRegistry.Instanz;
                _treeSettings.AfterExpand += AutoArrangeTree;
                _treeSettings.AfterSelect += AutoArrangeTree;
                Load += OnLoad;
                Closing += OnClosing;
                _tsToggleAdmin.Click += TsToggleAdminClick;
                _tsToggleAdmin.MouseDown += OnTsToggleAdminMouseDown;
                // KeyPreview lets the form's KeyDown handler see key presses before the focused
                // control does.
                KeyPreview = true;
                KeyDown += OnKeyDown;
                Shown += OnShown;
                SizeChanged += OnSizeChanged;
                SettingPanelBase.MainDialog = this;
                Instanz = this;
            }
        }
        /// <summary>
        /// Acts as a one-time hook: the handler removes itself first, so later resizes do nothing.
        /// </summary>
        private void OnSizeChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                SizeChanged -= OnSizeChanged;
                // When a full re-save is required, the user is told, every setting is saved, and
                // then the flag for the logged-on user is cleared in Core so the forced save is
                // not asked for again.
                if (UserMustSaveSettings)
                {
                    XMessageBox.Show("Ihre mivenia-Konfiguration wurde von einem Administrator" + Environment.NewLine +
                                     "oder durch das Einspielen eines Datenbank-Backups verändert" + Environment.NewLine +
                                     "oder es wurden bei Programmstart fehlerhafte Einstellungen erkannt." + Environment.NewLine + Environment.NewLine +
                                     "Darum müssen jetzt alle Einstellungen validiert und" + Environment.NewLine +
                                     "auftretende ggf. Unstimmigkeiten korrigiert und gespeichert werden." + Environment.NewLine + Environment.NewLine +
                                     "Bei OK startet diese Validierung.", "Anpassung der Einstellungen", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    SaveAll();
                    Core.MarkUserSettingChanged(User.LoggedOnUser, false);
                }
                // Without an initial panel there is nothing more to do. Otherwise the panel is
                // opened unless a spotlight search is in progress.
                if (string.IsNullOrEmpty(_initialSettingPanel))
                {
                    return;
                }
                if (!setting.Setting.IsSpotlightInProgress)
                {
                    GotoDialog(_initialSettingPanel, -1);
                }
            }
        }
        /// <summary>
        /// Passes straight through to Form.Text; because it is sealed, derived classes cannot
        /// override it.
        /// </summary>
        public sealed override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }
        /// <summary>
        /// True when CfgGetString returns anything other than an empty string for the
        /// "_txtPapierkorb" value under "mivenia-Classic"/"Pfade" for the current login.
        /// </summary>
        public bool UserDataExists => Core.CfgGetString(UserLogin, "mivenia-Classic", "Pfade", "_txtPapierkorb") != string.Empty;
        #region windows form designer generated functions
        /// <summary>
        /// These controls are created and laid out by InitializeComponent; the properties and
        /// handlers above use them, so they must not be touched before the constructor has called
        /// it.
        /// </summary>
        private SplitContainer _splitcontainer;
        private TreeView _treeSettings;
        private ImageList lstImages;
        private SplitContainer _splitDialog;
        private Label _lblDialogCaption;
        private StatusStrip _statusBar;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private XToolStripStatusLabel _tsDiagnoseError;
        private XToolStripStatusLabel _tsDiagnoseWarning;
        private XToolStripStatusLabel _tsDiagnose;
        private XToolStripStatusLabel _btnEditMessages;
        private ToolStripStatusLabel _tsConnection;
        private ToolStripStatusLabel _tsSpacer;
        private XToolStripStatusLabel _tsUserMode;
        private SplitContainer splitContainer1;
        private FramelessImageButton _btnPanelSetDefaults;
        private FramelessImageButton _btnPanelUndo;
        private XToolStripStatusLabel _tsAllChangedSettings;
        private LinkLabel _llPanelEditDetails;
        private Label _lblPanelCountChanges;
        private XToolStripStatusLabel _tsLock;
        private XToolStripStatusLabel _tsAllSettingsCount;
        private FramelessImageButton _btnPanelSave;
        private FramelessImageButton _btnPanelSaveAs;
        private ToolStrip _toolStrip;
        private ToolStripButton _tsGlobalHelp;
        private ToolStripButton _tsLoadSettings;
        private ToolStripButton _tsGlobalSave;
        private ToolStripButton _tsGlobalSaveAs;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel toolStripLabel1;
        private ToolStripLabel _tsCurrentUser;
        private ToolStripButton _tsExitApp;
        private ToolStripButton _tsGlobalUndo;
        private ToolStripLabel _tsSpace;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton _tsGlobalCopyChanges;
        private ToolStripButton _tsGlobalPaste;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton _tsGlobalCopyAll;
        private XToolStripStatusLabel _tsCurrentScopeUser;
        private ToolStripButton _tsShowUnusualSettings;
        private FramelessImageButton _btnPanelPaste;
        private FramelessImageButton _btnPanelCopyChanges;
        private FramelessImageButton _btnPanelCopyAll;
        private ToolStripButton _tsGlobalCopyClear;
        private ToolStripButton _tsGlobalClipboardShow;
        private ToolStripButton _tsGlobalPasteAllUsers;
        private ToolStripButton _tsPrevDialog;
        private ToolStripButton _tsHome;
        private ToolStripButton _tsNextDialog;
        private ToolStripSeparator toolStripSeparator5;
        /// <summary>
        /// MultiUserUpdate keeps these two labels mutually exclusive: exactly one of them is
        /// visible after each set.
        /// </summary>
        private XToolStripStatusLabel _tsSingleUserUpdate;
        private XToolStripStatusLabel _tsMultiUserUpdate;
        private XToolStripStatusLabel _tsStateOK;
        private XToolStripDropDownButton _tsStateWarning;
        private ToolStripMenuItem _tsDeleteWarnings;
        private ToolStripMenuItem _tsWarningGotoDiagnose;
        private ToolStripMenuItem _tsShowWarnings;
        private XToolStripDropDownButton _tsStateError;
        private ToolStripMenuItem _tsShowErrors;
        private ToolStripMenuItem _tsErrorGotoDiagnose;
        private ToolStripMenuItem _tsDeleteErrors;
        private ToolStripStatusLabel _tsSpacer2;
        /// <summary>
        /// Holds the text of ProgressMessage; while it is non-empty the neighbouring status labels
        /// are hidden.
        /// </summary>
        private ToolStripStatusLabel _tsProgressMessage;
        private ToolStripButton _tsToggleAdmin;
        /// <summary>
        /// Shows the current edition; LicenseCheck, UpdateLicense and the PropertiesLizenzEdition
        /// setter all write to it.
        /// </summary>
        private XToolStripStatusLabel _tsEdition;
        private ToolStripButton _tsLookupObjects;
        private ToolStripButton _tsGlobalFindSetting;
        private FramelessImageButton _btnPanelLockSettings;
        #endregion
    }
}

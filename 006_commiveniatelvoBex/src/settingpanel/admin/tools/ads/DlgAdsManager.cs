/*
 * Lets an administrator pick management groups from the directory, read the permission signature
 * stored on each group, and turn the groups' members into Classic and Web users with matching
 * permissions, optionally deleting users no selected group covers. On the UI thread,
 * CheckConsistent and CheckSettings gate the tools, ReadAllMiveniaGroups fills the list, and the
 * sync link starts a BackgroundWorker whose SynchWork runs SynchronizeAds. That worker reads the
 * selection back through properties that marshal to the UI thread, fills the counters and user
 * sets, and SynchCompleted turns them into a summary. Configuration problems collect in one static
 * list that the tip button shows. SynchronizeAds stops the heartbeat and SynchCompleted restarts
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.core.permission;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.settingpanel.options;
using com.mivenia.settinginterface;
using Control = System.Windows.Forms.Control;
using System.Configuration;
using com.mivenia.telvoBex.settingpanel.admin.licenses;
using com.mivenia.telvoBex.settingpanel.admin.tools.ads.dialog;
using Suspender=com.mivenia.framework.common.ui.Suspender;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.ads
{
    /// <summary>
    /// Zum Synchronisieren von mivenia Classic und mivenia Web User und mivenia Rechte mit den Active Directory
    /// </summary>
    public partial class DlgAdsManager : SettingPanelBase
    {
        /// <summary>
        /// Shared by every instance and by the static helpers, so static methods such as
        /// CheckSettings and LogConfiguration can trace and log without an instance.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgAdsManager));

        #region ListMissingInput
        /// <summary>
        /// Static list of problem texts for the tip dialog. CheckSettings clears it on each run,
        /// while CheckConsistent and HandleLogProblems only append, and AddMissingInput keeps each
        /// text at most once.
        /// </summary>
        private static readonly List<string> _lstMissingInput = new List<string>(); 
        #endregion

        #region MemberVariables

        #region Lists
        /// <summary>
        /// Buffer that GetSelectedManagementGroups fills on the UI thread so the worker thread can
        /// read the selected group names after the marshalled call returns.
        /// </summary>
        private readonly List<string> _lstSelectedManagementGroups = new List<string>();
        /// <summary>
        /// Buffer that GetSelecteSelectedLogins fills on the UI thread with the distinct logins of
        /// the selected groups, for reading on the worker thread.
        /// </summary>
        private readonly List<string> _lstSelectedLogins = new List<string>();

        /// <summary>
        /// Classic-user counters, reset at the start of SynchronizeAds and read by SynchCompleted
        /// for the summary. Problems count failed creations and failed deletions.
        /// </summary>
        private int _countClassicUsersCreated;
        private int _countClassicUsersDeleted;
        private int _countClassicUsersModified;
        private int _countClassicUsersProblems;

        /// <summary>
        /// Web-user counters. Like the Classic ones, SynchronizeAds resets and fills them, and
        /// SynchCompleted reports them after the run.
        /// </summary>
        private int _countWebUsersCreated;
        private int _countWebUsersDeleted;
        private int _countWebUsersModified;
        private int _countWebUsersProblems;

        /// <summary>
        /// Number of selected groups examined, and how many of them were skipped because their
        /// signature could not be read or was not valid.
        /// </summary>
        private int _countGroups;
        private int _countGroupsFailed;

        #endregion

        #region Globals
        /// <summary>
        /// Set by the constructor, so the most recently built panel is the one that Instanz
        /// returns.
        /// </summary>
        private static DlgAdsManager _instance;
        /// <summary>
        /// Runs SynchronizeAds off the UI thread. OnLoad wires its events and enables cancellation
        /// and progress reporting before any run can start.
        /// </summary>
        private readonly BackgroundWorker _workerThreadSynch = new BackgroundWorker();
        /// <summary>
        /// Set to true by SynchronizeAds when the licence check rejects the run. SynchCompleted
        /// then skips the user refresh and the summary box.
        /// </summary>
        private bool _synchWasCancelled;
        /// <summary>
        /// Backing field for TippVisible, which also shows or hides the tip button.
        /// </summary>
        private bool _tippVisible;

        #region MapMiveniaWebuser2GroupPermission
        /// <summary>
        /// Maps each login to the combined signature of every valid group it belongs to. Lookups
        /// ignore case, so "jdoe" and "JDOE" share one entry.
        /// </summary>
        private readonly Dictionary<string, string> _mapUser2Signature
            = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase); 
        #endregion

        #region HashSet Users
        /// <summary>
        /// Logins known as Web users during a run: existing ones found while collecting, plus those
        /// created in the run. In master mode, Web users missing from this set are deleted.
        /// </summary>
        private readonly HashSet<string> _setWebUser
            = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Upper-cased logins that exist or were created as Classic users. Master mode deletes
        /// Classic users not in this set, apart from the schema user.
        /// </summary>
        private readonly HashSet<string> _setClassicUser
            = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Every non-empty login in a valid group. Its count is checked against the licence limit
        /// and shown in the summary as the number of directory persons examined.
        /// </summary>
        private readonly HashSet<string> _setUsers
            = new HashSet<string>(StringComparer.OrdinalIgnoreCase); 
        #endregion
        #endregion

        #endregion

        #region Init
        /// <summary>
        /// Builds the controls, registers the panel under its keys and help topic, and hooks Load,
        /// KeyDown and Shown. The heavier setup waits for those events.
        /// </summary>
        public DlgAdsManager()
        {

            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();
                // User is static, so the current user taken from the config manager is shared by
                // all instances.
                User = DlgCfgManager.Instanz.CurrentUser;

                Init("mivenia_adsmgr", "mivenia-Classic", "AdsManager", User);
                HelpTopic = "ads.htm";
                Load += OnLoad;
                KeyDown += OnKeyDown;
                Shown += OnShown;
                // Registers this object as the singleton that the static Instanz returns.
                _instance = this;
            }
        }

        /// <summary>
        /// Sets up the sync worker. Each handler is removed before it is added, so a second Load
        /// does not attach it twice and run a handler twice per event.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Cancellation must be enabled, or CancelAsync from the cancel button throws
                // instead of setting CancellationPending.
                _workerThreadSynch.WorkerSupportsCancellation = true;
                // Must be on before SynchronizeAds calls ReportProgress, which otherwise throws.
                _workerThreadSynch.WorkerReportsProgress = true;
                _workerThreadSynch.RunWorkerCompleted -= SynchCompleted;
                _workerThreadSynch.RunWorkerCompleted += SynchCompleted;
                _workerThreadSynch.DoWork -= SynchWork;
                _workerThreadSynch.DoWork += SynchWork;
                _workerThreadSynch.ProgressChanged -= SynchProgressChanged;
                _workerThreadSynch.ProgressChanged += SynchProgressChanged;
            }
        }

        /// <summary>
        /// Appends a problem text unless the same text is already listed, so repeated checks do not
        /// grow the tip list.
        /// </summary>
        private static void AddMissingInput(string input)
        {
            if (!_lstMissingInput.Contains(input))
            {
                _lstMissingInput.Add(input);
            }
        }


        /// <summary>
        /// Turns a tagged log message into the description line. The first four characters are
        /// dropped for a tagged message, so "[E] Domain missing" shows as "Fehler: Domain missing".
        /// Errors and warnings are also added to the tip list, info lines are shown untagged, and
        /// untagged text is shown as it is.
        /// </summary>
        private void HandleLogProblems(string message)
        {
            if (message.StartsWith("[E]"))
            {
                Description = "Fehler: " + message.Substring(4);
                AddMissingInput(message.Substring(4));
            }
            else
            {
                if (message.StartsWith("[W]"))
                {
                    Description = "Warnung: " + message.Substring(4);
                    AddMissingInput(message.Substring(4));
                }
                else
                {
                    if (message.StartsWith("[I]"))
                    {
                        Description = message.Substring(4);
                    }
                    else
                    {
                        Description = message;
                    }
                }
            }
        }


        /// <summary>
        /// Left empty: this panel keeps no values of its own in the registry. Its settings come
        /// from the options and licence panels.
        /// </summary>
        public override void UpdateFromRegistry()
        {
        }
        #endregion

        #region SynchCompleted
        /// <summary>
        /// Runs once the worker finishes, on the thread that started it, so the controls can be
        /// touched directly. It hides the progress controls, builds the summary from the counters
        /// and sets, and shows either the error or the summary.
        /// </summary>
        private void SynchCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _tsCancel.Visible = false;
                _tsProgress.Visible = false;
                // Resetting the bar here means the next run starts from zero, because
                // SynchProgressChanged never writes zero itself.
                _tsProgress.Value = 0;

                // Placeholders 0-2 hold groups, failed groups and distinct persons, 3-5 the
                // Classic created/modified/deleted counts, and 6-8 the same for Web users. For
                // example, 2 groups with 1 failing and 5 logins gives "2 ... 1 ohne gültige
                // Signatur ... 5 unterschiedliche Personen".
                string statisticMessage =
                    string.Format("Es wurden {0} Verwaltungsgruppen analysiert, davon waren {1} ohne gültige Signatur."
                                  + Environment.NewLine + "Bei der Verarbeitung wurden {2} unterschiedliche " +
                                  "Personen aus dem ADS betrachtet."
                                  + Environment.NewLine + Environment.NewLine
                                  + "mivenia Classic Benutzer" + Environment.NewLine + " {3}  erzeugt"
                                  + Environment.NewLine + " {4}  Rechte angepasst"
                                  + Environment.NewLine + " {5}  gelöscht" + Environment.NewLine +
                                  Environment.NewLine
                                  + "mivenia Web Benutzer" + Environment.NewLine + " {6}  erzeugt"
                                  + Environment.NewLine + " {7}  Rechte angepasst"
                                  + Environment.NewLine + " {8}  gelöscht",
                                  _countGroups, _countGroupsFailed, _setUsers.Count,
                                  _countClassicUsersCreated, _countClassicUsersModified, _countClassicUsersDeleted,
                                  _countWebUsersCreated, _countWebUsersModified, _countWebUsersDeleted);

                // Problem lines are added only when there were problems. The first one added is
                // preceded by a blank line.
                if (_countClassicUsersProblems>0 )
                {
                    statisticMessage += Environment.NewLine  + Environment.NewLine +
                                        string.Format("{0}  Probleme mit Classic Users", _countClassicUsersProblems);
                }

                if (_countWebUsersProblems>0)
                {
                    // When no Classic problem line was added, the extra newline keeps the Web
                    // problem line separated from the table by a blank line as well.
                    if (_countClassicUsersProblems==0)
                    {
                        statisticMessage += Environment.NewLine;
                    }
                    statisticMessage += Environment.NewLine + 
                         string.Format("{0}  Probleme mit Web Users", _countWebUsersProblems);
                }

                // A worker exception is reported instead of the summary, and the counters then
                // show only partial progress.
                if (e.Error != null)
                {
                    Logger.ErrorFormat("Die ADS Synchronisierung ist mit einem Fehler abgebrochen: {0}", e.Error);
                    XMessageBox.Show("Die ADS Synchronisierung ist mit einem Fehler abgebrochen:"
                                     + Environment.NewLine + Environment.NewLine
                                     + e.Error.Message, "Protokoll", MessageBoxButtons.OK,
                                     MessageBoxIcon.Asterisk);
                }
                else if (!_synchWasCancelled)
                {
                    // The user management panel is refreshed only after a run that passed the
                    // licence check, because only such a run can have created or deleted users.
                    DlgUserManagement.Instanz.UpdateUsers();
                    XMessageBox.Show("Zusammenfassung der ADS Synchronisierung"
                                     + Environment.NewLine + Environment.NewLine
                                     + statisticMessage, "Protokoll", MessageBoxButtons.OK,
                                     MessageBoxIcon.Asterisk, false);
                }

                // The statistics are refreshed in every outcome. The heartbeat is restarted here
                // because SynchronizeAds stopped it at the start of the run.
                ShowMiveniaStatistics();
                DlgCfgManager.Instanz.StartHeartbeat();
            }
        }
        #endregion


        /// <summary>
        /// Opens the ADS Manager options panel through the config manager instead of editing
        /// settings here.
        /// </summary>
        public void EditOptions()
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Settings_mivenia_ADS_Manager), -1);
            }
        }

        #region SynchWork
        /// <summary>
        /// Worker-thread entry point. Everything SynchronizeAds touches in the UI must go through
        /// the marshalling properties and setters.
        /// </summary>
        private void SynchWork(object sender, DoWorkEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                SynchronizeAds();
            }
        }
        #endregion

        #region SynchProgressChanged
        /// <summary>
        /// Raised on the UI thread. Values outside 1..100 are ignored, so the computed percentage
        /// never pushes the bar out of its default 0..100 range.
        /// </summary>
        private void SynchProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage <= 100 && e.ProgressPercentage > 0)
            {
                _tsProgress.Value = e.ProgressPercentage;
            }
        }
        #endregion 

        #region ActivatePanel
        /// <summary>
        /// Refreshes the display each time the panel becomes active. The cheap
        /// CheckConsistent(false) covers only permission and activation, without contacting the
        /// directory, and an inconsistent state ends the refresh early.
        /// </summary>
        public override void ActivatePanel()
        {
            using (LogManager.GetTracer(Logger))
            {
                base.ActivatePanel();
                // Domain comes from the options panel. The window caption reads it back from
                // _txtDomain, so it is copied in before UpdateWindowCaption runs.
                _txtDomain.Text = Domain;
                _tsEdition.Text = Edition;
                UpdateWindowCaption();

                if (!CheckConsistent(false))
                {
                    // CheckConsistent sets TippVisible whenever it fails, so the text points the
                    // user to the tip button.
                    if (TippVisible)
                    {
                        Description = "Synchronisieren Sie Anwender und Benutzergruppen im Active Directory mit mivenia"
                                      + Environment.NewLine
                                      + "Beheben Sie die Konfigurationsprobleme (Klick auf Tipps)";
                    }
                    return;
                }

                Description = "Synchronisieren Sie Anwender und Benutzergruppen im Active Directory mit mivenia"
                              + Environment.NewLine
                              + "Aktualisieren Sie die Anzeige um alle Gruppen zu sehen (Klick auf Neu-Laden)";
                // Statistics, enabling and tooltips are refreshed only when the configuration
                // passed the check.
                ShowMiveniaStatistics();
                UpdateEnabling();
                UpdateTooltips();
            }
        }
        #endregion

        #region Membervariables

        #region HashSet Users
        #endregion

        /// <summary>
        /// Static access to the panel. When none has been built yet, it asks the config manager to
        /// preload the panel by its class constant, expecting the constructor to fill _instance. If
        /// no instance is built, null is returned.
        /// </summary>
        public static DlgAdsManager Instanz
        {
            get
            {
                if (_instance == null)
                {
                    DlgCfgManager.Instanz.PreloadPanel(ConstantForClass(typeof(DlgAdsManager).Name));
                }
                return _instance;
            }
        }

        /// <summary>
        /// Static login of the acting user, set in the constructor and passed to Init.
        /// </summary>
        public static string User { get; set; }
        #endregion

        #region Properties
        /// <summary>
        /// Read from the shared network monitor each time it is used. CheckSettings fails first on
        /// this value.
        /// </summary>
        public static bool IsOnline
        {
            get { return NetworkConnectionAvailability.Instanz.IsOnline; }
        }

        /// <summary>
        /// Options are read on every access, not cached, so changes made in the options panel take
        /// effect on the next check or run.
        /// </summary>
        public static bool AdsIsMaster
        {
            get { return DlgOptionAdsManager.AdsManagerIstMaster; }
        }

        /// <summary>
        /// In read-only mode UpdateEnabling blocks group editing and shows the signature link,
        /// because signatures must then be entered in the directory by hand.
        /// </summary>
        public static bool AdIsReadOnly
        {
            get { return DlgOptionAdsManager.ReadOnlyZugriffAufActiveDirectory; }
        }

        /// <summary>
        /// The configured domain. _txtDomain keeps a copy of it, which the AdsManager calls and the
        /// caption use.
        /// </summary>
        public static string Domain
        {
            get { return DlgOptionAdsManager.Domain; }
        }

        /// <summary>
        /// Name of the directory attribute that holds each group's signature. CheckSettings accepts
        /// any non-empty name but warns when it is not "info".
        /// </summary>
        public static string Gruppenattribut
        {
            get { return DlgOptionAdsManager.Gruppenattribut; }
        }

        /// <summary>
        /// Initial password for Web users created during a sync. CheckSettings rejects an empty
        /// value.
        /// </summary>
        public static string DefaultPasswordWebuser
        {
            get { return DlgOptionWebserver.InitialPasswortWebuser; }
        }

        /// <summary>
        /// Language name from the webserver options, turned into a code by DefaultLanguage.
        /// </summary>
        public static string DefaultSpracheWebuser
        {
            get { return DlgOptionWebserver.SpracheNeuerWebuser; }
        }

        /// <summary>
        /// Licence holder details are used only in the configuration log.
        /// </summary>
        public static string LizenznehmerVorname
        {
            get { return DlgLicensesAds.LizenznehmerVorname; }
        }

        public static string LizenznehmerName
        {
            get { return DlgLicensesAds.LizenznehmerName; }
        }

        public static string Kundenummer
        {
            get { return DlgLicensesAds.Kundennummer; }
        }

        /// <summary>
        /// Edition text decides the licence limits in CheckLicensedFunctions and whether persons
        /// may be imported. It must match the edition strings used there exactly.
        /// </summary>
        public static string Edition
        {
            get { return DlgLicensesAds.Edition; }
        }

        /// <summary>
        /// Reading gives the label text directly. Writing goes through SetDescription, so the
        /// worker thread can set it as well.
        /// </summary>
        public string Description
        {
            get { return lblDescription.Text; }
            set { SetDescription(value); }
        }

        /// <summary>
        /// When called off the UI thread, it re-posts itself to the label's thread and waits on
        /// EndInvoke, so the caller blocks until the text is set. On the UI thread it writes
        /// directly.
        /// </summary>
        private void SetDescription(string s)
        {
            if (lblDescription.InvokeRequired)
            {
                var updateUiDelegate = new UpdateUiDelegateString(SetDescription);
                IAsyncResult result = lblDescription.BeginInvoke(updateUiDelegate, s);
                lblDescription.EndInvoke(result);
            }
            else
            {
                lblDescription.Text = s;
            }
        }

        /// <summary>
        /// Header has no thread marshalling, so it must only be set from the UI thread.
        /// </summary>
        public string Header
        {
            get { return lblHeader.Text; }
            set { lblHeader.Text = value; }
        }

        /// <summary>
        /// Delegate types used to re-post work to the UI thread: no arguments for the selection
        /// snapshots, a string for the description, a bool for online state changes.
        /// </summary>
        private delegate void UpdateUiDelegate();

        private delegate void UpdateUiDelegateString(string s);

        private delegate void UpdateUiDelegateBool(bool b);
        #endregion

        #region OnShown
        /// <summary>
        /// Subscribes to online-state changes only after the form is shown, so the handler can
        /// already touch the controls.
        /// </summary>
        private void OnShown(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                NetworkConnectionAvailability.Instanz.OnlineStateChangedEvent += OnOnlineStateChanged;
                UpdateWindowCaption();
            }
        }
        #endregion

        #region UpdateWindowCaption
        /// <summary>
        /// An empty domain label means no domain is configured, and the caption says "not
        /// connected". UpdateTooltips overwrites the header, so this must run after it.
        /// </summary>
        private void UpdateWindowCaption()
        {
            using (LogManager.GetTracer(Logger))
            {
                Header = (string.IsNullOrEmpty(_txtDomain.Text)) ?
                    "ADS Manager - nicht verbunden" : "ADS Manager";
            }
        }
        #endregion
        #region ShowMiveniaStatistics
        /// <summary>
        /// Shows current counts of Classic users, Web users, visibility groups, permissions and
        /// persons. The numbers are padded to width 10 and the labels use Courier New, so the
        /// counts line up as columns.
        /// </summary>
        private void ShowMiveniaStatistics()
        {
            using (LogManager.GetTracer(Logger))
            {
                _lblCountMiveniaClassicUser.Text = 
                    String.Format("{0} mivenia Classic User", StringTools.FormatNumberStringPadRight(Core.ClassicUsers.Count(),10));
                _lblCountMiveniaWebUser.Text = 
                    String.Format("{0} mivenia Web User", StringTools.FormatNumberStringPadRight(Core.WebUsers.Count(),10));
                _lblCountMiveniaVisibilityGroups.Text = 
                    String.Format("{0} mivenia Sichtbarkeitsgruppen", StringTools.FormatNumberStringPadRight(Core.VisibilityGroups.Count(),10));
                _lblCountMiveniaPermissions.Text = 
                    String.Format("{0} mivenia Rechte", StringTools.FormatNumberStringPadRight(Permission.Permissions.Count(), 10));
                _lblCountMiveniaClassicPersons.Text =
                    String.Format("{0} mivenia Personen", StringTools.FormatNumberStringPadRight(Core.Persons.Count(), 10));
            }
        }
        #endregion

        #region ShowSettingsNeeded
        /// <summary>
        /// Puts the problem in the description, explains it in a message box, opens the options
        /// panel and refreshes the caption for any domain change.
        /// </summary>
        private void ShowSettingsNeeded()
        {
            using (LogManager.GetTracer(Logger))
            {
                Description = "Zur Verwendung von mivenia ADS Manager müssen Einstellungen vorgenommen werden.";
                XMessageBox.Show("Zur Verwendung von mivenia ADS Manager müssen Einstellungen vorgenommen werden."
                                 + Environment.NewLine + Environment.NewLine
                                 + "Es wird nun der Einstellungsdialog geöffnet."
                                 + Environment.NewLine
                                 + "Bitte geben Sie die erforderlichen Daten ein und versuchen es erneut.",
                                 "Konfiguration unvollständig", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                EditSettings();
                UpdateWindowCaption();
            }
        }
        #endregion


        #region OnOnlineStateChanged
        /// <summary>
        /// Network monitor callback, which may arrive on another thread. It re-invokes itself on
        /// the UI thread and waits for that call. Going offline prompts for settings, while coming
        /// online re-validates, re-checks with directory access, and reloads the groups on success.
        /// </summary>
        private void OnOnlineStateChanged(bool bIsOnline)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_txtDomain.InvokeRequired)
                {
                    IAsyncResult result = _txtDomain.BeginInvoke(new UpdateUiDelegateBool(OnOnlineStateChanged), bIsOnline);
                    _txtDomain.EndInvoke(result);
                }
                else
                {
                    Logger.InfoFormat("Verbindungsstatus: {0}",
                        bIsOnline ? "verbunden" : "nicht verbunden" );

                    if (!bIsOnline)
                    {
                        ShowSettingsNeeded();
                    }
                    else
                    {
                        // Validation runs first and clears the tip list. The intensive check then
                        // adds directory and connection problems to the fresh list.
                        if (ValidateAndLogConfiguration() && CheckConsistent(true))
                        {
                            ReadAllMiveniaGroups();
                            UpdateEnabling();
                        }
                        else
                        {
                            ShowSettingsNeeded();
                        }
                        // Edition, tooltips and caption are refreshed on both branches, in this
                        // order, because UpdateTooltips resets the header that UpdateWindowCaption
                        // then sets.
                        _tsEdition.Text = Edition;
                        UpdateTooltips();
                        UpdateWindowCaption();
                    }
                }
            }
        }
        #endregion

        #region CheckSettings
        /// <summary>
        /// Checks the preconditions in order (network, domain present, domain valid, attribute
        /// present, password present) and returns false at the first failure, leaving exactly one
        /// entry in the cleared tip list. For example, an empty domain while online adds "Es wurde
        /// kein Domain-Name angegeben" and skips the later checks. Message boxes appear only when
        /// showMessages is true.
        /// </summary>
        public static bool CheckSettings(bool showMessages, string domain,
                                         string signatureGroupAttribute, string defaultPasswordWebuser)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Clearing first means the tip list afterwards reflects only this run. Entries
                // added earlier by CheckConsistent are dropped.
                _lstMissingInput.Clear();
                if (!IsOnline)
                {
                    if (showMessages)
                    {
                        XMessageBox.Show("mivenia ADS Manager ist nicht im LAN."
                                         + Environment.NewLine
                                         + Environment.NewLine
                                         + "Bitte prüfen Sie die Internet-Einstellungen und versuchen es erneut.",
                                         "Konfiguration", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    AddMissingInput("mivenia ADS Manager ist nicht im Netzwerk");
                    return false;
                }


                if (String.IsNullOrEmpty(domain))
                {
                    if (showMessages)
                    {
                        XMessageBox.Show("Der Domain-Name wurde noch nicht angegeben."
                                         + Environment.NewLine
                                         + Environment.NewLine
                                         +
                                         "Bitte geben Sie einen gültigen Domain-Namen ein und versuchen es erneut.",
                                         "Konfiguration", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    AddMissingInput("Es wurde kein Domain-Name angegeben");
                    
                    return false;
                }


                // Asks AdsManager to verify the domain. Its LatestResultMessage carries the reason
                // shown to the user.
                if (!AdsManager.CheckDomain(domain))
                {
                    if (showMessages)
                    {
                        XMessageBox.Show("Der Domain-Name ist nicht korrekt:" + Environment.NewLine
                                         + "Fehler: " + AdsManager.LatestResultMessage
                                         + Environment.NewLine
                                         + Environment.NewLine
                                         +
                                         "Bitte geben Sie einen gültigen Domain-Namen ein und versuchen es erneut.",
                                         "Konfiguration", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    AddMissingInput(string.Format("Die Domain {0} ist ungültig.", domain));
                    return false;
                }


                if (String.IsNullOrEmpty(signatureGroupAttribute))
                {
                    if (showMessages)
                    {
                        XMessageBox.Show(
                            "Das Attribut zur Speicherung der mivenia-Signatur in Gruppen wurde nicht angegeben."
                            + Environment.NewLine
                            + Environment.NewLine
                            + "Bitte geben Sie einen gültigen Attributnamen ein oder verwenden Sie" +
                            Environment.NewLine
                            + "die Standardeinstellung <info> und versuchen es erneut.",
                            "Konfiguration", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    AddMissingInput("Es wurde kein Signatur-Attribut angegeben.");
                    return false;
                }

                // Any attribute other than "info" (compared without case) only triggers a warning
                // box. It neither fails the check nor adds a tip entry.
                if (!signatureGroupAttribute.Equals("info", StringComparison.OrdinalIgnoreCase))
                {
                    if (showMessages)
                    {
                        XMessageBox.Show(
                            "Das Attribut zur Speicherung der mivenia-Signatur wurde geändert."
                            + Environment.NewLine
                            + Environment.NewLine
                            + "Standardmäßig wird das Feld Info (Anmerkung) unterstützt." + Environment.NewLine
                            + "Bitte nutzen Sie die Standardeinstellung oder stellen Sie sicher, dass" +
                            Environment.NewLine
                            + "das von Ihnen angegbene Attribut '" + signatureGroupAttribute +
                            "' zur Speichernug der Signatur " + Environment.NewLine
                            + "genutzt werden kann und versuchen es anschließend erneut.",
                            "Konfiguration", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }


                if (String.IsNullOrEmpty(defaultPasswordWebuser))
                {
                    if (showMessages)
                    {
                        XMessageBox.Show(
                            "Es wurde noch kein Initialpasswort für neue Webuser angegeben."
                            + Environment.NewLine
                            + Environment.NewLine
                            + "Bitte geben Sie ein Initialpasswort ein und versuchen es erneut.", "Konfiguration",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    AddMissingInput("Es wurde kein Initialpasswort für neue Webuser angegeben.");
                    return false;
                }

                return true;
            }
        }
        #endregion


        /// <summary>
        /// Runs CheckSettings silently. On failure it shows the tip button so the user can read the
        /// collected problem, and on success it writes the configuration to the log.
        /// </summary>
        public bool ValidateAndLogConfiguration()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!CheckSettings(false, Domain, Gruppenattribut, DefaultPasswordWebuser))
                {
                    TippVisible = true;
                    return false;
                }

                LogConfiguration();
            }
            return true;
        }

        /// <summary>
        /// Logs the effective configuration. The Web-user password is logged only as set or not
        /// set, never as its value.
        /// </summary>
        public static void LogConfiguration()
        {
            using (LogManager.GetTracer(Logger))
            {
                Logger.InfoFormat("Einstellung Domain: {0}", Domain);
                Logger.InfoFormat("Einstellung Gruppen-Attribut zur Speicherung der mivenia Signatur: {0}",
                    Gruppenattribut);
                Logger.InfoFormat("Einstellung initiales Passwort für neue Webuser: {0}",
                    string.IsNullOrEmpty(DefaultPasswordWebuser) ? "nicht gesetzt" : "gesetzt");
                // Logs the path of the per-user configuration file that the .NET configuration
                // system uses for this executable.
                Logger.InfoFormat("Einstellungen Ablagepfad: {0}", 
                    ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath);
                Logger.InfoFormat("Lizenz: {0} für {1} {2}, Kundennummer {3}",
                                  Edition, LizenznehmerVorname, LizenznehmerName, Kundenummer);
            }
        }


        /// <summary>
        /// The designer sets KeyPreview, so F12 reaches the form even when a child control has
        /// focus, and opens the management dialog for the shown domain.
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (e.KeyCode == Keys.F12)
                {
                    dialog.DlgManage.Manage(_txtDomain.Text);
                }
            }
        }



        #region UpdateTooltips
        /// <summary>
        /// Rebuilds all tooltips from scratch so no stale text stays. It also resets the header, so
        /// callers refresh the caption afterwards.
        /// </summary>
        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                ClearToolTips();
                lblHeader.Text = "ADS Manager";
                AdditionalToolTip(_btnReloadGroups, "Ansicht aktualisieren");
                AdditionalToolTip(_btnSettings, "Einstellungen anpassen");
                AdditionalToolTip(_tsSettingMaster, "mivenia ADS Manager ist Master und löscht mivenia User");
                AdditionalToolTip(_llCreateSignature, "Erzeugt die Signatur zur manuellen Pflege des ADS");
                AdditionalToolTip(_txtGroupName, "Name einer anzulegenden / zu selektierenden Gruppe");
                AdditionalToolTip(_llSelectGroupForPrefix, "existierende Gruppe zu Präfix auswählen," +
                                                           Environment.NewLine + "um diese dann anzupassen");
                AdditionalToolTip(_txtDomain, "Zum Anpassen der Domain des Active Directorys nutzen" +
                                              Environment.NewLine + "Sie bitte den Schalter für Einstellungen in der Statusbar.");
                AdditionalToolTip(_btnAddNewGroup, "Neue mivenia Verwaltungsgruppe anlegen");
                AdditionalToolTip(_btnRemoveGroup, "gewählte mivenia Verwaltungsgruppen löschen");
                AdditionalToolTip(_btnEditGroup, "gewählte mivenia Verwaltungsgruppe bearbeiten");
                AdditionalToolTip(_btnImportPersons, "Alle Personen der gewählten Gruppen" +
                                                     Environment.NewLine + "in die mivenia Personenliste importieren");
                AdditionalToolTip(_llSynhcronizeNow, "mivenia Verwaltungsgruppen mit der Datenbank synchronisieren");
                AdditionalToolTip(_tsTipp, "Hinweise zum aktuellen Modus, warum stehen bestimmte " +
                    Environment.NewLine + "Operationen nicht zur Verfügung - Hier klicken!");
            }
        }
        #endregion

        #region Bearbeiten
        /// <summary>
        /// The settings button, the master warning button and ShowSettingsNeeded all lead here, and
        /// from here to the options panel.
        /// </summary>
        private void EditSettings()
        {
            using (LogManager.GetTracer(Logger))
            {
                EditOptions();
            }
        }
        #endregion 

        #region UpdateOptions
        /// <summary>
        /// Called when the options change. It returns false at once when the manager is not
        /// activated. Otherwise it copies the domain, runs the intensive check, reloads groups if
        /// the check passes, and refreshes enabling, tooltips, caption and edition. It returns
        /// whether the check passed.
        /// </summary>
        public bool UpdateOptions()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!DlgOptionAdsManager.AdsManagerVerwenden)
                {
                    return false;
                }

                bool ok = false;
                // The domain must be copied before CheckConsistent and ReadAllMiveniaGroups, which
                // use _txtDomain.Text for the directory calls.
                _txtDomain.Text = Domain;
                
                if (CheckConsistent(true))
                {
                    ok = true;
                    ReadAllMiveniaGroups();
                }

                UpdateEnabling();
                UpdateTooltips();
                UpdateEnabling();
                UpdateWindowCaption();
                _tsEdition.Text = Edition;
                return ok;
            }
        }
        #endregion 
        #region Settings
        /// <summary>
        /// This panel has no settings of its own, so the sequence is always empty.
        /// </summary>
        public override IEnumerable<ISetting> Settings
        {
            get { yield break; }
        }
        #endregion 

        #region ReadAllMiveniaVisiGroups
        /// <summary>
        /// Replaces the list contents with the management groups that AdsManager reports for the
        /// shown domain. Clearing the list also drops the current selection.
        /// </summary>
        private void ReadAllMiveniaGroups()
        {
            using (LogManager.GetTracer(Logger))
            {
                _lstGroups.Items.Clear();
                foreach (string group in AdsManager.Instanz(_txtDomain.Text).GetMiveniaGroups())
                {
                    _lstGroups.Items.Add(group);
                }
            }
        }
        #endregion 


        #region BtnRemoveGroup_Click
        // ReSharper disable once UnusedMember.Local
        private void BtnRemoveGroupClick(object sender, EventArgs e)
        {
            // Copies the selected names first, because removing items from the list box while
            // walking SelectedItems would change that collection mid-loop. Each group is removed
            // from the directory, and only groups removed successfully leave the list. One summary
            // box reports any failure.
            using (LogManager.GetTracer(Logger))
            {
                List<string> lstGroupsToRemove = new List<string>();
                bool bFails = false;
                foreach (var item in _lstGroups.SelectedItems)
                {
                    string visiGroup = item.ToString();
                    if (!String.IsNullOrEmpty(visiGroup))
                    {
                        lstGroupsToRemove.Add(visiGroup);
                    }
                }


                // The confirmation comes after the names are collected, so answering No leaves
                // both the directory and the list unchanged.
                if (XMessageBox.Show("Möchten Sie die ausgweählten Gruppen wirklich löschen?",
                                     "mivenia Verwaltungsgruppen löschen?",
                                     MessageBoxButtons.YesNo, MessageBoxIcon.Question, true, "") == DialogResult.No)
                {
                    return;
                }

                foreach (var ldapName in lstGroupsToRemove)
                {
                    if (!AdsManager.Instanz(_txtDomain.Text).RemoveGroup(ldapName))
                    {
                        bFails = true;
                    }
                    else
                    {
                        _lstGroups.Items.Remove(ldapName);
                    }
                }

                // The selection shrinks as items are removed, so enabling is refreshed before any
                // failure message.
                UpdateEnabling();

                if (bFails)
                {
                    XMessageBox.Show("Mindestens ein Gruppe konnte nicht gelöscht werden."
                                     + Environment.NewLine + "Siehe Diagnose..." + Environment.NewLine + Environment.NewLine
                                     + "Bitte korrigieren Sie die Eingabe und versuchen es erneut.",
                                     "mivenia-Verwaltungs-Gruppe löschen", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, true, "");
                }
            }
        }

        #endregion

        #region BtnAddNewGroup_Click
        // ReSharper disable once UnusedMember.Local
        private void BtnAddNewGroupClick(object sender, EventArgs e)
        {
            // Starts from the typed name. TryCreateGroup can change it through ref, and the
            // returned name is what gets listed, once, and only if creation succeeded.
            using (LogManager.GetTracer(Logger))
            {
                var ldapName = _txtGroupName.Text;
                if (!dialog.DlgAdsGroup.TryCreateGroup (_txtDomain.Text, ref ldapName) )
                {
                    return;
                }

                if (!_lstGroups.Items.Contains(ldapName))
                {
                    _lstGroups.Items.Add(ldapName);
                }
            }
        }
        #endregion

        #region UpdateEnabling
        /// <summary>
        /// Derives control states from the selection count: sync and remove/import need at least
        /// one selected group, and edit needs exactly one. The chained assignment gives import the
        /// same value as remove.
        /// </summary>
        private void UpdateEnabling()
        {
            _llSynhcronizeNow.Enabled = _lstGroups.SelectedItems.Count > 0;
            _btnEditGroup.Enabled = _lstGroups.SelectedItems.Count == 1;

            _btnImportPersons.Enabled = (
                                            _btnRemoveGroup.Enabled = _lstGroups.SelectedItems.Count > 0);

            // These lines run after the selection-based ones, so for edit, add and remove the
            // read-only setting decides the final enabled state. The master warning and signature
            // link follow the options directly.
            _tsSettingMaster.Visible = AdsIsMaster;
            _llCreateSignature.Visible = AdIsReadOnly;
            _llSelectGroupForPrefix.Enabled = !AdIsReadOnly;
            _btnEditGroup.Enabled = !AdIsReadOnly;
            _btnAddNewGroup.Enabled = !AdIsReadOnly;
            _btnRemoveGroup.Enabled = !AdIsReadOnly;
            _txtGroupName.Enabled = !AdIsReadOnly;

        }
        #endregion

        /// <summary>
        /// A double-click opens the editor only when exactly one group is selected.
        /// </summary>
        private void LstGroupsDoubleClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_lstGroups.SelectedItems.Count == 1)
                {
                    EditSelectedGroup();
                }
            }
        }

        #region LstGroupsSelectedIndexChanged
        /// <summary>
        /// Keeps button states in step with the selection each time it changes.
        /// </summary>
        private void LstGroupsSelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateEnabling();
        }
        #endregion

        #region EditSelectedGroup
        /// <summary>
        /// Does nothing without a selection. Otherwise it opens the group dialog for the first
        /// selected name, and the list is not changed here.
        /// </summary>
        private void EditSelectedGroup()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_lstGroups.SelectedItem == null)
                {
                    return;
                }

                var ldapName = _lstGroups.SelectedItem.ToString();
                dialog.DlgAdsGroup.EditGroup(_txtDomain.Text, ref ldapName);
            }
        }
        #endregion

        #region BtnEditGroup_Click
        // ReSharper disable once UnusedMember.Local
        private void BtnEditGroupClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                EditSelectedGroup();
            }
        }
        #endregion

        #region GetSelectedManagementGroups
        /// <summary>
        /// Runs on the UI thread at the worker's request. It rebuilds the buffer from the selected,
        /// non-empty names, and only when something is selected.
        /// </summary>
        private void GetSelectedManagementGroups()
        {
            if (_lstGroups.SelectedItem != null)
            {
                _lstSelectedManagementGroups.Clear();
                List<string> lstGroups = new List<string>();
                foreach (var item in _lstGroups.SelectedItems)
                {
                    string ldapname = item.ToString();
                    if (!String.IsNullOrEmpty(ldapname))
                    {
                        lstGroups.Add(ldapname);
                    }
                }

                foreach (var ldapName in lstGroups)
                {
                    _lstSelectedManagementGroups.Add(ldapName);
                }
            }
        }
        #endregion

        #region SelectedManagementGroups
        /// <summary>
        /// Enumerated lazily, so the thread check happens when a foreach starts. On the worker it
        /// marshals GetSelectedManagementGroups to the UI thread, waits, and then yields the
        /// buffer. On the UI thread it yields the non-empty selected names directly, or nothing
        /// when no item is selected.
        /// </summary>
        private IEnumerable<string> SelectedManagementGroups
        {
            get
            {
                if (lblDescription.InvokeRequired)
                {
                    var updateUiDelegate = new UpdateUiDelegate(GetSelectedManagementGroups);
                    IAsyncResult result = lblDescription.BeginInvoke(updateUiDelegate);
                    lblDescription.EndInvoke(result);
                    foreach (var item in _lstSelectedManagementGroups)
                    {
                        yield return item;
                    }
                                
                }
                else
                {
                    if (_lstGroups.SelectedItem != null)
                    {
                        List<string> lstGroups = new List<string>();
                        foreach (var item in _lstGroups.SelectedItems)
                        {
                            var ldapname = item.ToString();
                            if (!String.IsNullOrEmpty(ldapname))
                            {
                                lstGroups.Add(ldapname);
                            }
                        }

                        foreach (var ldapName in lstGroups)
                        {
                            yield return ldapName;
                        }
                    }
                }
            }
        }
        #endregion

        #region GetSelecteSelectedLogins
        /// <summary>
        /// Called on the UI thread. It collects the logins of every selected group with exact-case
        /// duplicate removal and copies them into the buffer.
        /// </summary>
        private void GetSelecteSelectedLogins()
        {
            _lstSelectedLogins.Clear();
            List<string> lstLogins = new List<string>();
            foreach (var ldapName in SelectedManagementGroups)
            {
                foreach (string login in AdsManager.Instanz(_txtDomain.Text).GetGroupLogins(ldapName))
                {
                    if (!lstLogins.Contains(login))
                        lstLogins.Add(login);
                }
            }

            foreach (var login in lstLogins)
            {
                _lstSelectedLogins.Add(login);
            }
        }
        #endregion

        #region SelectedLogins
        /// <summary>
        /// Same pattern as SelectedManagementGroups, one level up. On the worker thread the whole
        /// directory lookup runs on the UI thread through GetSelecteSelectedLogins. Groups A {x, y}
        /// and B {y, z} yield x, y, z, so Count() gives 3.
        /// </summary>
        private IEnumerable<string> SelectedLogins
        {
            get
            {
                if (lblDescription.InvokeRequired)
                {
                    var updateUiDelegate = new UpdateUiDelegate(GetSelecteSelectedLogins);
                    IAsyncResult result = lblDescription.BeginInvoke(updateUiDelegate);
                    lblDescription.EndInvoke(result);
                    foreach (var item in _lstSelectedLogins)
                    {
                        yield return item;
                    }
                }
                else
                {
                    List<string> lstLogins = new List<string>();
                    foreach (var ldapName in SelectedManagementGroups)
                    {
                        foreach (string login in AdsManager.Instanz(_txtDomain.Text).GetGroupLogins(ldapName))
                        {
                            if (!lstLogins.Contains(login))
                                lstLogins.Add(login);
                        }
                    }

                    foreach (var login in lstLogins)
                    {
                        yield return login;
                    }
                }
            }
        }
        #endregion

        #region BtnImportPersons_Click
        // ReSharper disable once UnusedMember.Local
        private void BtnImportPersonsClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Count() enumerates SelectedLogins and so queries the directory for every
                // selected group, only to show the number in the question.
                var numLogins = SelectedLogins.Count();
                if (XMessageBox.Show(
                    "Möchten Sie die " + numLogins.ToString(CultureInfo.InvariantCulture) +
                    " Personennamen der gewählten Gruppen importieren?",
                     "Personen importieren ?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, true, "") == DialogResult.No)
                {
                    return;
                }

                // The edition is checked after the confirmation. Only the exact text "Enterprise
                // Edition" allows the import.
                if (!Edition.Equals("Enterprise Edition"))
                {
                    XMessageBox.Show("Es können keine Personen importiert werden."
                                     + Environment.NewLine + Environment.NewLine +
                                     "Zur Nutzung dieser Funktion ist die Enterprise Edition "
                                     + Environment.NewLine + "von mivenia ADS Manager erforderlich."
                                     + Environment.NewLine + Environment.NewLine +
                                     "Bitte lizensieren Sie die Enterprise Edition und versuchen es erneut.",
                                     "Personen importieren", MessageBoxButtons.OK,
                                     MessageBoxIcon.Asterisk, true, "");
                    return;
                }

                // Builds one "first,last" entry per member whose first and last names are both
                // known. Both parts are trimmed, so "Anna " and " Berg" give "Anna,Berg". Members
                // lacking either name are only logged at debug level.
                List<string> lstLogins = new List<string>();
                foreach (var ldapName in SelectedManagementGroups)
                {
                    foreach (string login in AdsManager.Instanz(_txtDomain.Text).GetGroupLogins(ldapName))
                    {
                        string firstName;
                        string lastName;
                        if (AdsManager.Instanz(_txtDomain.Text).GetNameForLogin(login, out firstName, out lastName))
                        {
                            if (string.IsNullOrEmpty(firstName) || string.IsNullOrEmpty(lastName))
                            {
                                Logger.DebugFormat("Zum login {0} wurden Vor- und Nachname nicht gefunden.", login);
                            }
                            else
                            {
                                lstLogins.Add(firstName.Trim() + "," + lastName.Trim());
                            }
                        }
                    }
                }

                bool bFails = false;
                List<string> lstSelected;
                // Nothing is imported unless the user confirms a selection. Each chosen entry is
                // split at the comma back into first and last name.
                if (DlgSelectString.SelectMultipleStrings("Personen importieren", lstLogins, out lstSelected))
                {
                    foreach (var combinedNames in lstSelected)
                    {
                        var names = combinedNames.Split(new[] {','});
                        if (!Core.InsertPersonQuiet(names[0], names[1]))
                        {
                            bFails = true;
                        }
                        else
                        {
                            Logger.InfoFormat("Person {0} wurde nach mivenia importiert.", combinedNames);
                        }
                    }
                    // Persons are inserted quietly one by one, and the changes are committed once
                    // after the loop.
                    Core.Commit();
                }

                if (bFails)
                {
                    XMessageBox.Show("Es konnten nicht alle Personen importiert werden."
                                     + Environment.NewLine + "Siehe Diagnose..." + Environment.NewLine + Environment.NewLine
                                     + "Bitte korrigieren Sie die Eingabe und versuchen es erneut.",
                                     "Personen importieren", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, true, "");
                }
                // The person count on the statistics labels is refreshed even when some inserts
                // failed.
                ShowMiveniaStatistics();
            }
        }
        #endregion

 
        #region GetGroupSecuritySignature
        /// <summary>
        /// Reads the configured signature attribute of one group. It returns false when the read
        /// fails or when PermissionSignature rejects the value, and the signature then holds
        /// whatever the read produced.
        /// </summary>
        private bool GetSecuritySignature(string group, out string signature)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!AdsManager.Instanz(_txtDomain.Text).ReadGroupAttribute(@group, Gruppenattribut, out signature))
                {
                    return false;
                }

                return PermissionSignature.IsSignatureValid(signature);
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Maps the German language name from the webserver options to a two-letter code. For
        /// example "englisch" gives "en", and any other or unknown value falls back to "de".
        /// </summary>
        private static string DefaultLanguage
        {
            get
            {
                
                switch (DefaultSpracheWebuser)
                {
                    case "deutsch" :
                        return "de";
                    case "englisch":
                        return "en";
                    case "französisch":
                        return "fr";
                    case "spanisch":
                        return "es";
                    case "italienisch":
                        return "it";
                    default:
                        return "de";
                }
            }
        }
        #endregion
        #region CheckLicensedFunctions
        /// <summary>
        /// Looks up the limits for the current edition. A positive limit is enforced, while
        /// Enterprise uses -1 and an unknown edition leaves 0, and neither is enforced. Master mode
        /// is rejected unless the edition is Enterprise. For example, Community with 2 groups
        /// exceeds the limit of 1 and returns false after the message.
        /// </summary>
        private static bool CheckLicensedFunctions(int countGroups, int countUsers, bool isMaster)
        {
            using (LogManager.GetTracer(Logger))
            {
                int allowedUsers = 0;
                int allowedGroups = 0;
                bool useAsMaster = isMaster;
                
                switch (Edition)
                {
                    case "Community Edition":
                        allowedUsers = AllowedUsersForCommunityEdition;
                        allowedGroups = AllowedGroupsForCommunityEdition;
                        break;
                    case "Professional Edition":
                        allowedUsers = AllowedUsersForProfessionalEdition;
                        allowedGroups= AllowedGroupsForProfessionalEdition;
                        break;
                    case "Enterprise Edition":
                        allowedUsers = -1;
                        allowedGroups = -1;
                        // Enterprise clears the master flag so the master check below passes. For
                        // Community and Professional the flag keeps the caller's value.
                        useAsMaster = false;
                        break;
                }

                // The "> 0" part lets -1 (Enterprise) and 0 (unknown edition) mean no limit.
                if (countGroups > allowedGroups && allowedGroups > 0)
                {
                    XMessageBox.Show(
                        string.Format("Mit der aktuellen Lizenz können nur {0} Gruppen synchronisiert werden.",
                                      allowedGroups)
                        + Environment.NewLine + Environment.NewLine
                        + "Zur Synchronisierung von beliebig vielen Gruppen lizensieren Sie bitte "
                        + Environment.NewLine
                        + "die passende mivenia ADS Manager Edition und versuchen es erneut.",
                        "Fehlende Lizenz", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, true, "");
                    return false;
                }


                if (countUsers > allowedUsers && allowedUsers > 0)
                {
                    XMessageBox.Show(
                        string.Format("Mit der aktuellen Lizenz können nur {0} AD User synchronisiert werden.",
                                      allowedUsers)
                        + Environment.NewLine + Environment.NewLine
                        + "Zur Synchronisierung von beliebig vielen Gruppen lizensieren Sie bitte "
                        + Environment.NewLine
                        + "die passende mivenia ADS Manager Edition und versuchen es erneut.",
                        "Fehlende Lizenz", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, true, "");
                    return false;
                }


                if ( useAsMaster )
                {
                    XMessageBox.Show("Mit der aktuellen Lizenz kann mivenia ADS Manager"
                                     + Environment.NewLine +" nicht als Master konfiguriert werden."
                                     + Environment.NewLine + Environment.NewLine
                                     + "Zur Nutzng dieser Funktion lizensieren Sie bitte "
                                     + Environment.NewLine
                                     + "die Enterprise Edition und versuchen es erneut.",
                                     "Fehlende Lizenz", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, true, "");
                    return false;
                }

            return true;
            }
        }
        #endregion


        #region SynchronizeAds
        /// <summary>
        /// Runs on the worker thread in three phases. It resets all counters and sets, collects
        /// logins and merged signatures from the selected groups with valid signatures, and checks
        /// the licence. It then creates users and updates permissions per login. In master mode it
        /// finally deletes users missing from the collected sets, after a confirmation. Progress is
        /// reported after each processed login or examined user, and cancellation is checked at the
        /// same points.
        /// </summary>
        private void SynchronizeAds()
        {
            using (LogManager.GetTracer(Logger))
            {
                // The heartbeat stays stopped for the whole run. SynchCompleted restarts it
                // whatever the outcome.
                DlgCfgManager.Instanz.StopHeartbeat();
                // The database schema name is treated as the system Classic user and is never
                // selected for deletion.
                string SCSystemUser = Core.Datenbankschema;
                _mapUser2Signature.Clear();
                _setWebUser.Clear();
                _setClassicUser.Clear();
                _setUsers.Clear();

                _countClassicUsersCreated = 0;
                _countClassicUsersDeleted = 0;
                _countClassicUsersModified = 0;
                _countClassicUsersProblems = 0;

                _countWebUsersCreated = 0;
                _countWebUsersDeleted = 0;
                _countWebUsersModified = 0;
                _countWebUsersProblems = 0;

                _countGroups = 0;
                _countGroupsFailed = 0;
                
                
                // processCounter counts finished steps for progress. maxSteps is the number of
                // distinct selected logins, plus every existing Web and Classic user in master
                // mode, since those are examined in the deletion loops. For example, 3 logins, 2
                // Web users and 4 Classic users give 9 steps.
                int processCounter = 0;
                int maxSteps = SelectedLogins.Count();
                if (AdsIsMaster)
                {
                    maxSteps += Core.WebUsers.Count();       // wg Statistik - Web User
                    maxSteps += Core.ClassicUsers.Count();   // wg Statistik - Classic User
                }

                #region SaveAllLoginsInLists
                #region GetPermissionsHashtable
                // Each selected group counts once. Only groups with a valid signature add members,
                // and a member found in several groups gets the union of their signatures through
                // AddSignature.
                foreach (string ldapName in SelectedManagementGroups)
                {
                    _countGroups++;
                    string signature;
                    if (GetSecuritySignature(ldapName, out signature))
                    {
                        foreach (string login in AdsManager.Instanz(_txtDomain.Text).GetGroupLogins(@ldapName))
                        {
                            if (!String.IsNullOrEmpty(login))
                            {
                                _setUsers.Add(login);
                                // Web logins keep their case. Classic logins are checked and
                                // stored in upper case, which matches the upper-case names used
                                // later for creation and permission updates.
                                if (Core.IsWebuserLogin(login))
                                {
                                    _setWebUser.Add(login);
                                }
                                if (Core.IsClassicUserLogin(login.ToUpper()))
                                {
                                    _setClassicUser.Add(login.ToUpper());
                                }
                                if (_mapUser2Signature.ContainsKey(login))
                                {
                                    _mapUser2Signature[login] =
                                        PermissionSignature.AddSignature(_mapUser2Signature[login], signature);
                                }
                                else
                                {
                                    _mapUser2Signature[login] = signature;
                                }
                            }
                        }
                    }
                    else
                    {
                        _countGroupsFailed++;
                        Logger.InfoFormat("Ignoriere Gruppe {0}, da keine gültige Signatur vorliegt.", ldapName);
                    }
                }
                #endregion
                #endregion

                // The group limit uses every group in the list, not just the selected ones, while
                // the user limit uses the distinct logins found. A rejected run marks itself
                // cancelled, so SynchCompleted skips the summary.
                if (!CheckLicensedFunctions(_lstGroups.Items.Count,_setUsers.Count, AdsIsMaster))
                {
                    _synchWasCancelled = true;
                    return;
                }
                _synchWasCancelled = false;

                #region UpdatePermissionsForAllAdsGroups
                int loginCounter = 0;
                // Handles each login once. A failed Web-user creation skips the rest of that
                // login's handling, including its Classic part and its progress report.
                foreach (string login in _mapUser2Signature.Keys)
                {
                    #region Increment LoginCounter
                    loginCounter++;
                    Logger.InfoFormat("Synchronisiere User {0} - {1}", loginCounter, login);
                    #endregion 

                    string signature = _mapUser2Signature[login];
                    // A Web signature (checked with true) for a login that is not yet a Web user
                    // leads to creation with the name and mail from the directory, the default
                    // password and the mapped language. A new Web user is added to the set, so
                    // master mode will not delete it.
                    if (PermissionSignature.IsWebSignature(signature, true) && !_setWebUser.Contains(login))
                    {
                        #region CreateWebuserFormAdsUser
                        string firstName;
                        string lastName;
                        string mail;
                        if ( AdsManager.Instanz(_txtDomain.Text).GetNameAndMailForLogin(login, out firstName, out lastName, out mail))
                        {
                            if (Core.CreateWebuser(login, firstName, lastName, mail, 
                                DefaultPasswordWebuser, DefaultLanguage, 
                                false, false, false, false))
                            {
                                _setWebUser.Add(login);
                                _countWebUsersCreated++;
                                Logger.InfoFormat("Webuser mit login {0} erzeugt: {1} {2} {3}", login, firstName, lastName, mail); 
                            }
                            else
                            {
                                _countWebUsersProblems++;
                                Logger.ErrorFormat("Der neue Webuser konnte mit Login {0} nicht erzeugt werden.", login);
                                continue;
                            }
                        }
                        else
                        {
                            _countWebUsersProblems++;
                            Logger.ErrorFormat("Zum Login {0} des ADS Users konnten Vorname, Name und Email nicht ermittelt werden.", login);
                            continue;
                        }
                        #endregion

                    }
                    // Permissions are updated for every login with a Web signature (checked with
                    // false). _setUsers always holds these logins, since the map keys come from
                    // it.
                    if (PermissionSignature.IsWebSignature(signature, false) && _setUsers.Contains(login))
                    {
                        if (DlgUserPermissions.UpdateUserPermissions(login, signature))
                        {
                            _countWebUsersModified++;
                        }
                    }

                    // A Classic user is created only when the signature asks for one (checked with
                    // true) and the upper-case login is neither in the set nor already in the
                    // database.
                    if (PermissionSignature.IsClassicSignature(signature, true) &&
                        !_setClassicUser.Contains(login.ToUpper()) &&
                        !Core.CheckClassicUserExists(login.ToUpper()))
                    {
                        #region CreateClassicUsers
                        if (!Core.CreateClassicUser(login.ToUpper()))
                        {
                            // The login is added to the set even when creation fails, so the set
                            // covers every login this run handled for Classic users.
                            _setClassicUser.Add(login.ToUpper());
                            _countClassicUsersProblems++;
                            Logger.ErrorFormat("Der neue classic User konnte mit Login {0} nicht erzeugt werden.", login);
                            continue;
                        }
                        else
                        {
                            _setClassicUser.Add(login.ToUpper());
                            _countClassicUsersCreated++;
                        }
                        #endregion
                    }
                    // Classic permissions are updated under the upper-case login, the same form
                    // used when the user was created.
                    if (PermissionSignature.IsClassicSignature(signature, false) && _setUsers.Contains(login))
                    {
                        if (DlgUserPermissions.UpdateUserPermissions(login.ToUpper(), signature))
                        {
                            _countClassicUsersModified++;
                        }
                    }

                    #region UpdateProgress
                    // A pending cancel ends the run here without further changes. Otherwise the
                    // percentage is (processCounter + 1) * 100 / maxSteps, so with 9 steps the
                    // first login reports 11.
                    if (!_workerThreadSynch.CancellationPending)
                    {
                        int progressPercentage = (((processCounter + 1) * 100) / maxSteps);
                        _workerThreadSynch.ReportProgress(progressPercentage);
                    }
                    else
                    {
                        return;
                    }
                    #endregion
                    processCounter++;
                }
                #endregion

                // Master mode removes users that no valid selected group grants. It first collects
                // the candidates only, to show them in one confirmation.
                if (AdsIsMaster)
                {
                    int countWebToBeDeleted = 0;
                    int countClassicToBeDeleted = 0;
                    HashSet<string> hWebUserDelete = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                    HashSet<string> hClassicUserDelete = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                    #region CheckForNoMorePermissionedWebuser
                    foreach (string user in Core.WebUsers)
                    {
                        if (!_setWebUser.Contains(user))
                        {
                            hWebUserDelete.Add(user);
                            countWebToBeDeleted++;
                        }
                    }
                    #endregion

                    #region CheckForNoMorePermissionedClassicuser
                    foreach (string user in Core.ClassicUsers)
                    {
                        // The schema user is excluded by a culture-aware, case-insensitive
                        // comparison, so it never appears among the deletion candidates.
                        if (!_setClassicUser.Contains(user) && !SCSystemUser.Equals(user, StringComparison.CurrentCultureIgnoreCase))
                        {
                            hClassicUserDelete.Add(user);
                            countClassicToBeDeleted++;
                        }
                    }
                    #endregion

                    // With nothing to delete, the run ends without a question.
                    if (countWebToBeDeleted + countClassicToBeDeleted == 0)
                    {
                        return;
                    }

                    // verify
                    if ( XMessageBox.Show("Aktuell ist die Option 'ADS ist Master' gewählt." + Environment.NewLine
                        + Environment.NewLine
                        + "Das hat zur Folge, dass alle aktuellen mivenia Classic und mivenia Web-User gelöscht werden," 
                        + Environment.NewLine + "die nicht in den ausgewählten zu synchronisierenden Gruppen enthalten sind." 
                        + Environment.NewLine + Environment.NewLine + "Es geht um folgende User:"
                        + Environment.NewLine + "Web User:" + Environment.NewLine 
                        + hWebUserDelete.Join(false, 0) + Environment.NewLine 
                        + "Classic User:" + Environment.NewLine + hClassicUserDelete.Join(false, 0)
                        + Environment.NewLine + Environment.NewLine + "Möchten Sie diese User jetzt löschen?",
                        "mivenia User löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question, true, "") == DialogResult.No)
                    {
                        // Answering No keeps every existing user, and the users created or updated
                        // earlier in this run stay as they are.
                        return;
                    }

                    // perform remove of Webuser
                    foreach (string user in Core.WebUsers)
                    {
                        // The loop repeats the same membership test as the candidate scan, and
                        // every examined Web user counts as one progress step, whether deleted or
                        // not.
                        if (!_setWebUser.Contains(user))
                        {
                            if (Core.DeleteWebuser(user))
                            {
                                _countWebUsersDeleted ++;
                                Logger.InfoFormat("Existierender Webuser {0} erfolgreich gelöscht.", user);
                            }
                            else
                            {
                                _countWebUsersProblems++;
                                Logger.ErrorFormat("Existierender Webuser {0} konnte nicht gelöscht werden.", user);
                            }
                        }

                        #region UpdateProgress

                        if (!_workerThreadSynch.CancellationPending)
                        {
                            int progressPercentage = (((processCounter + 1) * 100) / maxSteps);
                            _workerThreadSynch.ReportProgress(progressPercentage);
                        }
                        else
                        {
                            return;
                        }

                        #endregion 
                        processCounter++;
                    }


                    // perform remove of classic user
                    foreach (string user in Core.ClassicUsers)
                    {
                        // The same test as the candidate scan, so the deleted Classic users are
                        // exactly those shown in the confirmation, unless the user list changed in
                        // between.
                        if (!_setClassicUser.Contains(user) && !SCSystemUser.Equals(user, StringComparison.CurrentCultureIgnoreCase))
                        {
                            if (Core.DeleteClassicUser(user))
                            {
                                _countClassicUsersDeleted++;
                                Logger.InfoFormat("Existierender Classic User {0} erfolgreich gelöscht.", user);
                            }
                            else
                            {
                                _countClassicUsersProblems++;
                                Logger.ErrorFormat("Existierender Classic User {0} konnte nicht gelöscht werden.", user);
                            }
                        }

                        #region UpdateProgress

                        if (!_workerThreadSynch.CancellationPending)
                        {
                            int progressPercentage = (((processCounter + 1) * 100) / maxSteps);
                            _workerThreadSynch.ReportProgress(progressPercentage);
                        }
                        else
                        {
                            return;
                        }

                        #endregion 
                        processCounter++;
                    }

                }
            }
        }
        #endregion 

        #region LlSynhcronizeNow_LinkClicked
        // ReSharper disable once UnusedMember.Local
        private void LlSynhcronizeNowLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Only one run at a time. A click while the worker is busy does nothing, since
                // RunWorkerAsync would throw.
                if (_workerThreadSynch.IsBusy)
                {
                    return;
                }
                // The progress bar and cancel button are shown here and hidden again by
                // SynchCompleted.
                _tsProgress.Visible = true;
                _tsCancel.Visible = true;
                _workerThreadSynch.RunWorkerAsync();
            }
        }
        #endregion 

        #region BtnReloadGroups_Click
        // ReSharper disable once UnusedMember.Local
        private void BtnReloadGroupsClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Shows a wait cursor and suspends the active window while the checks and the
                // directory reads run. Disposing the suspender at the end of the block undoes
                // both.
                using (Suspender.ShowSandTimerAndSuspend(DlgCfgManager.ActiveWindow))
                {
                    if (!DlgOptionAdsManager.AdsManagerVerwenden)
                    {
                        return;
                    }

                    // The checks run from cheap to costly. The local permission and activation
                    // check comes first, then CheckSettings (which clears the tip list), and last
                    // the intensive check that contacts the directory, so its problems land in the
                    // fresh list.
                    if (!CheckConsistent(false))
                    {
                        return;
                    }

                    if (!ValidateAndLogConfiguration())
                    {
                        return;
                    }
                    if (!CheckConsistent(true))
                    {
                        return;
                    }

                    ReadAllMiveniaGroups();
                    ShowMiveniaStatistics();
                }
            }
        }
        #endregion 

        #region TxtGroupName_TextChanged
        // ReSharper disable once UnusedMember.Local
        private void TxtGroupNameTextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Typing clears the selection, so the name box and the list selection never both
                // decide which group is meant.
                ListboxHelper.SelectkNone(_lstGroups);
                _llSelectGroupForPrefix.Enabled = !string.IsNullOrEmpty(_txtGroupName.Text);
                // Adding is allowed only when no list entry matches the typed name. This line also
                // overrides the read-only setting from UpdateEnabling.
                _btnAddNewGroup.Enabled = !ListboxHelper.Contains(_lstGroups, _txtGroupName.Text, true);
            }
        }
        #endregion 

        #region LlSelectGroupForPrefix_LinkClicked
        // ReSharper disable once UnusedMember.Local
        private void LlSelectGroupForPrefixLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Lets the user pick one of the directory groups that match the typed prefix. Writing
            // the choice into the box fires TextChanged again, which clears the selection and
            // updates the add button.
            using (LogManager.GetTracer(Logger))
            {
                string selected;
                DlgSelectString.SelectSingleString("Gruppe auswählen",
                    AdsManager.Instanz(_txtDomain.Text).GetGroupsForPrefix(_txtGroupName.Text) ,
                    out selected);

                if (!string.IsNullOrEmpty(selected))
                {
                    _txtGroupName.Text = selected;
                }
            }
        }
        #endregion 

        #region _llCreateSignature_LinkClicked
        // ReSharper disable once UnusedMember.Local
        private void _llCreateSignature_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Builds a signature starting from an empty one. An empty result means the user
                // cancelled, and nothing is shown.
                string signature = DlgUserPermissions.CreateSignature ( string.Empty );
                if (string.IsNullOrEmpty(signature))
                {
                    return; 
                }
                XMessageBox.Show(
                    "Die ausgewählten Rechte und Sichtbarkeitsgruppen werden " + Environment.NewLine
                    + "durch die fogende Signatur kodiert: " + Environment.NewLine + Environment.NewLine
                    + signature + Environment.NewLine + Environment.NewLine
                    + "Bitte kopieren Sie diese Signatur in das betreffende ADS Attribut.",
                    "mivenia Signatur ermitteln", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion 
 
        #region customMasterButton_Click
        /// <summary>
        /// The master warning button leads to the options, where the master setting can be changed.
        /// </summary>
        private void _tsSettingMaster_Click(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                EditSettings();
            }
        }
        #endregion 

        #region _tsCancel_Click
        // ReSharper disable once UnusedMember.Local
        private void _tsCancel_Click(object sender, EventArgs e)
        {
            // Only requests cancellation. SynchronizeAds checks CancellationPending after each
            // step and returns, after which SynchCompleted hides the controls.
            using (LogManager.GetTracer(Logger))
            {
                _workerThreadSynch.CancelAsync();
            }
        }
        #endregion 

        #region OnBtnSettingsClick
        // ReSharper disable once UnusedMember.Local
        private void OnBtnSettingsClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                EditSettings();
            }
        }
        #endregion 

        #region OnTsTippClick
        // ReSharper disable once UnusedMember.Local
        private void OnTsTippClick(object sender, EventArgs e)
        {
            // With an empty tip list and a passing intensive check, validation runs so a settings
            // problem can still be found. The collected entries are then shown: a numbered list
            // for several, one paragraph for one, or a generic support note when none exist.
            using (LogManager.GetTracer(Logger))
            {
                if (_lstMissingInput.Count == 0 && CheckConsistent(true ))
                {
                    ValidateAndLogConfiguration();
                }

                string output;
                if (_lstMissingInput.Count > 1)
                {
                    #region Multiple Fehler|Warnungen
                    output = "Es sind folgende Probleme zu beheben:" + Environment.NewLine + Environment.NewLine;
                    int counter = 1;
                    // Entries are numbered from 1 in the order they were added, for example "1: Es
                    // wurde kein Domain-Name angegeben".
                    foreach (var msg in _lstMissingInput)
                    {
                        output += counter.ToString() + ": " + msg + Environment.NewLine;
                        counter++;
                    }
                    output += Environment.NewLine + "Bitte beheben Sie die Probleme und versuchen es erneut."; 
                    #endregion
                }
                else
                {
                    if (_lstMissingInput.Count > 0)
                    {
                        #region Einzelner Fehler|Warnungen
                        output = "Es ist folgendes Problem zu beheben:" +
                            Environment.NewLine + Environment.NewLine +
                            _lstMissingInput[0] + Environment.NewLine + Environment.NewLine +
                                 "Bitte beheben Sie das Problem und versuchen es erneut.";
                        #endregion
                    }
                    else
                    {
                        #region Operationssystemfehler
                        output = "Es ist ein unbekanntes Problem zu beheben:" +
                            Environment.NewLine + Environment.NewLine +
                            "Bitte wenden Sie sich an den Support...";
                        #endregion
                    }
                }

                XMessageBox.Show(output,"Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion


        #region TippVisible

        /// <summary>
        /// Setting the value also shows or hides the tip button, so the flag and the button stay in
        /// step.
        /// </summary>
        private bool TippVisible
        {
            get { return _tippVisible; }
            set
            {
                var bShowTipp = _tippVisible = value;
                _tsTipp.Visible = bShowTipp;
            }
        }

        /// <summary>
        /// Enables or disables the whole groups box, and with it the list, the name box and the
        /// group buttons inside it.
        /// </summary>
        private bool ToolEnabled
        {
            get { return _groupGroups.Enabled; }
            set { _groupGroups.Enabled = value; }
        }
        #endregion


        #region PreconditionsMet
        /// <summary>
        /// Prüft alle Einstellungen (werden sie benötigt oder nicht)
        /// setzt gegebenenfalls den Tipp-Dialog und blendet die Symbole entsprechend
        /// </summary>
        private bool CheckConsistent(bool intensiv = false)
        {
            // Always checks the user's right to use the manager and whether it is activated. With
            // intensiv it also validates the domain and tests the server connection, adding
            // AdsManager's latest message for each failure. The result drives the tip button, the
            // groups box and the reload button.
            using (LogManager.GetTracer(Logger))
            {
                bool bCheckOk = true;

                #region Lizenznehmer nicht berechtigt
                if (!Core.CurrentUserMayUseAdsManager)
                {
                    // The Contains check repeats what AddMissingInput already does, so each text
                    // appears once either way.
                    if (!_lstMissingInput.Contains(FehlendeBerechtigung))
                    {
                        AddMissingInput(FehlendeBerechtigung);
                    }
                    bCheckOk = false;
                }
                #endregion 
                #region Nicht aktiviert
                if (!DlgOptionAdsManager.AdsManagerVerwenden)
                {
                    if (!_lstMissingInput.Contains(Deaktiviert))
                    {
                        AddMissingInput(Deaktiviert);
                    }
                    bCheckOk = false;
                }
                #endregion 
                #region CheckDomain
                if (intensiv)
                {
                    if (!AdsManager.CheckDomain(Domain))
                    {
                        AddMissingInput(AdsManager.LatestResultMessage);
                        bCheckOk = false;
                    }

                    #region TestServerConnection
                    // The connection test runs even when the domain check failed, so both messages
                    // can be listed.
                    if (!AdsManager.Instanz(Domain).TestServerConnection())
                    {
                        AddMissingInput(AdsManager.LatestResultMessage);
                        bCheckOk = false;
                    }
                    #endregion 
                }
                #endregion CheckDomain
                // All three settings follow the result: on failure the tip button shows and the
                // tools are disabled, and on success the reverse.
                TippVisible = !bCheckOk;
                ToolEnabled = bCheckOk;
                _btnReloadGroups.Enabled = bCheckOk;

                if (!bCheckOk)
                {
                    ToolEnabled = false;
                    _btnReloadGroups.Enabled = false;
                    return false;
                }
            }

            return true;
        }
        #endregion
        /// <summary>
        /// Fixed display name, used wherever the panel object is shown as text.
        /// </summary>
        public override string ToString()
        {
            return "ADS Manager";
        }


        #region Konstanten
        /// <summary>
        /// Tip texts used by CheckConsistent. Since they are constants, AddMissingInput's duplicate
        /// check reliably keeps each one once.
        /// </summary>
        private const string FehlendeBerechtigung = "Fehlende Berechtigung für mivenia ADS Manager";
        private const string Deaktiviert = "mivenia ADS Manager ist aktuell noch nicht aktiviert (siehe Konfiguration ADS Manager).";
        #endregion 
        #region Constanten
        /// <summary>
        /// Licence limits checked in CheckLicensedFunctions. Community allows 1 group and 3 users,
        /// Professional 2 groups and 6 users, and a count above the limit rejects the sync.
        /// </summary>
        private const int AllowedGroupsForCommunityEdition=1;
        private const int AllowedUsersForCommunityEdition=3;
        private const int AllowedGroupsForProfessionalEdition=2;
        private const int AllowedUsersForProfessionalEdition=6;

        #endregion
    }
}

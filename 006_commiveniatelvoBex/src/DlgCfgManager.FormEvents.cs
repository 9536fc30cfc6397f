/*
 * Runs the settings dialog's lifecycle and user events. On load it authenticates the user, builds
 * the window caption, preloads panels, trims the settings tree for non-superusers, opens the start
 * panel and starts a periodic user-alert check. The back, forward and home buttons drive
 * Dialogmanager.Instanz, whose DialogChanged event updates the buttons and the shown panel; while
 * _gotoDialog is set, AutoArrangeTree collapses the other top-level branches. Dropped .cfg and
 * .lic files are handled only while loading settings is enabled. Closing asks for confirmation and
 * then saves the window bounds and the suppressed-message list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.framework.common;
using com.mivenia.framework.common.context;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.commondialog;
using com.mivenia.telvoBex.details;
using com.mivenia.telvoBex.dialogmanagement;
using com.mivenia.telvoBex.Properties;
using com.mivenia.telvoBex.setting;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.settingpanel.overview;
using com.mivenia.telvoBex.settingpanel.admin;
using com.mivenia.telvoBex.settingpanel.admin.extras.audit;
using com.mivenia.telvoBex.settingpanel.admin.licenses;
using com.mivenia.telvoBex.settingpanel.admin.tools.servicemgr;
using com.mivenia.user;
using com.mivenia.telvoBex.tip;

namespace com.mivenia.telvoBex
{
    public partial class DlgCfgManager
    {

        #region teil_innereklassen
        //##################################################################

        private delegate void UpdateUiDelegateBool(bool value);

        private delegate void UpdateUiDelegate3Int(int value1, int value2, int value3);

        /// <summary>
        /// Hält die Fortschrittsanzeige für die Dauer einer Aktion; am Ende wird sie geleert,
        /// es sei denn, eine Meldung (z.B. Validierungsfehler) hat sie deaktiviert und bleibt stehen.
        /// </summary>
        private sealed class ProgressMessageContext : IDisposable
        {
            /// <summary>
            /// The dialog whose _progressMessageContext slot this context occupies while it is
            /// alive.
            /// </summary>
            private readonly DlgCfgManager _dialog;
            /// <summary>
            /// The context that was current when this one was created; Dispose puts it back, so
            /// nested contexts form a stack.
            /// </summary>
            private readonly ProgressMessageContext _outer;

            /// <summary>
            /// Pushes the new context: the dialog's current context is saved as _outer and replaced
            /// by this one. Instances are created only through KeepState, so each one is meant to
            /// be disposed in reverse order of creation.
            /// </summary>
            private ProgressMessageContext(DlgCfgManager dialog)
            {
                _dialog = dialog;
                _outer = dialog._progressMessageContext;
                dialog._progressMessageContext = this;
            }

            /// <summary>
            /// Starts true. When it is false, Dispose leaves the progress display alone and passes
            /// the false value on to the outer context.
            /// </summary>
            public bool Activated { get; set; } = true;

            /// <summary>
            /// Returned as IDisposable so callers wrap an action in a using block and the pop in
            /// Dispose runs even when the action throws.
            /// </summary>
            public static IDisposable KeepState(DlgCfgManager dialog)
            {
                return new ProgressMessageContext(dialog);
            }

            /// <summary>
            /// Pops this context, then either clears the progress or hands the "keep it" decision
            /// outward. Example: outer A and inner B are active and B.Activated is set to false;
            /// disposing B restores A as current and sets A.Activated to false, so disposing A
            /// clears nothing and the message stays visible.
            /// </summary>
            public void Dispose()
            {
                _dialog._progressMessageContext = _outer;
                if (Activated)
                {
                    _dialog.ClearProgress();
                }
                else if (_outer != null)
                {
                    _outer.Activated = false;
                }
            }
        }

        #endregion teil_innereklassen
        #region teil_konstruktor
        //##################################################################
        #endregion teil_konstruktor
        #region teil_started
        //##################################################################

        #endregion teil_started
        #region teil_performerdouser
        //##################################################################

        private void AutoArrangeTree(object sender, TreeViewEventArgs e)
        {
            // Remembers which direct child of the first root node contains the node that raised
            // the event, and then schedules a collapse of every other direct child of that root.
            using (LogManager.GetTracer(Logger))
            {
                // With an empty tree, Nodes[0] below would throw.
                if (_treeSettings.Nodes.Count == 0)
                {
                    return;
                }

                var rootChildren = _treeSettings.Nodes[0].Nodes;

                // A node that is itself a top-level branch needs no search for its branch.
                if (rootChildren.Contains(e.Node))
                {
                    return;
                }

                // suche vorfahren näher am Root, der der Vater eines Kindes von Root ist
                var anchestor = e.Node;
                // Walks up through Parent until it reaches a direct child of Nodes[0]. Example:
                // for Root > Admin > Tools > X, the walk visits X, then Tools, then Admin and
                // stops at Admin. For a node under another root, or for Nodes[0] itself, the walk
                // reaches a node whose Parent is null and stops there.
                while (!rootChildren.Contains(anchestor))
                {
                    if (anchestor.Parent == null)
                    {
                        break;
                    }
                    anchestor = anchestor.Parent;
                }

                // Reached when the walk ended at a top node that is not a child of Nodes[0]; such
                // nodes cause no collapse.
                if (!rootChildren.Contains(anchestor))
                {
                    return;
                }

                // Branches are collapsed only while _gotoDialog is true, which the back, forward
                // and home handlers arrange around their navigation calls.
                if (!_gotoDialog)
                {
                    return;
                }

                // Stored in a field because CollapseOtherNodes runs later as a callback with no
                // parameters.
                _nodeExpanded = anchestor;
                DelayedCommand.CallMeBack(500, CollapseOtherNodes);
            }
        }

        private void CollapseOtherNodes()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Collapses every direct child of the first root except the branch stored by
                // AutoArrangeTree. Reference comparison through object is used, so only that exact
                // node stays open.
                foreach (TreeNode child in _treeSettings.Nodes[0].Nodes)
                {
                    if ((object)child != _nodeExpanded)
                    {
                        child.Collapse();
                    }
                }
            }
        }


        /// <summary>
        /// Synchronisiere alle Settings vom aktuellen Wert in die Registry
        /// Beachte Sonderfälle: alles, was das Handling änder muss vor dem synch neutralisiert werden.
        /// Wichtig: ist ein Verzeichnis noch nicht angelegt, dann muss das vor der synchronisation erfolgen!
        /// </summary>
        public bool SynchSettingsIntoRegistry()
        {
            // Returns the result of Core.SynchSettings. If anything throws, it logs the message
            // and returns false.
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    ProgressMessage = "synchronisiere Registry ...";

                    using (var toDo = SettingSynchContext.Synch())
                    {
                        // register all paths to settings that must exist before registry is synch'ed - all drive references are not required to register - they exist
                        toDo.Consider("mivenia-Classic", "Pfade", "_txtDatenbankverzeichnis");
                        toDo.Consider("mivenia-Classic", "Pfade", "_txtPapierkorb");
                        toDo.Consider("mivenia-Classic", "Pfade", "_txtArbeitsverzeichnis");
                        toDo.Consider("mivenia-Classic", "Pfade", "_txtBackupVerzeichnis");
                        toDo.Consider("mivenia-Classic", "Pfade", "_txtAutoUpdateVerzeichnis");
                        toDo.Consider("mivenia-Classic", "Pfade", "_txtEigeneAbfragenVerzeichnis");
                        toDo.Consider("mivenia-Classic", "Pfade", "_txtBildeditor_Pfad_1");
                        toDo.Consider("mivenia-Classic", "Pfade", "_txtBildeditor_Pfad_2");
                        toDo.Consider("mivenia-Classic", "Pfade", "_txtBildeditor_Pfad_3");
                        toDo.Consider("mivenia-Classic", "Pfade", "_txtZusatzdatei_SidePfad_1");
                        toDo.Consider("mivenia-Classic", "Pfade", "_txtZusatzdatei_SidePfad_2");
                        toDo.Consider("mivenia-Classic", "Pfade", "_txtZusatzdatei_SidePfad_3");
                        toDo.Consider("mivenia-Classic", "Pfade", "_txtZusatzdatei_SidePfad_4");
                        toDo.Consider("mivenia-Classic", "Pfade", "_txtZusatzdatei_SidePfad_5");
                        toDo.Consider("mivenia-Classic", "Pfade", "_txtZusatzdatei_SidePfad_6");
                        toDo.Consider("mivenia-Classic", "Pfade", "_txtZusatzdatei_SidePfad_7");
                        toDo.Consider("mivenia-Classic", "Pfade", "_txtZusatzdatei_SidePfad_8");
                        toDo.Consider("mivenia-Classic", "Pfade", "_txtZusatzdatei_SidePfad_9");
                        toDo.Consider("mivenia-Classic", "Signatur", "_txtFontVerzeichnis");
                        toDo.Consider("mivenia-Classic", "Transfer", "_txtExportverzeichnis");
                        toDo.Consider("mivenia-Classic", "Protokolle", "_txtPfadDerDiagnosedatei");
                        toDo.Consider("mivenia-Classic", "Protokolle", "_txtPfadDerSuchprotokolldatei");
                        toDo.Consider("mivenia-Classic", "Import", "_txtBildDatumVergeben");
                        toDo.Consider("mivenia-Classic", "Video", "_tbQualitaetDerVideosImWeb");

                        // Collects the settings that NeedsPreprocessing selects and saves each one
                        // for the logged-on user before Core.SynchSettings runs.
                        List<Setting> deferredSettings = new List<Setting>();
                        foreach (var setting in Setting.AllSettings)
                        {
                            if (toDo.NeedsPreprocessing(setting))
                            {
                                deferredSettings.Add(setting);
                                setting.SaveDataForUser(User.LoggedOnUser);
                            }
                        }

                        // Runs while the Consider registrations are still active, because
                        // UnConsiderAll only follows it.
                        bool result = Core.SynchSettings();

                        // After the sync the registrations are cleared, and the deferred settings
                        // are saved a second time below, so they are written both before and after
                        // the sync.
                        SettingSynchContext.UnConsiderAll(); // ...  to neutralize this setting

                        foreach (var setting in deferredSettings)
                        {
                            setting.SaveDataForUser(User.LoggedOnUser);
                        }

                        // Clears the progress text only after a successful run. On the exception
                        // path the text set above stays in place.
                        ClearProgress();

                        return result;
                    }
                }
                catch (Exception exception)
                {
                    Logger.ErrorFormat("_synchSettings: {0}.", exception.Message);
                }
            }

            return false;
        }

        #endregion teil_performerdouser
        #region teil_eventhandling
        //##################################################################

        private void OnLoad(object sender, EventArgs e)
        {
            // Sets up the main window in order. It hooks events, prepares logging, authenticates
            // the user and builds the caption. Then it preloads panels, trims the tree for the
            // user's rights, opens the start panel, runs the license check, starts the heartbeat
            // and, for a user without stored data, loads values from the registry.
            using (LogManager.GetTracer(Logger))
            {
                // Clipboard count changes from the detail dialogs re-run EnableClipboard through
                // OnCountClipboardChanged.
                com.mivenia.telvoBex.details.DlgAllPanelDetails.CountClipboardChanged += new DlgAllPanelDetails.CountClipBoardChanged(OnCountClipboardChanged);

                _tsAllChangedSettings.Visible = false;
                PreloadingDialogs = true;

                DragEnter += OnDragEnter;
                DragDrop += OnDragDrop;

                _treeSettings.AfterSelect += OnTreeAfterSelect;
                _treeSettings.BeforeSelect += OnTreeBeforeSelect;

                XMessageBox.CountChanged += XMessageBoxCountChanged;
                // Restores the list of messages that the user chose to hide; OnClosing writes the
                // same file back.
                XMessageBox.LoadSuppressedMessages(Io.GetFileNameInDocuments(FileNameSuppressedMessages));

                // Assigning the property to itself runs its setter with the current value.
                DiagnoseLevel = DiagnoseLevel;

                if (DeleteLogfilesAtStart)
                {
                    LogManager.ClearDebug();
                    LogManager.ClearInfo();
                    LogManager.ClearWarning();
                    LogManager.ClearError();
                    Logger.Info("Protokolle gelöscht");
                }

                Logger.InfoFormat(Core.telvoBexLongName + " am {0} um {1} gestartet."
                    , DateTime.Now.ToShortDateString()
                    , DateTime.Now.ToShortTimeString()
                );

                Logger.InfoFormat("Ablage Diagnose: {0}", LogManager.LoggerPath);

                if(LogManager.IsTraceEnabled) Logger.InfoFormat("Diagnose Tracedaten: {0}", LogManager.DebugFile);

                Logger.DebugFormat("Diagnose Informationen: {0}", LogManager.InfoFile);
                Logger.DebugFormat("Diagnose Warnungen: {0}", LogManager.WarningFile);
                Logger.DebugFormat("Diagnose Fehler: {0}", LogManager.ErrorFile);

                Logger.InfoFormat("Anzahl Startparameter: {0}", _additionalParameters.Count);
                // Logs each start parameter with its index, for example " Startparameter (0):
                // '...'".
                for (int i = 0; i < _additionalParameters.Count; i++)
                {
                    Logger.InfoFormat(" Startparameter ({0}): '{1}'", i, GetAdditionalParameter(i));
                }

                // Authentifizierung erfolgreich?
                var applicationEnd = false;
                // Shows the login dialog again until authentication succeeds. Only Cancel while
                // still unauthenticated ends the loop without a login, and in that case the
                // application exits and the rest of loading is skipped.
                while (!IsAuthenticated)
                {
                    var dlgAuthentication = new DlgAuthentication();
                    var dlgResult = dlgAuthentication.ShowDialog();
                    if (!IsAuthenticated && dlgResult == DialogResult.Cancel)
                    {
                        applicationEnd = true;
                        break;
                    }
                }
                if (applicationEnd)
                {
                    System.Windows.Forms.Application.Exit();
                    return;
                }

                _btnPanelLockSettings.Enabled = false; // wird sonst nicht sofort abgeschaltet

                // Boot App
                var startCaption = Core.telvoBexLongName;
                int nVersionLo = 0, nVersionHi = 0;
                // Pads nVersionHi to three digits after the dot. Examples: lo=5 and hi=7 give "
                // 5.007", hi=42 gives " 5.042", hi=123 gives " 5.123". If GetMiveniaVersion
                // returns false, the caption gets no version.
                if (Core.GetMiveniaVersion(out nVersionLo, out nVersionHi))
                {
                    if (nVersionHi < 10)
                    {
                        startCaption += String.Format(" {0}.00{1}", nVersionLo, nVersionHi);
                    }
                    else if (nVersionHi < 100)
                    {
                        startCaption += String.Format(" {0}.0{1}", nVersionLo, nVersionHi);
                    }
                    else if (nVersionHi >= 100)
                    {
                        startCaption += String.Format(" {0}.{1}", nVersionLo, nVersionHi);
                    }
                }

                // With the splash, the caption with the version is shown there. Without the
                // splash, application tips are paused instead.
                if (ShowSplash)
                {
                    _splashDialog = new DlgSplash() { Version = startCaption };
                    _splashDialog.ShowSplash();
                }
                else
                {
                    DlgApplicationTipp.Pause();
                }

                // Only a superuser can use the panel lock button; it was turned off earlier so it
                // is not enabled during authentication.
                _btnPanelLockSettings.Enabled = IsSuperuser;

                DestinationUser = UserLogin.ToUpper();

                _tsCurrentScopeUser.Text = UserLogin.ToUpper();

                UpdateTooltips();

                DlgUserOnline.Instanz.FilterUsers = FilterUsers;

                // Exactly one of the two update indicators is visible, depending on
                // MultiUserUpdate.
                _tsSingleUserUpdate.Visible = !MultiUserUpdate;
                _tsMultiUserUpdate.Visible = MultiUserUpdate;

                this.RemoveSuperuserFunctions();

                // With the splash all setting panels are preloaded. Without it only the paths and
                // logging panels are preloaded, and the total settings count text is left empty.
                if (ShowSplash)
                {
                    _splashDialog.ShowMessage("RemoveSuperuserFunctions done");
                    PreloadSettingPanels();
                    _splashDialog.ShowMessage("PreloadSettingPanels done");
                }
                else
                {
                    PreloadPanel("Settings_miveniaClassic_Pfade");
                    PreloadPanel("Settings_miveniaClassic_Protokolle");
                    _tsAllSettingsCount.Text = "";
                }


                // OnToolStripResize keeps the spacer sized whenever the window or the current-user
                // text changes; it is called once here for the first layout.
                this.Resize += OnToolStripResize;
                _tsCurrentUser.TextChanged += OnCurrentUserTextChanged;
                OnToolStripResize(this, null);


                // Sets the home dialog before showing it, so the home button and TsHomeClick lead
                // back to the overview panel.
                Dialogmanager.Instanz.InitHome = "Cockpit_Overview";
                ShowSettingPanelDialog("Cockpit_Overview");
                Dialogmanager.Instanz.DialogChanged += OnDialogManagerDialogChanged;

                this.LicenseCheck();

                if (ShowSplash)
                {
                    _splashDialog.ShowMessage("License Check done");
                }


                Text = Core.telvoBexLongName;

                // Replaces both older product captions in the node names of every root node with
                // the current long name.
                foreach (var node in _treeSettings.Nodes)
                {
                    TreeNode nd = node as TreeNode;
                    UpdateNodeName(nd, "mivenia CFG Manager", Core.telvoBexLongName);
                    UpdateNodeName(nd, "mivenia Cockpit", Core.telvoBexLongName);
                }

                if (ShowSplash)
                {
                    _splashDialog.ShowMessage("Initialisierung abgeschlossen.");
                    _splashDialog.CloseSplash();
                }

                // Each tick of the heartbeat timer runs AzureHeartbeat; StopHeartbeat and
                // StartHeartbeat switch it off and on later.
                _azureHeartBeat.Interval = 60000;
                _azureHeartBeat.Tick += AzureHeartbeat;
                this.StartHeartbeat();

                // For a user without stored settings, the registry counter is initialised and the
                // open panels take their values from the registry. Tips are paused during this
                // step.
                if (!UserDataExists)
                {
                    DlgApplicationTipp.Pause();
                    Logger.InfoFormat("Für User {0} wurden keine Einstellungen gefunden - die werden nun aus der Registry vorbelegt.", UserLogin);
                    Setting.InitRegistryCounter();
                    UpdateFromRegistry();
                }

            }
        }

        public void StopHeartbeat()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Stops the heartbeat timer and also turns off the service manager's checking.
                // StartHeartbeat restarts only the timer and does not touch the service manager.
                _azureHeartBeat.Enabled = false;
                _azureHeartBeat.Stop();
                DlgServiceManager.Instanz.DisableChecking();
            }
        }

        public void StartHeartbeat()
        {
            using (LogManager.GetTracer(Logger))
            {
                _azureHeartBeat.Enabled = true;
                _azureHeartBeat.Start();
            }
        }

        private static void AzureHeartbeat(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Defaults are passed by ref to GetUserAlert. A false return is only logged as a
                // warning; the timer keeps running.
                bool bShowToolbox = false;

                string linkLabel = "?", strUrl = "";
                if (!Core.GetUserAlert(User.LoggedOnUser, ref bShowToolbox, ref linkLabel, ref strUrl))
                {
                    Logger.WarnFormat("Problem bei Heartbeat User Alert für {0}", User.LoggedOnUser);
                }
            }
        }

        private void OnCountClipboardChanged(int count)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Called with the new clipboard count, but only re-evaluates the clipboard state
                // through EnableClipboard.
                this.EnableClipboard();
            }
        }

        private void UpdateFromRegistry()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Iterates over a ToList copy, so changes to _openedPanels made by a panel during
                // its update do not break the loop.
                foreach (var settingsPanel in _openedPanels.ToList())
                {
                    settingsPanel.UpdateFromRegistry();
                }
                Logger.InfoFormat("Es wurden folgende Einstellungen aus der Registry übernommen:");
                Logger.InfoFormat("--- Anfang Settings ---");
                // Writes one semicolon-separated line per setting: application, component, name,
                // registry key content, encryption flag and value. The value is replaced by ***
                // when the registry key is encrypted.
                foreach (Setting s in Setting.MigratedSettings)
                {
                    Logger.InfoFormat("{0};{1};{2};{3};{4};{5}", s.AppName, s.ComponentName, s.Name, s.RegistryKeyContent, s.RegistryKeyIsCrypted ? "verschlüsselt" : "klartext", s.RegistryKeyIsCrypted ? "***" : s.CurrentValueAsString);
                }
                Logger.InfoFormat("--- Nicht mirgierte Settings ---");
                foreach (Setting s in Setting.UnMigratedSettings)
                {
                    Logger.InfoFormat("{0};{1};{2};{3};{4};{5}", s.AppName, s.ComponentName, s.Name, s.RegistryKeyContent, s.RegistryKeyIsCrypted ? "verschlüsselt" : "klartext", s.RegistryKeyIsCrypted ? "***" : s.CurrentValueAsString);
                }
                Logger.InfoFormat("--- Ende Settings ---");
            }

        }

        private void OnDialogManagerDialogChanged(HistoryChangedArgs<string> args)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Back and forward are enabled from the history state. Home is disabled only while
                // the current dialog is the home dialog.
                _tsPrevDialog.Enabled = Dialogmanager.Instanz.HasPrevDialogInHistory;
                _tsNextDialog.Enabled = Dialogmanager.Instanz.HasNextDialogInHistory;
                _tsHome.Enabled = Dialogmanager.Instanz.Current != Dialogmanager.Instanz.Home;
                // Opens the panel only when it differs from the one shown, so a change made from
                // this form does not show the same panel again.
                if (CurrentDialog.DialogKey != Dialogmanager.Instanz.Current)
                {
                    ShowSettingPanelDialog(Dialogmanager.Instanz.Current);
                }
            }
        }


        private void TsPrevDialogClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // ScopedReset receives _gotoDialog's getter, setter and true around the back
                // navigation; AutoArrangeTree collapses other branches only while _gotoDialog is
                // true.
                using (new ScopedReset<bool>(() => _gotoDialog, b => _gotoDialog = b, true))
                {
                    Dialogmanager.Instanz.NavigateBack(1);
                }
            }
        }

        private void TsNextDialogClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Same _gotoDialog handling as the back button, but for a forward navigation of
                // one step.
                using (new ScopedReset<bool>(() => _gotoDialog, i => _gotoDialog = i, true))
                {
                    Dialogmanager.Instanz.NavigateForward(1);
                }
            }
        }

        private void TsHomeClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Same _gotoDialog handling around a jump to the home dialog registered in OnLoad.
                using (new ScopedReset<bool>(() => _gotoDialog, i => _gotoDialog = i, true))
                {
                    Dialogmanager.Instanz.ShowDialog(Dialogmanager.Instanz.Home);
                }
            }
        }

        private static string GetDragFilename(DragEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Accepts a drop only if it holds exactly one file with a .cfg or .lic extension,
                // compared without regard to case. Example: "a.CFG" is returned; two files, or
                // "a.txt", give string.Empty.
                var FileList = (string[])e.Data.GetData(DataFormats.FileDrop);

                if (FileList.Length != 1)
                {
                    return string.Empty;
                }

                string extension = Path.GetExtension(FileList[0]);

                if (!string.IsNullOrEmpty(extension) && extension.Equals(".cfg", StringComparison.OrdinalIgnoreCase))
                {
                    return FileList[0];
                }

                if (!string.IsNullOrEmpty(extension) && extension.Equals(".lic", StringComparison.OrdinalIgnoreCase))
                {
                    return FileList[0];
                }

                return string.Empty;
            }
        }

        private void OnDragDrop(object sender, DragEventArgs e)
        {
            // Acts on a single .cfg or .lic file chosen by GetDragFilename. For any other drop
            // fileName is empty, its extension is empty, and neither branch below runs.
            using (LogManager.GetTracer(Logger))
            {
                // Drops are ignored unless loading settings is enabled, which OnCurrentUserTextChanged allows only
                // with exactly one target user.
                if (!_tsLoadSettings.Enabled)
                    return;

                if (!e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    return;
                }

                var fileName = GetDragFilename(e);

                // .cfg - Datei
                if (string.Equals(Path.GetExtension(fileName), ".cfg", StringComparison.OrdinalIgnoreCase))
                {
                    int nLinesRead, nChanges;
                    // ReadConfiguration returns the number of lines read and gives the number of
                    // changes as an out value; both are shown to the user.
                    nLinesRead = ReadConfiguration(fileName, out nChanges);
                    XMessageBox.Show(String.Format("Es wurden {0} Einstellungen gelesen und {1} Änderungen durchgeführt.", nLinesRead, nChanges), "Änderungen eingelesen", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // .lic - Datei
                if (string.Equals(Path.GetExtension(fileName), ".lic", StringComparison.OrdinalIgnoreCase))
                {

                    // A file that CheckJoker accepts opens the contingent file browser instead of
                    // being activated directly.
                    if (DlgContingent.CheckJoker(fileName))
                    {
                        DlgContingent.BrowseForContingentFile();
                    }
                    else
                    {
                        // Contingents are not activated for the edition named here; all other
                        // editions try to activate the file, and the audit panel is activated only
                        // on success.
                        if(DlgLicensesAudit.Edition == "Enterprise Edition")
                        {
                            XMessageBox.Show("Bei Verwendung der Enterprise Edition stehen keine Kontingente zur Verfügung", "mivenia Audit Kontingent");
                        }
                        else
                        {
                            if (DlgLicensesAudit.Instanz.ActivateContingentFile(fileName))
                            {
                                DlgAudit.Instanz.ActivatePanel();
                            }
                        }
                    }
                }

            }
        }

        private void OnDragEnter(object sender, DragEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Starts at None, so any early return refuses the drop. Copy is shown only when
                // OnDragDrop would act on the file.
                e.Effect = DragDropEffects.None;

                if (!_tsLoadSettings.Enabled)
                    return;

                if (!e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    return;
                }

                if (!string.IsNullOrEmpty(GetDragFilename(e)))
                {
                    e.Effect = DragDropEffects.Copy;
                }
            }
        }
        private void OnCurrentUserTextChanged(object sender, EventArgs e)
        {
            // Resizes the spacer for the new user text. Changing Width by one raises Resize, and
            // with it OnToolStripResize runs again.
            this.OnToolStripResize(this, null);
            this.Width += 1; // painful workaround
            // Loading settings, including by drag and drop, is possible only with exactly one
            // destination user.
            _tsLoadSettings.Enabled = _destinationUsers.Count == 1;
        }

        private void OnToolStripResize(object sender, EventArgs e)
        {
            // Sizes the spacer to fill the remaining toolbar width: the strip's width minus the
            // widths of all items other than the spacer, minus the exit button's width. Example: a
            // strip 800 wide, other items 500 wide in total and an exit button 60 wide give a
            // spacer of 240.
            int width = 0;
            foreach (ToolStripItem item in _toolStrip.Items)
            {
                if (item != _tsSpace)
                {
                    width += item.Width;
                }
            }
            _tsSpace.Width = _toolStrip.Bounds.Right - _toolStrip.Bounds.Left - width - _tsExitApp.Width;
        }

        public void EndApplication()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Close raises the closing event, so OnClosing's confirmation and saving also run
                // here.
                this.Close();
            }
        }

        private void OnClosing(object sender, CancelEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // With unsaved changes, the question names how many there are; answering No
                // cancels the close so the user can save first. Without changes, a plain
                // confirmation is asked and No also cancels.
                if (CountAllChanges != 0)
                {
                    if (XMessageBox.Show("Möchten Sie " + Core.telvoBexLongName + " trotz ungespeicherter Änderungen beenden?" + Environment.NewLine
                        + "Es gibt aktuell " + CountAllChanges + " ungespeicherte Änderungen" + Environment.NewLine + Environment.NewLine
                        + "Wählen Sie <Nein> um die Änderungen zuvor zu speichern."
                        , Core.telvoBexLongName + " ungespeichert beenden?"
                        , MessageBoxButtons.YesNo, MessageBoxIcon.Question, false
                        , "hauptmas.htm#Meldungen"
                        ) == DialogResult.No)
                    {
                        // Abbruch der Funktion
                        e.Cancel = true;
                        return;
                    }
                }
                else if (XMessageBox.Show("Möchten Sie " + Core.telvoBexLongName + " beenden?", Core.telvoBexLongName + " beenden?"
                    , MessageBoxButtons.YesNo, MessageBoxIcon.Question, true
                    , "hauptmas.htm#Meldungen"
                    ) == DialogResult.No)
                {
                    // Abbruch der Funktion
                    e.Cancel = true;
                    return;
                }

                // Runs only after the user confirmed, so a cancelled close stores nothing.
                StoreLastWindowPosition();

                string fileName = String.Empty;

                try
                {
                    fileName = Io.GetFileNameInDocuments(FileNameSuppressedMessages);
                    // Sets the file's attributes to Normal before writing, which removes a
                    // read-only flag that would block the write.
                    if (File.Exists(fileName))
                    {
                        File.SetAttributes(fileName, FileAttributes.Normal);
                    }

                    XMessageBox.StoreSuppressedMessages(fileName);
                }
                catch (Exception exception)
                {
                    // A failure to save the suppressed messages is reported, but the close is not
                    // cancelled.
                    XMessageBox.Show("Die Einstellungen der ausgeblendeten Meldungen konnten nicht gespeichert werden." + Environment.NewLine + "Beim Schreibzugriff auf die Datei " + fileName + Environment.NewLine + "kam es zu folgendem Fehler:" + Environment.NewLine + exception.Message + Environment.NewLine + Environment.NewLine + "Bitte stellen Sie den Zugriff auf diese Datei sicher und versuchen es erneut."
                        , "Konfigurierbare Meldungen"
                        , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        public static void OnHelp(string topic)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Looks for the help file first in the parent of the directory that holds the
                // executing assembly's first module, then in that directory itself. The first file
                // found is opened at the given topic; if neither exists, a warning is logged.
                string appDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
                if (string.IsNullOrEmpty(appDirectory))
                {
                    Logger.Error("mivenia cockpit program path empty");
                    return; 
                }
                string helpfile;
                try
                {
                    DirectoryInfo appParentDirectory = Directory.GetParent(appDirectory);
                    if (appParentDirectory == null)
                    {
                        Logger.Error("mivenia cockpit parent program path empty");
                        return;
                    }
                    helpfile = Path.Combine(appParentDirectory.FullName, "mivenia.chm");
                    if (File.Exists(helpfile))
                    {
                        Help.ShowHelp(null, helpfile, HelpNavigator.Topic, topic);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Info("mivenia helpdirctory not available: " + ex.Message);
                }

                // Fallback für Entwickler - in dem Fall ist die neueste chm - Datei die in der Installation
                helpfile = Path.Combine(appDirectory, "mivenia.chm");
                if (File.Exists(helpfile))
                {
                    Help.ShowHelp(null, helpfile, HelpNavigator.Topic, topic);
                    return;
                }

                Logger.WarnFormat("mivenia helpfile '{0}' not available", helpfile);
            }
        }

        protected override void OnShown(EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Restores the saved window bounds after the base Shown handling. Tips are
                // scheduled through a delayed callback only when application tips are active.
                base.OnShown(e);

                this.RestoreLastWindowPosition();
                // The first size change opens the start panel (OnSizeChanged, once); a window
                // that keeps its size raises none, so it is raised here.
                base.OnSizeChanged(EventArgs.Empty);

                if (DlgApplicationTipp.IsActive)
                {
                    DelayedCommand.CallMeBack(500, DelayedCommandShowTipps);
                }
            }
        }

        private static void DelayedCommandShowTipps()
        {
            using (LogManager.GetTracer(Logger))
            {
                // wenn keine Tipps verfügbar sind auch nichts tuer
                if (DlgOverview.Instanz.TippsAvailable)
                {
                    DlgApplicationTipp.ShowTipps(true, false);
                }
            }
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // F1 opens the help of the panel shown at that moment.
                if (e.KeyCode == Keys.F1)
                {
                    CurrentDialog.OnHelp();
                }
            }
        }

        #endregion teil_eventhandling
        #region teil_methoden
        //##################################################################

        private void RestoreLastWindowPosition()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Holding Shift skips the restore, and the window keeps its default bounds.
                // StoreLastWindowPosition skips saving under the same condition.
                if ((ModifierKeys & Keys.Shift) != 0)
                {
                    return;
                }

                string initialLocation = Settings.Default.InitialLocation;
                // InitialLocation holds "x,y,width,height" as written by StoreLastWindowPosition.
                // Example: "100,50,1024,768" gives location (100,50) and size 1024x768. With two
                // or three values the current size is kept, and with one value the location
                // becomes (0,0).
                string[] texts = string.IsNullOrEmpty(initialLocation) ? new string[0] : initialLocation.Split(',');

                // Maximized state takes precedence; the stored bounds are then not applied.
                if (Settings.Default.InitMaximized)
                {
                    WindowState = FormWindowState.Maximized;
                }
                else if (texts.Any())
                {
                    DesktopBounds = new Rectangle(
                          texts.Length >= 2
                          ? new Point(Int32.Parse(texts[0]), Int32.Parse(texts[1]))
                          : new Point(0, 0),
                          texts.Length >= 4
                          ? new Size(Int32.Parse(texts[2]), Int32.Parse(texts[3]))
                          : Size
                    );
                }

                // Runs the resize handling once for the restored bounds.
                this.OnResize(null);
            }
        }

        private void StoreLastWindowPosition()
        {
            using (LogManager.GetTracer(Logger))
            {
                if ((ModifierKeys & Keys.Shift) != 0)
                {
                    return;
                }
                Point pos = Location;
                Size size = Size;
                // For a maximized or minimized window, RestoreBounds supplies the normal-state
                // bounds, so a later restore does not reopen at full-screen size.
                if (WindowState != FormWindowState.Normal)
                {
                    pos = RestoreBounds.Location;
                    size = RestoreBounds.Size;
                }

                var inputs = new[] { pos.X, pos.Y, size.Width, size.Height };
                // Written with the invariant culture as comma-separated integers, for example
                // "100,50,1024,768", which RestoreLastWindowPosition splits at the commas.
                string initText = string.Join(",", inputs.Select(x => x.ToString(CultureInfo.InvariantCulture)).ToArray());
                Settings.Default.InitialLocation = initText;
                Settings.Default.InitMaximized = WindowState == FormWindowState.Maximized;
                Settings.Default.Save();
            }
        }

        public bool IsSettingInClipboard(string fullQualifiedSettingName)
        {
            using (LogManager.GetTracer(Logger))
            {
                // A setting counts as in the clipboard when its fully qualified name is a key in
                // _mapSettings.
                return _mapSettings.ContainsKey(fullQualifiedSettingName);
            }
        }

        private void RemoveSuperuserFunctions()
        {
            using (LogManager.GetTracer(Logger))
            {
                // set the tree view
                _treeSettings.Nodes[0].Expand();
                _treeSettings.SelectedNode = _treeSettings.Nodes[0];

                if (IsSuperuser)
                {
                    _tsUserMode.Text = "Administrator:" + UserLogin;
                    _tsShowUnusualSettings.Enabled = true;
                    return;
                }

                MultiUserUpdate = false;
                _tsShowUnusualSettings.Enabled = false;

                _tsUserMode.Text = "Anwender:" + UserLogin;

                _tsCurrentUser.Enabled = false;

                _treeSettings.CloneTree(_treeSettingsOriginal);

                // Nodes are collected in one pass and removed in a second pass, so the tree is not
                // changed while Collect walks it.
                var removableSuperuserNodes = new List<TreeNode> {};

                foreach (TreeNode tn in Collect(_treeSettings.Nodes))
                {
                    if (SettingPanelBase.SuperUserRequired(tn.Name))
                    {
                        removableSuperuserNodes.Add(tn);
                    }
                }

                if (removableSuperuserNodes.Count <= 0)
                    return;

                foreach (TreeNode element in removableSuperuserNodes)
                {
                    // The node removes itself from its parent, however deep it sits in the tree.
                    element.Remove();
                }
            }
        }

        #endregion teil_methoden
    }
}

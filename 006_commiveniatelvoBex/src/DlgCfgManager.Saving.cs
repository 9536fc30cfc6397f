/*
 * Saves, exports, undoes and copies settings for the setting panels of the DlgCfgManager form. It
 * also holds the toolbar handlers that open detail dialogs, diagnostic panels and log files.
 * Saving to the database takes one of two routes. Settings of the logged-on user are saved panel
 * by panel and then synced into the registry. Saving for other users needs superuser rights,
 * checks each target user's stored settings first and leaves out users whose settings are invalid.
 * The clipboard map _mapSettings is shared state: the copy handlers fill it, paste and CFG export
 * read it, and EnableClipboard recomputes the button states after each change. Static helpers
 * reach the form through the Instanz property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Configuration;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.framework.common.context;
using com.mivenia.framework.states;
using com.mivenia.core;
using com.mivenia.user;
using com.mivenia.shell;
using com.mivenia.constants;
using com.mivenia.settinginterface;
using com.mivenia.telvoBex.setting;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.settingpanel;
using com.mivenia.telvoBex.settingpanel.options;
using com.mivenia.telvoBex.details;


namespace com.mivenia.telvoBex
{
    /// <summary>
    /// Dialog-Klasse, welche alle Dialoge des cfgManagers beherbergt.
    ///     
    /// </summary>
    public partial class DlgCfgManager : Form
    {       
        #region cfgAppShell-Menüpunkt Clipboard-Dialog anweisen

        /// <summary>
        /// Opens the clipboard contents in the details dialog; the last argument is true only when
        /// no opened panel has pending changes.
        /// </summary>
        private void TsGlobalClipboardShow_Click(object sender, EventArgs e)
        {
            using( LogManager.GetTracer( Logger ) )
			{

                DlgAllPanelDetails.EditSettingDetailsInClipboard(_mapSettings, false, this, CountAllChanges == 0);
            }
        }
        #endregion
        #region Speichern als CFG-Datei

        /// <summary>
        /// Exports settings to a CFG file chosen by the user. When the clipboard holds entries, the
        /// user chooses: Yes writes every opened panel, No writes only the clipboard entries, and
        /// Cancel stops before the file is touched.
        /// </summary>
        private void BtnSaveSettingsAsClick(object sender, EventArgs e)
        {
            using( LogManager.GetTracer( Logger ) )
			{

                SaveFileDialog dlgSaveSetting = new SaveFileDialog
                {
                    FileName = "miveniaSetting.cfg",
                    Filter = @"CFG Dateien (*.cfg)|*.cfg|Alle Dateien (*.*)|*.*"
                 };


                // Cancelling the file dialog ends the handler without deleting or writing
                // anything.
                if (dlgSaveSetting.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                bool isClipboard = false;

                // With an empty clipboard no question is asked and isClipboard stays false, so
                // every opened panel is exported.
                if (_mapSettings.Count > 0)
                {
                    switch(XMessageBox.Show("Möchten Sie ALLE Einstellungen speichern, oder " + Environment.NewLine + 
                                            "die " + _mapSettings.Count.ToString() +" Einstellungen der Zwischenablage ?" + Environment.NewLine + Environment.NewLine + 
                                            "Wählen Sie <JA> um alle Einstellungen zu speichern, und " + Environment.NewLine + 
                                            "<NEIN> um die Einstellungen zu speichern, die sich in der Zwischenablage befinden."

                                            , "Alle Einstellungen speichern?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, true, "hauptmas.htm#Meldungen"))
                    {
                        case DialogResult.Yes:
                            break;
                        case DialogResult.Cancel:
                            return;
                        case DialogResult.No:
                            isClipboard = true;
                            break;
                    }
                }


                // The old file is removed first so the export starts from an absent file; every
                // opened panel then writes to that same name.
                if (File.Exists(dlgSaveSetting.FileName))
                {
                    // Bestehende Datei löschen
                    File.Delete(dlgSaveSetting.FileName);
                }

                if (isClipboard)
                {
                    // The writer opens with append set to false; it is flushed and closed when the
                    // using block ends, after every clipboard entry has been handled.
                    using (StreamWriter wr = new StreamWriter(dlgSaveSetting.FileName, false))
                    {                            
                        foreach (var oPair in _mapSettings)
                        {
                            // Each clipboard key is turned into a registry name; keys that yield
                            // an empty name, or that map to an unregistered or null setting, are
                            // skipped without a message.
                            var fullQualifiedName = GetFullQualifiedSettingNameFromClipboardKey(oPair.Key);
                            if ( SettingRegistry.Instanz.TryGetSetting( fullQualifiedName, out ISetting setting ) && setting != null)
                            {
                                setting.SaveAs(wr);
                            }
                        }

                        // Returning here keeps the panel loop below from also writing to the file;
                        // that loop serves only the Yes answer and the empty-clipboard case.
                        return;
                    }
                }

                // ToList takes a snapshot, so the loop does not enumerate _openedPanels directly
                // while each panel writes its part.
                foreach ( var settingPanel in _openedPanels.ToList() )
                {
                    settingPanel.SavePanelAs( dlgSaveSetting.FileName, true );
                }
            }
        }
        
        /// <summary>
        /// Builds the registry lookup name from a four-part, tilde-separated clipboard key: part
        /// four, then a colon, then parts one and two joined, while part three is dropped. For
        /// "SD~Anzeige~default~Events:bFieldWhitelistActive" the parts are SD, Anzeige, default and
        /// Events:bFieldWhitelistActive, giving "Events:bFieldWhitelistActive:SDAnzeige". A null or
        /// empty key, or any other part count, returns string.Empty.
        /// </summary>
        private static string GetFullQualifiedSettingNameFromClipboardKey(string key)
        {
            using( LogManager.GetTracer(Logger) )
			{

				if (!string.IsNullOrEmpty(key))
				{
	                // "SD~Anzeige~default~Events:bFieldWhitelistActive";

        	        var splitted = key.Split('~');

                	// Exactly four parts are required; a key with three or five parts falls
                	// through to the empty result.
                	if (splitted.Length == 4)
					{
						return splitted[ 3 ] + ":" + splitted[ 0 ] + splitted[ 1 ];
					}
				}

				return string.Empty;
			}
        }

        /// <summary>
        /// Exports only the current panel. The suggested name embeds the panel name, so a panel
        /// named Anzeige suggests "miveniaSetting(Anzeige).cfg". It passes false where the
        /// all-panels export passes true.
        /// </summary>
        private void BtnSaveAsPanelSettingClick(object sender, EventArgs e)
        {
            using( LogManager.GetTracer( Logger ) )
			{
				SaveFileDialog dlgSaveSetting = new SaveFileDialog
				{
					FileName = String.Format("miveniaSetting({0}).cfg", CurrentDialog.Name),
					Filter = @"CFG Dateien (*.cfg)|*.cfg|Alle Dateien (*.*)|*.*"
				};


				if (dlgSaveSetting.ShowDialog() == DialogResult.OK)
				{
					CurrentDialog.SavePanelAs(dlgSaveSetting.FileName, false);
				}
			}
        }
        #endregion
        #region Settings speichern
        
        /// <summary>
        /// Called by every database save path when a panel's SaveDataForUser returns false. It
        /// deactivates the progress context if one exists, shows the failure text and schedules
        /// ClearProgress after 3000 ms, so the text goes away without user action.
        /// </summary>
        private void ShowValidationErrorMessage()
        {
            using( LogManager.GetTracer( Logger ) )
			{

                if (_progressMessageContext != null)
                {
                    _progressMessageContext.Activated = false;
                }

                ProgressMessage = "Es wurde aufgrund von Validierungsproblemen nicht gespeichert.";
                DelayedCommand.CallMeBack(3000, ClearProgress);
            }
        }

        /// <summary>
        /// Writes settings to the database. allPanelsParam selects all opened panels or only
        /// CurrentDialog, and askUser lets the user reduce an all-panels save to the current panel.
        /// Settings of the logged-on user are saved directly and synced into the registry. For
        /// other destination users the caller must be a superuser. The stored settings of every
        /// target are then checked, and the save runs per valid target user.
        /// </summary>
        public void SaveDataToDatabase(bool allPanelsParam, bool askUser = false)
        {
            using( LogManager.GetTracer( Logger ) )
			{

                bool allPanels = allPanelsParam;

                // The question is shown only when UserMustSaveSettings is false and both allPanels
                // and askUser are true; the short-circuit skips the message box otherwise. Only a
                // No answer switches the save to the current panel.
                if (!UserMustSaveSettings && (allPanels && askUser && XMessageBox.Show
                    (
                        "Möchten Sie ALLE - oder nur die geänderten Einstellungen speichern?" + Environment.NewLine + Environment.NewLine +
                        "Wenn Sie nur die GEÄNDERTEN Einstellungen speichern wollen (schnelle Verarbeitung), wählen Sie NEIN." + Environment.NewLine +
                        "Wenn Sie nur die geänderten Einstellungen auf einem Dialog speichern möchten, " + Environment.NewLine +
                        "verwenden Sie dazu bitte die Schaltfläche am unteren Rand des Dialogs" + Environment.NewLine + Environment.NewLine +
                        "Sollen alle Einstellungen in der Datenbank gespeichert werden?",
                        "Einstellungen speichern",
                        MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Question,
                        true,
                        ""
                    ) == DialogResult.No))
                {

                    allPanels = false;
                }

                // The user names are compared without regard to case, so "Admin" and "admin" count
                // as the logged-on user.
                if (DestinationUser.Equals(LoggedOnUser, StringComparison.OrdinalIgnoreCase))
                {
                    if (allPanels)
                    {
                        // Both scopes enclose the whole panel loop, so they end whether the loop
                        // finishes or returns early on a validation failure.
                        using (Suspender.ShowSandTimerAndSuspend(this))
                        using (ProgressMessageContext.KeepState(this))
                        {

                            // The count is read once for the progress text; with five panels, the
                            // third panel shows "[3/5]".
                            var panelCount = _openedPanels.Count;
                            var panelNr = 0;
                            foreach ( var settingPanel in _openedPanels.ToList() )
                            {

                                panelNr++;
                                ProgressMessage = $"speichern: {settingPanel} [{panelNr}/{panelCount}] für {LoggedOnUser}"; 
                                // The second argument is true only when Setting.RegistryCounter is
                                // zero or less. The first panel that fails stops the loop. Panels
                                // saved before it have already accepted their changes, and
                                // SynchSettingsIntoRegistry is not reached.
                                if (settingPanel.SaveDataForUser(LoggedOnUser, Setting.RegistryCounter <= 0))
                                {
                                    settingPanel.AcceptChanges();
                                }
                                else
                                {
                                    ShowValidationErrorMessage();
                                    return;
                                }
                            }
                        }

                        // The registry sync runs only after every opened panel has saved
                        // successfully.
                        SynchSettingsIntoRegistry();
                        return;
                    }

                    // Saving only the current panel always passes true as the second argument,
                    // whatever the value of RegistryCounter.
                    if(CurrentDialog.SaveDataForUser(LoggedOnUser, true))
                    {
                        CurrentDialog.AcceptChanges();
                        SynchSettingsIntoRegistry();
                    }
                    else
                    {
                        ShowValidationErrorMessage();
                    }

                    return;
                }

                // A non-superuser gets a message and an error log entry, and nothing is saved for
                // the other user.
                if (!IsSuperuser)
                {
                    XMessageBox.Show(string.Format("{0} ist kein Superuser, darum können Einstellungen " + Environment.NewLine + "nicht für andere User gespeichert werden.",
                        LoggedOnUser),
                        "Einstellungen speichern",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);

                    Logger.ErrorFormat("Der aktuell angemeldete User {0} ist kein Superuser, darum darf er auch nicht die Einstellungen von anderen Usern {1} speichern. Verarbeitung wurden abgebrochen.", LoggedOnUser, DestinationUser);
                    return;
                }

                // Auswahl-Abfrage: Alle Settings oder nur geänderte Settings

                var allSettings = DialogResult.Yes; // In jedem Fall alle speichern

                // The user is asked only when more than one destination user is selected;
                // otherwise allSettings keeps its preset Yes. A Cancel answer ends the method
                // before any validation.
                if (_destinationUsers.Count > 1)
                {
                    // The counts follow allPanels: an all-panels save shows CountAllChanges and
                    // CountSettings, and otherwise the current panel's counts are shown.
                    var message = string.Format("Es gibt {0} Änderungen in {1} Einstellungen für {2} Anwender",
                        allPanels ? CountAllChanges : CurrentDialog.CountChanges,
                        allPanels ? CountSettings : CurrentDialog.CountSettings,
                        _destinationUsers.Count);
                    allSettings = XMessageBox.Show
                        (
                            "Möchten Sie alle - oder nur die geänderten Einstellungen speichern?" + Environment.NewLine + Environment.NewLine +
                            message + Environment.NewLine + Environment.NewLine +
                            "Möchten Sie für die Anwender ALLE Einstellungen speichern, so wählen Sie JA." + Environment.NewLine +
                            "Wenn Sie nur die GEÄNDERTEN Einstellungen speichern wollen, wählen Sie NEIN." + Environment.NewLine + Environment.NewLine +
                            "Sollen alle Einstellungen in der Datenbank gespeichert werden?",
                            "Einstellungen für andere Benutzer speichern",
                            MessageBoxButtons.YesNoCancel,
                            MessageBoxIcon.Question,
                            true,
                            ""
                        );
                    if (allSettings == DialogResult.Cancel)
                        return;
                }

                // targetUsers collects the users who will be written, and invalidDestinationUsers
                // those whose stored settings fail validation; the sets drop duplicate logins.
                var targetUsers = new HashSet<string>();
                var invalidDestinationUsers = new HashSet<string>();

                // Validation runs only with several destination users. A single destination is
                // added to targetUsers unchecked, so the two warning dialogs below cannot appear
                // for it.
                if (DestinationUsers.Count() > 1)
                {
                    using (Suspender.ShowSandTimerAndSuspend(this))
                    using (ProgressMessageContext.KeepState(this))
                    {
                        var countUsers = DestinationUsers.Count();
                        var panelCount = _openedPanels.Count;

                        var countUser = 0;
                        var panelNr = 0;
                        // For each destination user, every panel loads that user's stored settings
                        // and is checked. The first invalid panel marks the user as invalid and
                        // ends the panel loop for that user.
                        foreach (var destinationUser in DestinationUsers)
                        {
                            countUser++;
                            foreach ( var settingPanel in _openedPanels.ToList() )
                            {

                                panelNr++;
                                ProgressMessage = $"prüfen {settingPanel} [{panelNr}/{panelCount} für {destinationUser} [{countUser}/{countUsers}]";

                                // Loading another user's settings happens inside
                                // SettingPanelContext.KeepState for the panel, and that scope ends
                                // after each check.
                                using ( SettingPanelContext.KeepState( settingPanel ) )
                                {
                                    settingPanel.LoadSettingsFromDatabase( destinationUser );
                                    if ( !settingPanel.CheckUserEntryIsValid() )
                                    {
                                        invalidDestinationUsers.Add(destinationUser);
                                        break;
                                    }
                                }
                            }

                            // A user becomes a target only if no panel was found invalid for them.
                            if (!invalidDestinationUsers.Contains(destinationUser))
                            {
                                targetUsers.Add(destinationUser);
                            }
                        }

                        // The invalid logins go to the warning log, which the following dialogs
                        // point the user to.
                        if (invalidDestinationUsers.Count > 0)
                        {
                            Logger.WarnFormat("Logins (Namen) der {0} Anwender mit aktuell ungültigen Einstellungen:", 
                                              invalidDestinationUsers.Count);
                            foreach (var login in invalidDestinationUsers)
                            {
                                Logger.WarnFormat("{0} ", login);
                            }
                        }
                    }
                }
                else
                {
                    targetUsers.Add(DestinationUser);
                }

                // Mixed result, with some users valid and some invalid: No ends the method, and
                // Yes continues with the valid users only.
                if (invalidDestinationUsers.Count > 0 && targetUsers.Count > 0)
                {
                    if (XMessageBox.Show(
                                          "Es sind Einstellungen von einzelnen Anwendern inkonsistent." + Environment.NewLine + Environment.NewLine +
                                          string.Format("Sie sind im Begriff, {0} Einstellungen für {1} Anwender zu speichern.", 
                                          allPanels ? CountAllChanges : CurrentDialog.CountChanges, DestinationUsers.Count()) + Environment.NewLine + Environment.NewLine +
                                          string.Format("Leider sind die aktuellen Einstellungen von {0} Anwender(n) ungültig.", invalidDestinationUsers.Count) + Environment.NewLine + 
                                          "Darum können hier keine Änderungen gespeichert werden. Bitte wechseln Sie zunächst zu den" + Environment.NewLine +
                                          "Anwendern und korrigieren Sie deren ungültige Einstellungen." + Environment.NewLine +
                                          "Die Namen der betreffenden Anwender finden Sie im Diagnoseprotokoll (Warnungen)." + Environment.NewLine + Environment.NewLine +
                                          "Möchten Sie die Einstellungen für die übrigen Anwender speichern, so wählen Sie JA." + Environment.NewLine +
                                          "Wenn Sie zunächst die ungültigen Einstellungen korrigieren möchten, wählen Sie NEIN." + Environment.NewLine + Environment.NewLine +
                                          "Sollen die Einstellungen in der Datenbank gespeichert werden?",
                                          "Einstellungen ausgewählter Benutzer speichern",
                                          MessageBoxButtons.YesNo,
                                          MessageBoxIcon.Question,
                                          true,
                                          ""
                                        ) == DialogResult.No)
                    {
                        return;
                    }
                }

                // When every destination user is invalid, the method shows a message and returns
                // without saving anything.
                if (invalidDestinationUsers.Count > 0 && targetUsers.Count == 0)
                {
                    XMessageBox.Show(
                                      "Einstellungen für ausgewählte Benutzer speichern" + Environment.NewLine + Environment.NewLine +
                                      string.Format("Sie sind im Begriff, {0} Einstellungen für {1} Anwender zu speichern.",
                                      allPanels ? CountAllChanges : CurrentDialog.CountChanges, DestinationUsers.Count()) + Environment.NewLine + Environment.NewLine +
                                      "Leider sind die aktuellen Einstellungen der Ziel-Anwender ungültig." + Environment.NewLine +
                                      "Darum können keine Änderungen gespeichert werden. Bitte wechseln Sie zunächst zu den" + Environment.NewLine +
                                      "Anwendern und korrigieren Sie deren ungültige Einstellungen." + Environment.NewLine +
                                      "Die Namen der betreffenden Anwender finden Sie im Diagnoseprotokoll (Warnungen).",
                                      "Einstellungen für ausgewählte Benutzer speichern",
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Asterisk,
                                      true,
                                      ""
                                    );
                    return;
                }

				// True only when the user chose to save changed settings only. It selects the log
				// text, and in the all-panels branch it is passed to SaveDataForUser. With a
				// single destination user it stays false, because allSettings keeps its preset
				// Yes.
				var simpleOverrideLog = allSettings == DialogResult.No;

                if (allPanels)
                {

                    // ALLE Panels und ALLE Settings

                    using (Suspender.ShowSandTimerAndSuspend(this))
                    using (ProgressMessageContext.KeepState(this))
                    {
                        // Every save for the target users runs inside a SimpleContext named
                        // FilesystemChangesByAdmin, which ends when the using block is left, early
                        // returns included.
                        using (var updateFileSystemMode = SimpleContext.Define("FilesystemChangesByAdmin"))
                        {
                            var countUsers = targetUsers.Count();
                            var panelCount = _openedPanels.Count;

                            var countUser = 0;
                            var panelNr = 0;
                            foreach (var destinationUser in targetUsers)
                            {
                                countUser++;
                                Logger.InfoFormat(simpleOverrideLog ? "Sichere Einstellungs-Änderungen für {0} in der Datenbank" : "Sichere alle Einstellungs für {0} in der Datenbank", destinationUser);

                                // For a target who is not the logged-on user,
                                // Core.MarkUserSettingChanged is called with true before that
                                // user's panels are saved.
                                if (!destinationUser.Equals(LoggedOnUser, StringComparison.OrdinalIgnoreCase))
                                {
                                    com.mivenia.core.Core.MarkUserSettingChanged(destinationUser, true);
                                }

                                foreach ( var settingPanel in _openedPanels.ToList() )
                                {

                                    panelNr++;
                                    ProgressMessage = $"speichern {settingPanel} [{panelNr}/{panelCount} für {destinationUser} [{countUser}/{countUsers}]"; 

                                    // A failing panel stops the remaining panels and the remaining
                                    // users; users already processed keep their saved and accepted
                                    // changes.
                                    if ( settingPanel.SaveDataForUser( destinationUser, simpleOverrideLog ) )
                                        settingPanel.AcceptChanges();
                                    else
                                    {
                                        ShowValidationErrorMessage();
                                        return;
                                    }
                                }
                            }

                            // Returning here keeps the current-panel branch below from running as
                            // well. Unlike the own-user path, no registry sync follows.
                            return;
                        }
                    }
                }

                // nur das aktuelle Panel und nur die modifizierten Settings

                using (Suspender.ShowSandTimerAndSuspend(this))
                using (ProgressMessageContext.KeepState(this))
                {
                    // Saves only CurrentDialog for each target user, always passing true, in the
                    // same FilesystemChangesByAdmin context as the all-panels branch.
                    using (var updateFileSystemMode = SimpleContext.Define("FilesystemChangesByAdmin"))
                    {
                        var countUsers = targetUsers.Count();
                        var countUser = 0;
                        foreach (var destinationUser in targetUsers)
                        {
                            countUser++;
                            ProgressMessage = $"speichern für {destinationUser} [{countUser}/{countUsers}]"; 

                            Logger.InfoFormat(simpleOverrideLog ? "Sichere Einstellungs-Änderungen für {0} in der Datenbank" : "Sichere alle Einstellungs für {0} in der Datenbank", destinationUser);

                            if (!destinationUser.Equals(LoggedOnUser, StringComparison.OrdinalIgnoreCase))
                            {
                                com.mivenia.core.Core.MarkUserSettingChanged(destinationUser, true);
                            }

                            // Hier wird keine Validierung vorgenommen, darum können invalide nicht gefunden werden.

                            if ( CurrentDialog.SaveDataForUser( destinationUser, true ) )
                                CurrentDialog.AcceptChanges();
                            else
                            {
                                ShowValidationErrorMessage();
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Used as the DelayedCommand callback; it empties the progress text shown by the save
        /// paths.
        /// </summary>
        private void ClearProgress()
        {
            using( LogManager.GetTracer( Logger ) )
			{

				ProgressMessage = string.Empty;
			}
        }

        #endregion

        #region Zurücksetzen

        /// <summary>
        /// Rücksetzen aller Einstellungen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnUndoAll(object sender, EventArgs e)
        {
            using( LogManager.GetTracer( Logger ) )
			{

                // Nothing is reverted unless the user confirms with Yes.
                if (XMessageBox.Show("Möchten Sie alle Änderungen zurücknehmen?", "Änderungen zurücknehmen", MessageBoxButtons.YesNo, MessageBoxIcon.Question, true) == DialogResult.No)
                {
                    return;
                }

                // Each opened panel reverts its changes, and null entries are skipped. The
                // application options are reverted afterwards through DlgOptionApp.Instanz.
                foreach ( var settingPanel in _openedPanels.ToList() )
                {
                    settingPanel?.UndoChanges();
                }

                DlgOptionApp.Instanz.Undo();
            }
        }

        #endregion

        #region edit settings
        
        /// <summary>
        /// Opens the details dialog for the current panel only; the all-panels details dialogs are
        /// opened from the toolbar handlers below.
        /// </summary>
        private void LlEditDetailsLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using( LogManager.GetTracer( Logger ) )
			{

                DlgPanelDetails.EditSettingDetails(CurrentDialog, false, false);
            }
        }

        private void BtnEditMessagesClick(object sender, EventArgs e)
        {
            using( LogManager.GetTracer( Logger ) )
			{

                // The message manager dialog is shown modally, so this handler waits until the
                // user closes it.
                XMessageBoxManager dialog = new XMessageBoxManager();
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// Alle geänderten Settings anzeigen, um sie zu editieren.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TsAllChangedSettingsClick(object sender, EventArgs e)
        {
            using( LogManager.GetTracer( Logger ) )
			{

                // Shows the details of all opened panels, with false as the second argument; the
                // last argument is true only when there are no pending changes.
                DlgAllPanelDetails.EditSettingDetails(_openedPanels, false, this, CountAllChanges == 0);
            }
        }


        /// <summary>
        /// Makes the same call as the changed-settings handler but passes true as the second
        /// argument.
        /// </summary>
        private void TsLockClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgAllPanelDetails.EditSettingDetails(_openedPanels, true, this, CountAllChanges == 0);
            }
        }
        
        /// <summary>
        /// Opens the configuration manager's own settings panel and passes -1 as the tab number,
        /// the same value GotoDialog uses by default.
        /// </summary>
        private void GotoDiagnoseSettings()
        {
            using (LogManager.GetTracer(Logger))
            {
                ShowSettingPanelDialog(SettingPanelBase.GetPanelName(SettingPanelBase.SettingPanel.Settings_mivenia_CFG_Manager), -1);
            }
        }

        private void TsAllSettingsCountClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {

                // Same call and arguments as TsAllChangedSettingsClick.
                DlgAllPanelDetails.EditSettingDetails(_openedPanels, false, this, CountAllChanges == 0);
            }
        }

        private void TsGlobalFindSettingClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Searching needs every dialog to be loaded; otherwise the user is told to restart
                // with preloading, and no search runs.
                if (!IsLoadedCompletely)
                {
                    XMessageBox.Show(
                                "Zur Suche von Einstellungen, muss mivenia Cockpit vollständig geladen sein. " + Environment.NewLine + Environment.NewLine +
                                "Bitte starten Sie Cockpit erneut, mit der Angabe alle Dialoge vorab zu laden" + Environment.NewLine +
                                "und versuchen es anschließend erneut.",
                                "Einstellungssuche nicht verfügbar",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk, false);

                    return;
                }

                DlgAllPanelDetails.Lookup(_openedPanels, this);

            }
        }

        private void TsStateOkClick(object sender, EventArgs e)
        {
            using(LogManager.GetTracer(Logger))
            {
                ShowSettingPanelDialog(SettingPanelBase.GetPanelName(SettingPanelBase.SettingPanel.Settings_mivenia_CFG_Manager), -1);
            }
        }

        private void TsShowWarningsClick( object sender, EventArgs e )
        {
            using (LogManager.GetTracer(Logger))
            {
                // Process.Start hands the warning log path to the shell, which opens it with the
                // program associated with its file type.
                System.Diagnostics.Process.Start(LogManager.WarningFile);
            }
        }

        private void TsWarningGotoDiagnoseClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ShowSettingPanelDialog(SettingPanelBase.GetPanelName(SettingPanelBase.SettingPanel.Settings_mivenia_CFG_Manager), 
                                       -1);
            }
        }

        private void TsDeleteWarningsClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Clears the warning log through LogManager; no confirmation is asked first.
                LogManager.ClearWarning();
            }
        }

        private void TsShowErrorsClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Opens the error log the same way the warning log is opened.
                System.Diagnostics.Process.Start(LogManager.ErrorFile);
            }
        }

        private void TsErrorGotoDiagnoseClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ShowSettingPanelDialog(SettingPanelBase.GetPanelName(SettingPanelBase.SettingPanel.Settings_mivenia_CFG_Manager), 
                                       -1);
            }
        }

        private void TsDeleteErrorsClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Clears the error log without asking for confirmation.
                LogManager.ClearError();
            }
        }

        private void TsDiagnoseClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Opens the debug log file with its associated program.
                System.Diagnostics.Process.Start(LogManager.DebugFile);
            }
        }

        private void TsDiagnoseErrorClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                GotoDiagnoseSettings();
            }
        }

        private void TsDiagnoseWarningClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                GotoDiagnoseSettings();
            }
        }

        #endregion edit settings

        /// <summary>
        /// Delegates to SaveAll, which also saves the application options.
        /// </summary>
        private void BtnSaveClick(object sender, EventArgs e)
        {
            using( LogManager.GetTracer( Logger ) )
			{

                SaveAll();
            }
        }

        /// <summary>
        /// Requests an all-panels save with the user prompt enabled. When Setting.RegistryCounter
        /// is positive, the save runs inside a SimpleContext named SimpleContextNoUpdateExisting.
        /// The application options are saved afterwards in every case, because SaveDataToDatabase
        /// reports no result, and clearing the progress text is scheduled after 1000 ms.
        /// </summary>
        private void SaveAll()
        {
            using (LogManager.GetTracer(Logger))
            {

                if (Setting.RegistryCounter > 0)
                {
                    using (SimpleContext.Define("SimpleContextNoUpdateExisting"))
                    {
                        SaveDataToDatabase(true, true);
                    }
                }
                else
                {
                    SaveDataToDatabase(true, true);
                }

                DlgOptionApp.Instanz.Save();
                DelayedCommand.CallMeBack(1000, ClearProgress);
            }
        }

        private void BtnSavePanelSettingClick(object sender, EventArgs e)
        {
            using( LogManager.GetTracer( Logger ) )
			{

				// Saves only the current panel; askUser keeps its default of false, so no prompt
				// about all panels appears.
				SaveDataToDatabase(false);
			}
        }

        #region Zwischenablage

        /// <summary>
        /// Copies every setting of the current panel into the clipboard map and then refreshes the
        /// clipboard buttons.
        /// </summary>
        private void BtnPanelCopyAllClick(object sender, EventArgs e)
        {
            using( LogManager.GetTracer( Logger ) )
			{

                CurrentDialog.CopyTo(_mapSettings);
                EnableClipboard();
            }
        }

        /// <summary>
        /// Kopiert alle MODIFIZIERTEN Settings vom Panel in die Zwischenablage
        /// </summary>
        /// <param name="setting"></param>
        public static void CopyToClipboard(ISetting setting)
        {
            using( LogManager.GetTracer( Logger ) )
			{

                // A null setting is ignored, and the button states stay as they are.
                if (setting == null)
                {
                    return;
                }

                // In der Zwischenablage landen nur modifizierte Settings
                // Im Expertenmodus landen auch alle Nicht-Standard Settings in der Zwischenablage
                setting.CopyTo(Instanz._mapSettings);
				
                // Static entry points reach the form's clipboard through Instanz, which therefore
                // has to be set before they are called.
                Instanz.EnableClipboard();
            }

        }

        public static void RestoreFromClipboard(ISetting setting)
        {
            using( LogManager.GetTracer( Logger ) )
			{

                // A null setting is ignored, as in CopyToClipboard.
                if (setting == null)
                {
                    return;
                }

                // Restoring reads the clipboard map and does not remove entries, so the same data
                // can be pasted again.
                setting.RestoreFrom(Instanz._mapSettings);
                Instanz.EnableClipboard();
            }
        }

        public static void GotoDialog(string name, int tabNumber = -1)
        {
            using( LogManager.GetTracer( Logger ) )
			{
				// ScopedReset receives a getter and a setter for _gotoDialog together with true,
				// and wraps the ShowSettingPanelDialog call.
				using ( new ScopedReset<bool>( () => _gotoDialog, i => _gotoDialog = i, true ) )
				{
					Instanz.ShowSettingPanelDialog(name, tabNumber);
				}
			}
        }

        /// <summary>
        /// Only the class itself can assign this instance; the static helpers above use it without
        /// a null check.
        /// </summary>
        public static DlgCfgManager Instanz { get; private set; }

        private void BtnPanelCopyChangesClick(object sender, EventArgs e)
        {
            using( LogManager.GetTracer( Logger ) )
			{

                // Copies only the current panel's changed settings into the clipboard, unlike the
                // copy-all handler above.
                CurrentDialog.CopyChangesTo(_mapSettings);
                EnableClipboard();
            }

        }

        private void BtnPanelPaste_Click(object sender, EventArgs e)
        {
            using( LogManager.GetTracer( Logger ) )
			{

                // Pastes matching clipboard entries into the current panel; the clipboard itself
                // and the button states are left unchanged.
                CurrentDialog.RestoreFrom(_mapSettings);
            }
        }

        private void EnableClipboard()
        {
            using( LogManager.GetTracer( Logger ) )
			{

                // hasData is true when CountSettingsInClipboard is greater than zero; the button
                // rules below build on it.
                var hasData = CountSettingsInClipboard > 0;

                // Copy-Buttons für Panels de-/-aktivieren
                _tsGlobalClipboardShow.Enabled = _tsGlobalCopyClear.Enabled  = hasData;

                // StateStrip: Paste-Button de-/-aktivieren
                _tsGlobalPaste.Enabled = hasData && IsSuperuser;

                // ToolStrip: Paste-Button des aktuellen Panels  de-/-aktivieren
                _btnPanelPaste.Enabled = CountSettingsForPanel(_mapSettings, CurrentDialog) > 0;

                // Pasting for all users needs superuser rights and clipboard data, and the
                // destination user must differ, ignoring case, from CurrentUserInScope. The single
                // & evaluates both operands, which does not change the result.
                _tsGlobalPasteAllUsers.Enabled = IsSuperuser & hasData && !DestinationUser.Equals(CurrentUserInScope, StringComparison.OrdinalIgnoreCase);

                // The tooltips are refreshed after the enabled states change.
                UpdateTooltips();
            }
        }

        /// <summary>
        /// Zählen der Settings aus der Zwischenablge, die in einem Panel eingefügt werden kann.
        /// </summary>
        /// <param name="map">Die Zwischenablage</param>
        /// <param name="dialog">Der aktuelle dialog ($reference: 193513)</param>
        /// <returns></returns>
        private static int CountSettingsForPanel(IDictionary<string, object> map, SettingPanelBase dialog)
        {
            using( LogManager.GetTracer( Logger ) )
			{

				// Counts the panel's settings whose FullQualifiedName is a key in the map. A panel
				// with ten settings of which three are in the clipboard returns 3, which enables
				// the panel paste button.
				var count = 0;

				foreach (ISetting oSetting in dialog.Settings)
				{
					if (map.ContainsKey(oSetting.FullQualifiedName))
					{
						++count;
					}
				}
                
                return count;
            }
        }
        #endregion

        private void TsEditionClick(object sender, EventArgs e)
        {
            using( LogManager.GetTracer( Logger ) )
			{

                // Only superusers get the license panel; for everyone else the click does nothing.
                if (User.IsSuperuser)
                    ShowSettingPanelDialog(SettingPanelBase.GetPanelName(SettingPanelBase.SettingPanel.Licenses_miveniaCockpit), -1);
            }
        }

        private void TsSingleUserUpdateClick( object sender, EventArgs e )
        {
            using( LogManager.GetTracer( Logger ) )
			{
				// Opens the configuration manager settings panel with tab number -1, the same call
				// the diagnostic handlers make.
				ShowSettingPanelDialog(SettingPanelBase.GetPanelName( SettingPanelBase.SettingPanel.Settings_mivenia_CFG_Manager ), 
                                       -1);
			}
        }
    }
}

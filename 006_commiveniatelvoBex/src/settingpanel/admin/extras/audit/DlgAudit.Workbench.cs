/*
 * Runs the database optimization from the audit panel and handles the link labels that list
 * consistency findings. OptimizeDatabase first calls CheckPreconditions, which rejects unsaved
 * settings, other connected users and missing rights. It then stops Classic, restarts the
 * database, prepares a progress file in the backup folder and hands the actual work to
 * _workerBackup. The link handlers each show a list from Core, and most let the user pick entries
 * to approve, refreshing the panel through UpdateInfosAfterApproval only when at least one
 * approval succeeded. The online-user counts are read from the shared DlgUserOnline instance,
 * whose CheckUserWasRun flag decides which prompt is shown.
 */
namespace com.mivenia.telvoBex.settingpanel.admin.extras.audit
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.IO;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using com.mivenia.constants;
	using com.mivenia.core;
	using com.mivenia.framework.common;
	using com.mivenia.framework.common.extensions;
	using com.mivenia.framework.common.logging;
	using com.mivenia.framework.common.ui;
	using com.mivenia.framework.common.ui.XMessageBox;
	using com.mivenia.telvoBex.settingpanel.@base;
	using com.mivenia.telvoBex.settingpanel.options;
	using com.mivenia.settinginterface;
	using minoVan;

	public partial class DlgAudit : SettingPanelBase
	{
		/// <summary>
		/// Returns true only when every gate passes, in this order: no unsaved settings, no other
		/// connected users, the user's answer to the confirmation, the two database rights and the
		/// Windows superuser state. Each failing gate shows its own message and returns false at
		/// once, so later gates are never evaluated. For example, with unsaved changes the
		/// user-online state is not looked at.
		/// </summary>
		private bool CheckPreconditions()
		{
			// Because the tracer sits in a using block, it is disposed on every return path,
			// including each early return false.
			using (LogManager.GetTracer(Logger))
			{

				//if there are unsaved changes...
				if (DlgCfgManager.Instanz.UnsavedChanges)
				{
					//then show error
					XMessageBox.Show($"Aktuell gibt es ungespeicherte Einstellungen.{Environment.NewLine}Zur Optimierung der Datenbank müssen zunächst alle Einstellungen gespeichert sein.{Environment.NewLine}{Environment.NewLine}Bitte speichern oder widerrufen Sie Ihre Änderungen in den Cockpit-Einstellungen{Environment.NewLine}und versuchen es anschließend erneut.",
						"Ungespeicherte Einstellungen",
						MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk);
					return false;
				}

				StatusUpdate("Prüfe aktuell verbundene Anwender...");

				//if user tab was loaded
				if (DlgUserOnline.CheckUserWasRun)
				{
					// Up to one classic connection is tolerated, while any web or app connection
					// blocks. Counts of 1, 0, 0 pass, whereas 2, 0, 0 or 1, 1, 0 show the message
					// below.
					if (DlgUserOnline.Instanz.CountClassicUsersOnline > 1 ||
					    DlgUserOnline.Instanz.CountWebUsersOnline > 0 ||
					    DlgUserOnline.Instanz.CountAppUsersOnline > 0)
					{
						XMessageBox.Show(
							"Die Datenbank kann nicht optimiert werden," + Environment.NewLine +
							"da derzeit noch weitere Anwender mit der Datenbank verbunden sind." +
							Environment.NewLine + Environment.NewLine +
							$"Aktuell sind {DlgUserOnline.Instanz.CountClassicUsersOnline} Classic User und {DlgUserOnline.Instanz.CountWebUsersOnline} Web User und {DlgUserOnline.Instanz.CountAppUsersOnline} App User mit der Datenbank verbunden." +
							Environment.NewLine + Environment.NewLine +
							"Bitte informieren Sie die Anwender oder melden Sie diese ab und versuchen es erneut.",
							"Datenbank-optimieren", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

						return false;
					}

					// Yes falls through to the repeated count check and the permission gates. No
					// clears the status and opens the user-online panel, and Cancel only clears
					// the status; both of these abort.
					DialogResult result = XMessageBox.Show(
						"Möchten Sie die Datenbank optimieren?" + Environment.NewLine + Environment.NewLine +
						"Bitte beachten Sie, dass dazu alle aktiven Anwender von der Datenbank getrennt werden müssen." +
						Environment.NewLine + Environment.NewLine +
						"Möchten Sie mit der Optimierung starten (JA) " + Environment.NewLine +
						"oder zuvor die aktiven Anwender trennen (NEIN)?",
						"Datenbank optimieren?", MessageBoxButtons.YesNoCancel,
						MessageBoxIcon.Question, true, "hauptmas.htm");

					if (result == DialogResult.No)
					{
						StatusUpdate();
						DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.mivenia_UserOnline), -1);
						return false;
					}

					if (result == DialogResult.Cancel)
					{
						StatusUpdate();
						return false;
					}
				}
				else
				{
					// Reached when the user-online check has not run yet. Any answer other than No
					// sends the user to the user-online panel and aborts, while No continues with
					// the count check below, using whatever counts the instance currently holds.
					if (XMessageBox.Show(
							    "Voraussetzungen zum Optimieren der Datenbank" + Environment.NewLine +
							    Environment.NewLine +
							    "Bitte beachten Sie, dass zum Optimieren der Datenbank," + Environment.NewLine +
							    "kein weiterer Anwender (Web- Classic- User) angemeldet sein darf." +
							    Environment.NewLine + Environment.NewLine +
							    "Bitte prüfen Sie die aktuell angemeldeten Benutzer (User-Online) und versuchen es anschließend erneut." +
							    Environment.NewLine + Environment.NewLine +
							    "Möchten Sie jetzt zur User-Prüfung weitergeleitet werden?",
							    "User-Prüfung erforderlich", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
							    true, "backup.htm") != DialogResult.No)
					{
						DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.mivenia_UserOnline), -1);
						return false;
					}
				}

				// This check runs after both branches. After a Yes in the first branch the counts
				// are tested a second time, and after a No in the second branch they are tested
				// for the first time, with the same thresholds as above.
				if (DlgUserOnline.Instanz.CountClassicUsersOnline > 1 || DlgUserOnline.Instanz.CountWebUsersOnline > 0 || DlgUserOnline.Instanz.CountAppUsersOnline > 0)
				{
					XMessageBox.Show(
						"Die Datenbank kann nicht optimiert werden," + Environment.NewLine +
						"da derzeit noch weitere Anwender mit der Datenbank verbunden sind." +
							Environment.NewLine + Environment.NewLine +
							$"Aktuell sind {DlgUserOnline.Instanz.CountClassicUsersOnline} Classic User und {DlgUserOnline.Instanz.CountWebUsersOnline} Web User und {DlgUserOnline.Instanz.CountAppUsersOnline} App User mit der Datenbank verbunden." +
							Environment.NewLine + Environment.NewLine +
							"Bitte informieren Sie die Anwender oder melden Sie diese ab und versuchen es erneut.",
						"Datenbank-optimieren", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

					return false;
				}

				StatusUpdate();


				StatusUpdate("Prüfe erforderliche Rechte...");

				// The two database rights are checked before the Windows superuser state. A
				// missing right ends the check with a message that names that right.
				if (!Core.CurrentUserMayReorgDb)
				{
					XMessageBox.Show(this,
						"Sie verfügen derzeit nicht über das erforderliche mivenia Recht," + Environment.NewLine +
						"um die Datenbank zu optimieren." + Environment.NewLine + Environment.NewLine +
						"Es fehlt: das Recht: CLASSIC-ADM-DBReorg" + Environment.NewLine + Environment.NewLine +
						"Bitte wenden Sie sich an den Administrator, und versuchen es erneut.",
						"Fehlende mivenia-Berechtigung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

					return false;
				}

				if (!Core.CurrentUserMayRestoreDatabaseBackup)
				{
					XMessageBox.Show(this,
						"Sie verfügen derzeit nicht über das erforderliche mivenia Recht," + Environment.NewLine +
						"um die Datenbank zu optimieren." + Environment.NewLine + Environment.NewLine +
						"Es fehlt: das Recht: CLASSIC-ADM-BackupEinspielen" + Environment.NewLine + Environment.NewLine +
						"Bitte wenden Sie sich an den Administrator, und versuchen es erneut.",
						"Fehlende mivenia-Berechtigung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

					return false;
				}

				// The superuser state is read from User.IsSuperuser. On failure the message asks
				// the user to restart with raised privileges instead of trying it automatically,
				// unlike the restart failure path in OptimizeDatabase.
				if (!com.mivenia.user.User.IsSuperuser)
				{
					XMessageBox.Show(this,
						"Sie verfügen derzeit nicht über das erforderliche WINDOWS Recht," + Environment.NewLine +
						"um die Datenbank zu stoppen und neu zu starten." + Environment.NewLine + Environment.NewLine +
						"Bitte starten Sie mivenia Cockpit mit erhöhten Privilegien" + Environment.NewLine +
						"durch Klick auf das Icon ganz rechts in der Menüleiste.",
						"Fehlende Windows-Berechtigung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

					return false;
				}
			}

			// Only reached when no gate returned false.
			return true;
		}

		/// <summary>
		/// Runs the optimization in a fixed order: preconditions, stopping Classic, restarting the
		/// database, stopping the heartbeat, a second user check, then the background job. Each
		/// failing step returns before the next one. So the database is not restarted when
		/// StopClassic returns false, and the worker is not started when the progress file cannot
		/// be written.
		/// </summary>
		private void OptimizeDatabase()
		{
			using (LogManager.GetTracer(Logger))
			{

			

				if (!CheckPreconditions())
				{
					return;
				}

				StatusUpdate("Prüfe, ob mivenia Classic aktiv ist...");
				// StopClassic is passed null, and its false result ends the optimization here
				// without a message from this method.
				if (!DlgBackup.StopClassic(null))
				{
					return;
				}

				StatusUpdate("Neustart der Datenbank...");
				// A failed restart is treated as missing Windows admin rights, and RunElevated is
				// tried next. When it returns false, the application is ended through
				// EndApplication. In either case this run of the optimization stops without
				// starting the worker.
				if (!Core.RestartDatabase())
				{
					XMessageBox.Show(this,
						"Sie verfügen derzeit nicht über das erforderliche administrative WINDOWS Recht," + Environment.NewLine +
						"um die Datenbank zu stoppen und neu zu starten." + Environment.NewLine + Environment.NewLine +
						"Es wird versucht, mivenia Cockpit mit erhöhten Privilegien zu starten...",
						"Fehlende Windows-Berechtigung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					if (!Program.RunElevated())
					{
						XMessageBox.Show("mivenia Cockpit wird nun beendet.", "Cockpit",
							MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						DlgCfgManager.Instanz.EndApplication();
					}

					return;
				}

				// The heartbeat is stopped once the database has been restarted and before the
				// further checks. StopHeartbeat is called again later on, before the worker
				// starts.
				DlgCfgManager.Instanz.StopHeartbeat();


				StatusUpdate("Prüfe aktuell verbundene Anwender...");
				// The user counts are checked again after the restart, with the same thresholds as
				// in CheckPreconditions: more than one classic user, or any web or app user,
				// aborts.
				if (DlgUserOnline.CheckUserWasRun)
				{
					if (DlgUserOnline.Instanz.CountClassicUsersOnline > 1 ||
						DlgUserOnline.Instanz.CountWebUsersOnline > 0 ||
						DlgUserOnline.Instanz.CountAppUsersOnline > 0)
					{
						XMessageBox.Show(
							"Die Datenbank kann nicht optimiert werden," + Environment.NewLine +
							"da derzeit noch weitere Anwender mit der Datenbank verbunden sind." +
							Environment.NewLine + Environment.NewLine +
							$"Aktuell sind {DlgUserOnline.Instanz.CountClassicUsersOnline} Classic User und {DlgUserOnline.Instanz.CountWebUsersOnline} Web User und {DlgUserOnline.Instanz.CountAppUsersOnline} App User mit der Datenbank verbunden." +
							Environment.NewLine + Environment.NewLine +
							"Bitte informieren Sie die Anwender oder melden Sie diese ab und versuchen es erneut.",
							"Datenbank-optimieren", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						
						
						return;
					}

					StatusUpdate();
					DlgCfgManager.Instanz.StopHeartbeat();

					// Environment variables in the configured backup path, such as %TEMP%, are
					// expanded here. The result is kept in the _currentBackupSubfolder field
					// rather than a local, so it stays available beyond this method.
					_currentBackupSubfolder = Environment.ExpandEnvironmentVariables(DlgOptionClassicPfade.Instanz.BackupPath);

					//check if writable
					string dbOptimizeFile = Path.Combine(_currentBackupSubfolder, "miveniaOptimize.txt");
					// The first write doubles as a writability test of the backup folder. A false
					// result shows the file path and stops before the UI is suspended or the
					// worker is started.
					if (!Io.WriteToFile(dbOptimizeFile, "Datenbank-Optimieren...", false, true))
					{
						XMessageBox.Show(
							"In die Protokolldatei " + dbOptimizeFile + Environment.NewLine +
							"kann nicht geschrieben werden." + Environment.NewLine +
							Environment.NewLine +
							"Bitte stellen Sie sicher, dass die Datei beschreibbar ist" +
							Environment.NewLine +
							"und versuchen es anschließend erneut.",
							"Zugriff auf Protokolldatei", MessageBoxButtons.OK,
							MessageBoxIcon.Asterisk);

						return;
					}

					Io.WriteToFile(dbOptimizeFile, "Datenbank-Optimierung...", false, true);

					// TailFile receives the folder and the file name separately, and together they
					// point at the same progress file just written.
					TailFile(_currentBackupSubfolder, "miveniaOptimize.txt");

					DlgCfgManager.Instanz.StopHeartbeat();

					//wait cursor and ignore user-input
					Suspender.ShowSandTimerAndSuspend(DlgCfgManager.ActiveWindow);

					// The optimization itself runs on the worker, so RunWorkerAsync returns at
					// once. The two UpdateText lines below are written while the job may already
					// be running.
					_workerBackup.RunWorkerAsync();

					UpdateText("Optimiere die Datenbank");
					UpdateText(
						"Während dieser Optimierung werden weitere Fortschrittsmeldungen ausgegeben.");

					return;
				}
				else
				{
					// When the user-online check has not run, the optimization never starts from
					// this branch. Any answer but No opens the user-online panel, and No simply
					// returns.
					if (XMessageBox.Show(
							    "Voraussetzungen zum Optimieren der Datenbank" + Environment.NewLine +
							    Environment.NewLine +
							    "Bitte beachten Sie, dass zum Optimieren der Datenbank," + Environment.NewLine +
							    "kein weiterer Anwender (Web- Classic- User) angemeldet sein darf." +
							    Environment.NewLine + Environment.NewLine +
							    "Bitte prüfen Sie die aktuell angemeldeten Benutzer (User-Online) und versuchen es anschließend erneut." +
							    Environment.NewLine + Environment.NewLine +
							    "Möchten Sie jetzt zur User-Prüfung weitergeleitet werden?",
							    "User-Prüfung erforderlich", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
							    true, "backup.htm") != DialogResult.No)
					{
						DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.mivenia_UserOnline), -1);
					}

					return;
				}
			}
		}

		//--------------------------- Workbench-Routines -----------------------------
		#region Routines

		private void OnLblCountCategoriesNotAssignedLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Shows the unassigned categories and, on Yes, lets the user pick some to approve; No
			// and Cancel leave without changes. GetCategoriesNotAssigned is queried twice, once
			// for the message and again for the selection, so the choice offered reflects the data
			// at selection time. ApproveCategory is called for each picked item, and changed
			// becomes true only when at least one call returns true. An empty selection, or
			// approvals that all fail, therefore skip the refresh.
			using (LogManager.GetTracer(Logger))
			{
				DialogResult dialogResult =
					XMessageBox.Show(
						"Sie können Kategorien genehmigen, um sie bei der Konistenzprüfung auszuschließen. " +
						Environment.NewLine + Environment.NewLine +
						"Kategorien, die bisher keinem Asset zugeordnet sind:" +
						Environment.NewLine + Environment.NewLine + Core.GetCategoriesNotAssigned().Join() +
						Environment.NewLine + Environment.NewLine +
						"Möchten Sie jetzt Kategorien genehmigen?", "Nicht referenzierte Kategorien",
						MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

				if (dialogResult == DialogResult.Yes)
				{
					bool changed = false;
					foreach (string item in DlgSelectItem.SelectItems("Kategorie-Genehmigung", "bitte zu genehmigende auswählen", Core.GetCategoriesNotAssigned().List()))
					{
						if (Core.ApproveCategory(item))
						{
							changed = true;
							Logger.InfoFormat("Genehmige Kategorie {0}", item);
						}
					}

                    // The refresh runs at most once per click, after all picked items have been
                    // processed.
                    if (changed)
					{
						UpdateInfosAfterApproval();
					}
				}
			}
		}

		/// <summary>
		/// Same approval flow as for unassigned categories, but the list comes from
		/// GetCategoriesTooLowSelectivity with _minSelectivityCount, while the message shows
		/// _minSelectivityUser as the per-mille threshold. The message passes maxLineCount 4 to
		/// Join, whereas the selection dialog receives the full List().
		/// </summary>
		private void OnLblCountCategoriesToLowSelectivityLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				//only categories with children
                DialogResult dialogResult =
					XMessageBox.Show(
						"Sie können Kategorien genehmigen, um sie bei der Konistenzprüfung auszuschließen. " +
						Environment.NewLine + Environment.NewLine + $"Kategorien mit Selektivität unter {_minSelectivityUser} ‰ :" +
						Environment.NewLine + Environment.NewLine + Core.GetCategoriesTooLowSelectivity(_minSelectivityCount, false).Join(maxLineCount: 4) +
						Environment.NewLine + Environment.NewLine +
						"Möchten Sie jetzt Kategorien genehmigen?",
						"Kategorien mit geringer Selektivität",
						MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

				if (dialogResult == DialogResult.Yes)
				{
					bool changed = false;
					foreach (string item in DlgSelectItem.SelectItems("Kategorie-Genehmigung", "bitte zu genehmigende auswählen", Core.GetCategoriesTooLowSelectivity(_minSelectivityCount, false).List()))
					{
						if (Core.ApproveCategory(item))
						{
							changed = true;
							Logger.InfoFormat("Genehmige Kategorie {0}", item);
						}
					}

					if (changed)
					{
						UpdateInfosAfterApproval();
					}
				}
			}
		}

		/// <summary>
		/// Information only: the agreement IDs are shown without any follow-up action.
		/// </summary>
		private void OnLblCountPersonsDsgvoOutdatedLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				//right click selects all 
				DialogResult dialogResult =
					XMessageBox.Show("IDs der abgelaufenen Einverständniserklärungen" + Environment.NewLine +
					                             Environment.NewLine +
					                             (Core.GetAbgelaufeneAgreements(e.Button == MouseButtons.Right
						                             ? 0
						                             : 100)).Join(maxLineCount: 4)
						, "Abgelaufene DSGVO");
			}
		}

		private void OnLblCountLocationsNotAssignedLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Same approval flow for locations. GetLocationsNotAssigned feeds both the message and
			// the selection, and each picked entry goes through ApproveLocation instead of
			// ApproveCategory.
			using (LogManager.GetTracer(Logger))
			{
				DialogResult dialogResult =
					XMessageBox.Show(
						"Sie können Orte genehmigen, um sie bei der Konistenzprüfung auszuschließen. " +
						Environment.NewLine + Environment.NewLine +
						"Orte, die bisher keinem Asset zugeordnet sind:" +
						Environment.NewLine + Environment.NewLine + Core.GetLocationsNotAssigned().Join() +
						Environment.NewLine + Environment.NewLine +
						"Möchten Sie jetzt Orte genehmigen?", "Nicht referenzierte Orte",
						MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

				if (dialogResult == DialogResult.Yes)
				{
					bool changed = false;
					foreach (string item in DlgSelectItem.SelectItems("Ort-Genehmigung", "bitte zu genehmigende auswählen", Core.GetLocationsNotAssigned().List()))
					{
						if (Core.ApproveLocation(item))
						{
							changed = true;
							Logger.InfoFormat("Genehmige Ort {0}", item);
						}
					}

					if (changed)
					{
						UpdateInfosAfterApproval();
					}
				}
			}
		}

		private void OnLblCountKeywordsNotAssignedLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Keywords without any asset. Approvals go through ApproveKeyword, and as elsewhere
			// the panel is refreshed only when at least one approval returned true.
			using (LogManager.GetTracer(Logger))
			{
				DialogResult dialogResult =
					XMessageBox.Show(
						"Sie können Schlagworte genehmigen, um sie bei der Konistenzprüfung auszuschließen. " +
						Environment.NewLine + Environment.NewLine +
						"Schlagworte, die bisher keinem Asset zugeordnet sind:" +
						Environment.NewLine + Environment.NewLine + Core.GetKeywordsNotAssigned().Join() +
						Environment.NewLine + Environment.NewLine +
						"Möchten Sie jetzt Schlagworte genehmigen?", "Nicht referenzierte Schlagworte",
						MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

				if (dialogResult == DialogResult.Yes)
				{
					bool changed = false;
					foreach (string item in DlgSelectItem.SelectItems("Schlagwort-Genehmigung", "bitte zu genehmigende auswählen", Core.GetKeywordsNotAssigned().List()))
					{
						if (Core.ApproveKeyword(item))
						{
							changed = true;
							Logger.InfoFormat("Genehmige Schlagwort {0}", item);
						}
					}

					if (changed)
					{
						UpdateInfosAfterApproval();
					}
				}
			}
		}

		private void OnLblCountKeywordsSameCategoriesLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Keywords that match category names exactly. The list from GetKeywordsInKategories is
			// fetched once for the message and once more for the selection.
			using (LogManager.GetTracer(Logger))
			{
				DialogResult dialogResult =
					XMessageBox.Show(
						"Sie können Schlagworte genehmigen, um sie bei der Konistenzprüfung auszuschließen. " +
						Environment.NewLine + Environment.NewLine +
						"Schlagworte, die exakt so in Kategorien vorkommen:" +
						Environment.NewLine + Environment.NewLine + Core.GetKeywordsInKategories().Join() +
						Environment.NewLine + Environment.NewLine +
						"Möchten Sie jetzt Schlagworte genehmigen?", "Schlagworte für Kategorien",
						MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

				if (dialogResult == DialogResult.Yes)
				{
					bool changed = false;
					foreach (string item in DlgSelectItem.SelectItems("Schlagwort-Genehmigung", "bitte zu genehmigende auswählen", Core.GetKeywordsInKategories().List()))
					{
						if (Core.ApproveKeyword(item))
						{
							changed = true;
							Logger.InfoFormat("Genehmige Schlagwort {0}", item);
						}
					}

					if (changed)
					{
						UpdateInfosAfterApproval();
					}
				}
			}
		}

		private void OnLblCountKeywordsSameLocationsLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Same keyword approval flow, fed by GetKeywordsInLocations for keywords that match
			// location names.
			using (LogManager.GetTracer(Logger))
			{
				DialogResult dialogResult =
					XMessageBox.Show(
						"Sie können Schlagworte genehmigen, um sie bei der Konistenzprüfung auszuschließen. " +
						Environment.NewLine + Environment.NewLine +
						"Schlagworte, die exakt so in Orten vorkommen:" +
						Environment.NewLine + Environment.NewLine + Core.GetKeywordsInLocations().Join() +
						Environment.NewLine + Environment.NewLine +
						"Möchten Sie jetzt Schlagworte genehmigen?", "Schlagworte für Orte", MessageBoxButtons.YesNoCancel,
						MessageBoxIcon.Question);

				if (dialogResult == DialogResult.Yes)
				{
					bool changed = false;
					foreach (string item in DlgSelectItem.SelectItems("Schlagwort-Genehmigung", "bitte zu genehmigende auswählen", Core.GetKeywordsInLocations().List()))
					{
						if (Core.ApproveKeyword(item))
						{
							changed = true;
							Logger.InfoFormat("Genehmige Schlagwort {0}", item);
						}
					}

					if (changed)
					{
						UpdateInfosAfterApproval();
					}
				}
			}
		}

		private void OnLblCountKeywordsSameNamesLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Same keyword approval flow, fed by GetKeywordsInNames for keywords that match first
			// names.
			using (LogManager.GetTracer(Logger))
			{
				DialogResult dialogResult =
					XMessageBox.Show(
						"Sie können Schlagworte genehmigen, um sie bei der Konistenzprüfung auszuschließen. " +
						Environment.NewLine + Environment.NewLine +
						"Schlagworte, die exakt so in Vornamen vorkommen:" +
						Environment.NewLine + Environment.NewLine + Core.GetKeywordsInNames().Join() +
						Environment.NewLine + Environment.NewLine +
						"Möchten Sie jetzt Schlagworte genehmigen?", "Schlagworte für Vornamen", MessageBoxButtons.YesNoCancel,
						MessageBoxIcon.Question);

				if (dialogResult == DialogResult.Yes)
				{
					bool changed = false;
					foreach (string item in DlgSelectItem.SelectItems("Schlagwort-Genehmigung", "bitte zu genehmigende auswählen", Core.GetKeywordsInNames().List()))
					{
						if (Core.ApproveKeyword(item))
						{
							changed = true;
							Logger.InfoFormat("Genehmige Schlagwort {0}", item);
						}
					}

					if (changed)
					{
						UpdateInfosAfterApproval();
					}
				}
			}
		}

		private void OnLblCountKeywordsSameSurnamesLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Same keyword approval flow, fed by GetKeywordsInSurNames for keywords that match
			// surnames.
			using (LogManager.GetTracer(Logger))
			{
				DialogResult dialogResult =
					XMessageBox.Show(
						"Sie können Schlagworte genehmigen, um sie bei der Konistenzprüfung auszuschließen. " +
						Environment.NewLine + Environment.NewLine +
						"Schlagworte, die exakt so in Nachnamen vorkommen:" +
						Environment.NewLine + Environment.NewLine + Core.GetKeywordsInSurNames().Join() +
						Environment.NewLine + Environment.NewLine +
						"Möchten Sie jetzt Schlagworte genehmigen?", "Schlagworte für Nachnamen",
						MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

				if (dialogResult == DialogResult.Yes)
				{
					bool changed = false;
					foreach (string item in DlgSelectItem.SelectItems("Schlagwort-Genehmigung", "bitte zu genehmigende auswählen", Core.GetKeywordsInSurNames().List()))
					{
						if (Core.ApproveKeyword(item))
						{
							changed = true;
							Logger.InfoFormat("Genehmige Schlagwort {0}", item);
						}
					}

					if (changed)
					{
						UpdateInfosAfterApproval();
					}
				}
			}
		}

		private void OnLblCountKeywordsDatesLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Same keyword approval flow, fed by GetKeywordsLikeDates for keywords that read as
			// calendar dates.
			using (LogManager.GetTracer(Logger))
			{
				DialogResult dialogResult =
					XMessageBox.Show(
						"Sie können Schlagworte genehmigen, um sie bei der Konistenzprüfung auszuschließen. " +
						Environment.NewLine + Environment.NewLine +
						"Schlagworte, die Kalenderdaten benennen und eher als Bilddatum vergeben sein sollten:" +
						Environment.NewLine + Environment.NewLine + Core.GetKeywordsLikeDates().Join() +
						Environment.NewLine + Environment.NewLine +
						"Möchten Sie jetzt Schlagworte genehmigen?", "Schlagworte für Kalenderdaten",
						MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

				if (dialogResult == DialogResult.Yes)
				{
					bool changed = false;
					foreach (string item in DlgSelectItem.SelectItems("Schlagwort-Genehmigung", "bitte zu genehmigende auswählen", Core.GetKeywordsLikeDates().List()))
					{
						if (Core.ApproveKeyword(item))
						{
							changed = true;
							Logger.InfoFormat("Genehmige Schlagwort {0}", item);
						}
					}

					if (changed)
					{
						UpdateInfosAfterApproval();
					}
				}
			}
		}

		private void OnLblCountPersonsNotReferencedLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Information only: lists persons not shown on any asset, joined with maxLineCount 2,
			// and offers no approval step.
			using (LogManager.GetTracer(Logger))
			{
				DialogResult dialogResult =
					XMessageBox.Show(
						"Personen, die bisher auf keinem Asset abgebildet sind:" + Environment.NewLine +
						Environment.NewLine + Core.GetPersonsNotAssigned().Join(maxLineCount: 2),
						"Nicht referenzierte Personen");
			}
		}

		private void OnLblCountWebuserNoMailLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Offers deletion of web users with an invalid email address. The count is read once
			// into countProblem for the message, and the account list comes from
			// GetWebusersInvalidEmail(false).
			using (LogManager.GetTracer(Logger))
			{
				int countProblem = Core.CountWebusersInvalidEmail;

				DialogResult dialogResult =
					XMessageBox.Show(
						"Es wurden Webuser mit ungültiger Email-Adresse gefunden. " +
						Environment.NewLine + string.Format("{0} Problematische Accounts erkannt", countProblem) +
						Environment.NewLine + Environment.NewLine +
						"Dabei handelt es sich um folgende Webuser-Accounts:" +
						Environment.NewLine + Core.GetWebusersInvalidEmail(false).Join(maxLineCount: 2) +
						Environment.NewLine + Environment.NewLine +
						"Möchten Sie die Webuser jetzt löschen?", "Webuser ohne gültige Email-Adresse löschen",
						MessageBoxButtons.YesNo, MessageBoxIcon.Question);

				// Any answer other than Yes returns without deleting anything.
				if (dialogResult != DialogResult.Yes)
				{
					return;
				}

                // On success the label is set straight to 0 through UpdateLinkLabel instead of
                // being recounted. On failure the user is pointed to the diagnostics file, and the
                // label keeps its old value.
                if (Core.DeleteWebusersWithInvalidEmail())
				{
					//update count-label
					UpdateLinkLabel(_lblCountWebuserNoMail, 0);
				}
				else
				{
					XMessageBox.Show(
						"Die Bereinigung konnte nicht vollständig durchgeführt werden." + Environment.NewLine +
						"Bitte überprüfen Sie die Diagnosedatei und versuchen es erneut.",
						"Bereinigung nicht erfolgreich.");
				}
			}
		}

		#endregion
	}
}

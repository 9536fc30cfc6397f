/*
 * Runs a settings panel that creates a database backup, writes asset backup media, or restores a
 * backup. Each action starts from a link click that checks its preconditions on the UI thread and
 * writes a first line to a protocol file. It then starts a tail worker that copies new lines of
 * that file into the log box, and then starts the backup worker. When that worker finishes, its
 * completion handler ends the tail loop through a shared flag, lifts the UI suspension and writes
 * back a redirected backup path. _doRestore and _doCreateMedia pick the branch in both the worker
 * and the completion handler, and _originalBackupPath and _newBackupPath record any redirection.
 * OnLoad wires the workers once; ActivatePanel and PassivatePanel attach and detach the
 * message-box link handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Text;
using com.mivenia.core;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.settingpanel.options;
using com.mivenia.user;
using DiskInspector = com.mivenia.framework.common.DiskInspector;

namespace com.mivenia.telvoBex.settingpanel.admin
{
	/// <summary>
	/// Backup panel hosted by the settings manager; its three actions share one pair of background
	/// workers and the fields below, so only one action can be in progress at a time.
	/// </summary>
	public class DlgBackup : SettingPanelBase
	{
		#region Methods

		/// <summary>
		/// Every method opens a tracer on this logger; the tail worker also logs its read failures
		/// here as warnings.
		/// </summary>
		private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgBackup));

		/// <summary>
		/// Folder and file name of the protocol file the tail worker reads; TailFile sets both
		/// before starting that worker.
		/// </summary>
		private string _logPath;
		private string _logFile;
		/// <summary>
		/// Loop flag of the tail worker: TailFile clears it, WorkerThreadBackupCompleted sets it,
		/// and the worker checks it every 100 ms.
		/// </summary>
		private bool _tailFileDone;
		/// <summary>
		/// Folder handed to Core.RestoreBackup: either the backup folder itself (or its local copy)
		/// or the subfolder the user picked in it.
		/// </summary>
		private string _currentBackupSubfolder;
		/// <summary>
		/// Mode flags set just before _workerBackup starts; both false means "create database
		/// backup".
		/// </summary>
		private bool _doRestore;
		private bool _doCreateMedia;
		/// <summary>
		/// Link text embedded in message boxes with XMessageBox.UserLink; XMessageBoxLinkClicked
		/// compares the clicked address with it.
		/// </summary>
		private const string AllgemeineEinstellungen = "Allgemeine Einstellungen";
		/// <summary>
		/// Backup path as configured, with environment variables expanded; the completion handler
		/// saves it back when it differs from _newBackupPath.
		/// </summary>
		private string _originalBackupPath;
		/// <summary>
		/// Folder actually used for the run; equals _originalBackupPath unless the path was
		/// redirected to a local temporary folder or the assets folder.
		/// </summary>
		private string _newBackupPath;
		/// <summary>
		/// Result of Core.CreateBackup, written on the worker thread and read in the completion
		/// handler.
		/// </summary>
		private bool _createBackupSuccessful;

		/// <summary>
		/// Reads the protocol file while the backup worker runs; it has only a DoWork handler.
		/// </summary>
		private readonly BackgroundWorker _workerTailFile = new BackgroundWorker();
		private readonly BackgroundWorker _workerBackup = new BackgroundWorker();

		/// <summary>
		/// Signature used to marshal UpdateText onto the log box's thread.
		/// </summary>
		private delegate void UpdateUiDelegate(string text);

		/// <summary>
		/// Registers the panel with the settings manager; worker and link handlers are attached
		/// later in OnLoad.
		/// </summary>
		public DlgBackup()
		{
			using (LogManager.GetTracer(Logger))
			{
				InitializeComponent();
				Init("mivenia_Backup", "mivenia", "Backup", DlgCfgManager.Instanz.CurrentUser);

				HelpTopic = "backup.htm";
				UpdateTooltips();
				this.Load += OnLoad;
			}
		}

		/// <summary>
		/// Refreshes the path links and the day-folder checkbox from the options each time the
		/// panel is shown and enables the create and restore links only for users holding the
		/// matching right.
		/// </summary>
		public override void ActivatePanel()
		{
			using (LogManager.GetTracer(Logger))
			{
				base.ActivatePanel();

				// Removing before adding keeps a single subscription when the panel is activated
				// more than once.
				XMessageBox.LinkClicked -= XMessageBoxLinkClicked;
				XMessageBox.LinkClicked += XMessageBoxLinkClicked;

				UpdateTooltips();

				_llBackupverzeichnis.Text = DlgOptionClassicPfade.Instanz.BackupPath;
				_llBackupverzeichnisAssets.Text = DlgOptionClassicPfade.Instanz.BackupPathAssets;
				_chkBackupInTagesordner.Checked = DlgOptionClassicAllgemein.Instanz.BackupInTagesordner;


				_llCreateBackup.Enabled = Core.CurrentUserMayCreateDatabaseBackup;
				_llRestoreBackup.Enabled = Core.CurrentUserMayRestoreDatabaseBackup;
			}
		}

		/// <summary>
		/// Detaching here means links in message boxes only navigate while this panel is active.
		/// </summary>
		public override void PassivatePanel()
		{
			using (LogManager.GetTracer(Logger))
			using (Suspender.ShowSandTimerAndSuspend(this))
			{
				base.PassivatePanel();
				XMessageBox.LinkClicked -= XMessageBoxLinkClicked;
			}
		}


		/// <summary>
		/// Handles links inside message boxes: a click on the general-settings link sets the box
		/// result to Cancel and switches to the general settings panel; other addresses are
		/// ignored.
		/// </summary>
		private static void XMessageBoxLinkClicked(string address, XMessageBox.MessageBoxLinkClickedEventArgs eventArgs)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (address == AllgemeineEinstellungen)
				{
					eventArgs.Result = DialogResult.Cancel;
					DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Settings_miveniaClassic_Allgemein));
				}
			}
		}

		private static void LlAllgemeineOptionenClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Settings_miveniaClassic_Allgemein));
			}
		}

		private static void LlClassicPfadeLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Settings_miveniaClassic_Pfade));
			}
		}

		/// <summary>
		/// Starts a database backup after checking for unsaved settings and asking the user; the
		/// backup itself runs in WorkerThreadBackup.
		/// </summary>
		private void LlCreateBackupLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (DlgCfgManager.Instanz.UnsavedChanges)
				{
					XMessageBox.Show(
						"Aktuell gibt es ungespeicherte Einstellungen." + Environment.NewLine +
						"Zum Erstellen eines Datenbank-Backups müssen zunächst alle Einstellungen gespeichert sein." +
						Environment.NewLine + Environment.NewLine +
						"Bitte speichern oder widerrufen Sie Ihre Änderungen in den Cockpit-Einstellungen" + Environment.NewLine +
						"und versuchen es anschließend erneut.",
						"Ungespeicherte Einstellungen",
						MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk,
						false);

					return;
				}

				// Only the wording of the question depends on the day-folder option.
				var question = DlgOptionClassicAllgemein.Instanz.BackupInTagesordner
									? "die Sicherungsdaten im tagesaktuellen Unterverzeichnis von "
									: "die Sicherungsdaten im Verzeichnis ";

				if (XMessageBox.Show(
					"Möchten Sie ein neues Datenbank-Backup erstellen und " + Environment.NewLine + question + Environment.NewLine +
					DlgOptionClassicPfade.Instanz.BackupPath + " ablegen ?",
					"Neues Datenbank-Backup erstellen?",
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question, true, "hauptmas.htm") == DialogResult.No)
				{
					return;
				}


				// Expands variables such as %TEMP% so the path can be tested and later compared
				// with _newBackupPath.
				_originalBackupPath = Environment.ExpandEnvironmentVariables(DlgOptionClassicPfade.Instanz.BackupPath);
				_newBackupPath = _originalBackupPath;

				// For a path that counts as UNC, a temporary folder under the working cache path
				// is created and saved as the backup path, so the setting points at the local
				// folder during the run; the completion handler copies the result to the network
				// folder and saves the original path back.
				if (StringTools.IsUncPath(_originalBackupPath))
				{
					_newBackupPath = DiskInspector.CreateTemporaryFolder(DlgOptionClassicPfade.Instanz.WorkingCachePath).FullName;
					DlgOptionClassicPfade.Instanz.BackupPath = _newBackupPath;
					DlgCfgManager.Instanz.SaveDataToDatabase(false, false);
				}

				StatusUpdate("");
				// The protocol file lies in the (possibly redirected) backup folder; if its first
				// line cannot be written the action stops before anything is started.
				var fn = Path.Combine(DlgOptionClassicPfade.Instanz.BackupPath, "miveniaExport.txt");
				if (!Io.WriteToFile(fn, "Datenbank-Backup erstellen...", false, true))
				{
					XMessageBox.Show(
						"In die Protokolldatei " + fn + Environment.NewLine +
						"kann nicht geschrieben werden." + Environment.NewLine + Environment.NewLine +
						"Bitte stellen Sie sicher, dass die Datei beschreibbar ist" + Environment.NewLine + "und versuchen es anschließend erneut.",
						"Zugriff auf Protokolldatei",
						MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk, false);
					return;
				}

				// The heartbeat stays stopped until WorkerThreadBackupCompleted restarts it.
				DlgCfgManager.Instanz.StopHeartbeat();
				Suspender.ShowSandTimerAndSuspend(DlgCfgManager.ActiveWindow);
				// The tail opens the file at its current length, so only lines appended after this
				// point reach the log box.
				TailFile(DlgOptionClassicPfade.Instanz.BackupPath, "miveniaExport.txt");
				// The flags must be set before RunWorkerAsync because the worker reads them on its
				// own thread.
				_doRestore = false;
				_doCreateMedia = false;
				_workerBackup.RunWorkerAsync();
			}
		}

		/// <summary>
		/// Writes asset backup media; attached to the "Backup Medien erstellen" link in
		/// InitializeComponent.
		/// </summary>
		private void LlCdSchreibenLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (DlgCfgManager.Instanz.UnsavedChanges)
				{
					XMessageBox.Show(
						"Aktuell gibt es ungespeicherte Einstellungen." + Environment.NewLine +
						"Zum Erstellen eines Datenbank-Backups müssen zunächst alle Einstellungen gespeichert sein." +
						Environment.NewLine + Environment.NewLine +
						"Bitte speichern oder widerrufen Sie Ihre Änderungen in den Cockpit-Einstellungen" + Environment.NewLine +
						"und versuchen es anschließend erneut.",
						"Ungespeicherte Einstellungen",
						MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk,
						false);

					return;
				}

				// Media creation is refused while image grouping is on; the message links to the
				// general settings via XMessageBoxLinkClicked.
				if (DlgOptionClassicAllgemein.Instanz.GruppenModus)
				{
					XMessageBox.Show(
						"Aktuell ist die Gruppierung von Bildern aktiviert." + Environment.NewLine +
						"Zum Erstellen der Backup-Medien muss die Gruppierung deaktiviert sein." +
						Environment.NewLine + Environment.NewLine +
						"Bitte welchseln Sie zu den " + XMessageBox.UserLink(AllgemeineEinstellungen) + ", schalten die Option 'Bilder gruppieren' aus, speichern diese Einstellung" + Environment.NewLine +
						"und versuchen es anschließend erneut.",
						"Backup-Medien erstellen nicht möglich.",
						MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk,
						false);

					return;
				}


				if (XMessageBox.Show(
					"Möchten Sie die Assets in Medienordnern CD1...CDn sichern und " + Environment.NewLine +
					"diese Sicherungsdaten im Verzeichnis " + Environment.NewLine +
					DlgOptionClassicPfade.Instanz.BackupPathAssets + " ablegen ?",
					"Backup Medien erstellen?",
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question, true, "hauptmas.htm") == DialogResult.No)
				{
					return;
				}


				// Media are written with the backup path temporarily switched to the assets
				// folder; the original path is saved back in the completion handler or in the
				// failure branch below.
				_originalBackupPath = Environment.ExpandEnvironmentVariables(DlgOptionClassicPfade.Instanz.BackupPath);
				_newBackupPath = Environment.ExpandEnvironmentVariables(DlgOptionClassicPfade.Instanz.BackupPathAssets);

				DlgOptionClassicPfade.Instanz.BackupPath = _newBackupPath;
				DlgCfgManager.Instanz.SaveDataToDatabase(false, false);

				StatusUpdate("");
				// The media run has its own protocol file, miveniaBackup.txt.
				var fn = Path.Combine(DlgOptionClassicPfade.Instanz.BackupPath, "miveniaBackup.txt");
				if (!Io.WriteToFile(fn, "Backup-Medien erstellen...", false, true))
				{
					XMessageBox.Show(
						"In die Protokolldatei " + fn + Environment.NewLine +
						"kann nicht geschrieben werden." + Environment.NewLine + Environment.NewLine +
						"Bitte stellen Sie sicher, dass die Datei beschreibbar ist" + Environment.NewLine + "und versuchen es anschließend erneut.",
						"Zugriff auf Protokolldatei",
						MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk, false);
					// On a failed protocol write the temporary path switch is undone at once,
					// because the completion handler will not run.
					if (!_originalBackupPath.Equals(_newBackupPath))
					{
						DlgOptionClassicPfade.Instanz.BackupPath = _originalBackupPath;
						DlgCfgManager.Instanz.SaveDataToDatabase(false, false);
					}
					return;
				}

				DlgCfgManager.Instanz.StopHeartbeat();
				Suspender.ShowSandTimerAndSuspend(DlgCfgManager.ActiveWindow);
				TailFile(DlgOptionClassicPfade.Instanz.BackupPath, "miveniaBackup.txt");

				_doRestore = false;
				// _doCreateMedia sends the worker to BackupMedienErstellen instead of
				// Core.CreateBackup.
				_doCreateMedia = true;
				_workerBackup.RunWorkerAsync();
			}
		}

		/// <summary>
		/// Log helper for the UI thread: an empty message clears the box, any other text is
		/// appended with a trailing newline, and Refresh paints at once because the click handler
		/// is still holding the UI thread.
		/// </summary>
		private void StatusUpdate(string message)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (string.IsNullOrEmpty(message))
					_txtLog.Text = string.Empty;
				else
					_txtLog.Text += message + Environment.NewLine;

				_txtLog.Refresh();
			}
		}

		/// <summary>
		/// Restores a backup after a chain of checks: unsaved settings, path layout, connected
		/// users, rights, running Classic processes and a database restart; on success the worker
		/// restores and the application ends afterwards.
		/// </summary>
		private void LlRestoreBackupLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (DlgCfgManager.Instanz.UnsavedChanges)
				{
					XMessageBox.Show(
						"Aktuell gibt es ungespeicherte Einstellungen." + Environment.NewLine +
						"Zum Einspielen eines Datenbank-Backup müssen zunächst alle Einstellungen gespeichert sein." +
						Environment.NewLine + Environment.NewLine +
						"Bitte speichern oder widerrufen Sie Ihre Änderungen in den Cockpit-Einstellungen" + Environment.NewLine +
						"und versuchen es anschließend erneut.",
						"Ungespeicherte Einstellungen",
						MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk,
						false);

					return;
				}

				// A UNC backup path is copied into a temporary folder under the working cache
				// path, so at least one of the two must be local.
				if (DlgOptionClassicPfade.Instanz.BackupPath.IsUncPath() && DlgOptionClassicPfade.Instanz.WorkingCachePath.IsUncPath())
				{
					XMessageBox.Show(
						"Problematische Pfad-Konstellation." + Environment.NewLine + Environment.NewLine +
						"Zum Einspielen eines Datenbank-Backup muss entweder das Backup-Verzeichnis oder " + Environment.NewLine +
						"das Arbeitsverzeichnis lokal auf dem aktuellen Computer gewählt sein." +
						Environment.NewLine + Environment.NewLine +
						"Bitte ändern Sie die Pfade in den Cockpit-Einstellungen" + Environment.NewLine +
						"und versuchen es anschließend erneut.",
						"Lokales Verzeichnis erforderlich",
						MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk,
						false);

					return;
				}

				// If the user check has not run, or more than one Classic user or any web or app
				// user is online, the user may go to the user-online panel (No) instead of
				// continuing.
				if (!DlgUserOnline.CheckUserWasRun || DlgUserOnline.Instanz.CountClassicUsersOnline > 1 ||
						DlgUserOnline.Instanz.CountWebUsersOnline > 0 || DlgUserOnline.Instanz.CountAppUsersOnline > 0)
				{
					if (
						XMessageBox.Show(
							"Möchten Sie ein vorhandenes Datenbank-Backup einspielen?" + Environment.NewLine +
							Environment.NewLine + "Bitte beachten Sie, " + Environment.NewLine +
							"\tdass dazu alle aktiven Anwender von der Datenbank getrennt werden müssen" +
							Environment.NewLine + Environment.NewLine +
							"\tund dass nach Rücksicherung sichergestellt werden muss, dass alle Assets" +
							Environment.NewLine +
							"\tim Ablageverzeichnis mit dem Inhalt der Datenbank synchron sind." + Environment.NewLine +
							"\tHierzu wird mivenia Cockpit nach dem Einspielen des Backup automatisch beendet." +
							Environment.NewLine + Environment.NewLine + "Möchten Sie mit der Rücksicherung starten (JA) " +
							Environment.NewLine +
							"oder zuvor die aktiven Anwender trennen (NEIN)?",
							"Vorhandenes Datenbank-Backup einspielen?",
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Question, true, "hauptmas.htm") == DialogResult.No)
					{
						DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.mivenia_UserOnline));
						return;
					}
				}


				// Prüfung durchführen
				StatusUpdate("");
				StatusUpdate("Prüfe erforderliche Rechte...");
				// The mivenia right is checked first, then the Windows superuser status needed to
				// restart the database.
				if (!Core.CurrentUserMayRestoreDatabaseBackup)
				{
					XMessageBox.Show(this,
					                 "Sie verfügen derzeit nicht über das erforderliche mivenia Recht," + Environment.NewLine +
					                 "um ein Datenbank-Backup einzuspielem." + Environment.NewLine + Environment.NewLine +
					                 "Es fehlt: das Recht: CLASSIC-ADM-BackupEinspielen" + Environment.NewLine + Environment.NewLine +
					                 "Bitte wenden Sie sich an den Administrator, und versuchen es erneut.",
					                 "Fehlende mivenia-Berechtigung",
					                 MessageBoxButtons.OK,
					                 MessageBoxIcon.Asterisk,
					                 false);

					return;
				}

				if (!User.IsSuperuser)
				{
					XMessageBox.Show(this,
					                 "Sie verfügen derzeit nicht über das erforderliche WINDOWS Recht," + Environment.NewLine +
					                 "um die Datenbank zu stoppen und neu zu starten." + Environment.NewLine + Environment.NewLine +
					                 "Bitte starten Sie mivenia Cockpit mit erhöhten Privilegien" + Environment.NewLine +
					                 "durch Klick auf das Icon ganz rechts in der Menüleiste.",
					                 "Fehlende Windows-Berechtigung",
					                 MessageBoxButtons.OK,
					                 MessageBoxIcon.Asterisk,
					                 false);

					return;
				}

				StatusUpdate("Prüfe, ob mivenia Classic aktiv ist...");
				// Returns without restoring if Classic is running and the user declines to end it.
				if (!StopClassic())
					return;

				StatusUpdate("Neustart der Datenbank...");

				// If the restart fails, an elevated start is attempted; only when that also fails
				// does the application end, otherwise the handler just returns.
				if (!Core.RestartDatabase())
				{
					XMessageBox.Show(this,
					                 "Sie verfügen derzeit nicht über das erforderliche administrative WINDOWS Recht," +
					                 Environment.NewLine +
					                 "um die Datenbank zu stoppen und neu zu starten." + Environment.NewLine + Environment.NewLine +
					                 "Es wird versucht, mivenia Cockpit mit erhöhten Privilegien zu starten...",
					                 "Fehlende Windows-Berechtigung",
					                 MessageBoxButtons.OK,
					                 MessageBoxIcon.Asterisk,
					                 false);

					if (!Program.RunElevated())
					{
						XMessageBox.Show("mivenia Cockpit wird nun beendet.", "Cockpit", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, false);
						DlgCfgManager.Instanz.EndApplication();
					}

					return;
				}

				// The heartbeat stays stopped until WorkerThreadBackupCompleted calls
				// StartHeartbeat; a restore abandoned below starts it again.
				DlgCfgManager.Instanz.StopHeartbeat();

				StatusUpdate("Prüfe aktuell verbundene Anwender...");
				// The detailed restore steps run only if the user check has run; otherwise the
				// else branch below asks the user to run it.
				if (DlgUserOnline.CheckUserWasRun)
				{
					// The same user counts as above are checked again, now as a hard stop that
					// also restarts the heartbeat.
					if (DlgUserOnline.Instanz.CountClassicUsersOnline > 1 || DlgUserOnline.Instanz.CountWebUsersOnline > 0 ||
							DlgUserOnline.Instanz.CountAppUsersOnline > 0)
					{
						XMessageBox.Show(
							string.Format("Es kann kein Datenbank-Backup eingespielt werden," + Environment.NewLine +
									"da derzeit noch weitere Anwender mit der Datenbank verbunden sind." + Environment.NewLine +
									Environment.NewLine + "Aktuell sind {0} Classic User und {1} Web User und {2} App User mit der Datenbank verbunden.",
									DlgUserOnline.Instanz.CountClassicUsersOnline, DlgUserOnline.Instanz.CountWebUsersOnline,
									DlgUserOnline.Instanz.CountAppUsersOnline) + Environment.NewLine + Environment.NewLine +
							"Bitte informieren Sie die Anwender oder melden Sie diese ab und versuchen es erneut.",
							"Datenbank-Backup einspielen",
							MessageBoxButtons.OK,
							MessageBoxIcon.Asterisk);

						DlgCfgManager.Instanz.StartHeartbeat();
						return;
					}

					StatusUpdate("Ermittle verfügbare Datenbankverzeichnisse ...");
					_originalBackupPath = Environment.ExpandEnvironmentVariables(DlgOptionClassicPfade.Instanz.BackupPath);
					_newBackupPath = _originalBackupPath;

					// A UNC backup folder is copied in full into a new local temporary folder,
					// which becomes the saved backup path until the completion handler writes the
					// original back.
					if (_originalBackupPath.IsUncPath())
					{
						_newBackupPath = DiskInspector.CreateTemporaryFolder(DlgOptionClassicPfade.Instanz.WorkingCachePath).FullName;
						DlgOptionClassicPfade.Instanz.BackupPath = _newBackupPath;
						DlgCfgManager.Instanz.SaveDataToDatabase(false, false);
						StatusUpdate("Kopiere Daten in lokales Verzeichnis " + _newBackupPath);
						DiskInspector.DeepCopyFolder(_originalBackupPath, _newBackupPath, true);
					}

					// Without subfolders the backup folder itself is restored; with subfolders the
					// user picks one by name, e.g. "B" in C:\Backup gives C:\Backup\B, and
					// cancelling the choice ends the application.
					_currentBackupSubfolder = _newBackupPath;
					var dirs = Directory.GetDirectories(_newBackupPath);
					if (dirs.Length != 0)
					{
						var lstDirs = new List<string>();
						foreach (var dir in dirs)
							lstDirs.Add(Path.GetFileName(dir));

						_currentBackupSubfolder = DlgSelectOption.SelectSingleOption(lstDirs.ToArray(), "Unterverzeichnis", true);
						if (!string.IsNullOrEmpty(_currentBackupSubfolder))
							_currentBackupSubfolder = Path.Combine(_newBackupPath, _currentBackupSubfolder);
						else
						{
							XMessageBox.Show("mivenia Cockpit wird nun beendet.", "Cockpit", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, false);
							DlgCfgManager.Instanz.EndApplication();
							return;
						}
					}

					// The restore writes its protocol file miveniaImport.txt into this folder, so
					// full access is required there.
					if (!Io.IsFullAccess(_currentBackupSubfolder))
					{
						Logger.WarnFormat("Im Backup-Subverzeichnis {0} kann nicht geschrieben werden", _currentBackupSubfolder);
						XMessageBox.Show(this,
						                 "Das gewählte Backupverzeichnis ist schreibgeschützt oder kann nicht geöffnet werden." + Environment.NewLine + Environment.NewLine +
						                 "Bitte öffnen Sie den Order im Explorer und entfernen Sie den Schreibschutz" + Environment.NewLine +
						                 "von allen Dateien darin und versuchen es erneut.",
						                 "Backupverzeichnis ist schreibgeschützt",
						                 MessageBoxButtons.OK,
						                 MessageBoxIcon.Asterisk, false);
						DlgCfgManager.Instanz.StartHeartbeat();
						return;
					}


					// Outside import-only mode a folder with fewer than 58 .ixf files triggers a
					// warning; the message box is only shown when the count is below that, and No
					// aborts.
					if (!_chkImportOnly.Checked && Io.CountFiles(_currentBackupSubfolder, "*.ixf") < 58 &&
							XMessageBox.Show(
								"Backupdaten nicht vollständig" + Environment.NewLine + Environment.NewLine +
								"Im gewählten Backup Verzeichnis befinden sich nicht alle Daten zur" + Environment.NewLine +
								"Wiederherstellung der Datenbank." + Environment.NewLine + Environment.NewLine +
								"Bei Auswahl dieses Verzeichnisses werden einzelne Tabellen vollständig gelöscht" +
								Environment.NewLine + Environment.NewLine + "Möchten Sie mit der Rücksicherung starten (JA) " + Environment.NewLine +
								"oder ein anderes Verzeichnis wählen (NEIN)?",
								"Vorhandenes Datenbank-Backup einspielen?",
								MessageBoxButtons.YesNo,
								MessageBoxIcon.Question, true, "hauptmas.htm") == DialogResult.No)
					{
						DlgCfgManager.Instanz.StartHeartbeat();
						return;
					}

					StatusUpdate("");
					Suspender.ShowSandTimerAndSuspend(DlgCfgManager.ActiveWindow);
					// The restore protocol file is written into the chosen subfolder, which is why
					// full access was checked above.
					var fn = Path.Combine(_currentBackupSubfolder, "miveniaImport.txt");
					if (!Io.WriteToFile(fn, "Datenbank-Backup einspielen...", false, true))
					{
						XMessageBox.Show(
							"In die Protokolldatei " + fn + Environment.NewLine +
							"kann nicht geschrieben werden." + Environment.NewLine + Environment.NewLine +
							"Bitte stellen Sie sicher, dass die Datei beschreibbar ist" + Environment.NewLine + "und versuchen es anschließend erneut.",
							"Zugriff auf Protokolldatei",
							MessageBoxButtons.OK,
							MessageBoxIcon.Asterisk, false);
						DlgCfgManager.Instanz.StartHeartbeat();
						return;
					}

					Io.WriteToFile(fn, "Datenbank-Restore...", false, true);

					// Tail, flags and worker start in the same order as in the other two actions.
					TailFile(_currentBackupSubfolder, "miveniaImport.txt");
					_doRestore = true;
					_doCreateMedia = false;
					DlgCfgManager.Instanz.StopHeartbeat();
					Suspender.ShowSandTimerAndSuspend(DlgCfgManager.ActiveWindow);
					_workerBackup.RunWorkerAsync();
					// These lines go to the log box through UpdateText after the worker has
					// started, so they mix with lines coming from the tail worker.
					if (!_chkImportOnly.Checked)
					{
						UpdateText("Leere die Datenbank");
						UpdateText("");
						UpdateText("Das kann bei großen Datenbanken SEHR lange dauern (>30min) ...");
						UpdateText("Während dieser Leerung werden keine weiteren Fortschrittsmeldungen ausgegeben.");
						UpdateText("Weitere Fortschrittsmeldungen erscheinen dann erst beim Einspielen der Daten.");
						UpdateText("");
						UpdateText("Falls bei Ihnen eine DB2 Version >= 9.7 in Verwendung ist, können Sie als Datenbank-Administrator");
						UpdateText("das Löschen auch deutlich beschleunigen:");
						UpdateText(" - db2cmd.exe angemeldet als mivenia Datenbank Administrator ");
						UpdateText(" - Ausführen von SPUFI killdb.sql");
						UpdateText(" - Verwenden von qualaLia.exe im mivenia Programmverzeichnis");
					}
					else
						UpdateText("Starte Import...");
				}
				else
				{
					// The heartbeat stopped above is restarted here; any answer other than No
					// opens the user-online panel.
					DlgCfgManager.Instanz.StartHeartbeat();
					if (XMessageBox.Show(
						"Voraussetzungen zum Einspielen eines Datenbank-Backups" + Environment.NewLine + Environment.NewLine +
						"Bitte beachten Sie, dass zum Einspielen eines Backups außer dem Administrator (der das Backup einspielt)," +
						Environment.NewLine + "kein weiterer Anwender (Web- Classic- User) angemeldet sein darf." +
						Environment.NewLine + Environment.NewLine + "Bitte prüfen Sie die aktuell angemeldeten Benutzer (User-Online) und versuchen es anschließend erneut." +
						Environment.NewLine + Environment.NewLine + "Möchten Sie jetzt zur User-Prüfung weitergeleitet werden?",
						"User-Prüfung erforderlich",
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Question, true, "backup.htm") != DialogResult.No)
					{
						DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.mivenia_UserOnline));
					}
				}
			}
		}

		/// <summary>
		/// Ends all Classic and graphics processes after asking; returns true at once if Classic is
		/// not running and false if the user declines. The optional message lets other callers
		/// insert their own reason into the question, as in "muss " + message + " beendet werden".
		/// </summary>
		public static bool StopClassic(string message = null)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (!Core.IsClassicRunning)
					return true;

				if (string.IsNullOrEmpty(message))
				{
					if (XMessageBox.Show("mivenia Classic ist aktuell noch aktiv und" + Environment.NewLine +
							"muss zum Einspielen eines Backup / zur Optimierung der Datenbank beendet werden." +
							Environment.NewLine + Environment.NewLine + "Möchten Sie mivenia Classic beenden?",
						"mivenia Classic beenden",
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Question) != DialogResult.Yes)
						return false;
				}
				else if (XMessageBox.Show("mivenia Classic ist aktuell noch aktiv und" + Environment.NewLine +
					"muss " + message + " beendet werden." +
					Environment.NewLine + Environment.NewLine + "Möchten Sie mivenia Classic beenden?",
					"mivenia Classic beenden",
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question) != DialogResult.Yes)
					return false;

				// Processes are killed without waiting for them to exit.
				foreach (var process in Core.ClassicProcesses)
					process.Kill();

				foreach (var process in Core.GfxProcesses)
					process.Kill();

				return true;
			}
		}

		private void OnLoad(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				// Load comes again each time the panel is shown again; the handlers are attached once.
				Load -= OnLoad;
				// Neither worker reports progress or supports cancellation; the tail worker ends
				// only through _tailFileDone.
				_workerTailFile.WorkerSupportsCancellation = false;
				_workerTailFile.WorkerReportsProgress = false;
				_workerTailFile.DoWork += WorkerThreadTailFile;

				_workerBackup.WorkerSupportsCancellation = false;
				_workerBackup.WorkerReportsProgress = false;
				// Only the backup worker has a completion handler; it ends the tail worker's loop.
				_workerBackup.RunWorkerCompleted += WorkerThreadBackupCompleted;
				_workerBackup.DoWork += WorkerThreadBackup;

				_llAllgemeineOptionen.LinkClicked += LlAllgemeineOptionenClicked;
				_llBackupverzeichnis.LinkClicked += LlClassicPfadeLinkClicked;
				_llBackupverzeichnisAssets.LinkClicked += LlClassicPfadeLinkClicked;

				_llCreateBackup.LinkClicked += LlCreateBackupLinkClicked;
				_llRestoreBackup.LinkClicked += LlRestoreBackupLinkClicked;

				// Keystrokes in the media number box are filtered; values pasted or set in code
				// are handled by OnTxtMediumTextChanged.
				_txtMedium.KeyPress += OnAllowNumbersOnly;
			}
		}

		/// <summary>
		/// Lets through digits and control keys such as Backspace and swallows everything else.
		/// </summary>
		private static void OnAllowNumbersOnly(object sender, KeyPressEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
					e.Handled = true;
			}
		}

		/// <summary>
		/// Clamps the media number to the limit for the current mode: with a limit of 10, "25"
		/// becomes "10", "0" becomes "" and a number too large for Int64 fails to parse and becomes
		/// "". The assigned text parses to itself or is empty, so the change event this assignment
		/// raises leaves it unchanged.
		/// </summary>
		private void OnTxtMediumTextChanged(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (Int64.TryParse(_txtMedium.Text, out var number))
				{
					var maxMedien = _chkMarkedAssetsBackup.Checked ? Core.MaxAnzahlBackupMedienMarked : Core.MaxAnzahlBackupMedien;
					if (number > maxMedien)
						number = maxMedien;

					_txtMedium.Text = number < 1 ? "" : number.ToString();
				}
				else
					_txtMedium.Text = "";
			}
		}

		/// <summary>
		/// Accepts 1 up to the same mode-dependent limit OnTxtMediumTextChanged applies; used
		/// before writing a single medium.
		/// </summary>
		private bool IsNumberMediumCorrect(Int64 number)
		{
			var maxMedien = (_chkMarkedAssetsBackup.Checked ? Core.MaxAnzahlBackupMedienMarked : Core.MaxAnzahlBackupMedien);
			return number >= 1 && number <= maxMedien;
		}

		#region class members

		public override string ToString()
		{
			return "Backup";
		}

		/// <summary>
		/// Stores the file to follow and clears the stop flag before starting the tail worker,
		/// which reads these fields on its own thread.
		/// </summary>
		private void TailFile(string filePath, string fileName)
		{
			using (LogManager.GetTracer(Logger))
			{
				_logPath = filePath;
				_logFile = fileName;
				_tailFileDone = false;
				_workerTailFile.RunWorkerAsync();
			}
		}

		/// <summary>
		/// Can be called from any thread: off the UI thread it posts itself to the log box and
		/// waits in EndInvoke, so lines keep their order; on the UI thread it appends the text
		/// after a leading newline, unlike StatusUpdate, which adds a trailing one.
		/// </summary>
		private void UpdateText(string text)
		{
			using (LogManager.GetTracer(Logger))
			{
				// InvokeRequired required compares the thread ID of the
				// calling thread to the thread ID of the creating thread.
				// If these threads are different, it returns true.
				if (_txtLog.InvokeRequired)
				{
					var d = new UpdateUiDelegate(UpdateText);
					var asyncUpdateUi = _txtLog.BeginInvoke(d, new object[] { text });
					_txtLog.EndInvoke(asyncUpdateUi);
				}
				else
					_txtLog.AppendText(Environment.NewLine + text);
			}
		}

		/// <summary>
		/// Rebuilds this panel's tooltips and then lets the main dialog refresh its own.
		/// </summary>
		private void UpdateTooltips()
		{
			using (LogManager.GetTracer(Logger))
			{
				ClearToolTips();
				AdditionalToolTip(_lblBackupMedienErstellen, "Assets in Ordner ablegen, die auf Backup-Medien gespeichert werden können");
				AdditionalToolTip(_llBackupverzeichnis, "Wechsel zur Konfiguration der mivenia-Pfade");
				AdditionalToolTip(_llBackupverzeichnisAssets, "Wechsel zur Konfiguration der mivenia-Pfade");

				AdditionalToolTip(_llAllgemeineOptionen, "Wechsel zum Dialog für allgemeine Einstellungen");
				AdditionalToolTip(_llCreateBackup, "Neues Backup erstellen und im gewählten Verzeichnis speichern");
				AdditionalToolTip(_llRestoreBackup, "Backupdaten einer zuvor erstellten Datensicherung für die Wiederherstellung verwenden");

				AdditionalToolTip(_chkBackupInTagesordner, "Wenn diese Einstellung aktiv ist, werden beim Erstellen eines Backups die Backupdaten" +
				Environment.NewLine + "in einem Unterordner des Backup-Verzeichnisses abgelegt, der mit dem aktuellen" +
				Environment.NewLine + "Tagesdatum benannt wird.");


				AdditionalToolTip(_txtLog, "Detaillierte Dokumentation der Einzelschritte beim Erstellen / Wiederherstellen eines Backups");

				MainDialog.UpdateTooltips();
			}
		}


		/// <summary>
		/// Runs on the worker thread and picks the action from the mode flags. A successful restore
		/// shows a message that depends on import-only mode, while a failed restore shows nothing
		/// here; the create result is kept for the completion handler.
		/// </summary>
		private void WorkerThreadBackup(object sender, DoWorkEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (_doRestore)
				{
					// The import-only checkbox is read here on the worker thread and passed to the
					// restore.
					if (Core.RestoreBackup(_currentBackupSubfolder, _chkImportOnly.Checked))
					{
						if (_chkImportOnly.Checked)
						{
							XMessageBox.Show(
							"Das Datenbank-Backup wurde erfolgreich ausgeführt." + Environment.NewLine + Environment.NewLine +
							"Für eventuell aufgetretene Fehler oder Warnungen beachten Sie bitte " + Environment.NewLine +
							"das Ergebnisprotokoll.",
							"Datenbank-Backup",
							MessageBoxButtons.OK,
							MessageBoxIcon.Asterisk);
						}
						else
						{
							XMessageBox.Show(
							  "Das Datenbank-Backup wurde erfolgreich ausgeführt." + Environment.NewLine + Environment.NewLine +
							  "Für eventuell aufgetretene Fehler oder Warnungen beachten Sie bitte " + Environment.NewLine +
							  "das Ergebnisprotokoll." + Environment.NewLine + Environment.NewLine +
							  "Bitte beachten Sie, dass die Daten der Tabelle Logbook nicht automatisch importiert wurden." + Environment.NewLine +
							  "Hierzu verwenden Sie bitte die Option 'Import einzelner Tabellen' oder nutzen" + Environment.NewLine +
							  "das Werkzeug qualaLia.exe",
							  "Datenbank-Backup",
							  MessageBoxButtons.OK,
							  MessageBoxIcon.Asterisk);
						}
					}
				}
				else
				{
					if (_doCreateMedia)
						BackupMedienErstellen();
					else
						_createBackupSuccessful = Core.CreateBackup();
				}
			}
		}

		/// <summary>
		/// Runs after the worker has finished: it stops the tail loop, lifts the suspension, undoes
		/// any path redirection and restarts the heartbeat.
		/// </summary>
		private void WorkerThreadBackupCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				_tailFileDone = true;
				Suspender.EndSuspension();

				// After a restore, whether it succeeded or not, the original backup path is saved
				// back, the user's settings are marked as changed and the application ends.
				if (_doRestore)
				{
					XMessageBox.Show("mivenia muss nun beendet werden. Starten Sie es bitte neu.", "Datenbank-Backup einspielen",
					                 MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

					if (!_originalBackupPath.Equals(_newBackupPath))
					{
						DlgOptionClassicPfade.Instanz.BackupPath = _originalBackupPath;
						DlgCfgManager.Instanz.SaveDataToDatabase(false, false);
					}

					Core.MarkUserSettingChanged(User.LoggedOnUser, true);
					DlgCfgManager.Instanz.EndApplication();
				}
				else if (_doCreateMedia)
				{
					if (!_originalBackupPath.Equals(_newBackupPath))
					{
						DlgOptionClassicPfade.Instanz.BackupPath = _originalBackupPath;
						DlgCfgManager.Instanz.SaveDataToDatabase(false, false);
					}
				}
				else
				{
					// For a successful database backup into a local temporary folder, the original
					// path is saved first and the backup folder is then copied in full to the
					// network folder; a failed backup gets no message here.
					if (_createBackupSuccessful)
					{
						XMessageBox.Show("Das Datenbank-Backup wurde erfolgreich erstellt",
						                 "Datenbank-Backup erstellt",
						                 MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

						if (!_originalBackupPath.Equals(_newBackupPath))
						{
							DlgOptionClassicPfade.Instanz.BackupPath = _originalBackupPath;
							DlgCfgManager.Instanz.SaveDataToDatabase(false, false);
							StatusUpdate("Kopiere Daten in das Netzwerk-Verzeichnis " + _originalBackupPath);

							DiskInspector.DeepCopyFolder(_newBackupPath, _originalBackupPath, true);
						}
					}
				}

				// Reached for every mode; after a restore EndApplication has already been called
				// above.
				DlgCfgManager.Instanz.StartHeartbeat();
			}
		}

		/// <summary>
		/// Follows the protocol file like "tail -f": it opens it with FileShare.ReadWrite so the
		/// writer can keep writing, and starts at the current length. Every 100 ms it checks
		/// whether the length changed, e.g. from 120 to 180 bytes; if so it seeks to 120, forwards
		/// each line to UpdateText and stores the new position as the next start. Any exception
		/// ends the loop and is only logged as a warning.
		/// </summary>
		private void WorkerThreadTailFile(object sender, DoWorkEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				try
				{
					using (var stream = new StreamReader(new FileStream(Path.Combine(_logPath, _logFile), FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.Default))
					{
						// Start at the end of the file
						var lastMaxOffset = stream.BaseStream.Length;
						while (!_tailFileDone)
						{
							ThreadTools.Sleep("DlgBackup:WorkerThreadTailFile", 100);
							// if the file size has not changed, idle
							if (stream.BaseStream.Length != lastMaxOffset)
							{
								// Seek to the last max offset
								stream.BaseStream.Seek(lastMaxOffset, SeekOrigin.Begin);
								// read out of the file until the EOF
								string line;
								while ((line = stream.ReadLine()) != null)
									UpdateText(line);

								// update the last max offset
								lastMaxOffset = stream.BaseStream.Position;
							}
						}
					}

				}
				catch (Exception ex)
				{
					Logger.Warn("Problem bei TailFile: " + ex.Message);
				}
			}
		}

		/// <summary>
		/// Runs on the worker thread: it refuses marked-only mode when nothing is marked, otherwise
		/// writes either every medium or the single numbered one.
		/// </summary>
		private void BackupMedienErstellen()
		{
			using (LogManager.GetTracer(Logger))
			{
				if (_chkMarkedAssetsBackup.Checked && Core.AnzahlMarkiert == 0)
				{
					XMessageBox.Show(
						"Es sind aktuell keine Bilder markiert, die exportiert werden könnten." + Environment.NewLine + Environment.NewLine +
						"Bitte markieren Sie zunächst die Bilder, die Sie als Backup-Medien exportieren möchten," +
						Environment.NewLine +
						"oder entfernen Sie die Option 'nur markierte Assets auf Medien schreiben'" + Environment.NewLine +
						"und versuchen es anschließend erneut.",
						"Keine Markierung vorhanden",
						MessageBoxButtons.OK);
					return;
				}


				// In "all media" mode media 1 up to the limit are written unmarked, stopping at
				// the first medium for which Core.BackupMedienSchreiben returns false.
				if (_rdMediumNumberAll.Checked)
				{
					var anzMedien = Core.MaxAnzahlBackupMedien;
					for (Int64 i = 1; i <= anzMedien; i++)
					{

						if (!Core.BackupMedienSchreiben(i, false))
							break;

					}

				}
				else
				{

					if (string.IsNullOrEmpty(_txtMedium.Text))
					{
						XMessageBox.Show(
						  "Es wurde keine Medien-Nummer angegeben." + Environment.NewLine + Environment.NewLine +
						  "Bitte aktualisieren Sie diese oder wählen Sie die Option 'alle Medien schreiben'" + Environment.NewLine +
						  "und versuchen es anschließend erneut.",
						  "Medium Nummer nicht verfügbar",
						  MessageBoxButtons.OK);
						return;

					}

					Int64 number;
					// The number is parsed again and range-checked, because the text box can still
					// be empty or hold an out-of-range value.
					if (!Int64.TryParse(_txtMedium.Text, out number) || !IsNumberMediumCorrect(number))
					{
						XMessageBox.Show(
						  "Die angegebene Medien-Nummer ist nicht korrekt." + Environment.NewLine + Environment.NewLine +
						  "Bitte aktualisieren Sie diese oder wählen Sie die Option 'alle Medien schreiben'" + Environment.NewLine +
						  "und versuchen es anschließend erneut.",
						  "Medium Nummer nicht verfügbar",
						  MessageBoxButtons.OK);
						return;

					}

					Core.BackupMedienSchreiben(number, _chkMarkedAssetsBackup.Checked);
				}
			}
		}


		/// <summary>
		/// Resets the media number to "1" when marked-only mode is switched on or the box is empty;
		/// setting "" first ensures the change event fires both times, even if the box already held
		/// "1".
		/// </summary>
		private void OnChkMarkedAssetsBackupCheckedChanged(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (_chkMarkedAssetsBackup.Checked || string.IsNullOrEmpty(_txtMedium.Text))
				{
					_txtMedium.Text = "";
					_txtMedium.Text = "1";
				}
			}
		}

		#endregion
		#endregion

		#region control element handling

		#region class members

		private IContainer components;
		private XGroupBox _groupAll;
		private GroupBox _groupBox3;
		private Label _label4;
		private CheckBox _chkBackupInTagesordner;
		private GroupBox _groupBox2;
		private LinkLabel _llRestoreBackup;
		private LinkLabel _llCreateBackup;
		private LinkLabel _llAllgemeineOptionen;
		private Label _label2;
		private Label _label1;
		private XTextBox _txtLog;
		private GroupBox _groupBox4;
		private LinkLabel _llBackupverzeichnis;
		private CheckBox _chkImportOnly;
		private LinkLabel _lblBackupMedienErstellen;
		private CheckBox _chkMarkedAssetsBackup;
		private TextBox _txtMedium;
		private RadioButton _rdMediumNumberAll;
		private RadioButton _rdMediumNumberGiven;
		private Label label1;
		private LinkLabel _llBackupverzeichnisAssets;
		private Label label2;

		/// <summary>
		/// Disposes designer components along with the panel.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: only the media link, the marked-assets checkbox and the media number
		/// box are wired here, the other links in OnLoad. The media number starts at "1" with the
		/// "given number" option selected, and the day-folder checkbox is disabled and only shows
		/// the option set in ActivatePanel.
		/// </summary>
		private void InitializeComponent()
		{
			this._groupAll = new XGroupBox();
			this._groupBox4 = new System.Windows.Forms.GroupBox();
			this._lblBackupMedienErstellen = new LinkLabel();
			this._chkMarkedAssetsBackup = new System.Windows.Forms.CheckBox();
			this._txtMedium = new TextBox();
			this._rdMediumNumberAll = new System.Windows.Forms.RadioButton();
			this._rdMediumNumberGiven = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this._chkImportOnly = new CheckBox();
			this._llRestoreBackup = new LinkLabel();
			this._label2 = new Label();
			this._llCreateBackup = new LinkLabel();
			this._label1 = new Label();
			this._groupBox2 = new System.Windows.Forms.GroupBox();
			this._txtLog = new XTextBox();
			this._label4 = new System.Windows.Forms.Label();
			this._groupBox3 = new System.Windows.Forms.GroupBox();
			this._llBackupverzeichnisAssets = new System.Windows.Forms.LinkLabel();
			this.label2 = new System.Windows.Forms.Label();
			this._llBackupverzeichnis = new LinkLabel();
			this._llAllgemeineOptionen = new LinkLabel();
			this._chkBackupInTagesordner = new CheckBox();
			this._groupAll.SuspendLayout();
			this._groupBox4.SuspendLayout();
			this._groupBox2.SuspendLayout();
			this._groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// _groupAll
			// 
			this._groupAll.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
			this._groupAll.Controls.Add(this._groupBox4);
			this._groupAll.Controls.Add(this._groupBox2);
			this._groupAll.Controls.Add(this._groupBox3);
			this._groupAll.Location = new System.Drawing.Point(0, 0);
			this._groupAll.MinimumSize = new System.Drawing.Size(524, 393);
			this._groupAll.Name = "_groupAll";
			this._groupAll.ParentForm = this;
			this._groupAll.Size = new System.Drawing.Size(612, 450);
			this._groupAll.TabIndex = 27;
			this._groupAll.TabStop = false;
			// 
			// _groupBox4
			// 
			this._groupBox4.Controls.Add(this._lblBackupMedienErstellen);
			this._groupBox4.Controls.Add(this._chkMarkedAssetsBackup);
			this._groupBox4.Controls.Add(this._txtMedium);
			this._groupBox4.Controls.Add(this._rdMediumNumberAll);
			this._groupBox4.Controls.Add(this._rdMediumNumberGiven);
			this._groupBox4.Controls.Add(this.label1);
			this._groupBox4.Controls.Add(this._chkImportOnly);
			this._groupBox4.Controls.Add(this._llRestoreBackup);
			this._groupBox4.Controls.Add(this._label2);
			this._groupBox4.Controls.Add(this._llCreateBackup);
			this._groupBox4.Controls.Add(this._label1);
			this._groupBox4.Location = new System.Drawing.Point(12, 115);
			this._groupBox4.Name = "_groupBox4";
			this._groupBox4.Size = new System.Drawing.Size(548, 186);
			this._groupBox4.TabIndex = 40;
			this._groupBox4.TabStop = false;
			this._groupBox4.Text = "Backup und Restore ausführen";
			// 
			// _lblBackupMedienErstellen
			// 
			this._lblBackupMedienErstellen.AutoSize = true;
			this._lblBackupMedienErstellen.Location = new System.Drawing.Point(241, 107);
			this._lblBackupMedienErstellen.Name = "_lblBackupMedienErstellen";
			this._lblBackupMedienErstellen.Size = new System.Drawing.Size(124, 13);
			this._lblBackupMedienErstellen.TabIndex = 49;
			this._lblBackupMedienErstellen.TabStop = true;
			this._lblBackupMedienErstellen.Text = "Backup Medien erstellen";
			this._lblBackupMedienErstellen.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LlCdSchreibenLinkClicked);
			// 
			// _chkMarkedAssetsBackup
			// 
			this._chkMarkedAssetsBackup.AutoSize = true;
			this._chkMarkedAssetsBackup.Location = new System.Drawing.Point(245, 85);
			this._chkMarkedAssetsBackup.Name = "_chkMarkedAssetsBackup";
			this._chkMarkedAssetsBackup.Size = new System.Drawing.Size(226, 17);
			this._chkMarkedAssetsBackup.TabIndex = 48;
			this._chkMarkedAssetsBackup.Text = "nur markierte Assets auf Medien schreiben";
			this._chkMarkedAssetsBackup.UseVisualStyleBackColor = true;
			this._chkMarkedAssetsBackup.CheckedChanged += new EventHandler(this.OnChkMarkedAssetsBackupCheckedChanged);
			// 
			// _txtMedium
			// 
			this._txtMedium.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._txtMedium.Location = new System.Drawing.Point(455, 50);
			this._txtMedium.Name = "_txtMedium";
			this._txtMedium.Size = new System.Drawing.Size(33, 13);
			this._txtMedium.TabIndex = 47;
			this._txtMedium.Text = "1";
			this._txtMedium.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this._txtMedium.TextChanged += new EventHandler(this.OnTxtMediumTextChanged);
			// 
			// _rdMediumNumberAll
			// 
			this._rdMediumNumberAll.AutoSize = true;
			this._rdMediumNumberAll.Location = new System.Drawing.Point(245, 65);
			this._rdMediumNumberAll.Name = "_rdMediumNumberAll";
			this._rdMediumNumberAll.Size = new System.Drawing.Size(128, 17);
			this._rdMediumNumberAll.TabIndex = 46;
			this._rdMediumNumberAll.Text = "alle Medien schreiben";
			this._rdMediumNumberAll.UseVisualStyleBackColor = true;
			// 
			// _rdMediumNumberGiven
			// 
			this._rdMediumNumberGiven.AutoSize = true;
			this._rdMediumNumberGiven.Checked = true;
			this._rdMediumNumberGiven.Location = new System.Drawing.Point(245, 48);
			this._rdMediumNumberGiven.Name = "_rdMediumNumberGiven";
			this._rdMediumNumberGiven.Size = new System.Drawing.Size(210, 17);
			this._rdMediumNumberGiven.TabIndex = 45;
			this._rdMediumNumberGiven.TabStop = true;
			this._rdMediumNumberGiven.Text = "Nummer des zu schreibenden Mediums";
			this._rdMediumNumberGiven.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(10, 50);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(182, 13);
			this.label1.TabIndex = 44;
			this.label1.Text = "Backup Medien (für Assets) erstellen:";
			// 
			// _chkImportOnly
			// 
			this._chkImportOnly.AutoSize = true;
			this._chkImportOnly.Location = new System.Drawing.Point(245, 159);
			this._chkImportOnly.Name = "_chkImportOnly";
			this._chkImportOnly.Size = new System.Drawing.Size(144, 17);
			this._chkImportOnly.TabIndex = 43;
			this._chkImportOnly.Text = "Import einzelner Tabellen";
			this._chkImportOnly.UseVisualStyleBackColor = true;
			// 
			// _llRestoreBackup
			// 
			this._llRestoreBackup.AutoSize = true;
			this._llRestoreBackup.Location = new System.Drawing.Point(241, 141);
			this._llRestoreBackup.Name = "_llRestoreBackup";
			this._llRestoreBackup.Size = new System.Drawing.Size(167, 13);
			this._llRestoreBackup.TabIndex = 40;
			this._llRestoreBackup.TabStop = true;
			this._llRestoreBackup.Text = "existierendes Backup einspielen...";
			// 
			// _label2
			// 
			this._label2.AutoSize = true;
			this._label2.Location = new System.Drawing.Point(10, 141);
			this._label2.Name = "_label2";
			this._label2.Size = new System.Drawing.Size(192, 13);
			this._label2.TabIndex = 42;
			this._label2.Text = "Daten-Wiederherstellung (IXF Backup):";
			// 
			// _llCreateBackup
			// 
			this._llCreateBackup.AutoSize = true;
			this._llCreateBackup.Location = new System.Drawing.Point(241, 20);
			this._llCreateBackup.Name = "_llCreateBackup";
			this._llCreateBackup.Size = new System.Drawing.Size(224, 13);
			this._llCreateBackup.TabIndex = 39;
			this._llCreateBackup.TabStop = true;
			this._llCreateBackup.Text = "neues Backup im Backupverzeichnis erstellen";
			// 
			// _label1
			// 
			this._label1.AutoSize = true;
			this._label1.Location = new System.Drawing.Point(10, 20);
			this._label1.Name = "_label1";
			this._label1.Size = new System.Drawing.Size(197, 13);
			this._label1.TabIndex = 41;
			this._label1.Text = "Daten-Sicherung (IXF Backup erstellen):";
			// 
			// _groupBox2
			// 
			this._groupBox2.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
			this._groupBox2.Controls.Add(this._txtLog);
			this._groupBox2.Location = new System.Drawing.Point(12, 308);
			this._groupBox2.Name = "_groupBox2";
			this._groupBox2.Size = new System.Drawing.Size(588, 130);
			this._groupBox2.TabIndex = 39;
			this._groupBox2.TabStop = false;
			this._groupBox2.Text = "Ergebnisprotokoll";
			// 
			// _txtLog
			// 
			this._txtLog.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
			this._txtLog.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._txtLog.ElementName = null;
			this._txtLog.Label = this._label4;
			this._txtLog.Location = new System.Drawing.Point(13, 19);
			this._txtLog.Multiline = true;
			this._txtLog.Name = "_txtLog";
			this._txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this._txtLog.Separator = ' ';
			this._txtLog.ShortcutsEnabled = false;
			this._txtLog.Size = new System.Drawing.Size(557, 105);
			this._txtLog.TabIndex = 43;
			// 
			// _label4
			// 
			this._label4.AutoSize = true;
			this._label4.Location = new System.Drawing.Point(5, 21);
			this._label4.Name = "_label4";
			this._label4.Size = new System.Drawing.Size(122, 13);
			this._label4.TabIndex = 39;
			this._label4.Text = "Backupverzeichnis (IXF)";
			// 
			// _groupBox3
			// 
			this._groupBox3.Controls.Add(this._llBackupverzeichnisAssets);
			this._groupBox3.Controls.Add(this.label2);
			this._groupBox3.Controls.Add(this._llBackupverzeichnis);
			this._groupBox3.Controls.Add(this._llAllgemeineOptionen);
			this._groupBox3.Controls.Add(this._chkBackupInTagesordner);
			this._groupBox3.Controls.Add(this._label4);
			this._groupBox3.Location = new System.Drawing.Point(12, 18);
			this._groupBox3.Name = "_groupBox3";
			this._groupBox3.Size = new System.Drawing.Size(548, 91);
			this._groupBox3.TabIndex = 27;
			this._groupBox3.TabStop = false;
			this._groupBox3.Text = "Einstellungen für die Ausführung";
			// 
			// _llBackupverzeichnisAssets
			// 
			this._llBackupverzeichnisAssets.AutoSize = true;
			this._llBackupverzeichnisAssets.Location = new System.Drawing.Point(165, 62);
			this._llBackupverzeichnisAssets.Name = "_llBackupverzeichnisAssets";
			this._llBackupverzeichnisAssets.Size = new System.Drawing.Size(16, 13);
			this._llBackupverzeichnisAssets.TabIndex = 46;
			this._llBackupverzeichnisAssets.TabStop = true;
			this._llBackupverzeichnisAssets.Text = "...";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(5, 62);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(137, 13);
			this.label2.TabIndex = 45;
			this.label2.Text = "Backupverzeichnis (Assets)";
			// 
			// _llBackupverzeichnis
			// 
			this._llBackupverzeichnis.AutoSize = true;
			this._llBackupverzeichnis.Location = new System.Drawing.Point(165, 19);
			this._llBackupverzeichnis.Name = "_llBackupverzeichnis";
			this._llBackupverzeichnis.Size = new System.Drawing.Size(16, 13);
			this._llBackupverzeichnis.TabIndex = 44;
			this._llBackupverzeichnis.TabStop = true;
			this._llBackupverzeichnis.Text = "...";
			// 
			// _llAllgemeineOptionen
			// 
			this._llAllgemeineOptionen.AutoSize = true;
			this._llAllgemeineOptionen.Location = new System.Drawing.Point(186, 42);
			this._llAllgemeineOptionen.Name = "_llAllgemeineOptionen";
			this._llAllgemeineOptionen.Size = new System.Drawing.Size(170, 13);
			this._llAllgemeineOptionen.TabIndex = 38;
			this._llAllgemeineOptionen.TabStop = true;
			this._llAllgemeineOptionen.Text = "Backups in Tagesordnern ablegen";
			// 
			// _chkBackupInTagesordner
			// 
			this._chkBackupInTagesordner.AutoSize = true;
			this._chkBackupInTagesordner.Enabled = false;
			this._chkBackupInTagesordner.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._chkBackupInTagesordner.Location = new System.Drawing.Point(166, 44);
			this._chkBackupInTagesordner.Name = "_chkBackupInTagesordner";
			this._chkBackupInTagesordner.Size = new System.Drawing.Size(12, 11);
			this._chkBackupInTagesordner.TabIndex = 41;
			this._chkBackupInTagesordner.UseVisualStyleBackColor = true;
			// 
			// DlgBackup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(638, 476);
			this.Controls.Add(this._groupAll);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgBackup";
			this.Text = "dlgOption1";
			this._groupAll.ResumeLayout(false);
			this._groupBox4.ResumeLayout(false);
			this._groupBox4.PerformLayout();
			this._groupBox2.ResumeLayout(false);
			this._groupBox2.PerformLayout();
			this._groupBox3.ResumeLayout(false);
			this._groupBox3.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
		#endregion
	}
}

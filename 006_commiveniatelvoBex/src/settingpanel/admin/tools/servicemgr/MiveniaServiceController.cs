/*
 * Manages one Windows service from a settings dialog. It reads the service's registered executable
 * path to find a .config file. A one-second timer polls the service status to set a status image
 * and show or hide the install button. The install, configure and start/stop buttons are wired to
 * sc.exe, a config editor and the ServiceController. Actions write progress to a log label, and
 * StateChanged and TooltipsChanged tell the owner when the installed state or button meaning may
 * have changed. When the service proves not to exist, Disable unhooks the handlers and stops
 * polling until a later install calls Enable.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.ServiceProcess;
using System.Windows.Forms;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.settingpanel.admin.tools.servicemgr.dialog;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.servicemgr
{
	public class MiveniaServiceController
	{
		private static readonly ILog Logger = LogManager.GetLogger(typeof(MiveniaServiceController));

		private const string RegistryPathMiveniaServices = @"SYSTEM\CurrentControlSet\Services\";
		/// <summary>
		/// Compared with an inner exception's message to recognise a service that is not installed;
		/// the checks accept either of these two texts.
		/// </summary>
		private const string ConstServiceNotExistsEn = "The specified service does not exist as an installed service";
		private const string ConstServiceNotExistsDe = "Der angegebene Dienst ist kein installierter Dienst";

		private readonly string _serviceName;
		private readonly string _serviceExefile;
		/// <summary>
		/// Not readonly because it is read again after an install; holds an empty string when no
		/// config file was found.
		/// </summary>
		private string _serviceConfigFilePath;
		private readonly string _serviceProcessName;

		/// <summary>
		/// Bound only by name. ServiceController caches Status until Refresh, which UpdateAmpel
		/// calls on every poll.
		/// </summary>
		private readonly ServiceController _controller;
		private readonly PictureBox _ampel;
		private readonly Label _labelLogging;

		public delegate void StateChangedEvent(string installPath);
		public event StateChangedEvent StateChanged;

		public delegate void TooltipsChangedEvent();
		public event TooltipsChangedEvent TooltipsChanged;

		private void OnStateChanged(string installPath)
		{
			using (LogManager.GetTracer(Logger))
			{
				// Copying the delegate to a local means an unsubscribe between the null check and
				// the call cannot leave it null.
				var handler = StateChanged;
				if (handler != null) handler(installPath);
			}
		}

		private void OnTooltipsChanged()
		{
			using (LogManager.GetTracer(Logger))
			{
				var handler = TooltipsChanged;
				if (handler != null) handler();
			}
		}

		public bool IsInstalled { get; private set; }

		public bool IsRunning
		{
			get
			{
				using (LogManager.GetTracer(Logger))
				{
					bool isRunning;

					try
					{
						// Reading Status throws when the service does not exist; that case counts
						// as not running.
						isRunning = _controller.Status == ServiceControllerStatus.Running;
					}
					catch (Exception ex)
					{
						Logger.DebugFormat("Info beim Abfragen von IsRunning: {0}", ex.Message);
						isRunning = false;
					}
					return isRunning;
				}
			}
		}

		public Button StartStopButton { get; }

		public Button ConfigureButton { get; }

		public Button InstallButton { get; }

		public string InstallServiceBasefolder { get; set; }

		/// <summary>
		/// Turning this off stops the polling timer, so the status image freezes until it is turned
		/// back on.
		/// </summary>
		public bool Checking
		{
			get
			{
				return _isChecking;
			}
			set
			{
				_isChecking = value;
				_checkRunningProcess.Enabled = value;
			}
		}

		private readonly Timer _checkRunningProcess;
		private readonly DlgServiceManager _dialog;
		private bool _isChecking;

		public MiveniaServiceController(string serviceName, string serviceExefile, PictureBox ampel, Button btnInstall, Button btnConfigure, Button btnStartStop, Label lblLogging, DlgServiceManager dialog)
		{
			using (LogManager.GetTracer(Logger))
			{
				IsInstalled = true;
				_dialog = dialog;
				_serviceName = serviceName;
				_serviceExefile = serviceExefile;
				GetConfigFileName();
				_serviceProcessName = System.IO.Path.GetFileNameWithoutExtension(_serviceExefile);

				_ampel = ampel;
				InstallButton = btnInstall;
				ConfigureButton = btnConfigure;
				StartStopButton = btnStartStop;
				_labelLogging = lblLogging;

				_checkRunningProcess = new Timer { Interval = 1000, Enabled = false };
				_checkRunningProcess.Tick += CheckRunningProcess;
				Checking = true;

				InstallButton.Click += InstallService;
				ConfigureButton.Click += ConfigureService;
				StartStopButton.Click += StartStopService;
				_controller = new ServiceController { ServiceName = _serviceName };

				UpdateAmpel();
				EnableCommandButtons();
				// If UpdateAmpel has already called Disable, the Tick handler is unhooked, so this
				// timer runs without triggering status checks.
				_checkRunningProcess.Enabled = true;
			}
		}

		private void GetConfigFileName()
		{
			using (LogManager.GetTracer(Logger))
			{
				var exefileWithPath = RegistryAccessor.HKLMReadString(RegistryPathMiveniaServices + _serviceName, "ImagePath");
				// A quoted ImagePath such as "C:\svc\a.exe" becomes C:\svc\a.exe, and a trailing
				// backslash left after removing the quotes is cut off.
				if (exefileWithPath.Contains("\""))
				{
					exefileWithPath = exefileWithPath.Replace("\"", "");
					if (exefileWithPath.EndsWith("\\"))
						exefileWithPath = exefileWithPath.Substring(0, exefileWithPath.Length - 1);
				}
				// An ImagePath that still carries arguments fails this existence check. The path
				// then stays empty, which keeps the Configure button disabled.
				if (System.IO.File.Exists(exefileWithPath))
				{
					if (System.IO.File.Exists(exefileWithPath + ".config"))
					{
						_serviceConfigFilePath = exefileWithPath + ".config";
						return;
					}
					_serviceConfigFilePath = string.Empty;
				}
				else
					_serviceConfigFilePath = string.Empty;
			}
		}

		private void CheckRunningProcess(object sender, EventArgs e)
		{
			UpdateAmpel();
		}

		private void Disable()
		{
			using (LogManager.GetTracer(Logger))
			{
				ConfigureButton.Enabled = false;
				StartStopButton.Enabled = false;
				// Unhooking makes clicks and ticks do nothing, while the visible install button
				// lets the user register the service.
				ConfigureButton.Click -= ConfigureService;
				StartStopButton.Click -= StartStopService;
				_checkRunningProcess.Tick -= CheckRunningProcess;
				InstallButton.Visible = true;
				_checkRunningProcess.Enabled = false;
				IsInstalled = false;
				OnStateChanged(InstallServiceBasefolder);
			}
		}

		private void Enable()
		{
			using (LogManager.GetTracer(Logger))
			{
				ConfigureButton.Enabled = true;
				StartStopButton.Enabled = true;
				// Removing before adding means repeated Enable calls never attach the same handler
				// twice.
				ConfigureButton.Click -= ConfigureService;
				ConfigureButton.Click += ConfigureService;
				StartStopButton.Click -= StartStopService;
				StartStopButton.Click += StartStopService;
				_checkRunningProcess.Tick -= CheckRunningProcess;
				_checkRunningProcess.Tick += CheckRunningProcess;
				InstallButton.Visible = false;
				_checkRunningProcess.Enabled = true;
				IsInstalled = true;
				OnStateChanged(InstallServiceBasefolder);
			}
		}

		public void ShowRunning(PictureBox ampel, bool isRunning)
		{
			using (LogManager.GetTracer(Logger))
			{
				// Acts only when the service is installed and running and the given image is this
				// controller's own; any other image is ignored.
				if (!IsInstalled)
					return;

				if (_controller.Status != ServiceControllerStatus.Running)
					return;

				//zeigt nichts an, sobald es einer der anderen Managers ist
				if (!ReferenceEquals(ampel, _ampel))
					return;

				_ampel.Image = isRunning ? Properties.Resources.Ampelrot : Properties.Resources.Ampelgruen;
			}
		}

		private void UpdateAmpel()
		{
			using (LogManager.GetTracer(Logger))
			{
				try
				{
					// Shown first and hidden again for each status handled below.
					InstallButton.Visible = true;
					_controller.Refresh();
					switch (_controller.Status)
					{
						case ServiceControllerStatus.Running:
							// Running status alone is not trusted. The image is green only if a
							// process named after the exe without its extension exists, so
							// "svc.exe" looks for "svc"; otherwise it is yellow.
							_ampel.Image = System.Diagnostics.Process.GetProcessesByName(_serviceProcessName).Length > 0 ? Properties.Resources.Ampelgruen : Properties.Resources.Ampelgelb;
							InstallButton.Visible = false;
							break;
						case ServiceControllerStatus.Stopped:
							_ampel.Image = Properties.Resources.Ampelgrau;
							InstallButton.Visible = false;
							break;
						case ServiceControllerStatus.StartPending:
						case ServiceControllerStatus.StopPending:
						case ServiceControllerStatus.ContinuePending:
						case ServiceControllerStatus.PausePending:
						case ServiceControllerStatus.Paused:
							InstallButton.Visible = false;
							break;
					}
				}
				catch (Exception ex)
				{
					// Because && binds tighter than ||, each side checks the inner exception for
					// null. A missing service disables silently; any other error is written to the
					// label and also disables.
					if (ex.InnerException != null && ex.InnerException.Message == ConstServiceNotExistsEn || ex.InnerException != null && ex.InnerException.Message == ConstServiceNotExistsDe)
					{
						Disable();
						return;
					}

					ClearLog();
					AddLog("Problem mit Dienst: " + _serviceName);
					AddLog(ex.Message);
					Logger.WarnFormat("Problem mit Dienst: {0}", ex.Message);
					Disable();
				}
			}
		}

		private void EnableCommandButtons()
		{
			using (LogManager.GetTracer(Logger))
			{
				if (!IsInstalled)
					return;
				try
				{
					// Status here is the cached value; no Refresh is called in this method.
					if (_controller.Status == ServiceControllerStatus.Running)
					{
						StartStopButton.Image = Properties.Resources.Pause;
						ConfigureButton.Enabled = false;
					}
					else
					{
						StartStopButton.Image = Properties.Resources.Start;
						// Configuring is offered only while the service is not running and a
						// config file next to the executable was found.
						ConfigureButton.Enabled = !string.IsNullOrEmpty(_serviceConfigFilePath);
					}
				}
				catch (Exception ex)
				{
					Logger.WarnFormat("Problem in EnableCommandButtons: {0}", ex.Message);
					if (ex.InnerException != null && (ex.InnerException.Message == ConstServiceNotExistsEn || ex.InnerException.Message == ConstServiceNotExistsDe))
					{
						Disable();
					}
					else
					{
						ClearLog();
						AddLog("Problem mit Dienst: " + _serviceName);
						AddLog(ex.Message);
					}
				}
				// Raised even when the status read failed, so listeners always hear about the
				// current installed state.
				OnStateChanged(InstallServiceBasefolder);
			}
		}

		private void ConfigureService(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				ClearLog();
				var edt = new ConfigEditor(_serviceConfigFilePath);
				edt.ShowDialog();
			}
		}

		private void InstallService(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (IsInstalled)
					return;

				// Starts browsing at the last chosen base folder; cancelling leaves everything
				// unchanged.
				var folderBrowserDialog1 = new FolderBrowserDialog { ShowNewFolderButton = false, SelectedPath = InstallServiceBasefolder };
				if (folderBrowserDialog1.ShowDialog(true) != DialogResult.OK)
					return;

				InstallServiceBasefolder = folderBrowserDialog1.SelectedPath;
				var exe = System.IO.Path.Combine(InstallServiceBasefolder, _serviceExefile);
				if (System.IO.File.Exists(exe))
				{
					Process installProcess;
					using (installProcess = new Process())
					{
						installProcess.StartInfo.FileName = "sc.exe";
						// For service X and exe C:\dir\x.exe this gives  Create "X" binPath=
						// "C:\dir\x.exe"; sc.exe expects the space after "binPath=".
						installProcess.StartInfo.Arguments = " Create \"" + _serviceName + "\" binPath= \"" + exe + "\"";
						installProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
						installProcess.Start();
						installProcess.WaitForExit();

						if (installProcess.ExitCode != 0)
						{
							// sc.exe exits with 5 when access is denied. The user is offered a
							// restart with elevation instead of a plain error code.
							if (installProcess.ExitCode == 5)
								//es fehlen Administratorrechte
							{
								if (XMessageBox.Show(@"Dem aktuell angemeldeten Benutzer fehlen die Windows Rechte zur Installation des Dienstes." + Environment.NewLine + @"Verwenden Sie die Funktion zur Ausführung des Cockpit als Administrator" + Environment.NewLine + @"und versuchen es bitte erneut." + Environment.NewLine + Environment.NewLine + @"Die Funktion zum Wechseln in den Administratormodus finden Sie im Coockpit " + Environment.NewLine + @"in der Window-Caption ganz oben rechts." + Environment.NewLine + Environment.NewLine + @"Möchten Sie das Cockpit jetzt als Administrator starten?",
											@"Fehlende Berechtigung", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
									Program.RunElevated();
							}
							else
								XMessageBox.Show(@"Bei der Einrichtung des Dienstes " + _serviceName + @" kam es zum Problem: " + installProcess.ExitCode.ToString(CultureInfo.InvariantCulture));
							return;
						}
					}
					// Enable restores handlers and IsInstalled first. The config path is read
					// again because the new registry ImagePath now exists, and UpdateAmpel then
					// refreshes the status image.
					Enable();
					GetConfigFileName();
					UpdateAmpel();
					OnTooltipsChanged();
					return;
				}
				// Reached when the chosen folder does not contain the service executable.
				MessageBox.Show(@"Der Dienst wurde nicht gefunden.");
			}
		}

		private void StartStopService(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				ClearLog();
				try
				{
					// If reading Status throws, the catch returns without raising TooltipsChanged.
					if (!IsInstalled) return;

					if (_controller.Status == ServiceControllerStatus.Running)
						Stop();
					else
						Start();
				}
				catch
				{
					return;
				}
				OnTooltipsChanged();
			}
		}

		private void ClearLog()
		{
			_labelLogging.Text = "";
		}

		private void AddLog(string text)
		{
			// Each action appends lines after a ClearLog, so the label shows only the latest
			// action's messages.
			_labelLogging.Text += text + Environment.NewLine;
		}

		public bool Stop()
		{
			using (LogManager.GetTracer(Logger))
			{
				if (!IsInstalled) return false;

				bool isRunning;

				try
				{
					// Same check as IsRunning but without logging; a failed read skips the stop
					// entirely.
					isRunning = _controller.Status == ServiceControllerStatus.Running;
				}
				catch (Exception)
				{
					isRunning = false;
				}
				if (isRunning)
				{
					if (!_controller.CanStop)
					{
						AddLog(@"Der Dienst " + _serviceName + @" kann derzeit nicht gestoppt werden.");
						return false;
					}

					AddLog(@"Stoppe den Dienst " + _serviceName);
					try
					{
						_controller.Stop();
						// WaitForStatus throws after 20 seconds without reaching Stopped. The
						// catch below logs it, and EnableCommandButtons is skipped in that case.
						_controller.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 0, 20));
						AddLog(@"Status des Dienstes: " + _controller.Status);
						EnableCommandButtons();
					}
					catch (Exception ex)
					{
						// A permission failure is recognised by the end of the German error
						// message. Elevation starts only if the user answers Yes, and the failure
						// is logged in every case.
						if (ex.Message.EndsWith(@"kann nicht auf dem Computer . geöffnet werden.") && XMessageBox.Show(@"Dem aktuell angemeldeten Benutzer fehlen die Windows Rechte zum Stoppen des Dienstes." + Environment.NewLine + @"Verwenden Sie die Funktion zur Ausführung des Cockpit als Administrator" + Environment.NewLine + @"und versuchen es bitte erneut." + Environment.NewLine + Environment.NewLine + @"Die Funktion zum Wechseln in den Administratormodus finden Sie im Coockpit " + Environment.NewLine + @"in der Window-Caption ganz oben rechts." + Environment.NewLine + Environment.NewLine + @"Möchten Sie das Cockpit jetzt als Administrator starten?",
								@"Fehlende Berechtigung", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
							Program.RunElevated();
						Logger.WarnFormat("Konnte Dienst nicht stoppen: {0}", ex.Message);
						AddLog(@"Konnte Dienst nicht stoppen: " + ex.Message);
					}
				}

				UpdateAmpel();
				// Reflects the status after UpdateAmpel, so it is also true when the service was
				// not running to begin with.
				return !IsRunning;
			}
		}

		public bool Start()
		{
			using (LogManager.GetTracer(Logger))
			{
				if (!IsInstalled) return false;

				try
				{
					// Only a Stopped service is started; pending or paused states fall through and
					// return the current IsRunning.
					if (_controller.Status == ServiceControllerStatus.Stopped)
					{
						AddLog(@"Starte den Dienst " + _serviceName);
						try
						{
							_controller.Start();
							_controller.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, 20));
							AddLog(@"Status des Dienstes: " + _controller.Status);
							EnableCommandButtons();

							// The start mode changes only after the service reached Running. A
							// failure here lands in the catch below and is reported as a failed
							// start.
							if (_dialog.IsAutoStart)
							{
								ServiceHelper.ChangeStartMode(_controller, ServiceStartMode.Automatic);
								AddLog(@"Start Art gesetzt auf Autostart");
							}
							else
								ServiceHelper.ChangeStartMode(_controller, ServiceStartMode.Manual);
						}
						catch (Exception ex)
						{
							if (ex.Message.EndsWith(@"kann nicht auf dem Computer . geöffnet werden.") && XMessageBox.Show(@"Dem aktuell angemeldeten Benutzer fehlen die Windows Rechte zum Starten des Dienstes." + Environment.NewLine + @"Verwenden Sie die Funktion zur Ausführung des Cockpit als Administrator" + Environment.NewLine + @"und versuchen es bitte erneut." + Environment.NewLine + Environment.NewLine + @"Die Funktion zum Wechseln in den Administratormodus finden Sie im Coockpit " + Environment.NewLine + @"in der Window-Caption ganz oben rechts." + Environment.NewLine + Environment.NewLine + @"Möchten Sie das Cockpit jetzt als Administrator starten?",
								@"Fehlende Berechtigung", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
								Program.RunElevated();
							Logger.WarnFormat("Konnte Dienst nicht starten: {0}", ex.Message);
							AddLog(@"Konnte Dienst nicht starten: " + ex.Message);
						}
					}
				}
				catch
				{
					// Reached when reading Status fails; it returns without calling UpdateAmpel.
					return false;
				}

				UpdateAmpel();
				return IsRunning;
			}
		}
	}
}

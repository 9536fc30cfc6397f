/*
 * A settings panel for watching and controlling four background services, a registry semaphore, a
 * few named processes, the IIS web service and one IIS application pool. Each service row gets its
 * own MiveniaServiceController; the controllers report back through StateChanged and
 * TooltipsChanged. Between ActivatePanel and PassivatePanel or DisableChecking, a one-second timer
 * rereads the registry and the process list and repaints the status lights and button states.
 * Button handlers ask for confirmation first, then kill processes or start and stop the pool or
 * W3SVC. If one of these calls throws, the handler offers an elevated restart. Access is gated by
 * the superuser check in ActivatePanel.
 */
namespace com.mivenia.telvoBex.settingpanel.admin.tools.servicemgr
{
    using com.mivenia.core;
    using com.mivenia.framework.common;
    using com.mivenia.framework.common.logging;
    using com.mivenia.framework.common.ui;
    using com.mivenia.framework.common.ui.XMessageBox;
    using com.mivenia.telvoBex.Properties;
    using com.mivenia.telvoBex.settingpanel.admin.tools.servicemgr.dialog;
    using com.mivenia.telvoBex.settingpanel.@base;
    using com.mivenia.settinginterface;
    using com.mivenia.user;
    using Microsoft.Web.Administration;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.ServiceProcess;
    using System.Windows.Forms;

    /// <summary>
    /// Runs inside the host through SettingPanelBase: the constructor calls Init, and the
    /// ActivatePanel and PassivatePanel overrides start and stop the polling.
    /// </summary>
    public class DlgServiceManager : SettingPanelBase
    {
        /// <summary>
        /// Every method body below sits in a using block around LogManager.GetTracer(Logger), so
        /// entry and exit are traced through this logger.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgServiceManager));
        /// <summary>
        /// Lets SetDescription re-invoke itself on the label's UI thread when it is called from
        /// another thread.
        /// </summary>
        private delegate void UpdateUiDelegateString(string s);
        
        /// <summary>
        /// The key under the native HKLM view. Reads and the reset in BtnClearSemaphoreClick use it
        /// whenever HKLMCheckSection finds it.
        /// </summary>
        private const string RegistryPathMiveniaLocalMachine             ="SOFTWARE\\mivenia"  ;
        /// <summary>
        /// The fallback key, used whenever the native section is missing. Wow6432Node is the 32-bit
        /// registry view on 64-bit Windows.
        /// </summary>
        private const string RegistryPathMiveniaLocalMachineWow64        = "SOFTWARE\\Wow6432Node\\mivenia"  ;
        /// <summary>
        /// Registry virtualization can redirect writes to a VirtualStore copy of the key. It is
        /// read through the HKCR accessor, and its semaphore is ORed into the blocked state.
        /// </summary>
        private const string RegistryPathMiveniaLocalMachineWow64VirtualStore = @"VirtualStore\MACHINE\SOFTWARE\WOW6432Node\mivenia";
        /// <summary>
        /// The two value names read from the same key: the semaphore holder and the kind of job
        /// that holds it.
        /// </summary>
        private const string RegistryKeyPixinSemaphore = "pixinSemaphore"   ;
        private const string RegistryKeyPixinSemaphoreInfo = "pixinSemaphoreInfo";
        /// <summary>
        /// Only this value, or an empty or missing value, counts as not blocked. Any other text
        /// turns the semaphore light yellow.
        /// </summary>
        private const string RegistryFlagSemaFree = "free"  ;
        /// <summary>
        /// Info values compared in the switch of UpdateStatusRunningServices. "---" clears all four
        /// lights. Each of the other four turns on exactly one light.
        /// </summary>
        private const string RegistrySemaTypeNone = "---"   ;
        /// <summary>
        /// Mapping used by the switch: import lights _ampel1, import-helper lights _ampel2,
        /// autotagging lights _ampel3, and websurrogat lights _ampel4.
        /// </summary>
        private const string RegistrySemaTypeTagging = "autotagging",
                                            RegistrySemaTypeImport = "import",
                                            RegistrySemaTypeImportHelper  = "import-helper",
                                            RegistrySemaTypeWebsurrogat  = "websurrogat";

        /// <summary>
        /// Set by Instanz on first use and also by every constructor run. Instanz therefore returns
        /// the most recently constructed panel.
        /// </summary>
        private static DlgServiceManager _instance;
        /// <summary>
        /// Creates a panel on first access only. Later calls return the stored one, including a
        /// panel that was built directly with new.
        /// </summary>
        public static DlgServiceManager Instanz => _instance ?? (_instance = new DlgServiceManager());

        /// <summary>
        /// One controller per service row, in the order InitServices adds them. The aggregate
        /// properties and the start/stop-all loops iterate this list.
        /// </summary>
        private readonly List<MiveniaServiceController> _lstServices = new List<MiveniaServiceController>();
        /// <summary>
        /// Written by ActivatePanel and read by OnTsTippClick, which shows the missing-right
        /// message only while it is false.
        /// </summary>
        private bool _isAllowed;
        /// <summary>
        /// Set by a timer tick once the VirtualStore section is seen and never cleared in this
        /// class. BtnClearSemaphoreClick resets that copy only after the flag is set.
        /// </summary>
        private bool _virtualStoreUsed;
        /// <summary>
        /// Ticks every 1000 ms and calls UpdateStatusRunningServices. It starts disabled and is
        /// switched on only by ActivatePanel for an allowed user.
        /// </summary>
        private readonly Timer _checkSemaphoreBlocked;

        /// <summary>
        /// The order matters here. Controls must exist before InitServices hands them to the
        /// controllers, and the controllers must exist before UpdateTooltips walks them.
        /// </summary>
        public DlgServiceManager()
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();

                // Registers the panel with the base class under these keys, for the user currently
                // logged into DlgCfgManager.
                Init("mivenia_ServiceManager", "mivenia", "ServiceManager", DlgCfgManager.Instanz.CurrentUser);
                // Builds the four controllers and subscribes to their events. From here on,
                // _lstServices drives every aggregate check.
                InitServices();

                UpdateTooltips();

                HelpTopic = "serviceMgr.htm";

                // Created disabled, so no polling happens until ActivatePanel. The Tick handler
                // runs on the UI thread, which lets it touch controls directly.
                _checkSemaphoreBlocked = new Timer {Interval = 1000, Enabled = false};
                _checkSemaphoreBlocked.Tick += UpdateStatusRunningServices;
                _checkSemaphoreBlocked.Enabled = false;

                // OnLoad sets the header texts, and it also calls DisableChecking when the form
                // first loads.
                Load += OnLoad;
                // Makes Instanz return this panel even when it was created without going through
                // Instanz.
                _instance = this;
            }
        }

        /// <summary>
        /// Exposes only the checkbox state. Toggling the checkbox itself stops all services through
        /// ChkAutostartCheckedChanged.
        /// </summary>
        public bool IsAutoStart => _chkAutostart.Checked;

        /// <summary>
        /// Counts the controllers whose IsInstalled is true, giving 0 to 4. StartStopAll and
        /// StopAll do nothing with the services when it is 0.
        /// </summary>
        private int CountInstalledServices
        {
            get
            {
                var sum = 0;
                foreach (var miveniaServiceController in _lstServices)
                {
                    if (miveniaServiceController.IsInstalled) sum++;
                }
                return sum;
            }
        }

        /// <summary>
        /// True only when at least one service is installed and every installed one is running.
        /// Example: A installed and running, B installed and stopped, C not installed gives false.
        /// Only A installed and running gives true. Nothing installed gives false.
        /// </summary>
        private bool AllServicesStarted
        {
            get
            {
                var anyInstalled = false;
                foreach (var miveniaServiceController in _lstServices)
                {
                    if (miveniaServiceController.IsInstalled) anyInstalled = true;
                    // Returns on the first installed service that is not running. Services that
                    // are not installed never block the result.
                    if (!miveniaServiceController.IsRunning && miveniaServiceController.IsInstalled) return false;
                }
                // Reached only when no installed service is stopped. This is still false when the
                // list holds no installed service at all.
                return anyInstalled;
            }
        }

        /// <summary>
        /// The setter goes through SetDescription, so it can be called from a worker thread.
        /// </summary>
        public string Description
        {
            get => lblDescription.Text;
            set => SetDescription(value);
        }

        /// <summary>
        /// On a foreign thread it posts itself to the UI thread and blocks until that call has run.
        /// On the UI thread it sets the text directly.
        /// </summary>
        private void SetDescription(string s)
        {
            if (lblDescription.InvokeRequired)
            {
                // BeginInvoke followed at once by EndInvoke makes the caller wait until the text
                // is set, as a synchronous Invoke would.
                var target = lblDescription.BeginInvoke(new UpdateUiDelegateString(SetDescription), s);
                lblDescription.EndInvoke(target);
                return;
            }
            lblDescription.Text = s;
        }

        /// <summary>
        /// Unlike Description, this sets the label directly, so it must be called on the UI thread.
        /// </summary>
        public string Header
        {
            get => lblHeader.Text;
            set => lblHeader.Text = value;
        }

        /// <summary>
        /// The base runs first. A non-superuser then gets the tip button, a missing-right
        /// description and disabled controls, and returns before the timer starts. An allowed user
        /// gets the timer and controller checking switched on.
        /// </summary>
        public override void ActivatePanel()
        {
            using (LogManager.GetTracer(Logger))
            {
                base.ActivatePanel();

                _isAllowed = true;
                if (!User.IsSuperuser)
                {
                    _isAllowed = false;
                    Description = "Es fehlt ein Recht zur Nutzung des Service Manager. " + Environment.NewLine + "Klicken Sie auf Tipps für weitere Details.";
                }

                // The tip button appears only when access is denied. Its click handler explains
                // which right is missing.
                _tsTipp.Visible = !_isAllowed;

                _grpServices.Enabled = _isAllowed;
                _chkAutostart.Enabled = _isAllowed;
                _grppixin.Enabled = _isAllowed;
                _grpGfx.Enabled = _isAllowed;
                _btnStartStopAll.Enabled = _isAllowed;
                _lblEditWebconfig.Enabled = _isAllowed;
                _lblEditConfig.Enabled = _isAllowed;

                // Denied users leave here, so the timer and controller checks stay off for them.
                if (!_isAllowed) return;
            
                _checkSemaphoreBlocked.Enabled = true;
                foreach (var miveniaServiceController in _lstServices)
                {
                    // Turns on each controller's own status checking, alongside the panel-level
                    // timer.
                    miveniaServiceController.Checking = true;
                }           
            }
        }

        /// <summary>
        /// Reverses the polling part of ActivatePanel: it stops the timer and clears Checking on
        /// every controller. It does not re-enable any controls.
        /// </summary>
        public void DisableChecking()
        {
            using (LogManager.GetTracer(Logger))
            {
                _checkSemaphoreBlocked.Enabled = false;
                foreach (var miveniaServiceController in _lstServices)
                {
                    miveniaServiceController.Checking = false;
                }
            }
        }

        /// <summary>
        /// Calls the base first and then stops all polling, so a hidden panel keeps no timer or
        /// process queries running.
        /// </summary>
        public override void PassivatePanel()
        {
            using (LogManager.GetTracer(Logger))
            {
                base.PassivatePanel();
                DisableChecking();
            }
        }

        /// <summary>
        /// Runs again whenever a controller raises TooltipsChanged. It clears the tooltips first
        /// and then rebuilds them from the current install and running states.
        /// </summary>
        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                ClearToolTips();

                AdditionalToolTip(_btnClearSemaphore, "pixin Prozess beenden");
                AdditionalToolTip(_btnKillGfx, "GFX Kernel Prozess beenden");
                AdditionalToolTip(_btnKillClassic, "mivenia Classic beenden, um Verklemmungen mit Services zu vermeiden");
                AdditionalToolTip(_btnKillAPI, "mivenia API beenden");
                AdditionalToolTip (_lblEditWebconfig, "Webserver konfigurieren");
                AdditionalToolTip (_lblEditConfig, "Frei wählbare Konfigurationsdatei (*.config) editieren");         
                AdditionalToolTip(_btnStartApi, "Versuche den Application Pool der mivenia API zu starten");
                AdditionalToolTip(_btnKillAPI, "Application Pool der mivenia API beenden");

                // The start/stop-all label and tooltip follow AllServicesStarted. With nothing
                // installed, it offers "start".
                if (AllServicesStarted)
                {
                    AdditionalToolTip(_btnStartStopAll, "Alle installierten Dienste beenden");
                    _btnStartStopAll.Text = "Alle stoppen";
                }               
                else
                {
                    AdditionalToolTip(_btnStartStopAll, "Alle installierten Dienste starten");
                    _btnStartStopAll.Text = "Alle starten";
                }

                foreach (var miveniaServiceController in _lstServices)
                {
                    AdditionalToolTip(miveniaServiceController.ConfigureButton, "Dienst konfigurieren");
                    AdditionalToolTip(miveniaServiceController.InstallButton, "Dienst installieren");
                    // Only installed services get a start/stop tooltip, worded from IsRunning at
                    // this moment.
                    if (miveniaServiceController.IsInstalled)
                        AdditionalToolTip(miveniaServiceController.StartStopButton,
                                          miveniaServiceController.IsRunning ? "Dienst stoppen" : "Dienst starten");
                }
            }
        }

        /// <summary>
        /// Fires when the form first loads. It sets the header texts, refreshes the start/stop-all
        /// label and tooltips, and then stops polling through DisableChecking.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                Header = "Konfiguration des Webservers und der mivenia Services";
                Description = "Verwalten und überwachen Sie die Dienste zum Import und zur automatischen Beschriftung" + Environment.NewLine + "und konfigurieren Sie die Einstellungen des Webservers.";

                _btnStartStopAll.Text = AllServicesStarted ? "Alle stoppen" : "Alle starten";
                UpdateTooltips();
                DisableChecking();
            }
        }

        /// <summary>
        /// Passes the same light and running flag to every controller in turn. Each controller's
        /// ShowRunning handles the light it receives.
        /// </summary>
        private void ShowRunning(PictureBox ampel,
                                 bool isRunning)
        {
            using (LogManager.GetTracer(Logger))
            {
                foreach (var miveniaServiceController in _lstServices)
                {
                    miveniaServiceController.ShowRunning(ampel, isRunning);
                }
            }
        }

        /// <summary>
        /// Timer tick. It derives the semaphore state from the registry, sets the four service
        /// lights from the info value, then probes the named processes and the W3SVC service. Each
        /// status image and its buttons are set to match.
        /// </summary>
        private void UpdateStatusRunningServices(
            object sender,
            EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Both the semaphore and the info value come from the native key when
                // HKLMCheckSection finds it, and otherwise from the Wow6432Node key. They always
                // come from the same key.
                var sema = RegistryAccessor.HKLMCheckSection(RegistryPathMiveniaLocalMachine)
                                   ? RegistryAccessor.HKLMReadString(RegistryPathMiveniaLocalMachine, RegistryKeyPixinSemaphore)
                                   : RegistryAccessor.HKLMReadString(RegistryPathMiveniaLocalMachineWow64, RegistryKeyPixinSemaphore);
                var info = RegistryAccessor.HKLMCheckSection(RegistryPathMiveniaLocalMachine)
                                   ? RegistryAccessor.HKLMReadString(RegistryPathMiveniaLocalMachine, RegistryKeyPixinSemaphoreInfo)
                                   : RegistryAccessor.HKLMReadString(RegistryPathMiveniaLocalMachineWow64, RegistryKeyPixinSemaphoreInfo);
                // Examples: null or "" is not blocked, "free" is not blocked, and any other string
                // is blocked.
                var isBlocked = !string.IsNullOrEmpty(sema) && sema != RegistryFlagSemaFree;

                // When a VirtualStore copy exists, the panel remembers it for the reset and ORs
                // its semaphore in. Either copy being held is enough to show blocked.
                if (RegistryAccessor.HKCRCheckSection(RegistryPathMiveniaLocalMachineWow64VirtualStore))
                {
                    _virtualStoreUsed = true;
                    sema = RegistryAccessor.HKCRReadString(RegistryPathMiveniaLocalMachineWow64VirtualStore, RegistryKeyPixinSemaphore);
                    // Only the semaphore is reread from VirtualStore. The info value stays the one
                    // from HKLM.
                    isBlocked = isBlocked || (!string.IsNullOrEmpty(sema) && sema != RegistryFlagSemaFree);
                }

                // An info value that matches none of the cases, including null, leaves all four
                // lights as they were on the last tick.
                switch (info)
                {
                    case RegistrySemaTypeNone:
                        ShowRunning(_ampel1, false);
                        ShowRunning(_ampel2, false);
                        ShowRunning(_ampel3, false);
                        ShowRunning(_ampel4, false);
                        break;
                    case RegistrySemaTypeImport:
                        ShowRunning(_ampel1, true);
                        ShowRunning(_ampel2, false);
                        ShowRunning(_ampel3, false);
                        ShowRunning(_ampel4, false);
                        break;
                    case RegistrySemaTypeImportHelper:
                        ShowRunning(_ampel1, false);
                        ShowRunning(_ampel2, true);
                        ShowRunning(_ampel3, false);
                        ShowRunning(_ampel4, false);
                        break;
                    case RegistrySemaTypeTagging:
                        ShowRunning(_ampel1, false);
                        ShowRunning(_ampel2, false);
                        ShowRunning(_ampel3, true);
                        ShowRunning(_ampel4, false);
                        break;
                    case RegistrySemaTypeWebsurrogat:
                        ShowRunning(_ampel1, false);
                        ShowRunning(_ampel2, false);
                        ShowRunning(_ampel3, false);
                        ShowRunning(_ampel4, true);
                        break;
                }

                // Yellow plus an enabled reset button while blocked. Green with the button
                // disabled when free.
                if (isBlocked)
                {
                    _statusSemaphore.Image = Resources.Ampelgelb;
                    _btnClearSemaphore.Enabled = true;
                }
                else
                {
                    _statusSemaphore.Image = Resources.Ampelgruen;
                    _btnClearSemaphore.Enabled = false;
                }


                // Any process with this exact name counts as running. The kill button is enabled
                // only while at least one exists.
                if (Process.GetProcessesByName("pixafegs").Length > 0)
                {
                    _statusGfxKernel.Image = Resources.Ampelgruen;
                    _btnKillGfx.Enabled = true;
                }
                else
                {
                    _statusGfxKernel.Image = Resources.Ampelgrau;
                    _btnKillGfx.Enabled = false;
                }

                // The same test is used for the process that BtnKillClassicClick ends.
                if (Process.GetProcessesByName("mivenia").Length > 0)
                {
                    _statusClassic.Image = Resources.Ampelgruen;
                    _btnKillClassic.Enabled = true;
                }
                else
                {
                    _statusClassic.Image = Resources.Ampelgrau;
                    _btnKillClassic.Enabled = false;
                }

                // The API light is decided by whether a process named "mivenia.api" exists, not
                // by the state of the application pool. The start button is offered only while no
                // such process is running.
                if (Process.GetProcessesByName("mivenia.api").Length > 0)
                {
                    // The start button is disabled here. It is re-enabled as soon as a tick finds
                    // no such process.
                    _statusAPI.Image = Resources.Ampelgruen;
                    _btnKillAPI.Enabled = true;
                    _btnStartApi.Enabled = false;
                }
                else
                {
                    _statusAPI.Image = Resources.Ampelgrau;
                    _btnKillAPI.Enabled = false;
                    _btnStartApi.Enabled = true;
                }

                // W3SVC is the IIS web publishing service. Creating or querying the controller
                // throws when that service does not exist on the machine.
                try
                {
                    var sc = new ServiceController("W3SVC");
                    // Only Running counts as up. Stopped, pending and paused states all show grey,
                    // with start enabled.
                    if (sc.Status == ServiceControllerStatus.Running)
                    {
                        _statusIIS.Image = Resources.Ampelgruen;
                        _btnKillIIS.Enabled = true;
                        _btnStartIIS.Enabled = false;
                    }
                    else
                    {
                        _statusIIS.Image = Resources.Ampelgrau;
                        _btnKillIIS.Enabled = false;
                        _btnStartIIS.Enabled = true;
                    }
                }
                catch (Exception ex)
                {
                    // A failed status query is logged at info level and shown like a stopped
                    // service, with start still enabled.
                    Logger.InfoFormat("Auf dem Rechner gibt es vermutlich kein IIS: {0}", ex.Message);
                    _statusIIS.Image = Resources.Ampelgrau;
                    _btnKillIIS.Enabled = false;
                    _btnStartIIS.Enabled = true;
                }
            }
        }

        /// <summary>
        /// The four controllers, in row order. Each gets its service name, executable, light,
        /// install, configure and start/stop buttons, the shared log label and this panel. All four
        /// feed the same two handlers.
        /// </summary>
        private void InitServices()
        {
            using (LogManager.GetTracer(Logger))
            {
                // The first row's light, _ampel1, is also the one the switch lights for the import
                // info value. The rows and the info mapping share these four lights.
                var service = new MiveniaServiceController("miveniaService", "miveniaWebService.exe", _ampel1, _btnInstallService1, _btnConfigure1, _btnStartStop1, _lblLogging, this);
                service.StateChanged += MiveniaServiceControllerStateChanged;
                service.TooltipsChanged += MiveniaServiceControllerTooltipsChanged;
                _lstServices.Add(service);

                service = new MiveniaServiceController("miveniaImportHelperService", "miveniaImportHelperService.exe", _ampel2, _btnInstallService2, _btnConfigure2, _btnStartStop2, _lblLogging, this);
                service.StateChanged += MiveniaServiceControllerStateChanged;
                service.TooltipsChanged += MiveniaServiceControllerTooltipsChanged;
                _lstServices.Add(service);

                service = new MiveniaServiceController("miveniaTaggingService", "miveniaTaggingService.exe", _ampel3, _btnInstallService3, _btnConfigure3, _btnStartStop3, _lblLogging, this);
                service.StateChanged += MiveniaServiceControllerStateChanged;
                service.TooltipsChanged += MiveniaServiceControllerTooltipsChanged;
                _lstServices.Add(service);

                service = new MiveniaServiceController("miveniaWebSurrogateService", "miveniaWebSurrogateService.exe", _ampel4, _btnInstallService4, _btnConfigure4, _btnStartStop4, _lblLogging, this);
                service.StateChanged += MiveniaServiceControllerStateChanged;
                service.TooltipsChanged += MiveniaServiceControllerTooltipsChanged;
                _lstServices.Add(service);
            }
        }

        private void MiveniaServiceControllerTooltipsChanged()
        {
            using (LogManager.GetTracer(Logger))
            {
                UpdateTooltips();
            }
        }

        /// <summary>
        /// A controller reports an install path. Every controller not yet installed adopts it as
        /// its base folder, so installing one service suggests the same folder for the rest.
        /// </summary>
        private void MiveniaServiceControllerStateChanged(string installPath)
        {
            using (LogManager.GetTracer(Logger))
            {
                // A null or empty path is ignored, so a report without a path never clears the
                // folders already set.
                if (string.IsNullOrEmpty(installPath)) return;

                foreach (var service in _lstServices)
                {
                    if (!service.IsInstalled) service.InstallServiceBasefolder = installPath;
                }
            }
        }

        /// <summary>
        /// Resets the semaphore to "free". If such processes are running, the user must agree to
        /// kill them first. Declining leaves the registry untouched.
        /// </summary>
        private void BtnClearSemaphoreClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // laufende pixin Prozesse beenden
                var lst = Process.GetProcessesByName("pixin");

                if (lst.Length > 0)
                {
                    var res = XMessageBox.Show($"pixin ist aktuell noch aktiv. Das Zurücksetzen der Semaphore erfordert {Environment.NewLine}ein unkontrolliertes Beenden des Prozesses.{Environment.NewLine}{Environment.NewLine}Wollen Sie den pixin Prozess beenden?", 
                                               "pixin Prozess beenden?", 
                                               MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    // Any answer other than Yes aborts before both the kill and the registry
                    // write.
                    if (res != DialogResult.Yes) return;

                    foreach (var proc in lst)
                    {
                        try
                        {
                            proc.Kill();
                        }
                        catch (Exception ex)
                        {
                            // A failed kill is logged and reported for that process. The loop goes
                            // on, and the semaphore is still reset afterwards.
                            Logger.WarnFormat("pixin Prozess {0} beenden fehlgeschlagen: {1}", proc.ProcessName, ex.Message);

                            XMessageBox.Show($"Der pixin Prozess konnte nicht beendet werden.{Environment.NewLine}{Environment.NewLine}Bitte prüfen Sie die Diagnose und versuchen es erneut.", "pixin Prozess beenden", MessageBoxButtons.OK);
                        }
                    }
                }

                // Writes to the same key the timer reads: the native section when present,
                // otherwise Wow6432Node.
                RegistryAccessor.HKLMWrite(RegistryAccessor.HKLMCheckSection(RegistryPathMiveniaLocalMachine) ? RegistryPathMiveniaLocalMachine : RegistryPathMiveniaLocalMachineWow64,
                                           RegistryKeyPixinSemaphore, RegistryFlagSemaFree);

                // The VirtualStore copy is reset only if a previous tick found it. Without that,
                // the next tick could still see it as held.
                if (_virtualStoreUsed)
                    RegistryAccessor.HKCRWrite(RegistryPathMiveniaLocalMachineWow64VirtualStore, RegistryKeyPixinSemaphore, RegistryFlagSemaFree);
            }
        }

        /// <summary>
        /// If every installed service runs, Stop is called on every controller. Otherwise Start is
        /// called on every controller. Example: two installed, one running, so AllServicesStarted
        /// is false and everything is started.
        /// </summary>
        private void StartStopAll()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Clears the shared log label that all controllers receive, so only this run's
                // output is shown.
                _lblLogging.Text = "";
                if (CountInstalledServices > 0)
                {
                    if (AllServicesStarted)
                    {
                        foreach (var miveniaServiceController in _lstServices)
                        {
                            miveniaServiceController.Stop();
                        }
                    }
                    else
                    {
                        foreach (var miveniaServiceController in _lstServices)
                        {
                            miveniaServiceController.Start();
                        }
                    }
                    // Re-read after the calls, so the label shows the state the controllers now
                    // report, not the one before.
                    _btnStartStopAll.Text = AllServicesStarted ? "Alle stoppen" : "Alle starten";
                }
                else
                {
                    // Shown only when no service is installed. Nothing is started or stopped in
                    // that case.
                    XMessageBox.Show("Es sind keine Dienste installiert, die gestartet werden könnten.", "Dienste starten");
                }

            }
        }
        
        /// <summary>
        /// Stops every controller when at least one service is installed. The label is then set to
        /// "start" without asking the controllers again.
        /// </summary>
        private void StopAll()
        {
            using (LogManager.GetTracer(Logger))
            {
                _lblLogging.Text = "";
                if (CountInstalledServices <= 0) return;
                foreach (var miveniaServiceController in _lstServices)
                {
                    miveniaServiceController.Stop();
                }
                _btnStartStopAll.Text = "Alle starten";
            }
        }

        /// <summary>
        /// Click handler of the start/stop-all button. It only forwards to StartStopAll.
        /// </summary>
        private void BtnstartStopAll(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                StartStopAll();
            }
        }

        /// <summary>
        /// Any change of the autostart checkbox, on or off, stops all installed services.
        /// </summary>
        private void ChkAutostartCheckedChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                StopAll();
            }
        }

        /// <summary>
        /// Force-kills every process with this name after a Yes. Returns silently when none is
        /// running. Each failed kill is logged and reported on its own.
        /// </summary>
        private void BtnKillGfxClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var lst = Process.GetProcessesByName("pixafegs");

                if (lst.Length == 0) return;

                var res = XMessageBox.Show(
                                         $"mivenia GFX Kernel ist aktuell noch aktiv.{Environment.NewLine}Möchten Sie den Prozess unkontrolliert beenden?{Environment.NewLine}Das sollte nur dann durchgeführt werden, wenn der Prozess nicht durch das{Environment.NewLine}Beenden von mivenia Classic terminiert werden kann.{Environment.NewLine}{Environment.NewLine}Wollen Sie den GFX Kernel beenden?",
                                         "GFX Kernel beenden?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res != DialogResult.Yes) return;

                // A process that exits between the lookup and Kill makes Kill throw, which lands
                // in the catch below.
                foreach (var proc in lst)
                {
                    try
                    {
                        proc.Kill();
                    }
                    catch (Exception ex)
                    {
                        Logger.WarnFormat("mivenia GFX Kernel Prozess {0} beenden fehlgeschlagen: {1}", proc.ProcessName, ex.Message);

                        XMessageBox.Show($"mivenia GFX Kernel konnte nicht beendet werden.{Environment.NewLine}{Environment.NewLine}Bitte prüfen Sie die Diagnose und versuchen es erneut.",
                                         "mivenia GFX Kernel beenden", MessageBoxButtons.OK, false);
                    }
                }
            }
        }

        /// <summary>
        /// Handler of the tip button. It shows the missing-right message only while ActivatePanel
        /// has denied access.
        /// </summary>
        private void OnTsTippClick(object sender, EventArgs e)
        {
            if (!_isAllowed)
            {
                XMessageBox.Show(this, $"Sie verfügen derzeit nicht über das für mivenia Service Manager erforderliche Recht,{Environment.NewLine}um mivenia Services zu administrieren.{Environment.NewLine}{Environment.NewLine}Es fehlt: das Recht: CLASSIC-ADM-Berechtigen{Environment.NewLine}{Environment.NewLine}Bitte wenden Sie sich an den Administrator, und versuchen es erneut.", "Fehlende Berechtigung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, false);
            }
        }

        /// <summary>
        /// Uses Core.WebserverPath directly when it is set. Otherwise it asks for a web.config
        /// through the file dialog, and cancelling does nothing. ConfigEditor opens modally in both
        /// cases.
        /// </summary>
        private void LblEditWebconfigLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var path = Core.WebserverPath;
                if (string.IsNullOrEmpty(path))
                {
                    // The filter and the emptied file name keep this dialog from inheriting the
                    // settings of LblEditConfigLinkClicked, which shares _openFileDialog.
                    _openFileDialog.Filter = "Webserver Konfiguration (web.config)| web.config";
                    _openFileDialog.FileName = "";
                    if (_openFileDialog.ShowDialog() != DialogResult.OK) return;
                    var webConfigEditor = new ConfigEditor(_openFileDialog.FileName);
                    webConfigEditor.ShowDialog();
                }
                else
                {
                    var webConfigEditor = new ConfigEditor(path);
                    webConfigEditor.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Lets the user pick any *.config file and opens it in ConfigEditor modally. Cancel
        /// returns without opening anything.
        /// </summary>
        private void LblEditConfigLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _openFileDialog.Filter = "Konfigurationsdateien (*.config)| *.config";
                _openFileDialog.FileName = "";
                if (_openFileDialog.ShowDialog() != DialogResult.OK) return;
                var configEditor = new ConfigEditor(_openFileDialog.FileName);
                configEditor.ShowDialog();
            }
        }

        /// <summary>
        /// The display name of the panel.
        /// </summary>
        public override string ToString()
        {
            return "Service Manager";
        }

        /// <summary>
        /// An empty sequence. The panel contributes no ISetting entries, since all its actions take
        /// effect immediately.
        /// </summary>
        public override IEnumerable<ISetting> Settings
        {
            get { yield break;  }
        }

        /// <summary>
        /// Kills every process named "mivenia". The prompt says this is meant for the case where a
        /// service start times out while Classic is running.
        /// </summary>
        private void BtnKillClassicClick(object sender, EventArgs e)
        {
            // Force-kills every process with this name after confirmation. It does nothing when
            // none runs. A failed kill is logged and reported, and the loop goes on.
            using (LogManager.GetTracer(Logger))
            {
                var lst = Process.GetProcessesByName("mivenia");

                if (lst.Length == 0) return;

                var res = XMessageBox.Show(
                                         $"mivenia Classic ist aktuell aktiv.{Environment.NewLine}Möchten Sie den Prozess beenden?{Environment.NewLine}Das sollte nur dann durchgeführt werden, wenn ein zu startender Dienste{Environment.NewLine}in einen Timeout läuft. Nach beenden von Classic können diese Dienste dann gestartet werden.{Environment.NewLine}{Environment.NewLine}Wollen Sie mivenia Classic beenden?",
                                         "mivenia Classic beenden?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res != DialogResult.Yes) return;

                foreach (var proc in lst)
                {
                    try
                    {
                        proc.Kill();
                    }
                    catch (Exception ex)
                    {
                        Logger.WarnFormat("mivenia Classic Prozess {0} beenden fehlgeschlagen: {1}", proc.ProcessName, ex.Message);

                        XMessageBox.Show($"mivenia Classic konnte nicht beendet werden.{Environment.NewLine}{Environment.NewLine}Bitte prüfen Sie die Diagnose und versuchen es erneut.",
                                         "mivenia Classic beenden", MessageBoxButtons.OK);
                    }
                }
            }
        }

        /// <summary>
        /// Stops the application pool after confirmation. Any exception from ServerManager or Stop
        /// is read as missing Windows rights, and the user is offered an elevated restart.
        /// </summary>
        private void BtnKillApiClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var res = XMessageBox.Show(
                                         $"mivenia API ist aktuell aktiv.{Environment.NewLine}Möchten Sie den Application Pool beenden?{Environment.NewLine}{Environment.NewLine}Wollen Sie mivenia API beenden?",
                                         "mivenia API beenden?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res != DialogResult.Yes) return;

                // Disabled before the attempt. The next timer tick re-enables it only while the
                // API process is still found.
                _btnKillAPI.Enabled = false;
                try
                {
                    // Enumerates all IIS pools on the local machine through
                    // Microsoft.Web.Administration and logs each name at debug level.
                    foreach (var pool in new ServerManager().ApplicationPools)
                    {
                        Logger.DebugFormat("Application Pool gefunden: {0}", pool.Name);
                        // Only the pool named "miveniaApiPool" is stopped, compared without
                        // regard to case. If no pool has that name, nothing happens and no message
                        // is shown.
                        if (!pool.Name.Equals("miveniaApiPool", StringComparison.CurrentCultureIgnoreCase)) continue;
                        Logger.DebugFormat("Versuche Application Pool {0} zu stoppen", pool.Name);
                        pool.Stop();
                        // The state after Stop is only logged. The handler neither waits for
                        // Stopped nor reports another state.
                        if (pool.State == ObjectState.Stopping)
                        {
                            Logger.DebugFormat("Status stopping - korrekt");
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.WarnFormat("Beenden des mivenia.api Applicationpool fehlgeschlagen, mit {0}", ex.Message);
                    res = XMessageBox.Show($"Dem aktuell angemeldeten Benutzer fehlen die Windows Rechte zum Beenden des Application Pools.{Environment.NewLine}Verwenden Sie die Funktion zur Ausführung des Cockpit als Administrator{Environment.NewLine}und versuchen es bitte erneut.{Environment.NewLine}{Environment.NewLine}Die Funktion zum Wechseln in den Administratormodus finden Sie im Coockpit {Environment.NewLine}in der Window-Caption ganz oben rechts.{Environment.NewLine}{Environment.NewLine}Möchten Sie das Cockpit jetzt als Administrator starten?", 
                                         "Fehlende Berechtigung", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    // RunElevated is the only recovery offered. Answering No just leaves the pool
                    // as it is.
                    if (res == DialogResult.Yes) Program.RunElevated();
                }
            }
        }

        /// <summary>
        /// Starts the pool after confirmation. An exception leads to the elevation offer, and a
        /// missing pool leads to the not-found message.
        /// </summary>
        private void BtnStartApiClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var res = XMessageBox.Show(
                                         $"mivenia API ist aktuell nicht aktiv.{Environment.NewLine}Möchten Sie den Application Pool starten?{Environment.NewLine}{Environment.NewLine}Wollen Sie mivenia API starten?",
                                         "mivenia API starten?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res != DialogResult.Yes) return;

                _btnStartApi.Enabled = false;
                // Stays false unless a pool with the matching name is reached. It drives the
                // not-found message below.
                var ok = false;
                try
                {
                    foreach (var pool in new ServerManager().ApplicationPools)
                    {
                        Logger.DebugFormat("Application Pool gefunden: {0}", pool.Name);
                        if (!pool.Name.Equals("miveniaApiPool", StringComparison.CurrentCultureIgnoreCase)) continue;
                        // Set before Start, so a pool that is found but fails to start does not
                        // also produce the not-found message.
                        ok = true;
                        Logger.DebugFormat("Versuche den Application Pool {0} zu starten...", pool.Name);
                        pool.Start();
                        if (pool.State == ObjectState.Starting)
                        {
                            Logger.DebugFormat("Status starting - korrekt");
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.WarnFormat("Starten des mivenia.api Applicationpool fehlgeschlagen, mit {0}", ex.Message);
                    res = XMessageBox.Show($"Dem aktuell angemeldeten Benutzer fehlen die Windows Rechte zum Starten des Application Pools.{Environment.NewLine}Verwenden Sie die Funktion zur Ausführung des Cockpit als Administrator{Environment.NewLine}und versuchen es bitte erneut.{Environment.NewLine}{Environment.NewLine}Die Funktion zum Wechseln in den Administratormodus finden Sie im Coockpit {Environment.NewLine}in der Window-Caption ganz oben rechts.{Environment.NewLine}{Environment.NewLine}Möchten Sie das Cockpit jetzt als Administrator starten?", 
                                         "Fehlende Berechtigung", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    // After the elevated restart is launched, the handler returns and skips the
                    // not-found check.
                    if (res == DialogResult.Yes)
                    {
                        Program.RunElevated();
                        return;
                    }
                }

                // Example: no pool has this name, so ok stays false and the message appears. If
                // Start threw before any match and the user answered No, ok is also false and the
                // message follows the rights dialog.
                if (!ok)
                {
                    XMessageBox.Show($"mivenia API konnte nicht gestartet werden.{Environment.NewLine}Es wurde kein Application Pool mit dem Namen miveniaApiPool gefunden.{Environment.NewLine}{Environment.NewLine}Bitte starten Sie den Application Pool mit dem IIS Verwaltungstool", "mivenia API starten", MessageBoxButtons.OK, false);
                }
            }
        }

        /// <summary>
        /// Asks, then issues a start request for W3SVC on the local machine. Any exception is
        /// treated as missing rights and offers elevation.
        /// </summary>
        private void BtnStartIisClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var res = XMessageBox.Show(
                                         $"Microsoft IIS ist aktuell gestoppt.{Environment.NewLine}Möchten Sie den IIS starten?{Environment.NewLine}{Environment.NewLine}Wollen Sie Microsoft IIS starten?",
                                         "IIS starten?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res != DialogResult.Yes) return;

                try
                {
                    // sc start W3SVC
                    var service = new ServiceController
                    {
                        MachineName = ".",
                        ServiceName = "W3SVC"
                    };
                    // Start only sends the request and does not wait. The light changes on a later
                    // tick, once the status reads Running.
                    service.Start();
                }
                catch (Exception ex)
                {
                    Logger.WarnFormat("Starten des IIS fehlgeschlagen, mit {0}", ex.Message);
                    res = XMessageBox.Show($"Dem aktuell angemeldeten Benutzer fehlen die Windows Rechte zum Starten des IIS.{Environment.NewLine}Verwenden Sie die Funktion zur Ausführung des Cockpit als Administrator{Environment.NewLine}und versuchen es bitte erneut.{Environment.NewLine}{Environment.NewLine}Die Funktion zum Wechseln in den Administratormodus finden Sie im Coockpit {Environment.NewLine}in der Window-Caption ganz oben rechts.{Environment.NewLine}{Environment.NewLine}Möchten Sie das Cockpit jetzt als Administrator starten?", 
                                         "Fehlende Berechtigung", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (res == DialogResult.Yes)
                        Program.RunElevated();
                }
            }
        }

        /// <summary>
        /// The stop counterpart of BtnStartIisClick. It confirms, requests a stop of W3SVC on the
        /// local machine and offers elevation on any exception.
        /// </summary>
        private void BtnKillIisClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var res = XMessageBox.Show(
                                         $"Microsoft IIS ist aktuell aktiv.{Environment.NewLine}Möchten Sie den IIS stoppen?{Environment.NewLine}{Environment.NewLine}Wollen Sie Microsoft IIS stoppen?",
                                         "IIS stoppen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res != DialogResult.Yes) return;

                try
                {
                    // sc stop W3SVC
                    var service = new ServiceController
                    {
                        MachineName = ".",
                        ServiceName = "W3SVC"
                    };
                    // Like Start, Stop returns without waiting. The timer picks up the new status
                    // on a later tick.
                    service.Stop();
                }
                catch (Exception ex)
                {
                    Logger.WarnFormat("Stoppen des IIS fehlgeschlagen, mit {0}", ex.Message);
                    res = XMessageBox.Show($"Dem aktuell angemeldeten Benutzer fehlen die Windows Rechte zum Stoppen des IIS.{Environment.NewLine}Verwenden Sie die Funktion zur Ausführung des Cockpit als Administrator{Environment.NewLine}und versuchen es bitte erneut.{Environment.NewLine}{Environment.NewLine}Die Funktion zum Wechseln in den Administratormodus finden Sie im Coockpit {Environment.NewLine}in der Window-Caption ganz oben rechts.{Environment.NewLine}{Environment.NewLine}Möchten Sie das Cockpit jetzt als Administrator starten?", 
                                         "Fehlende Berechtigung", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (res == DialogResult.Yes)
                        Program.RunElevated();
                }
            }
        }

        /// <summary>
        /// Disposes the components container when disposing is true and it is set, then hands over
        /// to the base for the controls and the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer component container, disposed by Dispose when present.
        /// </summary>
        private IContainer components;
        private GroupBox _grpServices;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox _grppixin;
        private TableLayoutPanel tableLayoutPanel2;
        private PictureBox _ampel1;
        private PictureBox _ampel3;
        private PictureBox _ampel2;
        private Label _label1;
        private Label _label2;
        private Label _label3;
        private FramelessImageButton _btnConfigure3;
        private FramelessImageButton _btnConfigure2;
        private FramelessImageButton _btnConfigure1;
        private PictureBox _statusSemaphore;
        private Label _label5;
        private FramelessImageButton _btnStartStop1;
        private FramelessImageButton _btnStartStop3;
        private FramelessImageButton _btnStartStop2;
        private FramelessImageButton _btnConfigure4;
        private PictureBox _ampel4;
        private Label _label4;
        private FramelessImageButton _btnStartStop4;
        private FramelessImageButton _btnClearSemaphore;
        private FramelessImageButton _btnStartStopAll;
        private GroupBox _grpLogging;
        private Label _lblLogging;
        private OpenFileDialog _openFileDialog;
        private FramelessImageButton _btnInstallService1;
        private FramelessImageButton _btnInstallService2;
        private FramelessImageButton _btnInstallService3;
        private FramelessImageButton _btnInstallService4;
        private CheckBox _chkAutostart;
        private GroupBox _grpGfx;
        private TableLayoutPanel tableLayoutPanel3;
        private FramelessImageButton _btnKillGfx;
        private Label label1;
        private PictureBox _statusGfxKernel;
        private Panel panel1;
        private Label lblDescription;
        private Label lblHeader;
        private FramelessImageButton _tsTipp;
        private LinkLabel _lblEditWebconfig;
        private LinkLabel _lblEditConfig;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel4;
        private PictureBox _statusClassic;
        private FramelessImageButton _btnKillClassic;
        private Label label2;
        private GroupBox groupBox2;
        private TableLayoutPanel tableLayoutPanel5;
        private PictureBox _statusAPI;
        private FramelessImageButton _btnKillAPI;
        private Label label3;
        private FramelessImageButton _btnStartApi;
        private GroupBox groupBox3;
        private TableLayoutPanel tableLayoutPanel6;
        private PictureBox _statusIIS;
        private FramelessImageButton _btnKillIIS;
        private FramelessImageButton _btnStartIIS;
        private Label label4;

        /// <summary>
        /// Builds the layout. Four service rows of light, label, install, configure and start/stop
        /// button sit in a five-column table. One-row groups hold the semaphore, GFX, Classic, API
        /// and IIS controls. It also wires the click, link and checkbox handlers. The API and IIS
        /// start and kill buttons share one cell in their tables.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(DlgServiceManager));
            _grpServices = new GroupBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            _btnInstallService1 = new FramelessImageButton();
            _btnInstallService2 = new FramelessImageButton();
            _btnInstallService3 = new FramelessImageButton();
            _btnInstallService4 = new FramelessImageButton();
            _btnStartStop1 = new FramelessImageButton();
            _btnStartStop2 = new FramelessImageButton();
            _btnStartStop3 = new FramelessImageButton();
            _btnStartStop4 = new FramelessImageButton();
            _btnConfigure1 = new FramelessImageButton();
            _btnConfigure2 = new FramelessImageButton();
            _btnConfigure3 = new FramelessImageButton();
            _btnConfigure4 = new FramelessImageButton();
            _ampel4 = new PictureBox();
            _ampel3 = new PictureBox();
            _ampel2 = new PictureBox();
            _ampel1 = new PictureBox();
            _label1 = new Label();
            _label2 = new Label();
            _label3 = new Label();
            _label4 = new Label();
            _grppixin = new GroupBox();
            tableLayoutPanel2 = new TableLayoutPanel();
            _btnClearSemaphore = new FramelessImageButton();
            _label5 = new Label();
            _statusSemaphore = new PictureBox();
            _btnStartStopAll = new FramelessImageButton();
            _grpLogging = new GroupBox();
            _lblLogging = new Label();
            _openFileDialog = new OpenFileDialog();
            _chkAutostart = new CheckBox();
            _grpGfx = new GroupBox();
            tableLayoutPanel3 = new TableLayoutPanel();
            _btnKillGfx = new FramelessImageButton();
            label1 = new Label();
            _statusGfxKernel = new PictureBox();
            panel1 = new Panel();
            _tsTipp = new FramelessImageButton();
            lblDescription = new Label();
            lblHeader = new Label();
            _lblEditWebconfig = new LinkLabel();
            _lblEditConfig = new LinkLabel();
            groupBox1 = new GroupBox();
            tableLayoutPanel4 = new TableLayoutPanel();
            _statusClassic = new PictureBox();
            _btnKillClassic = new FramelessImageButton();
            label2 = new Label();
            groupBox2 = new GroupBox();
            tableLayoutPanel5 = new TableLayoutPanel();
            _statusAPI = new PictureBox();
            _btnKillAPI = new FramelessImageButton();
            _btnStartApi = new FramelessImageButton();
            label3 = new Label();
            groupBox3 = new GroupBox();
            tableLayoutPanel6 = new TableLayoutPanel();
            _statusIIS = new PictureBox();
            _btnKillIIS = new FramelessImageButton();
            _btnStartIIS = new FramelessImageButton();
            label4 = new Label();
            _grpServices.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)_ampel4).BeginInit();
            ((ISupportInitialize)_ampel3).BeginInit();
            ((ISupportInitialize)_ampel2).BeginInit();
            ((ISupportInitialize)_ampel1).BeginInit();
            _grppixin.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ((ISupportInitialize)_statusSemaphore).BeginInit();
            _grpLogging.SuspendLayout();
            _grpGfx.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            ((ISupportInitialize)_statusGfxKernel).BeginInit();
            panel1.SuspendLayout();
            groupBox1.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            ((ISupportInitialize)_statusClassic).BeginInit();
            groupBox2.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            ((ISupportInitialize)_statusAPI).BeginInit();
            groupBox3.SuspendLayout();
            tableLayoutPanel6.SuspendLayout();
            ((ISupportInitialize)_statusIIS).BeginInit();
            SuspendLayout();
            // 
            // _grpServices
            // 
            _grpServices.Controls.Add(tableLayoutPanel1);
            _grpServices.Location = new Point(12, 112);
            _grpServices.Name = "_grpServices";
            _grpServices.Size = new Size(513, 175);
            _grpServices.TabIndex = 0;
            _grpServices.TabStop = false;
            _grpServices.Text = "mivenia Services";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 5;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 28F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 26F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 29F));
            tableLayoutPanel1.Controls.Add(_btnInstallService1, 2, 0);
            tableLayoutPanel1.Controls.Add(_btnInstallService2, 2, 1);
            tableLayoutPanel1.Controls.Add(_btnInstallService3, 2, 2);
            tableLayoutPanel1.Controls.Add(_btnInstallService4, 2, 3);
            tableLayoutPanel1.Controls.Add(_btnStartStop1, 4, 0);
            tableLayoutPanel1.Controls.Add(_btnStartStop2, 4, 1);
            tableLayoutPanel1.Controls.Add(_btnStartStop3, 4, 2);
            tableLayoutPanel1.Controls.Add(_btnStartStop4, 4, 3);
            tableLayoutPanel1.Controls.Add(_btnConfigure1, 3, 0);
            tableLayoutPanel1.Controls.Add(_btnConfigure2, 3, 1);
            tableLayoutPanel1.Controls.Add(_btnConfigure3, 3, 2);
            tableLayoutPanel1.Controls.Add(_btnConfigure4, 3, 3);
            tableLayoutPanel1.Controls.Add(_ampel4, 0, 3);
            tableLayoutPanel1.Controls.Add(_ampel3, 0, 2);
            tableLayoutPanel1.Controls.Add(_ampel2, 0, 1);
            tableLayoutPanel1.Controls.Add(_ampel1, 0, 0);
            tableLayoutPanel1.Controls.Add(_label1, 1, 0);
            tableLayoutPanel1.Controls.Add(_label2, 1, 1);
            tableLayoutPanel1.Controls.Add(_label3, 1, 2);
            tableLayoutPanel1.Controls.Add(_label4, 1, 3);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(3, 16);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(507, 156);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // _btnInstallService1
            // 
            _btnInstallService1.Dock = DockStyle.Fill;
            _btnInstallService1.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            _btnInstallService1.FlatAppearance.BorderSize = 0;
            _btnInstallService1.FlatStyle = FlatStyle.Flat;
            _btnInstallService1.Image = Resources.Setup;
            _btnInstallService1.Location = new Point(427, 3);
            _btnInstallService1.Name = "_btnInstallService1";
            _btnInstallService1.Size = new Size(22, 33);
            _btnInstallService1.TabIndex = 9;
            _btnInstallService1.TextImageRelation = TextImageRelation.ImageBeforeText;
            _btnInstallService1.UseVisualStyleBackColor = true;
            // 
            // _btnInstallService2
            // 
            _btnInstallService2.Dock = DockStyle.Fill;
            _btnInstallService2.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            _btnInstallService2.FlatAppearance.BorderSize = 0;
            _btnInstallService2.FlatStyle = FlatStyle.Flat;
            _btnInstallService2.Image = Resources.Setup;
            _btnInstallService2.Location = new Point(427, 42);
            _btnInstallService2.Name = "_btnInstallService2";
            _btnInstallService2.Size = new Size(22, 33);
            _btnInstallService2.TabIndex = 10;
            _btnInstallService2.TextImageRelation = TextImageRelation.ImageBeforeText;
            _btnInstallService2.UseVisualStyleBackColor = true;
            // 
            // _btnInstallService3
            // 
            _btnInstallService3.Dock = DockStyle.Fill;
            _btnInstallService3.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            _btnInstallService3.FlatAppearance.BorderSize = 0;
            _btnInstallService3.FlatStyle = FlatStyle.Flat;
            _btnInstallService3.Image = Resources.Setup;
            _btnInstallService3.Location = new Point(427, 81);
            _btnInstallService3.Name = "_btnInstallService3";
            _btnInstallService3.Size = new Size(22, 37);
            _btnInstallService3.TabIndex = 11;
            _btnInstallService3.TextImageRelation = TextImageRelation.ImageBeforeText;
            _btnInstallService3.UseVisualStyleBackColor = true;
            // 
            // _btnInstallService4
            // 
            _btnInstallService4.Dock = DockStyle.Fill;
            _btnInstallService4.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            _btnInstallService4.FlatAppearance.BorderSize = 0;
            _btnInstallService4.FlatStyle = FlatStyle.Flat;
            _btnInstallService4.Image = Resources.Setup;
            _btnInstallService4.Location = new Point(427, 124);
            _btnInstallService4.Name = "_btnInstallService4";
            _btnInstallService4.Size = new Size(22, 29);
            _btnInstallService4.TabIndex = 12;
            _btnInstallService4.TextImageRelation = TextImageRelation.ImageBeforeText;
            _btnInstallService4.UseVisualStyleBackColor = true;
            // 
            // _btnStartStop1
            // 
            _btnStartStop1.Dock = DockStyle.Fill;
            _btnStartStop1.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            _btnStartStop1.FlatAppearance.BorderSize = 0;
            _btnStartStop1.FlatStyle = FlatStyle.Flat;
            _btnStartStop1.Image = (Image)resources.GetObject("_btnStartStop1.Image");
            _btnStartStop1.Location = new Point(481, 3);
            _btnStartStop1.Name = "_btnStartStop1";
            _btnStartStop1.Size = new Size(23, 33);
            _btnStartStop1.TabIndex = 7;
            _btnStartStop1.TextImageRelation = TextImageRelation.ImageBeforeText;
            _btnStartStop1.UseVisualStyleBackColor = true;
            // 
            // _btnStartStop2
            // 
            _btnStartStop2.Dock = DockStyle.Fill;
            _btnStartStop2.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            _btnStartStop2.FlatAppearance.BorderSize = 0;
            _btnStartStop2.FlatStyle = FlatStyle.Flat;
            _btnStartStop2.Image = (Image)resources.GetObject("_btnStartStop2.Image");
            _btnStartStop2.Location = new Point(481, 42);
            _btnStartStop2.Name = "_btnStartStop2";
            _btnStartStop2.Size = new Size(23, 33);
            _btnStartStop2.TabIndex = 8;
            _btnStartStop2.TextImageRelation = TextImageRelation.ImageBeforeText;
            _btnStartStop2.UseVisualStyleBackColor = true;
            // 
            // _btnStartStop3
            // 
            _btnStartStop3.Dock = DockStyle.Fill;
            _btnStartStop3.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            _btnStartStop3.FlatAppearance.BorderSize = 0;
            _btnStartStop3.FlatStyle = FlatStyle.Flat;
            _btnStartStop3.Image = (Image)resources.GetObject("_btnStartStop3.Image");
            _btnStartStop3.Location = new Point(481, 81);
            _btnStartStop3.Name = "_btnStartStop3";
            _btnStartStop3.Size = new Size(23, 37);
            _btnStartStop3.TabIndex = 9;
            _btnStartStop3.TextImageRelation = TextImageRelation.ImageBeforeText;
            _btnStartStop3.UseVisualStyleBackColor = true;
            // 
            // _btnStartStop4
            // 
            _btnStartStop4.Dock = DockStyle.Fill;
            _btnStartStop4.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            _btnStartStop4.FlatAppearance.BorderSize = 0;
            _btnStartStop4.FlatStyle = FlatStyle.Flat;
            _btnStartStop4.Image = (Image)resources.GetObject("_btnStartStop4.Image");
            _btnStartStop4.Location = new Point(481, 124);
            _btnStartStop4.Name = "_btnStartStop4";
            _btnStartStop4.Size = new Size(23, 29);
            _btnStartStop4.TabIndex = 10;
            _btnStartStop4.TextImageRelation = TextImageRelation.ImageBeforeText;
            _btnStartStop4.UseVisualStyleBackColor = true;
            // 
            // _btnConfigure1
            // 
            _btnConfigure1.Dock = DockStyle.Fill;
            _btnConfigure1.Enabled = false;
            _btnConfigure1.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            _btnConfigure1.FlatAppearance.BorderSize = 0;
            _btnConfigure1.FlatStyle = FlatStyle.Flat;
            _btnConfigure1.Image = Resources.Configure_16;
            _btnConfigure1.Location = new Point(455, 3);
            _btnConfigure1.Name = "_btnConfigure1";
            _btnConfigure1.Size = new Size(20, 33);
            _btnConfigure1.TabIndex = 4;
            _btnConfigure1.TextImageRelation = TextImageRelation.ImageBeforeText;
            _btnConfigure1.UseVisualStyleBackColor = true;
            // 
            // _btnConfigure2
            // 
            _btnConfigure2.Dock = DockStyle.Fill;
            _btnConfigure2.Enabled = false;
            _btnConfigure2.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            _btnConfigure2.FlatAppearance.BorderSize = 0;
            _btnConfigure2.FlatStyle = FlatStyle.Flat;
            _btnConfigure2.Image = Resources.Configure_16;
            _btnConfigure2.Location = new Point(455, 42);
            _btnConfigure2.Name = "_btnConfigure2";
            _btnConfigure2.Size = new Size(20, 33);
            _btnConfigure2.TabIndex = 5;
            _btnConfigure2.TextImageRelation = TextImageRelation.ImageBeforeText;
            _btnConfigure2.UseVisualStyleBackColor = true;
            // 
            // _btnConfigure3
            // 
            _btnConfigure3.Dock = DockStyle.Fill;
            _btnConfigure3.Enabled = false;
            _btnConfigure3.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            _btnConfigure3.FlatAppearance.BorderSize = 0;
            _btnConfigure3.FlatStyle = FlatStyle.Flat;
            _btnConfigure3.Image = Resources.Configure_16;
            _btnConfigure3.Location = new Point(455, 81);
            _btnConfigure3.Name = "_btnConfigure3";
            _btnConfigure3.Size = new Size(20, 37);
            _btnConfigure3.TabIndex = 6;
            _btnConfigure3.TextImageRelation = TextImageRelation.ImageBeforeText;
            _btnConfigure3.UseVisualStyleBackColor = true;
            // 
            // _btnConfigure4
            // 
            _btnConfigure4.Dock = DockStyle.Fill;
            _btnConfigure4.Enabled = false;
            _btnConfigure4.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            _btnConfigure4.FlatAppearance.BorderSize = 0;
            _btnConfigure4.FlatStyle = FlatStyle.Flat;
            _btnConfigure4.Image = Resources.Configure_16;
            _btnConfigure4.Location = new Point(455, 124);
            _btnConfigure4.Name = "_btnConfigure4";
            _btnConfigure4.Size = new Size(20, 29);
            _btnConfigure4.TabIndex = 7;
            _btnConfigure4.TextImageRelation = TextImageRelation.ImageBeforeText;
            _btnConfigure4.UseVisualStyleBackColor = true;
            // 
            // _ampel4
            // 
            _ampel4.Dock = DockStyle.Fill;
            _ampel4.Image = Resources.Ampelgrau;
            _ampel4.Location = new Point(3, 124);
            _ampel4.Name = "_ampel4";
            _ampel4.Size = new Size(24, 29);
            _ampel4.SizeMode = PictureBoxSizeMode.CenterImage;
            _ampel4.TabIndex = 6;
            _ampel4.TabStop = false;
            // 
            // _ampel3
            // 
            _ampel3.Dock = DockStyle.Fill;
            _ampel3.Image = Resources.Ampelgrau;
            _ampel3.Location = new Point(3, 81);
            _ampel3.Name = "_ampel3";
            _ampel3.Size = new Size(24, 37);
            _ampel3.SizeMode = PictureBoxSizeMode.CenterImage;
            _ampel3.TabIndex = 5;
            _ampel3.TabStop = false;
            // 
            // _ampel2
            // 
            _ampel2.Dock = DockStyle.Fill;
            _ampel2.Image = Resources.Ampelgrau;
            _ampel2.Location = new Point(3, 42);
            _ampel2.Name = "_ampel2";
            _ampel2.Size = new Size(24, 33);
            _ampel2.SizeMode = PictureBoxSizeMode.CenterImage;
            _ampel2.TabIndex = 5;
            _ampel2.TabStop = false;
            // 
            // _ampel1
            // 
            _ampel1.Dock = DockStyle.Fill;
            _ampel1.Image = Resources.Ampelgrau;
            _ampel1.Location = new Point(3, 3);
            _ampel1.Name = "_ampel1";
            _ampel1.Size = new Size(24, 33);
            _ampel1.SizeMode = PictureBoxSizeMode.CenterImage;
            _ampel1.TabIndex = 4;
            _ampel1.TabStop = false;
            // 
            // _label1
            // 
            _label1.Dock = DockStyle.Fill;
            _label1.Location = new Point(33, 0);
            _label1.Name = "_label1";
            _label1.Size = new Size(388, 39);
            _label1.TabIndex = 6;
            _label1.Text = "mivenia Import Service";
            _label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _label2
            // 
            _label2.Dock = DockStyle.Fill;
            _label2.Location = new Point(33, 39);
            _label2.Name = "_label2";
            _label2.Size = new Size(388, 39);
            _label2.TabIndex = 8;
            _label2.Text = "mivenia Import Helper Service";
            _label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _label3
            // 
            _label3.Dock = DockStyle.Fill;
            _label3.Location = new Point(33, 78);
            _label3.Name = "_label3";
            _label3.Size = new Size(388, 43);
            _label3.TabIndex = 9;
            _label3.Text = "mivenia Tagging Service";
            _label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _label4
            // 
            _label4.Dock = DockStyle.Fill;
            _label4.Location = new Point(33, 121);
            _label4.Name = "_label4";
            _label4.Size = new Size(388, 35);
            _label4.TabIndex = 10;
            _label4.Text = "mivenia Websurrogat Service";
            _label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _grppixin
            // 
            _grppixin.Controls.Add(tableLayoutPanel2);
            _grppixin.Location = new Point(12, 327);
            _grppixin.Name = "_grppixin";
            _grppixin.Size = new Size(248, 53);
            _grppixin.TabIndex = 1;
            _grppixin.TabStop = false;
            _grppixin.Text = "pixin Job Control";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 3;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            tableLayoutPanel2.Controls.Add(_btnClearSemaphore, 2, 0);
            tableLayoutPanel2.Controls.Add(_label5, 1, 0);
            tableLayoutPanel2.Controls.Add(_statusSemaphore, 0, 0);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(3, 16);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Size = new Size(242, 34);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // _btnClearSemaphore
            // 
            _btnClearSemaphore.Dock = DockStyle.Fill;
            _btnClearSemaphore.Enabled = false;
            _btnClearSemaphore.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            _btnClearSemaphore.FlatAppearance.BorderSize = 0;
            _btnClearSemaphore.FlatStyle = FlatStyle.Flat;
            _btnClearSemaphore.Image = Resources.cancel;
            _btnClearSemaphore.Location = new Point(215, 3);
            _btnClearSemaphore.Name = "_btnClearSemaphore";
            _btnClearSemaphore.Size = new Size(24, 28);
            _btnClearSemaphore.TabIndex = 11;
            _btnClearSemaphore.TextImageRelation = TextImageRelation.ImageBeforeText;
            _btnClearSemaphore.UseVisualStyleBackColor = true;
            _btnClearSemaphore.Click += BtnClearSemaphoreClick;
            // 
            // _label5
            // 
            _label5.Dock = DockStyle.Fill;
            _label5.Location = new Point(33, 0);
            _label5.Name = "_label5";
            _label5.Size = new Size(176, 34);
            _label5.TabIndex = 10;
            _label5.Text = "pixin Application Status";
            _label5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _statusSemaphore
            // 
            _statusSemaphore.Dock = DockStyle.Fill;
            _statusSemaphore.Image = Resources.Ampelgelb;
            _statusSemaphore.Location = new Point(3, 3);
            _statusSemaphore.Name = "_statusSemaphore";
            _statusSemaphore.Size = new Size(24, 28);
            _statusSemaphore.SizeMode = PictureBoxSizeMode.CenterImage;
            _statusSemaphore.TabIndex = 6;
            _statusSemaphore.TabStop = false;
            // 
            // _btnStartStopAll
            // 
            _btnStartStopAll.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            _btnStartStopAll.FlatAppearance.BorderSize = 0;
            _btnStartStopAll.FlatStyle = FlatStyle.Flat;
            _btnStartStopAll.Location = new Point(439, 290);
            _btnStartStopAll.Name = "_btnStartStopAll";
            _btnStartStopAll.Size = new Size(86, 26);
            _btnStartStopAll.TabIndex = 4;
            _btnStartStopAll.Text = "Alle Starten";
            _btnStartStopAll.UseVisualStyleBackColor = true;
            _btnStartStopAll.Click += BtnstartStopAll;
            // 
            // _grpLogging
            // 
            _grpLogging.Controls.Add(_lblLogging);
            _grpLogging.Location = new Point(12, 550);
            _grpLogging.Name = "_grpLogging";
            _grpLogging.Size = new Size(569, 106);
            _grpLogging.TabIndex = 5;
            _grpLogging.TabStop = false;
            _grpLogging.Text = "Verarbeitungsstatus";
            // 
            // _lblLogging
            // 
            _lblLogging.Dock = DockStyle.Fill;
            _lblLogging.Location = new Point(3, 16);
            _lblLogging.Name = "_lblLogging";
            _lblLogging.Size = new Size(563, 87);
            _lblLogging.TabIndex = 0;
            _lblLogging.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _openFileDialog
            // 
            _openFileDialog.FileName = "openFileDialog1";
            // 
            // _chkAutostart
            // 
            _chkAutostart.AutoSize = true;
            _chkAutostart.Location = new Point(18, 297);
            _chkAutostart.Name = "_chkAutostart";
            _chkAutostart.Size = new Size(277, 17);
            _chkAutostart.TabIndex = 9;
            _chkAutostart.Text = "Services bei Start des Computers automatisch starten";
            _chkAutostart.UseVisualStyleBackColor = true;
            _chkAutostart.CheckedChanged += ChkAutostartCheckedChanged;
            // 
            // _grpGfx
            // 
            _grpGfx.Controls.Add(tableLayoutPanel3);
            _grpGfx.Location = new Point(12, 439);
            _grpGfx.Name = "_grpGfx";
            _grpGfx.Size = new Size(248, 53);
            _grpGfx.TabIndex = 10;
            _grpGfx.TabStop = false;
            _grpGfx.Text = "GFX Kernel";
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 3;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            tableLayoutPanel3.Controls.Add(_btnKillGfx, 2, 0);
            tableLayoutPanel3.Controls.Add(label1, 1, 0);
            tableLayoutPanel3.Controls.Add(_statusGfxKernel, 0, 0);
            tableLayoutPanel3.Dock = DockStyle.Fill;
            tableLayoutPanel3.Location = new Point(3, 16);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 1;
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.Size = new Size(242, 34);
            tableLayoutPanel3.TabIndex = 0;
            // 
            // _btnKillGfx
            // 
            _btnKillGfx.Dock = DockStyle.Fill;
            _btnKillGfx.Enabled = false;
            _btnKillGfx.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            _btnKillGfx.FlatAppearance.BorderSize = 0;
            _btnKillGfx.FlatStyle = FlatStyle.Flat;
            _btnKillGfx.Image = Resources.cancel;
            _btnKillGfx.Location = new Point(215, 3);
            _btnKillGfx.Name = "_btnKillGfx";
            _btnKillGfx.Size = new Size(24, 28);
            _btnKillGfx.TabIndex = 11;
            _btnKillGfx.TextImageRelation = TextImageRelation.ImageBeforeText;
            _btnKillGfx.UseVisualStyleBackColor = true;
            _btnKillGfx.Click += BtnKillGfxClick;
            // 
            // label1
            // 
            label1.Dock = DockStyle.Fill;
            label1.Location = new Point(33, 0);
            label1.Name = "label1";
            label1.Size = new Size(176, 34);
            label1.TabIndex = 10;
            label1.Text = "GFX Kernel Status";
            label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _statusGfxKernel
            // 
            _statusGfxKernel.Dock = DockStyle.Fill;
            _statusGfxKernel.Image = Resources.Ampelgelb;
            _statusGfxKernel.Location = new Point(3, 3);
            _statusGfxKernel.Name = "_statusGfxKernel";
            _statusGfxKernel.Size = new Size(24, 28);
            _statusGfxKernel.SizeMode = PictureBoxSizeMode.CenterImage;
            _statusGfxKernel.TabIndex = 6;
            _statusGfxKernel.TabStop = false;
            // 
            // panel1
            // 
            panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panel1.BackColor = Color.White;
            panel1.Controls.Add(_tsTipp);
            panel1.Controls.Add(lblDescription);
            panel1.Controls.Add(lblHeader);
            panel1.Location = new Point(7, 8);
            panel1.Name = "panel1";
            panel1.Size = new Size(751, 93);
            panel1.TabIndex = 67;
            // 
            // _tsTipp
            // 
            _tsTipp.Cursor = Cursors.Hand;
            _tsTipp.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            _tsTipp.FlatAppearance.BorderSize = 0;
            _tsTipp.FlatStyle = FlatStyle.Flat;
            _tsTipp.Image = Resources.Tips;
            _tsTipp.Location = new Point(7, 65);
            _tsTipp.Name = "_tsTipp";
            _tsTipp.Size = new Size(20, 20);
            _tsTipp.TabIndex = 68;
            _tsTipp.TextImageRelation = TextImageRelation.ImageBeforeText;
            _tsTipp.UseVisualStyleBackColor = true;
            _tsTipp.Visible = false;
            _tsTipp.Click += OnTsTippClick;
            // 
            // lblDescription
            // 
            lblDescription.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblDescription.BackColor = Color.White;
            lblDescription.Location = new Point(39, 42);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new Size(698, 35);
            lblDescription.TabIndex = 52;
            lblDescription.Text = "label5";
            // 
            // lblHeader
            // 
            lblHeader.AutoSize = true;
            lblHeader.BackColor = Color.White;
            lblHeader.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblHeader.Location = new Point(12, 11);
            lblHeader.Name = "lblHeader";
            lblHeader.Size = new Size(76, 25);
            lblHeader.TabIndex = 51;
            lblHeader.Text = "label5";
            // 
            // _lblEditWebconfig
            // 
            _lblEditWebconfig.AutoSize = true;
            _lblEditWebconfig.Location = new Point(17, 509);
            _lblEditWebconfig.Name = "_lblEditWebconfig";
            _lblEditWebconfig.Size = new Size(180, 13);
            _lblEditWebconfig.TabIndex = 76;
            _lblEditWebconfig.TabStop = true;
            _lblEditWebconfig.Text = "Webserver Konfiguration  bearbeiten";
            _lblEditWebconfig.LinkClicked += LblEditWebconfigLinkClicked;
            // 
            // _lblEditConfig
            // 
            _lblEditConfig.AutoSize = true;
            _lblEditConfig.Location = new Point(225, 509);
            _lblEditConfig.Name = "_lblEditConfig";
            _lblEditConfig.Size = new Size(161, 13);
            _lblEditConfig.TabIndex = 77;
            _lblEditConfig.TabStop = true;
            _lblEditConfig.Text = "andere Konfiguration  bearbeiten";
            _lblEditConfig.LinkClicked += LblEditConfigLinkClicked;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(tableLayoutPanel4);
            groupBox1.Location = new Point(12, 383);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(248, 53);
            groupBox1.TabIndex = 78;
            groupBox1.TabStop = false;
            groupBox1.Text = "mivenia Classic";
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.ColumnCount = 3;
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            tableLayoutPanel4.Controls.Add(_statusClassic, 0, 0);
            tableLayoutPanel4.Controls.Add(_btnKillClassic, 2, 0);
            tableLayoutPanel4.Controls.Add(label2, 1, 0);
            tableLayoutPanel4.Dock = DockStyle.Fill;
            tableLayoutPanel4.Location = new Point(3, 16);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 1;
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel4.Size = new Size(242, 34);
            tableLayoutPanel4.TabIndex = 0;
            // 
            // _statusClassic
            // 
            _statusClassic.Dock = DockStyle.Fill;
            _statusClassic.Image = Resources.Ampelgelb;
            _statusClassic.Location = new Point(3, 3);
            _statusClassic.Name = "_statusClassic";
            _statusClassic.Size = new Size(24, 28);
            _statusClassic.SizeMode = PictureBoxSizeMode.CenterImage;
            _statusClassic.TabIndex = 6;
            _statusClassic.TabStop = false;
            // 
            // _btnKillClassic
            // 
            _btnKillClassic.Dock = DockStyle.Fill;
            _btnKillClassic.Enabled = false;
            _btnKillClassic.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            _btnKillClassic.FlatAppearance.BorderSize = 0;
            _btnKillClassic.FlatStyle = FlatStyle.Flat;
            _btnKillClassic.Image = Resources.cancel;
            _btnKillClassic.Location = new Point(215, 3);
            _btnKillClassic.Name = "_btnKillClassic";
            _btnKillClassic.Size = new Size(24, 28);
            _btnKillClassic.TabIndex = 11;
            _btnKillClassic.TextImageRelation = TextImageRelation.ImageBeforeText;
            _btnKillClassic.UseVisualStyleBackColor = true;
            _btnKillClassic.Click += BtnKillClassicClick;
            // 
            // label2
            // 
            label2.Dock = DockStyle.Fill;
            label2.Location = new Point(33, 0);
            label2.Name = "label2";
            label2.Size = new Size(176, 34);
            label2.TabIndex = 10;
            label2.Text = "mivenia Classic Status";
            label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(tableLayoutPanel5);
            groupBox2.Location = new Point(277, 383);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(248, 53);
            groupBox2.TabIndex = 79;
            groupBox2.TabStop = false;
            groupBox2.Text = "mivenia API";
            groupBox2.Visible = false;
            // 
            // tableLayoutPanel5
            // 
            tableLayoutPanel5.ColumnCount = 4;
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 34F));
            tableLayoutPanel5.Controls.Add(_statusAPI, 0, 0);
            tableLayoutPanel5.Controls.Add(_btnKillAPI, 2, 0);
            tableLayoutPanel5.Controls.Add(_btnStartApi, 2, 0);
            tableLayoutPanel5.Controls.Add(label3, 1, 0);
            tableLayoutPanel5.Dock = DockStyle.Fill;
            tableLayoutPanel5.Location = new Point(3, 16);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 1;
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            tableLayoutPanel5.Size = new Size(242, 34);
            tableLayoutPanel5.TabIndex = 0;
            // 
            // _statusAPI
            // 
            _statusAPI.Dock = DockStyle.Fill;
            _statusAPI.Image = Resources.Ampelgelb;
            _statusAPI.Location = new Point(3, 3);
            _statusAPI.Name = "_statusAPI";
            _statusAPI.Size = new Size(24, 28);
            _statusAPI.SizeMode = PictureBoxSizeMode.CenterImage;
            _statusAPI.TabIndex = 6;
            _statusAPI.TabStop = false;
            // 
            // _btnKillAPI
            // 
            _btnKillAPI.Dock = DockStyle.Fill;
            _btnKillAPI.Enabled = false;
            _btnKillAPI.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            _btnKillAPI.FlatAppearance.BorderSize = 0;
            _btnKillAPI.FlatStyle = FlatStyle.Flat;
            _btnKillAPI.Image = Resources.cancel;
            _btnKillAPI.Location = new Point(181, 3);
            _btnKillAPI.Name = "_btnKillAPI";
            _btnKillAPI.Size = new Size(24, 28);
            _btnKillAPI.TabIndex = 11;
            _btnKillAPI.TextImageRelation = TextImageRelation.ImageBeforeText;
            _btnKillAPI.UseVisualStyleBackColor = true;
            _btnKillAPI.Click += BtnKillApiClick;
            // 
            // _btnStartApi
            // 
            _btnStartApi.Dock = DockStyle.Fill;
            _btnStartApi.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            _btnStartApi.FlatAppearance.BorderSize = 0;
            _btnStartApi.FlatStyle = FlatStyle.Flat;
            _btnStartApi.Image = (Image)resources.GetObject("_btnStartApi.Image");
            _btnStartApi.Location = new Point(211, 3);
            _btnStartApi.Name = "_btnStartApi";
            _btnStartApi.Size = new Size(28, 28);
            _btnStartApi.TabIndex = 12;
            _btnStartApi.TextImageRelation = TextImageRelation.ImageBeforeText;
            _btnStartApi.UseVisualStyleBackColor = true;
            _btnStartApi.Click += BtnStartApiClick;
            // 
            // label3
            // 
            label3.Dock = DockStyle.Fill;
            label3.Location = new Point(33, 0);
            label3.Name = "label3";
            label3.Size = new Size(142, 34);
            label3.TabIndex = 10;
            label3.Text = "mivenia API ";
            label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(tableLayoutPanel6);
            groupBox3.Location = new Point(277, 327);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(248, 53);
            groupBox3.TabIndex = 80;
            groupBox3.TabStop = false;
            groupBox3.Text = "Internet Information Server";
            // 
            // tableLayoutPanel6
            // 
            tableLayoutPanel6.ColumnCount = 4;
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 34F));
            tableLayoutPanel6.Controls.Add(_statusIIS, 0, 0);
            tableLayoutPanel6.Controls.Add(_btnKillIIS, 2, 0);
            tableLayoutPanel6.Controls.Add(_btnStartIIS, 2, 0);
            tableLayoutPanel6.Controls.Add(label4, 1, 0);
            tableLayoutPanel6.Dock = DockStyle.Fill;
            tableLayoutPanel6.Location = new Point(3, 16);
            tableLayoutPanel6.Name = "tableLayoutPanel6";
            tableLayoutPanel6.RowCount = 1;
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel6.Size = new Size(242, 34);
            tableLayoutPanel6.TabIndex = 0;
            // 
            // _statusIIS
            // 
            _statusIIS.Dock = DockStyle.Fill;
            _statusIIS.Image = Resources.Ampelgelb;
            _statusIIS.Location = new Point(3, 3);
            _statusIIS.Name = "_statusIIS";
            _statusIIS.Size = new Size(24, 28);
            _statusIIS.SizeMode = PictureBoxSizeMode.CenterImage;
            _statusIIS.TabIndex = 6;
            _statusIIS.TabStop = false;
            // 
            // _btnKillIIS
            // 
            _btnKillIIS.Dock = DockStyle.Fill;
            _btnKillIIS.Enabled = false;
            _btnKillIIS.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            _btnKillIIS.FlatAppearance.BorderSize = 0;
            _btnKillIIS.FlatStyle = FlatStyle.Flat;
            _btnKillIIS.Image = Resources.cancel;
            _btnKillIIS.Location = new Point(181, 3);
            _btnKillIIS.Name = "_btnKillIIS";
            _btnKillIIS.Size = new Size(24, 28);
            _btnKillIIS.TabIndex = 11;
            _btnKillIIS.TextImageRelation = TextImageRelation.ImageBeforeText;
            _btnKillIIS.UseVisualStyleBackColor = true;
            _btnKillIIS.Click += BtnKillIisClick;
            // 
            // _btnStartIIS
            // 
            _btnStartIIS.Dock = DockStyle.Fill;
            _btnStartIIS.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            _btnStartIIS.FlatAppearance.BorderSize = 0;
            _btnStartIIS.FlatStyle = FlatStyle.Flat;
            _btnStartIIS.Image = (Image)resources.GetObject("_btnStartIIS.Image");
            _btnStartIIS.Location = new Point(211, 3);
            _btnStartIIS.Name = "_btnStartIIS";
            _btnStartIIS.Size = new Size(28, 28);
            _btnStartIIS.TabIndex = 12;
            _btnStartIIS.TextImageRelation = TextImageRelation.ImageBeforeText;
            _btnStartIIS.UseVisualStyleBackColor = true;
            _btnStartIIS.Click += BtnStartIisClick;
            // 
            // label4
            // 
            label4.Dock = DockStyle.Fill;
            label4.Location = new Point(33, 0);
            label4.Name = "label4";
            label4.Size = new Size(142, 34);
            label4.TabIndex = 10;
            label4.Text = "Microsoft IIS";
            label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // DlgServiceManager
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(770, 680);
            Controls.Add(groupBox3);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Controls.Add(_lblEditConfig);
            Controls.Add(_lblEditWebconfig);
            Controls.Add(panel1);
            Controls.Add(_grpGfx);
            Controls.Add(_chkAutostart);
            Controls.Add(_grpLogging);
            Controls.Add(_btnStartStopAll);
            Controls.Add(_grppixin);
            Controls.Add(_grpServices);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DlgServiceManager";
            Text = "mivenia Service Manager";
            _grpServices.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)_ampel4).EndInit();
            ((ISupportInitialize)_ampel3).EndInit();
            ((ISupportInitialize)_ampel2).EndInit();
            ((ISupportInitialize)_ampel1).EndInit();
            _grppixin.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            ((ISupportInitialize)_statusSemaphore).EndInit();
            _grpLogging.ResumeLayout(false);
            _grpGfx.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            ((ISupportInitialize)_statusGfxKernel).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            groupBox1.ResumeLayout(false);
            tableLayoutPanel4.ResumeLayout(false);
            ((ISupportInitialize)_statusClassic).EndInit();
            groupBox2.ResumeLayout(false);
            tableLayoutPanel5.ResumeLayout(false);
            ((ISupportInitialize)_statusAPI).EndInit();
            groupBox3.ResumeLayout(false);
            tableLayoutPanel6.ResumeLayout(false);
            ((ISupportInitialize)_statusIIS).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

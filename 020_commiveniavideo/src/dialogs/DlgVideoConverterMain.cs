/*
 * Main window of a Windows Forms video tool. It previews a file frame by frame, runs split, trim,
 * rotate, thumbnail and scene-image operations, and can also run unattended from command-line
 * options. Two VideoConverter instances divide the work: _videoConverter decodes the frames shown
 * in the preview and on the trackbar, and _videoConverterOperations runs the long operations and
 * reports back through events that are marshalled onto the UI thread. The Options setter picks
 * Standard, Edit or Grep mode before OnLoad runs; OnLoad wires the events, logs the registry
 * settings and calls DoAutoProcessing, which opens the given file and, in Grep mode, starts the
 * requested operation. In Grep and Edit mode, operations that report completion leave a .err or
 * .ok file beside the video, set Environment.ExitCode and end the application through
 * FinishConformToMode; OnClosing supplies the result when the window closes any other way. The
 * static Setting properties read HKEY_CURRENT_USER again on each access.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.video;
using com.mivenia.video.Properties;
using com.mivenia.telvoBex.commondialog;
using com.mivenia.telvoBex.settingpanel.admin.tools.video;
using com.mivenia.telvoBex.settingpanel.admin.tools.video.dialogs;

using Microsoft.Win32;

namespace com.mivenia.video.dialogs
{
    public class DlgVideoconverterMain : Form
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgVideoconverterMain));
        /// <summary>
        /// Set only by EnableButtonsForOperations: true once a video has decoded or an operation
        /// has reported back, false while nothing is open or an operation runs. OnClosing reads it
        /// to treat a close without a completed operation as an abort, and the drag-and-drop
        /// handlers read it to decide whether a dropped file may replace the current one.
        /// </summary>
        private bool _operationsAllowed;
        /// <summary>
        /// Runs split, trim, rotate, explode, scene detection and web conversion, and raises the
        /// completion events subscribed in OnLoad. Its VideoFile or InputFile is set from
        /// _currentVideoFileName just before each operation starts.
        /// </summary>
        private readonly VideoConverter _videoConverterOperations = new VideoConverter();
        /// <summary>
        /// Decodes the frames shown in pictureBoxPreview and serves all navigation and thumbnail
        /// saving; GetVideo assigns its VideoFile. The silent grep paths also run their work on
        /// this instance, which is why ClearErrorFile takes the scene list from it when _silentGrep
        /// is set.
        /// </summary>
        private readonly VideoConverter _videoConverter = new VideoConverter();
        /// <summary>
        /// Target folder for thumbnails outside Grep mode. SaveCurrentImage asks for it only while
        /// _imageSaved is false, so after the first successful save later saves reuse the same
        /// folder without asking.
        /// </summary>
        private string _currentSaveAsDirectory;
        /// <summary>
        /// Re-entrancy guard. While TrackBarScrolled handles a user move, it is true and
        /// DrawCurrentFrame leaves the trackbar value alone instead of repositioning the slider
        /// under the user.
        /// </summary>
        private bool _changingCurrentPosition;
        /// <summary>
        /// Trackbar value recorded by DrawCurrentFrame for the last drawn frame. TrackBarScrolled
        /// compares the new value with it to choose between a one-step decode and a seek, and
        /// returns early when the two are equal.
        /// </summary>
        private int _lastTrackbarPosition;
        /// <summary>
        /// Position of the displayed frame, copied from _videoConverter in DrawCurrentFrame. Split,
        /// trim and the state of the First and Previous buttons all work from this value rather
        /// than from the trackbar.
        /// </summary>
        private long _currentPositionInMicroseconds;
        /// <summary>
        /// Cut points for the combined start-and-end trim, filled in by TrackBarSelectionChanged.
        /// Zero doubles as "not yet chosen", and both Trim and ResetCutOperations set these fields
        /// back to zero.
        /// </summary>
        private long _startTrimPositionInMicroseconds;
        private long _endTrimPositionInMicroseconds;
        /// <summary>
        /// Path of the open video, empty or null when none is open; GetVideo sets it and CloseVideo
        /// clears it. The .err and .ok status files are named after it, so SaveErrorFile writes
        /// nothing once it is empty.
        /// </summary>
        private string _currentVideoFileName;
        /// <summary>
        /// File passed to a constructor; DoAutoProcessing opens it once the form has loaded. It
        /// stays null when the parameterless constructor is used.
        /// </summary>
        private readonly string _fileGiven;

        #region options for grep

        /// <summary>
        /// Chosen by the Options string before the form loads. It is read throughout to disable the
        /// editing buttons in Grep mode, to limit drag-and-drop to Standard mode and to decide
        /// whether finishing an operation ends the process.
        /// </summary>
        private ApplicationMode _applicationMode;
        /// <summary>
        /// True when the options contain "silent" in grep mode. It suppresses the error boxes in
        /// OpenVideo, GetVideo and SaveCurrentImage, routes explode and scene detection to the
        /// *Silent methods of _videoConverter, and makes DoAutoProcessing close the window once the
        /// grep work returns.
        /// </summary>
        private bool _silentGrep;
        /// <summary>
        /// Rotation requested by "rotateleft" (-90) or "rotateright" (90); 0 means no rotation. In
        /// DoAutoProcessingGrepMode a non-zero value takes precedence over explode and scene
        /// detection.
        /// </summary>
        private int _rotate;
        /// <summary>
        /// Percentage parsed after "scenechangedetection"; scene detection starts only for a value
        /// above zero.
        /// </summary>
        private int _threshold;
        /// <summary>
        /// Set when the options contain "convert4web"; DoAutoProcessingGrepMode then runs the web
        /// conversion before anything else.
        /// </summary>
        private bool _convert4Web;
        /// <summary>
        /// Image count parsed after "explode"; the explode operation starts only for a value above
        /// zero.
        /// </summary>
        private int _numParts;
        /// <summary>
        /// Preset handed to Convert2Mp4ForWeb. It stays "medium" unless GrepModeConvert4Web finds
        /// one of the entries of _convert4WebOptions in the options.
        /// </summary>
        private string _convert4WebOption = "medium";
        /// <summary>
        /// Searched in array order by GrepModeConvert4Web; the first entry whose text occurs
        /// anywhere in the options wins. "medium" is not in the list; it is the value kept when
        /// nothing matches.
        /// </summary>
        private readonly string[] _convert4WebOptions = new string[] { "ultrafast", "superfast", "veryfast", "faster", "fast", "slow", "slower", "veryslow" };
        /// <summary>
        /// Raw option string. The Options setter parses it by substring search, so the keywords may
        /// appear in any order and with any separators.
        /// </summary>
        private string _options;
        /// <summary>
        /// Success flag of the grep run, checked by OnClosing. It comes from the return value of
        /// SaveCurrentImageToFile, or is set to true before explode and scene detection start. In
        /// the other modes it also decides whether SaveCurrentImage asks for a folder again.
        /// </summary>
        private bool _imageSaved;

        #endregion

        #region Registrysettings

        /// <summary>
        /// Diagnosis level stored in the registry. The getter returns "informationen" when the key
        /// or the value is missing or the value is not a string. The setter maps German or English
        /// level names onto a logger level and the trace state.
        /// </summary>
        public static string SettingDiagnoseLevel
        {
            get
            {
                var setting = "informationen";
                using (LogManager.GetTracer(Logger))
                {
                    try
                    {
                        using (var rKey = Registry.CurrentUser.OpenSubKey(MiveniaRegistryKey, true))
                        {
                            if (rKey != null)
                            {
                                if (rKey.GetValue(ElbeLioDiagnoseLevel) is string value)
                                {
                                    Logger.Debug("ElbeLioDiagnoseLevel ist " + value);
                                    setting = value;
                                }
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        Logger.Warn($"Failed to read registry setting for {ElbeLioDiagnoseLevel} : " + exception.Message);
                    }
                }
                return setting;
            }
            set
            {
                try
                {
                    string level = "ERROR";
                    // Values that are not listed keep level ERROR and leave
                    // LogManager.IsTraceEnabled unchanged. For example, "Warnungen" lowers to
                    // "warnungen" and selects WARN with tracing off, while "Debug" turns tracing
                    // on. A null value throws in ToLower and ends in the catch below.
                    switch (value.ToLower())
                    {
                        case "aus":
                        case "off":
                            LogManager.IsTraceEnabled = false;
                            level = "ERROR";
                            break;
                        case "fehler":
                        case "error":
                        case "err":
                            LogManager.IsTraceEnabled = false;
                            level = "ERROR";
                            break;
                        case "warnungen":
                        case "warning":
                        case "warn":
                            LogManager.IsTraceEnabled = false;
                            level = "WARN";
                            break;
                        case "informationen":
                        case "information":
                        case "info":
                            LogManager.IsTraceEnabled = false;
                            level = "INFO";
                            break;
                        case "tracing":
                        case "trace":
                        case "debug":
                            LogManager.IsTraceEnabled = true;
                            level = "DEBUG";
                            break;
                    }
                    // Applies to the com.mivenia loggers only. This setter does not write the
                    // registry value.
                    LogManager.ConfigureLogger("com.mivenia", level);
                    LogManager.StoreLogSettings();
                }
                catch (Exception exception)
                {
                    Logger.Warn("Failed to set diagnoselevel : " + exception.Message);
                }
            }
        }

        /// <summary>
        /// True only when the registry value is the string "ja" in any letter case. A missing key,
        /// a missing value or a non-string value such as a DWORD yields false. OnLoad reads it to
        /// clear all four log levels before the start is logged.
        /// </summary>
        public static bool SettingDeleteLogfilesAtStart
        {
            get
            {
                var setting = false;

                using (LogManager.GetTracer(Logger))
                {
                    try
                    {
                        using (var rKey = Registry.CurrentUser.OpenSubKey(MiveniaRegistryKey, true))
                        {
                            if (rKey != null)
                            {
                                string value = rKey.GetValue(ElbeLioDeleteLogfilesAtStart) as string;
                                if (value != null && value.Equals("ja", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    Logger.Debug("DeleteLogfilesAtStart ist JA");
                                    setting = true;
                                }
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        Logger.Warn($"Failed to read registry setting for {ElbeLioDeleteLogfilesAtStart} : " + exception.Message);
                    }
                }
                return setting;
            }
        }
        /// <summary>
        /// Same "ja" test as SettingDeleteLogfilesAtStart, applied to the IgnoreAutorotate value.
        /// Init copies the result into the static VideoConverter.IgnoreAutorotate once, when the
        /// form is constructed.
        /// </summary>
        public static bool SettingVorschaubilderohneautorotate
        {
            get
            {
                var setting = false;

                using (LogManager.GetTracer(Logger))
                {
                    try
                    {
                        using (var rKey = Registry.CurrentUser.OpenSubKey(MiveniaRegistryKey, true))
                        {
                            if (rKey != null)
                            {
                                string value = rKey.GetValue(ElbeLioVorschaubilderohneautorotate) as string;
                                if (value != null && value.Equals("ja", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    Logger.Debug("Vorschaubilderohneautorotate ist JA");
                                    setting = true;
                                }
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        Logger.Warn($"Failed to read registry setting for {ElbeLioVorschaubilderohneautorotate} : " + exception.Message);
                    }
                }
                return setting;
            }
        }
        /// <summary>
        /// Same "ja" test, applied to the AppleCompatibility value. It is passed as the last
        /// argument of Convert2Mp4ForWeb and read again for each web conversion.
        /// </summary>
        public static bool SettingVideosMitAppleKompatibilitaetErzeugen
        {
            get
            {
                var setting = false;

                using (LogManager.GetTracer(Logger))
                {
                    try
                    {
                        using (var rKey = Registry.CurrentUser.OpenSubKey(MiveniaRegistryKey, true))
                        {
                            if (rKey != null)
                            {
                                string value = rKey.GetValue(ElbeLiosMitAppleKompatibilitaetErzeugen) as string;
                                if (value != null && value.Equals("ja", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    Logger.Debug("VideosMitAppleKompatibilitaetErzeugen ist JA");
                                    setting = true;
                                }
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        Logger.Warn($"Failed to read registry setting for {ElbeLiosMitAppleKompatibilitaetErzeugen} : " + exception.Message);
                    }
                }
                return setting;
            }
        }

        /// <summary>
        /// Export folder for split parts and scene images. Environment variables are expanded, so
        /// "%USERPROFILE%\Videos" becomes the full profile path. A missing, empty or non-string
        /// value yields an empty string.
        /// </summary>
        public static string SettingExportverzeichnis
        {
            get
            {
                var setting = string.Empty;

                using (LogManager.GetTracer(Logger))
                {
                    try
                    {
                        using (var rKey = Registry.CurrentUser.OpenSubKey(MiveniaRegistryKey, true))
                        {
                            if (rKey != null)
                            {
                                if (rKey.GetValue(ElbeLioExportverzeichnis) is string value)
                                {
                                    Logger.DebugFormat("Exportverzeichnis ist {0}", value);
                                    if (!string.IsNullOrEmpty(value))
                                        setting = Environment.ExpandEnvironmentVariables(value);
                                }
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        Logger.Warn($"Failed to read registry setting for {ElbeLioExportverzeichnis} : " + exception.Message);
                    }
                }
                return setting;
            }
        }
        /// <summary>
        /// Image count for explode. Only string values are parsed; text that is not a whole number
        /// gives 0, because int.TryParse writes 0 on failure, which is also the default.
        /// </summary>
        public static int SettingAnzahlSzenenbilder
        {
            get
            {
                var setting = 0;

                using (LogManager.GetTracer(Logger))
                {
                    try
                    {
                        using (var rKey = Registry.CurrentUser.OpenSubKey(MiveniaRegistryKey, true))
                        {
                            if (rKey != null)
                            {
                                if (rKey.GetValue(ElbeLioAnzahlSzenenbilder) is string value)
                                {
                                    Logger.DebugFormat("AnzahlSzenenbilder ist {0}", value);
                                    int.TryParse(value, out setting);
                                }
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        Logger.Warn($"Failed to read registry setting for {ElbeLioAnzahlSzenenbilder} : " + exception.Message);
                    }
                }
                return setting;
            }
        }
        /// <summary>
        /// Scene change threshold in percent, read the same way as SettingAnzahlSzenenbilder with
        /// default 0. BtnExplodeClick shows it with a "%" sign and passes it to
        /// SceneChangeDetection.
        /// </summary>
        public static int SettingSchwellwertSzenenwechsel
        {
            get
            {
                var setting = 0;

                using (LogManager.GetTracer(Logger))
                {
                    try
                    {
                        using (var rKey = Registry.CurrentUser.OpenSubKey(MiveniaRegistryKey, true))
                        {
                            if (rKey != null)
                            {
                                if (rKey.GetValue(ElbeLioSchwellwertSzenenwechsel) is string value)
                                {
                                    Logger.DebugFormat("SchwellwertSzenenwechsel ist {0}", value);
                                    int.TryParse(value, out setting);
                                }
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        Logger.Warn($"Failed to read registry setting for {ElbeLioSchwellwertSzenenwechsel} : " + exception.Message);
                    }
                }
                return setting;
            }
        }
        /// <summary>
        /// Same "ja" test, applied to the value named by ElbeLioOptionAnzahlSzenenbilder. In
        /// BtnExplodeClick, true selects a fixed number of scene images and false selects scene
        /// change detection.
        /// </summary>
        public static bool SettingShouldExplode
        {
            get
            {
                var setting = false;

                using (LogManager.GetTracer(Logger))
                {
                    try
                    {
                        using (var rKey = Registry.CurrentUser.OpenSubKey(MiveniaRegistryKey, true))
                        {
                            if (rKey != null)
                            {
                                string value = rKey.GetValue(ElbeLioOptionAnzahlSzenenbilder) as string;
                                if (value != null && value.Equals("ja", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    Logger.Debug("ShouldExplode ist JA");
                                    setting = true;
                                }
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        Logger.Warn($"Failed to read registry setting for {ElbeLioOptionAnzahlSzenenbilder} : " + exception.Message);
                    }
                }
                return setting;
            }
        }
        /// <summary>
        /// Playback speed factor, 4 when the key or value is missing or the value is not a string.
        /// FastPlayToolStripMenuItemClick shows it in its prompt and assigns it to FastPlayFactor.
        /// </summary>
        public static int SettingSpeedFactor
        {
            get
            {
                var setting = 4;
                using (LogManager.GetTracer(Logger))
                {
                    try
                    {
                        using (var rKey = Registry.CurrentUser.OpenSubKey(MiveniaRegistryKey, true))
                        {
                            if (rKey != null)
                            {
                                if (rKey.GetValue(ElbeLioSpeedFactor) is string value)
                                {
                                    Logger.DebugFormat("SpeedFactor ist {0}", value);
                                    int.TryParse(value, out setting);
                                }
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        Logger.Warn($"Failed to read registry setting for {ElbeLioSpeedFactor} : " + exception.Message);
                    }
                }
                return setting;
            }
        }

        /// <summary>
        /// Value named MaxWaitSeconds, 1 when it is absent or not a string. Within this form it is
        /// only logged in OnLoad.
        /// </summary>
        public static int SettingWaitForProcess
        {
            get
            {
                var setting = 1;
                using (LogManager.GetTracer(Logger))
                {
                    try
                    {
                        using (var rKey = Registry.CurrentUser.OpenSubKey(MiveniaRegistryKey, true))
                        {
                            if (rKey != null)
                            {
                                if (rKey.GetValue(MiveniaWaitForProcess) is string value)
                                {
                                    Logger.DebugFormat("WaitForProcess ist {0}", value);
                                    int.TryParse(value, out setting);
                                }
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        Logger.Warn($"Failed to read registry setting for {MiveniaWaitForProcess} : " + exception.Message);
                    }
                }
                return setting;
            }
        }

        #endregion
        /// <summary>
        /// Registry key below HKEY_CURRENT_USER that holds every setting read above and the
        /// "Sonderformat_" player entries read in AbspielenToolStripMenuItemClick. The constants
        /// that follow are value names inside it. Property names and value names differ; for
        /// example, SettingShouldExplode reads "ShouldExplode" through
        /// ElbeLioOptionAnzahlSzenenbilder.
        /// </summary>
        private const string MiveniaRegistryKey = @"Software\VB and VBA Program Settings\PictureDB\picdb";
        private const string ElbeLioDiagnoseLevel = "VideoDiagnoseLevel";
        private const string ElbeLioDeleteLogfilesAtStart = "VideoDeleteLogfilesAtStart";
        private const string ElbeLioVorschaubilderohneautorotate = "IgnoreAutorotate";
        private const string ElbeLiosMitAppleKompatibilitaetErzeugen = "AppleCompatibility";
        private const string ElbeLioExportverzeichnis = "VideoExportverzeichnis";
        private const string ElbeLioAnzahlSzenenbilder = "AnzahlSzenenbilder";
        private const string ElbeLioSchwellwertSzenenwechsel = "SchwellwertSzenenwechselbilder";
        private const string ElbeLioOptionAnzahlSzenenbilder = "ShouldExplode";
        private const string ElbeLioSpeedFactor = "VideoSpeedFactor";
        private const string MiveniaWaitForProcess = "MaxWaitSeconds";

        /// <summary>
        /// Common setup for all three constructors: builds the controls, subscribes the form and
        /// trackbar events and starts in Standard mode. The two-argument constructor runs the
        /// Options setter after this, so it can override the mode set here.
        /// </summary>
        private void Init()
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();
                Load += OnLoad;
                Closing += OnClosing;
                _trackBar.MouseUp += TrackBarMouseUp;
                _trackBar.ValueChanged += TrackBarValueChanged;
                _trackBar.SelectionChanged += TrackBarSelectionChanged;
                // Subscribed on the XMessageBox type rather than on a single box.
                // XMessageBoxLinkClicked handles the "Einstellungen" link, which opens the
                // settings dialog.
                XMessageBox.LinkClicked += XMessageBoxLinkClicked;
                _applicationMode = ApplicationMode.Standard;
                VideoConverter.IgnoreAutorotate = SettingVorschaubilderohneautorotate;
            }

        }

        /// <summary>
        /// Runs on every close, including Escape and the Close() calls of the grep path, unless the
        /// result is already set (FinishConformToMode, exit code 2 and convert4web detach it). The
        /// three checks run one after another, and each check that applies overwrites the exit code
        /// and status file set by the one before. The last applicable check therefore decides the
        /// result. _operationsAllowed is also false while an operation is running, so closing at
        /// that moment counts as an abort.
        /// </summary>
        private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!_operationsAllowed)
                {
                    SaveErrorFile("Abbruch ohne Operation.");
                    Environment.ExitCode = 1;
                }
                if (_applicationMode == ApplicationMode.Grep)
                {
                    if (!_imageSaved)
                    {
                        SaveErrorFile("Konnte Thumbnail nicht erzeugen.");
                        Environment.ExitCode = 1;
                    }
                    else
                    {
                        ClearErrorFile(true);
                        Environment.ExitCode = 0;
                    }
                }
                if (!_silentGrep && (_applicationMode != ApplicationMode.Grep || !_imageSaved))
                {
                    SaveErrorFile("Abbruch ohne Operation.");
                    Environment.ExitCode = 1;
                }
            }
        }

        /// <summary>
        /// Starts without a file in Standard mode; a video can then be dropped onto the window.
        /// </summary>
        public DlgVideoconverterMain()
        {
            using (LogManager.GetTracer(Logger))
            {
                Logger.Info("Start ohne Argumente");
                Init();
            }
        }
        /// <summary>
        /// Opens the given file in Standard mode once the form has loaded.
        /// </summary>
        public DlgVideoconverterMain(string file)
        {
            using (LogManager.GetTracer(Logger))
            {
                Logger.InfoFormat("Start mit Datei '{0}'", file);
                Init();
                _fileGiven = file;
            }
        }
        /// <summary>
        /// Options is assigned after Init, so its mode choice replaces the Standard mode set there,
        /// and all of this happens before OnLoad reads the mode.
        /// </summary>
        public DlgVideoconverterMain(string file, string options)
        {
            using (LogManager.GetTracer(Logger))
            {
                Logger.InfoFormat("Start mit Datei '{0}' und Optionen '{1}'", file, options);
                Init();
                _fileGiven = file;
                Options = options;
            }
        }

        /// <summary>
        /// Handler for XMessageBox.CountChanged. It hides the status bar button when no message is
        /// hidden and otherwise shows the count with singular or plural wording: 1 gives "1
        /// ausgeblendete Meldung verwalten", 3 gives the plural form.
        /// </summary>
        private void XMessageBoxCountChanged(int count)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (count == 0)
                {
                    toolbarButtonMessagebox.Visible = false;
                }
                else
                {
                    toolbarButtonMessagebox.Visible = true;
                    if (count == 1)
                    {
                        toolbarButtonMessagebox.ToolTipText = count + " ausgeblendete Meldung verwalten";
                    }
                    else
                    {
                        toolbarButtonMessagebox.ToolTipText = count + " ausgeblendete Meldungen verwalten";
                    }
                }
            }
        }
        /// <summary>
        /// Runs once when the form is shown. It wires the remaining events, logs the settings and
        /// then hands over to DoAutoProcessing. The converter events are attached before
        /// DoAutoProcessing so that operations started there can report back.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                XMessageBox.CountChanged += XMessageBoxCountChanged;
                // Failure is the default result. It stays 1 unless a later path sets 0 (OnClosing
                // in Grep mode, the web conversion or FinishConformToMode) or sets 2
                // (DoAutoProcessing).
                Environment.ExitCode = 1;
                AllowDrop = true;
                DragEnter += FormMainDragEnter;
                DragDrop += FormMainDragDrop;
                // KeyPreview lets FormMainKeyDown see the navigation keys before the focused
                // control does.
                KeyPreview = true;
                KeyDown += FormMainKeyDown;
                LogManager.TraceEnabledChanged += LogManagerTraceEnabledChanged;
                LogManager.HealthChanged += LogManagerOnHealthChanged;

                tsStateOK.Visible = true;
                tsStateError.Visible = false;
                tsStateWarning.Visible = false;

                _videoConverterOperations.FilmSplittedEvent += VideoConverterOperationsVideoSplittedEvent;
                _videoConverterOperations.ConversionStepEvent += VideoConverterOperationsConversionStepEvent;
                _videoConverterOperations.FilmConvertedEvent += VideoConverterOperationsVideoConvertedEvent;
                _videoConverterOperations.FilmExplodedEvent += VideoConverterOperationsVideoExplodedEvent;
                _videoConverterOperations.AbortedEvent += VideoConverterOperationsAbortedEvent;
                _videoConverterOperations.FilmSceneChangeDetectedEvent += VideoConverterOperationsVideoSceneChangeDetectedEvent;
                _trackBar.Enabled = false;
                _statusBar.ShowItemToolTips = true;
                // The two network icons are set only here, from NetworkConnectionAvailability, and
                // are not refreshed anywhere else in this form.
                tsNetworkConnected.Visible = IsOnline;
                tsNetworkDisconnected.Visible = !IsOnline;
                // The logs are cleared before the start message below, so the fresh logs begin
                // with it.
                if (SettingDeleteLogfilesAtStart)
                {
                    LogManager.ClearDebug();
                    LogManager.ClearInfo();
                    LogManager.ClearWarning();
                    LogManager.ClearError();
                    Logger.Info("Protokolle gelöscht");
                }
                Logger.InfoFormat("elbeLio am {0} um {1} erfolgreich gestartet", DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString());
                Logger.Info("Voreinstellungen:");
                Logger.InfoFormat("SettingDeleteLogfilesAtStart: {0}", SettingDeleteLogfilesAtStart);
                Logger.InfoFormat("SettingDiagnoseLevel: {0}", SettingDiagnoseLevel);
                Logger.InfoFormat("SettingExportverzeichnis: {0}", SettingExportverzeichnis);
                Logger.InfoFormat("SettingAnzahlSzenenbilder: {0}", SettingAnzahlSzenenbilder);
                Logger.InfoFormat("SettingSchwellwertSzenenwechsel: {0}", SettingSchwellwertSzenenwechsel);
                Logger.InfoFormat("SettingShouldExplode: {0}", SettingShouldExplode);
                Logger.InfoFormat("SettingSpeedFactor: {0}", SettingSpeedFactor);
                Logger.InfoFormat("SettingVideosMitAppleKompatibilitaetErzeugen: {0}", SettingVideosMitAppleKompatibilitaetErzeugen);
                Logger.InfoFormat("SettingVorschaubilderohneautorotate: {0}", SettingVorschaubilderohneautorotate);
                Logger.InfoFormat("SettingMaxWaitSeconds: {0}", SettingWaitForProcess);
                Logger.InfoFormat("Video-Extensions: {0}", "*.avi;*.mov;*.rm10;*.m1v;*.mp2;*.svcd;*.flv;*.mp4;*.rm20;*.m2v;*.m4v;*.mp3;*.dvd;*.ipod;*.ogg;*.swf;*.aac;*.wav;*.3gp;*.mkv;*.psp;*.wmv;*.ac3;*.wma;*.mpg;*.mts;*.vob");
                // All operation buttons start disabled; GetVideo enables them once the first frame
                // decodes.
                EnableButtonsForOperations(false, false);
                ApplyToolTips();
                ShowAppMode();
                // Comes last because it may open the file, start an operation or close the window.
                DoAutoProcessing();
            }
        }

        /// <summary>
        /// Signature used to re-invoke LogManagerOnHealthChanged on the UI thread.
        /// </summary>
        private delegate void OnHealthChangedDelegate(int countInformations, int countWarnings, int countErrors);

        /// <summary>
        /// Shows exactly one traffic-light icon: green when there are no warnings and no errors,
        /// yellow for warnings without errors, red when any error exists. For counts (5, 2, 0),
        /// only the yellow icon is visible.
        /// </summary>
        private void LogManagerOnHealthChanged(int countInformations, int countWarnings, int countErrors)
        {
            // When raised off the UI thread, BeginInvoke on _trackBar queues the same call on the
            // UI thread and returns without waiting.
            if (_trackBar.InvokeRequired)
            {
                _trackBar.BeginInvoke(new OnHealthChangedDelegate(LogManagerOnHealthChanged), countInformations, countWarnings, countErrors);
            }
            else
            {
                tsStateOK.Visible = countWarnings == 0 && countErrors == 0;
                tsStateOK.ToolTipText = (countInformations) + " Infos, keine Warnungen, keine Fehler";

                tsStateWarning.Visible = countErrors == 0 && (countWarnings > 0);
                tsStateWarning.ToolTipText = $"{countInformations} Infos, {countWarnings} Warnungen, keine Fehler";
                tsStateError.Visible = (countErrors > 0);
                tsStateError.ToolTipText = (countErrors) + " Fehler";
                tsStateError.ToolTipText = $"{countInformations} Infos, {countWarnings} Warnungen, {countErrors} Fehler";
            }
        }

        /// <summary>
        /// Hides all three diagnosis icons, then shows at most one when tracing is on, with the
        /// error icon taking precedence over the warning icon. With tracing off, the warning and
        /// error arguments are ignored.
        /// </summary>
        private void LogManagerTraceEnabledChanged(bool isTraceEnabled, bool isTraceWarning, bool isTraceError)
        {
            using (LogManager.GetTracer(Logger))
            {
                tsDiagnoseError.Visible = false;
                tsDiagnoseWarning.Visible = false;
                tsDiagnose.Visible = false;
                if (!isTraceEnabled)
                {
                    return;
                }
                if (isTraceError)
                {
                    tsDiagnoseError.Visible = true;
                }
                else
                {
                    if (isTraceWarning)
                    {
                        tsDiagnoseWarning.Visible = true;
                    }
                    else
                    {
                        tsDiagnose.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Restores the status bar to the mode name and film label. The default case is reached
        /// only by a value outside the three enum members.
        /// </summary>
        private void ShowAppMode()
        {
            using (LogManager.GetTracer(Logger))
            {
                _sbMode.Visible = true;
                _sbFilm.Visible = true;
                _sbSpacer.Visible = true;
                switch (_applicationMode)
                {
                    case ApplicationMode.Standard:
                        _sbMode.Text = "Standard";
                        break;
                    case ApplicationMode.Grep:
                        _sbMode.Text = "Grep";
                        break;
                    case ApplicationMode.Edit:
                        _sbMode.Text = "Edit";
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Decides the start-up work. Standard and Edit open the given file and remove any .err and
        /// .ok files beside it. Grep opens the file and runs the requested operation, or sets exit
        /// code 2 when the file cannot be opened and 3 when no file was given.
        /// </summary>
        private void DoAutoProcessing()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_applicationMode == ApplicationMode.Standard || _applicationMode == ApplicationMode.Edit)
                {
                    OpenVideo(_fileGiven);
                    ClearErrorFile(false);
                }
                else
                {
                    if (_applicationMode == ApplicationMode.Grep)
                    {
                        if (!string.IsNullOrEmpty(_fileGiven))
                        {
                            if (OpenVideo(_fileGiven))
                            {
                                DoAutoProcessingGrepMode();
                            }
                            else
                            {
                                Environment.ExitCode = 2;
                                // Detached so that a later close keeps exit code 2 instead of
                                // OnClosing replacing it.
                                Closing -= OnClosing;
                            }
                        }
                        else
                        {
                            Environment.ExitCode = 3;
                        }
                        // In silent grep the window closes as soon as the grep work returns;
                        // without "silent" it stays open for the user.
                        if (_silentGrep)
                        {
                            Close();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the grep operation selected by the options. The web conversion is handled first.
        /// After that, rotation wins over explode and explode over scene detection, and a silent
        /// grep with none of these saves the frame GetVideo positioned on as a thumbnail.
        /// </summary>
        private void DoAutoProcessingGrepMode()
        {
            // Removes any .err and .ok files left beside the video before a new result is written.
            ClearErrorFile(false);
            if (_convert4Web)
            {
                DoAutoProcessingGrepModeConvert4Web();
            }

            if (_rotate != 0)
            {
                DoAutoProcessingGrepModeRotate();
            }
            else
            {
                if (_numParts > 0)
                {
                    // _imageSaved is set before the work starts, so OnClosing's grep check counts
                    // this run as saved.
                    _imageSaved = true;
                    DoAutoProcessingGrepModeExplode();
                }
                else
                {
                    if (_threshold > 0)
                    {
                        _imageSaved = true;
                        DoAutoProcessingGrepModeScenChangeDetection();
                    }
                    else
                    {
                        // When convert4web was requested, no thumbnail is saved here.
                        if (_silentGrep && !_convert4Web)
                        {
                            _imageSaved = null != _videoConverter.SaveCurrentImageToFile();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Silent explode runs ExplodeSilent on _videoConverter. Otherwise the progress UI is shown
        /// and _videoConverterOperations runs Explode, which finishes in
        /// VideoConverterOperationsVideoExplodedEvent.
        /// </summary>
        private void DoAutoProcessingGrepModeExplode()
        {
            if (_silentGrep)
            {
                _videoConverter.ExplodeSilent(_numParts);
            }
            else
            {
                ShowProgramMessage(string.Empty, InfoEntry.Info);
                EnableButtonsForOperations(false, true);
                _videoConverterOperations.VideoFile = _currentVideoFileName;
                _videoConverterOperations.Explode(_numParts);
            }
        }

        /// <summary>
        /// Converts _fileGiven with the chosen preset and the Apple compatibility setting. An empty
        /// message means success and gives exit code 0; any other message is written to the .err
        /// file and gives exit code 1. The window closes right away.
        /// </summary>
        private void DoAutoProcessingGrepModeConvert4Web()
        {
            string msg = _videoConverterOperations.Convert2Mp4ForWeb(_fileGiven, _convert4WebOption, SettingVideosMitAppleKompatibilitaetErzeugen);
            if (!string.IsNullOrEmpty(msg))
            {
                SaveErrorFile(msg);
            }
            Environment.ExitCode = string.IsNullOrEmpty(msg) ? 0 : 1;
            Closing -= OnClosing;
            Close();
        }

        /// <summary>
        /// Silent rotation calls RotateGrepMode directly. Otherwise the file is reopened, the
        /// progress UI shown and _videoConverter closed before Rotate, the same sequence
        /// BtnRotateRightClick uses.
        /// </summary>
        private void DoAutoProcessingGrepModeRotate()
        {
            if (_silentGrep)
            {
                _videoConverterOperations.InputFile = _currentVideoFileName;
                _videoConverterOperations.RotateGrepMode(_rotate);
            }
            else
            {
                OpenVideo(_fileGiven);
                ClearErrorFile(false);
                ShowProgramMessage(string.Empty, InfoEntry.Info);
                EnableButtonsForOperations(false, true);
                _videoConverter.Close();
                _videoConverterOperations.InputFile = _currentVideoFileName;
                _videoConverterOperations.Rotate(_rotate);
            }
        }

        /// <summary>
        /// Silent detection runs SceneChangeDetectionSilent on _videoConverter. Otherwise
        /// _videoConverterOperations runs it and reports in
        /// VideoConverterOperationsVideoSceneChangeDetectedEvent.
        /// </summary>
        private void DoAutoProcessingGrepModeScenChangeDetection()
        {
            if (_silentGrep)
                _videoConverter.SceneChangeDetectionSilent(_threshold);
            else
            {
                _videoConverterOperations.VideoFile = _currentVideoFileName;
                ShowProgramMessage(string.Empty, InfoEntry.Info);
                EnableButtonsForOperations(false, true);
                _videoConverterOperations.SceneChangeDetection(_threshold);
            }
        }

        /// <summary>
        /// Keywords are matched as substrings anywhere in the string and applied in a fixed order:
        /// "grepmode", then "editmode", then "standard". A later keyword overrides the mode set by
        /// an earlier one, so "grepmode editmode" ends in Edit mode while the grep fields set by
        /// SetOptionsForGrepMode remain. A null or empty value leaves the mode unchanged.
        /// </summary>
        public string Options
        {
            get
            {
                return _options;
            }
            set
            {
                using (LogManager.GetTracer(Logger))
                {
                    _options = value;
                    if (string.IsNullOrEmpty(_options))
                        return;
                    if (_options.Contains("grepmode"))
                        SetOptionsForGrepMode();
                    if (_options.Contains("editmode"))
                        _applicationMode = ApplicationMode.Edit;
                    if (_options.Contains("standard"))
                        _applicationMode = ApplicationMode.Standard;
                }
            }
        }

        /// <summary>
        /// Read from the shared NetworkConnectionAvailability instance on each access.
        /// </summary>
        private bool IsOnline
        {
            get
            {
                return NetworkConnectionAvailability.Instanz.IsOnline;
            }
        }

        /// <summary>
        /// Sets Grep mode and the grep fields. Only one of rotate left, rotate right, explode and
        /// scene detection is taken, in that order of precedence; convert4web and silent are read
        /// independently of them.
        /// </summary>
        private void SetOptionsForGrepMode()
        {
            _applicationMode = ApplicationMode.Grep;
            _silentGrep = _options.Contains("silent");
            GrepModeConvert4Web();
            if (_options.Contains("rotateleft"))
                _rotate = -90;
            else if (_options.Contains("rotateright"))
                _rotate = 90;
            else if (_options.Contains("explode"))
                _numParts = FindIntValueForParam("explode");
            else if (_options.Contains("scenechangedetection"))
                _threshold = FindIntValueForParam("scenechangedetection");
        }

        /// <summary>
        /// Reads the whole number that follows the first occurrence of paramName. For the options
        /// "grepmode explode 12 silent", the text after "explode" trims to "12 silent", is cut at
        /// the first space to "12", and 12 is returned. A missing or non-numeric value gives 0.
        /// Callers check Contains first, so the name is present.
        /// </summary>
        private int FindIntValueForParam(string paramName)
        {
            int result;
            string substring = _options.Substring(_options.IndexOf(paramName, StringComparison.Ordinal) + paramName.Length).Trim();
            // When the remainder has no space, IndexOf returns -1 and the whole remainder is
            // parsed; a space at index 0 cannot occur after Trim.
            int.TryParse(substring.IndexOf(" ", StringComparison.Ordinal) > 0 ? substring.Substring(0, substring.IndexOf(" ", StringComparison.Ordinal)) : substring, out result);
            return result;
        }

        /// <summary>
        /// Sets _convert4Web and, if one is present, the first preset from _convert4WebOptions
        /// found in the options. "grepmode convert4web veryfast" gives "veryfast"; without a match
        /// the preset stays "medium".
        /// </summary>
        private void GrepModeConvert4Web()
        {
            _convert4Web = _options.Contains("convert4web");
            if (!_options.Contains("convert4web")) return;
            foreach (string option in _convert4WebOptions)
            {
                if (_options.Contains(option))
                {
                    _convert4WebOption = option;
                    return;
                }
            }
            return;
        }

        /// <summary>
        /// Start-up mode chosen by the options. Grep runs one scripted operation and reports
        /// through the exit code and status files. Edit keeps the editing buttons but also ends the
        /// process after an operation. Standard is the only mode that accepts dropped files.
        /// </summary>
        private enum ApplicationMode
        {
            Standard,
            Grep,
            Edit
        }

        /// <summary>
        /// Severity for ShowProgramMessage; Error also logs the message at error level.
        /// </summary>
        private enum InfoEntry
        {
            Info,
            Error
        }

        /// <summary>
        /// Writes a message into the mode label and hides the film name and spacer. An empty
        /// message restores the normal mode display through ShowAppMode, which is why many handlers
        /// call this with an empty string first to clear an earlier message.
        /// </summary>
        private void ShowProgramMessage(string msg, InfoEntry entry)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (entry == InfoEntry.Error)
                {
                    Logger.Error(msg);
                    _sbMode.Text = "Fehler: " + msg;
                    _sbFilm.Visible = false;
                    _sbSpacer.Visible = false;
                }
                if (!string.IsNullOrEmpty(msg))
                {
                    Logger.Info(msg);
                    _sbMode.Text = msg;
                    _sbFilm.Visible = false;
                    _sbSpacer.Visible = false;
                }
                else
                {
                    ShowAppMode();
                }
            }
        }

        /// <summary>
        /// Attaches tooltips that name each button and its keyboard shortcut; FormMainKeyDown
        /// handles the shortcuts themselves.
        /// </summary>
        private void ApplyToolTips()
        {
            using (LogManager.GetTracer(Logger))
            {
                var toolTip = new ToolTip { ShowAlways = true };

                toolTip.SetToolTip(buttonFirstFrame, "An den Anfang des Filmes (Home)");
                toolTip.SetToolTip(buttonPreviousFrame, "Eine Position zurück (PgUp)");
                toolTip.SetToolTip(buttonNextFrame, "Eine Position weiter (PgDown)");
                toolTip.SetToolTip(buttonRun, "Film abspielen");
                toolTip.SetToolTip(buttonPause, "Stoppen");
                toolTip.SetToolTip(buttonLastFrame, "An das Ende des Filmes (End)");

                toolTip.SetToolTip(_btnSaveImage, "Aktuell angezeigtes Bild speichern (CTRL-S)");
                toolTip.SetToolTip(_btnTrimLeft, "Film trimmen (Anfang und/oder Ende abschneiden)");
                toolTip.SetToolTip(_btnExplode, "Szenenbilder erstellen");
                toolTip.SetToolTip(_btnSplit, "Film in 2 Teile aufteilen");
                toolTip.SetToolTip(_btnRotateLeft, "Film um 90 Grad gegen den Uhrzeigersinn drehen");
                toolTip.SetToolTip(_btnRotateRight, "Film um 90 Grad im Uhrzeigersinn drehen");

                toolTip.SetToolTip(btnAbout, "Hilfe zu elbeLio (F1)");
                toolTip.SetToolTip(btnInfo, "Metadaten zum Film");
                toolTip.SetToolTip(btnProperties, "Voreinstellungen einstellen");
            }
        }

        /// <summary>
        /// Keyboard shortcuts, received because OnLoad sets KeyPreview. Escape closes the window,
        /// which runs OnClosing unless that handler has been detached.
        /// </summary>
        private void FormMainKeyDown(object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                switch (e.KeyCode)
                {
                    case Keys.Escape:
                        Close();
                        break;
                    case Keys.PageUp:
                        GotoPreviousFrame();
                        break;
                    case Keys.PageDown:
                        GotoNextFrame();
                        break;
                    case Keys.End:
                        GotoLastFrame();
                        break;
                    case Keys.Home:
                        GotoFirstFrame();
                        break;
                    case Keys.F1:
                        ShowOnlineHelp("elbeLio.htm");
                        break;
                    // Only Ctrl+S saves; a plain S falls through without any action.
                    case Keys.S:
                        if (e.Control)
                        {
                            SaveCurrentImage();
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Rescales the trackbar to the frame count while keeping the thumb at the same relative
        /// position. With Value 50 of Maximum 100 the ratio is 0.5; for 3000 frames the new Maximum
        /// is 3000 and Value becomes 1500. A frame count of 0 keeps the old Maximum.
        /// </summary>
        private void SetupTrackBar()
        {
            using (LogManager.GetTracer(Logger))
            {
                double old = 0;
                bool enabled = _trackBar.Enabled;
                // The control is disabled during the change, and its previous enabled state is
                // restored at the end.
                _trackBar.Enabled = false;
                if (_trackBar.Maximum > 0)
                {
                    // Skipped when Maximum is 0, which avoids a division by zero; the ratio then
                    // stays 0.
                    old = (double)_trackBar.Value / _trackBar.Maximum;
                }
                if (_videoConverter.CountFrames > 0)
                {
                    _trackBar.Maximum = _videoConverter.CountFrames;
                }
                _trackBar.Value = (int)Math.Round(_trackBar.Maximum * old);
                _trackBar.Enabled = enabled;
            }
        }

        /// <summary>
        /// Opens fileName for preview and returns true when GetVideo completes without throwing. An
        /// invalid name or a failed open closes any open video, clears the preview and returns
        /// false. Error boxes are shown unless a silent grep is running.
        /// </summary>
        private bool OpenVideo(string fileName)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Files rejected by IsValidVideoFile skip straight to the cleanup below without
                // any message.
                if (VideoConverter.IsValidVideoFile(fileName))
                {
                    try
                    {
                        GetVideo(fileName);
                        return true;
                    }
                    catch (ArgumentException exception)
                    {
                        var errorMsg = $"Konnte Datei '{fileName}' nicht lesen weil: {exception.Message}";
                        Logger.Error(errorMsg);
                        if (!_silentGrep)
                        {
                            XMessageBox.Show(this, errorMsg, "Fehler beim Öffnen", MessageBoxButtons.OK, MessageBoxIcon.Warning, false);
                        }
                    }
                    catch (FileNotFoundException exception)
                    {
                        var errorMsg = $"Konnte Datei '{fileName}' nicht lesen weil: {exception.Message}";
                        Logger.Error(errorMsg);
                        if (!_silentGrep)
                        {
                            XMessageBox.Show(this, errorMsg, "Fehler beim Öffnen", MessageBoxButtons.OK, MessageBoxIcon.Warning, false);
                        }
                    }
                    catch (Exception exception)
                    {
                        var errorMsg = $"Konnte Datei '{fileName}' nicht lesen weil: {exception.Message}";
                        Logger.Error(errorMsg);
                        if (!_silentGrep)
                        {
                            XMessageBox.Show(this, errorMsg, "Fehler beim Öffnen", MessageBoxButtons.OK, MessageBoxIcon.Warning, false);
                        }
                    }
                }
                // Reached on every failure path. It resets the decoder's errors and closes the
                // video so the window is left without a file.
                _videoConverter.ResetErrors();
                CloseVideo();
                pictureBoxPreview.Image = null;
                return false;
            }
        }
        /// <summary>
        /// Toggles the frame navigation buttons together; RunVideo and ButtonPauseClick control
        /// buttonPause separately.
        /// </summary>
        private void EnableButtonsForNavigation(bool b)
        {
            using (LogManager.GetTracer(Logger))
            {
                buttonFirstFrame.Enabled = b;
                buttonLastFrame.Enabled = b;
                buttonNextFrame.Enabled = b;
                buttonRun.Enabled = b;
                buttonPreviousFrame.Enabled = b;
            }
        }
        /// <summary>
        /// Switches the window between idle (b true) and busy or empty (b false). showProgress
        /// shows the progress bar and cancel icon for a running operation; without it the mode text
        /// is restored. In Grep mode, split, trim, explode and rotate stay disabled whatever b is,
        /// and First and Previous follow EnablePreviousFirstAndTrim.
        /// </summary>
        private void EnableButtonsForOperations(bool b, bool showProgress)
        {
            using (LogManager.GetTracer(Logger))
            {
                // _operationsAllowed mirrors b; OnClosing and the drag-and-drop handlers read it.
                _operationsAllowed = b;
                _tsCancelThread.Visible = _sbProgress.Visible = showProgress;
                if (!showProgress)
                    ShowAppMode();
                _btnSaveImage.Enabled = b;
                _btnSplit.Enabled = _btnTrimLeft.Enabled = _btnExplode.Enabled = _applicationMode != ApplicationMode.Grep && b;
                EnablePreviousFirstAndTrim(b);
                _btnRotateRight.Enabled = _applicationMode != ApplicationMode.Grep && b;
                _btnRotateLeft.Enabled = _applicationMode != ApplicationMode.Grep && b;
                btnInfo.Enabled = b;
                buttonLastFrame.Enabled = b;
                buttonNextFrame.Enabled = b;
                buttonRun.Enabled = b;
                _trackBar.Enabled = b;
            }
        }
        /// <summary>
        /// First and Previous are enabled only when b is set, a file is loaded, the mode is not
        /// Grep, and the current position lies strictly between FirstFrame and the duration. On the
        /// first frame both stay disabled.
        /// </summary>
        private void EnablePreviousFirstAndTrim(bool b)
        {
            using (LogManager.GetTracer(Logger))
            {
                bool bnow = false;
                if (b && _videoConverter.VideoFile.Length > 0)
                {
                    bnow = _applicationMode != ApplicationMode.Grep && _currentPositionInMicroseconds > _videoConverter.FirstFrame && _currentPositionInMicroseconds < _videoConverter.DurationInMicroSeconds;
                }
                buttonPreviousFrame.Enabled = buttonFirstFrame.Enabled = bnow;
            }
        }

        /// <summary>
        /// Resets the window to the no-video state. It returns at once when no file is open, so a
        /// repeated call has no effect.
        /// </summary>
        private void CloseVideo()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (string.IsNullOrEmpty(_currentVideoFileName)) return;
                _currentVideoFileName = string.Empty;
                EnableButtonsForNavigation(false);
                EnableButtonsForOperations(false, false);
                _sbFilm.Text = string.Empty;
                _trackBar.Enabled = false;
                Text = @"mivenia Video";
                ShowProgramMessage(string.Empty, InfoEntry.Info);
            }
        }

        /// <summary>
        /// Loads fileName into _videoConverter and shows it, after CloseVideo has reset the UI to
        /// the empty state. The label shows the duration in whole seconds, or the raw duration with
        /// "Microsek" when it is under one second: a duration of 500 with a time base of 1000 gives
        /// 0 seconds and shows "500 Microsek". If the first frame cannot be decoded, the file is
        /// closed again and reported as damaged.
        /// </summary>
        private void GetVideo(string fileName)
        {
            using (LogManager.GetTracer(Logger))
            {
                CloseVideo();
                _videoConverter.VideoFile = fileName;
                _currentVideoFileName = fileName;
                int seconds = (int)(_videoConverter.DurationInMicroSeconds / _videoConverter.VideoTimeBase);
                string duration;
                if (seconds == 0)
                {
                    duration = _videoConverter.DurationInMicroSeconds + @" Microsek";
                }
                else
                {
                    duration = seconds + @" Sek";
                }
                _sbFilm.Text = Path.GetFileName(_currentVideoFileName) + @" - " + duration;
                _trackBar.Enabled = _videoConverter.TrackingEnabled;
                // The buttons are enabled and the frame drawn only after a successful first
                // decode. SetupTrackBar runs last, when the frame count is known.
                if (_videoConverter.DecodeFirst())
                {
                    _videoConverter.SetStartFrame();
                    EnableButtonsForNavigation(true);
                    EnableButtonsForOperations(true, false);
                    DrawCurrentFrame();
                    SetupTrackBar();
                }
                else
                {
                    var errorMsg = $"Die Videodatei '{_currentVideoFileName}' ist beschädigt.";
                    Logger.Error(errorMsg);
                    CloseVideo();
                    pictureBoxPreview.Image = null;
                    if (!_silentGrep)
                    {
                        XMessageBox.Show(this, errorMsg, "Fehler beim Öffnen", MessageBoxButtons.OK, MessageBoxIcon.Warning, false);
                    }
                }
            }
        }

        /// <summary>
        /// Writes errormsg to a file next to the video whose extension is replaced by .err,
        /// overwriting any earlier one: "D:\clips\a.mp4" gives "D:\clips\a.err". With no video open
        /// it only logs, so calls made after CloseVideo leave no file.
        /// </summary>
        public void SaveErrorFile(string errormsg)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!string.IsNullOrEmpty(_currentVideoFileName))
                {
                    var destinationFileName = Path.ChangeExtension(_currentVideoFileName, ".err");
                    if (string.IsNullOrEmpty(destinationFileName))
                    {
                        Logger.Error("Kann kein Errorfile schreiben, destinationFileName ist leer.");
                        return;
                    }
                    using (TextWriter writeStream = new StreamWriter(destinationFileName))
                    {
                        writeStream.Write(errormsg);
                    }
                }
                else
                {
                    Logger.Error("Kann kein Errorfile schreiben, _currentVideoFileName ist leer.");
                }
            }
        }
        /// <summary>
        /// Maintains the status files next to the video. The .err file is deleted in every case.
        /// With bFinish, the .ok file is created and filled with the scene list of the converter
        /// that ran the operation; otherwise it is deleted. A failed delete or create is shown in
        /// the status bar and rethrown to the caller.
        /// </summary>
        private void ClearErrorFile(bool bFinish)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Path.ChangeExtension returns null for a null path, and File.Exists reports false
                // for null, so with no video open and bFinish false no file is touched.
                string destinationFileName = Path.ChangeExtension(_currentVideoFileName, ".err");
                string destinationFileNameFinish = Path.ChangeExtension(_currentVideoFileName, ".ok");
                if (File.Exists(destinationFileName))
                {
                    try
                    {
                        File.Delete(destinationFileName ?? throw new InvalidOperationException("destinationFileName is null"));
                    }
                    catch (Exception)
                    {
                        var errormsg = string.Format("Konnte {0} {1} nicht löschen.", "Errorfile", destinationFileName);
                        Logger.Error(errormsg);
                        ShowProgramMessage(errormsg, InfoEntry.Error);
                        throw;
                    }
                }
                // File.Create only makes sure the file exists; the StreamWriter below truncates
                // and rewrites it either way.
                if (bFinish)
                {
                    if (!File.Exists(destinationFileNameFinish))
                    {
                        try
                        {
                            File.Create(destinationFileNameFinish ?? throw new InvalidOperationException("destinationFileNameFinish is null")).Close();
                        }
                        catch (Exception)
                        {
                            string errormsg = "Konnte Finish " + destinationFileNameFinish + "nicht anlegen.";
                            Logger.Error(errormsg);
                            ShowProgramMessage(errormsg, InfoEntry.Error);
                            throw;
                        }
                    }
                    if (destinationFileNameFinish != null)
                    {
                        using (TextWriter writeStream = new StreamWriter(destinationFileNameFinish))
                        {
                            // The silent grep paths run on _videoConverter and all other paths on
                            // _videoConverterOperations, so the scene list comes from the instance
                            // that did the work.
                            WriteSceneInOkFile(writeStream, _silentGrep ? _videoConverter : _videoConverterOperations);
                        }
                    }
                    else
                    {
                        string errormsg = "Konnte Finish nicht schreiben.";
                        Logger.Error(errormsg);
                        ShowProgramMessage(errormsg, InfoEntry.Error);
                    }
                }
                else
                {
                    if (File.Exists(destinationFileNameFinish))
                    {
                        try
                        {
                            File.Delete(destinationFileNameFinish ?? throw new InvalidOperationException("destinationFileNameFinish ist null"));
                        }
                        catch (Exception)
                        {
                            var errormsg = string.Format("Konnte {0} {1} nicht löschen.", "Finish", destinationFileNameFinish);
                            Logger.Error(errormsg);
                            ShowProgramMessage(errormsg, InfoEntry.Error);
                            throw;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes one line per entry of Scenes into the .ok file. If the operation was cancelled,
        /// nothing is written; instead the file named before the first "|" of each entry is deleted
        /// ("C:\out\a_01.jpg|..." removes C:\out\a_01.jpg), and the .ok file is left empty.
        /// </summary>
        private static void WriteSceneInOkFile(TextWriter writeStream, VideoConverter videoConverter)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!videoConverter.WasCancelled)
                {
                    foreach (string scene in videoConverter.Scenes)
                    {
                        writeStream.WriteLine(scene);
                    }
                }
                else
                {
                    foreach (string part in videoConverter.Scenes)
                    {
                        string[] files = part.Split('|');
                        if (File.Exists(files[0]))
                        {
                            File.Delete(files[0]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the converter's current frame and brings the position field, the time label and
        /// the trackbar in line with it.
        /// </summary>
        private void DrawCurrentFrame()
        {
            using (LogManager.GetTracer(Logger))
            {
                _currentPositionInMicroseconds = _videoConverter.CurrentPositionInMicroSeconds;
                labelCurrentTime.Text = _videoConverter.CurrentPosition;
                // The trackbar moves only when no scroll is being handled and the duration is
                // positive, which also avoids a division by zero.
                if (!_changingCurrentPosition && _videoConverter.DurationInMicroSeconds > 0)
                {
                    _changingCurrentPosition = true;
                    try
                    {
                        // Maps the position onto the trackbar in whole-number arithmetic: Maximum
                        // 3000, position 15,000,000 and duration 60,000,000 give 3000 × 15,000,000
                        // / 60,000,000 = 750. Any fraction is dropped by the integer division, and
                        // the clamp keeps a position past the duration at Maximum.
                        int val = (int)Math.Round(_trackBar.Maximum * _currentPositionInMicroseconds / _videoConverter.DurationInMicroSeconds);
                        if (val > _trackBar.Maximum)
                        {
                            val = _trackBar.Maximum;
                        }
                        _trackBar.Value = val;
                    }
                    catch (Exception exception)
                    {
                        var errormsg = "Problem bei DrawCurrentFrame: " + exception.Message;
                        Logger.Error(errormsg);
                        ShowProgramMessage(errormsg, InfoEntry.Error);
                    }
                    finally
                    {
                        // Runs even after an exception, so _lastTrackbarPosition matches the
                        // slider and the guard flag is released.
                        _lastTrackbarPosition = _trackBar.Value;
                        _changingCurrentPosition = false;
                    }
                }
                pictureBoxPreview.Image = _videoConverter.CurrentVideoScreenshot;
                Refresh();
            }
        }
        /// <summary>
        /// A scroll is processed when the mouse button is released, not on each value change, so
        /// dragging the thumb decodes a single frame at the end.
        /// </summary>
        private void TrackBarMouseUp(object sender, MouseEventArgs e)
        {
            TrackBarScrolled();
        }

        /// <summary>
        /// While dragging, only the time label follows the thumb; no frame is decoded.
        /// </summary>
        private void TrackBarValueChanged(object sender, EventArgs e)
        {
            labelCurrentTime.Text = _videoConverter.GetVideoPositionForTrackbarValue(_trackBar.Value, _trackBar.Maximum);
        }

        /// <summary>
        /// Decodes the frame for the trackbar's new value. A one-step move decodes the next or
        /// previous frame, 0 and Maximum - 1 jump to the first and last frame, and any other value
        /// seeks by time. The sand-timer suspender is disposed on every return, and the finally
        /// block releases _changingCurrentPosition.
        /// </summary>
        private void TrackBarScrolled()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Ignored when the bar is disabled (no video, a running operation or playback) or
                // when the value has not changed since the last drawn frame.
                if (!_trackBar.Enabled || _lastTrackbarPosition == _trackBar.Value) return;
                using (Suspender.ShowSandTimerAndSuspend(this))
                {
                    ShowProgramMessage(string.Empty, InfoEntry.Info);
                    _changingCurrentPosition = true;
                    try
                    {
                        // Without a video stream nothing is decoded; only the position is computed
                        // from the bar. Value 250 of Maximum 1000 over a duration of 8,000,000
                        // gives 2,000,000.
                        if (_videoConverter.VideoStreamCount <= 0)
                        {
                            if (_trackBar.Maximum > 0 && _videoConverter.DurationInMicroSeconds > 0)
                            {
                                _currentPositionInMicroseconds = (long)Math.Round(_trackBar.Value / (double)_trackBar.Maximum * _videoConverter.DurationInMicroSeconds);
                            }
                            else
                            {
                                _currentPositionInMicroseconds = 0;
                            }
                            labelCurrentTime.Text = _videoConverter.CurrentPosition;
                        }
                        else
                        {
                            // Neighbouring values use DecodeNext or DecodePrevious instead of a
                            // seek.
                            if (_trackBar.Value == _lastTrackbarPosition + 1)
                            {
                                if (!_videoConverter.DecodeNext())
                                {
                                    return;
                                }
                            }
                            else
                            {
                                if (_trackBar.Value == _lastTrackbarPosition - 1)
                                {
                                    if (!_videoConverter.DecodePrevious())
                                    {
                                        return;
                                    }
                                }
                                else
                                {
                                    // The ends of the bar use DecodeFirst and DecodeLast; Maximum
                                    // - 1 is the value GotoLastFrame sets.
                                    if (_trackBar.Value == 0)
                                    {
                                        if (!_videoConverter.DecodeFirst())
                                        {
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        if (_trackBar.Value == _trackBar.Maximum - 1)
                                        {
                                            if (!_videoConverter.DecodeLast())
                                            {
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            // Seek target as a share of the duration: Value 1000
                                            // of Maximum 3000 over 60,000,000 gives 20,000,000. A
                                            // zero Maximum or duration seeks to 0.
                                            long pts = 0;
                                            if (_trackBar.Maximum > 0 && _videoConverter.DurationInMicroSeconds > 0)
                                            {
                                                pts = (long)Math.Round(_trackBar.Value / (double)_trackBar.Maximum * _videoConverter.DurationInMicroSeconds);
                                            }
                                            if (!_videoConverter.DecodeFrame(pts))
                                            {
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                            // Drawn only after a successful decode; a false result returns early
                            // and leaves the previous frame on screen.
                            DrawCurrentFrame();
                            EnablePreviousFirstAndTrim(true);
                        }
                    }
                    catch (Exception exception)
                    {
                        var errormsg = "Problem bei TrackBarScrolled: " + exception.Message;
                        Logger.Error(errormsg);
                        ShowProgramMessage(errormsg, InfoEntry.Error);
                    }
                    finally
                    {
                        _changingCurrentPosition = false;
                    }
                }
            }
        }
        /// <summary>
        /// Decodes and shows the first frame. A failed decode leaves the display unchanged, and
        /// exceptions are reported in the status bar rather than passed to the caller.
        /// </summary>
        private void GotoFirstFrame()
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    if (!_videoConverter.DecodeFirst())
                    {
                        return;
                    }
                    DrawCurrentFrame();
                    EnablePreviousFirstAndTrim(true);
                }
                catch (Exception exception)
                {
                    var errormsg = "Problem bei GotoFirstFrame: " + exception.Message;
                    Logger.Error(errormsg);
                    ShowProgramMessage(errormsg, InfoEntry.Error);
                }
            }
        }

        /// <summary>
        /// Same pattern as GotoFirstFrame, using DecodeNext; the playback timer also calls it for
        /// each step.
        /// </summary>
        private void GotoNextFrame()
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    if (!_videoConverter.DecodeNext())
                    {
                        return;
                    }
                    DrawCurrentFrame();
                    EnablePreviousFirstAndTrim(true);
                }
                catch (Exception exception)
                {
                    var errormsg = "Problem bei GotoNextFrame: " + exception.Message;
                    Logger.Error(errormsg);
                    ShowProgramMessage(errormsg, InfoEntry.Error);
                }
            }
        }
        /// <summary>
        /// Steps back one frame. Outside Grep mode, Next is re-enabled afterwards, because
        /// GotoLastFrame disables it at the end of the film.
        /// </summary>
        private void GotoPreviousFrame()
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    if (!_videoConverter.DecodePrevious())
                    {
                        return;
                    }
                    DrawCurrentFrame();
                    buttonNextFrame.Enabled = _applicationMode != ApplicationMode.Grep && _videoConverter.VideoFile.Length > 0;
                    EnablePreviousFirstAndTrim(true);
                }
                catch (Exception exception)
                {
                    var errormsg = "Problem bei GotoPreviousFrame: " + exception.Message;
                    Logger.Error(errormsg);
                    ShowProgramMessage(errormsg, InfoEntry.Error);
                }
            }
        }
        /// <summary>
        /// Moves the bar to Maximum - 1 and lets TrackBarScrolled decode the matching frame. It
        /// then redraws and sets the buttons for the end position: Next disabled, and Previous and
        /// First enabled outside Grep mode.
        /// </summary>
        private void GotoLastFrame()
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    _trackBar.Value = _trackBar.Maximum - 1;
                    TrackBarScrolled();
                    DrawCurrentFrame();
                    buttonNextFrame.Enabled = false;
                    buttonPreviousFrame.Enabled = buttonFirstFrame.Enabled = _applicationMode != ApplicationMode.Grep && _videoConverter.VideoFile.Length > 0;
                }
                catch (Exception exception)
                {
                    var errormsg = "Problem bei GotoLastFrame: " + exception.Message;
                    Logger.Error(errormsg);
                    ShowProgramMessage(errormsg, InfoEntry.Error);
                }
            }
        }

        private void ShowHelp()
        {
            using (LogManager.GetTracer(Logger))
            {
                ShowOnlineHelp("elbeLio.htm");
            }
        }

        public static void ShowOnlineHelp(string topic)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The help file is looked up in the module's folder with every "elbeLio" removed.
                // "C:\Apps\mivenia\elbeLio" becomes "C:\Apps\mivenia\".
                var dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
                dir = dir?.Replace("elbeLio", string.Empty);
                if (dir == null)
                {
                    return;
                }
                string helpFile = Path.Combine(dir, "mivenia.chm");
                // Opens the topic inside the compiled help file through Help.ShowHelp, with no
                // parent control.
                Help.ShowHelp(null, helpFile, HelpNavigator.Topic, topic);
            }
        }

        /// <summary>
        /// Offers a copy drop only in Standard mode: when a valid video is dragged while operations
        /// are allowed, or whenever no video is open.
        /// </summary>
        private void FormMainDragEnter(object sender, DragEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_applicationMode != ApplicationMode.Standard) return;
                if (DragDropFileCheck(e) && _operationsAllowed || string.IsNullOrEmpty(_currentVideoFileName))
                {
                    e.Effect = DragDropEffects.Copy;
                }
            }
        }

        /// <summary>
        /// Validates the drag by the first name in the "FileName" data format; DragDropGetFiles
        /// reads the FileDrop format separately.
        /// </summary>
        private bool DragDropFileCheck(DragEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_applicationMode != ApplicationMode.Standard) return false;
                if ((e.AllowedEffect & DragDropEffects.Copy) != DragDropEffects.Copy) return false;
                // Only the first entry is checked, matching FormMainDragDrop, which opens only the
                // first dropped file.
                if (e.Data.GetData("FileName") is Array fileNames && fileNames.GetValue(0) is string)
                {
                    var filename = ((string[])fileNames)[0];
                    return VideoConverter.IsValidVideoFile(filename);
                }
            }
            return false;
        }

        /// <summary>
        /// Collects every path of a FileDrop into lstFiles and returns true when at least one path
        /// exists. The list is assigned before the first return, so it is empty but not null on
        /// every false return.
        /// </summary>
        private bool DragDropGetFiles(out List<string> lstFiles, DragEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                bool bFiles = false;
                lstFiles = new List<string>();
                if (_applicationMode != ApplicationMode.Standard) return false;
                if ((e.AllowedEffect & DragDropEffects.Copy) != DragDropEffects.Copy) return false;
                IDataObject dataObject = e.Data;
                if (dataObject == null) return false;
                var files = dataObject.GetData(DataFormats.FileDrop) as string[];
                if (files == null) return false;
                foreach (string file in files)
                {
                    lstFiles.Add(file);
                    bFiles = true;
                }
                return bFiles;
            }
        }

        private void FormMainDragDrop(object sender, DragEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!DragDropGetFiles(out List<string> paths, e)) return;
                // The first dropped file replaces the current video when operations are allowed or
                // no video is open; during a running operation the drop is ignored.
                if (_operationsAllowed || string.IsNullOrEmpty(_currentVideoFileName))
                {
                    OpenVideo(paths[0]);
                }
            }
        }

        private void ButtonLastFrameClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ShowProgramMessage(string.Empty, InfoEntry.Info);
                GotoLastFrame();
            }
        }
        private void ButtonFirstFrameClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ShowProgramMessage(string.Empty, InfoEntry.Info);
                GotoFirstFrame();
            }
        }

        private void ButtonPreviousFrameClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                GotoPreviousFrame();
            }
        }

        /// <summary>
        /// Playback step driven by _autoClickTimer (5 ms interval). Until the second-to-last
        /// position it advances one frame; after that it stops, returns to the first frame and
        /// restores the Run button and the trackbar.
        /// </summary>
        private void AutoClickTimerTick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_trackBar.Value < _trackBar.Maximum - 1 && _autoClickTimer.Enabled)
                {
                    // The timer is stopped while the frame decodes and started again afterwards,
                    // so each interval counts from the end of a step.
                    _autoClickTimer.Enabled = false;
                    GotoNextFrame();
                    _autoClickTimer.Enabled = true;
                }
                else
                {
                    _autoClickTimer.Enabled = false;
                    GotoFirstFrame();
                    buttonRun.Visible = true;
                    _trackBar.Enabled = true;
                }
            }
        }

        private void ButtonNextFrameClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ShowProgramMessage(string.Empty, InfoEntry.Info);
                GotoNextFrame();
            }
        }

        /// <summary>
        /// Stops playback and gives the trackbar back to the user; the next Run continues from the
        /// current frame.
        /// </summary>
        private void ButtonPauseClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _autoClickTimer.Enabled = false;
                buttonRun.Visible = true;
                buttonPause.Visible = false;
                _trackBar.Enabled = true;
            }
        }

        /// <summary>
        /// Shows the metadata that the preview converter reports for the open file.
        /// </summary>
        private void BtnInfoClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                new DlgMetaData(_videoConverter.GetMetaDataInfo()).ShowDialog();
            }
        }

        private void BtnAboutClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ShowProgramMessage(string.Empty, InfoEntry.Info);
                ShowHelp();
            }
        }
        private void BtnSaveClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                SaveCurrentImage();
            }
        }

        /// <summary>
        /// Saves the displayed frame. In Grep mode SaveCurrentImageToFile writes it without a
        /// folder, and a success ends the process through FinishConformToMode. In the other modes
        /// the frame goes to a folder that is chosen once and reused.
        /// </summary>
        private void SaveCurrentImage()
        {
            using (LogManager.GetTracer(Logger))
            {
                ShowProgramMessage(string.Empty, InfoEntry.Info);
                if (_applicationMode == ApplicationMode.Grep)
                {
                    _imageSaved = null != _videoConverter.SaveCurrentImageToFile();
                    if (!_imageSaved && !_silentGrep)
                    {
                        XMessageBox.Show(this, "Fehler beim Erstellen des Thumbnails: " + _videoConverter.ErrorMessage, "mivenia Video", MessageBoxButtons.OK, MessageBoxIcon.Information, false);
                    }
                    else
                    {
                        FinishConformToMode(false, string.Empty);
                    }
                }
                else
                {
                    // A cancelled folder dialog sets _currentSaveAsDirectory to null, so nothing
                    // is saved and the dialog appears again next time.
                    if (!_imageSaved)
                    {
                        var dlg = new FolderBrowserDialog { Description = @"Zielverzeichnis wählen" };
                        _currentSaveAsDirectory = dlg.ShowDialog() == DialogResult.OK ? dlg.SelectedPath : null;
                    }
                    if (!string.IsNullOrEmpty(_currentSaveAsDirectory))
                    {
                        var filename = _videoConverter.SaveCurrentImageToFile(_currentSaveAsDirectory);
                        // A null file name means the save failed; _imageSaved then stays false and
                        // the next save asks for a folder again.
                        _imageSaved = null != filename;
                        ShowProgramMessage("Thumbnail " + filename + " wurde erstellt.", InfoEntry.Info);
                    }
                }
            }
        }
        /// <summary>
        /// Reacts only to the "Einstellungen" link. It opens the settings dialog and sets
        /// AbortMessage when the dialog closes with OK. The confirmation loops in ButtonSplitClick,
        /// BtnExplodeClick and FastPlayToolStripMenuItemClick show their message again whenever it
        /// returns Abort, reading the settings anew.
        /// </summary>
        private void XMessageBoxLinkClicked(string address, XMessageBox.MessageBoxLinkClickedEventArgs eventArgs)
        {
            if (address == @"Einstellungen")
            {
                DialogResult res = new DlgProperties().ShowDialog();
                eventArgs.AbortMessage = (res == DialogResult.OK);
            }
        }

        /// <summary>
        /// Splits the video at the displayed position on _videoConverterOperations; completion
        /// arrives in VideoConverterOperationsVideoSplittedEvent.
        /// </summary>
        private void ButtonSplitClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The cut must lie strictly inside the film. At FirstFrame, or at or beyond the
                // duration, a hint is shown instead.
                if (_currentPositionInMicroseconds <= _videoConverter.FirstFrame || _currentPositionInMicroseconds >= _videoConverter.DurationInMicroSeconds)
                {
                    XMessageBox.Show(this, @"Die aktuelle Position im Film ist entweder ganz am Anfang oder am Ende." + Environment.NewLine + @"Zum Zerteilen muss für die aktuelle Position der Schnittpunkt gewählt werden." + Environment.NewLine + Environment.NewLine + @"Bitte wählen Sie mit dem Schieberegler unterhalb der Anzeige des Filmes die Position" + Environment.NewLine + @"an der der Film zerteilt werden soll, und versuchen es bitte erneut.", "mivenia Video", MessageBoxButtons.OK, MessageBoxIcon.Information, false);
                    return;
                }
                DialogResult dlgResult;
                if (_applicationMode == ApplicationMode.Standard)
                {
                    // In Standard mode the prompt also shows the export folder. It is rebuilt with
                    // a fresh SettingExportverzeichnis each time XMessageBox returns Abort.
                    do
                    {
                        string exportPath = SettingExportverzeichnis;
                        dlgResult = XMessageBox.Show(this, @"Der Videofilm wird nun an der aktuellen Position in 2 Teile zerlegt." + Environment.NewLine + Environment.NewLine + @"Die beiden neuen Teile werden in Kopie im Ordner: " + Environment.NewLine + XMessageBox.FileLink(exportPath) + @" abgespeichert." + Environment.NewLine + Environment.NewLine + @"Der Ablageordner kann über die mivenia Cockpit geändert werden." + Environment.NewLine + Environment.NewLine + @"Möchten Sie mit dem Zerteilen fortfahren?", "Videofilm in zwei Teile zerlegen", MessageBoxButtons.YesNo, MessageBoxIcon.Question, true);
                    } while (dlgResult == DialogResult.Abort);
                }
                else
                {
                    dlgResult = XMessageBox.Show(this, @"Der Videofilm wird nun an der aktuellen Position in 2 Teile zerlegt." + Environment.NewLine + Environment.NewLine + @"Möchten Sie mit dem Zerteilen fortfahren?", "Videofilm in zwei Teile zerlegen", MessageBoxButtons.YesNo, MessageBoxIcon.Question, true);
                }
                // Any answer other than Yes, including closing the box, cancels.
                if (dlgResult != DialogResult.Yes) return;

                ShowProgramMessage(string.Empty, InfoEntry.Info);
                // The buttons are locked and progress shown before the operation starts; the
                // completion handler unlocks them when it finishes.
                EnableButtonsForOperations(false, true);
                _videoConverterOperations.VideoFile = _currentVideoFileName;
                _videoConverterOperations.Split(_currentPositionInMicroseconds);
            }
        }

        /// <summary>
        /// Asks for confirmation, then rotates the open file clockwise through
        /// _videoConverterOperations. _videoConverter is closed first;
        /// VideoConverterOperationsVideoConvertedEvent later deletes the input file, moves the
        /// result into its place and reopens it.
        /// </summary>
        private void BtnRotateRightClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                const string action = @"Der Videofilm wird nun um 90 Grad (im Uhrzeigersinn) gedreht." + "\r\n\r\n";
                if (XMessageBox.Show(this, action + @"Der gedrehte Film ersetzt den aktuellen und wird im " + "\r\n" + @"Ordner " + XMessageBox.FileLink(Path.GetDirectoryName(_currentVideoFileName)) + @" abgelegt." + "\r\n" + "\r\n" + @"Möchten Sie mit dem Rotieren fortfahren?", "Videofilm rotieren", MessageBoxButtons.YesNo, MessageBoxIcon.Question, true) != DialogResult.Yes)
                {
                    return;
                }

                ShowProgramMessage(string.Empty, InfoEntry.Info);
                EnableButtonsForOperations(false, true);
                _videoConverter.Close();
                _videoConverterOperations.InputFile = _currentVideoFileName;
                _videoConverterOperations.Rotate(90);
            }
        }

        /// <summary>
        /// Counter-clockwise counterpart of BtnRotateRightClick, passing -90.
        /// </summary>
        private void BtnRotateLeftClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                const string action = @"Der Videofilm wird nun um -90 Grad (gegen den Uhrzeigersinn) gedreht." + "\r\n\r\n";
                if (XMessageBox.Show(this, action + @"Der gedrehte Film ersetzt den aktuellen und wird im Ordner " + "\r\n" + XMessageBox.FileLink(Path.GetDirectoryName(_currentVideoFileName)) + @" abgelegt." + "\r\n" + "\r\n" + @"Möchten Sie mit dem Rotieren fortfahren?", "Videofilm rotieren", MessageBoxButtons.YesNo, MessageBoxIcon.Question, true) != DialogResult.Yes)
                {
                    return;
                }

                ShowProgramMessage(string.Empty, InfoEntry.Info);
                EnableButtonsForOperations(false, true);
                _videoConverter.Close();
                _videoConverterOperations.InputFile = _currentVideoFileName;
                _videoConverterOperations.Rotate(-90);
            }
        }

        /// <summary>
        /// Creates scene images for the open video in the export folder: a fixed number when
        /// SettingShouldExplode is true, otherwise by scene change detection with the threshold
        /// percentage. All four settings are read again on each pass of the loop, so changes made
        /// through the link appear in the repeated prompt.
        /// </summary>
        private void BtnExplodeClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DialogResult dlgResult;
                string exportPath;
                bool should;
                int anzahlSzene, schwellwertSzene;
                string msg;
                do
                {
                    exportPath = SettingExportverzeichnis;
                    should = SettingShouldExplode;
                    anzahlSzene = SettingAnzahlSzenenbilder;
                    schwellwertSzene = SettingSchwellwertSzenenwechsel;
                    msg = @"Zum Videofilm werden nun Szenenbilder erstellt." + Environment.NewLine + Environment.NewLine + @"Diese Bilder werden im Ordner " + XMessageBox.FileLink(exportPath) + @" abgelegt." + Environment.NewLine;
                    if (should)
                    {
                        msg += @"Es werden insgesamt " + anzahlSzene + @" Bilder erstellt." + Environment.NewLine + Environment.NewLine;
                    }
                    else
                    {
                        msg += @"Es werden Szenenwechselbilder mit " + schwellwertSzene + @"% Schwellwert erstellt." + Environment.NewLine + Environment.NewLine;
                    }
                    msg += @"Der Ablageordner und die Anzahl Szenenbilder kann über die  {Einstellungen} geändert werden." + Environment.NewLine + Environment.NewLine + @"Möchten Sie mit der Erstellung der Szenenbilder fortfahren?";
                    dlgResult = XMessageBox.Show(this, msg, "Szenenbilder erstellen", MessageBoxButtons.YesNo, MessageBoxIcon.Question, true);
                } while (dlgResult == DialogResult.Abort);

                if (dlgResult != DialogResult.Yes) return;

                ShowProgramMessage(string.Empty, InfoEntry.Info);
                EnableButtonsForOperations(false, true);
                _videoConverterOperations.VideoFile = _currentVideoFileName;
                // The export folder used is the one shown in the prompt that was accepted.
                _videoConverterOperations.ExplodeDesPath = exportPath;
                if (should)
                {
                    _videoConverterOperations.Explode(anzahlSzene);
                }
                else
                {
                    _videoConverterOperations.SceneChangeDetection(schwellwertSzene);
                }
            }
        }

        /// <summary>
        /// Ends the process after an operation in Grep and Edit mode, either with exit code 0 and
        /// an .ok file or with exit code 1 and an .err file holding errormsg. In Standard mode it
        /// returns at once and the window stays open.
        /// </summary>
        private void FinishConformToMode(bool errorOccured, string errormsg)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_applicationMode != ApplicationMode.Grep && _applicationMode != ApplicationMode.Edit) return;
                if (errorOccured)
                {
                    Environment.ExitCode = 1;
                    SaveErrorFile(errormsg);
                }
                else
                {
                    Environment.ExitCode = 0;
                    ClearErrorFile(true);
                }
                // Called after the status file is written, so the .err or .ok file exists once the
                // process ends. OnClosing is detached so that it does not overwrite this result.
                Closing -= OnClosing;
                System.Windows.Forms.Application.Exit();
            }
        }

        /// <summary>
        /// The delegate types in this group let each converter event handler re-invoke itself on
        /// the UI thread through BeginInvoke.
        /// </summary>
        public delegate void VcConversionStepDelegate(int total, int current);

        /// <summary>
        /// Progress of the running operation: current out of total steps. Maximum is set before
        /// Value so that Value stays within range when total grows.
        /// </summary>
        private void VideoConverterOperationsConversionStepEvent(int total, int current)
        {
            if (_trackBar.InvokeRequired)
            {
                _trackBar.BeginInvoke(new VcConversionStepDelegate(VideoConverterOperationsConversionStepEvent), total, current);
            }
            else
            {
                using (LogManager.GetTracer(Logger))
                {
                    _sbProgress.Maximum = total;
                    _sbProgress.Value = current;
                }
            }
        }
        public delegate void VcFilmSplittedDelegate(string filenamePart1, string filenamePart2);

        /// <summary>
        /// Split finished. It unlocks the UI, shows either the error or the two new file names,
        /// finishes in Grep or Edit mode and reopens the preview converter.
        /// </summary>
        private void VideoConverterOperationsVideoSplittedEvent(string filenamePart1, string filenamePart2)
        {
            if (_trackBar.InvokeRequired)
            {
                _trackBar.BeginInvoke(new VcFilmSplittedDelegate(VideoConverterOperationsVideoSplittedEvent), filenamePart1, filenamePart2);
            }
            else
            {
                using (LogManager.GetTracer(Logger))
                {
                    EnableButtonsForOperations(true, false);
                    if (_videoConverterOperations.ErrorOccured)
                    {
                        ShowProgramMessage(_videoConverterOperations.ErrorMessage, InfoEntry.Error);
                    }
                    else
                    {
                        ShowProgramMessage("Film wurde geteilt in " + Path.GetFileName(filenamePart1) + " und " + Path.GetFileName(filenamePart2), InfoEntry.Info);
                    }
                    FinishConformToMode(false, string.Empty);
                    _videoConverter.ReOpen();
                }
            }
        }

        public delegate void VcFilmExplodedDelegate(string filename, List<string> explodedParts);

        private void VideoConverterOperationsVideoExplodedEvent(string filename, List<string> lstExploded)
        {
            if (_trackBar.InvokeRequired)
            {
                _trackBar.BeginInvoke(new VcFilmExplodedDelegate(VideoConverterOperationsVideoExplodedEvent), filename, lstExploded);
            }
            else
            {
                using (LogManager.GetTracer(Logger))
                {
                    EnableButtonsForOperations(true, false);
                    if (_videoConverterOperations.ErrorOccured)
                    {
                        ShowProgramMessage(_videoConverterOperations.ErrorMessage, InfoEntry.Error);
                    }
                    else
                    {
                        ShowProgramMessage("Zum Film " + Path.GetFileName(filename) + " wurden erfolgreich " + lstExploded.Count + " Szenenbilder erstellt.", InfoEntry.Info);
                    }
                    // In Standard mode FinishConformToMode returns early, so the .ok file with the
                    // image list is written here instead; in Grep and Edit mode
                    // FinishConformToMode writes it.
                    if (_applicationMode != ApplicationMode.Grep && _applicationMode != ApplicationMode.Edit)
                    {
                        ClearErrorFile(true);
                    }
                    // Resets the progress bar for the next operation.
                    _sbProgress.Value = 0;
                    FinishConformToMode(false, string.Empty);
                }
            }
        }

        public delegate void VcFilmSceneChangeDetectedDelegate(string filename, List<string> explodedParts);

        /// <summary>
        /// Handles the end of scene change detection the same way as the explode completion.
        /// </summary>
        private void VideoConverterOperationsVideoSceneChangeDetectedEvent(string filename, List<string> lstExploded)
        {
            if (_trackBar.InvokeRequired)
            {
                _trackBar.BeginInvoke(new VcFilmSceneChangeDetectedDelegate(VideoConverterOperationsVideoSceneChangeDetectedEvent), filename, lstExploded);
            }
            else
            {
                using (LogManager.GetTracer(Logger))
                {
                    EnableButtonsForOperations(true, false);
                    if (_videoConverterOperations.ErrorOccured)
                    {
                        ShowProgramMessage(_videoConverterOperations.ErrorMessage, InfoEntry.Error);
                    }
                    else
                    {
                        ShowProgramMessage("Zum Film " + Path.GetFileName(filename) + " wurden erfolgreich " + lstExploded.Count + " Szenenbilder erstellt.", InfoEntry.Info);
                    }
                    if (_applicationMode != ApplicationMode.Grep && _applicationMode != ApplicationMode.Edit)
                    {
                        ClearErrorFile(true);
                    }
                    _sbProgress.Value = 0;
                    FinishConformToMode(false, string.Empty);
                }
            }
        }

        public delegate void VcFilmConvertedDelegate(string filename);

        /// <summary>
        /// Completion of a conversion. On success the converted file replaces the input: the
        /// input's attributes are reset so File.Delete also succeeds on a read-only file, the
        /// original is deleted, the result is moved to the original name and marked read-only, and
        /// the file is reopened. Grep mode then saves a thumbnail of the replaced file.
        /// </summary>
        private void VideoConverterOperationsVideoConvertedEvent(string filmConverted)
        {
            if (_trackBar.InvokeRequired)
            {
                _trackBar.BeginInvoke(new VcFilmConvertedDelegate(VideoConverterOperationsVideoConvertedEvent), filmConverted);
            }
            else
            {
                using (LogManager.GetTracer(Logger))
                {
                    EnableButtonsForOperations(true, false);
                    // A cancelled run skips the replacement and leaves the input file as it was.
                    if (_videoConverterOperations.WasCancelled)
                    {
                        ShowProgramMessage("Abbruch ohne Operation.", InfoEntry.Info);
                    }
                    else
                    {
                        if (_videoConverterOperations.ErrorOccured)
                        {
                            ShowProgramMessage(_videoConverterOperations.ErrorMessage, InfoEntry.Error);
                        }
                        else
                        {
                            ShowProgramMessage("Film wurde konvertiert in Datei " + Path.GetFileName(filmConverted), InfoEntry.Info);
                            string orginalFile = _videoConverterOperations.InputFile;
                            File.SetAttributes(orginalFile, FileAttributes.Normal);
                            File.Delete(orginalFile);
                            File.Move(filmConverted, orginalFile);
                            filmConverted = orginalFile;
                            File.SetAttributes(filmConverted, FileAttributes.ReadOnly);
                            OpenVideo(filmConverted);
                            if (_applicationMode == ApplicationMode.Grep)
                            {
                                _imageSaved = null != _videoConverter.SaveCurrentImageToFile();
                            }
                        }
                    }
                    FinishConformToMode(false, string.Empty);
                }
            }
        }
        public delegate void VcFilmAbortedDelegate(string errorMessage);
        /// <summary>
        /// Operation aborted or cancelled. It unlocks the UI and shows the reason. In Grep or Edit
        /// mode it finishes with exit code 1 and the message in the .err file, and it reopens the
        /// preview converter.
        /// </summary>
        private void VideoConverterOperationsAbortedEvent(string errorMessage)
        {
            if (_trackBar.InvokeRequired)
            {
                _trackBar.BeginInvoke(new VcFilmAbortedDelegate(VideoConverterOperationsAbortedEvent), errorMessage);
            }
            else
            {
                using (LogManager.GetTracer(Logger))
                {
                    EnableButtonsForOperations(true, false);
                    if (_videoConverterOperations.WasCancelled)
                    {
                        ShowProgramMessage("Abbruch ohne Operation.", InfoEntry.Info);
                    }
                    else
                    {
                        ShowProgramMessage(_videoConverterOperations.ErrorMessage, InfoEntry.Error);
                    }
                    _sbProgress.Value = 0;
                    FinishConformToMode(true, errorMessage);
                    _videoConverter.ReOpen();
                }
            }
        }

        /// <summary>
        /// Shows the diagnosis dialog; each health and tracing icon in the status bar opens it.
        /// </summary>
        private void ShowDiagnose()
        {
            using (LogManager.GetTracer(Logger))
            {
                var dlg = new DlgDiagnose();
                dlg.ShowDialog();
            }
        }

        private void TsDiagnoseErrorClick(object sender, EventArgs e)
        {
            ShowDiagnose();
        }

        private void TsDiagnoseWarningClick(object sender, EventArgs e)
        {
            ShowDiagnose();
        }

        private void TsDiagnoseClick(object sender, EventArgs e)
        {
            ShowDiagnose();
        }

        private void TsStateOkClick(object sender, EventArgs e)
        {
            ShowDiagnose();
        }

        private void TsStateWarningClick(object sender, EventArgs e)
        {
            ShowDiagnose();
        }

        private void TsStateErrorClick(object sender, EventArgs e)
        {
            ShowDiagnose();
        }

        private void OnToolbarButtonMessageboxClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var dlg = new XMessageBoxManager();
                dlg.ShowDialog();
            }
        }
        /// <summary>
        /// Shows the playback menu under buttonRun, or above it when the menu would reach past the
        /// bottom of the primary screen's working area. With point.Y 1000, a menu height of 70 and
        /// a working height of 1040, 1070 exceeds 1040 and the menu opens at (0, -70).
        /// </summary>
        private void ButtonRunClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                Point point = buttonRun.PointToScreen(new Point(buttonRun.Left, buttonRun.Bottom));
                contextMenuStrip1.Show(buttonRun, (point.Y + contextMenuStrip1.Size.Height) > Screen.PrimaryScreen.WorkingArea.Height ? new Point(0, -contextMenuStrip1.Size.Height) : new Point(0, buttonRun.Height));
            }
        }

        /// <summary>
        /// Starts frame-by-frame playback through _autoClickTimer. The trackbar is disabled so that
        /// TrackBarScrolled ignores mouse releases on it while playing.
        /// </summary>
        private void RunVideo()
        {
            using (LogManager.GetTracer(Logger))
            {
                _autoClickTimer.Enabled = true;
                buttonRun.Visible = false;
                buttonPause.Visible = true;
                buttonPause.Enabled = true;
                _trackBar.Enabled = false;
            }
        }
        /// <summary>
        /// Plays the file in an external player configured per extension as
        /// "Sonderformat_&lt;ext&gt;" under the settings key. For "clip.Mp4" it looks up
        /// "Sonderformat_mp4" and then "Sonderformat_MP4", and starts the first entry that names an
        /// existing file with the quoted video path. Without a match a hint box is shown.
        /// </summary>
        private void AbspielenToolStripMenuItemClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var extension = Path.GetExtension(_currentVideoFileName);
                if (!string.IsNullOrEmpty(extension))
                {
                    extension = extension.Replace(".", "");
                    extension = extension.ToLower();
                    var player = RegistryAccessor.HKCUReadString(MiveniaRegistryKey, "Sonderformat_" + extension);
                    if (!string.IsNullOrEmpty(player) && File.Exists(player))
                    {
                        Process.Start(player, "\"" + _currentVideoFileName + "\"");
                        return;
                    }
                    extension = extension.ToUpper();
                    player = RegistryAccessor.HKCUReadString(MiveniaRegistryKey, "Sonderformat_" + extension);
                    if (!string.IsNullOrEmpty(player) && File.Exists(player))
                    {
                        Process.Start(player, "\"" + _currentVideoFileName + "\"");
                        return;
                    }
                }
                XMessageBox.Show(this, @"Fehler beim Abspielen des Videos: " + Environment.NewLine + @"Für das aktuelle Video wurde noch kein Sonderformat-Player definiert." + Environment.NewLine + Environment.NewLine + @"Bitte korrigieren Sie die Einstellungen und versuchen es erneut.", "mivenia Video", MessageBoxButtons.OK, MessageBoxIcon.Information, false);
            }
        }

        /// <summary>
        /// Fast playback. It confirms the factor from SettingSpeedFactor, reading it again when the
        /// prompt returns Abort, then sets FastPlayFactor on the preview converter and starts the
        /// playback timer.
        /// </summary>
        private void FastPlayToolStripMenuItemClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DialogResult dlgResult;
                int factor;
                do
                {
                    factor = SettingSpeedFactor;
                    dlgResult = XMessageBox.Show(this, @"Der Videofilm wird jetzt schnell abgespielt." + Environment.NewLine + Environment.NewLine + @"Zum Abspielen wird der Faktor " + factor + " verwendet." + Environment.NewLine + Environment.NewLine + @"Sie können den Faktor über mivenia Cockpit  ändern." + Environment.NewLine + Environment.NewLine + @"Möchten Sie mit der Erstellung fortfahren?", "Schneller Vorlauf", MessageBoxButtons.YesNo, MessageBoxIcon.Question, true);
                } while (dlgResult == DialogResult.Abort);

                if (dlgResult != DialogResult.Yes) return;

                _videoConverter.FastPlayFactor = factor;
                RunVideo();
            }
        }

        /// <summary>
        /// Jumps to a percentage of the film chosen in DlgSelectScene. Percent 25 with Maximum 3000
        /// gives Value 750, and CurrentPts becomes 750 / 3000 of the duration divided by
        /// VideoTimeBase. GotoPreviousFrame then decodes and draws the frame from that position.
        /// </summary>
        private void GoToSceneToolStripMenuItemClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var dlg = new DlgSelectScene();
                if (dlg.ShowDialog() != DialogResult.OK) return;

                _trackBar.Value = (int)(dlg.Percent / 100d * _trackBar.Maximum);
                _videoConverter.CurrentPts = (float)(_trackBar.Value / (double)_trackBar.Maximum * _videoConverter.DurationInMicroSeconds / _videoConverter.VideoTimeBase);
                GotoPreviousFrame();
            }
        }

        /// <summary>
        /// Opens the trim menu below the cut button.
        /// </summary>
        private void BtnTrimClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                contextMenuStrip2.Show(_btnTrimLeft, new Point(0, _btnTrimLeft.Height));
            }
        }
        /// <summary>
        /// Which part of the film Trim removes; the trackbar's MoveMode selects it when Schneiden
        /// is clicked.
        /// </summary>
        private enum TrimOperation
        {
            CutStart,
            CutEnd,
            CutStartAndEnd
        }
        /// <summary>
        /// Locks the UI, shows progress and starts Trim on _videoConverterOperations. It passes the
        /// displayed position or, for CutStartAndEnd, the two stored cut points, which are cleared
        /// afterwards.
        /// </summary>
        private void Trim(TrimOperation operation)
        {
            using (LogManager.GetTracer(Logger))
            using (LogManager.GetTracer(Logger))
            {
                ShowProgramMessage(string.Empty, InfoEntry.Info);
                EnableButtonsForOperations(false, true);
                _videoConverterOperations.VideoFile = _currentVideoFileName;

                if (operation == TrimOperation.CutStart)
                {
                    _videoConverterOperations.Trim(_currentPositionInMicroseconds, true, 0);
                }
                if (operation == TrimOperation.CutEnd)
                {
                    _videoConverterOperations.Trim(_currentPositionInMicroseconds, false, 0);
                }
                if (operation == TrimOperation.CutStartAndEnd)
                {
                    _videoConverterOperations.Trim(_startTrimPositionInMicroseconds, false, _endTrimPositionInMicroseconds);
                    _endTrimPositionInMicroseconds = _startTrimPositionInMicroseconds = 0L;
                }
            }
        }

        /// <summary>
        /// Reacts to a moved selection handle according to the MoveMode set by the trim menu: 2
        /// cuts the start, 3 the end, 4 both. The bar's Value snaps to the moved handle. In mode 4
        /// each side stores _currentPositionInMicroseconds, and Schneiden is enabled only once both
        /// cut points are non-zero.
        /// </summary>
        private void TrackBarSelectionChanged(bool minimumWasChanged)
        {
            switch (_trackBar.MoveMode)
            {
                case 2:
                    _trackBar.Value = _trackBar.SelectedMinimum;
                    schneidenToolStripMenuItem.Enabled = true;
                    ShowProgramMessage("Bitte auf Schneiden klicken", InfoEntry.Info);
                    break;
                case 3:
                    _trackBar.Value = _trackBar.SelectedMaximum;
                    schneidenToolStripMenuItem.Enabled = true;
                    ShowProgramMessage("Bitte auf Schneiden klicken", InfoEntry.Info);
                    break;
                case 4:
                    if (minimumWasChanged)
                    {
                        _trackBar.Value = _trackBar.SelectedMinimum;
                        _startTrimPositionInMicroseconds = _currentPositionInMicroseconds;
                        if (_endTrimPositionInMicroseconds == 0)
                        {
                            ShowProgramMessage("Bitte noch hinten kürzen", InfoEntry.Info);
                        }
                    }
                    else
                    {
                        _trackBar.Value = _trackBar.SelectedMaximum;
                        _endTrimPositionInMicroseconds = _currentPositionInMicroseconds;
                        if (_startTrimPositionInMicroseconds == 0)
                        {
                            ShowProgramMessage("Bitte noch vorne kürzen", InfoEntry.Info);
                        }
                    }
                    if (_startTrimPositionInMicroseconds != 0 && _endTrimPositionInMicroseconds != 0)
                    {
                        schneidenToolStripMenuItem.Enabled = true;
                        ShowProgramMessage("Bitte auf Schneiden klicken", InfoEntry.Info);
                    }
                    break;
            }
        }

        /// <summary>
        /// Trim menu entry for the start. Like the entries for the end and for both, it clears any
        /// earlier selection, sets its MoveMode and enables only Abbrechen until a handle is moved.
        /// </summary>
        private void AnfangAbschneidenToolStripMenuItemClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ResetCutOperations();
                _trackBar.MoveMode = 2;
                abbrechenToolStripMenuItem.Enabled = true;
                schneidenToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// Same as the start entry, with MoveMode 3.
        /// </summary>
        private void EndeAbschneidenToolStripMenuItemClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ResetCutOperations();
                _trackBar.MoveMode = 3;
                abbrechenToolStripMenuItem.Enabled = true;
                schneidenToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// Same as the start entry, with MoveMode 4, where both handles must be set.
        /// </summary>
        private void AnfangUndEndeAbschneidenToolStripMenuItemClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ResetCutOperations();
                _trackBar.MoveMode = 4;
                abbrechenToolStripMenuItem.Enabled = true;
                schneidenToolStripMenuItem.Enabled = false;
            }
        }
        /// <summary>
        /// Carries out the prepared cut after checks and a confirmation. Mode 2 needs a position
        /// after FirstFrame, mode 3 a position before the end, and mode 4 both cut points strictly
        /// inside the film; a failed check only logs an error. Answering No returns before the
        /// reset below, which keeps the selection for another try.
        /// </summary>
        private void SchneidenToolStripMenuItemClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                switch (_trackBar.MoveMode)
                {
                    case 1:
                        Logger.Error("Falscher Zustand Trackbar beim Schneiden");
                        break;
                    case 2:
                        if (_currentPositionInMicroseconds <= _videoConverter.FirstFrame)
                        {
                            Logger.Error("Position zum Schneiden ist zu klein");
                        }
                        else
                        {
                            if (XMessageBox.Show(this, @"Der Videofilm wird nun an der aktuellen Position vorne abgeschnitten." + Environment.NewLine + @"Der hintere Teil wird behalten, der vordere rot markierte Teil verworfen." + Environment.NewLine + Environment.NewLine + @"Möchten Sie mit dem Beschneiden fortfahren?", "Videofilm beschneiden", MessageBoxButtons.YesNo, MessageBoxIcon.Question, true) != DialogResult.Yes)
                            {
                                return;
                            }
                            Trim(TrimOperation.CutStart);
                        }
                        break;
                    case 3:
                        if (_currentPositionInMicroseconds >= _videoConverter.DurationInMicroSeconds)
                        {
                            Logger.Error("Position zum Schneiden ist zu groß");
                        }
                        else
                        {
                            if (XMessageBox.Show(this, @"Der Videofilm wird nun an der aktuellen Position hinten abgeschnitten." + Environment.NewLine + @"Der vordere Teil wird behalten, der hintere rot markierte Teil verworfen." + Environment.NewLine + Environment.NewLine + @"Möchten Sie mit dem Beschneiden fortfahren?", "Videofilm beschneiden", MessageBoxButtons.YesNo, MessageBoxIcon.Question, true) != DialogResult.Yes)
                            {
                                return;
                            }
                            Trim(TrimOperation.CutEnd);
                        }
                        break;
                    case 4:
                        if (_endTrimPositionInMicroseconds >= _videoConverter.DurationInMicroSeconds || _startTrimPositionInMicroseconds <= _videoConverter.FirstFrame)
                        {
                            Logger.Error("Position zum Schneiden ist zu groß oder zu kleín");
                        }
                        else
                        {
                            if (XMessageBox.Show(this, @"Der Videofilm wird nun an den beiden aktuellen Positionen abgeschnitten." + Environment.NewLine + @"Der mittlere Teil wird behalten, der vordere und hintere rot markierte Teil verworfen." + Environment.NewLine + Environment.NewLine + @"Möchten Sie mit dem Beschneiden fortfahren?", "Videofilm beschneiden", MessageBoxButtons.YesNo, MessageBoxIcon.Question, true) != DialogResult.Yes)
                            {
                                return;
                            }
                            Trim(TrimOperation.CutStartAndEnd);
                        }
                        break;
                }
                // Reached after a cut has started or a check has failed; returns the bar to
                // MoveMode 1.
                ResetCutOperations();
            }
        }
        private void AbbrechenToolStripMenuItemClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ResetCutOperations();
            }
        }

        /// <summary>
        /// Returns the slider to normal behaviour: MoveMode 1, selection cleared, cut menu items
        /// disabled and stored cut points set to zero.
        /// </summary>
        private void ResetCutOperations()
        {
            using (LogManager.GetTracer(Logger))
            {
                _trackBar.MoveMode = 1;
                _trackBar.ResetSelection();
                abbrechenToolStripMenuItem.Enabled = false;
                schneidenToolStripMenuItem.Enabled = false;
                _endTrimPositionInMicroseconds = _startTrimPositionInMicroseconds = 0L;
            }
        }

        /// <summary>
        /// Asks before cancelling the running operation. No UI state changes here; unlocking is
        /// left to the converter event handlers.
        /// </summary>
        private void TsCancelThreadClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (XMessageBox.Show(this, @"Hiermit können Sie die laufende Verarbeitung abbrechen." + Environment.NewLine + Environment.NewLine + @"Bisher erstellte Ergebnisse werden damit verworfen." + Environment.NewLine + @"Möchten Sie die aktuelle Verabeitung abbrechen?", "Verarbeitung abbrechen", MessageBoxButtons.YesNo, MessageBoxIcon.Question, true) == DialogResult.Yes)
                {
                    _videoConverterOperations.CancelRunningThread();
                }
            }
        }

        /// <summary>
        /// Opens the settings dialog. The Setting properties read the registry on each access, so
        /// later operations pick up any changes.
        /// </summary>
        private void btnProperties_Click(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var dlg = new DlgProperties();
                dlg.ShowDialog();
            }
        }
        /// <summary>
        /// Disposes the components container, which owns the playback timer and the two context
        /// menus.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires their click handlers. The trackbar starts
        /// with Maximum 100 until SetupTrackBar replaces it with the frame count, and the playback
        /// timer ticks every 5 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgVideoconverterMain));
            this.labelCurrentTime = new System.Windows.Forms.Label();
            this._statusBar = new System.Windows.Forms.StatusStrip();
            this.tsStateError = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsStateWarning = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsStateOK = new System.Windows.Forms.ToolStripStatusLabel();
            this._sbFilm = new System.Windows.Forms.ToolStripStatusLabel();
            this._sbSpacer = new System.Windows.Forms.ToolStripStatusLabel();
            this._sbProgress = new System.Windows.Forms.ToolStripProgressBar();
            this._tsCancelThread = new System.Windows.Forms.ToolStripStatusLabel();
            this._sbMode = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsSpacer2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsNetworkConnected = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsNetworkDisconnected = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsDiagnoseError = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsDiagnoseWarning = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsDiagnose = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolbarButtonMessagebox = new System.Windows.Forms.ToolStripStatusLabel();
            this._autoClickTimer = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.abspielenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.schnelldurchlaufToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.geheZuSceneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.anfangAbschneidenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.endeAbschneidenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.anfangUndEndeAbschneidenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.schneidenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.abbrechenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._trackBar = new SelectionRangeSlider();
            this.btnProperties = new System.Windows.Forms.Button();
            this._btnExplode = new System.Windows.Forms.Button();
            this.buttonRun = new System.Windows.Forms.Button();
            this.btnAbout = new System.Windows.Forms.Button();
            this.btnInfo = new System.Windows.Forms.Button();
            this._btnRotateRight = new System.Windows.Forms.Button();
            this._btnRotateLeft = new System.Windows.Forms.Button();
            this._btnTrimLeft = new System.Windows.Forms.Button();
            this._btnSplit = new System.Windows.Forms.Button();
            this.buttonLastFrame = new System.Windows.Forms.Button();
            this.buttonFirstFrame = new System.Windows.Forms.Button();
            this.buttonPreviousFrame = new System.Windows.Forms.Button();
            this._btnSaveImage = new System.Windows.Forms.Button();
            this.buttonNextFrame = new System.Windows.Forms.Button();
            this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
            this.buttonPause = new System.Windows.Forms.Button();
            this._statusBar.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // labelCurrentTime
            // 
            this.labelCurrentTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCurrentTime.AutoSize = true;
            this.labelCurrentTime.Location = new System.Drawing.Point(12, 308);
            this.labelCurrentTime.Name = "labelCurrentTime";
            this.labelCurrentTime.Size = new System.Drawing.Size(70, 13);
            this.labelCurrentTime.TabIndex = 12;
            this.labelCurrentTime.Text = "00:00:00:000";
            // 
            // _statusBar
            // 
            this._statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsStateError,
            this.tsStateWarning,
            this.tsStateOK,
            this._sbFilm,
            this._sbSpacer,
            this._sbProgress,
            this._tsCancelThread,
            this._sbMode,
            this.tsSpacer2,
            this.tsNetworkConnected,
            this.tsNetworkDisconnected,
            this.tsDiagnoseError,
            this.tsDiagnoseWarning,
            this.tsDiagnose,
            this.toolbarButtonMessagebox});
            this._statusBar.Location = new System.Drawing.Point(0, 334);
            this._statusBar.Name = "_statusBar";
            this._statusBar.Size = new System.Drawing.Size(493, 22);
            this._statusBar.TabIndex = 46;
            this._statusBar.Text = "statusStrip1";
            // 
            // tsStateError
            // 
            this.tsStateError.Image = global::com.mivenia.video.Properties.Resources.Ampelrot;
            this.tsStateError.Name = "tsStateError";
            this.tsStateError.Size = new System.Drawing.Size(16, 17);
            this.tsStateError.ToolTipText = "Es gibt Fehler";
            this.tsStateError.Click += new System.EventHandler(this.TsStateErrorClick);
            // 
            // tsStateWarning
            // 
            this.tsStateWarning.Image = global::com.mivenia.video.Properties.Resources.Ampelgelb;
            this.tsStateWarning.Name = "tsStateWarning";
            this.tsStateWarning.Size = new System.Drawing.Size(16, 17);
            this.tsStateWarning.ToolTipText = "Es gibt Warnungen";
            this.tsStateWarning.Click += new System.EventHandler(this.TsStateWarningClick);
            // 
            // tsStateOK
            // 
            this.tsStateOK.Image = global::com.mivenia.video.Properties.Resources.Ampelgruen;
            this.tsStateOK.Name = "tsStateOK";
            this.tsStateOK.Size = new System.Drawing.Size(16, 17);
            this.tsStateOK.ToolTipText = "Keine Fehler und Warnungen";
            this.tsStateOK.Click += new System.EventHandler(this.TsStateOkClick);
            // 
            // _sbFilm
            // 
            this._sbFilm.Name = "_sbFilm";
            this._sbFilm.Size = new System.Drawing.Size(0, 17);
            // 
            // _sbSpacer
            // 
            this._sbSpacer.Name = "_sbSpacer";
            this._sbSpacer.Size = new System.Drawing.Size(73, 17);
            this._sbSpacer.Spring = true;
            // 
            // _sbProgress
            // 
            this._sbProgress.Name = "_sbProgress";
            this._sbProgress.Size = new System.Drawing.Size(100, 16);
            // 
            // _tsCancelThread
            // 
            this._tsCancelThread.Image = global::com.mivenia.video.Properties.Resources.cancel;
            this._tsCancelThread.Name = "_tsCancelThread";
            this._tsCancelThread.Size = new System.Drawing.Size(16, 17);
            this._tsCancelThread.ToolTipText = "Aktuelle Verarbeitung abbrechen";
            this._tsCancelThread.Click += new System.EventHandler(this.TsCancelThreadClick);
            // 
            // _sbMode
            // 
            this._sbMode.AutoToolTip = true;
            this._sbMode.Name = "_sbMode";
            this._sbMode.Size = new System.Drawing.Size(38, 17);
            this._sbMode.Text = "Mode";
            // 
            // tsSpacer2
            // 
            this.tsSpacer2.Name = "tsSpacer2";
            this.tsSpacer2.Size = new System.Drawing.Size(73, 17);
            this.tsSpacer2.Spring = true;
            this.tsSpacer2.Text = " ";
            // 
            // tsNetworkConnected
            // 
            this.tsNetworkConnected.Image = global::com.mivenia.video.Properties.Resources.Connected;
            this.tsNetworkConnected.Name = "tsNetworkConnected";
            this.tsNetworkConnected.Size = new System.Drawing.Size(16, 17);
            this.tsNetworkConnected.ToolTipText = "Es besteht eine Verbindung zum Internet";
            // 
            // tsNetworkDisconnected
            // 
            this.tsNetworkDisconnected.Image = global::com.mivenia.video.Properties.Resources.disconnected;
            this.tsNetworkDisconnected.Name = "tsNetworkDisconnected";
            this.tsNetworkDisconnected.Size = new System.Drawing.Size(16, 17);
            this.tsNetworkDisconnected.ToolTipText = "Es besteht keine Verbindung zum Internet";
            // 
            // tsDiagnoseError
            // 
            this.tsDiagnoseError.Image = global::com.mivenia.video.Properties.Resources.TracingError;
            this.tsDiagnoseError.Name = "tsDiagnoseError";
            this.tsDiagnoseError.Size = new System.Drawing.Size(16, 17);
            this.tsDiagnoseError.ToolTipText = "Die Diagnosedatei ist zu groß";
            this.tsDiagnoseError.Click += new System.EventHandler(this.TsDiagnoseErrorClick);
            // 
            // tsDiagnoseWarning
            // 
            this.tsDiagnoseWarning.Image = global::com.mivenia.video.Properties.Resources.TracingWarning;
            this.tsDiagnoseWarning.Name = "tsDiagnoseWarning";
            this.tsDiagnoseWarning.Size = new System.Drawing.Size(16, 17);
            this.tsDiagnoseWarning.ToolTipText = "Die Diagnosedatei ist groß";
            this.tsDiagnoseWarning.Click += new System.EventHandler(this.TsDiagnoseWarningClick);
            // 
            // tsDiagnose
            // 
            this.tsDiagnose.Image = global::com.mivenia.video.Properties.Resources.Tracing;
            this.tsDiagnose.Name = "tsDiagnose";
            this.tsDiagnose.Size = new System.Drawing.Size(16, 17);
            this.tsDiagnose.ToolTipText = "Der Programmlauf wird protokolliert";
            this.tsDiagnose.Click += new System.EventHandler(this.TsDiagnoseClick);
            // 
            // toolbarButtonMessagebox
            // 
            this.toolbarButtonMessagebox.Image = global::com.mivenia.video.Properties.Resources.Dialogs;
            this.toolbarButtonMessagebox.Name = "toolbarButtonMessagebox";
            this.toolbarButtonMessagebox.Size = new System.Drawing.Size(16, 17);
            this.toolbarButtonMessagebox.Click += new System.EventHandler(this.OnToolbarButtonMessageboxClick);
            // 
            // _autoClickTimer
            // 
            this._autoClickTimer.Interval = 5;
            this._autoClickTimer.Tick += new System.EventHandler(this.AutoClickTimerTick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.abspielenToolStripMenuItem,
            this.schnelldurchlaufToolStripMenuItem,
            this.geheZuSceneToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(173, 70);
            // 
            // abspielenToolStripMenuItem
            // 
            this.abspielenToolStripMenuItem.Image = global::com.mivenia.video.Properties.Resources.FormRunHS;
            this.abspielenToolStripMenuItem.Name = "abspielenToolStripMenuItem";
            this.abspielenToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.abspielenToolStripMenuItem.Text = "Abspielen";
            this.abspielenToolStripMenuItem.Click += new System.EventHandler(this.AbspielenToolStripMenuItemClick);
            // 
            // schnelldurchlaufToolStripMenuItem
            // 
            this.schnelldurchlaufToolStripMenuItem.Image = global::com.mivenia.video.Properties.Resources.RunFast;
            this.schnelldurchlaufToolStripMenuItem.Name = "schnelldurchlaufToolStripMenuItem";
            this.schnelldurchlaufToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.schnelldurchlaufToolStripMenuItem.Text = "Schnelldurchlauf...";
            this.schnelldurchlaufToolStripMenuItem.Click += new System.EventHandler(this.FastPlayToolStripMenuItemClick);
            // 
            // geheZuSceneToolStripMenuItem
            // 
            this.geheZuSceneToolStripMenuItem.Image = global::com.mivenia.video.Properties.Resources.GotoScene;
            this.geheZuSceneToolStripMenuItem.Name = "geheZuSceneToolStripMenuItem";
            this.geheZuSceneToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.geheZuSceneToolStripMenuItem.Text = "Gehe zu Scene...";
            this.geheZuSceneToolStripMenuItem.Click += new System.EventHandler(this.GoToSceneToolStripMenuItemClick);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.anfangAbschneidenToolStripMenuItem,
            this.endeAbschneidenToolStripMenuItem,
            this.anfangUndEndeAbschneidenToolStripMenuItem,
            this.schneidenToolStripMenuItem,
            this.abbrechenToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(218, 114);
            // 
            // anfangAbschneidenToolStripMenuItem
            // 
            this.anfangAbschneidenToolStripMenuItem.Image = global::com.mivenia.video.Properties.Resources.CutFront;
            this.anfangAbschneidenToolStripMenuItem.Name = "anfangAbschneidenToolStripMenuItem";
            this.anfangAbschneidenToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.anfangAbschneidenToolStripMenuItem.Text = "Anfang festlegen";
            this.anfangAbschneidenToolStripMenuItem.Click += new System.EventHandler(this.AnfangAbschneidenToolStripMenuItemClick);
            // 
            // endeAbschneidenToolStripMenuItem
            // 
            this.endeAbschneidenToolStripMenuItem.Image = global::com.mivenia.video.Properties.Resources.CutBack;
            this.endeAbschneidenToolStripMenuItem.Name = "endeAbschneidenToolStripMenuItem";
            this.endeAbschneidenToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.endeAbschneidenToolStripMenuItem.Text = "Ende festlegen";
            this.endeAbschneidenToolStripMenuItem.Click += new System.EventHandler(this.EndeAbschneidenToolStripMenuItemClick);
            // 
            // anfangUndEndeAbschneidenToolStripMenuItem
            // 
            this.anfangUndEndeAbschneidenToolStripMenuItem.Image = global::com.mivenia.video.Properties.Resources.CutFrontBack;
            this.anfangUndEndeAbschneidenToolStripMenuItem.Name = "anfangUndEndeAbschneidenToolStripMenuItem";
            this.anfangUndEndeAbschneidenToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.anfangUndEndeAbschneidenToolStripMenuItem.Text = "Anfang und Ende festlegen";
            this.anfangUndEndeAbschneidenToolStripMenuItem.Click += new System.EventHandler(this.AnfangUndEndeAbschneidenToolStripMenuItemClick);
            // 
            // schneidenToolStripMenuItem
            // 
            this.schneidenToolStripMenuItem.Enabled = false;
            this.schneidenToolStripMenuItem.Image = global::com.mivenia.video.Properties.Resources.Cut;
            this.schneidenToolStripMenuItem.Name = "schneidenToolStripMenuItem";
            this.schneidenToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.schneidenToolStripMenuItem.Text = "Schneiden";
            this.schneidenToolStripMenuItem.Click += new System.EventHandler(this.SchneidenToolStripMenuItemClick);
            // 
            // abbrechenToolStripMenuItem
            // 
            this.abbrechenToolStripMenuItem.Enabled = false;
            this.abbrechenToolStripMenuItem.Image = global::com.mivenia.video.Properties.Resources.cancel;
            this.abbrechenToolStripMenuItem.Name = "abbrechenToolStripMenuItem";
            this.abbrechenToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.abbrechenToolStripMenuItem.Text = "Abbrechen";
            this.abbrechenToolStripMenuItem.Click += new System.EventHandler(this.AbbrechenToolStripMenuItemClick);
            // 
            // _trackBar
            // 
            this._trackBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._trackBar.Location = new System.Drawing.Point(88, 305);
            this._trackBar.Maximum = 100;
            this._trackBar.Minimum = 0;
            this._trackBar.MoveMode = 1;
            this._trackBar.Name = "_trackBar";
            this._trackBar.SelectedMaximum = 100;
            this._trackBar.SelectedMinimum = 0;
            this._trackBar.Size = new System.Drawing.Size(276, 18);
            this._trackBar.TabIndex = 11;
            this._trackBar.Value = 0;
            // 
            // btnProperties
            // 
            this.btnProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnProperties.FlatAppearance.BorderSize = 0;
            this.btnProperties.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProperties.Image = global::com.mivenia.video.Properties.Resources.Properties;
            this.btnProperties.Location = new System.Drawing.Point(455, 3);
            this.btnProperties.Name = "btnProperties";
            this.btnProperties.Size = new System.Drawing.Size(22, 22);
            this.btnProperties.TabIndex = 51;
            this.btnProperties.TabStop = false;
            this.btnProperties.UseVisualStyleBackColor = true;
            this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
            // 
            // _btnExplode
            // 
            this._btnExplode.FlatAppearance.BorderSize = 0;
            this._btnExplode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnExplode.Image = global::com.mivenia.video.Properties.Resources.Explde;
            this._btnExplode.Location = new System.Drawing.Point(160, 3);
            this._btnExplode.Name = "_btnExplode";
            this._btnExplode.Size = new System.Drawing.Size(22, 22);
            this._btnExplode.TabIndex = 50;
            this._btnExplode.TabStop = false;
            this._btnExplode.UseVisualStyleBackColor = true;
            this._btnExplode.Click += new System.EventHandler(this.BtnExplodeClick);
            // 
            // buttonRun
            // 
            this.buttonRun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRun.Enabled = false;
            this.buttonRun.FlatAppearance.BorderSize = 0;
            this.buttonRun.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRun.Image = global::com.mivenia.video.Properties.Resources.FormRunHS;
            this.buttonRun.Location = new System.Drawing.Point(414, 303);
            this.buttonRun.Name = "buttonRun";
            this.buttonRun.Size = new System.Drawing.Size(22, 22);
            this.buttonRun.TabIndex = 47;
            this.buttonRun.TabStop = false;
            this.buttonRun.UseVisualStyleBackColor = true;
            this.buttonRun.Click += new System.EventHandler(this.ButtonRunClick);
            // 
            // btnAbout
            // 
            this.btnAbout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAbout.FlatAppearance.BorderSize = 0;
            this.btnAbout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAbout.Image = global::com.mivenia.video.Properties.Resources.Help;
            this.btnAbout.Location = new System.Drawing.Point(429, 3);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(22, 22);
            this.btnAbout.TabIndex = 45;
            this.btnAbout.TabStop = false;
            this.btnAbout.UseVisualStyleBackColor = true;
            this.btnAbout.Click += new System.EventHandler(this.BtnAboutClick);
            // 
            // btnInfo
            // 
            this.btnInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInfo.FlatAppearance.BorderSize = 0;
            this.btnInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInfo.Image = global::com.mivenia.video.Properties.Resources.info;
            this.btnInfo.Location = new System.Drawing.Point(401, 3);
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Size = new System.Drawing.Size(22, 22);
            this.btnInfo.TabIndex = 44;
            this.btnInfo.TabStop = false;
            this.btnInfo.UseVisualStyleBackColor = true;
            this.btnInfo.Click += new System.EventHandler(this.BtnInfoClick);
            // 
            // _btnRotateRight
            // 
            this._btnRotateRight.FlatAppearance.BorderSize = 0;
            this._btnRotateRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnRotateRight.Image = ((System.Drawing.Image)(resources.GetObject("_btnRotateRight.Image")));
            this._btnRotateRight.Location = new System.Drawing.Point(132, 3);
            this._btnRotateRight.Name = "_btnRotateRight";
            this._btnRotateRight.Size = new System.Drawing.Size(22, 22);
            this._btnRotateRight.TabIndex = 39;
            this._btnRotateRight.TabStop = false;
            this._btnRotateRight.UseVisualStyleBackColor = true;
            this._btnRotateRight.Click += new System.EventHandler(this.BtnRotateRightClick);
            // 
            // _btnRotateLeft
            // 
            this._btnRotateLeft.FlatAppearance.BorderSize = 0;
            this._btnRotateLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnRotateLeft.Image = ((System.Drawing.Image)(resources.GetObject("_btnRotateLeft.Image")));
            this._btnRotateLeft.Location = new System.Drawing.Point(102, 3);
            this._btnRotateLeft.Name = "_btnRotateLeft";
            this._btnRotateLeft.Size = new System.Drawing.Size(22, 22);
            this._btnRotateLeft.TabIndex = 38;
            this._btnRotateLeft.TabStop = false;
            this._btnRotateLeft.UseVisualStyleBackColor = true;
            this._btnRotateLeft.Click += new System.EventHandler(this.BtnRotateLeftClick);
            // 
            // _btnTrimLeft
            // 
            this._btnTrimLeft.FlatAppearance.BorderSize = 0;
            this._btnTrimLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnTrimLeft.Image = global::com.mivenia.video.Properties.Resources.Cut;
            this._btnTrimLeft.Location = new System.Drawing.Point(42, 3);
            this._btnTrimLeft.Name = "_btnTrimLeft";
            this._btnTrimLeft.Size = new System.Drawing.Size(22, 22);
            this._btnTrimLeft.TabIndex = 37;
            this._btnTrimLeft.TabStop = false;
            this._btnTrimLeft.UseVisualStyleBackColor = true;
            this._btnTrimLeft.Click += new System.EventHandler(this.BtnTrimClick);
            // 
            // _btnSplit
            // 
            this._btnSplit.FlatAppearance.BorderSize = 0;
            this._btnSplit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSplit.Image = global::com.mivenia.video.Properties.Resources.Split;
            this._btnSplit.Location = new System.Drawing.Point(72, 3);
            this._btnSplit.Name = "_btnSplit";
            this._btnSplit.Size = new System.Drawing.Size(22, 22);
            this._btnSplit.TabIndex = 36;
            this._btnSplit.TabStop = false;
            this._btnSplit.UseVisualStyleBackColor = true;
            this._btnSplit.Click += new System.EventHandler(this.ButtonSplitClick);
            // 
            // buttonLastFrame
            // 
            this.buttonLastFrame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLastFrame.Enabled = false;
            this.buttonLastFrame.FlatAppearance.BorderSize = 0;
            this.buttonLastFrame.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonLastFrame.Image = global::com.mivenia.video.Properties.Resources.MoveLast;
            this.buttonLastFrame.Location = new System.Drawing.Point(455, 303);
            this.buttonLastFrame.Name = "buttonLastFrame";
            this.buttonLastFrame.Size = new System.Drawing.Size(22, 22);
            this.buttonLastFrame.TabIndex = 17;
            this.buttonLastFrame.TabStop = false;
            this.buttonLastFrame.UseVisualStyleBackColor = true;
            this.buttonLastFrame.Click += new System.EventHandler(this.ButtonLastFrameClick);
            // 
            // buttonFirstFrame
            // 
            this.buttonFirstFrame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonFirstFrame.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonFirstFrame.Enabled = false;
            this.buttonFirstFrame.FlatAppearance.BorderSize = 0;
            this.buttonFirstFrame.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonFirstFrame.Image = global::com.mivenia.video.Properties.Resources.MoveFirst;
            this.buttonFirstFrame.Location = new System.Drawing.Point(370, 303);
            this.buttonFirstFrame.Name = "buttonFirstFrame";
            this.buttonFirstFrame.Size = new System.Drawing.Size(22, 22);
            this.buttonFirstFrame.TabIndex = 16;
            this.buttonFirstFrame.TabStop = false;
            this.buttonFirstFrame.UseVisualStyleBackColor = true;
            this.buttonFirstFrame.Click += new System.EventHandler(this.ButtonFirstFrameClick);
            // 
            // buttonPreviousFrame
            // 
            this.buttonPreviousFrame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPreviousFrame.Enabled = false;
            this.buttonPreviousFrame.FlatAppearance.BorderSize = 0;
            this.buttonPreviousFrame.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPreviousFrame.Image = global::com.mivenia.video.Properties.Resources.MovePrevious;
            this.buttonPreviousFrame.Location = new System.Drawing.Point(392, 303);
            this.buttonPreviousFrame.Name = "buttonPreviousFrame";
            this.buttonPreviousFrame.Size = new System.Drawing.Size(22, 22);
            this.buttonPreviousFrame.TabIndex = 15;
            this.buttonPreviousFrame.TabStop = false;
            this.buttonPreviousFrame.UseVisualStyleBackColor = true;
            this.buttonPreviousFrame.Click += new System.EventHandler(this.ButtonPreviousFrameClick);
            // 
            // _btnSaveImage
            // 
            this._btnSaveImage.Enabled = false;
            this._btnSaveImage.FlatAppearance.BorderSize = 0;
            this._btnSaveImage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSaveImage.Image = global::com.mivenia.video.Properties.Resources.Thumbnail;
            this._btnSaveImage.Location = new System.Drawing.Point(12, 3);
            this._btnSaveImage.Name = "_btnSaveImage";
            this._btnSaveImage.Size = new System.Drawing.Size(22, 22);
            this._btnSaveImage.TabIndex = 11;
            this._btnSaveImage.UseVisualStyleBackColor = true;
            this._btnSaveImage.Click += new System.EventHandler(this.BtnSaveClick);
            // 
            // buttonNextFrame
            // 
            this.buttonNextFrame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNextFrame.Enabled = false;
            this.buttonNextFrame.FlatAppearance.BorderSize = 0;
            this.buttonNextFrame.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonNextFrame.Image = global::com.mivenia.video.Properties.Resources.MoveNext;
            this.buttonNextFrame.Location = new System.Drawing.Point(433, 303);
            this.buttonNextFrame.Name = "buttonNextFrame";
            this.buttonNextFrame.Size = new System.Drawing.Size(22, 22);
            this.buttonNextFrame.TabIndex = 6;
            this.buttonNextFrame.TabStop = false;
            this.buttonNextFrame.UseVisualStyleBackColor = true;
            this.buttonNextFrame.Click += new System.EventHandler(this.ButtonNextFrameClick);
            // 
            // pictureBoxPreview
            // 
            this.pictureBoxPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxPreview.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxPreview.Location = new System.Drawing.Point(12, 31);
            this.pictureBoxPreview.Name = "pictureBoxPreview";
            this.pictureBoxPreview.Size = new System.Drawing.Size(467, 260);
            this.pictureBoxPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxPreview.TabIndex = 0;
            this.pictureBoxPreview.TabStop = false;
            // 
            // buttonPause
            // 
            this.buttonPause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPause.Enabled = false;
            this.buttonPause.FlatAppearance.BorderSize = 0;
            this.buttonPause.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPause.Image = global::com.mivenia.video.Properties.Resources.PauseHS;
            this.buttonPause.Location = new System.Drawing.Point(416, 303);
            this.buttonPause.Name = "buttonPause";
            this.buttonPause.Size = new System.Drawing.Size(22, 22);
            this.buttonPause.TabIndex = 48;
            this.buttonPause.TabStop = false;
            this.buttonPause.UseVisualStyleBackColor = true;
            this.buttonPause.Visible = false;
            this.buttonPause.Click += new System.EventHandler(this.ButtonPauseClick);
            // 
            // DlgVideoconverterMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(493, 356);
            this.Controls.Add(this.btnProperties);
            this.Controls.Add(this._btnExplode);
            this.Controls.Add(this.buttonRun);
            this.Controls.Add(this._statusBar);
            this.Controls.Add(this.btnAbout);
            this.Controls.Add(this.btnInfo);
            this.Controls.Add(this._btnRotateRight);
            this.Controls.Add(this._btnRotateLeft);
            this.Controls.Add(this._btnTrimLeft);
            this.Controls.Add(this._btnSplit);
            this.Controls.Add(this.buttonLastFrame);
            this.Controls.Add(this.buttonFirstFrame);
            this.Controls.Add(this.buttonPreviousFrame);
            this.Controls.Add(this._btnSaveImage);
            this.Controls.Add(this.buttonNextFrame);
            this.Controls.Add(this.labelCurrentTime);
            this.Controls.Add(this.pictureBoxPreview);
            this.Controls.Add(this._trackBar);
            this.Controls.Add(this.buttonPause);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(390, 238);
            this.Name = "DlgVideoconverterMain";
            this.Text = "elbeLio";
            this._statusBar.ResumeLayout(false);
            this._statusBar.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonNextFrame;
        private System.Windows.Forms.PictureBox pictureBoxPreview;
        private System.Windows.Forms.Button _btnSaveImage;
        private System.Windows.Forms.Label labelCurrentTime;
        /// <summary>
        /// Range slider with a value, a selectable minimum and maximum, and a MoveMode. The trim
        /// code sets MoveMode to 1 through 4 and reads SelectedMinimum and SelectedMaximum.
        /// </summary>
        private SelectionRangeSlider _trackBar;
        private System.Windows.Forms.Button buttonPreviousFrame;
        private System.Windows.Forms.Button buttonFirstFrame;
        private System.Windows.Forms.Button buttonLastFrame;
        private System.Windows.Forms.Button _btnSplit;
        private System.Windows.Forms.Button _btnTrimLeft;
        private System.Windows.Forms.Button _btnRotateLeft;
        private System.Windows.Forms.Button _btnRotateRight;
        private System.Windows.Forms.Button btnInfo;
        private System.Windows.Forms.Button btnAbout;
        private System.Windows.Forms.StatusStrip _statusBar;
        private System.Windows.Forms.ToolStripStatusLabel _sbMode;
        private System.Windows.Forms.ToolStripStatusLabel _sbFilm;
        private System.Windows.Forms.ToolStripStatusLabel _sbSpacer;
        private System.Windows.Forms.ToolStripProgressBar _sbProgress;
        private System.Windows.Forms.ToolStripStatusLabel tsNetworkConnected;
        private System.Windows.Forms.ToolStripStatusLabel tsNetworkDisconnected;
        private System.Windows.Forms.ToolStripStatusLabel tsDiagnoseError;
        private System.Windows.Forms.ToolStripStatusLabel tsDiagnoseWarning;
        private System.Windows.Forms.ToolStripStatusLabel tsDiagnose;
        private System.Windows.Forms.ToolStripStatusLabel tsSpacer2;
        private System.Windows.Forms.ToolStripStatusLabel tsStateOK;
        private System.Windows.Forms.ToolStripStatusLabel tsStateWarning;
        private System.Windows.Forms.ToolStripStatusLabel tsStateError;
        /// <summary>
        /// Drives playback; each tick calls AutoClickTimerTick.
        /// </summary>
        private System.Windows.Forms.Timer _autoClickTimer;
        private System.Windows.Forms.Button buttonRun;
        private System.Windows.Forms.Button buttonPause;
        private System.Windows.Forms.ToolStripStatusLabel toolbarButtonMessagebox;
        private System.Windows.Forms.Button _btnExplode;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem abspielenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem schnelldurchlaufToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem geheZuSceneToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem anfangAbschneidenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem endeAbschneidenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem anfangUndEndeAbschneidenToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel _tsCancelThread;
        private System.Windows.Forms.ToolStripMenuItem schneidenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem abbrechenToolStripMenuItem;
        private System.Windows.Forms.Button btnProperties;
    }
}

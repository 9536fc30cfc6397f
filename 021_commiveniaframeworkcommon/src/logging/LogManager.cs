/*
 * Sets up log4net in code with four file appenders under a per-application temp folder. It keeps
 * running counts of messages reported through AddInfo, AddWarning and AddError, and uses static
 * events to tell listeners about count changes, new messages, and the trace flag together with log
 * file size alarms. The static constructor builds the debug, info, warning and error appenders
 * before any member is used, and the Clear methods close, delete and rebuild one of them.
 * Per-logger levels are kept in a name|level text file beside the logs, loaded by ReadLogSettings
 * and saved by StoreLogSettings. ReadLogSettings must run before registry-backed tracing works,
 * because only it sets the flag that lets IsTraceEnabled and MiveniaTraceFile touch the registry.
 */
using System;
using System.IO;
using System.Collections.Generic;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Filter;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using Microsoft.Win32;

namespace com.mivenia.framework.common.logging {

    public static class LogManager {

        /// <summary>
        /// Size thresholds in bytes for CheckSize; a file must be strictly larger to raise a flag,
        /// so exactly 5,000,000 bytes gives no warning.
        /// </summary>
        public const long LogFileSizeForWarning = 5000000;
        public const long LogFileSizeForError = 100000000;

        public delegate void HealthChangedEvent(int countInformations, int countWarnings, int countErrors);
        public delegate void LoggingMessageEvent(string message);
        public delegate void TraceEnabledChangedEvent(bool isTraceEnabled, bool isSizeWarning, bool isSizeError);
        public static event TraceEnabledChangedEvent TraceEnabledChanged;
        public static event HealthChangedEvent HealthChanged;
        public static event LoggingMessageEvent MessageCreated;

        /// <summary>
        /// Selects which file GetFileSize measures; Trace maps to debug.log and MiveniaTrace to the
        /// trace file path stored in the registry.
        /// </summary>
        public enum Logfiles {
            Information = 0,
            Warning = 1,
            Error = 2,
            Trace = 3,
            MiveniaTrace = 4,
        }

        /// <summary>
        /// When true, OnHealthChanged and OnTraceEnabledChanged stay silent; the Add and Clear
        /// methods raise HealthChanged through OnHeathChanged, which does not check this flag.
        /// </summary>
        private static bool _eventsDisabled;

        private static void OnHealthChanged(int countInformations, int countWarnings, int countErrors) {
            if (HealthChanged != null && !EventsDisabled) {
                HealthChanged(countInformations, countWarnings, countErrors);
            }
        }

        /// <summary>
        /// Returns the size in whole decimal megabytes by integer division, so 6,500,000 bytes
        /// gives 6. It only ever sets the flags to true and never back to false, so several calls
        /// can OR their results into one pair. A null, empty or missing path returns 0 and leaves
        /// the flags as they were; a file of 150,000,000 bytes sets both flags and returns 150.
        /// </summary>
        private static long CheckSize(string fileName, ref bool warning, ref bool error) {
            FileInfo info = null;
            long sizeInMegaByte = 0;

            if (!string.IsNullOrEmpty(fileName) && File.Exists(fileName)) {
                info = new FileInfo(fileName);
            }

            if (info != null && info.Length > LogFileSizeForWarning) {
                warning = true;
            }

            if (info != null && info.Length > LogFileSizeForError) {
                error = true;
            }

            if (info != null) {
                sizeInMegaByte = info.Length/1000000;
            }

            return sizeInMegaByte;
        }

        /// <summary>
        /// Callers must initialise warn and error, since they are only ever raised here; a Logfiles
        /// value outside the switch leaves the size at 0 and the flags untouched.
        /// </summary>
        public static void GetFileSize(Logfiles logtype, out long sizeInMegaByte, ref bool warn, ref bool error) {
            sizeInMegaByte = 0;
            switch (logtype) {
                case Logfiles.Information:
                    sizeInMegaByte = CheckSize(InfoFile, ref warn, ref error);
                    break;
                case Logfiles.Warning:
                    sizeInMegaByte = CheckSize(WarningFile, ref warn, ref error);
                    break;
                case Logfiles.Error:
                    sizeInMegaByte = CheckSize(ErrorFile, ref warn, ref error);
                    break;
                case Logfiles.Trace:
                    sizeInMegaByte = CheckSize(DebugFile, ref warn, ref error);
                    break;
                case Logfiles.MiveniaTrace:
                    sizeInMegaByte = CheckSize(MiveniaTraceFile, ref warn, ref error);
                    break;
            }
        }

        /// <summary>
        /// Unlike OnHealthChanged, this raises HealthChanged even while EventsDisabled is true.
        /// </summary>
        private static void OnHeathChanged(int countInformations, int countWarnings, int countErrors) {
            if (HealthChanged != null) HealthChanged(countInformations, countWarnings, countErrors);
        }

        /// <summary>
        /// Null or empty messages are dropped, but the Add methods always prefix a tag, so their
        /// messages are never empty.
        /// </summary>
        private static void OnMessageCreated(string message) {
            if (MessageCreated != null && (!String.IsNullOrEmpty(message)))
                MessageCreated(message);
        }

        /// <summary>
        /// Folds all five log files into one warning/error pair so listeners get a single alarm;
        /// the size checks are skipped entirely when nobody listens or events are disabled.
        /// </summary>
        private static void OnTraceEnabledChanged(bool isTraceEnabled) {
            if (TraceEnabledChanged != null && !EventsDisabled) {
                bool warning = false;
                bool error = false;

                CheckSize(DebugFile, ref warning, ref error);
                CheckSize(ErrorFile, ref warning, ref error);
                CheckSize(WarningFile, ref warning, ref error);
                CheckSize(InfoFile, ref warning, ref error);
                CheckSize(MiveniaTraceFile, ref warning, ref error); 

                TraceEnabledChanged(isTraceEnabled, warning, error);
            }
        }

        /// <summary>
        /// Re-announces the current trace flag, which makes listeners receive fresh size alarms,
        /// for example after a file was deleted.
        /// </summary>
        public static void CheckLogfiles() {
            OnTraceEnabledChanged(_bTraceEnabled);
        }

        public static bool EventsDisabled {
            get {
                return _eventsDisabled;
            }
            // Re-enabling events pushes the current counts once so listeners catch up on changes
            // missed while disabled; disabling raises nothing.
            set {
                _eventsDisabled = value;
                if (value == false) {
                    OnHealthChanged(CountInfos, CountWarnings, CountErrors);
                }
            }
        }

        /// <summary>
        /// Shared by all threads and Tracer instances; it grows and shrinks one space at a time and
        /// is written into debug.log through the indentation pattern converter.
        /// </summary>
        public static string Indentation { get; private set; } = "";

        /// <summary>
        /// Combines the temp folder with the application domain name without its extension, so a
        /// domain named app.exe gives a folder named app in temp. The folder is created on any
        /// access that finds it missing.
        /// </summary>
        public static string LoggerPath {
            get {
                string name = Path.GetFileNameWithoutExtension(AppDomain.CurrentDomain.FriendlyName);
                if (String.IsNullOrEmpty(name)) {
                    name = "pixafemodule";
                }
                string logpath = Path.Combine(Path.GetTempPath(), name);
                if (!Directory.Exists(logpath)) {
                    Directory.CreateDirectory(logpath);
                }
                return logpath;
            }
        }

        public static bool IsTraceEnabled {
            get { return _bTraceEnabled; }
            // Stores the flag and notifies listeners before touching the registry. The ja/nein
            // write-back happens only after ReadLogSettings found a ShowTrace value, and any
            // registry failure is swallowed, so the in-memory flag still changes.
            set {
                _bTraceEnabled = value;
                OnTraceEnabledChanged(value);

                if (!_tracingInRegistryFound) return;
                try {
                    using(var regkey = Registry.CurrentUser.OpenSubKey(MiveniaRegistryKey, true)) {
                        regkey?.SetValue(MiveniaShowTraceKey, value ? "ja" : "nein");
                    }
                }
                catch (Exception) {
                }
            }
        }

        /// <summary>
        /// Starts true and is set true again by the static constructor; ReadLogSettings switches it
        /// off unless the registry says ja.
        /// </summary>
        private static bool _bTraceEnabled = true;

        /// <summary>
        /// These four paths are reassigned from the appender's own path each time the matching Init
        /// method runs, so they stay valid after a Clear.
        /// </summary>
        public static string DebugFile { get; private set; }

        public static string ErrorFile { get; private set; }

        public static string WarningFile { get; private set; }

        public static string InfoFile { get; private set; }

        /// <summary>
        /// Read fresh from the registry on every access. It is null until ReadLogSettings has found
        /// the ShowTrace value, and also when the key is missing or TraceFile is not a string.
        /// </summary>
        public static string MiveniaTraceFile {
            get {
                if (!_tracingInRegistryFound) return null;
                using(var regkey = Registry.CurrentUser.OpenSubKey(MiveniaRegistryKey, true)) {
                    if (regkey != null) {
                        return regkey.GetValue(MiveniaTraceFilePathKey) as string;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// These counts cover only calls to AddError, AddInfo and AddWarning, not log4net events;
        /// each is reset to zero by its own Clear method.
        /// </summary>
        public static int CountErrors { get; private set; }

        public static int CountInfos { get; private set; }

        public static int CountWarnings { get; private set; }

        /// <summary>
        /// True only when debug.log exists and is not empty.
        /// </summary>
        public static bool HasDebug {
            get {
                var info = new FileInfo(DebugFile);
                return info.Exists && info.Length > 0;
            }
        }

        /// <summary>
        /// Counts first so HealthChanged carries the new total, then forwards the message tagged
        /// [E]; nothing here writes to a log file.
        /// </summary>
        public static void AddError(string message) {
            CountErrors++;
            OnHeathChanged(CountInfos, CountWarnings, CountErrors);
            OnMessageCreated("[E] " + message);
        }

        public static void AddInfo(string message) {
            CountInfos++;
            OnHeathChanged(CountInfos, CountWarnings, CountErrors);
            OnMessageCreated("[I] " + message);
        }

        public static void AddWarning(string message) {
            CountWarnings++;
            OnHeathChanged(CountInfos, CountWarnings, CountErrors);
            OnMessageCreated("[W] " + message);
        }

        /// <summary>
        /// Debug messages are only forwarded to MessageCreated; there is no debug counter.
        /// </summary>
        public static void AddDebug(string message) {
            OnMessageCreated("[D] " + message);
        }

        /// <summary>
        /// Appends one space per nested Tracer; _indentLen mirrors the length so
        /// DecreaseIndendation can rebuild the string from it.
        /// </summary>
        private static void IncreaseIndendation() {
            Indentation = Indentation + " ";
            _indentLen++;
        }

        /// <summary>
        /// Clamps at zero, so an extra Dispose leaves an empty indentation instead of a negative
        /// length, which new string would reject.
        /// </summary>
        private static void DecreaseIndendation() {
            if (_indentLen > 0)
                _indentLen--;
            Indentation = new string(' ', _indentLen);
        }

        private static int _indentLen;

        /// <summary>
        /// Attaches a file appender that writes only levels from levelMin to levelMax inclusive;
        /// Threshold is All, so the range filter alone decides. ActivateOptions runs after the
        /// properties are set and before the appender is attached, so the appender is fully
        /// initialised when it joins the root logger.
        /// </summary>
        private static FileAppender AddAppender(string pathLogfile, string layoutAppender, Level levelMin, Level levelMax) {
            var rootLogger = ((Hierarchy)log4net.LogManager.GetRepository()).Root;

            var fileAppender = new FileAppender
                               {
                                   AppendToFile = true,
                                   File = pathLogfile,
                                   Layout = new PatternLayout(layoutAppender)
                               };

            var filter = new LevelRangeFilter {LevelMax = levelMax, LevelMin = levelMin};
            fileAppender.AddFilter(filter);
            fileAppender.Threshold = Level.All;
            fileAppender.ActivateOptions();
            rootLogger.AddAppender(fileAppender);
            return fileAppender;
        }

        /// <summary>
        /// Used only for debug.log: it has no filter, so every level is written, and its layout
        /// understands the %indentation token.
        /// </summary>
        private static FileAppender AddAppender(string pathLogfile, string layoutAppender) {
            var rootLogger = ((Hierarchy)log4net.LogManager.GetRepository()).Root;

            var fileAppender = new FileAppender
                               {
                                   AppendToFile = true,
                                   File = pathLogfile,
                                   Layout = IndentationLayout(layoutAppender),
                                   Threshold = Level.All
                               };

            fileAppender.ActivateOptions();
            rootLogger.AddAppender(fileAppender);
            return fileAppender;
        }

        /// <summary>
        /// Registers IndentationPatternConverter under the name indentation before the pattern is
        /// set, so %indentation resolves to it when the layout is activated.
        /// </summary>
        private static PatternLayout IndentationLayout(string pattern) {
            var layout = new PatternLayout();
            layout.AddConverter("indentation", typeof(IndentationPatternConverter));
            layout.ConversionPattern = pattern;
            layout.ActivateOptions();
            return layout;
        }

        private static void RemoveAppender(IAppender appender) {
            ((Hierarchy)log4net.LogManager.GetRepository()).Root.RemoveAppender(appender);
        }

        /// <summary>
        /// Registry location read by ReadLogSettings and MiveniaTraceFile and written by
        /// IsTraceEnabled.
        /// </summary>
        private const string MiveniaRegistryKey = @"Software\VB and VBA Program Settings\PictureDB\picdb";
        private const string MiveniaShowTraceKey = "ShowTrace";
        private const string MiveniaTraceFilePathKey = "TraceFile";

        public static string GetPrivateLogfile(string fileName) {
            return Path.Combine(LoggerPath, fileName);
        }

        private static FileAppender _debugAppender;
        private static FileAppender _errorAppender;
        private static FileAppender _warnAppender;
        private static FileAppender _infoAppender;

        /// <summary>
        /// The debug layout puts the current Indentation before each message and appends the
        /// caller's class, method, file and line.
        /// </summary>
        private static void InitDebugAppender() {
            _debugAppender = AddAppender(GetPrivateLogfile("debug.log"), "[%-5level] [%date] %indentation%message [%class.%method|%file:%line]%newline");
            DebugFile = _debugAppender.File;
        }

        private static void InitInfoAppender() {
            _infoAppender = AddAppender(GetPrivateLogfile("info.log"), "%message%newline", Level.Info, Level.Info);
            InfoFile = _infoAppender.File;
        }

        private static void InitWarnAppender() {
            _warnAppender = AddAppender(GetPrivateLogfile("warn.log"), "%message%newline", Level.Warn, Level.Warn);
            WarningFile = _warnAppender.File;
        }

        /// <summary>
        /// error.log takes Error through Fatal, while info.log and warn.log each take exactly one
        /// level.
        /// </summary>
        private static void InitErrorAppender() {
            _errorAppender = AddAppender(GetPrivateLogfile("error.log"), "[%class.%method %file:%line \t%message%newline", Level.Error, Level.Fatal);
            ErrorFile = _errorAppender.File;
        }

        /// <summary>
        /// Runs before any member is first used. The four appenders must exist before
        /// IsTraceEnabled is set, because its change notification measures their files. The
        /// repository is then marked as configured, since it was assembled in code rather than from
        /// a configuration file.
        /// </summary>
        static LogManager() {
            InitDebugAppender();
            InitInfoAppender();
            InitWarnAppender();
            InitErrorAppender();

            var rootLogger = ((Hierarchy)log4net.LogManager.GetRepository()).Root;

            IsTraceEnabled = true;

            rootLogger.Repository.Configured = true;
        }

        /// <summary>
        /// Closes the appender first so its file handle is released before deletion, then detaches
        /// it and builds a new one on the same path; debug.log has no counter to reset.
        /// </summary>
        public static void ClearDebug() {
            _debugAppender.Close();
            var fileInfo = new FileInfo(DebugFile);
            fileInfo.Delete();
            RemoveAppender(_debugAppender);
            InitDebugAppender();
        }

        /// <summary>
        /// Same close, delete and rebuild sequence, then resets the info count and raises
        /// HealthChanged regardless of EventsDisabled.
        /// </summary>
        public static void ClearInfo() {
            _infoAppender.Close();
            var fileInfo = new FileInfo(InfoFile);
            fileInfo.Delete();
            RemoveAppender(_infoAppender);
            InitInfoAppender();
            CountInfos = 0;
            OnHeathChanged(CountInfos, CountWarnings, CountErrors);
        }

        public static void ClearWarning() {
            _warnAppender.Close();
            var fileInfo = new FileInfo(WarningFile);
            fileInfo.Delete();
            RemoveAppender(_warnAppender);
            InitWarnAppender();
            CountWarnings = 0;
            OnHeathChanged(CountInfos, CountWarnings, CountErrors);
        }

        public static void ClearError() {
            _errorAppender.Close();
            var fileInfo = new FileInfo(ErrorFile);
            fileInfo.Delete();
            RemoveAppender(_errorAppender);
            InitErrorAppender();
            CountErrors = 0;
            OnHeathChanged(CountInfos, CountWarnings, CountErrors);
        }

        /// <summary>
        /// With no registry trace path, MiveniaTraceFile is null and the FileInfo constructor
        /// throws, which is swallowed like any delete failure; on success CheckLogfiles refreshes
        /// the size alarms.
        /// </summary>
        public static void ClearMiveniaLogfile() {
            try {
                var fileInfo = new FileInfo(MiveniaTraceFile);
                fileInfo.Delete();
                CheckLogfiles();
            } catch (Exception) {
                // ignored
            }
        }

        /// <summary>
        /// Copies the current file over any existing file at path and returns path unchanged; copy
        /// failures propagate to the caller.
        /// </summary>
        public static string SaveDebug(string path) {
            var fileInfo = new FileInfo(DebugFile);
            fileInfo.CopyTo(path, true);
            return path;
        }

        public static string SaveInfo(string path) {
            var fileInfo = new FileInfo(InfoFile);
            fileInfo.CopyTo(path, true);
            return path;
        }

        public static string SaveWarning(string path) {
            var fileInfo = new FileInfo(WarningFile);
            fileInfo.CopyTo(path, true);
            return path;
        }

        public static string SaveError(string path) {
            var fileInfo = new FileInfo(ErrorFile);
            fileInfo.CopyTo(path, true);
            return path;
        }

        /// <summary>
        /// Created during static initialisation, so its file is the one named logsettings inside
        /// LoggerPath.
        /// </summary>
        private static readonly LogSettings Settings = new LogSettings();

        /// <summary>
        /// Applies the stored per-logger levels first, outside the try, so a failure there
        /// propagates to the caller. Trace is then forced off and announced, and switched back on
        /// only if ShowTrace equals ja, ignoring case. Any other non-empty value keeps it off but
        /// still enables registry write-back. A registry exception turns trace off through
        /// IsTraceEnabled.
        /// </summary>
        public static void ReadLogSettings() {
            Settings.Read();
            try {
                _bTraceEnabled = false;
                OnTraceEnabledChanged(false);
                using (var regkey = Registry.CurrentUser.OpenSubKey(MiveniaRegistryKey, true)) {
                    if (regkey == null) return;
                    var show = (string)regkey.GetValue(MiveniaShowTraceKey);
                    if (String.IsNullOrEmpty(show)) return;
                    // Only from here on does IsTraceEnabled write back to the registry and
                    // MiveniaTraceFile read it.
                    _tracingInRegistryFound = true;
                    if (show.Equals("ja", StringComparison.OrdinalIgnoreCase)) {
                        IsTraceEnabled = true;
                    }
                }
            }
            catch (Exception) {
                IsTraceEnabled = false;
            }
        }

        private static bool _tracingInRegistryFound;

        public static void StoreLogSettings() {
            Settings.Write();
        }

        /// <summary>
        /// Looks the level name up in the hierarchy's level map, sets it on the named log4net
        /// logger, and records the pair in Settings so StoreLogSettings can persist it.
        /// </summary>
        public static void ConfigureLogger(string loggerName, string levelName) {
            var logger = ((log4net.Repository.Hierarchy.Logger)(log4net.LogManager.GetLogger(loggerName)).Logger);
            logger.Level = logger.Hierarchy.LevelMap[levelName];
            Settings.Configure(loggerName, levelName);
        }

        /// <summary>
        /// Returns an empty string when the logger has no level of its own and so inherits one from
        /// its parent.
        /// </summary>
        public static string GetLoggerLevel(string loggerName) {
            var logger = ((log4net.Repository.Hierarchy.Logger)(log4net.LogManager.GetLogger(loggerName)).Logger);
            var result = "";
            if (logger.Level != null) {
                result = logger.Level.ToString();
            }
            return result;
        }

        public static Tracer GetTracer(ILog log) {
            return new Tracer(log);
        }

        /// <summary>
        /// Construction writes + at the current depth and then indents; Dispose unindents before
        /// writing -, so both markers line up with the enclosing messages. Two nested tracers give
        /// their bodies one and then two spaces, and the indentation returns to none once both are
        /// disposed.
        /// </summary>
        public class Tracer : IDisposable {
            public Tracer(ILog log) {
                lock (log) {
                    _logger = log;

                    _logger.Trace("+");
                    IncreaseIndendation();
                }
            }

            public void Dispose() {
                lock (_logger) {
                    DecreaseIndendation();
                    _logger.Trace("-");
                }
            }

            private readonly ILog _logger;
        }

        public class LogSettings {

            /// <summary>
            /// Replaces any earlier level for the same logger, so each name appears only once in
            /// the file.
            /// </summary>
            public void Configure(string logger, string setting) {
                settings[logger] = setting;
            }

            /// <summary>
            /// Overwrites the settings file with one name|level line per logger, in dictionary
            /// enumeration order.
            /// </summary>
            public void Write() {
                string path = _fileName;
                using (TextWriter writer = new StreamWriter(path)) {
                    var count = 0;
                    foreach (var logger in settings.Keys) {
                        count = count + 1;
                        writer.WriteLine(logger + "|" + settings[logger]);
                    }
                    Logger.Debug("Anzahl geschriebener Einstellungen: " + count);
                }
            }

            /// <summary>
            /// Clears the dictionary, then passes each line to ConfigureLogger, which puts the pair
            /// back into the dictionary. Each line is split on |: the first part is the logger
            /// name, the second the level, and any further parts are ignored. A line without |
            /// makes parts[1] throw IndexOutOfRangeException. A missing file just leaves no
            /// settings.
            /// </summary>
            public void Read() {
                using (GetTracer(Logger)) {
                    settings.Clear();
                    var count = 0;
                    if (File.Exists(_fileName)) {
                        // FileShare.ReadWrite lets the file be read while another handle has it
                        // open; text is decoded with the system default encoding.
                        using(TextReader reader = new StreamReader(new FileStream(_fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), System.Text.Encoding.Default)) {
                            while (true) {
                                string line = reader.ReadLine();
                                if (line == null) break;
                                count = count + 1;
                                var parts = line.Split('|');
                                Logger.Info("Configuring: " + parts[0] + " as " + parts[1]);
                                ConfigureLogger(parts[0], parts[1]);
                            }
                        }
                    }
                    Logger.Info("Anzahl geleseneer Einstellungen: " + count);
                }
            }

            private readonly Dictionary<string, string> settings = new Dictionary<string, string>();

            private readonly string _fileName = GetPrivateLogfile("logsettings");

            private static readonly ILog Logger = GetLogger(typeof (LogSettings));
        }

        /// <summary>
        /// Wraps log4net's logger for the given type in a Logger.
        /// </summary>
        public static ILog GetLogger(Type type) {
            return new Logger(log4net.LogManager.GetLogger(type));
        }
    }
}

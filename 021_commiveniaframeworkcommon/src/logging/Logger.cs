/*
 * Wraps a log4net logger behind the framework's ILog. Every level method, formatted or not,
 * funnels into the private Log, which checks the level, writes through log4net and then reports
 * the message text to the matching LogManager counter. Trace goes straight to log4net and is
 * counted nowhere. The pattern converter feeds LogManager's indentation into layouts, and
 * LogAdapter forwards a subset of calls to the ILog it holds.
 */
using System;
using System.Globalization;
using log4net.Core;

namespace com.mivenia.framework.common.logging
{
    /// <summary>
    /// The ILog that LogManager.GetLogger hands out: writes through log4net and counts errors, warnings
    /// and infos in LogManager, whose HealthChanged and MessageCreated events report them.
    /// </summary>
    public class Logger : ILog
    {
        /// <summary>
        /// Passed to log4net as the wrapper's type, so caller location info points past this class
        /// to the calling code.
        /// </summary>
        private static readonly Type DeclaringType = typeof(Logger);
        private readonly log4net.ILog _log;

        public Logger(log4net.ILog log)
        {
            _log = log;
        }

        public bool IsDebugEnabled => _log.IsDebugEnabled;
        public bool IsErrorEnabled => _log.IsErrorEnabled;
        public bool IsFatalEnabled => _log.IsFatalEnabled;
        public bool IsInfoEnabled => _log.IsInfoEnabled;
        public bool IsWarnEnabled => _log.IsWarnEnabled;
        /// <summary>
        /// Reporting trace as enabled needs both the global switch in LogManager and the log4net
        /// level; Trace() itself checks only the global switch.
        /// </summary>
        public bool IsTraceEnabled => LogManager.IsTraceEnabled && _log.Logger.IsEnabledFor(Level.Trace);

        private void Log(Level level, object message, Exception exception)
        {
            // A disabled level returns before writing or counting, so LogManager sees only
            // messages that were actually logged.
            if (!_log.Logger.IsEnabledFor(level)) return;
            _log.Logger.Log(DeclaringType, level, message, exception);
            // The text is taken after writing; a null message gives an empty string.
            var text = Convert.ToString(message, CultureInfo.CurrentCulture);
            // Fatal ranks above Error in log4net, so it counts as an error; any other level below
            // Error that is not Warn, Info or Debug is not counted.
            if (level >= Level.Error) LogManager.AddError(text);
            else if (level == Level.Warn) LogManager.AddWarning(text);
            else if (level == Level.Info) LogManager.AddInfo(text);
            else if (level == Level.Debug) LogManager.AddDebug(text);
        }

        /// <summary>
        /// Runs before the level check in Log, with the current culture, so a format that doesn't
        /// match its parameters throws FormatException even for a disabled level.
        /// </summary>
        private static string Format(string format, object[] parameters)
        {
            return string.Format(CultureInfo.CurrentCulture, format, parameters);
        }

        public void Debug(object message) => Log(Level.Debug, message, null);
        public void Debug(object message, Exception exception) => Log(Level.Debug, message, exception);
        public void DebugFormat(string format, params object[] parameters) => Log(Level.Debug, Format(format, parameters), null);
        public void Error(object message) => Log(Level.Error, message, null);
        public void Error(object message, Exception exception) => Log(Level.Error, message, exception);
        public void ErrorFormat(string format, params object[] parameters) => Log(Level.Error, Format(format, parameters), null);
        public void Fatal(object message) => Log(Level.Fatal, message, null);
        public void Fatal(object message, Exception exception) => Log(Level.Fatal, message, exception);
        public void FatalFormat(string format, params object[] parameters) => Log(Level.Fatal, Format(format, parameters), null);
        public void Info(object message) => Log(Level.Info, message, null);
        public void Info(object message, Exception exception) => Log(Level.Info, message, exception);
        public void InfoFormat(string format, params object[] parameters) => Log(Level.Info, Format(format, parameters), null);
        public void Warn(object message) => Log(Level.Warn, message, null);
        public void Warn(object message, Exception exception) => Log(Level.Warn, message, exception);
        public void WarnFormat(string format, params object[] parameters) => Log(Level.Warn, Format(format, parameters), null);

        /// <summary>
        /// Bypasses Log, so trace messages never reach the LogManager counters; the global trace
        /// switch decides whether log4net receives them.
        /// </summary>
        public void Trace(object message)
        {
            if (LogManager.IsTraceEnabled) _log.Logger.Log(DeclaringType, Level.Trace, message, null);
        }
    }

    /// <summary>
    /// Writes the current trace indentation (%indentation in the debug.log layout).
    /// </summary>
    internal class IndentationPatternConverter : log4net.Layout.Pattern.PatternLayoutConverter
    {
        /// <summary>
        /// Writes LogManager's indentation as it stands when the event is formatted.
        /// </summary>
        protected override void Convert(System.IO.TextWriter writer, LoggingEvent loggingEvent)
        {
            writer.Write(LogManager.Indentation);
        }
    }

    /// <summary>
    /// The logging calls a business object needs, plus the ILog behind them so it can be passed on.
    /// </summary>
    public interface ILogAdapter
    {
        ILog Logger { get; }
        void Debug(object message);
        void Error(object message);
        void ErrorFormat(string format, params object[] parameters);
        void InfoFormat(string format, params object[] parameters);
        void Warn(object message);
        void WarnFormat(string format, params object[] parameters);
    }

    /// <summary>
    /// Hands the ILog of a business object on, so the object can trace with it and log through it.
    /// </summary>
    public class LogAdapter : ILogAdapter
    {
        /// <summary>
        /// Each method below forwards unchanged to this logger.
        /// </summary>
        public LogAdapter(ILog logger)
        {
            Logger = logger;
        }

        public ILog Logger { get; }
        public void Debug(object message) => Logger.Debug(message);
        public void Error(object message) => Logger.Error(message);
        public void ErrorFormat(string format, params object[] parameters) => Logger.ErrorFormat(format, parameters);
        public void InfoFormat(string format, params object[] parameters) => Logger.InfoFormat(format, parameters);
        public void Warn(object message) => Logger.Warn(message);
        public void WarnFormat(string format, params object[] parameters) => Logger.WarnFormat(format, parameters);
    }
}

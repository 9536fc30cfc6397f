/*
 * Logging abstraction with an enabled check per level and, for each level, plain,
 * exception-carrying and format-string overloads. Trace offers only a single plain-message
 * overload.
 */
using System;

namespace com.mivenia.framework.common.logging
{
    public interface ILog
    {
        bool IsDebugEnabled { get; }
        bool IsErrorEnabled { get; }
        bool IsFatalEnabled { get; }
        bool IsInfoEnabled { get; }
        bool IsWarnEnabled { get; }
        bool IsTraceEnabled { get; }
        void Debug(object message);
        void Debug(object message, Exception exception);
        void DebugFormat(string format, params object[] parameters);
        void Error(object message);
        void Error(object message, Exception exception);
        void ErrorFormat(string format, params object[] parameters);
        void Fatal(object message);
        void Fatal(object message, Exception exception);
        void FatalFormat(string format, params object[] parameters);
        void Info(object message);
        void Info(object message, Exception exception);
        void InfoFormat(string format, params object[] parameters);
        void Warn(object message);
        void Warn(object message, Exception exception);
        void WarnFormat(string format, params object[] parameters);
        void Trace(object message);
    }
}

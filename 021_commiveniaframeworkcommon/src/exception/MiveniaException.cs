/*
 * Root exception that carries a framework Message instead of a plain string, and both Message and
 * ToString return that Message's formatted text. Each constructor, including those reached through
 * every subclass, captures the current thread's stack trace. It then passes the trace with the
 * Message to the static ExceptionRaisedEvent, so subscribers are notified when an exception object
 * is created, whether or not it is ever thrown.
 */
using System.Diagnostics;
using System.Threading;
using com.mivenia.framework.common.message;

namespace com.mivenia.framework.common.exception
{


    /// <summary>
    /// This exception should be used as top parent for Mivenia exception
    /// Any title exception like : IllegalException, UnSupportedCodeException...
    /// should inherits from this class in order to provide convenient equals method
    /// </summary>
    public class MiveniaException : System.Exception
    {
        public delegate void ExceptionRaisedEventHandler(string stackTrace, Message errorMessage);

        private readonly Message _coreMessage;

        #region Public Properties

        public bool WithOutStackTrace { get; set; }

        public override string Message
        {
            get { return _coreMessage.ToString(); }
        }

        public Message CoreMessage
        {
            get { return _coreMessage; }
        }

        #endregion Public Properties

        #region Public Methods and Operators

        public MiveniaException(Message errorMessage)
        {
            _coreMessage = errorMessage;
            OnExceptionRaisedEvent(errorMessage);
            WithOutStackTrace = false;
        }

        public MiveniaException(Message errorMessage, System.Exception innerException) : base(null, innerException)
        {
            _coreMessage = errorMessage;
            OnExceptionRaisedEvent(errorMessage);
            WithOutStackTrace = false;
        }

        #region Public Events

        public static event ExceptionRaisedEventHandler ExceptionRaisedEvent;

        #endregion Public Events

        private static void OnExceptionRaisedEvent(Message errorMessage)
        {
            // The trace is taken at construction time on the creating thread, because the
            // exception's own StackTrace stays empty until it is thrown; false skips file and line
            // information.
            var stackTrace = new StackTrace(Thread.CurrentThread, false).ToString();
            if (ExceptionRaisedEvent != null)
            {
                ExceptionRaisedEvent.Invoke(stackTrace, errorMessage);
            }
        }

        public override string ToString()
        {
            return _coreMessage.ToString();
        }

        #endregion Public Methods and Operators
    }
}

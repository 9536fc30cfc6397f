/*
 * Marks technical failures as a LegalException subtype, parallel to BusinessException. Both
 * constructors forward the Message and optional inner exception, so creating one also raises
 * MiveniaException.ExceptionRaisedEvent.
 */
using com.mivenia.framework.common.message;

namespace com.mivenia.framework.common.exception
{
    /// <summary>
    /// Using for technical code, let thrown by backend
    /// </summary>

    public class TechnicalException : LegalException
    {
        #region Public Constructors

        public TechnicalException(Message errorMessage) : base(errorMessage)
        {
        }

        public TechnicalException(Message errorMessage, System.Exception innerException)
            : base(errorMessage, innerException)
        {
        }

        #endregion Public Constructors
    }
}

/*
 * Marks business-rule failures as a LegalException subtype. Both constructors pass the Message,
 * and optionally an inner exception, straight to MiveniaException, which stores the Message and
 * raises ExceptionRaisedEvent.
 */
using com.mivenia.framework.common.message;

namespace com.mivenia.framework.common.exception
{
    /// <summary>
    /// Using for business code, thrown by backend
    /// </summary>
    public class BusinessException : LegalException
    {
        #region Public Constructors

        public BusinessException(Message errorMessage) : base(errorMessage)
        {   
        }

        public BusinessException(Message errorMessage, System.Exception innerException) : base(errorMessage, innerException)
        {            
        }

        #endregion Public Constructors
    }
}

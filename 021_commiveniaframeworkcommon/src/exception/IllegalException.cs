/*
 * Derives directly from MiveniaException rather than from LegalException, so a catch of
 * LegalException does not catch it. Its two constructors forward the Message and optional inner
 * exception unchanged.
 */
using com.mivenia.framework.common.message;

namespace com.mivenia.framework.common.exception
{
    /// <summary>
    /// Using for illegal access (ArgumentException, SecurityException...), thrown by backend
    /// </summary>
    public class IllegalException : MiveniaException
    {
        #region Public Constructors

        public IllegalException(Message errorMessage) : base(errorMessage)
        {
        }

        public IllegalException(Message errorMessage, System.Exception innerException) : base(errorMessage, innerException)
        {            
        }

        #endregion Public Constructors
    }
}

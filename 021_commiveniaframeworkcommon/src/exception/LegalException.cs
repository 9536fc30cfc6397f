/*
 * Intermediate MiveniaException subtype from which BusinessException and TechnicalException
 * derive, so one catch of LegalException covers both. Its constructors forward the Message and
 * optional inner exception unchanged.
 */
using com.mivenia.framework.common.message;

namespace com.mivenia.framework.common.exception
{
    /// <summary>
    /// Using for legal exception
    /// </summary>
    public class LegalException : MiveniaException
    {
        #region Public Constructors

        public LegalException(Message errorMessage)
            : base(errorMessage)
        {
           
        }

        public LegalException(Message errorMessage, System.Exception innerException)
            : base(errorMessage, innerException)
        {
            
        }

        #endregion Public Constructors
    }
}

using com.mivenia.framework.common.message;
using com.mivenia.framework.common.messagecode;

namespace com.mivenia.framework.common.exception
{
    /// <summary>
    /// This class should be thrown when java switch statements or equivalent
    /// (ternary statements if () then else...) meet an unsupported value (empty 
    /// enumerative, unsupported value in a table...)
    /// </summary>
    public class UnsupportedCodeException : IllegalException
    {
        #region Public Constructors

        /// <summary>
        /// The custom text becomes the first message value, not FormattedMessage, so Message
        /// returns the empty formatted text until a formatter fills it in.
        /// </summary>
        public UnsupportedCodeException(string customMessage) :
            base(new ErrorMessage(MessageCodes.System.SYSTEM_UNSUPPORTED_CODE,
                                  customMessage))
        {
        }

        /// <summary>
        /// Always uses the SYSTEM_UNSUPPORTED_CODE message code, so every instance compares equal
        /// by message regardless of text.
        /// </summary>
        public UnsupportedCodeException(string customMessage, System.Exception innerException) :
            base(new ErrorMessage(MessageCodes.System.SYSTEM_UNSUPPORTED_CODE,
                                  customMessage), innerException)
        {
        }

        #endregion Public Constructors
    }
}

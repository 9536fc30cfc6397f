namespace com.mivenia.framework.common.message
{
    /// <summary>
    /// Error message using standard formatting.
    /// </summary>
    public class ErrorStringMessage : Message
    {
        #region Public Constructors

        /// <summary>
        /// Gives an empty values array so Values is never null for this message.
        /// </summary>
        public ErrorStringMessage(string messageCode, string message) : this(messageCode, message, new string[0])
        {
        }

        /// <summary>
        /// Note this base constructor stores the message text as FormattedMessage.
        /// </summary>
        public ErrorStringMessage(string messageCode, string message, params string[] values) :
            base(messageCode, message, MessageCategory.Error, values)
        {
        }

        #endregion Public Constructors
    }
}

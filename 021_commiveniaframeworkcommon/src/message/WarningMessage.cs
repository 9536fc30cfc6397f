/*
 * Follows the same pattern as ErrorMessage, with MessageCategory.Warning. FormattedMessage starts
 * empty, so ToString returns an empty string until a caller sets it.
 */
namespace com.mivenia.framework.common.message
{
    public class WarningMessage : Message
    {
        #region Public Constructors

        public WarningMessage(string messageCode) : this(messageCode, null)
        {
        }

        public WarningMessage(string messageCode, params string[] values) :
            base(MessageCategory.Warning, messageCode, values)
        {
        }

        #endregion Public Constructors
    }
}

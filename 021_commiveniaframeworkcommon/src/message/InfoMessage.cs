/*
 * Info-category messages. The copy constructor keeps another message's code and values but forces
 * Info, and it does not carry over that message's FormattedMessage, which starts empty.
 */
namespace com.mivenia.framework.common.message
{
    public class InfoMessage : Message
    {
        #region Public Constructors

        public InfoMessage(string messageCode) : this(messageCode, null)
        {
        }

        public InfoMessage(string messageCode, params string[] values) :
            base(MessageCategory.Info, messageCode, values)
        {
        }

        public InfoMessage(Message message) : base(MessageCategory.Info, message.MessageCode, message.Values)
        {
        }

        #endregion Public Constructors
    }
}

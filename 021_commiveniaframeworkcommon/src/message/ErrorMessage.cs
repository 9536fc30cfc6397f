/*
 * Fixes the category to MessageCategory.Error. The single-argument form passes a null array, which
 * the base Message constructor replaces with an empty array.
 */
namespace com.mivenia.framework.common.message
{
    public class ErrorMessage : Message
    {
        #region Public Constructors

        public ErrorMessage(string messageCode) : this(messageCode, null)
        {
        }

        public ErrorMessage(string messageCode, params string[] values) :
            base(MessageCategory.Error, messageCode, values)
        {
        }

        #endregion Public Constructors
    }
}

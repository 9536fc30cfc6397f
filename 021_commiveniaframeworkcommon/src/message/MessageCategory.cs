/*
 * Three message kinds, with underlying values 0 for Info up to 2 for Error.
 */
namespace com.mivenia.framework.common.message
{
    public enum MessageCategory
    {
        Info,
        Warning,
        Error
    }
}

namespace com.mivenia.framework.common.validation
{
    /// <summary>
    /// Weight of a validation result, from none to the highest.
    /// </summary>
    public enum Severity
    {
        Ok,
        Info,
        Warning,
        Error
    }
}

namespace com.mivenia.framework.gui.command
{
    /// <summary>
    /// A command runs only while it is Enabled; a new command is.
    /// </summary>
    public enum CommandStatus
    {
        Enabled,
        Disabled
    }
}

namespace com.mivenia.cmdline.parser
{
    public interface ICommandLineParser
    {
        /// <summary>
        /// Sets the option fields of <paramref name="options"/> from <paramref name="args"/>.
        /// False on an unknown option, a missing value or required option, or the help option.
        /// </summary>
        bool ParseArguments(string[] args, object options);
    }
}

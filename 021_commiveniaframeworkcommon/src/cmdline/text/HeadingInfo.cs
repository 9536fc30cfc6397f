namespace com.mivenia.cmdline.text
{
    /// <summary>
    /// First line of the help text: the program name.
    /// </summary>
    public class HeadingInfo
    {
        private readonly string _programName;

        public HeadingInfo(string programName)
        {
            _programName = programName;
        }

        public override string ToString()
        {
            return _programName;
        }
    }
}

using System.IO;

namespace com.mivenia.cmdline.parser
{
    public class CommandLineParserSettings
    {
        public CommandLineParserSettings(TextWriter helpWriter)
        {
            HelpWriter = helpWriter;
        }

        /// <summary>
        /// Receives the errors and the usage text when parsing fails or help is asked for; null
        /// writes nothing.
        /// </summary>
        public TextWriter HelpWriter { get; private set; }
    }
}

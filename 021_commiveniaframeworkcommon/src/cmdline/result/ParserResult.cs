using System.Collections.Generic;

namespace com.mivenia.cmdline.result
{
    /// <summary>
    /// Outcome of one parse: the errors found and whether the help option was given.
    /// </summary>
    public class ParserResult
    {
        private readonly List<string> _errors = new List<string>();

        public IList<string> Errors
        {
            get { return _errors; }
        }

        public bool HelpRequested { get; set; }

        public bool Succeeded
        {
            get { return _errors.Count == 0 && !HelpRequested; }
        }
    }
}

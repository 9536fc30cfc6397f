using System;

namespace com.mivenia.cmdline.attributes
{
    /// <summary>
    /// Marks the method returning the usage text. "-h" / "--help" on the command line, or a
    /// failed parse, writes that text to the help writer of the parser.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class HelpOptionAttribute : BaseOptionAttribute
    {
        public HelpOptionAttribute()
            : base("h", "help")
        {
        }
    }
}

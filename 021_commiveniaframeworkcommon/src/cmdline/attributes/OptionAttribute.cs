using System;

namespace com.mivenia.cmdline.attributes
{
    /// <summary>
    /// Binds a public field to the command line option "-shortName" / "--longName". Bool fields are
    /// switches without value, all others take the next argument as value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class OptionAttribute : BaseOptionAttribute
    {
        public OptionAttribute(string shortName, string longName)
            : base(shortName, longName)
        {
        }
    }
}

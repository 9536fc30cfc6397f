using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace com.mivenia.telvoBex.settingpanel.options
{
    public static class Constants
    {
        /// <summary>
        /// The type whose code calls this method (its full name and assembly name together),
        /// e.g. to name a logger from a static field initializer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Type FullSafeTypeNameAndItsAssemblyName()
        {
            return new StackFrame(1, false).GetMethod().DeclaringType;
        }
    }
}

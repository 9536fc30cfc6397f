using System;
using System.Collections.Generic;
using System.Reflection;

namespace com.mivenia.cmdline
{
    /// <summary>
    /// Common part of the option attributes: the names an option is given by on the command line
    /// (short: "-x", case-sensitive; long: "--name") and its help text.
    /// </summary>
    public abstract class BaseOptionAttribute : Attribute
    {
        protected BaseOptionAttribute(string shortName, string longName)
        {
            ShortName = shortName;
            LongName = longName;
        }

        public string ShortName { get; private set; }

        public string LongName { get; private set; }

        public bool Required { get; set; }

        public string HelpText { get; set; }

        /// <summary>
        /// Option fields and the help method of an options type.
        /// </summary>
        internal static List<KeyValuePair<MemberInfo, BaseOptionAttribute>> GetOptions(Type type)
        {
            var options = new List<KeyValuePair<MemberInfo, BaseOptionAttribute>>();
            foreach (MemberInfo member in type.GetMembers(BindingFlags.Public | BindingFlags.Instance))
            {
                if (member.MemberType != MemberTypes.Field && member.MemberType != MemberTypes.Method)
                {
                    continue;
                }
                var attribute = (BaseOptionAttribute)GetCustomAttribute(member, typeof(BaseOptionAttribute));
                if (attribute != null)
                {
                    options.Add(new KeyValuePair<MemberInfo, BaseOptionAttribute>(member, attribute));
                }
            }
            return options;
        }
    }
}

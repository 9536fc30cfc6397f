using System;

namespace com.mivenia.framework.common.serializing
{
    /// <summary>
    /// This type has no constructor shown, so the name, value and setter are never assigned here.
    /// Reading the value back needs an exact enum member name, and matching is case-sensitive.
    /// </summary>
    public class EnumAttribute<T> : IAttribute where T : IConvertible
    {
        private readonly Action<T> _setValue;
        private readonly string _value;

        public string Name { get; private set; }
        public bool CanBeSkipped { get { return false; } }

        public string Value
        {
            get
            {
                return _value;
            }

            set
            {
                _setValue((T)Enum.Parse(typeof(T), value));
            }
        }
    }
}

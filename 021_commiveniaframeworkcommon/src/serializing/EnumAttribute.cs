/*
 * Adapts an enum value to text by the name ToString produces and reads it back with Enum.Parse
 * into the setValue callback.
 */
using System;

namespace com.mivenia.framework.common.serializing
{
    /// <summary>
    /// Reading the value back needs an exact enum member name, and matching is case-sensitive.
    /// </summary>
    public class EnumAttribute<T> : IAttribute where T : IConvertible
    {
        private readonly Action<T> _setValue;
        private readonly string _value;

        public EnumAttribute(string name, T value, Action<T> setValue)
        {
            Name = name;
            _value = value.ToString();
            _setValue = setValue;
        }

        public string Name { get; private set; }
        /// <summary>
        /// Always false: enum attributes have no optional form.
        /// </summary>
        public bool CanBeSkipped { get { return false; } }

        public string Value
        {
            get
            {
                return _value;
            }

            set
            {
                // T must be an enum at run time; the IConvertible constraint also lets other types
                // compile, and Enum.Parse rejects those with ArgumentException.
                _setValue((T)Enum.Parse(typeof(T), value));
            }
        }
    }
}

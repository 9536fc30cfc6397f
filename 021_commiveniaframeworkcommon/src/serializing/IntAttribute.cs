/*
 * Adapts a nullable int to text: the constructor writes it with invariant culture, or empty text
 * for null, and assigning Value parses text back into the callback.
 */
using System;
using System.Globalization;

namespace com.mivenia.framework.common.serializing
{
    public class IntAttribute : IAttribute
    {
        private readonly string _value;
        private readonly Action<int?> _setValue;

        public IntAttribute(string name, bool isOptional, int? value, Action<int?> setValue)
        {
            Name = name;
            // Skippable only when optional and null.
            CanBeSkipped = isOptional && !value.HasValue;
            _value = value.HasValue ? value.Value.ToString(CultureInfo.InvariantCulture) : string.Empty;
            _setValue = setValue;
        }

        public string Name { get; private set; }
        public bool CanBeSkipped { get; private set; }

        public string Value
        {
            get
            {
                return _value;
            }

            set
            {
                // Empty text becomes null; non-numeric text or a number beyond int range makes
                // int.Parse throw.
                _setValue(string.IsNullOrEmpty(value) ? (int?)null : int.Parse(value));
            }
        }
    }
}

/*
 * Adapts a three-state bool to text: 'true', 'false', or empty for null, written at construction.
 * Assigning Value parses text back into the callback, with empty text giving null.
 */
using System;
using System.Xml;

namespace com.mivenia.framework.common.serializing
{
    public class NullableBoolAttribute : IAttribute
    {
        private readonly string _value;
        private readonly Action<bool?> _setValue;

        public NullableBoolAttribute(string name, bool isOptional, bool? value, Action<bool?> setValue)
        {
            Name = name;
            // Skippable only when optional and null.
            CanBeSkipped = isOptional && !value.HasValue;
            _value = value.HasValue ? (value.Value ? "true" : "false") : string.Empty;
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
                // Text that is not an XML boolean ('true', 'false', '1', '0') makes XmlConvert
                // throw FormatException.
                _setValue(string.IsNullOrEmpty(value) ? (bool?)null : XmlConvert.ToBoolean(value));
            }
        }
    }
}

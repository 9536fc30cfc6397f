/*
 * Adapts a Guid to text: the constructor stores its standard hyphenated form, and assigning Value
 * parses it back into the callback, with empty text mapped to Guid.Empty.
 */
using System;

namespace com.mivenia.framework.common.serializing
{
    public class GuidAttribute : IAttribute
    {
        private readonly Action<Guid> _setValue;
        private readonly string _value;

        public GuidAttribute(string name, bool isOptional, Guid value, Action<Guid> setValue)
        {
            Name = name;
            // An optional Guid.Empty may be skipped, matching the empty-text read path.
            CanBeSkipped = isOptional && value == Guid.Empty;
            _value = value.ToString();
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
                _setValue(string.IsNullOrEmpty(value) ? Guid.Empty : new Guid(value));
            }
        }
    }
}

/*
 * A named text attribute that keeps its value and reports each assignment through an optional
 * callback.
 */
using System;

namespace com.mivenia.framework.common.serializing
{
    public class StringAttribute : IAttribute
    {
        private readonly Action<string> _setValue;

        /// <summary>
        /// Only an optional empty text can be skipped.
        /// </summary>
        public StringAttribute(string name, bool isOptional, string value, Action<string> setValue)
        {
            Name = name;
            // Decided once here; assigning a value later doesn't change it.
            CanBeSkipped = isOptional && string.IsNullOrEmpty(value);
            // Assigned before the callback is stored, so construction doesn't invoke it; null
            // becomes an empty text.
            Value = value ?? string.Empty;
            _setValue = setValue;
        }

        public string Name { get; private set; }
        public bool CanBeSkipped { get; private set; }

        public string Value
        {
            get { return _value; }
            set
            {
                _value = value;
                _setValue?.Invoke(value);
            }
        }

        private string _value;
    }
}

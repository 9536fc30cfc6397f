/*
 * Adapts an optional DateTime to text: the value is written once with invariant culture at
 * construction. Assigning Value parses invariant text back and passes it to the callback, or null
 * for empty text.
 */
using System;
using System.Globalization;

namespace com.mivenia.framework.common.serializing
{
    public class DateTimeAttribute : IAttribute
    {
        private readonly Action<DateTime?> _setValue;
        private readonly string _value;

        public DateTimeAttribute(string name, bool isOptional, DateTime? value, Action<DateTime?> setValue)
        {
            Name = name;
            // May be skipped only when optional and empty, which matches the null that empty text
            // produces when read back.
            CanBeSkipped = isOptional && !value.HasValue;
            // Invariant general formatting writes month/day/year and whole seconds, so fractions
            // of a second do not survive the round trip.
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
                _setValue(string.IsNullOrEmpty(value) ? (DateTime?)null : DateTime.Parse(value, CultureInfo.InvariantCulture));
            }
        }
    }
}

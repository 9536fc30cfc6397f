/*
 * Adapts a bool to the text-based IAttribute contract: the constructor captures 'true' or 'false',
 * and assigning Value parses text and hands the result to the setValue callback.
 */
using System;
using System.Xml;

namespace com.mivenia.framework.common.serializing
{
    public class BoolAttribute : IAttribute
    {
        private readonly string _value;
        private readonly Action<bool> _setValue;

        public BoolAttribute(string name, bool isOptional, bool value, Action<bool> setValue)
        {
            Name = name;
            CanBeSkipped = isOptional && !value;
            _value = value ? "true" : "false";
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
                // Assigning does not change what the getter returns; empty text gives false, and
                // text other than 'true', 'false', '1' or '0' makes XmlConvert throw.
                _setValue(!string.IsNullOrEmpty(value) && XmlConvert.ToBoolean(value));
            }
        }
    }
}

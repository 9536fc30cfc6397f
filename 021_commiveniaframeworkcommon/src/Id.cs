using System;

namespace com.mivenia.framework.common
{
    /// <summary>
    /// Unique id of an application, dialog or hierarchy node; two ids are equal when their values are.
    /// </summary>
    public class Id
    {
        private readonly Guid _value;

        public Id()
        {
            _value = Guid.NewGuid();
        }

        public override bool Equals(object obj)
        {
            return obj is Id other && other._value == _value;
        }

        public override int GetHashCode()
        {
            return _value.GetHashCode();
        }

        public override string ToString()
        {
            return _value.ToString();
        }
    }
}

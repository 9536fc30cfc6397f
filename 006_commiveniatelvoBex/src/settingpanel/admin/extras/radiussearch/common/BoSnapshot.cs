/*
 * Captures an object's named properties with their declared types and values, so two states can be
 * compared or single values read back. The constructor fills two dictionaries keyed by name,
 * Equals compares them entry by entry, and Get reads typed values.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.common
{
    public class BoSnapshot
    {
        private readonly IDictionary<string, object> _properties = new Dictionary<string, object>();
        private readonly IDictionary<string ,Type> _types = new Dictionary<string, Type>();

        /// <summary>
        /// The three sequences are walked in step and stop at the shortest; names {"a","b"} with
        /// two types and one value keep only "a". Null names are skipped, and a repeated name keeps
        /// its last type and value.
        /// </summary>
        public BoSnapshot(IEnumerable<string> names, IEnumerable<Type> types, IEnumerable<object> values)
        {
            IEnumerator<string> nameEnum = names.GetEnumerator();
            IEnumerator<Type> typeEnum = types.GetEnumerator();
            IEnumerator<object> valueEnum = values.GetEnumerator();

            while (nameEnum.MoveNext() && typeEnum.MoveNext() && valueEnum.MoveNext())
            {
                if (nameEnum.Current != null)
                {
                    _types[nameEnum.Current] = typeEnum.Current;
                    _properties[nameEnum.Current] = valueEnum.Current;
                }
            }
        }

        /// <summary>
        /// Equal counts, plus every own name being found in other, mean both key sets are
        /// identical. Types must be the same Type object, and values match when both are null or
        /// when other's value Equals this one.
        /// </summary>
        public bool Equals(BoSnapshot other)
        {
            if (_properties.Count != other._properties.Count)
            {
                return false;
            }
            foreach (string name in _properties.Keys)
            {
                if (!(other._types.TryGetValue(name, out Type otherType)
                       && other._properties.TryGetValue(name, out object otherValue)))
                {
                    return false;
                }
                if (otherType != _types[name])
                {
                    return false;
                }
                object value = _properties[name];
                bool nullValue = otherValue == null;
                bool thisNull = value == null;
                if (thisNull != nullValue)
                {
                    return false;
                }
                if (nullValue)
                {
                    continue;
                }
                bool equals = otherValue.Equals(value);
                if (!equals)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the value only when the stored type is exactly T; a property stored as int and
        /// read with Get&lt;long&gt; gives 0, as does an unknown name.
        /// </summary>
        public T Get<T>(string name)
        {
            if (_types.TryGetValue(name, out var type)
                && _properties.TryGetValue(name, out var o)
                && type == typeof (T))
            {
                return (T) o;
            }

            return default;
        }
    }
}

/*
 * Captures a business object's state as name-to-type and name-to-value pairs so that two objects
 * can be compared by value. BoHelper's extension methods call CreateSnapshot on the IRelatable
 * objects and compare the results through BoSnapshot.Equals. Get<T> reads one captured value back.
 */
using System;
using System.Collections.Generic;
using com.mivenia.family.businessobjects.interfaces;

namespace com.mivenia.family.businessobjects.common
{
    public static class BoHelper
    {
        public static bool EqualsSnapshot(this IRelatable bo, BoSnapshot snapshot)
        {
            return bo.CreateSnapshot().Equals(snapshot);
        }

        public static bool EqualsBo(this IRelatable bo, IRelatable other)
        {
            return bo.CreateSnapshot().Equals(other.CreateSnapshot());
        }
    }

    public class BoSnapshot
    {
        private readonly IDictionary<string, object> _properties = new Dictionary<string, object>();
        private readonly IDictionary<string, Type> _types = new Dictionary<string, Type>();

        public BoSnapshot(IEnumerable<string> names, IEnumerable<Type> types, IEnumerable<object> values)
        {
            IEnumerator<string> e1 = names.GetEnumerator();
            IEnumerator<Type> e2 = types.GetEnumerator();
            IEnumerator<object> e3 = values.GetEnumerator();

            // The three sequences are walked in step and stop at the shortest one, so extra items
            // in longer sequences are dropped. Null names are skipped, and a duplicate name
            // overwrites its earlier type and value.
            while (e1.MoveNext() && e2.MoveNext() && e3.MoveNext()) 
            {
                if (e1.Current != null)
                {
                    _types[e1.Current] = e2.Current;
                    _properties[e1.Current] = e3.Current;
                }
            }
        }

        public bool Equals(BoSnapshot other)
        {
            // Equal counts plus every own name found in other proves that both snapshots hold the
            // same set of names.
            if (_properties.Count != other._properties.Count)
                return false;

            foreach (string name in _properties.Keys)
            {
                Type type;
                object value;
              
                if (!other._types.TryGetValue(name, out type) ||
                    !other._properties.TryGetValue(name, out value))
                    return false;

                if (type != _types[name])
                    return false;

                object ownVal = _properties[name];
              
                // Null on exactly one side is unequal, while null on both sides counts as equal.
                if((ownVal == null) != (value == null))
                    return false; 
                
                // The other value's Equals decides, so reference types without an override compare
                // by identity.
                if (value != null && !value.Equals(ownVal))
                    return false;
            }

            return true;
        }

        public T Get<T> (string name)
        {
            Type type;
            object value;

            // The stored type must match T exactly. For example, Get<object> on a stored string
            // returns null, not the string.
            if (!_types.TryGetValue(name, out type) ||
                !_properties.TryGetValue(name, out value) ||
                type != typeof(T))
                return default(T);

            return (T)value;
        }
    }
}

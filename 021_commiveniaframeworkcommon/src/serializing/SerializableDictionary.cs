/*
 * Exposes a Dictionary of serializable keys and values as one serializable node with no attributes
 * of its own. Saving walks Nodes, which yields each key followed by its value. Loading mirrors
 * that order: CreateFor treats each odd call as a key and each even call as the value for the key
 * just created. DeRefAction depends on that state. Right after a key it offers an action that
 * swaps in a resolved key, right after a value one that swaps in a resolved value, so it has to be
 * read before the next CreateFor call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace com.mivenia.framework.common.serializing
{
    /// <summary>
    /// Serializiert ein .net 2+ Dictionary von ISerializable -Objekten.
    /// </summary>
    public class SerializableDictionary<TKey, TVal> : ISerializable
        where TKey : class, ISerializable
        where TVal : class, ISerializable
    {
        /// <summary>
        /// Key created by the last CreateFor call and still waiting for its value; null between
        /// pairs.
        /// </summary>
        private TKey _currentKey;
        /// <summary>
        /// Value of the last completed pair; reset to null when a new key starts.
        /// </summary>
        private TVal _currentValue;
        private readonly Dictionary<TKey, TVal> _dictionary;

        private readonly Func<string, TKey> _createKey;
        private readonly Func<string, TVal> _createValue;

        /// <summary>
        /// Leaves both factories null, so an instance built this way can be saved, but CreateFor
        /// throws a NullReferenceException when loading.
        /// </summary>
        public SerializableDictionary(string nodeName, Dictionary<TKey, TVal> dictionary)
        {
            NodeName = nodeName;
            _dictionary = dictionary;
        }

        public SerializableDictionary(string nodeName, Dictionary<TKey, TVal> dictionary, Func<string, TKey> createKey,
                                      Func<string, TVal> createValue)
        {
            NodeName = nodeName;
            _dictionary = dictionary;
            _createKey = createKey;
            _createValue = createValue;
        }

        public ObjectVersion Version
        {
            get
            {
                return new ObjectVersion("1.0.0");
            }
        }

        public string NodeName { get; private set; }

        /// <summary>
        /// No entity id of its own; setting one throws NotSupportedException.
        /// </summary>
        public Guid Id
        {
            get
            {
                return Guid.Empty;
            }

            set
            {
                throw new NotSupportedException();
            }
        }

        public bool IsEntityList
        {
            get
            {
                return false;
            }
        }

        public IEnumerable<IAttribute> Attributes
        {
            get
            {
                return new IAttribute[0];
            }
        }

        public IEnumerable<ISerializable> Nodes
        {
            get
            {
                foreach (var kvp in _dictionary)
                {
                    yield return kvp.Key;
                    yield return kvp.Value;
                }
            }
        }

        public ISerializable CreateFor(string nodeName)
        {
            // In the loading case, only the key and the value will appear, pairs knowing each other.
            // So we always have to store the key and use it for the following value.
            if (_currentKey == null)
            {
                _currentValue = default(TVal);
                return _currentKey = _createKey(nodeName);
            }

            _currentValue = _createValue(nodeName);
            // The indexer replaces any earlier value stored under an equal key instead of
            // throwing.
            _dictionary[_currentKey] = _currentValue;
            _currentKey = null;
            return _currentValue;
        }

        public Action<ISerializable> DeRefAction
        {
            get
            {
                if (_currentKey != null)
                    return s =>
                    {
                        // Replaces the stored key whose Id matches the resolved object and moves
                        // its value to the new key; objects that are not TKey, or whose Id is not
                        // found, are ignored.
                        var newKey = s as TKey;
                        if (newKey == null)
                        {
                            return;
                        }

                        // Searched by Id one key at a time, because the dictionary looks keys up
                        // by their own equality, not by Id.
                        var oldKey = _dictionary.Keys.FirstOrDefault(k => k.Id == s.Id);

                        if (oldKey == null)
                        {
                            return;
                        }

                        var value = _dictionary[oldKey];
                        _dictionary.Remove(oldKey);
                        _dictionary[newKey] = value;
                    };

                if (_currentValue != null)
                    return s =>
                    {
                        var newValue = s as TVal;

                        // Every key whose value has the resolved Id gets the new value; ToArray
                        // collects the keys before any value is replaced, so the dictionary does
                        // not change while the query is still enumerating it.
                        foreach (var oldKey in (from kvp in _dictionary where kvp.Value.Id == s.Id select kvp.Key).ToArray())
                        {
                            _dictionary[oldKey] = newValue;
                        }
                    };

                // Null between pairs, so nothing is registered for late binding then.
                return null;
            }
        }

        public void AfterLoad()
        {
        }
    }
}

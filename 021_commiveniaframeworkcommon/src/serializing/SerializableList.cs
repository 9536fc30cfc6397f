/*
 * Exposes a List of serializable items as one node without attributes. Nodes yields the items in
 * list order for saving. While loading, CreateFor appends a new item from the factory for each
 * child node, and DeRefAction replaces an item with the resolved object that has the same Id.
 */
using System;
using System.Collections.Generic;

namespace com.mivenia.framework.common.serializing
{
    public class SerializableList<TVal> : ISerializable
        where TVal : class, ISerializable
    {
        private readonly List<TVal> _list;
        private readonly Func<string, TVal> _createValue;

        /// <summary>
        /// Without a factory, CreateFor throws a NullReferenceException, so this form suits saving
        /// only.
        /// </summary>
        public SerializableList(string nodeName, List<TVal> list, bool isEntityList)
        {
            NodeName = nodeName;
            _list = list;
            IsEntityList = isEntityList;
        }

        public SerializableList(string nodeName, List<TVal> list, Func<string, TVal> createValue, bool isEntityList)
        {
            NodeName = nodeName;
            _list = list;
            _createValue = createValue;
            IsEntityList = isEntityList;
        }

        public ObjectVersion Version
        {
            get
            {
                return new ObjectVersion("1.0.0");
            }
        }

        public string NodeName { get; private set; }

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

        /// <summary>
        /// Taken from the constructor, whereas SerializableDictionary and SerializableObject always
        /// report false.
        /// </summary>
        public bool IsEntityList { get; private set; }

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
                foreach (var t in _list)
                {
                    yield return t;
                }
            }
        }

        public ISerializable CreateFor(string nodeName)
        {
            var value = _createValue(nodeName);
            _list.Add(value);
            return value;
        }

        public Action<ISerializable> DeRefAction
        {
            get
            {
                return s =>
                {
                    // Only the first item with a matching Id is replaced; with no match the list
                    // stays unchanged.
                    var i = _list.FindIndex(j => j.Id == s.Id);
                    if (i >= 0)
                    {
                        _list[i] = s as TVal;
                    }
                };
            }
        }

        public void AfterLoad()
        {
        }
    }
}

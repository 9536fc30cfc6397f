using System;
using System.Collections.Generic;
using System.Globalization;

namespace com.mivenia.framework.common.serializing
{
    /// <summary>
    /// An attribute that reads its value from the object when written and hands it back when read.
    /// </summary>
    public class SerializableValue<T> : IAttribute
    {
        private readonly Func<T> _getValue;
        private readonly Action<T> _setValue;
        private readonly Func<T, string> _toText;
        private readonly Func<string, T> _fromText;

        protected SerializableValue(string name, Func<T> getValue, Action<T> setValue, Func<T, string> toText, Func<string, T> fromText)
        {
            Name = name;
            _getValue = getValue;
            _setValue = setValue;
            _toText = toText;
            _fromText = fromText;
        }

        public string Name { get; private set; }
        public bool CanBeSkipped => false;

        public string Value
        {
            get { return _toText(_getValue()); }
            set { _setValue(_fromText(value)); }
        }
    }

    public class SerializableString : SerializableValue<string>
    {
        public SerializableString(string name, Func<string> getValue, Action<string> setValue)
            : base(name, getValue, setValue, s => s ?? string.Empty, s => s)
        {
        }
    }

    public class SerializableGuid : SerializableValue<Guid>
    {
        public SerializableGuid(string name, Func<Guid> getValue, Action<Guid> setValue)
            : base(name, getValue, setValue, g => g.ToString(), s => string.IsNullOrEmpty(s) ? Guid.Empty : new Guid(s))
        {
        }
    }

    public class SerializableDateTime : SerializableValue<DateTime>
    {
        public SerializableDateTime(string name, Func<DateTime> getValue, Action<DateTime> setValue)
            : base(name, getValue, setValue, d => d.ToString("o", CultureInfo.InvariantCulture),
                s => DateTime.Parse(s, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind))
        {
        }
    }

    /// <summary>
    /// A node holding a list of texts as one attribute, one line per text; each text read is handed to add.
    /// </summary>
    public class SerializableStringList : ISerializable
    {
        private readonly List<string> _list;
        private readonly Action<string> _add;

        public SerializableStringList(string nodeName, List<string> list, Action<string> add)
        {
            NodeName = nodeName;
            _list = list;
            _add = add;
        }

        public string NodeName { get; private set; }
        public ObjectVersion Version => ObjectVersion.DefaultVersion;

        public Guid Id
        {
            get { return Guid.Empty; }
            set { throw new NotSupportedException(); }
        }

        public bool IsEntityList => false;

        public IEnumerable<IAttribute> Attributes
        {
            get
            {
                yield return new SerializableString("items", () => string.Join("\n", _list), s =>
                {
                    foreach (var item in s.Split(new[] {'\n'}, StringSplitOptions.RemoveEmptyEntries)) _add(item);
                });
            }
        }

        public IEnumerable<ISerializable> Nodes => new ISerializable[0];

        public ISerializable CreateFor(string nodeName) => null;

        public Action<ISerializable> DeRefAction => null;

        public void AfterLoad()
        {
        }
    }

    /// <summary>
    /// A named node that stands for another object: written, it is that object under the node name;
    /// read, the object is created for the stored type name and, with a deref action, later replaced by
    /// the loaded object of the same id (late binding).
    /// </summary>
    public class SerializableReference : ISerializable
    {
        private readonly Func<string, ISerializable> _create;
        private ISerializable _target;

        public SerializableReference(string nodeName, ISerializable target)
        {
            NodeName = nodeName;
            _target = target;
        }

        public SerializableReference(string nodeName, Func<string, ISerializable> create, Action<ISerializable> deRef = null)
        {
            NodeName = nodeName;
            _create = create;
            DeRefAction = deRef;
        }

        public string NodeName { get; private set; }

        /// <summary>
        /// The type name of the referenced object, stored with the node.
        /// </summary>
        public string TypeName => _target?.NodeName;

        /// <summary>
        /// The referenced object; when reading, created for the stored type name on first use.
        /// </summary>
        public ISerializable Resolve(string typeName)
        {
            return _target ?? (_target = _create(typeName));
        }

        public ObjectVersion Version => _target?.Version ?? ObjectVersion.DefaultVersion;

        public Guid Id
        {
            get { return _target?.Id ?? Guid.Empty; }
            set { _target.Id = value; }
        }

        public bool IsEntityList => false;

        public IEnumerable<IAttribute> Attributes => _target?.Attributes ?? new IAttribute[0];

        public IEnumerable<ISerializable> Nodes => _target?.Nodes ?? new ISerializable[0];

        public ISerializable CreateFor(string nodeName) => _target.CreateFor(nodeName);

        public Action<ISerializable> DeRefAction { get; private set; }

        public void AfterLoad()
        {
            _target?.AfterLoad();
        }
    }
}

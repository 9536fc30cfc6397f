/*
 * A serializable tree node with a name, version, Guid id, attributes, child nodes, a factory for
 * children by node name, and a dereference callback. AfterLoad is called after reading.
 */
using System;
using System.Collections.Generic;

namespace com.mivenia.framework.common.serializing
{
    public interface ISerializable
    {
        string NodeName { get; }

        ObjectVersion Version { get; }

        Guid Id { get; set; }

        bool IsEntityList { get; }

        IEnumerable<IAttribute> Attributes { get; }

        IEnumerable<ISerializable> Nodes { get; }
        ISerializable CreateFor(string nodeName);

        Action<ISerializable> DeRefAction { get; }

        void AfterLoad();
    }
}

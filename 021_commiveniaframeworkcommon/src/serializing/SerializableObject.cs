using System;
using System.Collections.Generic;

namespace com.mivenia.framework.common.serializing
{
    /// <summary>
    /// base class for all objects which can be serialized
    /// </summary>
    public abstract class SerializableObject : ISerializable
    {
        public abstract ObjectVersion Version { get; }

        public abstract IEnumerable<IAttribute> Attributes { get; }
        public abstract IEnumerable<ISerializable> Nodes { get; }

        public abstract ISerializable CreateFor(string nodeName);

        /// <summary>
        /// The class name is mapped using serialization to the nodes name.
        /// </summary>
        public string NodeName
        {
            get
            {
                // The runtime class name becomes the node name, so renaming a class changes the
                // stored format.
                return GetType().Name;
            }
        }

        /// <summary>
        /// The entity id of the object can be set and get by a creator.
        /// </summary>
        public virtual Guid Id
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

        public Action<ISerializable> DeRefAction
        {
            get
            {
                // Plain objects register no late binding, because LateBindings.Register skips a
                // null action.
                return null;
            }
        }

        /// <summary>
        /// A callback method for the load method is needed for classes needing post work after loading.
        /// This callback is needed with the introduction of late bindings for serialization objects.
        /// </summary>
        public virtual void AfterLoad()
        {
        }
    }
}

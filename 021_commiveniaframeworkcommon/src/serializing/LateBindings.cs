/*
 * Collects callbacks that swap in resolved objects after loading. Register stores an object's
 * DeRefAction under a Guid, and Resolve later runs each stored action with the object the store
 * holds for that Guid. The action is captured when Register runs, so the object must then be in
 * the state that yields the wanted action.
 */
using System;
using System.Collections.Generic;

namespace com.mivenia.framework.common.serializing
{
    class LateBinding
    {
        public LateBinding(Guid guid, Action<ISerializable> action)
        {
            Guid = guid;
            Action = action;
        }

        public Guid Guid { get; private set; }
        public Action<ISerializable> Action { get; private set; }
    }

    class LateBindings
    {
        private readonly IList<LateBinding> _lateBindings = new List<LateBinding>();

        public void Resolve(IDictionary<Guid, ISerializable> objectStore)
        {
            foreach (var lateBinding in _lateBindings)
            {
                ISerializable obj;
                // Guids missing from the store are skipped without error.
                if (objectStore.TryGetValue(lateBinding.Guid, out obj))
                {
                    lateBinding.Action(obj);
                }
            }
        }

        /// <summary>
        /// Empty Guids and objects without a DeRefAction are not recorded.
        /// </summary>
        public void Register(Guid guid, ISerializable serializable)
        {
            if (Guid.Empty.Equals(guid))
            {
                return;
            }

            var action = serializable.DeRefAction;
            if (action != null)
            {
                _lateBindings.Add(new LateBinding(guid, action));
            }
        }
    }
}

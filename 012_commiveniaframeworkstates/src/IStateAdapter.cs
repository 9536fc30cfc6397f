using System;
using System.Collections.Generic;
using JetBrains.Annotations;

namespace com.mivenia.framework.states
{
    /// <summary>
    /// Implementer objects are responsible for translating state changes to real actions
    /// and back. This involves adjusting appropriate target's properties when state changes.
    /// The adapter can also adjust the state when a property gets changed directly.
    /// </summary>
    /// <typeparam name="T">Type of control or other target type supported by the adapter.</typeparam>
    public interface IStateAdapter<T>
    {
        /// <summary>
        /// This may be used to identify the adapter through the framework.
        /// </summary>
        [CanBeNull]
        string Name { get; set; }

        /// <summary>
        /// A state is required to perform adjustments. An adapter
        /// can adjust several properties based on a single state.
        /// </summary>
        [NotNull]
        IState State { set; }

        /// <summary>
        /// Controls (or other <typeparamref name="T"/> type targets) that have their properties adjusted
        /// automatically when the state changes. The collection is enumerable.
        /// The objects are granted full access via the property setters,
        /// but new objects are not added or removed with the property setter.
        /// </summary>
        [NotNull]
        ICollection<T> Targets { get; }

        /// <summary>
        /// Add the specified target for adjustment based on the current state.
        /// </summary>
        /// <param name="target">Target to be adjusted per the state.</param>
        void Add([NotNull] T target);

        /// <summary>
        /// Add the specified target for adjustment based on the opposite of the current state.
        /// </summary>
        /// <param name="target">Target to be adjusted per the opposite of the state.</param>
        void AddInvert([NotNull] T target);


        /// <summary>
        /// Add the specified target for adjustment. If invert is true, use the opposite of the state for adjustment.
        /// </summary>
        /// <param name="target">Target to be adjusted by the adapter.</param>
        /// <param name="invert">If true, the state is inverted before passed to the target.</param>
        void Add([NotNull] T target, bool invert);

        /// <summary>
        /// Ceases adjustment of the specified target, no matter which way it had been added.
        /// </summary>
        /// <param name="target">Target which should cease being watched by the adapter.</param>
        void Remove([NotNull] T target);
    }
}

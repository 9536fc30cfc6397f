using System;
using JetBrains.Annotations;

namespace com.mivenia.framework.states
{
    /// <summary>
    /// Basic contract for a general state-bearing object.
    /// </summary>
    public interface IState
    {
        /// <summary>
        /// Fires when a state changes <see cref="IsEnabled"/> or <see cref="IsInitialized"/> state.
        /// </summary>
        event EventHandler StateChanged;

        /// <summary>
        /// Name to be used to identify the state through the framework. Does not need to be unique.
        /// </summary>
        [CanBeNull]
        string Name { get; }

        /// <summary>
        /// States will complain if they are used without initialization.
        /// </summary>
        bool IsInitialized { get; }

        /// <summary>
        /// Returns the reason or parameter of the last change of the state's
        /// enabled state. This parameter is specifically for state changes,
        /// as opposed to <see cref="IMutableState.SetEnabled(bool, object)"/> method's
        /// parameter which may store a reason for calling the method rather
        /// than changing the state.
        /// </summary>
        [CanBeNull]
        object ChangeReason { get; }

        /// <summary>
        /// A state can have a boolean true/false status. Adding other states results in
        /// a boolean expression. If EvaluateState is called, and the expression evaluates
        /// to true, all the ChangeStates in the expression fire appropriately.
        /// </summary>
        bool IsEnabled { get; }
    }
}

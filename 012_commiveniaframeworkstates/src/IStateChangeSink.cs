using JetBrains.Annotations;

namespace com.mivenia.framework.states
{
    /// <summary>
    /// Implementer objects are used by <see cref="IState"/> objects to adjust
    /// their <see cref="IState.IsEnabled"/> flag when their sink collection is
    /// enumerated by the parent state. Sink membership is transitive only one level
    /// up.
    /// </summary>
    public interface IStateChangeSink
    {
        /// <summary>
        /// Informs the sink to adjust the state to the specified value.
        /// </summary>
        void NotifyState(bool enabled);
    }
}

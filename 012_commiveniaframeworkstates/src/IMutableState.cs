using JetBrains.Annotations;

namespace com.mivenia.framework.states
{
    /// <summary>
    /// State that can be changed at any time, including manually. This type does not support reason parameters.
    /// </summary>
    public interface IMutableState : IState
    {
        /// <summary>
        /// Intended to be the safer version of SetEnabled. If the state or control type doesn't allow
        /// us to enable the state directly, this method doesn't do anything.
        /// </summary>
        void SetEnabled(bool enabled);

        /// <summary>
        /// Sets the Enabled flag and the state's reason.
        /// </summary>
        void SetEnabled(bool enabled, [CanBeNull] object reason);

        /// <summary>
        /// Reinitializes the state with current data.
        /// </summary>
        void Reset();
    }
}

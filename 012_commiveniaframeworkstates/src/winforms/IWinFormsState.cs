namespace com.mivenia.framework.states.winforms
{
    /// <summary>
    /// WinForms state that supports Silence mode. The state may change silently,
    /// but doesn't attempt to notify anyone that it's changed
    /// </summary>
    public interface IWinFormsState : IState
    {
        /// <summary>
        /// If Silent is true, the state can change without notifications to outside objects.
        /// When set to false for the first time, the IsInitialized flag flips to true.
        /// </summary>
        bool Silent { get; set; }

        /// <summary>
        /// Silent is only turned to false the first time this method is called.
        /// The Silent flag won't flip back to true when this is called again.
        /// </summary>
        void QuitSilence();
    }
}

using System.Windows.Forms;

namespace com.mivenia.framework.states.winforms
{
    /// <summary>
    /// State that supports Begin and Undo methods to save a state and recall it. Designed to
    /// work with WinForms control state.
    /// </summary>
    public interface IWinFormsChangeState : IWinFormsState 
    {
        /// <summary>
        /// Control which this state watches the state of.
        /// </summary>
        Control WatchedControl { get; }

        /// <summary>
        /// Saves the current content when the state is not silent.
        /// </summary>
        void Begin();

        /// <summary>
        /// Restores the state to the previously saved content when the state is not silent.
        /// </summary>
        void Undo();

        /// <summary>
        /// Reapplies the content that the last Undo replaced.
        /// </summary>
        void Redo();
    }
}

using System;
using System.Windows.Forms;
using com.mivenia.framework.states.winforms;
using JetBrains.Annotations;

namespace com.mivenia.framework.states.custom
{
    /// <summary>
    /// This base class is used to create custom states with more complex behavior than
    /// what WinFormsChangeState can offer. This state implements basic support for undo/redo.
    /// </summary>
    public abstract class CustomChangeState<TContent> : IWinFormsChangeState
    {
        private bool _isInitialized;
        private bool _isEnabled;

        /// <summary>
        /// Called by SetContent method when the state's content is set for the first
        /// time. The content contains the old 'unchanged' data.
        /// </summary>
        protected abstract void InitializeContent([NotNull] TContent content);

        /// <summary>
        /// Called by SetContent method each time a new content is set after
        /// initialization. The content contains the new 'changed' data.
        /// </summary>
        protected abstract bool CompareToInitial(TContent content);

        /// <summary>
        /// Called after initialization, SetContent, undo or redo. Use to record the
        /// new content into a member variable.
        /// </summary>
        protected abstract void SetCurrentContent([NotNull] TContent content);

        /// <summary>
        /// Displays the newly set current content. Called after SetContent, undo or redo.
        /// Override if your state has Display support. View states have this support, for example.
        /// </summary>
        protected virtual void DisplayCurrentContent()
        {
        }

        /// <summary>
        /// Records the current setting to a member variable.
        /// Something like _previousSetting = _currentSetting.
        /// </summary>
        protected abstract void SaveContent();

        /// <summary>
        /// Changes the current state to the previously stored content.
        /// Something like _currentSetting = _previousSetting.        
        /// </summary>
        protected abstract void UndoContent();

        /// <summary>
        /// Changes the current state to the content that was previously undone.
        /// </summary>
        protected abstract void RedoContent();

        /// <summary>
        /// Allows the content of the state to be set. The initial content, the
        /// content when the state initializes for the first time, is the baseline
        /// upon which the comparison is done. If initial is set to false, the 
        /// state's IsEnabled property is set to CompareToInitial(content).
        /// </summary>
        /// <param name="initial">If true, marks the content as the initial baseline which is used for IsEnabled.</param>
        /// <param name="content">The content to set the state to.</param>
        protected void SetContent(bool initial, [NotNull] TContent content)
        {
            // Both flags are captured before any change so Changing can tell whether either
            // flipped and raise StateChanged only then.
            var oldEnabled = _isEnabled;
            var oldInitialized = _isInitialized;

            // An initial call always enables the state and resets the baseline. A later call
            // enables it only while CompareToInitial reports a match.
            if (initial)
            {
                _isInitialized = true;
                _isEnabled = true;
                InitializeContent(content);
            } 
            else
            {
                _isEnabled = CompareToInitial(content);
            }

            // Current content is recorded and displayed for both initial and later calls, so the
            // display always follows the last content set.
            SetCurrentContent(content);
            DisplayCurrentContent();

            Changing(oldEnabled, oldInitialized);
        }

        /// <summary>
        /// Sets the state IsEnabled property to true and records the current state as valid.
        /// SetContent must be called before Begin to provide the baseline comparison content.
        /// If SetContent has not been previously called, IsInitialized will be false and nothing
        /// will happen when calling begin.
        /// </summary>
        public void Begin()
        {
            // Before the first SetContent there is no baseline, so Begin, Undo and Redo do nothing
            // and raise no event.
            if (!_isInitialized) return;

            var oldEnabled = _isEnabled;

            // Begin forces the state to enabled even if the content differs from the initial
            // baseline, because SaveContent makes the current content the saved one.
            _isEnabled = true;
            SaveContent();
            Changing(oldEnabled, true);
        }

        /// <summary>
        /// Sets the IsEnabled property to true and changes the state to what it previously was set to.
        /// If SetContent hasn't been called, the IsInitialized property will return false and the
        /// state's content will remain unchanged.
        /// </summary>
        public void Undo()
        {
            if (!_isInitialized) return;

            var oldEnabled = _isEnabled;

            // Undo and Redo set enabled to true without calling CompareToInitial, so the flag does
            // not depend on whether the restored content matches the initial content.
            _isEnabled = true;
            UndoContent();
            DisplayCurrentContent();
            Changing(oldEnabled, true);
        }

        /// <summary>
        /// Sets the IsEnabled property to true and changes the state to the previously undone setting.
        /// If SetContent hasn't been called, the IsInitialized property will return false and the
        /// state's content will remain unchanged.
        /// </summary>
        public void Redo()
        {
            if (!_isInitialized) return;

            var oldEnabled = _isEnabled;

            _isEnabled = true;
            RedoContent();
            DisplayCurrentContent();
            Changing(oldEnabled, true);
        }

        /// <summary>
        /// Sets the Silent property to false.
        /// </summary>
        public virtual void QuitSilence()
        {
            Silent = false;
        }

        /// <summary>
        /// Inherited, see <see cref="IState.StateChanged"/>.
        /// </summary>
        public event EventHandler StateChanged;

        /// <summary>
        /// Inherited, see <see cref="IState.Name"/>.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Inherited, see <see cref="IState.IsInitialized"/>.
        /// </summary>
        public bool IsInitialized
        {
            get { return _isInitialized; }
        }

        /// <summary>
        /// Inherited, see <see cref="IState.ChangeReason"/>.
        /// </summary>
        public object ChangeReason
        {
            // Always null; this class never records a change reason.
            get { return null; }
        }       
        
        /// <summary>
        /// Inherited, see <see cref="IState.IsEnabled"/>.
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                return _isEnabled;
            }
        }

        /// <summary>
        /// Inherited, see <see cref="IWinFormsState.Silent"/>.
        /// </summary>
        public bool Silent { get; set; }

        /// <summary>
        /// Inherited, see <see cref="IWinFormsChangeState.WatchedControl"/>.
        /// </summary>
        public abstract Control WatchedControl { get; }


        /// <summary>
        /// Raises StateChanged only when IsEnabled or IsInitialized actually changed, so repeated
        /// calls that leave both flags the same stay quiet. With no subscribers it returns
        /// immediately.
        /// </summary>
        private void Changing(bool wasEnabled, bool wasInitialized)
        {
            if (StateChanged == null) return;

            if (wasEnabled != _isEnabled ||
                wasInitialized != _isInitialized)
            {
                StateChanged(this, EventArgs.Empty);
            }
        }

    }
}

/*
 * Tracks whether a DateControl still shows the Description it had when it began to be watched. The
 * constructor stores that text as the clean content, sets the starting state from a comparison and
 * subscribes to ContentChanged, so each later edit runs the base class's CheckStateChange.
 */
using System;
using System.Windows.Forms;
using com.mivenia.framework.common.ui.date;

namespace com.mivenia.framework.states.winforms
{
    /// <summary>
    /// Change state of a DateControl: enabled while its Description ("YEAR#MONTH#DAY") is the one
    /// saved at construction or by Begin.
    /// </summary>
    public sealed class WinFormsDateState : AbstractWinFormsChangeState<string>
    {
        private readonly DateControl _dateControl;

        public WinFormsDateState(DateControl dateControl)
            : base(dateControl)
        {
            _dateControl = dateControl;
            // This must come before IsEnabledInternal, because InternalState compares against
            // CleanContent.
            CleanContent = dateControl.Description;
            IsEnabledInternal = InternalState;
            SubscribeToEvent(dateControl, "ContentChanged", new EventHandler(HandleContentChange));
        }

        public override Control WatchedControl
        {
            get { return _dateControl; }
        }

        protected override string DisplayedContent
        {
            get { return _dateControl.Description; }
            set { _dateControl.Description = value; }
        }

        protected override bool InternalState
        {
            // The comparison is ordinal, and two null descriptions count as equal.
            get { return string.Equals(CleanContent, _dateControl.Description); }
        }

        protected override void SetReason()
        {
            ChangeReasonInternal = _dateControl;
        }

        private void HandleContentChange(object sender, EventArgs args)
        {
            CheckStateChange();
        }
    }
}

/*
 * Mirrors a text box's ReadOnly flag as the state's enabled value. The flag is seeded at
 * construction and re-checked whenever ReadOnlyChanged fires.
 */
using System;
using System.Windows.Forms;
using JetBrains.Annotations;

namespace com.mivenia.framework.states.winforms
{
    public class WinFormsTextBoxReadOnlyState : AbstractWinFormsState
    {
        private readonly TextBoxBase _textBox;

        public WinFormsTextBoxReadOnlyState([NotNull] TextBoxBase textBox)
            :base(textBox)
        {
            _textBox = textBox;
            IsEnabledInternal = InternalState;

            SubscribeToEvent(_textBox, "ReadOnlyChanged", new EventHandler(HandleReadOnlyChange));
        }

        /// <summary>
        /// Enabled means ReadOnly is true. No baseline is stored, so the state simply follows the
        /// current flag.
        /// </summary>
        protected override bool InternalState { get { return _textBox.ReadOnly; } }

        protected override void SetReason()
        {
            ChangeReasonInternal = _textBox;
        }

        protected virtual void HandleReadOnlyChange(object sender, EventArgs args)
        {
            CheckStateChange();
        }
    }
}

using System;
using System.Windows.Forms;
using JetBrains.Annotations;

namespace com.mivenia.framework.states.winforms
{
    /// <summary>
    /// Simple WinForms control state that is based on the Text property of the control.
    /// Useful for text boxes and similar controls.
    /// </summary>
    public sealed class WinFormsTextState : AbstractWinFormsChangeState<string>
    {
        public enum Trimming
        {
            None,
            Start,
            End,
            StartAndEnd
        };

        #region Private members
        [NotNull]
        private readonly TextBoxBase _textBox;

        #endregion Private members

        #region Constructors

        public WinFormsTextState([NotNull] TextBoxBase textBox)
            : this(textBox, "")
        {
        }

        /// <summary>
        /// A null content is rejected because InternalState reads CleanContent.Length without a
        /// null check.
        /// </summary>
        public WinFormsTextState(TextBoxBase textBox, string content)
            :base(textBox)
        {
            if (content == null) throw new ArgumentNullException("content");

            _textBox = textBox;
            CleanContent = content;

            IsEnabledInternal = InternalState;

            SubscribeToEvent(textBox, "TextChanged", new EventHandler(HandleTextChange));
        }

        #endregion Constructors

        /// <summary>
        /// Trimming is applied only to the control text during comparison; the saved content is
        /// never trimmed. With StartAndEnd, saved "abc" matches control text " abc ".
        /// </summary>
        Trimming _trim = Trimming.None;

        public Trimming TrimControlText {
            get { return _trim; }
            set { _trim = value; } 
        }
        #region Base overrides

        public override Control WatchedControl { get { return _textBox; } }

        protected override string DisplayedContent
        {
            get { return _textBox.Text; }
            set { _textBox.Text = value; }
        }

        /// <summary>
        /// Enabled while the normalized control text equals the saved text. An empty saved text
        /// matches null or empty control text.
        /// </summary>
        protected override bool InternalState
        {
            get
            {
                var text = GetTextFromControl();

                // GetTextFromControl returns "" for null or empty text, so this branch and the
                // Equals below agree. With a trimming mode set, whitespace-only text trims to ""
                // and also matches.
                if (CleanContent.Length == 0)
                    return text.Length == 0;

                return CleanContent.Equals(text);
            }
        }

        protected override void SetReason()
        {
            ChangeReasonInternal = _textBox;
        }

        #endregion Base overrides

        #region Event handlers

        private void HandleTextChange(object sender, EventArgs args)
        {
            CheckStateChange();
        }

        private string GetTextFromControl()

            /* Make the state less picky about empty text.
         * Empty control in itself is an uninitialized state,
         * so we don't want to allow "begin" to lock it in.
         * 
         * We also want to be careful to return a non-null string,
         * because if an empty control is compared to a 
         * reference-uninitialized state, the empty string could
         * show equality with uninitialized status.
         */
        {
            string ctlText = _textBox.Text;

            // Returns early so that trimming and the switch never see a null string.
            if (string.IsNullOrEmpty(ctlText))
                return "";

            switch (_trim)
            {
                case Trimming.None:
                    return ctlText;

                case Trimming.Start:
                    return ctlText.TrimStart();

                case Trimming.End:
                    return ctlText.TrimEnd();

                case Trimming.StartAndEnd:
                    return ctlText.Trim();

                default:
                    throw new InvalidOperationException();

            }
        }

        #endregion Event handlers
    }
}

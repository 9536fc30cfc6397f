using System.Windows.Forms;
using System;

namespace com.mivenia.framework.states.winforms
{
    /// <summary>
	/// Specialized change <see cref="IState"/> that watches events of a <see cref="CheckBox"/>.
	/// </summary>
	/// <remarks>Created on 08.08.2004 Adapted 23.08.2004</remarks>
	public class WinFormsCheckBoxCheckedState : AbstractWinFormsChangeState<bool>
	{
		/// <summary> Checkbox which will be watched concerning checked state.</summary>
		private readonly CheckBox _checkBox;

		/// <summary>
		/// Create new <see cref="WinFormsCheckBoxCheckedState"/> watching the <code>checked</code> state of
		/// the <see cref="CheckBox"/>. Default content to compare is <code>true</code>.
		/// </summary>
		/// <param name="checkBox">Event source</param>
		public WinFormsCheckBoxCheckedState(CheckBox checkBox)
			: this(checkBox, true) {	}
        
		/// <summary>
		/// Create new <see cref="WinFormsCheckBoxCheckedState"/> watching the checked state of the
		/// <see cref="CheckBox"/> and compare these to the parameter. Idea is: comparison of the state
		/// if the current <code>Checked</code> content equals the one watched in the last modification.
		/// </summary>
		/// <param name="checkBox">Event source</param>
		/// <param name="compareChecked">To control's checked state compare against this variable.</param>
		public WinFormsCheckBoxCheckedState(CheckBox checkBox, bool compareChecked) : base(checkBox)
		{
			this._checkBox = checkBox;
			// With the default true, the state is enabled while the box is checked; with false,
			// while it is unchecked.
			this.CleanContent = compareChecked;
			// Starts with no event; a later change fires only through CheckStateChange.
			this.IsEnabledInternal = this.InternalState;

			this.SubscribeToEvent(
                checkBox,
                "CheckedChanged",
				new EventHandler(this.HandleCheckedChanged));
		}

		/// <summary>
        /// Setter for the cleanContent field. Checks the value after calling this method.
		/// </summary>
		public bool CompareChecked
		{
		    set
		    {
		        this.CleanContent = value;
		        // Changing the compare value can flip the state and raise StateChanged right away.
		        this.CheckStateChange();
		    }
		}

		/// <returns>
		/// <see cref="AbstractWinFormsState.WatchedControl"/>.
		/// </returns>
		public override Control WatchedControl
		{
			get
			{
				return this._checkBox;
			}
		}

		/// <returns>Currently displayed content of control.</returns>
		protected override bool DisplayedContent
		{
			get
			{
				return this._checkBox.Checked;
			}
			set
			{
				this._checkBox.Checked = value;
			}
		}

		/// <seealso cref="AbstractWinFormsState.InternalState"/>
		/// <summary>
        /// The checked value of the watched checkbox is compared against the searched value.
		/// </summary>
		/// <returns>
        /// <code>true</code> if the value of <see cref="AbstractWinFormsChangeState{T}.CleanContent"/>
        /// equals the value of <see cref="CheckBox.Checked"/>.
		/// </returns>
		protected sealed override bool InternalState
		{
			get
			{
				// A boolean comparison, so only Checked is read here.
				return CleanContent == _checkBox.Checked;
			}
		}

		/// <seealso cref="AbstractWinFormsState.SetReason()"/>
		protected override void SetReason()
		{
            this.ChangeReasonInternal = _checkBox;
		}

		/// <summary>
		/// Called by the <see cref="CheckBox"/> control itself, checks the state, hands over the duty
		/// to <see cref="AbstractWinFormsState"/>.
		/// </summary>
		/// <param name="sender"><see cref="CheckBox"/> calling this.</param>
		/// <param name="args"><see cref="EventArgs"/>.</param>
		protected virtual void HandleCheckedChanged(object sender, EventArgs args)
		{
		    CheckStateChange();
		}
	}
}

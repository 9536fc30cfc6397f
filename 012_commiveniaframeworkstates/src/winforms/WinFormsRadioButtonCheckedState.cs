using System.Windows.Forms;
using System;

namespace com.mivenia.framework.states.winforms
{
    /// <summary>
	/// Specialised change <see cref="IState"/> that watches events of a <see cref="RadioButton"/>.
	/// </summary>
	/// <remarks>Created on 08/08/2004</remarks>
	public class WinFormsRadioButtonCheckedState : AbstractWinFormsChangeState<bool>
	{
        /// <summary> radiobutton which will be watched concerning checked state.</summary>
		private readonly RadioButton _radioButton;

		/// <summary>
		/// Create new instance with <see cref="RadioButton"/> and default of watching the checked state versus
		/// <code>true</code>.
		/// </summary>
		/// <param name="radioButton">Event source</param>
		public WinFormsRadioButtonCheckedState(RadioButton radioButton)
			: this(radioButton, true)
		{}

		/// <summary>
		/// Create new instance with <see cref="RadioButton"/> and definition of watching the checked state.
		/// </summary>
		/// <param name="radioButton">Event source</param>
		/// <param name="compareChecked">To control's checked state compare against this variable.</param>
		public WinFormsRadioButtonCheckedState(RadioButton radioButton, bool compareChecked) : base(radioButton)
		{
			this._radioButton = radioButton;
			CleanContent = compareChecked;
			// Sets the starting value with no event.
			this.IsEnabledInternal = InternalState;

			// CheckedChanged also fires when another button in the group is chosen and this one is
			// cleared, so the state updates then too.
			SubscribeToEvent(radioButton, "CheckedChanged", new EventHandler(HandleCheckedChanged));
		}

		/// <summary>
		/// Setter for the cleanContent field. Checks the value after calling this method.
		/// </summary>
		public bool CompareChecked
		{
		    set
		    {
		        this.CleanContent = value;
		        // Changing the compare value can raise StateChanged right away.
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
				return _radioButton;
			}
		}

		/// <returns>Currently displayed content of control.</returns>
		protected override bool DisplayedContent
		{
			get
			{
				return _radioButton.Checked;
			}
			set
			{
				this._radioButton.Checked = value;
			}
		}

		/// <seealso cref="AbstractWinFormsState.InternalState"/>
		/// <summary>
        /// The checked value of the watched radio button is compared against the searched value.
		/// </summary>
		/// <returns>
        /// <code>true</code> if the value of <see cref="AbstractWinFormsChangeState{T}.CleanContent"/>
        /// equals the value of <see cref="RadioButton.Checked"/>.
		/// </returns>
		protected sealed override bool InternalState
		{
			get
			{
                // With the default true, the state is enabled only while this button is selected.
                return CleanContent == this._radioButton.Checked;
			}
		}

		/// <seealso cref="AbstractWinFormsState.SetReason()"/>
		protected override void SetReason()
		{
            this.ChangeReasonInternal = this._radioButton;
		}

		/// <summary>
		/// Called by the <see cref="RadioButton"/> control itself, checks the state, hands over the duty
		/// to <see cref="AbstractWinFormsState"/>.
		/// </summary>
		/// <param name="sender"><see cref="RadioButton"/> calling this.</param>
		/// <param name="args"><see cref="EventArgs"/>.</param>
		protected virtual void HandleCheckedChanged(object sender, EventArgs args)
		{
			CheckStateChange();
		}
	}
}

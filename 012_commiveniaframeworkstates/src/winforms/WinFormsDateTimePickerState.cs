using System.Windows.Forms;
using System;

namespace com.mivenia.framework.states.winforms
{
    /// <summary>
    /// Specialized <see cref="IState"/> that watches events of a <see cref="DateTimePicker"/>.
    /// </summary>
    /// <remarks>Created on 24.11.2004</remarks>
    public class WinFormsDateTimePickerState : AbstractWinFormsChangeState<DateTime>
	{
		/// <summary> the DateTimePicker whose value is checked</summary>
		private readonly DateTimePicker _control;

		/// <summary>
		/// Get a new instance using a <see cref="DateTimePicker"/> control and watch this.
		/// </summary>
		/// <param name="control">Control whose data should be checked</param>
		/// <exception cref="ArgumentNullException">If <code>control</code> is not set.</exception>
		/// <seealso cref="AbstractWinFormsState(Control)"/>
		/// <seealso cref="WinFormsDateTimePickerState(DateTimePicker, DateTime)"/>
		public WinFormsDateTimePickerState(DateTimePicker control) 
			: this(control, control != null ? control.Value : DateTime.MinValue) {}

		/// <summary> Get a new instance using a <see cref="DateTimePicker"/> control, initialize the checked value with
		/// another <see cref="T:System.DateTime"/> value and watch this.
		/// </summary>
		/// <param name="control">DateTimePicker whose data should be checked</param>
		/// <param name="content">Initial content for the <see cref="DateTimePicker"/> control</param>
		/// <exception cref="ArgumentNullException">if <code>control</code> or <code>content</code> is not set</exception>
		/// <seealso cref="WinFormsDateTimePickerState(DateTimePicker)"/>
		/// <seealso cref="AbstractWinFormsState(Control)"/>
		public WinFormsDateTimePickerState(DateTimePicker control, DateTime content) : base(control)
		{
			// MinValue stands for "not given" here; the one-argument constructor passes the
			// control's current value instead.
			if (content == DateTime.MinValue)
			{
				throw new ArgumentNullException("content");
			}

			this._control = control;
			// Compared for exact equality, time of day included.
			this.CleanContent = content;
			// Sets the starting value with no event; the constructor never fires StateChanged.
			this.IsEnabledInternal = this.InternalState;

			// TextChanged is watched rather than ValueChanged, so a typed edit is noticed as the
			// text changes.
			this.SubscribeToEvent(
                control,
                "TextChanged",
				new EventHandler(this.HandleTextChange));
		}

		/// <returns>
		/// <see cref="AbstractWinFormsState.WatchedControl"/>.
		/// </returns>
		public override Control WatchedControl
		{
			get
			{
				return this._control;
			}
		}

		/// <returns>
		/// Currently displayed content of control.
		/// </returns>
		protected override System.DateTime DisplayedContent
		{
			get
			{
				return this._control.Value;
			}
			set
			{
				this._control.Value = value;
			}
		}

		/// <seealso cref="AbstractWinFormsState.InternalState"/>
		protected override bool InternalState
		{
			get
			{
				DateTime dateTimePickerValue = this.GetDateTimeFromControl();
				// True while the picker still shows the given value; any other value makes the
				// state false.
				return CleanContent.Equals(dateTimePickerValue);
			}
		}

		/// <seealso cref="AbstractWinFormsState.SetReason()"/>
		protected override void SetReason()
		{
            this.ChangeReasonInternal = _control;
		}

		/// <summary>
		/// Called by the <see cref="DateTimePicker"/> control itself, checks the state, hands over the duty
		/// to <see cref="AbstractWinFormsState"/>.
		/// </summary>
		/// <param name="sender"><see cref="DateTimePicker"/> calling this.</param>
		/// <param name="args"><see cref="EventArgs"/>.</param>
		protected virtual void HandleTextChange(object sender, EventArgs args)
		{
			CheckStateChange();
		}

		/// <summary>
		/// This internal helper method returns the real type of <see cref="DateTime"/> from the
		/// WinFormsControl in this<see cref="WinFormsDateTimePickerState"/>. The evaluation is handled
		/// according to the class of the control.
		/// </summary>
		/// <returns>Currently displayed content of control.</returns>
		/// <seealso cref="WinFormsDateTimePickerState.InternalState"/>
		/// <exception cref="Exception">If the internal control object cannot be handled.</exception>
		protected DateTime GetDateTimeFromControl()
		{
            // _control is set only after base(control) has rejected null, so this throw is reached
            // only if the getter runs during base construction.
            if (_control != null)
            {
                return _control.Value;
            }
		    throw new Exception("Control in WinFormsDateTimePickerState is not DateTimePicker!");
		}
	}
}

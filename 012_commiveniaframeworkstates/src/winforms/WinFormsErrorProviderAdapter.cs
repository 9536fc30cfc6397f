using System.Windows.Forms;
using System;

namespace com.mivenia.framework.states.winforms
{
    /// <summary>
	/// Adapter for <see cref="ErrorProvider"/>. Able to handle all <see cref="Control"/>s.
	/// </summary>
	/// <remarks>Created on 08.08.2004</remarks>
    public class WinFormsErrorProviderAdapter: AbstractStateAdapter<Control>
	{
		/// Provider for error messages.
		private readonly ErrorProvider _errorProvider;

		/// <summary>The error text.</summary>
		private String _errorText;

		/// <summary>
		/// Create a new Error provider with empty error text.
		/// </summary>
		public WinFormsErrorProviderAdapter(): this(null, "") {	}

		/// <summary>
		/// Create a new WinForms error provider with given error text as message.
		/// </summary>
		/// <param name="state">to check whether to update this display or not</param>
		/// <param name="errorText">Which text should be displayed on error.</param>
		public WinFormsErrorProviderAdapter(IState state, String errorText)
			: this(state, errorText, new ErrorProvider())
		{
			// Only the two-argument path sets NeverBlink; a provider passed in keeps its own blink
			// settings.
			this._errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
		}

		/// <summary>
		/// Create a new WinForms error provider with given error text as message.
		/// </summary>
		/// <param name="state">to check whether to update this display or not</param>
		/// <param name="errorText">Which text should be displayed on error.</param>
		/// <param name="errorProvider">Already configured error provider</param>
		public WinFormsErrorProviderAdapter (IState state, String errorText, ErrorProvider errorProvider) : base(state)
		{
			if (errorProvider == null)
			{
				throw new ArgumentNullException("errorProvider");
			}

			this._errorProvider = errorProvider;
			// Goes through the setter, so a null text throws here, and the current state is shown
			// at once.
			this.ErrorText = errorText;
		} 
        #region Getter / Setter

		/// <returns>The error text</returns>
		public String ErrorText
		{
			get
			{
				return _errorText;
			}
            
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}
				this._errorText = value;
                // Called with null arguments only to refresh all targets; HandleStateChange
                // ignores both.
                this.HandleStateChange(null, null);
			}
		}
		#endregion

		/// <seealso cref="AbstractStateAdapter{T}.AdjustInitialState"/>
        protected override void AdjustInitialState(Control target, bool enabled)
        {
            this.ProcessStateChange(target, enabled);
        }

		/// <seealso cref="AbstractStateAdapter{T}.ProcessStateChange"/>
        protected override void  ProcessStateChange(Control target, bool enabled)
        {
            // Enabled means show the error; an empty string clears the mark.
            this._errorProvider.SetError(target, enabled ? _errorText : "");
        }
	}
}

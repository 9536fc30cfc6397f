namespace com.mivenia.framework.common.ui.XMessageBox
{
	/// <summary>
	/// Specify the button (and their semantics) for a message-box.
	/// </summary>
	public enum ButtonText
	{
		/// <summary>
		/// Message-box contains the button: OK
		/// </summary>
		Ok,

		/// <summary>
		/// Message-box contains the button: Cancel
		/// </summary>
		Cancel,

		/// <summary>
		/// Message-box contains the button: Yes
		/// </summary>
		Yes,

		/// <summary>
		/// Message-box contains the button: No
		/// </summary>
		No,

		/// <summary>
		/// Message-box contains the button: Abort
		/// </summary>
		Abort,

		/// <summary>
		/// Message-box contains the button: Retry
		/// </summary>
		Retry,

		/// <summary>
		/// Message-box contains the button: Ignore
		/// </summary>
		Ignore
	}
}

using System.ComponentModel;

namespace com.mivenia.framework.common.ui.XMessageBox
{
	/// <summary>
	/// Specify the button that was clicked by the user.
	/// </summary>
	[TypeConverter(typeof(MessageResultTypeConverter))]
	public enum MessageResult
	{
		/// <summary>
		/// The OK button was clicked.
		/// </summary>
		Ok,

		/// <summary>
		/// The Cancel button was clicked.
		/// </summary>
		Cancel,

		/// <summary>
		/// The Yes button was clicked.
		/// </summary>
		Yes,

		/// <summary>
		/// The No button was clicked.
		/// </summary>
		No,

		/// <summary>
		/// The Abort button was clicked.
		/// </summary>
		Abort,

		/// <summary>
		/// The Retry button was clicked.
		/// </summary>
		Retry,

		/// <summary>
		/// The Ignore button was clicked.
		/// </summary>
		Ignore,
	}
}

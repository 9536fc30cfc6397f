using System.Windows.Forms;
using System;

namespace com.mivenia.framework.common.ui.date
{
	/// <summary>
	/// Collects resources to enable control to display and pick a localized date.
	/// </summary>
	class DatePicker : DateTimePicker
	{
		bool _initializing;
		/// <summary>
		/// Message seen just before the current one; the cancel detection depends on this pairing.
		/// </summary>
		int _lastMsg;
		bool _cancelled;

		/// <summary>
		/// Sets initializing-state of currently parent control.
		/// </summary>
		/// <remarks>
		/// <para>
		/// During initializing, ValueChange-event should not be invoked.
		/// </para>
		/// </remarks>
		public void SetInitializing(bool initializing)
		{
			_initializing = initializing;
		}

		/// <summary>
		/// The date value has changed.
		/// </summary>
		/// <remarks>
		/// Helper-Event to provide more-semantic access to orginal <see cref="DateTimePicker.ValueChanged"/>-event.
		/// </remarks>
		public event Action<DateTime> ValueChange;

		/// <summary>
		/// Grab weird control-events and transform them into semantic aware events.
		/// </summary>
		protected override void OnCloseUp(EventArgs eventargs)
		{
			// ValueChange fires only when the drop-down closed with a selection, not on cancel.
			if(!_initializing && !_cancelled)
			{
				//Invoke weird event with synonym.
				if(ValueChange != null)
				{
					ValueChange(Value);
				}
			}

			base.OnCloseUp(eventargs);
		}

		/// <summary>
		/// Little state-base automation to find exact place, where calendar-combo-is cancelled.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			const int wmGetDlgCode = 0x87;
			const int wmChar = 0x102;
			const int dtmCloseMonthCal = 0x100D;
			const int wmReflectNotify = 0x204E;

			switch (m.Msg)
			{
				case wmGetDlgCode:
				{
					// WM_GETDLGCODE right after a reflected notify marks the close as cancelled.
					_cancelled = _lastMsg == wmReflectNotify;
					break;
				}
				case dtmCloseMonthCal:
				{
					// After a WM_CHAR the previous verdict is kept; otherwise closing counts as
					// cancelled unless a reflected notify came just before.
					if (_lastMsg != wmChar)
					{
						_cancelled = _lastMsg != wmReflectNotify;
					}
					break;
				}
			}

			// Record before base processing so the next message sees this one.
			_lastMsg = m.Msg;
			base.WndProc(ref m);
		}
	}
}

using System;

namespace com.mivenia.framework.states
{
    /// <summary>
	/// Class set and provides states. Useful for custom frameworks in .NET.
	/// </summary>
	/// <remarks>Created on 02.08.2004</remarks>
    public sealed class SimpleState: AbstractState, IMutableState
	{
		/// <summary>
		/// Create new uninitialized instance.
		/// </summary>
		/// <param name="name">Name of state.</param>
		public SimpleState(String name): base(name) 
		{
			// A new state starts uninitialized, so the first SetEnabled call always raises an
			// event, even for false.
			this.ResetIntern();
		}

		/// <summary>
		/// Create new instance in specific state.
		/// </summary>
		/// <param name="isEnabled">Inital <code>enabled</code>-flag.</param>
		/// <param name="name">Name of state.</param>
		public SimpleState(bool isEnabled, String name)
			: this(name)
		{
			this.SetEnabled(isEnabled);
		}

		#region IMutableState Members

		/// <summary>
		/// <see cref="IMutableState"/>.
		/// </summary>
		public void SetEnabled(bool enabled)
		{
			SetEnabled(enabled, null);
		}

		/// <summary>
		/// <see cref="IMutableState"/>.
		/// </summary>
		/// <param name="reason">Additionaly information, who has changed the state</param>
		public void SetEnabled(bool enabled, Object reason)
		{
			// Fires when this is the first value ever set, or when the value differs; setting the
			// same value again is silent.
			bool hasChanged = !this.IsInitializedInternal || !(this.IsEnabledInternal == enabled);
			if (hasChanged)
			{
				this.IsInitializedInternal = true;
				this.IsEnabledInternal = enabled;
				// The reason is visible to handlers only during OnStateChanged.
				this.ChangeReasonInternal = reason;

				try
				{
					this.OnStateChanged();
				}
					// cleanup
				finally
				{
					// Cleared even if a handler throws, so a stale reason never leaks into a later
					// event.
					this.ChangeReasonInternal = null;
				}
			}
		}

		/// <summary>
		/// <see cref="IMutableState.Reset"/>
		/// </summary>
		public void Reset()
		{
			// Reset raises no event; the next SetEnabled always fires because the state is
			// uninitialized again.
			this.ResetIntern();
		}

		#endregion

		#region Helper functions

		/// <summary>
		/// Helper function that switches into uninitiallized mode.
		/// </summary>
		private void ResetIntern()
		{
			this.IsInitializedInternal = false;
			this.IsEnabledInternal = false;
		}

		#endregion
	}
}

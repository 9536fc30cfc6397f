using System.Windows.Forms;
using System;

namespace com.mivenia.framework.states.winforms
{
    /// <summary>
    /// Abstract base class for all <see cref="IState"/>-Implementations dealing with native WinForms
    /// controls.
    /// </summary>
    /// <remarks>Created on 04.08.2004</remarks>
    public abstract class AbstractWinFormsState : AbstractState, IWinFormsState
	{
		// True if a statechange should be silent.
		private bool _silent;

		/// <returns>
		/// True if control this state bind is in desired state.
		/// </returns>
		protected abstract bool InternalState
		{
			get;
		}

		/// <summary>Create a new instance with model, control and event.</summary>
		/// <param name="control"> which is watched by this state. Must not be <code>null</code></param>
		/// <exception cref="ArgumentNullException">If <code>control</code> is not set. </exception>
		protected AbstractWinFormsState(Control control)
			:base(control != null ? control.Name : String.Empty)
		{
			if (control == null)
			{
				throw new ArgumentNullException("control");
			}

			this._silent = false;
				
			// Control-based states start initialized, unlike SimpleState, because the control
			// always has a readable value.
			this.IsInitializedInternal = true;
		}

		#region IWinFormsState
		/// <seealso cref="IWinFormsState.Silent"/>
		public virtual bool Silent
		{
			get
			{
				return _silent;
			}
			set
			{
				// Turning silence off re-evaluates at once, so a change missed while silent is
				// reported now.
				this._silent = value;
				if (!this._silent)
				{
					this.CheckStateChange();
				}
			}
		}

		/// <seealso cref="IWinFormsState.QuitSilence()"/>
		public virtual void QuitSilence()
		{
			// Unlike setting Silent to false, this does not re-evaluate; changes made while silent
			// stay unreported until the next check.
			this._silent = false;
		}

		#endregion

		#region subclasses response interface

		/// <summary>
		/// Checks the state and fires or clears the state change events if state has changed.
		/// </summary>
		protected void CheckStateChange()
		{
			// While silent, IsEnabled is left untouched, so it can lag behind the control.
			if (_silent) 
			{
				return;
			}
			bool retVal = this.InternalState;
	
			// Only a real change fires; the initial value is set quietly in each subclass
			// constructor.
			if (this.IsEnabledInternal != retVal)
			{
				this.IsEnabledInternal = retVal;
				this.SetReason();

				try
				{
					this.OnStateChanged();
				} 
				finally
				{
					this.ChangeReasonInternal = null;
				}
			}
		}
    
		/// <summary>
		/// Sets the next Reason for this state.
		/// </summary>
		protected abstract void SetReason();

		#endregion

		#region Subclass Support


        /// <summary>
        /// silently ignore event subscription to prevent designer errors
        /// </summary>
        /// <param name="eventProvider"></param>
        /// <param name="eventName"></param>
        /// <param name="eventHandler"></param>
		protected override sealed void SubscribeToEvent(
			Object eventProvider,
			String eventName,
			Delegate eventHandler)
		{
			// At design time no control events are hooked, so these states stay fixed in the
			// designer.
			if (!IsRunningInDesigner)
			{
                base.SubscribeToEvent(eventProvider, eventName, eventHandler);
			}
		}

		#endregion
	
		#region designer support

        /// <summary>
        /// This class checks if it is running together with the designer. 
        /// </summary>
		protected static readonly bool IsRunningInDesigner 
            = System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime;

		#endregion
    }
}

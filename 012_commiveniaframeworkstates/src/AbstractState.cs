using System;

namespace com.mivenia.framework.states
{
    /// <summary>
	/// Abstract base implementation of <see cref="IState"/> that fires no native framework events. Useful as a base
	/// implementation to create a <see cref="IState"/> -Adapter that wraps a custom framework-specific event
	/// mechanism.
	/// </summary>
	/// <remarks>Created on 16.07.2004</remarks>
	public abstract class AbstractState: IState
	{
		private readonly String _name;
		private bool _isInitialized;
		private bool _isEnabled;
		private Object _reason;
	
	
		/// <summary> Create unintialized disabled state.</summary>
		protected AbstractState(String name)
		{
			// A null name is stored as an empty string, so Name never returns null.
			this._name = name ?? String.Empty;
			this._isInitialized = false;
			this._isEnabled = false;
			this._reason = null;
		}

		#region IState Members


		/// <summary>
		/// <see cref="IState.StateChanged"/>.
		/// </summary>
		public  event EventHandler StateChanged;
		
		public virtual String Name
		{
			get
			{
				return this._name;
			}
		}
        
		public virtual bool IsInitialized
		{
			get
			{
				return this._isInitialized;
			}
		}
		
		public virtual Object ChangeReason
		{
			get
			{
				return this._reason;
			}
		}

		public virtual bool IsEnabled
		{
			get
			{
				return this._isEnabled;
			}
		}


		#endregion

		#region Object Members

		/// <summary>Return string representation of this instance</summary>
		public override String ToString()
		{
			// Output format: type name from the base ToString, then the name, the two flags and
			// the reason in brackets; a null reason appends nothing.
			System.Text.StringBuilder buf = new System.Text.StringBuilder(base.ToString());
			buf.Append("[name= ").Append(this._name).Append(", isInitialized= ").Append(this._isInitialized).Append(", isEnabled= ").Append(this._isEnabled).Append(", reason= ").Append(this._reason).Append("]");
			return buf.ToString();
		}

		#endregion

		#region Subclass Support

		/// <summary>
		/// Set the <see cref="AbstractState.IsInitialized"/>.
		/// </summary>
		/// <seealso cref="IState.IsInitialized"/>
		protected bool IsInitializedInternal
		{
			get
			{
				return this._isInitialized;
			}
            
			set
			{
				this._isInitialized = value;
			}
		}

		/// <summary>
		/// Set the <see cref="AbstractState.IsEnabled"/>. It does not fire an
		/// event, but will return the new state of this <see cref="IState"/>.
		/// </summary>
		/// <seealso cref="IState.IsEnabled"/>
		protected bool IsEnabledInternal
		{
			// Reads through the virtual IsEnabled, so an override of IsEnabled is what subclasses
			// see here.
			get
			{
				return IsEnabled;
			}
		
			set
			{
				this._isEnabled = value;
			}
		}

		/// <summary> Set reason, which state has changed. It does not fire an event.
		/// Subclasses should set it to null before returning from event handling methods.
		/// </summary>
		/// <seealso cref="IState.ChangeReason"/>
		protected Object ChangeReasonInternal
		{
			// Reads through the virtual ChangeReason rather than the field.
			get
			{
				return ChangeReason;

			}
		
			set
			{
				this._reason = value;
			}
		}

		/// <summary>
		/// Notify <see cref="EventHandler"/>s that this state has changed via the
		/// <see cref="IState.StateChanged"/> event.
		/// </summary>
		protected virtual void OnStateChanged()
		{
			// Raised only when there is at least one subscriber; handlers get this state as sender
			// and no event data.
			if (StateChanged != null)
			{
				StateChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Subscribes to events. Subclasses should override to return adequate subscription.
		/// </summary>
		/// <param name="eventProvider">Source of the events</param>
		/// <param name="eventName">Name of event to provide</param>
		/// <param name="eventHandler">Handler providing method for event</param>
		/// <exception cref="ArgumentNullException">If any argument is <code>null</code></exception>
		/// <exception cref="ArgumentException">If eventName is empty or the event is not found</exception>
		protected virtual void SubscribeToEvent(Object eventProvider,
		                                        String eventName,
		                                        Delegate eventHandler)
		{
			if (eventProvider == null)
			{
				throw new ArgumentNullException("eventProvider");
			}
			if (String.IsNullOrEmpty(eventName))
			{
				throw new ArgumentException("Invalid value '" + eventName + "'", "eventName");
			}
			if (eventHandler == null)
			{
				throw new ArgumentNullException("eventHandler");
			}

			// The event is looked up by name through TypeDescriptor, so any object exposing a
			// public event of that name works, not only IState.
			System.ComponentModel.EventDescriptor evtDesc = System.ComponentModel.TypeDescriptor.GetEvents(eventProvider)[eventName];
			if (evtDesc == null)
			{
				throw new ArgumentException("Event '" + eventName + "' on object '" + eventProvider + "' not found", "eventName");
			}
			// The handler's delegate type must match the event's type, or adding it throws.
			evtDesc.AddEventHandler(eventProvider, eventHandler);
		}

		#endregion
	}
}

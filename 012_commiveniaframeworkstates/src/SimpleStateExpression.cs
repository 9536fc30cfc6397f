using System.Collections.Generic;
using System.Text;
using System;

namespace com.mivenia.framework.states
{
    /// <summary>
	/// A state that combines a list of states with logical AND, OR and XOR operations into one state.
	/// </summary>
	/// <remarks>Created on 03.08.2004</remarks>
    public sealed class SimpleStateExpression: AbstractState, IStateExpression
	{
		/// <summary>
		/// Value only sets the first entry; the others fold into the running result left to right
		/// with no precedence. For example, A Or B And C is read as (A or B) and C.
		/// </summary>
		private enum OperationType
		{
			Value, And, Or, Xor
		};

	    private readonly EventHandler _eventHandler;
	    private readonly List<IState> _states = new List<IState>();
	    private readonly List<bool> _inverts = new List<bool>();
	    private readonly List<OperationType> _operations = new List<OperationType>();
 
		/// <summary>
		/// Create expression containing exactly one entry. Use <see cref="IStateExpression"/> as return value for easier
		/// concataneation.
		/// </summary>
		/// <param name="state"><see cref="IState"/> with which the expression is initialized. Must not be <code>null</code>.</param>
		/// <param name="name">Name of this instance.</param>
		public SimpleStateExpression(IState state, String name):this(state, false, name)
		{}

		/// <summary>
		/// Create expression containing exactly one entry. Use <see cref="IStateExpression"/>as return value for easier
		/// concatenation.
		/// </summary>
		/// <param name="state"><see cref="IState"/> with which the expression is initialized. Must not be <code>null</code>.</param>
		/// <param name="invert">If <code>true</code> state's <see cref="IState.IsEnabled"/> is inverted.</param>
		/// <param name="name">Name of this instance.</param>
		public SimpleStateExpression(IState state, bool invert, String name):base(name)
		{
			if (state == null)
			{
				throw new ArgumentNullException("state");
			}

			this._eventHandler = HandleStateChange;
			// Seeds the value from the first state with no event, so the first CheckState can
			// compare against it.
			this.IsEnabledInternal = invert ? !state.IsEnabled : state.IsEnabled;
			this.IsInitializedInternal = state.IsInitialized;

			// The first entry is always Value, which replaces the running result rather than
			// combining with it.
			this.Add(state, invert, OperationType.Value);
		}

		public override bool IsInitialized
		{
			get 
			{ 
				// The expression counts as initialized only when every member is; this getter
				// bypasses the stored flag.
				foreach (IState curState in this._states) 
				{
					if (!curState.IsInitialized) 
						return false;
				}
				return true;
			}
		}
		
		#region IStateExpression implementation

		/// <summary>
		/// <see cref="IStateExpression"/>.
		/// </summary>
		/// <param name="state">Another <see cref="IState"/> with which the test should be AND'ed together.</param>
		public void And(IState state)
		{
			this.And(state, false);
		}

		/// <summary>
		/// <see cref="IStateExpression"/>.
		/// </summary>
		/// <param name="state">Another <see cref="IState"/> with which the test should be AND'ed NOT together.</param>
		public void AndNot(IState state)
		{
			this.And(state, true);
		}

		/// <summary>
		/// <see cref="IStateExpression"/>.
		/// </summary>
		/// <param name="state">Another <see cref="IState"/> with which the test should be AND'ed together.</param>
		/// <param name="invert">This states <code>enabled</code> flag is inverted to true if param is true.</param>
		public void And(IState state, bool invert)
		{
			this.Add(state, invert, OperationType.And);
			// The result is recomputed right away, passing the new state as the reason, so adding
			// a term can fire StateChanged.
			this.CheckState(state);
		}

		/// <summary>
		/// <see cref="IStateExpression"/>.
		/// </summary>
		/// <param name="state">Another <see cref="IState"/> with which the test should be OR'ed together.</param>
		public void Or(IState state)
		{
			this.Or(state, false);
		}

		/// <summary>
		/// <see cref="IStateExpression"/>.
		/// </summary>
		/// <param name="state">Another <see cref="IState"/> with which the test should be OR'ed together.</param>
		/// <param name="invert">This states <code>enabled</code> flag is inverted to true if param is true.</param>
		public void Or(IState state, bool invert)
		{
			this.Add(state, invert, OperationType.Or);
			this.CheckState(state);
		}

		/// <summary>
		/// <see cref="IStateExpression"/>.
		/// </summary>
		/// <param name="state">Another <see cref="IState"/> with which the test should be OR'ed together.</param>
		public void OrNot(IState state)
		{
			this.Or(state, true);
		}
		
		/// <summary>
		/// <see cref="IStateExpression"/>.
		/// </summary>
		/// <param name="state">Another <see cref="IState"/> with which the test should be XOR'ed together.</param>
		public void Xor(IState state)
		{
			this.Xor(state, false);
		}

		/// <summary>
		/// <see cref="IStateExpression"/>.
		/// </summary>
		/// <param name="state">Another <see cref="IState"/> with which the test should be XOR'ed together.</param>
		public void XorNot(IState state)
		{
			this.Xor(state, true);
		}

		/// <summary>
		/// <see cref="IStateExpression"/>.
		/// </summary>
		/// <param name="state">Another <see cref="IState"/> with which the test should be XOR'ed together.</param>
		/// <param name="invert">This states <code>enabled</code> flag is inverted to true if param is true.</param>
		public void Xor(IState state, bool invert)
		{
			this.Add(state, invert, OperationType.Xor);
			this.CheckState(state);
		}
		#endregion

		#region Object overrides

		public override String ToString()
		{
			StringBuilder buf = new StringBuilder(base.ToString());
			buf.Append(", isEnabled= ").Append(this.IsEnabledInternal).Append("]");
			return buf.ToString();
		}

		#endregion

		#region Helper methods

		/// <summary>
		/// Add a new state to this expression. At the to state states of the expression are chained by the
		/// <code>operation</code>.
		/// </summary>
		/// <param name="state"><see cref="IState"/> to add</param>
		/// <param name="operation">Kind of chaining.</param>
		/// <param name="invert">If <code>true</code> <see cref="IState.IsEnabled"/> is negated.</param>
		/// <exception cref="ArgumentNullException">If state is <code>null</code>.</exception>
		private void Add(IState state, bool invert, OperationType operation)
		{
			if (state == null)
			{
				throw new ArgumentNullException("state");
			}
			// The same state may appear several times with different operations, but is subscribed
			// only once so one change triggers one recompute.
			if (!this._states.Contains(state))
			{
				this.SubscribeToEvent(state, "StateChanged", this._eventHandler);
			}
			this._states.Add(state);
			this._operations.Add(operation);
			this._inverts.Add(invert);
		}

		/// <summary>
		/// Called, when a state changed it's enabled state.
		/// </summary>
		/// <param name="source"><see cref="IState"/> that has changed.</param>
		private void HandleStateChange (object source, EventArgs args)
		{
			// Passes the source's reason on, so listeners of the expression see what changed the
			// underlying state.
			Object reason = ((IState)source).ChangeReason;
			this.CheckState(reason);
		}
		
		/// <summary>
		/// Checks if the expression must change to a new value
		/// </summary>
		/// <param name="reason">Object to use as reason for change</param>
		private void CheckState(object reason)
		{
			
			// The stored flag follows the computed one, so a member being reset drops the
			// expression back to uninitialized without an event.
			if (!this.IsInitialized) 
			{
				this.IsInitializedInternal = false;
			} 
			else
			{
				// expression got initialized in this run -> state notification will always occur
				bool hasChanged = false;
				// When the last member becomes initialized, an event fires even if the computed
				// value happens to match the old one.
				if (!this.IsInitializedInternal)
				{
					this.IsInitializedInternal = true;
					hasChanged = true;
				}

				bool retVal = this.IsEnabledInternal; 
				bool stateIsEnabled = retVal;
				// Invert is applied before the operation, so an inverted And entry acts as AND
				// NOT.
				for (int i = 0; i < this._states.Count; i++)
				{
				    IState state = this._states[i];
				    bool stateEnabled = state.IsEnabled;
				    bool invertState = this._inverts[i];
				    OperationType operation = this._operations[i];

					if (invertState)
					{
						stateEnabled = !stateEnabled;
					}
					
					switch (operation)
					{
					    case OperationType.Value:
							stateIsEnabled = stateEnabled;
							break;

					    case OperationType.And:
							stateIsEnabled &= stateEnabled;
							break;
					
					    case OperationType.Or:
							stateIsEnabled |= stateEnabled;
							break;
					
					    case OperationType.Xor:
							stateIsEnabled ^= stateEnabled;
							break;
					}	
				}

				// retVal holds the value from before this run and is compared against the freshly
				// folded result.
				hasChanged = hasChanged || (retVal != stateIsEnabled);
				if (hasChanged)
				{
					this.IsEnabledInternal = stateIsEnabled;
					this.ChangeReasonInternal = reason;

					try
					{
						this.OnStateChanged();
					}
					finally
					{
						// Cleared even if a handler throws.
						this.ChangeReasonInternal = null;
					}
				}

			}
		}

		#endregion
	}
}

using System.Collections.Generic;
using System;
using System.Reflection;

namespace com.mivenia.framework.states
{
    /// <summary>
	/// Abstract base class to process <see cref="IState"/>-events and propagate them to user-specific objects.
	/// </summary>
	/// <remarks>Created on 03.08.2004</remarks>
    public abstract class AbstractStateAdapter<T> : IStateAdapter<T> where T : class
    {
        /// <summary>
        /// The target condition. The {@link #targets} will be enabled when the
        /// state's {@link IState#isEnabled} equals this variable.
        /// </summary>
        private IState _state;

        /// <summary>
        /// Name given to this adapter to create lookups to the adapter later on.
        /// </summary>
        private String _name;

        /// <summary>
        /// Map of all all custom {@link Object}s that will notified ({@link #handleStateChange(IState)}).
        /// </summary>
        private readonly IDictionary<T, bool> _targets = new Dictionary<T, bool>();

        /// <summary>
        /// The handler that will be registered to listen for state changes.
        /// This handler will forward an state-event to the <see cref="HandleStateChange"/> method.
        /// </summary>
        private readonly EventHandler _eventHandler;

        protected AbstractStateAdapter()
        {
            _state = null;
            _name = "";
            // The delegate is created once and kept, so the same instance can later be passed to
            // RemoveEventHandler when the state is replaced.
            _eventHandler = HandleStateChange;
        }

        protected AbstractStateAdapter(IState state) : this()
        {
            State = state;
        }

        protected AbstractStateAdapter(IState state, String pName) : this()
        {
            State = state;
            Name = pName;
        }

        /// <summary>
        /// Called when the adapter's state changes. Makes sure that targets are set up properly
        /// to meet the new state.
        /// </summary>
        /// <param name="source">Source of the event</param>
        /// <param name="args">event args</param>
        protected virtual void HandleStateChange(Object source, EventArgs args)
        {
            // With no state attached, targets keep whatever they were last set to.
            if (_state == null)
            {
                return;
            }

            bool enabled = _state.IsEnabled;
            foreach (var entry in _targets)
            {
                T target = entry.Key;
                bool invert = entry.Value;

                // Each target may be registered inverted; for example, state enabled with invert
                // true gives the target false.
                var stateEnabled = invert ? !enabled : enabled;
                ProcessStateChange(target, stateEnabled);
            }
        }

        /// <summary>
        /// Set the initial state for the given object </summary>
        /// <param name="target"> object for which to set the initial state </param>
        /// <param name="enabled"> the initial state </param>
        protected abstract void AdjustInitialState(T target, bool enabled);

        /// <summary>
        /// Process the state for the specific target. </summary>
        /// <param name="target"> the target </param>
        /// <param name="enabled"> the new state </param>
        protected abstract void ProcessStateChange(T target, bool enabled);

        #region IStateAdapter Members

        /// <summary>
        /// <see cref="IStateAdapter.Name"/>.
        /// </summary>
        public virtual String Name
        {
            get
            {
                return _name;
            }

            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                _name = value;
            }
        }

        /// <summary>
        /// <see cref="IStateAdapter.State"/>.
        /// </summary>
        public virtual IState State
        {
            get
            {
                return _state;
            }

            set
            {   
                // Unregister with the state
                if (_state != null)
                {
                    // The old state must be unhooked before the field is replaced, or it would
                    // keep driving these targets.
                    System.ComponentModel.EventDescriptor evtDesc = System.ComponentModel.TypeDescriptor.GetEvents(_state)["StateChanged"];
                    evtDesc.RemoveEventHandler(_state, _eventHandler);
                }
                
                // Setting null is allowed: the adapter detaches and targets are left unchanged.
                _state = value;

                // Register with the new state and adjust initial state
                if (_state != null)
                {
                    System.ComponentModel.EventDescriptor evtDesc = System.ComponentModel.TypeDescriptor.GetEvents(_state)["StateChanged"];
                    evtDesc.AddEventHandler(_state, _eventHandler);

                    // Every existing target is synced to the new state at once, without waiting
                    // for its next event.
                    foreach (var entry in _targets)
                    {
                        T obj = entry.Key;
                        bool inv = entry.Value;

                        var enabled = inv ? !_state.IsEnabled : _state.IsEnabled;
                        AdjustInitialState(obj, enabled);
                    }
                }
            }
        }

        /// <summary>
        /// <see cref="IStateAdapter{T}.Targets"/>.
        /// </summary>
        ICollection<T> IStateAdapter<T>.Targets
        {
            get
            {
                // A live view of the dictionary keys; it changes as targets are added or removed.
                return _targets.Keys;
            }
        }

        /// <summary>
        /// <see cref="IStateAdapter.Add(T)"/>.
        /// </summary>
        public virtual void Add(T target)
        {
            Add(target, false);
        }

        /// <summary>
        /// <see cref="IStateAdapter.AddInvert(T)"/>.
        /// </summary>
        public virtual void AddInvert(T target)
        {
            Add(target, true);
        }

        /// <summary>
        /// <see cref="IStateAdapter{T}.Add(T,bool)"/>.
        /// </summary>
        public virtual void Add(T target, bool invert)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }

            // A new target is adjusted at once, but only if a state is attached.
            if (_state != null)
            {
                var enabled = invert ? !_state.IsEnabled : _state.IsEnabled;
                AdjustInitialState(target, enabled);
            }

            // Adding the same target again only overwrites its invert flag; it is kept once.
            _targets[target] = invert;
        }

        /// <summary>
        /// <see cref="IStateAdapter.Remove(T)"/>.
        /// </summary>
        public virtual void Remove(T target)
        {
            // Removing a target that is not registered does nothing, and the target keeps its last
            // value.
            _targets.Remove(target);
        }

        #endregion
    }
}

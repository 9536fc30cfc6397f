/*
 * Models a named UI command that can be enabled or disabled and raises ExecuteAction when run.
 * Invoker controls are attached through CommandAdapter objects. Each adapter's ExecuteCommand
 * event is wired to OnExecuteAction, so a control event and a direct Execute call reach the same
 * handlers, and both pass only while Status is Enabled. Adapters come from the root
 * ICommandAdapterMapService, which picks an adapter by the invoker's runtime type, and invokers
 * can be moved from one command to another. A context object can be attached for the span of a
 * using block through Context.
 */
namespace com.mivenia.framework.gui.command
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using common;
    using adapter;

    public class Command
    {
        public event EventHandler Changed;

        public event EventHandler ExecuteAction;

        /// <summary>
        /// Shared by every Command instance and set only by Execute, so runs triggered by an
        /// adapter, which go straight to OnExecuteAction, do not update it.
        /// </summary>
        private static Command _lastRecentExecuted;

        /// <summary>
        /// Adapters attached to this command; each entry is added and removed together with its
        /// event wiring in AddCommandAdapter and RemoveCommandAdapter.
        /// </summary>
        private readonly List<CommandAdapter> _lstAdapters = new List<CommandAdapter>();

        private CommandStatus _status;

        private readonly string _name;

        private object _commandContext;
        
        /// <summary>
        /// Starts at -1 and is only stored and returned here.
        /// </summary>
        private int _number = -1;

        public Command(string name)
        {
            this._name = name;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the managed path detaches the adapters, so each adapter stops forwarding its
        /// invoker events to this command.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.RemoveCommandAdapters();
            }
        }

        public string Name
        {
            get
            {
                return this._name;
            }
        }

        public CommandStatus Status
        {
            get
            {
                return this._status;
            }

            set
            {
                var oldstatus = this._status;
                this._status = value;
                // Changed fires only on a real transition, so assigning the current status again
                // raises nothing.
                if (oldstatus != value)
                {
                    this.OnChanged();
                }
            }
        }

        public int Number
        {
            get
            {
                return this._number;
            }

            set
            {
                this._number = value;
            }
        }

        public static Command LastRecentExecuted
        {
            get
            {
                return _lastRecentExecuted;
            }
        }

        public virtual void Execute()
        {
            // Only enabled runs are recorded in LastRecentExecuted; OnExecuteAction checks Enabled
            // again before calling handlers.
            if (this._status == CommandStatus.Enabled)
            {
                _lastRecentExecuted = this;
                this.OnExecuteAction(this, EventArgs.Empty);
            }
        }
        
        public virtual void OverloadCommandAdapter(EventHandler commandHandler)
        {
            foreach (CommandAdapter adapter in this._lstAdapters)
            {
                adapter.OverloadEventHandlers(commandHandler);
            }
        }

        public virtual void RestoreBaseCommandAdapter()
        {
            foreach (CommandAdapter adapter in this._lstAdapters)
            {
                adapter.RestoreBaseEventHandlers();
            }
        }

        public virtual void RemoveCommandAdapter(CommandAdapter adapter)
        {
            // Unsubscribing, unbinding and removing are the reverse of the steps in
            // AddCommandAdapter.
            adapter.ExecuteCommand -= this.OnExecuteAction;
            adapter.UnbindCommand(this);
            this._lstAdapters.Remove(adapter);
        }

        public virtual void AddCommandAdapter(CommandAdapter adapter)
        {
            adapter.ExecuteCommand += this.OnExecuteAction;
            adapter.BindCommand(this);
            this._lstAdapters.Add(adapter);
        }

        /// <summary>
        /// Throws when the map service returns no adapter for the invoker's runtime type; otherwise
        /// the adapter listens to the named event and is attached to this command.
        /// </summary>
        public virtual void AddInvoker(object invoker, string eventName)
        {
            var commandAdapterMapService = Application.Instanz.GetRootService<ICommandAdapterMapService>();
        
            var invokerType = invoker.GetType();
            var adapter = commandAdapterMapService.CreateAdapter(invokerType);
            if (adapter == null)
            {
                throw new Exception("Cannot Get Command Adapter for type: " + invokerType);
            }

            adapter.AddInvoker(invoker, eventName);

            this.AddCommandAdapter(adapter);
        }

        /// <summary>
        /// Moves the invokers of cmdSource here: for every invoker and each event name mapped to
        /// it, a fresh adapter is created for this command, so an invoker with two events gets two
        /// adapters. A missing adapter throws part way through, after earlier adapters were already
        /// attached.
        /// </summary>
        public virtual void AddInvoker(Command cmdSource)
        {
            ICommandAdapterMapService commandAdapterMapService = Application.Instanz.GetRootService<ICommandAdapterMapService>();

            var reuse = new List<CommandAdapter>();
            foreach (var srcAdapter in cmdSource._lstAdapters)
            {
                foreach (var invoker in srcAdapter.Invokers)
                {
                    foreach (var eventname in srcAdapter.InvokerToEventsMap[invoker])
                    {
                        var adapter = commandAdapterMapService.CreateAdapter(invoker.GetType());
                        if (adapter == null)
                        {
                            throw new Exception("Cannot Get Command Adapter for type: " + invoker.GetType());
                        }

                        adapter.AddInvoker(invoker, eventname);

                        this.AddCommandAdapter(adapter);
                    }
                }
                // Source adapters are collected and detached after the loop, because
                // RemoveCommandAdapter removes from cmdSource._lstAdapters and changing a List<T>
                // during its foreach throws InvalidOperationException.
                reuse.Add(srcAdapter);
            }
            foreach (var adapter in reuse)
            {
                cmdSource.RemoveCommandAdapter(adapter);
            }
        }

        /// <summary>
        /// Matches by target reference and MethodInfo across all ExecuteAction subscribers; a
        /// static method is matched with a null target.
        /// </summary>
        public bool IsHandlerRegistered(object target, MethodInfo methodInfo)
        {
            if (this.ExecuteAction != null)
            {
                foreach (Delegate @delegate in this.ExecuteAction.GetInvocationList())
                {
                    if (@delegate.Target == target && @delegate.Method == methodInfo)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Meant for a using block: the returned object sets the context now and clears it on
        /// Dispose. Dispose resets the context to null, so leaving a nested context does not bring
        /// back the outer one.
        /// </summary>
        public IDisposable Context(object commandContext)
        {
            return new CommandContext(this, commandContext);
        }

        public object InContextOf()
        {
            return this._commandContext;
        }

        internal void SetContext(object context)
        {
            this._commandContext = context;
        }

        public void ResetContext()
        {
            this._commandContext = null;
        }

        private void RemoveCommandAdapters()
        {
            // Iterates over a copy because RemoveCommandAdapter removes from _lstAdapters.
            foreach (CommandAdapter adapter in new List<CommandAdapter>(this._lstAdapters))
            {
                this.RemoveCommandAdapter(adapter);
            }
        }

        protected virtual void OnExecuteAction(object sender, EventArgs e)
        {
            // Adapter events arrive here directly, so this check is what stops a disabled command
            // from running when a control triggers it.
            if (this._status == CommandStatus.Enabled
                && this.ExecuteAction != null)
            {
                this.ExecuteAction(this, e);
            }
        }

        protected virtual void OnChanged()
        {
            if (this.Changed != null)
            {
                this.Changed(this, EventArgs.Empty);
            }
        }
    }
}

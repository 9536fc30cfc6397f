using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace com.mivenia.framework.gui.command.adapter
{
    /// <summary>
    /// Connects invokers (buttons, menu items, ...) to a command: the named events of the invokers
    /// raise ExecuteCommand, or the overloading handler while one is set. A subclass for the invoker
    /// type shows the bound command's status on the invokers.
    /// </summary>
    public abstract class CommandAdapter
    {
        private static readonly MethodInfo InvokedMethod =
            typeof(CommandAdapter).GetMethod(nameof(OnInvoked), BindingFlags.Instance | BindingFlags.NonPublic);

        private readonly Dictionary<object, List<string>> _invokerToEvents = new Dictionary<object, List<string>>();

        private EventHandler _overloadedHandler;

        public event EventHandler ExecuteCommand;

        public IEnumerable<object> Invokers
        {
            get { return _invokerToEvents.Keys; }
        }

        public IDictionary<object, IEnumerable<string>> InvokerToEventsMap
        {
            get { return _invokerToEvents.ToDictionary(entry => entry.Key, entry => (IEnumerable<string>)entry.Value); }
        }

        /// <summary>
        /// The event may have any handler type whose arguments derive from EventArgs; throws if the
        /// invoker has no event of that name.
        /// </summary>
        public virtual void AddInvoker(object invoker, string eventName)
        {
            var eventInfo = invoker.GetType().GetEvent(eventName);
            if (eventInfo == null)
            {
                throw new ArgumentException("Event " + eventName + " not found on " + invoker.GetType());
            }
            eventInfo.AddEventHandler(invoker, Delegate.CreateDelegate(eventInfo.EventHandlerType, this, InvokedMethod));

            List<string> events;
            if (!_invokerToEvents.TryGetValue(invoker, out events))
            {
                events = new List<string>();
                _invokerToEvents[invoker] = events;
            }
            events.Add(eventName);
        }

        public virtual void OverloadEventHandlers(EventHandler commandHandler)
        {
            _overloadedHandler = commandHandler;
        }

        public virtual void RestoreBaseEventHandlers()
        {
            _overloadedHandler = null;
        }

        public abstract void BindCommand(Command command);

        public abstract void UnbindCommand(Command command);

        private void OnInvoked(object sender, EventArgs e)
        {
            if (_overloadedHandler != null)
            {
                _overloadedHandler(sender, e);
            }
            else
            {
                ExecuteCommand?.Invoke(sender, e);
            }
        }
    }
}

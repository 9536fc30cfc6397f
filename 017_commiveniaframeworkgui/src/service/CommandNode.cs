using System.Collections.Generic;
using com.mivenia.framework.gui.command;

namespace com.mivenia.framework.gui.service
{
    /// <summary>
    /// The commands of one hierarchy node by name; a name registered again replaces the command.
    /// </summary>
    public class CommandNode
    {
        private readonly IDictionary<string, Command> _commands = new Dictionary<string, Command>();

        public void RegisterCommand(string name, Command command)
        {
            _commands[name] = command;
        }

        public void UnregisterCommand(string name)
        {
            _commands.Remove(name);
        }

        public bool HasCommand(string name)
        {
            return _commands.ContainsKey(name);
        }

        /// <summary>
        /// Throws KeyNotFoundException for a name that is not registered.
        /// </summary>
        public Command GetCommand(string name)
        {
            return _commands[name];
        }
    }
}

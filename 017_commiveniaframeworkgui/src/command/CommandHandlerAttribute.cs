/*
 * Attribute marking a method as a handler for a command given by name. AllowMultiple lets one
 * method carry several of them for different commands, and the one-argument constructor leaves
 * IsOverloadedHandler false.
 */
namespace com.mivenia.framework.gui.command
{
    using System;

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class CommandHandlerAttribute : Attribute
    {
        private readonly string _commandName;

        private readonly bool _isOverloadedHandler;

        public CommandHandlerAttribute(string commandName)
        {
            this._commandName = commandName;
            this._isOverloadedHandler = false;
        }

        public CommandHandlerAttribute(string commandName, bool isOverloaded)
        {
            this._commandName = commandName;
            this._isOverloadedHandler = isOverloaded;
        }

        public string CommandName
        {
            get
            {
                return this._commandName;
            }
        }

        public bool IsOverloadedHandler
        {
            get
            {
                return this._isOverloadedHandler;
            }
        }
    }
}

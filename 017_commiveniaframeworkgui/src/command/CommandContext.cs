/*
 * Disposable scope that attaches a context object to a Command when created and clears it on
 * Dispose.
 */
namespace com.mivenia.framework.gui.command
{
    using System;

    internal class CommandContext : IDisposable
    {
        private readonly Command _command;

        public CommandContext(Command command, object context)
        {
            this._command = command;
            this._command.SetContext(context);
        }

        public void Dispose()
        {
            this._command.ResetContext();
        }
    }
}

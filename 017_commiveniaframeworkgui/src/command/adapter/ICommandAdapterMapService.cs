using System;

namespace com.mivenia.framework.gui.command.adapter
{
    /// <summary>
    /// Root service that gives a new adapter for an invoker type, or null when there is none.
    /// </summary>
    public interface ICommandAdapterMapService
    {
        CommandAdapter CreateAdapter(Type invokerType);
    }
}

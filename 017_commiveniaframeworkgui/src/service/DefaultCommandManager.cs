/*
 * Stores named commands per node id of a dialog hierarchy and resolves them either at one node or
 * by walking up through parent nodes. Registration creates a CommandNode for a provider id on
 * first use and numbers commands that arrive unnumbered. A listener on the hierarchy provider
 * discards a node's commands when that root or child is removed. Every public interface method
 * forwards to a virtual Generic* method, so subclasses can change the behaviour in one place. Each
 * lookup first requires the id to be known to the hierarchy provider.
 */
using System;
using System.Collections.Generic;
using com.mivenia.framework.common;
using com.mivenia.framework.gui.command;
using com.mivenia.framework.gui.service.interfaces;

namespace com.mivenia.framework.gui.service
{
    public class DefaultCommandManager : IDialogCommandManager, IDialogCommandProvider
    {
        /// <summary>
        /// Static, so numbering runs across all manager instances and is never reset, not even by
        /// Dispose.
        /// </summary>
        private static int _lastCommandNumber = 0;

        /// <summary>
        /// One CommandNode per provider id. It is created lazily by GenericRegisterCommand and
        /// removed by the listener or by Dispose.
        /// </summary>
        private readonly IDictionary<Id, CommandNode> _commandNodes;

        private readonly IHierarchyProvider _hierarchyProvider;

        protected internal DefaultCommandManager(IHierarchyProvider hierarchyProvider)
        {
            _hierarchyProvider = hierarchyProvider;

            _commandNodes
                = new Dictionary<Id, CommandNode>();

            //allways cleanup, when a root is removed
            hierarchyProvider.AddHierarchyProviderListener(new AnonymousClassHierarchyProviderListener(this));
        }

        /// <summary>
        /// Ignores additions. On removal it drops only the removed id's own entry from
        /// _commandNodes.
        /// </summary>
        private sealed class AnonymousClassHierarchyProviderListener : IHierarchyProviderListener
        {
            private readonly DefaultCommandManager _enclosingInstance;
            public AnonymousClassHierarchyProviderListener(DefaultCommandManager enclosingInstance)
            {
                _enclosingInstance = enclosingInstance;
            }
            public void RootAdded(Id rootId)
            {
            }

            public void ChildAdded(Id parentId, Id childId)
            {
            }

            public void RootRemoved(Id rootId)
            {
                _enclosingInstance._commandNodes.Remove(rootId);
            }

            public void ChildRemoved(Id parentId, Id childId)
            {
                _enclosingInstance._commandNodes.Remove(childId);
            }
        }

        #region public interface

        /// <summary>
        /// Clears every registered command node. The listener stays registered with the hierarchy
        /// provider.
        /// </summary>
        public virtual void Dispose()
        {
            _commandNodes.Clear();
        }

        #endregion

        #region generic implementation

        /// <summary>
        /// Throws ArgumentException for ids the hierarchy provider does not know. Otherwise it adds
        /// cmd to the id's node under cmd.Name, creating the node if needed.
        /// </summary>
        protected internal virtual void GenericRegisterCommand(Id providerId, Command cmd)
        {
            if (!GenericIsKnownId(providerId))
            {
                throw new ArgumentException("providerId must be known: " + providerId);
            }
            
            CommandNode node;
            if (_commandNodes.ContainsKey(providerId))
            {
                node = _commandNodes[providerId];
            }
            else
            {
                node = new CommandNode();
                _commandNodes[providerId] = node;
            }

            // -1 marks an unnumbered command. For example, with _lastCommandNumber at 7, such a
            // command gets 7 and the counter moves to 8. Commands that already carry a number keep
            // it.
            if (cmd.Number == -1)
            {
                cmd.Number = _lastCommandNumber;
                _lastCommandNumber++;
            }
            node.RegisterCommand(cmd.Name, cmd);
        }

        /// <summary>
        /// An unknown id throws. A known id without a node does nothing.
        /// </summary>
        protected internal virtual void GenericUnregisterCommand(Id providerId, Command cmd)
        {
            if (!GenericIsKnownId(providerId))
            {
                throw new ArgumentException("providerId must be known: " + providerId);
            }

            if (_commandNodes.ContainsKey(providerId))
            {
                _commandNodes[providerId].UnregisterCommand(cmd.Name);
            }
        }

        protected internal virtual bool GenericIsKnownId(Id providerId)
        {
            return _hierarchyProvider.IsKnownNode(providerId);
        }

        /// <summary>
        /// Recurses from providerId up through GetParentForChild until a node has the command
        /// (true) or the parent is null (false). An unknown id at any step also yields false.
        /// </summary>
        protected internal virtual bool GenericHasCommandInHierarchy(Id providerId, string commandName)
        {
            if (GenericIsKnownId(providerId))
            {
                if (_commandNodes.ContainsKey(providerId) && (_commandNodes[providerId].HasCommand(commandName)))
                {
                    return true;
                }
                var parent = _hierarchyProvider.GetParentForChild(providerId);
                if (parent == null)
                {
                    return false;
                }
                return GenericHasCommandInHierarchy(parent, commandName);
            }
            return false;
        }

        /// <summary>
        /// Same walk as GenericHasCommandInHierarchy, so the nearest ancestor wins. It throws
        /// instead of returning false, either when the top is reached without a match or when an id
        /// is unknown.
        /// </summary>
        protected internal virtual Command GenericFindCommandInHierarchy(Id providerId, string commandName)
        {
            if (GenericIsKnownId(providerId))
            {
                if (_commandNodes.ContainsKey(providerId))
                {
                    var node = _commandNodes[providerId];
                    if (node.HasCommand(commandName))
                    {
                        return node.GetCommand(commandName);
                    }
                }

                var parent = _hierarchyProvider.GetParentForChild(providerId);
                if (parent == null)
                {
                    throw new ArgumentException(@"Command " + commandName + " not available in hierarchy");
                }
                return GenericFindCommandInHierarchy(parent, commandName);

            }
            throw new ArgumentException("id must be known: " + providerId);
        }

        protected internal virtual bool GenericHasCommandDirect(Id providerId, string commandName)
        {
            return (GenericIsKnownId(providerId) 
                && _commandNodes.ContainsKey(providerId) 
                && _commandNodes[providerId].HasCommand(commandName));
        }

        /// <summary>
        /// Looks only at providerId's own node and throws ArgumentException when the id is unknown,
        /// has no node, or lacks the command.
        /// </summary>
        protected internal virtual Command GenericGetCommandDirect(Id providerId, string commandName)
        {
            if (GenericIsKnownId(providerId))
            {
                CommandNode node;
                if (_commandNodes.ContainsKey(providerId))
                {
                    node = _commandNodes[providerId];
                }
                else
                {
                    throw new ArgumentException(@"Command " + commandName + " not available for id " + providerId);
                }
                if (node.HasCommand(commandName))
                {
                    return node.GetCommand(commandName);
                }
                throw new ArgumentException(@"Command " + commandName + " not available for id " + providerId);
            }
            throw new ArgumentException("id must be known: " + providerId);
        }

        #endregion

        #region IDialogCommandManager Members

        public void RegisterCommand(Id providerId, Command cmd)
        {
            GenericRegisterCommand(providerId, cmd);
        }

        public void UnregisterCommand(Id providerId, Command cmd)
        {
            GenericUnregisterCommand(providerId, cmd);
        }

        #endregion

        #region IDialogCommandProvider Members

        public bool HasCommandInHierarchy(Id providerId, string commandName)
        {
            return GenericHasCommandInHierarchy(providerId, commandName);
        }

        public Command FindCommandInHierarchy(Id providerId, string commandName)
        {
            return GenericFindCommandInHierarchy(providerId, commandName);
        }

        public bool HasCommandDirect(Id providerId, string commandName)
        {
            return GenericHasCommandDirect(providerId, commandName);
        }

        public Command GetCommandDirect(Id providerId, string commandName)
        {
            return GenericGetCommandDirect(providerId, commandName);
        }

        public bool IsKnownId(Id providerId)
        {
            return GenericIsKnownId(providerId);
        }

        /// <summary>
        /// Resolves against the current dialog's id. It prefers a command registered directly
        /// there, falls back to the hierarchy walk, and throws if neither finds one.
        /// </summary>
        public Command GetCommandOfCurrentDialog(string commandName)
        {
            var dlg = DialogManagerBase.Instanz.CurrentDialog;
            var id = dlg.Id;

            if (!HasCommandDirect(id, commandName))
            {
                return FindCommandInHierarchy(id, commandName);
            }
            return GetCommandDirect(id, commandName);
        }
        #endregion


    }
}

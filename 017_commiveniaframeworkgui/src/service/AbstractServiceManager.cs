/*
 * Stores services per hierarchy node and resolves them either at one node or by walking upward
 * from it. Registration creates a ServiceNode for an id on first use, and a listener hooked up in
 * the constructor drops that node when the hierarchy reports its removal. Lookups step through
 * ParentOf, which maps a root to the virtual root and the virtual root to null, and ask the parent
 * service manager only after the whole chain fails. Register, unregister, get and find throw for
 * an unknown id, while the has methods return false instead.
 */
using System;
using System.Collections.Generic;
using com.mivenia.framework.common;
using com.mivenia.framework.common.services;
using com.mivenia.framework.common.services.interfaces;
using com.mivenia.framework.gui.service.interfaces;

namespace com.mivenia.framework.gui.service
{
    /// <summary>
    /// Keeps the services registered for each node of a hierarchy. A lookup in the hierarchy tries
    /// the node, then its parents; above the roots stands the virtual root (when given), and after
    /// it the parent service manager, e.g. the application's root services.
    /// </summary>
    public abstract class AbstractServiceManager
    {
        private readonly IHierarchyManager _hierarchyManager;

        private readonly Id _virtualRoot;

        private readonly IRootServiceManager _parentServiceManager;

        /// <summary>
        /// Ids that never had a service registered have no entry, so lookups check TryGetValue
        /// before indexing.
        /// </summary>
        private readonly IDictionary<Id, ServiceNode> _serviceNodes = new Dictionary<Id, ServiceNode>();

        /// <summary>
        /// Subclasses that register services declare and raise their own event.
        /// </summary>
        public event ServiceRegistered ServiceRegisteredEvent;

        protected AbstractServiceManager(IHierarchyManager hierarchyManager)
            : this(hierarchyManager, null, null)
        {
        }

        protected AbstractServiceManager(IHierarchyManager hierarchyManager, Id virtualRoot, IRootServiceManager parentServiceManager)
        {
            _hierarchyManager = hierarchyManager;
            _virtualRoot = virtualRoot;
            _parentServiceManager = parentServiceManager;
            // The services of a removed node are dropped with it.
            hierarchyManager.AddHierarchyProviderListener(new NodeRemovedListener(this));
        }

        /// <summary>
        /// Overrides only the two removal callbacks of the adapter; just the reported id's entry is
        /// removed here.
        /// </summary>
        private sealed class NodeRemovedListener : HierarchyProviderAdapter
        {
            private readonly AbstractServiceManager _manager;

            public NodeRemovedListener(AbstractServiceManager manager)
            {
                _manager = manager;
            }

            public override void RootRemoved(Id rootId)
            {
                _manager._serviceNodes.Remove(rootId);
            }

            public override void ChildRemoved(Id parentId, Id childId)
            {
                _manager._serviceNodes.Remove(childId);
            }
        }

        protected internal virtual bool GenericIsKnownId(Id id)
        {
            // The virtual root counts as known without asking the hierarchy manager; a null id is
            // never known, and with no virtual root given id.Equals(null) is simply false.
            return id != null && (id.Equals(_virtualRoot) || _hierarchyManager.IsKnownNode(id));
        }

        protected internal virtual void GenericRegisterService(Id providerId, Type service, object implementation)
        {
            CheckKnown(providerId);
            ServiceNode node;
            if (!_serviceNodes.TryGetValue(providerId, out node))
            {
                node = new ServiceNode();
                _serviceNodes[providerId] = node;
            }
            // What happens when the same service is registered twice is left to ServiceNode.
            node.RegisterService(service, implementation);
        }

        protected internal virtual void GenericUnregisterService(Id providerId, Type service, object implementation)
        {
            CheckKnown(providerId);
            ServiceNode node;
            // A known id that never had services registered makes this a no-op rather than an
            // error.
            if (_serviceNodes.TryGetValue(providerId, out node))
            {
                node.UnregisterService(service, implementation);
            }
        }

        protected internal virtual bool GenericHasServiceDirect(Id id, Type service)
        {
            ServiceNode node;
            return GenericIsKnownId(id) && _serviceNodes.TryGetValue(id, out node) && node.HasService(service);
        }

        /// <summary>
        /// Looks only at the id itself; throws if the id is unknown or has no such service.
        /// </summary>
        protected internal virtual object GenericGetServiceDirect(Id id, Type service)
        {
            CheckKnown(id);
            if (!GenericHasServiceDirect(id, service))
            {
                throw new ArgumentException("Service " + service + " not available for id " + id);
            }
            // The indexer cannot miss here because GenericHasServiceDirect already confirmed the
            // entry exists.
            return _serviceNodes[id].GetService(service);
        }

        protected internal virtual bool GenericHasServiceInHierarchy(Id id, Type service)
        {
            if (!GenericIsKnownId(id))
            {
                return false;
            }
            // For child C under root R with virtual root V the walk visits C, R, V, then
            // ParentOf(V) is null and the loop ends; without a virtual root it stops right after
            // R.
            for (var current = id; current != null; current = ParentOf(current))
            {
                if (GenericHasServiceDirect(current, service))
                {
                    return true;
                }
            }
            // The parent manager comes last, so a registration anywhere on the chain shadows the
            // same service at the application level.
            return _parentServiceManager != null && _parentServiceManager.HasService(service);
        }

        /// <summary>
        /// The same walk as GenericHasServiceInHierarchy; throws if the id is unknown or nothing on
        /// the way has the service.
        /// </summary>
        protected internal virtual object GenericFindServiceInHierarchy(Id id, Type service)
        {
            CheckKnown(id);
            // Unlike the has variant, an unknown id throws before the walk instead of returning
            // false.
            for (var current = id; current != null; current = ParentOf(current))
            {
                if (GenericHasServiceDirect(current, service))
                {
                    // The nearest node on the chain that has the service wins.
                    return _serviceNodes[current].GetService(service);
                }
            }
            if (_parentServiceManager != null && _parentServiceManager.HasService(service))
            {
                return _parentServiceManager.GetService(service);
            }
            throw new ArgumentException("Service " + service + " not available in hierarchy");
        }

        private Id ParentOf(Id id)
        {
            if (id.Equals(_virtualRoot))
            {
                return null;
            }
            // A root has no parent, so the walk continues at the virtual root; when none was given
            // this is null and ends the walk.
            return _hierarchyManager.GetParentForChild(id) ?? _virtualRoot;
        }

        private void CheckKnown(Id id)
        {
            if (!GenericIsKnownId(id))
            {
                throw new ArgumentException("id must be known: " + id);
            }
        }
    }
}

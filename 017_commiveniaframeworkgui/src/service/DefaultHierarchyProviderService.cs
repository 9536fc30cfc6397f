/*
 * Exposes an IHierarchyProvider as an application service by forwarding every member, unchanged,
 * to the wrapped provider it receives in the constructor. It keeps no state of its own.
 */
using System.Collections.Generic;
using com.mivenia.framework.common;
using com.mivenia.framework.common.services.interfaces;
using com.mivenia.framework.gui.service.interfaces;

namespace com.mivenia.framework.gui.service
{
    /// <summary>
    /// The hierarchy provider service provides access to the dialog hierarchi
    /// </summary>
    public class DefaultHierarchyProviderService : IHierarchyProviderService, IHierarchyProvider, IApplicationService
    {
        private readonly IHierarchyProvider _hierarchyProvider;

        public DefaultHierarchyProviderService(IHierarchyProvider hierarchyProvider)
        {
            _hierarchyProvider = hierarchyProvider;
        }

        #region public interface


        public virtual bool IsKnownNode(Id id)
        {
            return _hierarchyProvider.IsKnownNode(id);
        }

        public virtual List<Id> GetChildren(Id parentId)
        {
            return _hierarchyProvider.GetChildren(parentId);
        }

        public virtual Id GetParentForChild(Id id)
        {
            return _hierarchyProvider.GetParentForChild(id);
        }

        public virtual List<Id> RootNodes
        {
            get { return _hierarchyProvider.RootNodes; }
        }

        /// <summary>
        /// Listeners go straight to the wrapped provider, so removing one through either object
        /// takes effect on the same provider.
        /// </summary>
        public virtual void AddHierarchyProviderListener(IHierarchyProviderListener listener)
        {
            _hierarchyProvider.AddHierarchyProviderListener(listener);
        }

        public virtual void RemoveHierarchyProviderListener(IHierarchyProviderListener listener)
        {
            _hierarchyProvider.RemoveHierarchyProviderListener(listener);
        }

        #endregion
    }
}

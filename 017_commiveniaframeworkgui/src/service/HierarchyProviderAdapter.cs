using com.mivenia.framework.common;
using com.mivenia.framework.gui.service.interfaces;

namespace com.mivenia.framework.gui.service {
    /// <summary>
    /// Adapter for IHierarchypProviderListener
    /// No need to implement all methods each time anew
    /// </summary>
    public class HierarchyProviderAdapter
        : IHierarchyProviderListener {

        #region IHierarchyProviderListener Member

        /// <summary>
        /// Empty virtual bodies let a subclass override only the notifications it needs.
        /// </summary>
        public virtual void RootAdded(Id rootId) {}

        public virtual void RootRemoved(Id rootId) {}

        public virtual void ChildAdded(Id parentId, Id childId) {}

        public virtual void ChildRemoved(Id parentId, Id childId) {}


        #endregion

    }

}

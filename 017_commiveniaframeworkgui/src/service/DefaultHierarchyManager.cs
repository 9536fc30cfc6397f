/*
 * Keeps an in-memory tree of Id nodes in three structures: a parent map in which roots map to
 * null, a per-parent child list that exists only while that parent has children, and an ordered
 * list of roots. Each mutator validates its arguments and updates the structures while holding a
 * lock on the instance, then notifies the registered listeners before releasing that lock. Nodes
 * must be removed leaf-first, because a node that still has children is rejected. Queries return
 * copies of the lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.gui.service.interfaces;

namespace com.mivenia.framework.gui.service
{
	/// <summary>
	/// 	<para>
	/// 		A helper class for those implementations of <see cref="IHierarchyManager" />, which
	/// 		still use think about hierarchies the old fashioned way.
	/// 	</para>
	/// </summary>
	/// <include file='include.xml' path='//Label[@dotnet=""]/DefaultImplementationLabel/*' />
	public class DefaultHierarchyManager : IHierarchyManager, IHierarchyProvider, IDisposable
	{
		/// <summary>
		/// Every known node is a key here, and roots are stored with a null value, so a key's
		/// presence alone defines a known node.
		/// </summary>
		private readonly IDictionary _parents;
		/// <summary>
		/// Maps a parent to its ArrayList of children; RemoveChild drops a list once it empties, so
		/// a null lookup means the node has no children.
		/// </summary>
		private readonly IDictionary _children;
        /// <summary>
        /// Holds the roots in insertion order for RootNodes, because the Hashtable keys have no
        /// dependable order.
        /// </summary>
        private readonly IList<Id> _rootNodes;
        /// <summary>
        /// Guarded by its own SyncRoot rather than the instance lock, so listeners can be added or
        /// removed without taking the tree lock.
        /// </summary>
        private readonly IList _listeners;

        private static readonly ILog Logger = LogManager.GetLogger(typeof (DefaultHierarchyManager));

		public DefaultHierarchyManager ()
		{
			using ( LogManager.GetTracer ( Logger ) )
			{
				this._parents = new Hashtable ();
				this._children = new Hashtable ();
				this._rootNodes = new List<Id> ();
				this._listeners = new ArrayList ();
			}

		}

		#region IHierarchyManager Members

		/// <summary>
		/// True for roots and children alike, since both are added to _parents.
		/// </summary>
		public virtual bool IsKnownNode ( Id id )
		{
			lock ( this )
			{
				return this._parents.Contains ( id );
			}

		}

		public virtual void AddRoot ( Id rootId )
		{
			lock ( this )
			{
				if ( ( rootId == null ) ) throw new ArgumentException ( "idRoot must not be null" );
				if ( this.IsKnownNode ( rootId ) ) throw new ArgumentException ( "idRoot must be unknown: " + rootId );
				// The null value marks the node as a root; RemoveRoot checks for it.
				this._parents.Add ( rootId, null );
                this._rootNodes.Add(rootId);
                FireRootAdded ( rootId );
			}

		}

		public virtual void RemoveRoot ( Id rootId )
		{
			lock ( this )
			{
				if ( ( rootId == null ) ) throw new ArgumentException ( "idRoot must not be null" );
				if ( this.IsKnownNode ( rootId ) == false ) throw new ArgumentException ( "idRoot must be known: " + rootId );
				// A node with a non-null parent is a child and has to be removed through
				// RemoveChild.
				if ( this._parents[rootId] != null ) throw new ArgumentException ( "idRoot must be a root node: " + rootId );
				IList childs = ( IList )this._children[rootId];
				// Any entry at all means at least one child, since empty lists are never kept.
				if ( childs != null ) throw new ArgumentException ( "idRoot (" + rootId + ") must not have any children: currently " + childs.Count );
				this._parents.Remove ( rootId );
                this._rootNodes.Remove(rootId);
                FireRootRemoved ( rootId );
		    }
		}

	    /// <summary>
	    /// Gets the root nodes from this hierarchy.
	    /// </summary>
        public virtual List<Id> RootNodes
	    {
	        get
	        {
	            lock (this)
	            {
                    // The copy lets callers keep or change the result without touching _rootNodes.
                    List<Id> newList = new List<Id>();
                    foreach (Id id in _rootNodes)
	                {
                        newList.Add(id);
	                }
	                return newList;
	            }
	        } 
	    }

		public virtual void AddChild ( Id parentId, Id childId )
		{
			lock ( this )
			{
				if ( ( parentId == null ) ) throw new ArgumentException ( "idParent must not be null" );
				if ( ( childId == null ) ) throw new ArgumentException ( "idChild must not be null" );
				// Rejecting known nodes gives every node a single parent and prevents cycles,
				// because a new child can never already be in the tree.
				if ( this.IsKnownNode ( childId ) ) throw new ArgumentException ( "idChild must be unknown: " + childId + " has parent " + this._parents[childId] );
				if ( this.IsKnownNode ( parentId ) == false ) throw new ArgumentException ( "idParent must be known: " + parentId );
				IList children = ( IList )this._children[parentId];
				// The list is created on the first child, which keeps the rule that entries in
				// _children are never empty.
				if ( children == null )
				{
					children = new ArrayList ();
					this._children[parentId] = children;
				}
				children.Add ( childId );
				this._parents.Add ( childId, parentId );
				FireChildAdded ( parentId, childId );
			}

		}

		public virtual List<Id> GetChildren ( Id parentId )
		{
			lock ( this )
			{
				if ( ( parentId == null ) ) throw new ArgumentException ( "idParent must not be null" );
				if ( this.IsKnownNode ( parentId ) == false ) throw new ArgumentException ( "idParent must be known" );
				IList children = ( IList )this._children[parentId];

				// A leaf gets a fresh empty list rather than null.
				if ( children == null )
				{
					return new List<Id> ();
				}
				// Do a quick-n-damn copy, so that our private list is not exposed to the outside!
				List<Id> ret = new List<Id> ();
				foreach ( Id id in children )
				{
					ret.Add ( id );
				}
				return ret;
			}

		}

		public virtual Id GetParentForChild ( Id id )
		{
			lock ( this )
			{
				if ( ( id == null ) ) throw new ArgumentException ( "id must not be null" );
				if ( this.IsKnownNode ( id ) == false ) throw new ArgumentException ( "id must be known" );
				// Returns null for a root, because roots are stored with a null parent.
				return ( Id )this._parents[id];
			}

		}

		public virtual void RemoveChild ( Id parentId, Id childId )
		{
			lock ( this )
			{
				if ( ( parentId == null ) ) throw new ArgumentException ( "idParent must not be null" );
				if ( this.IsKnownNode ( parentId ) == false ) throw new ArgumentException ( "idParent must be known: " + parentId );
				if ( ( childId == null ) ) throw new ArgumentException ( "idChild must not be null" );
				if ( this.IsKnownNode ( childId ) == false ) throw new ArgumentException ( "idChild must be known: " + childId );
			    // Compares with parentId.Equals; for example, if C sits under A, the call (B, C)
			    // throws here and names A as C's real parent.
			    if ( parentId.Equals ( this._parents[childId] ) == false ) throw new ArgumentException ( "idChild (" + childId + ") must be a child of idParent (" + parentId + "), not child of " + GetParentForChild ( childId ) );
				IList children = ( IList )this._children[childId];
				if ( children != null ) throw new ArgumentException ( "idChild (" + childId + ") must not have any children: currently " + children.Count );
				IList myParentsChildrenList = ( IList )this._children[parentId];
				// Example: parent P has children [X, Y]. Removing Y leaves [X]; removing X empties
				// the list, P's entry is dropped, and RemoveRoot(P) can then succeed if P is a
				// root.
				myParentsChildrenList.Remove ( childId );
				if ( myParentsChildrenList.Count == 0 )
				{
					this._children.Remove ( parentId );
				}
				this._parents.Remove ( childId );
				FireChildRemoved ( parentId, childId );
			}
		}
		#endregion

		#region Listener management

		public virtual void AddHierarchyProviderListener ( IHierarchyProviderListener listener )
		{
			// The same listener may be added more than once, and it is then called once for each
			// time it was added.
			lock ( this._listeners.SyncRoot )
			{
				this._listeners.Add ( listener );
			}
		}

		public virtual void RemoveHierarchyProviderListener ( IHierarchyProviderListener listener )
		{
			lock ( this._listeners.SyncRoot )
			{
				this._listeners.Remove ( listener );
			}
		}

		protected internal virtual void FireRootAdded ( Id rootId )
		{
			lock ( this._listeners.SyncRoot )
			{
				// Listeners are called in registration order; an exception from one skips the rest
				// and reaches the caller after the tree has already changed.
				foreach ( object myListener in this._listeners )
				{
					( ( IHierarchyProviderListener )myListener ).RootAdded( rootId );
				}

			}

		}

		protected internal virtual void FireRootRemoved ( Id rootId )
		{
			lock ( this._listeners.SyncRoot )
			{
				foreach ( object myListener in this._listeners )
				{
					( ( IHierarchyProviderListener )myListener ).RootRemoved( rootId );
				}

			}

		}

		protected internal virtual void FireChildAdded ( Id parentId, Id childId )
		{
			lock ( this._listeners.SyncRoot )
			{
				foreach ( object myListener in this._listeners )
				{
					( ( IHierarchyProviderListener )myListener ).ChildAdded( parentId, childId );
				}

			}

		}

		protected internal virtual void FireChildRemoved ( Id parentId, Id childId )
		{
			lock ( this._listeners.SyncRoot )
			{
				foreach ( object myListener in this._listeners )
				{
					( ( IHierarchyProviderListener )myListener ).ChildRemoved( parentId, childId );
				}

			}

		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// Does nothing, and registered listeners stay in the list.
		/// </summary>
		public virtual void Dispose ()
		{
			// No resources to release
		}
		#endregion
	}
}

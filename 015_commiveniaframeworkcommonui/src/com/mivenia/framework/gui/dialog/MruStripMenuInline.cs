#region #using Directives

using System.Collections.Generic;
using System.Windows.Forms;
using com.mivenia.framework.common.ui;

#endregion

namespace com.mivenia.framework.gui.dialog
{
    /// <summary>
    /// 	<para>
    /// 		The class encapsulating the functionality for the MRU's inline behavior.
    /// 	</para>
    /// 	<para>
    /// 		An MRU, or most recently used, list displays a list of files, a specified number of which
    /// 		have been recently opened.
    /// 	</para>
    /// 	<para>
    /// 		The inline MRU is a list A in which files are inserted at the beginning, and oldest
    /// 		files deleted at the bottom.
    /// 	</para>
    /// </summary>
    public class MruStripMenuInline : MruStripMenu
    {
        #region #protected Fields (2) 

        /// <summary>
        /// 	The owning parent menu on which the list is inserted as a part of
        /// 	its child menu item collection.
        /// </summary>
        protected ToolStripMenuItem OwningMenu;

        /// <summary>
        /// 	The first menu item in the MRU item list.
        /// </summary>
        protected ToolStripMenuItem FirstMenuItem;
        #endregion #protected Fields 

        #region #public Constructors (6) 

        /// <summary>
        /// 	Default constructor, without a MRU load list, nor a registry key entry.
        /// </summary>
        public MruStripMenuInline(ToolStripMenuItem owningMenu,
                                  ToolStripMenuItem recentFileMenuItem,
                                  ClickedHandler clickedHandler)
            : this(owningMenu, recentFileMenuItem, clickedHandler, null, false, 4)
        {
        }

        /// <summary>
        /// 	Constructor, without a MRU load list, nor a registry key entry,
        /// 	while determining the length of the MRU.
        /// </summary>
        public MruStripMenuInline(ToolStripMenuItem owningMenu,
                                  ToolStripMenuItem recentFileMenuItem,
                                  ClickedHandler clickedHandler,
                                  int maxEntries)
            : this(owningMenu, recentFileMenuItem, clickedHandler, null, false, maxEntries)
        {
        }

        /// <summary>
        /// 	Constructor, with a MRU load list, and a registry key entry.
        /// </summary>
        public MruStripMenuInline(ToolStripMenuItem owningMenu,
                                  ToolStripMenuItem recentFileMenuItem,
                                  ClickedHandler clickedHandler,
                                  string registryKeyName)
            : this(owningMenu, recentFileMenuItem, clickedHandler, registryKeyName, true, 4)
        {
        }

        /// <summary>
        /// 	Constructor, with a MRU load list, and a registry key entry, while
        /// 	determining the length of the MRU.
        /// </summary>
        public MruStripMenuInline(ToolStripMenuItem owningMenu,
                                  ToolStripMenuItem recentFileMenuItem,
                                  ClickedHandler clickedHandler,
                                  string registryKeyName,
                                  int maxEntries)
            : this(
                owningMenu, recentFileMenuItem, clickedHandler, registryKeyName, true, maxEntries)
        {
        }

        /// <summary>
        /// 	Default constructor, with a MRU load list, and a registry key entry.
        /// </summary>
        public MruStripMenuInline(ToolStripMenuItem owningMenu,
                                  ToolStripMenuItem recentFileMenuItem,
                                  ClickedHandler clickedHandler,
                                  string registryKeyName,
                                  bool loadFromRegistry)
            : this(
                owningMenu, recentFileMenuItem, clickedHandler, registryKeyName, loadFromRegistry, 4)
        {
        }

        /// <summary>
        /// 	Default constructor, with a MRU load list, and a registry key entry, while
        /// 	determining the length of the MRU.
        /// </summary>
        public MruStripMenuInline(ToolStripMenuItem owningMenu,
                                  ToolStripMenuItem recentFileMenuItem,
                                  ClickedHandler clickedHandler,
                                  string registryKeyName,
                                  bool loadFromRegistry,
                                  int maxEntries)
        {
            // Paths longer than 48 characters are shortened when shown as menu text.
            MaxShortenPathLength = 48;

            // The owning menu must be set before Init runs, because MenuItems, StartIndex and
            // EndIndex all read from it.
            OwningMenu = owningMenu;

            // The placeholder item starts as the first entry, so StartIndex finds its position in
            // the owning menu until a real file replaces it.
            FirstMenuItem = recentFileMenuItem;

            Init(recentFileMenuItem, clickedHandler, registryKeyName, loadFromRegistry, maxEntries);
        }
        #endregion #public Constructors 

        #region #public Properties (4) 

        /// <summary>
        /// 	Gets a collection of the child menu items.
        /// </summary>
        public override ToolStripItemCollection MenuItems
        {
            // The list has no submenu of its own; its entries sit among the owning menu's other
            // children.
            get { return OwningMenu.DropDownItems; }
        }

        /// <summary>
        /// 	Gets the index for the beginning of the MRU list.
        /// </summary>
        public override int StartIndex
        {
            // The start is looked up each time, so items inserted above the list in the owning
            // menu shift it without breaking the indices. If FirstMenuItem is not in the
            // collection this is -1.
            get { return MenuItems.IndexOf(FirstMenuItem); }
        }

        /// <summary>
        /// 	Gets the index for the end of the MRU list.
        /// </summary>
        public override int EndIndex
        {
            // EndIndex is one past the last entry. For example, with the first entry at index 3
            // and 4 entries, the entries are at 3 to 6 and EndIndex is 7.
            get { return (StartIndex + NumEntries); }
        }

        /// <summary>
        /// 	Gets whether the list is inline or not
        /// </summary>
        public override bool IsInline
        {
            get { return true; }
        }

        #endregion #public Properties 

        #region #protected Methods (4) 

        /// <summary>
        /// 	Enable the menu item, substituting the 'no files exist' menu item.
        /// </summary>
        protected override void Enable()
        {
            // Only the placeholder is removed; the real entries are already in the owning menu at
            // that point.
            MenuItems.Remove(RecentFileMenuItem);
        }

        protected override void SetFirstFile(MruMenuItem menuItem)
        {
            // The newest file becomes the anchor that StartIndex is measured from.
            FirstMenuItem = menuItem;
        }

        /// <summary>
        /// 	Disable the menu item, substituting the 'no files exist' menu item.
        /// </summary>
        protected override void Disable()
        {
            // The placeholder takes the first entry's slot, so it stays at the same position among
            // the owning menu's other items.
            var index = MenuItems.IndexOf(FirstMenuItem);
            MenuItems.RemoveAt(index);
            MenuItems.Insert(index, RecentFileMenuItem);

            FirstMenuItem = RecentFileMenuItem;
        }

        /// <summary>
        /// 	Removes all (allocated menus) future entries (except the
        /// 	RecentFile entry)
        /// </summary>
        public override void RemoveAll()
        {
            if (NumEntries > 0)
            {
                // Removal runs from the end backwards so indices still to be removed do not shift.
                // It stops above StartIndex because Disable replaces the first entry with the
                // placeholder.
                for (int i = EndIndex - 1; i > StartIndex; i--)
                {
                    MenuItems.RemoveAt(i);
                }

                Disable();
                NumEntries = 0;
            }
        }
        #endregion #protected Methods 
    }
}

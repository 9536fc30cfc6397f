#region #using Directives

using System;
using System.Linq;
using System.Windows.Forms;

#endregion

namespace com.mivenia.framework.common.ui
{
    /// <summary>
    /// 	<para>
    /// 		Base of the MRU (most recently used) file lists in a menu: numbered menu items, the most
    /// 		recent first, at most MaxEntries of them. A click hands number and file name to the
    /// 		ClickedHandler.
    /// 	</para>
    /// 	<para>
    /// 		With a registry key the list is read from and written to HKCU, values File1 (most
    /// 		recent), File2, ... . Subclasses say where the items sit in the menu.
    /// 	</para>
    /// </summary>
    public abstract class MruStripMenu : IRecentItems
    {
        private const string RegistryValuePrefix = "File";

        private ClickedHandler _clickedHandler;
        private string _registryKeyName;
        private int _maxEntries;

        /// <summary>
        /// 	Called with the zero-based position and the file name of the clicked entry.
        /// </summary>
        public delegate void ClickedHandler(int number, string filename);

        /// <summary>
        /// 	Menu item of one file in the list.
        /// </summary>
        public class MruMenuItem : ToolStripMenuItem
        {
            public MruMenuItem(string filename, EventHandler onClick)
                : base(string.Empty, null, onClick)
            {
                Filename = filename;
            }

            public string Filename { get; }
        }

        /// <summary>
        /// 	The menu item standing for the list while it has no entries.
        /// </summary>
        protected ToolStripMenuItem RecentFileMenuItem { get; private set; }

        protected int NumEntries { get; set; }

        /// <summary>
        /// 	Longer paths are shown shortened at the front; 0 shows them whole.
        /// </summary>
        public int MaxShortenPathLength { get; set; }

        public abstract ToolStripItemCollection MenuItems { get; }

        public abstract int StartIndex { get; }

        public abstract int EndIndex { get; }

        public abstract bool IsInline { get; }

        protected abstract void Enable();

        protected abstract void Disable();

        protected abstract void SetFirstFile(MruMenuItem menuItem);

        public abstract void RemoveAll();

        protected void Init(ToolStripMenuItem recentFileMenuItem, ClickedHandler clickedHandler,
                            string registryKeyName, bool loadFromRegistry, int maxEntries)
        {
            RecentFileMenuItem = recentFileMenuItem;
            _clickedHandler = clickedHandler;
            _registryKeyName = registryKeyName;
            _maxEntries = maxEntries;
            if (loadFromRegistry)
            {
                LoadFromRegistry();
            }
        }

        #region IRecentItems

        public int MaxEntries
        {
            get { return _maxEntries; }
            set
            {
                _maxEntries = value;
                while (NumEntries > _maxEntries)
                {
                    RemoveEntryAt(NumEntries - 1);
                }
                SaveToRegistry();
            }
        }

        public string MostRecent
        {
            get { return NumEntries > 0 ? ((MruMenuItem)MenuItems[StartIndex]).Filename : null; }
        }

        public object[] GetMenuItems()
        {
            var items = new object[NumEntries];
            for (var i = 0; i < NumEntries; i++)
            {
                items[i] = MenuItems[StartIndex + i];
            }
            return items;
        }

        public void MakeMostRecent(string item)
        {
            AddEntry(item);
            SaveToRegistry();
        }

        public void Remove(string item)
        {
            var index = IndexOfItem(item);
            if (index < 0)
            {
                return;
            }
            RemoveEntryAt(index);
            SaveToRegistry();
        }

        /// <summary>
        /// 	File names are compared without regard to case.
        /// </summary>
        public int IndexOfItem(string item)
        {
            for (var i = 0; i < NumEntries; i++)
            {
                if (string.Equals(((MruMenuItem)MenuItems[StartIndex + i]).Filename, item, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        public void LoadFromRegistry()
        {
            if (string.IsNullOrEmpty(_registryKeyName))
            {
                return;
            }
            RemoveAll();
            var files = RegistryAccessor.HKCUReadNumberedValues(_registryKeyName, RegistryValuePrefix).Take(_maxEntries).ToList();
            // The oldest is added first, so the most recent ends up on top.
            for (var i = files.Count - 1; i >= 0; i--)
            {
                AddEntry(files[i]);
            }
        }

        public bool ItemSuitable(string item)
        {
            return !string.IsNullOrEmpty(item);
        }

        #endregion

        private void AddEntry(string filename)
        {
            var index = IndexOfItem(filename);
            if (index == 0)
            {
                return;
            }
            MruMenuItem menuItem;
            if (index > 0)
            {
                menuItem = (MruMenuItem)MenuItems[StartIndex + index];
                MenuItems.Remove(menuItem);
                NumEntries--;
            }
            else
            {
                menuItem = new MruMenuItem(filename, OnMenuItemClick);
            }

            MenuItems.Insert(StartIndex, menuItem);
            SetFirstFile(menuItem);
            if (NumEntries == 0)
            {
                Enable();
            }
            NumEntries++;

            if (NumEntries > _maxEntries)
            {
                MenuItems.RemoveAt(EndIndex - 1);
                NumEntries--;
            }
            FixupTexts();
        }

        private void RemoveEntryAt(int index)
        {
            if (NumEntries == 1)
            {
                Disable();
                NumEntries = 0;
                return;
            }
            var menuItem = MenuItems[StartIndex + index];
            if (index == 0)
            {
                SetFirstFile((MruMenuItem)MenuItems[StartIndex + 1]);
            }
            MenuItems.Remove(menuItem);
            NumEntries--;
            FixupTexts();
        }

        private void FixupTexts()
        {
            for (var i = 0; i < NumEntries; i++)
            {
                var menuItem = (MruMenuItem)MenuItems[StartIndex + i];
                menuItem.Text = "&" + (i + 1) + " " + ShortenPathname(menuItem.Filename);
            }
        }

        private string ShortenPathname(string path)
        {
            if (MaxShortenPathLength <= 3 || path.Length <= MaxShortenPathLength)
            {
                return path;
            }
            return "..." + path.Substring(path.Length - MaxShortenPathLength + 3);
        }

        private void SaveToRegistry()
        {
            if (string.IsNullOrEmpty(_registryKeyName))
            {
                return;
            }
            RegistryAccessor.HKCUCreateKey(_registryKeyName);
            // One slot beyond the list is cleared too, so reading stops after the last entry.
            RegistryAccessor.HKCUDeleteNumberedValues(_registryKeyName, RegistryValuePrefix, Math.Max(_maxEntries, NumEntries) + 1);
            for (var i = 0; i < NumEntries; i++)
            {
                RegistryAccessor.HKCUWrite(_registryKeyName, RegistryValuePrefix + (i + 1), ((MruMenuItem)MenuItems[StartIndex + i]).Filename);
            }
        }

        private void OnMenuItemClick(object sender, EventArgs e)
        {
            var menuItem = (MruMenuItem)sender;
            _clickedHandler?.Invoke(IndexOfItem(menuItem.Filename), menuItem.Filename);
        }
    }
}

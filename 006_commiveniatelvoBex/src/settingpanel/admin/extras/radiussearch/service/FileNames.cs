/*
 * Keeps process-wide file state for the cockpit documents. It tracks the current document name and
 * resolves which name a save should use. It wraps an injected recent-files list, which
 * RecentFileItemsCreate must install before the members that use it without a null check. It also
 * builds a tree of data folders under the user's Personal folder, each created on first read.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using com.mivenia.framework.common;
using com.mivenia.framework.common.ui;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.service
{
    public static class FileNames
    {
        /// <summary>
        /// Raised by the CurrentFileName setter with the new value, only when the name really
        /// changes.
        /// </summary>
        public static event Action<string> RecentFileChanged;
        private static string _currentFileName;

        /// <summary>
        /// Null until RecentFileItemsCreate runs; only the RecentFilesMaxCount getter,
        /// RecentFilesCount and the CurrentFileName setter check for null.
        /// </summary>
        private static IRecentItems _recentFiles;

        public static int RecentFilesMaxCount
        {
            get
            {
                return _recentFiles?.MaxEntries ?? 0;
            }
            set
            {
                _recentFiles.MaxEntries = value;
            }
        }

        public static int RecentFilesCount {get
            {
                if (_recentFiles == null) return 0;
                // A missing list or a null item array both count as 0.
                return _recentFiles.GetMenuItems()?.Length ?? 0;
            }
        }

        public static string RecentFile => _recentFiles.MostRecent;

        public static IEnumerable<object> RecentFiles
        {
            get
            {
                return _recentFiles.GetMenuItems();
            }
        }

        /// <summary>
        /// Includes the leading dot, so it can be appended straight to a base name.
        /// </summary>
        public static string PfyExtension => ".pcp";
        private const string PxfExtension = "pcp";
        private const string DefaultName = "MyCockpit";
        private const string DefaultExportFolderName = "export";
        private const string PictureFolderExtension = "-photos";

        private const string DataFolderName = "miveniaCockpit";
        private const string SystemFolderName = ".config";
        private const string LogFolderName = "log";
        private const string MessagesFolderName = "messages";
        private const string UserConfigFolderName = "usercfg";
        private const string MapFolderName = "maps";
        private const string DictionaryFolderName = "dictionary";
        private const string UserNamesFolderName = "names";
        private const string TippFolderName = "tipps";

        public static string CurrentFileName
        {
            get => _currentFileName ?? string.Empty;
            set
            {
                // Null and empty count as the same name, so switching between them neither fires
                // the event nor touches the recent list.
                if ((_currentFileName ?? string.Empty) == (value ?? string.Empty))
                    return;
                _currentFileName = value;
                // The event runs before the recent list is updated and may receive null.
                RecentFileChanged?.Invoke(value);

                // Only names the list accepts through ItemSuitable are moved to the top.
                if (_recentFiles != null && _recentFiles.ItemSuitable(value))
                    _recentFiles.MakeMostRecent(value);
            }
        }

        /// <summary>
        /// Precedence: SaveAsFileName, then the current name, then the first free default name;
        /// with both empty and MyCockpit.pcp existing, this yields MyCockpit1.pcp in the data
        /// folder.
        /// </summary>
        public static string SaveToFileName
        {
            get
            {
                if (!string.IsNullOrEmpty(SaveAsFileName))
                    return SaveAsFileName;

                if (!string.IsNullOrEmpty(_currentFileName))
                    return _currentFileName;

                return DefaultFileName();
            }
        }

        public static string SaveAsFileName { get; set; }
        public static string DefaultDataFolder
        {
            get
            {
                // Each folder getter creates its directory if needed, so reading any of them has
                // the side effect of building the chain Personal/miveniaCockpit/... on disk.
                var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), DataFolderName);
                if (!Directory.Exists(folder))
                    Directory.CreateDirectory(folder);
                return folder;
            }
        }
        public static string DefaultExportFolder
        {
            get
            {
                var folder = Path.Combine(DefaultDataFolder, DefaultExportFolderName);
                if (!Directory.Exists(folder))
                    Directory.CreateDirectory(folder);
                return folder;
            }
        }
        public static string SystemFilesFolder
        {
            get
            {
                // Reading DefaultDataFolder here also creates the parent before this subfolder.
                var folder = Path.Combine(DefaultDataFolder, SystemFolderName);
                if (!Directory.Exists(folder))
                    Directory.CreateDirectory(folder);
                return folder;
            }
        }
        public static string LogFolder
        {
            get
            {
                var folder = Path.Combine(SystemFilesFolder, LogFolderName);
                if (!Directory.Exists(folder))
                    Directory.CreateDirectory(folder);
                return folder;
            }
        }
        public static string SuppressedMessagesFolder
        {
            get
            {
                var folder = Path.Combine(SystemFilesFolder, MessagesFolderName);
                if (!Directory.Exists(folder))
                    Directory.CreateDirectory(folder);
                return folder;
            }
        }
        public static string UserConfigFolder
        {
            get
            {
                var folder = Path.Combine(SystemFilesFolder, UserConfigFolderName);
                if (!Directory.Exists(folder))
                    Directory.CreateDirectory(folder);
                return folder;
            }
        }
        public static string MapFolder
        {
            get
            {
                var folder = Path.Combine(SystemFilesFolder, MapFolderName);
                if (!Directory.Exists(folder))
                    Directory.CreateDirectory(folder);
                return folder;
            }
        }
        public static string UserDictionaryFolder
        {
            get
            {
                var folder = Path.Combine(SystemFilesFolder, DictionaryFolderName); ;

                if (!Directory.Exists(folder))
                    Directory.CreateDirectory(folder);
                return folder;
            }
        }
        public static string UserNamesFolder
        {
            get
            {
                // Nested inside the dictionary folder, giving .config/dictionary/names.
                var folder = Path.Combine(UserDictionaryFolder, UserNamesFolderName);
                if (!Directory.Exists(folder))
                    Directory.CreateDirectory(folder);
                return folder;
            }
        }

        /// <summary>
        /// Unlike the other folders, this sits next to the application and is not created when
        /// missing.
        /// </summary>
        public static string TippFolder => Path.Combine(Io.ApplicationPath, TippFolderName);

        public static void RecentFileListClear()
        {
            // Only entries that are MruMenuItem objects are removed, by their Filename; any other
            // entries stay in the list.
            var mruItems = _recentFiles.GetMenuItems();
            foreach (var item in mruItems)
            {
                if (item is MruStripMenu.MruMenuItem mruMenuItem)
                    _recentFiles.Remove(mruMenuItem.Filename);
            }
        }

        public static int RecentFileIndex(string fileName)
        {
            return _recentFiles.IndexOfItem(fileName);
        }

        /// <summary>
        /// Installs the list and loads its stored entries from the registry; call this before using
        /// the recent-file members.
        /// </summary>
        public static void RecentFileItemsCreate(IRecentItems recentItems)
        {
            _recentFiles = recentItems;
            _recentFiles.LoadFromRegistry();
        }

        public static void RecentFileListRemove(string fileName)
        {
            _recentFiles.Remove(fileName);
        }
        public static string SuppressedMessagesFileName(string filename)
        {
            return Path.Combine(SuppressedMessagesFolder, filename);
        }
        /// <summary>
        /// Returns the same path as SuppressedMessagesFileName.
        /// </summary>
        public static string SuppressedMessagesFileNameInMiveniaFoler(string filename)
        {
            return Path.Combine(SuppressedMessagesFolder, filename);
        }
        public static string PictureFolder()
        {
            return PictureFolder(null);
        }
        /// <summary>
        /// Falls back to SaveToFileName when no name is given. The folder is a sibling of the file,
        /// named after its base name, so C:\data\Trip.pcp gives C:\data\Trip-photos, created if
        /// missing.
        /// </summary>
        public static string PictureFolder(string fileName)
        {
            var effectiveFileName = string.IsNullOrEmpty(fileName) ? SaveToFileName : fileName;
            if (string.IsNullOrEmpty(effectiveFileName))
                throw new ArgumentException("No PFY file was specified!", "fileName");

            var folderName = Path.GetFileNameWithoutExtension(effectiveFileName) + PictureFolderExtension;
            var folder = Path.Combine(new FileInfo(effectiveFileName).DirectoryName, folderName);
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            return folder;
        }
        /// <summary>
        /// Probes MyCockpit.pcp, MyCockpit1.pcp, MyCockpit2.pcp and so on, returning the first that
        /// does not exist; the file itself is not created.
        /// </summary>
        private static string DefaultFileName()
        {
            int number = 0;
            while (true)
            {
                // check if the file exists
                var fileName = DefaultFileName(number);
                if (!File.Exists(fileName))
                    return fileName;
                // set next number
                number++;
            }
        }

        private static string DefaultFileName(int number)
        {
            // Number 0 gets no suffix; the invariant culture keeps the digits plain.
            var file = DefaultName +
                       (number > 0 ? number.ToString(CultureInfo.InvariantCulture) : "");
            return Path.Combine(DefaultDataFolder, file + PfyExtension);
        }
    }
}

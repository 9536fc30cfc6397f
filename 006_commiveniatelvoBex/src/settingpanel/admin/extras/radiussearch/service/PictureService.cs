/*
 * Implements the picture service over two sets: pictures pending in a Pending collector, and files
 * already in the picture folder of the current PFY file, indexed by file name without extension.
 * Lookups try pending pictures first, then the folder index. Locator numbers are drawn from
 * pending keys, blocked numbers and indexed file names together, so new ids avoid all three.
 * SaveChanges writes the pending pictures, then reloads the index and drops the blocks;
 * UndoChanges discards both. Switching to another PFY file while changes are pending throws, which
 * keeps pending pictures from landing in another file's folder.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using com.mivenia.framework.common.logging;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.picture;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.tools;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.service
{
    public class PictureService : IPictureService
    {
        #region locals

        private static readonly ILog Logger = LogManager.GetLogger(typeof(PictureService));
        private readonly Pending _pending;
        private readonly IDictionary<string, string> _persistentPictures = new Dictionary<string, string>();
        private readonly HashSet<int> _blocked = new HashSet<int>(); // locator numbers that need to be skipped

        #endregion
        public PictureService()
        {
            // Pending calls back into this service for locator numbers and persistent lookups.
            _pending = new Pending(this);
            FileNames.RecentFileChanged += OnRecentFileChanged;
        }

        #region API

        /// <summary>
        /// An empty name clears the index; otherwise the index is rebuilt from that file's picture
        /// folder.
        /// </summary>
        public void OnRecentFileChanged(string pfyFileName)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_pending.Any())
                {
                    throw new System.ApplicationException("Cannot specify new PFY file with pending changes!");
                }
                if (string.IsNullOrEmpty(pfyFileName))
                {
                    _persistentPictures.Clear();
                    return;
                }
                LoadPersistentPictures(pfyFileName);
            }
        }

        public string RegisterOrigin(PictureOrigin origin, bool deleteAfterUsage)
        {
            using (LogManager.GetTracer(Logger))
            {
                // A picture that fails CheckImage is not registered and gives null.
                return PictureLoader.CheckImage(origin) ? _pending.Register(origin.Describe, deleteAfterUsage) : null;
            }
        }

        public PictureOrigin LookupImage(string locatorId)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (string.IsNullOrEmpty(locatorId)) return null;
                // Pending pictures come with their full description. A persistent one comes back
                // with only its file name, without frame or rotation.
                if (_pending.TryGetDescriptionOfLocator(locatorId, out string description)) return new PictureOrigin(description);
                if (!_persistentPictures.TryGetValue(locatorId, out string fileName)) return null;
                return new PictureOrigin { FileName = fileName };
            }
        }

        /// <summary>
        /// For persistent pictures the full description, frame and rotation included, is recovered
        /// from the repository of the current picture folder.
        /// </summary>
        public PictureOrigin LookupOrigin(string locatorId)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (string.IsNullOrEmpty(locatorId)) return null;
                if (_pending.TryGetDescriptionOfLocator(locatorId, out string description)) return new PictureOrigin(description);
                return PictureRepository.GetOrigin(FileNames.PictureFolder(), locatorId);
            }
        }

        // locator of uncut version (often needed for recalulating the origin):
        public string LookupPersistentLocator(PictureOrigin origin)
        {
            using (LogManager.GetTracer(Logger))
            {
                // A repository hit counts only if its file is also present in the folder index.
                var located = PictureRepository.GetLocator(FileNames.PictureFolder(), origin);
                return !string.IsNullOrEmpty(located) &&  _persistentPictures.ContainsKey(located) ? located : null;
            }
        }

        public string LookupPersistentLocator(string file)
        {
            // Only the file name matters: any path ending in "picture4.jpg" yields "picture4" when
            // that locator is indexed.
            var locator = Path.GetFileNameWithoutExtension(file);
            return !string.IsNullOrEmpty(locator) && _persistentPictures.ContainsKey(locator) ? locator : null;
        }

        /// <summary>
        /// Evaluated lazily on each enumeration. Names whose remainder after the prefix length is
        /// not an integer are skipped.
        /// </summary>
        public IEnumerable<int> KnownLocatorNumbers()
        {
            foreach(var locatorId in _pending.Keys)
            {
                if (Pending.TryGetLocatorNumber(locatorId, out int number)) yield return number;
            }
            foreach (var locatorNo in _blocked) yield return locatorNo;
            foreach(var kvp in _persistentPictures)
            {
                if (Pending.TryGetLocatorNumber(kvp.Key, out int number)) yield return number;
            }
        }
        public void BlockLocatorNumber(int locatorNumber)
        {
            _blocked.Add(locatorNumber);
        }

        /// <summary>
        /// Order matters: the pictures are written, the index is reloaded so the new files count as
        /// known numbers, and only then are the blocks dropped.
        /// </summary>
        public void SaveChanges(string pfyFileName)
        {
            using (LogManager.GetTracer(Logger))
            {
                var picDBFolder = FileNames.PictureFolder(pfyFileName);
                if (string.IsNullOrEmpty(picDBFolder))
                {
                    throw new System.ApplicationException("Cannot Save Changes before name of PFY file got specified!");
                }
                _pending.SaveToPersistency(picDBFolder);
                LoadPersistentPictures(pfyFileName);
                _blocked.Clear();
            }
        }
        /// <summary>
        /// Copies every file from the current picture folder to the save-as folder, overwriting,
        /// then writes the repository file for the target. Returns silently when either folder name
        /// is empty.
        /// </summary>
        public void Copy()
        {
            using (LogManager.GetTracer(Logger))
            {
                var fromFolder = FileNames.PictureFolder(FileNames.CurrentFileName);
                var toFolder = FileNames.PictureFolder(FileNames.SaveAsFileName);
                if (string.IsNullOrEmpty(fromFolder) || string.IsNullOrEmpty(toFolder)) return;

                var dirInfo = new DirectoryInfo(fromFolder);
                foreach (var sourceFile in dirInfo.GetFiles())
                {
                    sourceFile.CopyTo(Path.Combine(toFolder, sourceFile.Name), true);
                }
                PictureRepository.CopyRepo(fromFolder, toFolder);
            }
        }
        /// <summary>
        /// Clearing the pending set also deletes the temporary sources flagged for deletion.
        /// </summary>
        public void UndoChanges()
        {
            using (LogManager.GetTracer(Logger))
            {
                _pending.Clear();
                _blocked.Clear();
            }
        }

        /// <summary>
        /// Copies the input to a new bitmap and draws the frame's pixel rectangle into a bitmap of
        /// that size. The caller keeps the input image and receives a new bitmap.
        /// </summary>
        public Bitmap CutImageToFrame(Image image, IRelativeFrame frame)
        {
            using (LogManager.GetTracer(Logger))
            {
                var uncutImage = new Bitmap(image);
                var area = frame.ToRectangle(uncutImage.Size);
                var cutImage = new Bitmap(area.Width, area.Height);
                using (var targetGraphics = Graphics.FromImage(cutImage))
                {
                    targetGraphics.DrawImage(uncutImage, 0, 0, area, GraphicsUnit.Pixel);
                }
                uncutImage.Dispose();
                return cutImage;
            }
        }

        /// <summary>
        /// Turns the locator ids of the repository's loaded map into paths in the current picture
        /// folder.
        /// </summary>
        public IEnumerable<string> GetAllImages()
        {
            return PictureRepository.GetAllImages()
                .Select(locatorId => Path.Combine(FileNames.PictureFolder(), locatorId + ".jpg"));
        }

        /// <summary>
        /// The repository entry is removed first and the file only afterwards. An IOException
        /// returns false with the entry already gone; other exceptions propagate.
        /// </summary>
        public bool DeleteImage(string pathName)
        {
            if (!PictureRepository.DeleteImage(Path.GetFileNameWithoutExtension(pathName), FileNames.PictureFolder()))
                return false;
            try
            {
                File.Delete(pathName);
                return true;
            }
            catch (IOException) {}
            return false;
        }

        #endregion

        #region privs

        /// <summary>
        /// Indexes every file in the folder whatever its extension; for equal base names the last
        /// file listed wins.
        /// </summary>
        private void LoadPersistentPictures(string pfyFileName)
        {
            using (LogManager.GetTracer(Logger))
            {
                _persistentPictures.Clear();

                var picDBFolder = FileNames.PictureFolder(pfyFileName);
                var dirInfo = new DirectoryInfo(picDBFolder);
                foreach (var file in dirInfo.GetFiles())
                {
                    var key = Path.GetFileNameWithoutExtension(file.Name);
                    if (string.IsNullOrEmpty(key))
                    {
                        Logger.Error("Unable to get FileNamewihoutExtension for " + file.Name);
                        continue;
                    }
                    _persistentPictures[key] = file.FullName;
                }
            }
        }
        #endregion
    }
}

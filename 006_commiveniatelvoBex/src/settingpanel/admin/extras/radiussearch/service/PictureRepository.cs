/*
 * Keeps, for one picture folder at a time, a map from a picture origin's description (source file,
 * frame, rotation, downsized flag) to the locator id of the stored image. The map is saved in the
 * folder as PicSources.xml. It is static and cached: each call that takes a folder goes through
 * Read, which reloads only when the folder differs from the last one read, and each change
 * rewrites the whole file with Save. In the file the source is stored as the locator of its uncut
 * copy and turned back into a path on reading, so sources live in the same folder as the pictures.
 * DeleteImage uses this link to detach pictures whose uncut source is being removed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.tools;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.service
{
    public class PictureRepository
    {
        /// <summary>
        /// One XML element per map entry, with every value stored as an attribute.
        /// </summary>
        [Serializable]
        public class Assignment
        {
            [XmlAttribute]
            public string LocatorId
            {
                get;
                set;
            }
            [XmlAttribute]
            public string Uncut
            {
                get;
                set;
            }
            [XmlAttribute]
            public string FrameDescription
            {
                get;
                set;
            }
            [XmlAttribute]
            public int RotationAngle
            {
                get;
                set;
            }
            [XmlAttribute]
            public bool Downsized
            {
                get;
                set;
            }
        }

        [Serializable]
        public class Assignments
        {
            public List<Assignment> Elements
            {
                get { return _elements; }
                set { _elements = value; }
            }
            private List<Assignment> _elements = new List<Assignment>();
        }

        /// <summary>
        /// Description to locator id, valid only for _pictureFolder and shared by every caller in
        /// the process.
        /// </summary>
        private static readonly IDictionary<string, string> Map = new Dictionary<string, string>();
        private static string _pictureFolder;

        /// <summary>
        /// With fileHasToExist true, a missing file yields an empty string instead of the path.
        /// </summary>
        public static string FileNameOfLocator(string locator, string pictureFolder, bool fileHasToExist)
        {
            var result = Path.Combine(pictureFolder, locator + ".jpg");
            return !fileHasToExist || File.Exists(result) ? result : string.Empty;
        }

        public static string GetLocator(string pictureFolder, PictureOrigin origin)
        {
            Read(pictureFolder);
            // Returns null when the exact description (file, frame, angle and flag) has no entry.
            return Map.TryGetValue(origin.Describe, out string result) ? result : null;
        }

        /// <summary>
        /// Reverse lookup: rebuilds the origin from the first key mapped to this locator, or
        /// returns null.
        /// </summary>
        public static PictureOrigin GetOrigin(string pictureFolder, string locatorId)
        {
            Read(pictureFolder);
            foreach (var kvp in Map)
            {
                if (kvp.Value != locatorId) continue;
                return new PictureOrigin(kvp.Key);
            }

            return null;
        }

        public static void AssignLocator(string pictureFolder, string locatorId, PictureOrigin origin)
        {
            Read(pictureFolder);
            var describe = origin.Describe;
            // The first locator assigned to a description wins; a repeated description changes
            // nothing and writes no file.
            if (Map.ContainsKey(describe)) return;
            Map[describe] = locatorId;
            Save(pictureFolder);
        }

        /// <summary>
        /// Loads the source folder's map and writes it to the target; afterwards the cache still
        /// belongs to the source folder.
        /// </summary>
        public static void CopyRepo(string fromPictureFolder, string toPictureFolder)
        {
            if (string.IsNullOrEmpty(fromPictureFolder) || string.IsNullOrEmpty(toPictureFolder)) return;
            Read(fromPictureFolder);
            Save(toPictureFolder);
        }

        /// <summary>
        /// Reads no file and reflects whichever folder was loaded last.
        /// </summary>
        public static IEnumerable<string> GetAllImages()
        {
            return Map.Values;
        }

        /// <summary>
        /// True when another entry uses this locator's image as its uncut source, i.e. the entry's
        /// file resolves through UncutLocatorOf back to this locator.
        /// </summary>
        public static bool ImageInUse(string locatorId, string pictureFolder)
        {
            Read(pictureFolder);
            foreach (var kvp in Map)
            {
                var origin = new PictureOrigin(kvp.Key);
                if (kvp.Value != locatorId && UncutLocatorOf(origin.FileName) == locatorId) return true;
            }
            return false;
        }
        public static bool DeleteImage(string locatorId, string pictureFolder)
        {
            Read(pictureFolder);
            // Nothing is rewritten when no entry carries this locator.
            if (Map.Values.All(val => val != locatorId)) return false;

            // remapping in case the Uncut version of locatorId must stay behind
            var remapping = new Dictionary<string, string>();
            // Each other entry whose uncut source is being deleted becomes a plain, unrotated,
            // full-frame origin of its own image. Its file name is rewritten from the deleted id
            // to its own, e.g. ".../picture3.jpg" to ".../picture8.jpg" for locator picture8.
            foreach(var kvp in Map.Where(kvp => kvp.Value != locatorId))
            {
                var origin = new PictureOrigin(kvp.Key);
                if (UncutLocatorOf(origin.FileName) != locatorId) continue;
                origin.FileName = origin.FileName.Replace(locatorId, kvp.Value);
                origin.Frame = RelativeFrame.Full;
                origin.RotationAngle = 0;
                origin.Downsized = false;
                remapping[origin.Describe] = kvp.Value;
            }
            // The new entries are added first. The old ones still point at the deleted locator, so
            // the next loop removes them.
            foreach(var kvp in remapping)
            {
                Map[kvp.Key] = kvp.Value;
            }

            // Collected first because removing keys while enumerating the dictionary would
            // invalidate the enumerator.
            IDictionary<string, string> toRemove = new Dictionary<string, string>();
            foreach (var kvp in Map)
            {
                var origin = new PictureOrigin(kvp.Key);
                if (UncutLocatorOf(origin.FileName) == locatorId || kvp.Value == locatorId)
                {
                    toRemove.Add(kvp.Key, kvp.Value);
                }
            }
            foreach (var kvp in toRemove)
            {
                Map.Remove(kvp.Key);
            }
            // False only when the folder name is empty.
            return Save(pictureFolder);
        }

        /// <summary>
        /// Rewrites the whole file, never appending. Uncut is empty when the source is not itself a
        /// mapped plain origin.
        /// </summary>
        private static bool Save(string pictureFolder)
        {
            if (string.IsNullOrEmpty(pictureFolder)) return false;
            var assignments = new Assignments();
            foreach (var kvp in Map)
            {
                var origin = new PictureOrigin(kvp.Key);
                assignments.Elements.Add(new Assignment
                {
                    LocatorId = kvp.Value,
                    Uncut = UncutLocatorOf(origin.FileName),
                    FrameDescription = origin.Frame.Description,
                    RotationAngle = origin.RotationAngle,
                    Downsized = origin.Downsized
                });
            }
            using (TextWriter writer = new StreamWriter(GetRepoFile(pictureFolder), false))
            {
                var serializer = new XmlSerializer(typeof(Assignments));
                serializer.Serialize(writer, assignments);
            }
            return true;
        }

        /// <summary>
        /// A plain origin that carries only the file name, with default frame, angle and flag. The
        /// locator mapped to it is the one of the uncut copy, or an empty string.
        /// </summary>
        private static string UncutLocatorOf(string fileName)
        {
            var origin = new PictureOrigin {FileName = fileName};
            return Map.TryGetValue(origin.Describe, out string locatorId) ? locatorId : string.Empty;
        }

        /// <summary>
        /// For the same folder it returns at once, so changes made to the file from outside are not
        /// seen. Switching folders empties the map first, and it stays empty when the folder name
        /// is empty or the file is missing.
        /// </summary>
        private static void Read(string pictureFolder)
        {
            if (pictureFolder == _pictureFolder) return;
            Map.Clear();
            _pictureFolder = pictureFolder;
            if (string.IsNullOrEmpty(pictureFolder)) return;
            var file = GetRepoFile(pictureFolder);
            if (!File.Exists(file)) return;
            using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                var deserializer = new XmlSerializer(typeof(Assignments));
                var assignments = (Assignments) deserializer.Deserialize(stream);
                foreach (var assignment in assignments.Elements)
                {
                    var origin = new PictureOrigin
                    {
                        FileName = FileNameOfLocator(assignment.Uncut, pictureFolder, true),
                        Frame = new RelativeFrame(assignment.FrameDescription),
                        RotationAngle = assignment.RotationAngle,
                        Downsized = assignment.Downsized
                    };
                    var describe = origin.Describe;
                    // Later elements with the same description overwrite earlier ones.
                    Map[describe] = assignment.LocatorId;
                }
            }
        }

        private static string GetRepoFile(string pictureFolder)
        {
            return Path.Combine(pictureFolder, "PicSources.xml");
        }
    }
}

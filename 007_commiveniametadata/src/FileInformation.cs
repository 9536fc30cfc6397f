/*
 * Gathers file details for files under a root folder and builds content-based comparison keys from
 * them. A static table shared by all instances maps single folder names to include or exclude
 * flags. IsNeededPath adds any folder name it has not seen as included, then rejects the path if
 * any of its folder segments is excluded. The constructor skips symbolic links and rejected paths,
 * and fills the file details only for the rest. Width, height and duration are set as text from
 * outside and parsed on each read, and Key turns them into a type-specific ItemKey.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using com.mivenia.shell;

namespace com.mivenia.metadata {
	public class FileInformation {

		// ================================================static
		private static string _rootPath;
		/// <summary>
		/// IsNeededPath cuts this many characters plus one separator from the front of each path,
		/// so RootPath is set before any path is checked.
		/// </summary>
		private static int _rootPathLen;
		/// <summary>
		/// Keys are bare folder names, not paths, so a flag applies to every folder with that name
		/// at any depth; true means included.
		/// </summary>
		private static readonly Dictionary<string, bool> _allFolders = new Dictionary<string, bool>();

		// ===============================================================

		public abstract class ItemKey {
			public long Bytes { get; private set; }
			public DateTime Changed { get; private set; }

			protected ItemKey(long bytes, DateTime changed) {
				Bytes = bytes;
				Changed = changed;
			}

			public abstract string ItemType();

			/// <summary>
			/// Keys depend only on type-specific values, never on the path, so two files with equal
			/// values give equal key strings.
			/// </summary>
			public abstract string Key();
		}

		public class VideoKey : ItemKey {
			public long Duration { get; private set; }

			public VideoKey(long bytes, DateTime changed, long duration)
				: base(bytes, changed) {
				Duration = duration;
			}

			public override string Key() {
				return ToString();
			}

			public override string ItemType() {
				return FileTypeVideo;
			}

			/// <summary>
			/// Order is change time, duration, bytes: a 90-second video of 2048 bytes gives the
			/// invariant-culture date followed by "-90-2048".
			/// </summary>
			public override string ToString() {
				return Changed.ToString(CultureInfo.InvariantCulture) + "-" + Duration.ToString(CultureInfo.InvariantCulture) + "-" + Bytes.ToString(CultureInfo.InvariantCulture);
			}
		}

		public abstract class ImageKeyBase : ItemKey {
			public int Width { get; private set; }

			public int Height { get; private set; }

			protected ImageKeyBase(long bytes, DateTime changed, int width, int height)
				: base(bytes, changed) {
				Width = width;
				Height = height;
			}

			public override string Key() {
				return ToString();
			}

			/// <summary>
			/// Image and raw keys share this format, so only ItemType tells an image key from a raw
			/// key with the same values.
			/// </summary>
			public override string ToString() {
				return Changed.ToString(CultureInfo.InvariantCulture) + "-" + Width.ToString(CultureInfo.InvariantCulture) + "-" + Height.ToString(CultureInfo.InvariantCulture) + "-" + Bytes.ToString(CultureInfo.InvariantCulture);
			}
		}

		public class ImageKey : ImageKeyBase {
			public ImageKey(long bytes, DateTime changed, int width, int height)
				: base(bytes, changed, width, height) {
			}

			public override string ItemType() {
				return FileTypeImage;
			}
		}

		public class RawKey : ImageKeyBase {
			public RawKey(long bytes, DateTime changed, int width, int height)
				: base(bytes, changed, width, height) {
			}

			public override string ItemType() {
				return FileTypeRaw;
			}
		}

		public class OtherKey : ItemKey {
			private string _fileName;
			private string _fileNameExtension;

			public string Name {
				get { return _fileName; }
				private set {
					_fileName = value;
					// Setting the name also recomputes the extension, dot and case included:
					// "a.JPG" stores ".JPG".
					_fileNameExtension = System.IO.Path.GetExtension(_fileName);
				}
			}

			public OtherKey(long bytes, DateTime changed, string name)
				: base(bytes, changed) {
				Name = name;
			}

			public override string ItemType() {
				return FileTypeOther;
			}

			public override string Key() {
				// Only the extension is used, so different names with the same extension, time and
				// size give the same key.
				return _fileNameExtension + "-" + Changed.ToString(CultureInfo.InvariantCulture) + "-" + Bytes.ToString(CultureInfo.InvariantCulture);
			}
		}

		public ItemKey Key {
			get {
				// The getter already maps unknown types to FileTypeOther, so default handles both;
				// unparsed sizes and durations become 0 in the key.
				switch (FileType) {
					case FileTypeImage:
						return new ImageKey(SizeBytes, LastChanged, Width??0, Height??0);
					case FileTypeRaw:
						return new RawKey(SizeBytes, LastChanged, Width??0, Height??0);
					case FileTypeVideo:
						return new VideoKey(SizeBytes, LastChanged, Duration??0);
					default:
						return new OtherKey(SizeBytes, LastChanged, FileName);
				}
			}
		}

		public static String RootPath { set {
			_rootPath = value;
			_rootPathLen = _rootPath.Length;
		} }

		public static IEnumerable<string> IncludedFolders {
			// The query is lazy and reads the dictionary when enumerated, so it reflects later
			// Include and Exclude calls.
			get { return from key in _allFolders.Keys where _allFolders[key] select key; }
		}

		public static IEnumerable<string> ExcludedFolders {
			get { return from key in _allFolders.Keys where !_allFolders[key] select key; }
		}
		// ===============================================================

		public bool IsNeeded { get; private set; }

		public string CompletePath { get; private set; }

		public string FileName { get; set; }

		public string FileNameWithoutExtension { get; set; }
		public string WidthAsString {
			get {
				if (!string.IsNullOrEmpty(_width)) {
					return _width;
				}
				return string.Empty;				
			}
			set { _width = value; }
		}

		/// <summary>
		/// Returns null for empty text, non-numeric text or a value outside the int range.
		/// </summary>
		public int? Width {
			get {
				int value;
				if (!int.TryParse(_width, out value)) {
					return null;
				}
				return value;
			}
		}

		public bool HasDateTimeOriginal { get { return !string.IsNullOrEmpty(DateTimeOriginal); } }
		public string DateTimeOriginal { get; set; }

		public string HeightAsString {
			get {
				if (!string.IsNullOrEmpty(_height)) {
					return _height;
				}
				return string.Empty;
			}
			set { _height = value; }
		}

		public int? Height {
			get {
				int value;
				if (!int.TryParse(_height, out value)) {
					return null;
				}
				return value;
			}
		}

		public string DurationAsString {
			get { return !string.IsNullOrEmpty(_duration) ? _duration : string.Empty; }
			set { _duration = value; }
		}

		/// <summary>
		/// Examples: "1:30" becomes {"0","1","30"}, giving 90; "1:02:03" gives 3723; "12,4 s"
		/// becomes "12.4" and rounds up to 13. Segments that fail to parse add nothing.
		/// </summary>
		public int? Duration {
			get {
				if (string.IsNullOrEmpty(_duration)) {
					return null;
				}

				long value = 0;
				if (_duration.Contains(":")) {
					// A value with only one colon is read as minutes and seconds.
					var temp = _duration.Split(':');
					if (temp.Length == 2) {
						temp = new[] { "0", temp[0], temp[1] };
					}
					long half;
					if (long.TryParse(temp[0], out half)) {
						value += half * 3600;
					}
					if (long.TryParse(temp[1], out half)) {
						value += half * 60;
					}
					if (long.TryParse(temp[2], out half)) {
						value += half;
					}
				}
				else {
					string piece = _duration;
					if (_duration.Contains("s")) {
						piece = piece.Replace('s', ' ');
						piece = piece.Trim();
					}
					// The comma becomes a dot before parsing with the invariant culture, so "12.4"
					// reads as 12.4 on any machine.
					piece = piece.Replace(',', '.');
					double val;
					if (double.TryParse(piece, NumberStyles.Float, CultureInfo.InvariantCulture, out val)) {
						value = (long)Math.Ceiling(val);
					}
				}
				// Non-empty text that parses in no branch yields 0, not null.
				return (int)value;
			}
		}

		public string FileType {
			get {
				// The constructor stores the raw extension such as ".jpg", so this returns
				// FileTypeOther until a caller sets one of the type constants.
				if (_fileType != FileTypeImage && _fileType != FileTypeRaw && _fileType != FileTypeVideo) {
					return FileTypeOther;
				}
				return _fileType;
			}
			set { _fileType = value; }
		}

		public string FileExtension {
			get {
				// ".JPG" gives "jpg"; a value without a leading dot, such as a type constant, is
				// returned unchanged.
				if (!string.IsNullOrEmpty(_fileType)) {
					if (_fileType[0] != '.') {
						return _fileType;
					}
					return _fileType.Substring(1).ToLower();
				}
				return string.Empty;
			}
		}

		public string FolderName { get; set; }

		public long SizeBytes { get; set; }

		public const string FileTypeImage = "Bild";
		public const string FileTypeVideo = "Video";
		public const string FileTypeRaw = "Raw";
		public const string FileTypeOther = "???";
		private string _width;
		private string _height;
		private string _duration;
		private string _fileType;

		public DateTime LastChanged { get; private set; }

		/// <summary>
		/// Throws when the file does not exist; CompletePath is set before the early returns, so
		/// instances that are not needed keep only the path and IsNeeded.
		/// </summary>
		public FileInformation(String path) {
			if (!File.Exists(path)) {
				throw new Exception("path not exists: " + path);
			}
			CompletePath = path;
			if (MiveniaShell.IsSymbolicLink(path)) {
				IsNeeded = false;
				return;
			}
			// Checking the path also registers its unseen folder names as included.
			if (!IsNeededPath(path)) {
				IsNeeded = false;
				return;
			}
			IsNeeded = true;
			var fileInfo = new FileInfo(path);
			FileNameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(path);
			FileName = fileInfo.Name;
			FileType = fileInfo.Extension;
			FolderName = fileInfo.DirectoryName;
			SizeBytes = fileInfo.Length;
			// LastWriteTime is local time, and it goes into every key.
			LastChanged = fileInfo.LastWriteTime;
		}

		// ================================================================
		// handling de included folders
		public static void Exclude(string folder) {
			_allFolders[folder] = false;
		}

		public static void Include(string folder) {
			_allFolders[folder] = true;
		}

		public static void ClearFolders() {
			// Keys are collected first because removing entries while enumerating the dictionary
			// would break the enumeration; excluded entries are kept.
			var keysToRemove = new List<string>();
			foreach (string key in IncludedFolders) {
				keysToRemove.Add(key);
			}
			foreach (string key in keysToRemove) {
				_allFolders.Remove(key);
			}
		}

		public static bool IsNeededPath(string path) {
			// With root "C:\r", the path "C:\r\a\b\x.jpg" splits into "a", "b" and "x.jpg", and
			// the last is skipped as the file name; a folder sharing the file's name is skipped
			// too.
			var fileName = Directory.Exists(path) ? string.Empty : System.IO.Path.GetFileName(path);
			var folders = path.Substring(_rootPathLen + 1).Split('\\', '/');
			foreach (string folder in folders) {
				// The first pass makes sure every checked name is a key, so the second pass can
				// index without a missing-key exception.
				if (folder != fileName && (!_allFolders.ContainsKey(folder))) {
					_allFolders[folder] = true;
				}
			}
			foreach (string folder in folders) {
				if (folder != fileName && (!_allFolders[folder])) {
					return false;
				}
			}
			return true;
		}

		public static FileInformation Clone(FileInformation source, string newPath) {
			// File details come from newPath, which must exist; FileType copies the mapped getter
			// value, so the clone holds a type constant or "???" rather than an extension.
			return new FileInformation(newPath) { WidthAsString = source.WidthAsString, HeightAsString = source.HeightAsString, DurationAsString = source.DurationAsString, FileType = source.FileType };
		}
	}

	/// <summary>
	/// Holds one tag as group, name and value text, with no checks.
	/// </summary>
	public struct ExifTagItem {
		public string Group;
		public string Name;
		public string Value;
	}
}

/*
 * Collects the marked images of the working folder, copies them into a temp subfolder with
 * optional formatting, and keeps the list of files to send. Refresh scans ArbeitsVerzeichnis and
 * sorts each file by its name into thumbnails (tx<id>, no extension), standard images and raw
 * images (x<id>.<ext>). It then pairs raw files with their surrogate images and thumbnails with
 * their originals. FormatImages has the signature of a BackgroundWorker DoWork handler and works
 * on what Refresh found. Through KopiereBild, the FormatImage delegate passed to the constructor
 * and UpdateImageFormat, it fills the temp folder and FilesForTransfer, and it can encrypt the
 * result.
 */
using System.Linq;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.transfer.tools
{
    public class TransferImageList
    {
        /// <summary>
        /// Set of strings kept in lower case. Add, Remove and Contains lower the argument first, so
        /// "X595.JPG" and "x595.jpg" count as one entry. Add ignores duplicates, so each value is
        /// stored once and Remove only needs to drop one occurrence.
        /// </summary>
        public class LowerStringList: System.Collections.Generic.IEnumerable<string>
        {
            /// <summary>
            /// Null or empty input is logged as an error and ignored. A value already present is
            /// logged as a warning and not added again.
            /// </summary>
            public void Add(string s)
            {
                using (com.mivenia.framework.common.logging.LogManager.GetTracer(_logger))
                {
                    if (string.IsNullOrEmpty(s))
                    {
                        _logger.Error("Kein string angegeben");
                        return;
                    }

                    var s2 = s.ToLower();
                    if (_lst.Contains(s2))
                    {
                        _logger.Warn("String schon in der Liste: " + s2);
                        return;
                    }

                    _lst.Add(s2);
                }
            }

            /// <summary>
            /// Null or empty input and values not in the list are logged and ignored instead of
            /// throwing.
            /// </summary>
            public void Remove(string s)
            {
                using (com.mivenia.framework.common.logging.LogManager.GetTracer(_logger))
                {
                    if (string.IsNullOrEmpty(s))
                    {
                        _logger.Error("Kein string angegeben");
                        return;
                    }
                    var s2 = s.ToLower();
                    if (!_lst.Contains(s2))
                    {
                        _logger.Warn("String nicht in der Liste: " + s2);
                        return;
                    }
                    _lst.Remove(s2);
                }
            }

            public void Clear()
            {
                _lst.Clear();
            }

            /// <summary>
            /// s must not be null, because ToLower is called on it before the lookup.
            /// </summary>
            public bool Contains(string s)
            {
                return _lst.Contains(s.ToLower());
            }

            public int Count
            {
                get { return _lst.Count; }
            }

            /// <summary>
            /// The getter returns the stored lower-case value. The setter stores value as given,
            /// without lowering it and without the duplicate check that Add performs.
            /// </summary>
            public string this[int i]
            {
                get
                {
                    return _lst[i];
                }
                set
                {
                    _lst[i] = value;
                }
            }

            /// <summary>
            /// Enumerates the inner list directly, so changing this list while enumerating it
            /// throws InvalidOperationException.
            /// </summary>
            public System.Collections.Generic.IEnumerator<string> GetEnumerator()
            {
                return _lst.GetEnumerator();
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return _lst.GetEnumerator();
            }

            readonly System.Collections.Generic.List<string> _lst = new System.Collections.Generic.List<string>();
        }

        #region Member Variable Collections


        /// <summary>
        /// Marked images with a standard extension, in directory order. Count,
        /// RemoveAtCurrentPosition and the index accessors treat this list and _lstThumbnails as
        /// parallel by position.
        /// </summary>
        readonly System.Collections.Generic.List<string> _lstStandardImagesForTransfer = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Paths of thumbnails of marked assets: files named tx&lt;id&gt; without an extension.
        /// </summary>
        readonly System.Collections.Generic.List<string> _lstThumbnails = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Lower-case paths of the copies in the temp folder, filled by KopiereBild and renamed by
        /// UpdateImageFormat.
        /// </summary>
        readonly LowerStringList _lstFormattedImages = new LowerStringList();
        /// <summary>
        /// Lower-case bare file names without a directory, so an exclusion matches a file of that
        /// name in any folder. Clear does not reset this list, so exclusions survive a Refresh.
        /// </summary>
        readonly LowerStringList _lstFilesExcludedFromTransfer = new LowerStringList();

        /// <summary>
        /// Lower-case paths that make up the transfer. After FormatImages it holds the copied
        /// images plus, for PAI export, thumbnails, raw files and PAI files, or their encrypted
        /// versions.
        /// </summary>
        public LowerStringList FilesForTransfer { get; } = new LowerStringList();

        /// <summary>
        /// Marked images with a raw extension. BuildUpList pairs them with standard images through
        /// the two maps below.
        /// </summary>
        readonly System.Collections.Generic.List<string> _lstRawImagesForTransfer = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Standard (surrogate) image path to raw file path. The map below holds the same pairs in
        /// reverse. Both use exact, case-sensitive full paths as keys.
        /// </summary>
        readonly System.Collections.Generic.Dictionary<string, string> _mapSurrogatToRaw = new System.Collections.Generic.Dictionary<string, string>();
        readonly System.Collections.Generic.Dictionary<string, string> _mapRawToSurrogat = new System.Collections.Generic.Dictionary<string, string>();
        /// <summary>
        /// Thumbnail file name (for example "tx595") to the full path of its standard image, filled
        /// at the end of BuildUpList.
        /// </summary>
        readonly System.Collections.Generic.Dictionary<string, string> _mapThumbToOriginal = new System.Collections.Generic.Dictionary<string, string>();

        /// <summary>
        /// Lower-case image file name to its comment text box, together with the reverse map below.
        /// RegisterTextBox fills both, and UnregisterAllTextBoxes and Clear empty both.
        /// </summary>
        readonly System.Collections.Generic.Dictionary<string, System.Windows.Forms.TextBox> _mapPathImage2TextBox = new System.Collections.Generic.Dictionary<string, System.Windows.Forms.TextBox>();
        readonly System.Collections.Generic.Dictionary<System.Windows.Forms.TextBox, string> _mapTextBox2PathImage = new System.Collections.Generic.Dictionary<System.Windows.Forms.TextBox, string>();

        #endregion

        #region Constructor

        /// <summary>
        /// Formats pathImage to the given size and format. It returns false on failure and may
        /// change outPath through ref when the written file gets another name, which
        /// UpdateImageFormat then tracks.
        /// </summary>
        public delegate bool FormatImage(string pathImage, ref string outPath, string size, string format);
        readonly FormatImage _formatImageMethod;

        /// <summary>
        /// The delegate is stored and only called later, inside FormatImages. The working folder is
        /// read once here and can be replaced through ArbeitsVerzeichnis before Refresh.
        /// </summary>
        public TransferImageList(FormatImage delegateFormatImage)
        {
            ArbeitsVerzeichnis = com.mivenia.core.Core.Arbeitsverzeichnis;
            _formatImageMethod = delegateFormatImage;
        }

        #endregion

        #region AppEvents ProgressChanged

        /// <summary>
        /// Delegate für ProgressChanged (0..100, Info)
        /// </summary>
        EmailPartitioner.ProgressPercentageEvent _progressChanged;

        /// <summary>
        /// The add accessor first removes the handler and then adds it, so a handler subscribed
        /// twice is still called only once per report.
        /// </summary>
        public event EmailPartitioner.ProgressPercentageEvent ProgressChanged
        {
            add
            {
                if (_progressChanged != null)
                {
                    _progressChanged -= value;
                }
                _progressChanged += value;
            }
            remove
            {
                if (_progressChanged != null)
                {
                    _progressChanged -= value;
                }
            }
        }


        /// <summary>
        /// Fortschritt an die Listener melden
        /// </summary>
        /// <param name="percentage"></param>
        /// <param name="message"></param>
        private void OnProgressChanged(int percentage, string message)
        {
            // Handlers run synchronously on the calling thread. When FormatImages runs as a
            // BackgroundWorker's DoWork handler, that is the worker's thread, not the UI thread.
            _progressChanged?.Invoke(percentage, message);
        }

        public delegate void CountChangedEvent(int count);
        private CountChangedEvent _countChanged;

        /// <summary>
        /// Uses the same remove-then-add pattern as ProgressChanged, so a handler can be registered
        /// at most once.
        /// </summary>
        public event CountChangedEvent CountChanged
        {
            add
            {
                if (_countChanged != null)
                {
                    _countChanged -= value;
                }
                _countChanged += value;
            }
            remove
            {
                if (_countChanged != null)
                {
                    _countChanged -= value;
                }
            }
        }

        /// <summary>
        /// Raised at the end of BuildUpList and after RemoveAtCurrentPosition, both times with the
        /// number of thumbnails, not the number of standard images.
        /// </summary>
        private void OnCountChanged(int count)
        {
            _countChanged?.Invoke(count);
        }

        #endregion

        /// <summary>
        /// Appends the exact byte count to the text made by FileSizeFormatProvider's "fs" format,
        /// for example 2048 becomes "&lt;formatted&gt; ( 2048 Bytes )".
        /// </summary>
        private static string FileSize(long len)
        {
            return string.Format(new FileSizeFormatProvider(), "{0:fs}", len) +
                " ( " + len + " Bytes )";
        }

        /// <summary>
        /// Name of the subfolder of ArbeitsVerzeichnis that FormatImages deletes, recreates and
        /// fills.
        /// </summary>
        private const string TemporarySubfolderName = "temp";
        public static string TempSubfolderName { get { return TemporarySubfolderName; } }

        public string SizeImagesHumanReadable
        {
            get
            {
                return FileSize(SizeImagesBytes);
            }
        }

        /// <summary>
        /// Sums the on-disk sizes of the standard images only; raw files are not counted. Paths
        /// that no longer exist are skipped, so the result is 0 for an empty list or when no file
        /// exists.
        /// </summary>
        public long SizeImagesBytes
        {
            get
            {
                using (com.mivenia.framework.common.logging.LogManager.GetTracer(_logger))
                {
                    long sum = 0;
                    foreach (var fname in _lstStandardImagesForTransfer)
                    {
                        if (System.IO.File.Exists(fname))
                        {
                            var info = new System.IO.FileInfo(fname);

                            sum += info.Length;
                        }
                    }
                    return sum;
                }
            }
        }

        /// <summary>
        /// Stores only the file name, lower-cased by the list. A name already present is not added
        /// twice, and paths without a file name end in the list's logged no-op.
        /// </summary>
        public void ExcludeFileFromTransfer(string path)
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(_logger))
            {
                var s = System.IO.Path.GetFileName(path);
                if (!_lstFilesExcludedFromTransfer.Contains(s))
                {
                    _lstFilesExcludedFromTransfer.Add(s);
                }
            }
        }

        public void ClearExcludedImages()
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(_logger))
            {
                _lstFilesExcludedFromTransfer.Clear();
            }
        }

        /// <summary>
        /// Strips the directory the same way ExcludeFileFromTransfer does, so any path with the
        /// same file name undoes the exclusion.
        /// </summary>
        public void UndoExcludeFileFromTransfer(string path)
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(_logger))
            {
                var s = System.IO.Path.GetFileName(path);
                if (string.IsNullOrEmpty(s))
                {
                    return;
                }

                if (_lstFilesExcludedFromTransfer.Contains(s))
                {
                    _lstFilesExcludedFromTransfer.Remove(s);
                }
            }
        }


        public int CountExcluded
        {
            get
            {
                return _lstFilesExcludedFromTransfer.Count;
            }
        }

        /// <summary>
        /// Removes from FilesForTransfer each file whose name matches an excluded name. Both lists
        /// store lower-case values, so a plain comparison matches without regard to case. Matches
        /// are first collected in lst and removed afterwards, because removing during the foreach
        /// over FilesForTransfer would throw. For each excluded name only the first matching
        /// transfer file is removed, because of the break.
        /// </summary>
        public void ExcludeExclusions()
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(_logger))
            {
                var lst = new System.Collections.Generic.List<string>();
                foreach (var fe in _lstFilesExcludedFromTransfer)
                {
                    var f1 = System.IO.Path.GetFileName(fe);

                    if (string.IsNullOrEmpty(f1)) continue;

                    foreach (var ff in FilesForTransfer)
                    {
                        var f2 = System.IO.Path.GetFileName(ff);

                        if (string.IsNullOrEmpty(f2))
                        {
                            continue;
                        }
                        if (f1 != f2)
                        {
                            continue;
                        }
                        lst.Add(ff);
                        break;
                    }
                }

                foreach (var ef in lst)
                {
                    FilesForTransfer.Remove(ef);
                }
            }
        }

        /// <summary>
        /// Number of standard images found by the last Refresh, minus those removed through
        /// RemoveAtCurrentPosition.
        /// </summary>
        public int Count
        {
            get
            {
                return _lstStandardImagesForTransfer.Count;
            }
        }

        public int CountFilesForTransfer
        {
            get
            {
                return FilesForTransfer.Count;
            }
        }

        /// <summary>
        /// Target file format. It is compared case-insensitively with "original" when a raw pair is
        /// processed, so it must not be null then; it is also passed to the FormatImage delegate.
        /// </summary>
        public string Dateiformat { get; set; }

        /// <summary>
        /// Target size, passed to the FormatImage delegate. When a raw pair is processed with
        /// format "original", it is also lowered for comparison and must not be null.
        /// </summary>
        public string Dateigroesse { get; set; }

        public string ArbeitsVerzeichnis { get; set; }

        /// <summary>
        /// Current position in the parallel thumbnail and standard image lists. BuildUpList resets
        /// it to 0, and RemoveAtCurrentPosition moves it back.
        /// </summary>
        public int ImageIndex { get; set; }

        /// <summary>
        /// These iterators run lazily: each list is read when the sequence is enumerated, not when
        /// the property is read.
        /// </summary>
        public System.Collections.Generic.IEnumerable<string> ImagesOriginal
        {
            get
            {
                foreach (var sImage in _lstStandardImagesForTransfer)
                {
                    yield return sImage;
                }
            }
        }

        public System.Collections.Generic.IEnumerable<string> Thumbnails
        {
            get
            {
                foreach (var strThumb in _lstThumbnails)
                {
                    yield return strThumb;
                }
            }
        }

        /// <summary>
        /// Because this is an iterator, the warning about an empty list is logged when enumeration
        /// starts, not when the property is read.
        /// </summary>
        public System.Collections.Generic.IEnumerable<string> ImagesFormated
        {
            get
            {
                if (_lstFormattedImages.Count == 0)
                {
                    _logger.Warn("Es gibt keine formatierten Bilder, bitte erst FormatImages aufrufen.");
                }

                foreach (var sImage in _lstFormattedImages)
                {
                    yield return sImage;
                }
            }
        }

        /// <summary>
        /// Directory of the first formatted image, which after FormatImages is the temp subfolder.
        /// It returns an empty string when nothing has been formatted yet.
        /// </summary>
        public string ImagesFormattedPath
        {
            get
            {
                if (_lstFormattedImages.Count == 0)
                {
                    _logger.Warn("Es gibt keine formatierten Bilder, bitte erst FormatImages aufrufen.");
                    return "";
                }

                return System.IO.Path.GetDirectoryName(_lstFormattedImages[0]);
            }
        }

        /// <summary>
        /// Rescans the working folder. All lists and maps except the exclusions are emptied first,
        /// and the text box registrations are dropped as well.
        /// </summary>
        public void Refresh()
        {
            FindFiles();
        }

        /// <summary>
        /// Keys by the lower-case file name only, so later lookups through
        /// GetCommentForImagefilename ignore the directory and case. Registering the same file name
        /// again replaces its box. box must not be null, because its Text is logged.
        /// </summary>
        public void RegisterTextBox(string imagefilename, System.Windows.Forms.TextBox box)
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(_logger))
            {
                string fname = System.IO.Path.GetFileName(imagefilename);
                if (string.IsNullOrEmpty(fname))
                {
                    _logger.Warn($"Unerwartet leerer Dateiname zu Pfad {imagefilename}");
                    return;
                }

                fname = fname.ToLower();
                _logger.Info("Registriere zu Datei " + fname + " die Textbox mit Kommentar: " + box.Text);

                _mapPathImage2TextBox[fname] = box;
                _mapTextBox2PathImage[box] = fname;
            }
        }

        /// <summary>
        /// Returns the lower-case file name stored at registration, not a full path, or an empty
        /// string for an unknown box.
        /// </summary>
        public string PathForTextBox(System.Windows.Forms.TextBox box)
        {

            if (_mapTextBox2PathImage.ContainsKey(box)) return _mapTextBox2PathImage[box];

            return "";
        }

        public void UnregisterAllTextBoxes()
        {
            _mapPathImage2TextBox.Clear();
            _mapTextBox2PathImage.Clear();
        }

        /// <summary>
        /// Returns the trimmed text of the registered box wrapped in double quotes, for example "
        /// Sunset " becomes "\"Sunset\"". It logs a warning and returns an empty string when no box
        /// is registered for that file name.
        /// </summary>
        public string GetCommentForImagefilename(string imagefilename)
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(_logger))
            {
                var fname = System.IO.Path.GetFileName(imagefilename);
                if (!string.IsNullOrEmpty(fname))
                {
                    fname = fname.ToLower();

                    if (_mapPathImage2TextBox.ContainsKey(fname))
                    {
                        return "\"" + _mapPathImage2TextBox[fname].Text.Trim() + "\"";
                    }
                }

                _logger.Warn($"Unerwartet fehlender Kommentar zu Bild {imagefilename}");

                return string.Empty;
            }
        }

        #region Helper Methods

        /// <summary>
        /// Resets every collection that a scan fills or depends on, including the text box maps,
        /// before BuildUpList runs.
        /// </summary>
        private void Clear()
        {
            _lstStandardImagesForTransfer.Clear();
            _lstThumbnails.Clear();
            _lstFormattedImages.Clear();
            FilesForTransfer.Clear();
            _mapSurrogatToRaw.Clear();
            _mapRawToSurrogat.Clear();
            _mapThumbToOriginal.Clear();

            _mapPathImage2TextBox.Clear();
            _mapTextBox2PathImage.Clear();
        }

        /// <summary>
        /// Compared with the lower-cased extension of each file, so entries must stay lower case
        /// and include the dot.
        /// </summary>
        readonly static string[] StandardImageExtensions = {
							  ".jpeg",
							  ".jpg",
							  ".png",
							  ".tif",
							  ".pcx",
							  ".bmp",
							  ".psd",
							  ".gif"
							 };

        readonly static string[] RawImageExtensions = {
                               ".crw",
                               ".orf",
                               ".nef",
                               ".cr2",
                               ".dng",
                               ".dcr",
                               ".dcs",
                               ".mrw",
                               ".mdc",
                               ".pef",
                               ".x3f",
                               ".raf",
                               ".kdc",
                               ".sr2",
                               ".raw",
                               ".srf",
                               ".mef",
                               ".arw",
                               ".3fr",
                               ".nrw"
                              };

        /// <summary>
        /// Only the top level of ArbeitsVerzeichnis is searched; Directory.GetFiles does not
        /// descend into subfolders.
        /// </summary>
        private void FindFiles()
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(_logger))
            {
                Clear();

                BuildUpList(System.IO.Directory.GetFiles(ArbeitsVerzeichnis));
            }
        }

        /// <summary>
        /// Thumbnails have no extension and use the pattern tx&lt;id&gt;. For "tx595" the text
        /// after "tx" parses to 595, which must be among the marked IDs. "tx595.jpg" returns false
        /// because it has an extension, and "txabc" returns false because parsing fails.
        /// </summary>
        private static bool IsThumbnailOfMarkedAsset(string fileName, string extension, System.Collections.Generic.IEnumerable<uint> idsMarkierteObjekte)
        {
            if (!string.IsNullOrEmpty(extension))  //Thumbnails haben keine Extension
            {
                return false;
            }

            //Für Datei tx595, 595 ist die ID des Bildes.
            if (string.IsNullOrEmpty(fileName))
            {
                return false;
            }

            if (!(fileName.StartsWith("tx")))
            {
                return false;
            }

            if (!uint.TryParse(fileName.Substring(2).Trim(), out var parsid))
            {
                return false;
            }

            // Linq Contains on the array prepared in BuildUpList.
            return idsMarkierteObjekte.Contains(parsid);
        }

        /// <summary>
        /// Diese Funktion besagt, ob die gegebene Datei einem nach der ursprünglichen Suche markierter Datensatz zugeordnet ist
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="idsMarkierteObjekte"></param>
        /// <returns></returns>
        private static bool IsFileOfMarkedAsset(string fileName, System.Collections.Generic.IEnumerable<uint> idsMarkierteObjekte)
        {
            //Für Datei x595.tif,        595 ist die ID des Bildes.
            if (string.IsNullOrEmpty(fileName))
            {
                return false;
            }
            if (!(fileName.StartsWith("x")))
            {
                return false;
            }

            //Prüfen, ob der Dateiname (ohne Extension) sich zu einer Id umwandeln lässt. Das 1. Zeichen wird ausgeblendet, da dies die Art des Objekts beschreibt: x=Ursprungsbild
            if (!uint.TryParse(System.IO.Path.GetFileNameWithoutExtension(fileName).Substring(1).Trim(), out var parsid))
            {
                return false;
            }

            return idsMarkierteObjekte.Contains(parsid);
        }

        private void BuildUpList(System.Collections.Generic.IEnumerable<string> files)
        {
            // The IDs are copied to an array once, unless they already are one, so the Contains
            // checks for every file do not enumerate the source again.
            var idsMarkierteObjekte = com.mivenia.core.Core.MarkedAssets;
            var markedAssets = idsMarkierteObjekte as uint[] ?? idsMarkierteObjekte.ToArray();

            // build up a list of files corresponding to their type
            foreach (var filepath in files)
            {
                var extension = System.IO.Path.GetExtension(filepath);
                var fileName = System.IO.Path.GetFileName(filepath);
                // The thumbnail check comes first. A file that is neither a marked thumbnail nor a
                // marked file with an extension is ignored.
                if (IsThumbnailOfMarkedAsset(fileName, extension, markedAssets))  // Thumbnails haben anderes Namensschema
                {
                    //Thumbnail eines markierten Bildes, 595 ist die ID des Bildes. Beispiel: tx595
                    _lstThumbnails.Add(filepath);
                }
                else if (!string.IsNullOrEmpty(extension) && IsFileOfMarkedAsset(fileName, markedAssets))
                {
                    //Ein markiertes Bild, 595 ist die ID des Bildes. Beispiel: x595.jpg
                    if (StandardImageExtensions.Contains(extension.ToLower()))
                    {
                        _lstStandardImagesForTransfer.Add(filepath);
                    }

                    if (RawImageExtensions.Contains(extension.ToLower()))
                    {
                        _lstRawImagesForTransfer.Add(filepath);
                    }
                }
            }

            string name = "";
            // build up relationship between surrogates and raws
            if (_lstRawImagesForTransfer.Count > 0)
            {
                foreach (var standardImage in _lstStandardImagesForTransfer)
                {
                    if (com.mivenia.core.Core.IsRawImage(standardImage, out name))
                    {
                        //enthält die Namensbildung des Raw-Files zur Original-Datei, wenn nicht, nicht verarbeiten
                        foreach (var rawImage in _lstRawImagesForTransfer)
                        {
                            if (System.IO.Path.GetFileName(rawImage) != name) continue;

                            _mapSurrogatToRaw[standardImage] = rawImage;
                            _mapRawToSurrogat[rawImage] = standardImage;
                        }
                    }
                }
            }

            // build up relationship of thumbnails and image
            foreach (var image in _lstThumbnails)
            {
                var directoryName = System.IO.Path.GetDirectoryName(image);
                if (string.IsNullOrEmpty(directoryName))
                {
                    continue;
                }

                var fileName = System.IO.Path.GetFileName(image);

                if (string.IsNullOrEmpty(fileName))
                {
                    continue;
                }

                var searchfor = System.IO.Path.Combine(directoryName, fileName.Substring(1)) + ".";
                foreach (var origImage in _lstStandardImagesForTransfer)
                {
                    if (origImage.StartsWith(searchfor))
                    {
                        _mapThumbToOriginal[fileName] = origImage;
                        break;
                    }
                }
            }

            // After each scan the position goes back to the first entry and listeners receive the
            // new thumbnail count.
            ImageIndex = 0;
            _logger.Info("Es werden " + _lstStandardImagesForTransfer.Count + " Dateien im Verzeichnis " + ArbeitsVerzeichnis + " zum Transfer bereitgestellt.");

            OnCountChanged(_lstThumbnails.Count);
        }

        /// <summary>
        /// Entfernt ein einzelnes Bild aus der Liste anhand des ImageIndex
        /// </summary>
        /// <returns>Den neuen ImageIndex, liegt aktuell auf dem letzem eintrag, wird dieser um 1 erniedrigt</returns>
        public int RemoveAtCurrentPosition()
        {
            // Removes the entry at the same index from both lists, which assumes they line up by
            // position. An empty list or an out-of-range ImageIndex makes RemoveAt throw
            // ArgumentOutOfRangeException.
            _lstThumbnails.RemoveAt(ImageIndex);
            _lstStandardImagesForTransfer.RemoveAt(ImageIndex);

            // Example: with three entries and ImageIndex 2, the last entry is removed and the
            // index becomes 1. At index 0 it stays 0, which now points to the next entry or, if
            // the list became empty, to no entry at all.
            if (ImageIndex > 0)
            {
                ImageIndex--;
            }

            OnCountChanged(_lstThumbnails.Count);
            return ImageIndex;
        }

        public string GetImageOriginalAtIndex(int index)
        {
            return _lstStandardImagesForTransfer[index];
        }

        public string GetThumbnailAtIndex(int index)
        {
            return _lstThumbnails[index];
        }

        /// <summary>
        /// Both current-position properties index the lists directly, so they throw when ImageIndex
        /// is out of range, for example after the last entry was removed.
        /// </summary>
        public string ImageOriginalAtCurrentPosition
        {
            get
            {
                return _lstStandardImagesForTransfer[ImageIndex];
            }
        }

        public string ImageThumbnailAtCurrentPosition
        {
            get
            {
                return _lstThumbnails[ImageIndex];
            }
        }

        /// <summary>
        /// Takes effect in FormatImages only when PaiExport is false. The copy is then named by
        /// Core.GetImageOrigfileName instead of the x&lt;id&gt; name.
        /// </summary>
        public bool OriginalDateinamenVerwenden { get; set; }

        public bool PaiExport { get; set; }

        /// <summary>
        /// In the code shown, Farbraum, Signieren and IptcDaten are read only to decide whether the
        /// warning about keeping a raw file unchanged is logged.
        /// </summary>
        public DlgTransferMain.Farbraum Farbraum { get; set; }

        /// <summary>
        /// When set, FormatImages renames and encrypts every file in FilesForTransfer after all
        /// images are copied.
        /// </summary>
        public bool Verschluesseln { get; set; }

        public bool Signieren { get; set; }

        public bool IptcDaten { get; set; }

        public int CountTransmissionErrors { get; set; }

        private static readonly com.mivenia.framework.common.logging.ILog _logger = com.mivenia.framework.common.logging.LogManager.GetLogger(typeof(TransferImageList));

        /// <summary>
        /// Prüft die Abbruchbedingung des User aus dem Background Worker des Caller.
        /// </summary>        
        static bool CheckUserCancelation(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A sender that is not a BackgroundWorker never cancels. When cancellation is pending,
            // e.Cancel is set so the worker reports the run as cancelled; DoWorkEventArgs derives
            // from CancelEventArgs, so FormatImages can pass its own argument.
            var worker = sender as System.ComponentModel.BackgroundWorker;

            if (worker == null || !worker.CancellationPending)
            {
                return false;
            }

            e.Cancel = true;
            return true;
        }

        public string GetOrigFilename(string name)
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(_logger))
            {
                //liefert z.B. aus 20100609_21355_dscn page (124).jpg -> dscn page (124).jpg
                var origFn = com.mivenia.core.Core.GetImageOrigfileName(name);
                // Falls back to the given name when Core returns null or an empty string.
                if (string.IsNullOrEmpty(origFn))
                {
                    origFn = name;
                }
                return origFn;
            }
        }

        public void FormatImages(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(_logger))
            {
                _logger.InfoFormat("Formatiere Bilder für Transfer...");
                // The temp folder is deleted with its contents and created again so each run
                // starts empty. If deletion fails, the existing folder and its files are reused,
                // and the later File.Copy calls, which do not overwrite, throw when a target
                // already exists.
                var pathTempDir = System.IO.Path.Combine(ArbeitsVerzeichnis, TempSubfolderName);
                _logger.InfoFormat("Zielverzeichnis {0}", pathTempDir);
                var reCreate = false;
                if (System.IO.Directory.Exists(pathTempDir))
                {
                    _logger.InfoFormat("Zielverzeichnis {0} existiert ...", pathTempDir);
                    try
                    {
                        System.IO.Directory.Delete(pathTempDir, true);
                        _logger.InfoFormat("Zielverzeichnis {0} gelöscht", pathTempDir);
                        reCreate = true;
                    }
                    catch (System.Exception ex)
                    {
                        _logger.InfoFormat("Zielverzeichnis {0} konnte nicht gelöscht werden: {1}", pathTempDir, ex.Message);
                    }
                }
                else
                {
                    reCreate = true;
                }

                if (reCreate)
                {
                    System.IO.Directory.CreateDirectory(pathTempDir);
                    _logger.InfoFormat("Zielverzeichnis {0} neu angelegt", pathTempDir);
                }

                _logger.InfoFormat("Verwende Zielverzeichnis: {0}", pathTempDir);


                var nCount = 0;

                // Both output lists are rebuilt from scratch on each run.
                _lstFormattedImages.Clear();
                FilesForTransfer.Clear();

                foreach (var originalImagePath in _lstStandardImagesForTransfer)
                {
                    _logger.Info("Formatiere Bild : " + originalImagePath);
                    // rawAvailable is true only for standard images that BuildUpList paired with a
                    // raw file, looked up by the exact path.
                    var rawAvailable = _mapSurrogatToRaw.ContainsKey(originalImagePath);
                    var imageFileName = System.IO.Path.GetFileName(originalImagePath);
                    var imageFileNameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(originalImagePath);
                    if (string.IsNullOrEmpty(imageFileName))
                    {
                        _logger.Error("Problem mit Dateiname zu image: " + originalImagePath);
                        continue;
                    }

                    // With PAI export the x<id> name is always kept, so the "t" + name thumbnail
                    // path built in KopiereBild still matches the tx<id> scheme.
                    if (OriginalDateinamenVerwenden && !PaiExport)
                    {
                        imageFileName = com.mivenia.core.Core.GetImageOrigfileName(imageFileName);
                        imageFileNameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(imageFileName);
                    }

                    string outName = System.IO.Path.Combine(pathTempDir, imageFileName);

                    _logger.InfoFormat("Export Datei: {0}", outName);

                    nCount++;
                    // Example: the 3rd of 4 images gives 3 / 4 * 100 = 75. The count also rises
                    // for images that are later skipped, so the last report is 100 even when some
                    // fail.
                    var percentage = (int)((float)nCount / (float)_lstStandardImagesForTransfer.Count * 100);
                    OnProgressChanged(percentage, "verarbeite Bild " + imageFileName);


                    var bImageProcessed = false;
                    if (rawAvailable)
                    {
                        _logger.InfoFormat("Verarbeite RAW Datei");

                        string name = System.IO.Path.GetFileName(_mapSurrogatToRaw[originalImagePath]);
                        // With format "original" the raw file itself is copied unchanged by
                        // KopiereBild, so the later formatting step is skipped through
                        // bImageProcessed. Any requested size, color space, signature or IPTC
                        // change is only warned about, and the warning is suppressed for PAI
                        // export.
                        if (Dateiformat.ToLower() == "original")
                        {
                            if (Dateigroesse.ToLower() != "original" || Farbraum != DlgTransferMain.Farbraum.Original || Signieren || IptcDaten)
                            {
                                if (!PaiExport)
                                {
                                    _logger.Warn("RAW-Bild : " + name + " wird nicht formatiert / signiert / IPTC Daten geschrieben: Grafische Formatierungen können nicht durchgeführt werden, wenn das Originalformat beibehalten werden soll.");
                                }
                            }

                            // Im Originalformat wird das RAW-Bild unverändert übernommen
                            bImageProcessed = true;
                        }
                        else
                        {
                            // For other formats, the delegate renders the raw file, found in the
                            // surrogate's folder under the raw file's name, at original size as
                            // JPG. testOriginalImagePath starts as the surrogate's path and may be
                            // changed by the delegate. The result is only logged, and the
                            // surrogate is copied and formatted below in any case.
                            string testOriginalImagePath = originalImagePath;
                            string _tmpDir = System.IO.Path.GetDirectoryName(originalImagePath);
                            if (string.IsNullOrEmpty(_tmpDir))
                            {
                                _logger.Error("Rawdir ist leer.");
                                // These returns end the whole FormatImages call, so the remaining
                                // images and the encryption step are not processed.
                                return;
                            }
                            if (string.IsNullOrEmpty(name))
                            {
                                _logger.Error("rawFile ist leer.");
                                return;
                            }
                            string zwischenVar = System.IO.Path.Combine(_tmpDir, name);

                            if (!_formatImageMethod(zwischenVar, ref testOriginalImagePath, "Original", "JPG"))
                            {
                                _logger.Warn("Surrogat " + testOriginalImagePath + " konnte nicht in Originalgröße bereitgestellt werden.");
                            }
                            else
                            {
                                _logger.Info("Surrogat " + testOriginalImagePath + " wurde in Originalgröße bereitgestellt.");
                            }
                        }
                    }

                    // A failed copy skips the formatting and the cancel check for this image and
                    // moves on to the next one.
                    if (!KopiereBild(pathTempDir, imageFileName, imageFileNameWithoutExtension, originalImagePath))
                    {
                        _logger.Warn("Bild " + originalImagePath + " konnte nicht kopiert werden.");
                        continue;
                    }

                    _logger.InfoFormat("KopiereBild war erfolgreich: in Zielverzeichnis {0} Dateiname {1} ", pathTempDir, imageFileName);

                    if (!PaiExport)
                    {
                        if (!bImageProcessed)
                        {
                            // The copy in the temp folder is overwritten or replaced by the
                            // formatted version. If the delegate reports a new file name through
                            // outName, UpdateImageFormat swaps the tracked path. Only the file
                            // names of the two paths are compared there, so the directory of the
                            // first argument does not matter.
                            if (!_formatImageMethod(originalImagePath, ref outName, Dateigroesse, Dateiformat))
                            {
                                _logger.Warn("Bild " + originalImagePath + " konnte nicht formatiert werden.");
                                continue;
                            }

                            var erg = System.IO.Path.GetDirectoryName(originalImagePath);
                            var fileName = imageFileName;
                            if (!string.IsNullOrEmpty(erg))
                            {
                                fileName = System.IO.Path.Combine(erg, imageFileName);
                            }

                            UpdateImageFormat(fileName, outName);
                        }
                    }

                    // Cancellation is checked once per image, after it is done. Returning here
                    // skips the rest of the images and the encryption step.
                    if (CheckUserCancelation(sender, e))
                    {
                        return;
                    }
                } // foreach

                // Verschlüsseln der zu übertragenden Dateien
                if (Verschluesseln)
                {
                    // Each file is first renamed by appending Encrypter.CryptExtension, then
                    // Encrypter.EncryptFile is called on the renamed file. The new names are
                    // collected in separate lists and FilesForTransfer is rebuilt only after the
                    // loop, because changing it during its own foreach would throw.
                    var tmpOrdner = new System.Collections.Generic.List<string>();
                    var tmpOrdner2 = new System.Collections.Generic.List<string>();

                    foreach (var sFile in FilesForTransfer)
                    {
                        var sFileMps = sFile + com.mivenia.framework.common.Encrypter.CryptExtension;
                        System.IO.File.Move(sFile, sFileMps);
                        tmpOrdner2.Add(sFileMps);
                        tmpOrdner.Add(com.mivenia.framework.common.Encrypter.EncryptFile(sFileMps, MiveniaTransferSettings.Instance.DatenPassPhase));
                    }

                    FilesForTransfer.Clear();
                    //erst die umbenannten Dateien inclusive PAI File
                    foreach (var s in tmpOrdner2)
                    {
                        FilesForTransfer.Add(s);
                    }
                    //dann die Ergebnisse der Verschlüsselung
                    foreach (var ss in tmpOrdner)
                    {
                        FilesForTransfer.Add(ss);
                    }
                }
            }
        }

        /// <summary>
        /// When the delegate wrote the output under a new file name, for example temp\x595.jpg
        /// instead of temp\x595.tif, the old lower-case temp path is replaced by the new one in
        /// FilesForTransfer and _lstFormattedImages. Both paths are built in outName's directory,
        /// and nothing changes when the names are equal or the old path is not listed.
        /// </summary>
        private void UpdateImageFormat(string originalImagePath, string outName)
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(_logger))
            {
                var inFilename = System.IO.Path.GetFileName(originalImagePath);
                if (string.IsNullOrEmpty(inFilename))
                {
                    _logger.Error("originalImagePath enthält keinen Dateinamen");
                    return;
                }
                var outFilename = System.IO.Path.GetFileName(outName);
                if (string.IsNullOrEmpty(outFilename))
                {
                    _logger.Error("outName enthält keinen Dateinamen");
                    return;
                }

                if (inFilename == outFilename)
                {
                    return;    //Dateiname hat sich nicht geändert.
                }

                var erg = System.IO.Path.GetDirectoryName(outName);
                if (string.IsNullOrEmpty(erg))
                {
                    _logger.Error("outName hat kein Verzeichnis");
                    return;
                }
                var inPath = System.IO.Path.Combine(erg, inFilename).ToLower();
                var outPath = System.IO.Path.Combine(erg, outFilename).ToLower();

                if (FilesForTransfer.Contains(inPath))
                {
                    FilesForTransfer.Remove(inPath);
                    FilesForTransfer.Add(outPath);
                }

                if (_lstFormattedImages.Contains(inPath))
                {
                    _lstFormattedImages.Remove(inPath);
                    _lstFormattedImages.Add(outPath);
                }
            }
        }

        /// <summary>
        /// Copies one image, and for PAI export also its thumbnail, raw file and a PAI file, into
        /// verzeichnisFormatted, and records the copies. It returns false only for missing
        /// directory or file names; copy errors throw instead. Copies get normal attributes, which
        /// clears read-only flags taken over from the source.
        /// </summary>
        private bool KopiereBild(string verzeichnisFormatted, string imageFileName, string imageFileNameWithoutExtension, string originalImagePath)
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(_logger))
            {
                var verzeichnis = System.IO.Path.GetDirectoryName(originalImagePath);
                if (string.IsNullOrEmpty(verzeichnis))
                {
                    _logger.Error("Kein Verzeichnis zu " + originalImagePath);
                    return false;
                }

                var rawAvailable = _mapSurrogatToRaw.ContainsKey(originalImagePath);

                //So, copy thumbnail and image
                var thumbPath = System.IO.Path.Combine(verzeichnis, "t" + imageFileNameWithoutExtension);
                var thumbOutPath = System.IO.Path.Combine(verzeichnisFormatted, "t" + imageFileNameWithoutExtension);
                var outName = System.IO.Path.Combine(verzeichnisFormatted, imageFileName);

                // For a raw pair with format "original" (and no PAI export), the raw file is sent
                // instead of its surrogate, under its own file name lower-cased.
                if (rawAvailable && Dateiformat.ToLower() == "original" && !PaiExport)
                {
                    var rawimage = _mapSurrogatToRaw[originalImagePath];
                    var rawFile = System.IO.Path.GetFileName(rawimage);
                    if (string.IsNullOrEmpty(rawFile))
                    {
                        _logger.Error("Kein Verzeichnis zu " + rawimage);
                        return false;
                    }
                    var pa = System.IO.Path.Combine(verzeichnisFormatted, rawFile).ToLower();

                    System.IO.File.Copy(rawimage, pa);
                    System.IO.File.SetAttributes(pa, System.IO.FileAttributes.Normal);
                    _lstFormattedImages.Add(pa);
                    FilesForTransfer.Add(pa);
                }
                else
                {
                    //the image itself
                    var orgExt = System.IO.Path.GetExtension(originalImagePath);
                    var outExt = System.IO.Path.GetExtension(outName);
                    // When GetImageOrigfileName produced a name with another extension, the
                    // original file's extension is put back, for example "photo.png" with a source
                    // "x595.jpg" becomes "photo.jpg" lower-cased.
                    if (orgExt != outExt)
                    {
                        var filnameWOExt = System.IO.Path.GetFileNameWithoutExtension(outName);
                        outName = System.IO.Path.Combine(verzeichnisFormatted, filnameWOExt + orgExt).ToLower();
                    }
                    System.IO.File.Copy(originalImagePath, outName);
                    System.IO.File.SetAttributes(outName, System.IO.FileAttributes.Normal);
                    _lstFormattedImages.Add(outName);
                    FilesForTransfer.Add(outName);

                }

                // PAI export adds the thumbnail, the paired raw file if one exists, and the file
                // written by Core.WritePaiFile to the transfer, in that order after the image
                // itself.
                if (PaiExport)
                {
                    //the thumb itself
                    System.IO.File.Copy(thumbPath, thumbOutPath);
                    System.IO.File.SetAttributes(thumbOutPath, System.IO.FileAttributes.Normal);
                    FilesForTransfer.Add(thumbOutPath);

                    if (rawAvailable)
                    {
                        //Mappe orignalbild auf rawImage
                        var rawimage = _mapSurrogatToRaw[originalImagePath];
                        var rawFile = System.IO.Path.GetFileName(rawimage);
                        if (string.IsNullOrEmpty(rawFile))
                        {
                            _logger.Error("Kein Verzeichnis zu " + rawimage);
                            return false;
                        }
                        var outputFile = System.IO.Path.Combine(verzeichnisFormatted, rawFile);

                        System.IO.File.Copy(rawimage, outputFile);
                        System.IO.File.SetAttributes(outputFile, System.IO.FileAttributes.Normal);
                        FilesForTransfer.Add(outputFile);
                    }

                    //the pai file itself
                    var archivFile = com.mivenia.core.Core.WritePaiFile(imageFileName, verzeichnisFormatted);
                    FilesForTransfer.Add(archivFile);
                }

                return true;
            }
        }


        /// <summary>
        /// Exact, case-sensitive lookup by the full raw path; it returns an empty string when no
        /// pair exists.
        /// </summary>
        public string GetSurrogat(string imagePath)
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(_logger))
            {
                return _mapRawToSurrogat.ContainsKey(imagePath) ? _mapRawToSurrogat[imagePath] : string.Empty;
            }
        }

        /// <summary>
        /// It tries the exact path first. Otherwise the file names of all surrogate keys are
        /// compared ignoring case, and the raw file of the first match in dictionary order is
        /// returned, so two surrogates with equal names in different folders can resolve to either
        /// one.
        /// </summary>
        public string GetRawImage(string normalImagePath)
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(_logger))
            {
                // Das "originale" Bild, welches überspielt wird.
                // Damit das "raw-file" gezogen werden kann, ist der Pfad vom originalen Bild und der Pfad vom raw-file zwingend!
                // Unterschiede in GROß- und Kleinschreibung beachten, wenn die Pfade nicht direkt auffindbar sind.
                if (_mapSurrogatToRaw.ContainsKey(normalImagePath))
                {
                    return _mapSurrogatToRaw[normalImagePath];
                }

                var filename = System.IO.Path.GetFileName(normalImagePath);
                if (string.IsNullOrEmpty(filename))
                {
                    _logger.Warn("Dateiname zu Pfad ist leer: " + normalImagePath);
                    return string.Empty;
                }


                foreach (var fn in _mapSurrogatToRaw.Keys)
                {
                    if (filename.Equals(System.IO.Path.GetFileName(fn), System.StringComparison.OrdinalIgnoreCase))
                    {
                        return _mapSurrogatToRaw[fn];
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Exact, case-sensitive check against the raw files found by the last scan; null or empty
        /// input returns false.
        /// </summary>
        public bool IsRawImage(string imagePath)
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(_logger))
            {
                return (!string.IsNullOrEmpty(imagePath) && _lstRawImagesForTransfer.Contains(imagePath));
            }
        }


        /// <summary>
        /// Looks up only the file name, for example "tx595", so any folder in the argument is
        /// ignored. Thumbnails without a matching standard image give an empty string.
        /// </summary>
        public string GetOriginalImageForThumbnail(string thumb)
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(_logger))
            {
                if (string.IsNullOrEmpty(thumb))
                {
                    return string.Empty;
                }
                var filename = System.IO.Path.GetFileName(thumb);
                if (string.IsNullOrEmpty(filename))
                {
                    return string.Empty;
                }
                if (_mapThumbToOriginal.ContainsKey(filename))
                {
                    return _mapThumbToOriginal[filename];
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Calls Core.MarkierungenEntfernen once, then Core.Bildmarkieren with true for each
        /// standard image still in the list, in that order. Images removed through
        /// RemoveAtCurrentPosition are therefore not marked again.
        /// </summary>
        public void MarkItems()
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(_logger))
            {
                com.mivenia.core.Core.MarkierungenEntfernen();
                foreach (var standardImage in _lstStandardImagesForTransfer)
                {
                    com.mivenia.core.Core.Bildmarkieren(standardImage, true);
                }
            }
        }

        /// <summary>
        /// imagePath Groß- und Kleinschreibung oder nicht beachten, egal!
        /// </summary>
        /// <param name="imagePath"></param>
        /// <returns></returns>
        public string GetOriginalImage(string imagePath)
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(_logger))
            {
                // Compares names without extension, ignoring case, so "X595.PNG" finds "x595.jpg".
                // The first standard image in directory order wins.
                var name = System.IO.Path.GetFileNameWithoutExtension(imagePath);
                if (string.IsNullOrEmpty(name))
                {
                    _logger.Warn("Unerwartet leerer Dateiname zu: " + imagePath);
                    return string.Empty;
                }
                foreach (var stdimage in _lstStandardImagesForTransfer)
                {
                    var cmp = System.IO.Path.GetFileNameWithoutExtension(stdimage);
                    if (name.Equals(cmp, System.StringComparison.OrdinalIgnoreCase))
                    {
                        return stdimage;
                    }
                }
                return string.Empty;
            }
        }

        #endregion
    }
}

/*
 * Splits the files queued in ImageList into e-mail portions whose attachments stay under a size
 * limit. Split walks FilesForTransfer and asks MethodGetImageProerties for each file's metadata.
 * It hands the file to the current EmailProperties, and when AddAttachment refuses, it ends that
 * body and starts a fresh portion. Each portion collects per-file metadata text in its Message,
 * and subjects are numbered afterward when there is more than one portion. ImageList,
 * MethodGetImageProerties and the size settings must be set before Split runs. Portions reads the
 * result and fails when enumerated before any Split call.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.telvoBex.settingpanel.admin.tools.transfer.@interface;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.transfer.tools
{
    /// <summary>
    ///     Zerlegt eine Liste von Dateipfaden in 1..n Listen, so dass die Dateien in den Listen
    ///     in sich in E-Mails mit Anhang verschickt werden können. Der Anhang hat maximal die Größe MaxSizeAttachment
    /// </summary>
    public class EmailPartitioner
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(EmailPartitioner));

        /// <summary>
        ///     Pfade zum erstellen von temporären Dateien
        /// </summary>
        public TransferImageList ImageList { get; set; }

        /// <summary>
        /// Fills the passed list with metadata for the file at the given path. Split clears and
        /// reuses one list for every file, so its contents are valid only until the next file.
        /// </summary>
        public GetImageProperties MethodGetImageProerties { get; set; }

        public delegate void ProgressPercentageEvent(int percent, string message);

        public delegate void GetImageProperties(string path, List<IImageProperty> lstProperties);

        private ProgressPercentageEvent _progressChanged;

        /// <summary>
        /// Adding first removes the same handler, so subscribing one handler twice still yields one
        /// call per progress report.
        /// </summary>
        public event ProgressPercentageEvent ProgressChanged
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
        ///     Eigenschaften einer E-Mail
        /// </summary>
        public class EmailProperties
        {
            /// <summary>
            /// Static and incremented by every constructor across all partitioners, never reset.
            /// Zip names Bilder_N.zip take its value when the compressor is created, so numbers
            /// keep rising over repeated Split calls.
            /// </summary>
            private static int _instanceCounter;

            /// <summary>
            ///     bestehende Anhänge in Bytes
            /// </summary>
            private long _sizeBytes;

            private readonly long _maxSizeAttachment;
            private readonly int _maxCountImagesInAttachment;
            private readonly bool _zipAttachment;

            private readonly string _attachmentpath;
            private Compressor _compressor;

            /// <summary>
            /// In unzipped mode this holds the file paths themselves; in zip mode it holds the
            /// archive path, added once the archive is closed.
            /// </summary>
            public List<string> Attachments { get; } = new List<string>();

            /// <summary>
            ///     Anzahl der Anhänge in einer Mail
            /// </summary>
            public int CountAttachments { get; set; }

            public EmailProperties(long maxSizeAttachment, int maxCountImagesInAttachment, bool zipAttachment, string attachmentPath)
            {
                _instanceCounter++;
                _attachmentpath = attachmentPath;
                _maxSizeAttachment = maxSizeAttachment;
                _maxCountImagesInAttachment = maxCountImagesInAttachment;
                _zipAttachment = zipAttachment;
            }

            /// <summary>
            /// Finishes the last archive of a portion. Split calls this once after its loop, while
            /// earlier portions are closed inside AddAttachment when it refuses a file. Without
            /// zip, or with no archive ever created, nothing happens.
            /// </summary>
            public void CloseAttachment()
            {
                if (_compressor != null)
                {
                    _compressor.Close();
                    Attachments.Add(_compressor.DestinationPath);
                }
            }


            /// <summary>
            ///     Fügt einen Anhang hinzu
            /// </summary>
            /// <param name="attachment">Pfad zum Anhang</param>
            /// <returns>false, wenn der größtmögliche Anhang bereits erreicht ist</returns>
            public bool AddAttachment(string attachment)
            {
                // FileInfo.Length throws FileNotFoundException when the file does not exist, so a
                // missing file stops Split.
                var info = new FileInfo(attachment);
                // Created on the first add, so a portion that is never offered a file creates no
                // archive.
                if (_compressor == null && _zipAttachment)
                {
                    _compressor = new Compressor(Path.Combine(_attachmentpath, "Bilder_" + _instanceCounter + ".zip"));
                }

                if (_zipAttachment)
                {
                    // The zip limit counts decimal megabytes, so 10 gives 10,000,000 bytes. The
                    // test is strict: a file that would make the total exactly equal to the limit
                    // is refused. The image-count limit is not applied in this mode.
                    if (_compressor.Size + info.Length < _maxSizeAttachment * 1000000L)
                    {
                        CountAttachments++;
                        _compressor.AddFile(attachment);
                        return true;
                    }
                    // The refused file closes an archive that already has content, so the old
                    // portion is complete before Split opens the next.
                    if (CountAttachments > 0)
                    {
                        _compressor.Close();
                        Attachments.Add(_compressor.DestinationPath);
                    }
                }
                else
                {
                    // The plain limit is counted in binary megabytes (10 gives 10,485,760 bytes),
                    // and at most MaxCountImagesInAttachment files fit.
                    if (_sizeBytes + info.Length < _maxSizeAttachment * 1024L * 1024L && (CountAttachments + 1) <= _maxCountImagesInAttachment)
                    {
                        CountAttachments++;
                        _sizeBytes += info.Length;
                        Attachments.Add(attachment);
                        return true;
                    }
                }
                // Split answers false by starting a new portion. A false on a fresh portion means
                // the file alone exceeds the limit, or the count limit is below 1.
                return false;
            }

            public string Subject { get; set; }

            public string Message { get; set; }

            public override string ToString()
            {
                return CountAttachments + " Attachments, " + _sizeBytes + " Bytes";
            }
        }

        private void OnProgressChanged(int percentage, string message)
        {
            if (_progressChanged != null)
            {
                _progressChanged(percentage, message);
            }
        }

        private List<EmailProperties> _lstParts;

        /// <summary>
        /// Only a BackgroundWorker sender can cancel. Setting e.Cancel lets the worker's completion
        /// handler see the run as cancelled; any other sender never cancels.
        /// </summary>
        private static bool CheckUserCancelation(object sender, CancelEventArgs e)
        {
            var tracker = sender as BackgroundWorker;
            if (tracker != null)
            {
                if (tracker.CancellationPending)
                {
                    e.Cancel = true;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        ///     Zerlegt die Dateien so, dass die Anhänge jeder E-Mail höchstens MaxSizeAttachment groß sind
        /// </summary>
        /// <returns>false, wenn ein Bild nicht verschickt werden kann oder abgebrochen wurde</returns>
        public bool Split(object sender, DoWorkEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var retValue = true;
                // A new list on each call, so Portions shows only the latest run.
                _lstParts = new List<EmailProperties>();

                // The first portion exists before the loop, so an empty file list still yields one
                // mail with opening and ending text, and CountMailsSplitted becomes 1.
                var actueller_teil = new EmailProperties(MaxSizeAttachment, MaxCountImagesInAttachment, ZipAttachment, ImageList.ImagesFormattedPath);
                _lstParts.Add(actueller_teil);
                actueller_teil.Message = BuildMessageAnfang();

                var lstMetaData = new List<IImageProperty>();
                var countinstances = 0;
                // Schleife über alle Bilder, die verschickt werden sollen

                foreach (var file in ImageList.FilesForTransfer)
                {
                    var fileName = Path.GetFileName(file);
                    lstMetaData.Clear();

                    MethodGetImageProerties(file, lstMetaData);
                    var text = BuildMessage(fileName, lstMetaData);
                    // The metadata text is added to the body of the e-mail that receives the
                    // file, once the attachment has been placed.

                    if (!actueller_teil.AddAttachment(file))
                    {
                        actueller_teil.Message += BuildMessageEnde();
                        actueller_teil = new EmailProperties(MaxSizeAttachment, MaxCountImagesInAttachment, ZipAttachment, ImageList.ImagesFormattedPath);

                        _lstParts.Add(actueller_teil);
                        // If even a fresh portion refuses the file, it is logged and left out,
                        // Split's result becomes false, and the loop carries on with the next
                        // file.
                        if (!actueller_teil.AddAttachment(file))
                        {
                            Logger.Warn("Bild " + file + " konnte nicht verschickt werden, da die Datei zu groß ist.");
                            retValue = false;
                        }
                    }
                    actueller_teil.Message += text;

                    countinstances++;

                    // Float arithmetic avoids integer truncation to 0, so 3 of 12 files gives
                    // 3/12*100 = 25.
                    var percentage = (int) ((float) countinstances/(float) ImageList.CountFilesForTransfer*100f);
                    OnProgressChanged(percentage, "verarbeite Bild " + fileName);
                    // Checked after each file, so the current file is always processed. On cancel,
                    // Split returns false before adding the closing text, closing the last archive
                    // or numbering subjects.
                    if (CheckUserCancelation(sender, e))
                        return false;
                }


                actueller_teil.Message += BuildMessageEnde();
                actueller_teil.CloseAttachment();
                CountMailsSplitted = _lstParts.Count;
                var i = 1;
                // Three portions get "(1 / 3)", "(2 / 3)" and "(3 / 3)", while a single portion
                // keeps a null Subject.
                if (_lstParts.Count > 1)
                {
                    foreach (var emailProperties in _lstParts)
                    {
                        emailProperties.Subject = "(" + i + " / " + CountMailsSplitted + ")";
                        i++;
                    }
                }

                return retValue;
            }
        }


        /// <summary>
        /// The greeting comes from the MiveniaTransferSettings singleton at call time, so a changed
        /// setting affects the next Split.
        /// </summary>
        private static string BuildMessageAnfang()
        {
            var result = new StringBuilder();
            result.AppendLine(MiveniaTransferSettings.Instance.EmailAnrede);
            result.AppendLine("");
            result.AppendLine("anbei Details zu den angehängten Bildern: ");
            return result.ToString();
        }

        private static string BuildMessageEnde()
        {
            var result = new StringBuilder();
            result.AppendLine("");
            result.AppendLine(MiveniaTransferSettings.Instance.EmailGrussFloskel);
            result.AppendLine(MiveniaTransferSettings.Instance.EmailAbsender);
            return result.ToString();
        }


        /// <summary>
        /// Each property becomes one line such as "Exif - Blende : 2.8 ", under a heading naming
        /// the file; an empty list leaves only the heading.
        /// </summary>
        private static string BuildMessage(string fileName, IEnumerable<IImageProperty> lst)
        {
            var result = new StringBuilder();
            result.AppendLine("");
            result.AppendLine("Informationen zu " + fileName + ":");

            foreach (var md in lst)
            {
                result.Append(md.Section + " - " + md.Name + " : " + md.Content + " ");
                result.AppendLine("");
            }
            result.AppendLine("");
            return result.ToString();
        }


        /// <summary>
        /// A lazy iterator over the parts of the latest Split; enumerating it before Split has run
        /// fails because the list is still null.
        /// </summary>
        public IEnumerable<EmailProperties> Portions
        {
            get
            {
                foreach (var properties in _lstParts)
                    yield return properties;
            }
        }

        /// <summary>
        /// Megabytes: decimal (10^6 bytes) when zipping, binary (2^20 bytes) otherwise.
        /// </summary>
        public long MaxSizeAttachment { get; set; }
        public int MaxCountImagesInAttachment { get; set; }
        public bool ZipAttachment { get; set; }
        public bool DetailsAnzeigen { get; set; }
        /// <summary>
        /// Written by Split as the number of portions produced.
        /// </summary>
        public int CountMailsSplitted { get; set; }
        public bool UseEncryption { get; set; }
    }
}

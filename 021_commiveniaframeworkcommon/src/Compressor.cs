/*
 * Writes and reads zip archives through SharpZipLib, and round-trips strings through GZip plus
 * Base64. An instance builds one archive step by step: the first AddFile creates the destination
 * file, and later calls add entries to the same open ZipOutputStream. Close or Dispose must then
 * finish that stream before the archive is complete. The static methods open and close their own
 * streams. The multi-file compress and extract methods check a BackgroundWorker for cancellation
 * between entries and raise the static per-file events. Entries are stored by bare file name, so
 * folder structure is flattened in both directions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Text;
using com.mivenia.framework.common.logging;
using ICSharpCode.SharpZipLib.Zip;

namespace com.mivenia.framework.common
{
    public class Compressor : IDisposable
    {
        /// <summary>
        /// Counts the AddFile calls so far; zero means _outputStream has not been created yet,
        /// which both AddFile and Size rely on.
        /// </summary>
        int _countFiles;
        /// <summary>
        /// The archive stream shared by all AddFile calls of this instance; it stays null until the
        /// first file is added.
        /// </summary>
        ZipOutputStream _outputStream;
        static readonly ILog Logger = LogManager.GetLogger(typeof (Compressor));

        //Event when compression of a file is completed.
        public static event CompressionFileCompressedEvent CompressionFileCompressed;
        /// <summary>
        /// The delegate is copied to a local before the null check, so a handler removed on another
        /// thread in between cannot make the call fail. Because the events are static, subscribers
        /// are notified for every call in the process.
        /// </summary>
        static void OnCompressionFileCompressed(string filename)
        {
            var handler = CompressionFileCompressed;
            if (handler != null)
                handler(filename);
        }

        //Event when decompression of a file is completed.
        public static event CompressionFileDeCompressedEvent CompressionFileDeCompressed;
        static void OnCompressionFileDeCompressed(string filename)
        {
            var handler = CompressionFileDeCompressed;
            if (handler != null)
                handler(filename);
        }

        /// <summary>
        /// Reports cancellation only when sender is a BackgroundWorker whose CancellationPending is
        /// set; it then sets e.Cancel so the worker's completion reports the run as cancelled. A
        /// null or non-worker sender never cancels, which is how the overloads without a worker opt
        /// out.
        /// </summary>
        static bool CheckUserCancelation(object sender, CancelEventArgs e)
        {
            if (sender == null || e == null)
                return false;
            var backgroundWorker = sender as BackgroundWorker;
            if (backgroundWorker == null)
                return false;
            if (!backgroundWorker.CancellationPending)
                return false;
            e.Cancel = true;
            return true;
        }

        /// <summary>
        /// Only stores the path; nothing is opened or checked until the first AddFile.
        /// </summary>
        public Compressor(string destinationPath)
        {
            DestinationPath = destinationPath;
            _countFiles = 0;
        }

        //Finishes to compress and closes the destination file.
        public void Close()
        {
            // Calling Close before any AddFile does nothing.
            if (_outputStream == null)
                return;
            //First flush the content and then close the FileStreams in inverse order.
            _outputStream.Finish();
            _outputStream.Close();
        }

        /// <summary>
        /// Adds one file as a new entry and returns the length the zip stream reports afterwards,
        /// so repeated calls show the archive growing.
        /// </summary>
        public long AddFile(string filename)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The destination must lie in an existing directory and end in ".zip" in any
                // letter case; for example "C:\out\Data.ZIP" passes because of ToLower.
                Assert.AssertNotNull(Path.GetDirectoryName(DestinationPath), "_destinationPath");
                Assert.AssertTrue(Directory.Exists(Path.GetDirectoryName(DestinationPath)),
                                  "Directory of _destinationPath does not exist.");
                Assert.AssertNotNull(Path.GetExtension(DestinationPath), "Path.GetExtension(destinationPath)");
                Assert.AssertTrue(Path.GetExtension(DestinationPath).ToLower().Equals(".zip"),
                                  "Destinationfile needs zip Extension.");

                Logger.Info("Compressing " + filename + "  to archive: '" + DestinationPath + "'");

                //Create file writer only for first file!
                if (_countFiles == 0)
                {
                    // An existing archive is deleted rather than appended to, so each new
                    // Compressor on the same path starts from an empty file.
                    if (File.Exists(DestinationPath))
                    {
                        Logger.Info("Destinationpath exists, deleting...");
                        File.Delete(DestinationPath);
                    }

                    _outputStream = new ZipOutputStream(File.Create(DestinationPath));
                    // Level 9 selects the strongest deflate compression.
                    _outputStream.SetLevel(9);
                }
                // The count rises before the source file is checked below, so if that check
                // throws, the created stream stays open and later calls skip the creation step.
                _countFiles++;
                byte[] buffer = new byte[4096];
                Assert.AssertFileExists(filename);
                // The entry takes only the file name, so two sources with the same name from
                // different folders give two entries with the same name.
                var entry = new ZipEntry(Path.GetFileName(filename)) { DateTime = DateTime.Now };
                _outputStream.PutNextEntry(entry);

                using (FileStream fs = File.OpenRead(filename))
                {
                    int sourceBytes;
                    do
                    {
                        // The last Read returns 0, and writing zero bytes changes nothing, which
                        // is why the loop writes first and tests afterwards.
                        sourceBytes = fs.Read(buffer, 0, buffer.Length);
                        _outputStream.Write(buffer, 0, sourceBytes);
                    } while (sourceBytes > 0);
                }

                return _outputStream.Length;
            }
        }

        //Returns the actual stream's size
        public long Size
        {
            // The guard avoids touching the stream before it exists; before the first AddFile the
            // size is 0.
            get { return _countFiles == 0 ? 0 : _outputStream.Length; }
        }

        public string DestinationPath { get; private set; }

        /// <summary>
        /// Dispose only calls Close, so a using block around an instance finishes the archive.
        /// </summary>
        public void Dispose()
        {
            Close();
        }

        /// <summary>
        /// Reverses CompressString: after Base64 decoding, the first 4 bytes hold the original
        /// UTF-8 byte count and the rest is the gzip data.
        /// </summary>
        public static string DecompressString(string compressedText)
        {
            using (LogManager.GetTracer(Logger))
            {
                byte[] gZipBuffer = Convert.FromBase64String(compressedText);
                using (var memoryStream = new MemoryStream())
                {
                    // For a string compressed from "hello", this prefix holds 5, so the result
                    // buffer is 5 bytes long.
                    int dataLength = BitConverter.ToInt32(gZipBuffer, 0);
                    memoryStream.Write(gZipBuffer, 4, gZipBuffer.Length - 4);

                    var buffer = new byte[dataLength];

                    // Writing left Position at the end, so it must be rewound or the GZipStream
                    // would find nothing to read.
                    memoryStream.Position = 0;
                    using (var gzMemoryStream = new GZipStream(memoryStream, CompressionMode.Decompress))
                    {
                        // Reads repeat until the buffer sized by the stored length is full; the
                        // length prefix decides how many bytes become text.
                        int offset = 0;
                        int read;
                        while (offset < buffer.Length &&
                               (read = gzMemoryStream.Read(buffer, offset, buffer.Length - offset)) > 0)
                            offset += read;
                    }

                    // If the gzip data yields fewer bytes than the prefix states, the unfilled
                    // bytes stay zero and decode as NUL characters.
                    return Encoding.UTF8.GetString(buffer);
                }
            }
        }

        /// <summary>
        /// Extracts every file entry of the archive straight into destinationPath and returns the
        /// full paths written, in archive order.
        /// </summary>
        public static string[] DecompressFile(string compressedFile, string destinationPath, bool deleteOriginal, object backgroundWorker, DoWorkEventArgs doWorkEventArgs)
        {
            using (LogManager.GetTracer(Logger))
            {
                Assert.AssertTrue(Directory.Exists(destinationPath), "Directory.Exists(destinationPath)");
                Assert.AssertFileExists(compressedFile);
                Logger.Info("Uncompressing archive-file: '" + compressedFile + "' to directory: '" + destinationPath + "'");

                var decompressedFiles = new List<string>();
                using (var s = new ZipInputStream(File.OpenRead(compressedFile)))
                {
                    ZipEntry theEntry;
                    // GetNextEntry moves the stream to that entry's data, so s.Read below returns
                    // only this entry's bytes and then 0.
                    while ((theEntry = s.GetNextEntry()) != null)
                    {
                        // Cancellation is checked before each entry, so files already extracted
                        // stay on disk and only their names are returned.
                        if (CheckUserCancelation(backgroundWorker, doWorkEventArgs))
                            break;

                        // Directory entries end in a slash and give an empty name here, so they
                        // are skipped; files from nested folders land directly in destinationPath.
                        string fileName = Path.GetFileName(theEntry.Name);

                        // create file
                        if (fileName != String.Empty)
                        {
                            // The path is joined with a backslash rather than Path.Combine.
                            string fullFileName = destinationPath + @"\" + fileName;

                            // File.Create replaces an existing file; entries with the same name
                            // from different folders therefore overwrite each other and appear
                            // twice in the returned list.
                            FileStream streamWriter = File.Create(fullFileName);
                            decompressedFiles.Add(fullFileName);

                            Logger.Info("Extracting '" + fileName + "' from archive.");

                            using (streamWriter)
                            {
                                var data = new byte[2048];
                                while (true)
                                {
                                    int size = s.Read(data, 0, data.Length);
                                    if (size > 0)
                                    {
                                        streamWriter.Write(data, 0, size);
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            }
                            // The event gets the bare entry name, not the full path it was written
                            // to.
                            OnCompressionFileDeCompressed(fileName);
                        }
                    }
                }

                return decompressedFiles.ToArray();
            }
        }

        /// <summary>
        /// Concatenates the data of all file entries into one MemoryStream with no separators
        /// between them; the caller owns the returned stream and must dispose it.
        /// </summary>
        public static Stream DecompressFile(string compressedFile)
        {
            using (LogManager.GetTracer(Logger))
            {
                Stream output = new MemoryStream();
                Assert.AssertFileExists(compressedFile);
                Logger.Info("Uncompressing archive-file: '" + compressedFile + "' to stream '");

                using (var s = new ZipInputStream(File.OpenRead(compressedFile)))
                {
                    ZipEntry theEntry;
                    while ((theEntry = s.GetNextEntry()) != null)
                    {
                        string fileName = Path.GetFileName(theEntry.Name);

                        if (fileName != String.Empty)
                        {
                            var data = new byte[2048];
                            while (true)
                            {
                                int size = s.Read(data, 0, data.Length);
                                if (size > 0)
                                {
                                    output.Write(data, 0, size);
                                }
                                else
                                {
                                    break;
                                }
                            }

                        }
                    }
                }
                output.Flush();
                // Rewound so the caller reads from the first byte.
                output.Position = 0;
                return output;
            }
        }

        /// <summary>
        /// Extracts without cancellation support.
        /// </summary>
        public static string[] DecompressFile(string compressedFile, string destinationPath)
        {
            return DecompressFile(compressedFile, destinationPath, false, null, null);
        }

        public static string[] DecompressFile(string compressedFile, string destinationPath, bool deleteOriginal)
        {
            return DecompressFile(compressedFile, destinationPath, deleteOriginal, null, null);
        }

        /// <summary>
        /// For "hello" the result is the Base64 text of a 4-byte length prefix holding 5, followed
        /// by the gzip bytes, which DecompressString reads back.
        /// </summary>
        public static string CompressString(string text)
        {
            using (LogManager.GetTracer(Logger))
            {
                var buffer = Encoding.UTF8.GetBytes(text);
                var ms = new MemoryStream();
                // leaveOpen keeps ms usable after the GZipStream is disposed. Disposing it writes
                // the remaining compressed data and the gzip footer, so ms is only read after this
                // block.
                using (GZipStream zip = new GZipStream(ms, CompressionMode.Compress, true))
                {
                    zip.Write(buffer, 0, buffer.Length);
                }

                ms.Position = 0;

                var compressed = new byte[ms.Length];
                ms.Read(compressed, 0, compressed.Length);

                var gzBuffer = new byte[compressed.Length + 4];
                Buffer.BlockCopy(compressed, 0, gzBuffer, 4, compressed.Length);
                // The prefix uses BitConverter's platform byte order, the same order
                // DecompressString reads it with.
                Buffer.BlockCopy(BitConverter.GetBytes(buffer.Length), 0, gzBuffer, 0, 4);
                return Convert.ToBase64String(gzBuffer);
            }
        }

        /// <summary>
        /// Replaces the file in place with a zip holding one entry of its bytes under the same file
        /// name; the file's extension is left unchanged. The whole file is read into memory at
        /// once.
        /// </summary>
        public static void CompressFile(string fileName)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The archive is built in a temp file first, so the original is only deleted after
                // the archive has been fully written.
                string tempFileName = Path.GetTempFileName();
                using (var outputStream = new ZipOutputStream(File.Create(tempFileName)))
                {
                    outputStream.SetLevel(9);
                    var entry = new ZipEntry(Path.GetFileName(fileName)) { DateTime = DateTime.Now };
                    outputStream.PutNextEntry(entry);

                    var content = File.ReadAllBytes(fileName);
                    outputStream.Write(content, 0, content.Length);
                    outputStream.Finish();
                    outputStream.Close();
                }

                File.Delete(fileName);
                File.Move(tempFileName, fileName);
            }
        }

        /// <summary>
        /// Writes all given files into one new archive. It returns false only when cancelled, and
        /// can delete the originals once the archive is closed.
        /// </summary>
        public static bool CompressFiles(string[] filenames, string destinationPath, bool bOverwrite, bool bDeleteOriginals, object backgroundWorker, DoWorkEventArgs doWorkEventArgs)
        {
            using (LogManager.GetTracer(Logger))
            {
                Assert.AssertNotNull(Path.GetDirectoryName(destinationPath), "Path.GetDirectoryName(destinationPath)");
                Assert.AssertTrue(Directory.Exists(Path.GetDirectoryName(destinationPath)),
                                  "Directory of destinationpath does not exist.");
                // An empty list is rejected before anything is created or deleted.
                Assert.AssertTrue(filenames.Length > 0, "lstFiles.Length > 0");
                Assert.AssertNotNull(Path.GetExtension(destinationPath), "Path.GetExtension(destinationPath)");
                Assert.AssertTrue(Path.GetExtension(destinationPath).ToLower().Equals(".zip"),
                                  "Destinationfile needs zip Extension.");

                Logger.Info("Compressing " + filenames.Length + " files to archive: '" + destinationPath + "'");

                // An existing destination needs bOverwrite; otherwise AssertTrue throws before
                // anything is deleted.
                if (File.Exists(destinationPath))
                {
                    Assert.AssertTrue(bOverwrite, "Destinationfile exists but overwrite is not set!");
                    Logger.Info("Destinationpath exists, deleting...");
                    File.Delete(destinationPath);
                }

                using (var outputStream = new ZipOutputStream(File.Create(destinationPath)))
                {
                    outputStream.SetLevel(9);
                    var buffer = new byte[4096];
                    foreach (string filename in filenames)
                    {
                        // On cancellation the method returns false at once, and the originals are
                        // never deleted.
                        if (CheckUserCancelation(backgroundWorker, doWorkEventArgs))
                            return false;

                        // A missing source throws partway through, after the entries before it
                        // have been written.
                        Assert.AssertFileExists(filename);
                        var entry = new ZipEntry(Path.GetFileName(filename)) { DateTime = DateTime.Now };
                        outputStream.PutNextEntry(entry);

                        using (FileStream fs = File.OpenRead(filename))
                        {
                            int sourceBytes;
                            do
                            {
                                sourceBytes = fs.Read(buffer, 0, buffer.Length);
                                outputStream.Write(buffer, 0, sourceBytes);
                            } while (sourceBytes > 0);
                        }
                        OnCompressionFileCompressed(filename);
                    }
                    outputStream.Finish();
                    outputStream.Close();
                }
                // Deletion happens only after the archive has been finished and closed.
                if (!bDeleteOriginals)
                    return true;
                Logger.Info("Deleting original files...");
                foreach (string filename in filenames)
                {
                    // A source that vanished since it was compressed throws here and leaves any
                    // later originals in place.
                    Assert.AssertFileExists(filename);
                    Logger.Debug("Deleting file: '" + filename + "'.");
                    File.Delete(filename);
                }
                return true;
            }
        }

        public static bool CompressFiles(List<string> filenames, string destinationPath, bool bOverwrite, bool bDeleteOriginals, object backgroundWorker, DoWorkEventArgs doWorkEventArgs)
        {
            return CompressFiles(filenames.ToArray(), destinationPath, bOverwrite, bDeleteOriginals, backgroundWorker, doWorkEventArgs);
        }

        public static bool CompressFiles(string[] filenames, string destinationPath, bool bOverwrite, bool bDeleteOriginals)
        {
            return CompressFiles(filenames, destinationPath, bOverwrite, bDeleteOriginals, null, null);
        }

        public static bool CompressFiles(List<string> filenames, string destinationPath, bool bOverwrite, bool bDeleteOriginals)
        {
            return CompressFiles(filenames.ToArray(), destinationPath, bOverwrite, bDeleteOriginals, null, null);
        }

        /// <summary>
        /// The shortest overloads overwrite an existing archive and keep the originals.
        /// </summary>
        public static bool CompressFiles(string[] filenames, string destinationPath)
        {
            return CompressFiles(filenames, destinationPath, true, false, null, null);
        }

        public static bool CompressFiles(List<string> filenames, string destinationPath)
        {
            return CompressFiles(filenames.ToArray(), destinationPath, true, false, null, null);
        }

        /// <summary>
        /// Creates or overwrites a zip holding a single entry named "diagnose.log". The content
        /// text is written in Encoding.Default, and the additional file's bytes, when given, are
        /// appended to that same entry rather than to a separate one.
        /// </summary>
        public static void CompressContentToFile(string content, string additionalFile, string destinationFileName)
        {
            using (var outputStream = new ZipOutputStream(File.Create(destinationFileName)))
            {
                byte[] buffer = new byte[4096];
                outputStream.SetLevel(9);
                var entry = new ZipEntry("diagnose.log") { DateTime = DateTime.Now };
                outputStream.PutNextEntry(entry);

                //Write content
                var contentBytes = Encoding.Default.GetBytes(content);
                outputStream.Write(contentBytes, 0, contentBytes.Length);

                //max. 5 mb of the additional file.
                if (string.IsNullOrEmpty(additionalFile))
                    return;
                // A missing additional file is skipped silently, leaving only the content in the
                // entry.
                if (!File.Exists(additionalFile))
                    return;

                var fi = new FileInfo(additionalFile);
                // Integer division sets the real cut-off: a 5,999,999-byte file gives 5 and is
                // copied whole, while a 6,000,000-byte file gives 6 and takes the other branch.
                if (fi.Length/1000000 <= 5)
                {
                    using (FileStream fs = File.OpenRead(additionalFile))
                    {
                        int sourceBytes;
                        do
                        {
                            sourceBytes = fs.Read(buffer, 0, buffer.Length);
                            outputStream.Write(buffer, 0, sourceBytes);
                        } while (sourceBytes > 0);
                    }
                }
                else
                {
                    using (FileStream fs = File.OpenRead(additionalFile))
                    {
                        // Only the last 3,000,000 bytes are included; a 10,000,000-byte file
                        // contributes the bytes from offset 7,000,000 on. This branch only runs
                        // for files of at least 6,000,000 bytes, so the seek stays inside the
                        // file.
                        fs.Seek(-3000000, SeekOrigin.End);
                        int sourceBytes;
                        do
                        {
                            sourceBytes = fs.Read(buffer, 0, buffer.Length);
                            outputStream.Write(buffer, 0, sourceBytes);
                        } while (sourceBytes > 0);
                    }
                }
            }
        }
    }
}

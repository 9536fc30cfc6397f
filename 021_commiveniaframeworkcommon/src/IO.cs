/*
 * Static file-system helpers that resolve and create folders under the user's documents folder,
 * build collision-free file names, and probe, move, delete and write files while tolerating locks.
 * Many methods catch exceptions, log them and hand back a fallback value such as false, -1 or the
 * unchanged source path. Lock detection runs from IsFileLocked into CanReadFile, which
 * WaitForAccessToExistingFile polls, and SafeDeleteFile builds on that wait. The class keeps no
 * mutable state; only the static logger is shared.
 */
#region Using Directives

using System;
using System.IO;
using System.Reflection;
using com.mivenia.framework.common.logging;

#endregion

namespace com.mivenia.framework.common {
    /// <summary>
    ///     io classe
    /// </summary>
    public class Io {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Io));

        /// <summary>
        /// Win32 error codes compared against the low 16 bits of an exception's HRESULT in
        /// IsFileLocked.
        /// </summary>
        private const int ErrorSharingViolation = 32;
        private const int ErrorLockViolation = 33;

        private static string GetDocumentsPath() {
            using (LogManager.GetTracer(Logger))
                return GetDocumentsPath(string.Empty, string.Empty);
        }

        private static string GetDocumentsPath(string topFolder) {
            using (LogManager.GetTracer(Logger))
                return GetDocumentsPath(topFolder, string.Empty);
        }
        
        /// <summary>
        /// Starts from the user's Personal (documents) folder and creates each requested level on
        /// demand. An empty topFolder returns the documents root without creating anything, and
        /// subFolder is ignored in that case. An empty subFolder returns the top folder.
        /// </summary>
        private static string GetDocumentsPath(string topFolder, string subFolder) {
            using (LogManager.GetTracer(Logger)) {
                var logPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                if (string.IsNullOrEmpty(topFolder)) {
                    return logPath;
                }
                // Directory.Exists guards the creation, so repeated calls reuse an existing
                // folder.
                var logPathInAppFolder = Path.Combine(logPath, topFolder);
                if (!Directory.Exists(logPathInAppFolder)) {
                    Directory.CreateDirectory(logPathInAppFolder);
                }
                if (string.IsNullOrEmpty(subFolder)) {
                    return logPathInAppFolder;
                }
                var subPath = Path.Combine(logPathInAppFolder, subFolder);
                if (!Directory.Exists(subPath)) {
                    Directory.CreateDirectory(subPath);
                }
                return subPath;
            }
        }

        public static string GetFileNameInXDsgvoDocuments(string fileNameWithoutPath) {
            using (LogManager.GetTracer(Logger))
                return Path.Combine(XMiveniaDocuments, fileNameWithoutPath);
        }

        /// <summary>
        /// The folder is checked and created on every read, so callers can write into the returned
        /// path without creating it themselves.
        /// </summary>
        public static string XMiveniaDocuments {
            get {
                using (LogManager.GetTracer(Logger)) {
                    var xMiveniaPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "mivenia");
                    if (!Directory.Exists(xMiveniaPath)) {
                        Directory.CreateDirectory(xMiveniaPath);
                    }
                    return xMiveniaPath;
                }
            }
        }

        /// <summary>
        /// This is the folder of the assembly containing this class, not necessarily the folder of
        /// the running executable.
        /// </summary>
        public static string ApplicationPath => Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

        /// <summary>
        ///     Dateiname mit komplettem Pfad mit der Anwendungsbezeichnung
        /// </summary>
        /// <param name="fileNameWithoutPath"></param>
        /// <param name="component">Komponente</param>
        /// <returns></returns>
        public static string GetFileNameInAppDocuments(string fileNameWithoutPath, string component) {
            using (LogManager.GetTracer(Logger))
                return Path.Combine(GetDocumentsPath("mivenia", component), fileNameWithoutPath);
        }

        public static string GetFileNameInDocuments(string fileNameWithoutPath) {
            using (LogManager.GetTracer(Logger))
                return Path.Combine(GetDocumentsPath(), fileNameWithoutPath);
        }

        public static string GetFileNameInAppDocuments(string fileNameWithoutPath) {
            using (LogManager.GetTracer(Logger))
                return Path.Combine(GetDocumentsPath("mivenia"), fileNameWithoutPath);
        }

        /// <summary>
        /// Name is converted through StringTools before use, and a counter is appended while a file
        /// with that name exists. Example: with "report" and ".txt", if report.txt exists the next
        /// candidate is report_1_.txt, then report_2_.txt, because the separator sits before the
        /// extension.
        /// </summary>
        public static string GetUniqueFilename(string path, string name, string extension) {
            using (LogManager.GetTracer(Logger)) {
                var newFilename = Path.Combine(path, StringTools.UmwandlungFuerDateisystem(name) + extension);
                int index = 1;
                // Only existence at this moment is checked; nothing reserves the returned name.
                while (File.Exists(newFilename)) {
                    newFilename = Path.Combine(path, StringTools.UmwandlungFuerDateisystem(name) + "_" + index + "_" + extension);
                    index++;
                }
                Logger.Info("Created unique file : '" + newFilename + "'");
                return newFilename;
            }
        }

        private static bool IsFileLocked(Exception exception) {
            // Keeps the low 16 bits of the HRESULT. For a sharing violation 0x80070020 this yields
            // 0x20, which is 32.
            int errorCode = System.Runtime.InteropServices.Marshal.GetHRForException(exception) & ((1 << 16) - 1);
            return errorCode == ErrorSharingViolation || errorCode == ErrorLockViolation;
        }

        /// <summary>
        /// Probes by opening the file for read and write with no sharing. Only a sharing or lock
        /// violation yields false. Any other IOException, such as a missing file, still returns
        /// true, and exceptions that are not IOException propagate to the caller.
        /// </summary>
        public static bool CanReadFile(string filePath) {
            try {
                using (var stream = File.Open(filePath, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) {
                    stream.Close();
                }
            } catch (IOException ex) {
                if (IsFileLocked(ex)) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        ///     prüft, ob Datei existiert oder noch verfügbar ist falls sie in ein andere prozess gesperre ist
        /// </summary>
        /// <param name="filename">zu prüfende Datei</param>
        /// <param name="maxMilliSeconds">wie lange soll gewartet werden max</param>
        /// <returns>true wenn Task-Datei verfügbar, false wenn Dateizugriff nicht möglich</returns>
        public static bool WaitForAccessToExistingFile(string filename, int maxMilliSeconds) {
            using (LogManager.GetTracer(Logger)) {
                // A missing file returns false at once instead of waiting.
                if (!File.Exists(filename)) {
                    return false;
                }
                var counter = 0;
                // Polls every 100 ms. A negative maxMilliSeconds waits without limit. Example:
                // with 250, the counter reaches 300 after the third sleep and the method returns
                // false.
                while (!CanReadFile(filename)) {
                    ThreadTools.Sleep("WaitForAccessToExistingFile", 100);
                    counter = counter + 100;
                    if (maxMilliSeconds >= 0 && counter > maxMilliSeconds) {
                        return false;
                    }
                }
                // Rechecks once more after the loop, so the result reflects the state at return
                // time.
                return CanReadFile(filename);
            }
        }

        /// <summary>
        /// Returns the new path on success and the unchanged source path on every failure, so
        /// callers can compare the result with their input to learn whether the file moved.
        /// </summary>
        public static string SafeMoveFile(string sourceFileName, string destFolder, bool overwrite = false) {
            using (LogManager.GetTracer(Logger)) {
                if (!File.Exists(sourceFileName)) {
                    Logger.WarnFormat("Datei {0} existiert nicht und kann darum nicht nach {1} verschoben werden", sourceFileName, destFolder);
                    return sourceFileName;
                }
                try {
                    if (!Directory.Exists(destFolder)) {
                        Directory.CreateDirectory(destFolder);
                    }
                    var moveFile = Path.GetFileName(sourceFileName);
                    if (string.IsNullOrEmpty(moveFile)) {
                        Logger.WarnFormat("Datei {0}: Namebsbestandteil ist leer...", sourceFileName);
                        return sourceFileName;
                    }
                    var destFilename = Path.Combine(destFolder, moveFile);
                    if (File.Exists(destFilename)) {
                        if (overwrite) {
                            // When source and destination resolve to the same file (compared
                            // case-insensitively), deleting the destination would delete the
                            // source, so the existing path is returned as is.
                            if (string.Equals(Path.GetFullPath(destFilename), Path.GetFullPath(sourceFileName), StringComparison.OrdinalIgnoreCase)) {
                                return destFilename;
                            }
                            // An existing destination must be removed first because File.Move does
                            // not overwrite.
                            File.Delete(destFilename);
                        } else {
                            Logger.WarnFormat("Datei {0} konnte nicht nach {1} verschoben werden, weil die Zieldatei existiert und overwrite nicht angegeben wurde", sourceFileName, destFolder);
                            return sourceFileName;
                        }
                    }
                    File.Move(sourceFileName, destFilename);
                    return destFilename;
                } catch (Exception ex) {
                    Logger.WarnFormat("Quelldatei {0} konnte nicht nach {1} verschoben werden, Grund: {2}", sourceFileName, destFolder, ex.Message);
                    return sourceFileName;
                }
            }
        }

        public static void SafeDeleteFile(string filename) {
            using (LogManager.GetTracer(Logger)) {
                if (!File.Exists(filename)) {
                    return;
                }
                try {
                    // Passing -1 waits without a time limit until the file is no longer locked.
                    // Any failure from the wait or the delete is logged and not rethrown.
                    WaitForAccessToExistingFile(filename, -1);
                    File.Delete(filename);
                } catch (Exception ex) {
                    Logger.ErrorFormat("Fehler beim Zugriff auf die Datei {0}: Fehlermeldung:{1}", filename, ex.Message);
                }
            }
        }

        /// <summary>
        /// WriteLine appends a line break after the text. Append false replaces existing content.
        /// Returns true only when the write completed without an exception.
        /// </summary>
        public static bool WriteToFile(string filename, string text, bool append = false, bool log = true) {
            using (LogManager.GetTracer(Logger))
                try {
                    using (var sw = new StreamWriter(filename, append)) {
                        sw.WriteLine(text);
                        return true;
                    }
                } catch (Exception ex) {
                    if (log) {
                        Logger.WarnFormat("Problem beim Schreiben in Datei {0}: {1}", filename, ex.Message);
                    }
                }
            return false;
        }

        public static bool IsFullAccess(string path) {
            using (LogManager.GetTracer(Logger))
                try {
                    // Setting IsReadOnly to false and then back to its old value probes the right
                    // to change attributes on each file while leaving them unchanged. A denied
                    // change throws and ends up in the catch below.
                    foreach (var file in Directory.GetFiles(path)) {
                        var fInfo = new FileInfo(file);
                        var wasReadOnly = fInfo.IsReadOnly;
                        fInfo.IsReadOnly = false;
                        fInfo.IsReadOnly = wasReadOnly;
                    }
                    // A test file is written and deleted to prove both write and delete rights in
                    // the folder.
                    var testFile = Path.Combine(path, "test.txt");
                    if (!WriteToFile(testFile, "Datenbank-Backup einspielen...")) {
                        return false;
                    }
                    File.Delete(testFile);
                    return true;
                } catch (Exception ex) {
                    Logger.InfoFormat("Kein Vollzugriff auf Verzeichnis {0}: {1}", path, ex.Message);
                }
            return false;
        }

        public static int CountFiles(string path, string pattern) {
            using (LogManager.GetTracer(Logger))
                try {
                    return Directory.GetFiles(path, pattern).Length;
                } catch (Exception ex) {
                    Logger.InfoFormat("Problem beim Zugriff auf Verzeichnis {0}: {1}", path, ex.Message);
                }
            // -1 separates an access failure from an empty result, which is 0.
            return -1;
        }

        /// <summary>
        ///     Datei löschen
        /// </summary>
        /// <param name="path"></param>
        /// <param name="maxRetries"></param>
        /// <param name="sleepMs"></param>
        /// <returns></returns>
        public static bool DeleteFile(string path, int maxRetries = 20, int sleepMs = 50) {
            using (LogManager.GetTracer(Logger)) {
                if (string.IsNullOrEmpty(path)) {
                    return false;
                }
                // Retries and sleep are clamped to at least 1.
                var maxRet = maxRetries;
                if (maxRetries < 1) {
                    maxRet = 1;
                }
                var sleep = sleepMs;
                if (sleepMs < 1) {
                    sleep = 1;
                }
                try {
                    var boolGone = false;
                    var retryCount = 0;
                    // Loops until the file is gone or a delete succeeds. With the default
                    // maxRetries of 20, the delete is tried 22 times: retryCount climbs from 0 to
                    // 21 and the method gives up when it exceeds 20. A file that disappears
                    // between attempts counts as deleted and gives true.
                    do {
                        if (File.Exists(path)) {
                            try {
                                File.Delete(path);
                                return true;
                            } catch (Exception ex) {
                                if (retryCount > maxRet) {
                                    Logger.ErrorFormat("Fehler bei DeleteFile Datei: {0} - retries: {1} - Fehler: {2}", path, retryCount, ex.Message);
                                    return false;
                                }
                                retryCount++;
                                ThreadTools.Sleep(("DeleteFile " + path), sleep);
                            }
                        } else {
                            boolGone = true;
                        }
                    } while (!(boolGone));
                } catch (Exception ex) {
                    Logger.ErrorFormat("Exception bei DeleteFile Datei: {0} - Fehler: {1}", path, ex.Message);
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        ///     löscht File und wartet ggf... z.B. für im Hintergrund an- und abmelden
        /// </summary>
        /// <param name="tmpFilePath"></param>
        /// <returns></returns>
        public static bool VerifyDeleteFileFullAccess(string tmpFilePath) {
            var index = 0;
            while (index < 30) {
                index++;
                // The first two attempts are silent, and retries are logged from the third attempt
                // on.
                if (index > 2) {
                    Logger.Info("VerifyDeleteFileFullAccess: Retry " + index + ", um die Ergebnisdatei " + tmpFilePath + " zu löschen ");
                }
                if (File.Exists(tmpFilePath)) {
                    try {
                        File.Delete(tmpFilePath);
                        return true;
                    } catch (Exception deleteExc) {
                        if (index > 30) {
                            Logger.Error("Es fehlt die Berechtigung, die Ergebnisdatei " + tmpFilePath + " zu löschen: " + deleteExc.Message);
                        }
                        if (index > 30) {
                            Logger.Warn("VerifyFileDeleted: return false!!");
                            return false;
                        }
                    }
                } else {
                    if (!WriteToFile(tmpFilePath, "test")) {
                        if (index > 30) {
                            Logger.Error("Es fehlt die Berechtigung, in die Ergebnisdatei " + tmpFilePath + " zu schreiben ");
                        }
                        if (index > 30) {
                            Logger.Warn("VerifyDeleteFileFullAccess: return false!!");
                            return false;
                        }
                    } else {
                        try {
                            File.Delete(tmpFilePath);
                            return true;
                        } catch (Exception deleteExc) {
                            if (index > 30) {
                                Logger.Error("Es fehlt die Berechtigung, die neue Ergebnisdatei " + tmpFilePath + " zu löschen: " + deleteExc.Message);
                            }
                            if (index > 30) {
                                Logger.Warn("VerifyDeleteFileFullAccess: return false!!");
                                return false;
                            }
                        }
                    }
                }
                ThreadTools.Sleep("VerifyDeleteFileFullAccess", 50);
            }
            // Reached only when all 30 attempts failed.
            Logger.Warn("VerifyFileDeleted: return false!!");
            return false;
        }
    }
}

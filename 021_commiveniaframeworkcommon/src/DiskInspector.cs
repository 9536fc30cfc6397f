using System;
using System.IO;

namespace com.mivenia.framework.common {
    /// <summary>
    ///     Dateien, Verzeichnisse und Speicherplatz
    /// </summary>
    public static class DiskInspector {
        /// <summary>
        ///     Einheiten für Speicherangaben (dezimal, wie GetFileSizeInfo)
        /// </summary>
        public enum DataUnit {
            Byte,
            KiloByte,
            MegaByte,
            GigaByte
        }

        private static readonly string[] SizeUnits = { "Bytes", "KB", "MB", "GB", "TB" };

        /// <summary>
        ///     Größe lesbar, z.B. 2048000000 → "2,05 GB" (Faktor 1000, aktuelle Kultur)
        /// </summary>
        public static string GetFileSizeInfo(ulong bytes) {
            double size = bytes;
            var unit = 0;
            while (size >= 1000 && unit < SizeUnits.Length - 1) {
                size /= 1000;
                unit++;
            }
            return string.Format("{0:0.##} {1}", size, SizeUnits[unit]);
        }

        public static string GetFileNameWithoutPathAndExtension(string path) {
            return Path.GetFileNameWithoutExtension(path);
        }

        public static bool DeleteFile(string path) {
            return Io.DeleteFile(path);
        }

        /// <summary>
        ///     Legt ein neues Verzeichnis mit zufälligem Namen unter parentFolder an
        /// </summary>
        public static DirectoryInfo CreateTemporaryFolder(string parentFolder) {
            return Directory.CreateDirectory(Path.Combine(parentFolder, Path.GetRandomFileName()));
        }

        /// <summary>
        ///     Kopiert source mit allen Unterverzeichnissen nach target
        /// </summary>
        public static void DeepCopyFolder(string source, string target, bool overwrite) {
            Directory.CreateDirectory(target);
            foreach (var file in Directory.GetFiles(source)) {
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)), overwrite);
            }
            foreach (var folder in Directory.GetDirectories(source)) {
                DeepCopyFolder(folder, Path.Combine(target, Path.GetFileName(folder)), overwrite);
            }
        }

        /// <summary>
        ///     Freier Speicher des Laufwerks, auf dem path liegt; -1, wenn er nicht ermittelt werden kann
        /// </summary>
        public static long GetTotalFreeSpace(string path, DataUnit unit) {
            long free;
            try {
                free = new DriveInfo(Path.GetPathRoot(Path.GetFullPath(path))).TotalFreeSpace;
            } catch (Exception) {
                return -1;
            }
            for (var i = 0; i < (int)unit; i++) {
                free /= 1000;
            }
            return free;
        }
    }
}

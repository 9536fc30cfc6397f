/*
 * Copies only the files lying directly in srcDir\folderName into trgDir\folderName, creating that
 * folder and overwriting files already there; subfolders are not copied. It returns false without
 * copying when a source directory is missing.
 */
using System.IO;

namespace com.mivenia.framework.common
{
    public static class CopyHelper
    {
        public static bool CopyFolderFlat(this string srcDir, string trgDir, string folderName)
        {
            if (string.IsNullOrEmpty(srcDir) || !Directory.Exists(srcDir))
                return false;

            string srcDirPath = Path.Combine(srcDir, folderName);

            if (string.IsNullOrEmpty(srcDirPath) || !Directory.Exists(srcDirPath))
                return false;

            string targetPath = Path.Combine(trgDir, folderName);

            if (!Directory.Exists(targetPath))
                Directory.CreateDirectory(targetPath);

            foreach (string file in Directory.GetFiles(srcDirPath))
            {
                // The target is made by swapping the source folder prefix, so "C:\a\b\x.txt"
                // becomes trgDir\b\x.txt.
                string targetFile = file.Replace(srcDirPath, targetPath);
                File.Copy(file, targetFile, true);
            }
            return true;
        }
    }
}

/*
 * Static helpers over the Windows shell: GetLinkedApplication asks shell32's FindExecutable for
 * the program associated with a file, IsSymbolicLink looks up a path as a shell item and reads its
 * link flag, and GetVideoAttributes reads three detail columns of a file. The first two catch
 * every exception and return a neutral value; shared static flags log only their first failure at
 * a higher level and later ones at debug level. GetVideoAttributes logs and rethrows instead.
 */
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using com.mivenia.framework.common.logging;
using Shell32;

namespace com.mivenia.shell
{
    public class MiveniaShell
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(MiveniaShell));
        /// <summary>
        /// Once set by the first failure, later IsSymbolicLink errors are logged only at debug
        /// level; the flag is never reset.
        /// </summary>
        private static bool _warningIsSymbolicLinkWritten;
        private static bool _warningGetLinkedApplicationWritten;

        [DllImport("shell32.dll", EntryPoint = "FindExecutable")]
        private static extern int FindExecutable(string lpFile, string lpDirectory, [Out] StringBuilder lpResult);

        /// <summary>
        /// Liefert das Programm, welches für die angegebene Datei im System als standard Programm hinterlegt ist
        /// </summary>
        /// <returns>Der komplette pfad auf die Anwendung bzw. <see cref="string.Empty"/> wenn nicht gefunden</returns>
        public static string GetLinkedApplication(string fileName)
        {
            try
            {
                // The 1024-character buffer receives the executable path written by the native
                // call.
                StringBuilder stringBuilder = new StringBuilder(1024);
                long num = FindExecutable(fileName, string.Empty, stringBuilder);
                // Results of 32 or more count as success. Smaller return codes fall through to the
                // empty result.
                if (num >= 32L)
                    return stringBuilder.ToString();
            }
            catch (System.Exception ex)
            {
                if (_warningGetLinkedApplicationWritten)
                {
                    Logger.Debug("Fehler in GetLinkedApplication: " + ex.Message);
                }
                else
                {
                    _warningGetLinkedApplicationWritten = true;
                    Logger.Error("Fehler in GetLinkedApplication: " + ex.Message);
                }
            }

            // Reached both on an error code and after an exception, so callers cannot tell a
            // missing association from a failure.
            return string.Empty;
        }

        public static bool IsApplicationLinked(string fileName)
        {
            // True exactly when a non-empty path came back.
            return GetLinkedApplication(fileName) != string.Empty;
        }

        public static bool IsSymbolicLink(string path)
        {
            try
            {
                // Find the item
                string folder = Path.GetDirectoryName(path);
                // The path is split so that the folder can be opened as a shell namespace and the
                // file looked up inside it by name.
                string file = Path.GetFileName(path);

                var sh = new Shell32.Shell();
                Shell32.Folder shellfolder = sh.NameSpace(folder);
                Shell32.FolderItem fi = shellfolder.ParseName(file);

                // A null item means the name was not found, and this yields false rather than an
                // exception.
                return fi != null && fi.IsLink;
            }
            catch (System.Exception ex)
            {
                if (_warningIsSymbolicLinkWritten)
                {
                    Logger.Debug("Fehler in IsSymbolicLink: " + ex.Message);
                }
                else
                {
                    _warningIsSymbolicLinkWritten = true;
                    Logger.Warn("Fehler in IsSymbolicLink: " + ex.Message);
                }
            }

            return false;
        }

        public static bool GetVideoAttributes(FileInfo info, out string duration, out string framewidth, out string frameheight)
        {
            try
            {
                //Hilfsvariablen
                var shell = new Shell32.Shell();
                Shell32.Folder objFolder = shell.NameSpace(info.DirectoryName);

                FolderItem f = objFolder.ParseName(info.Name);
                // The columns are fixed indices into the folder's detail list; each result is a
                // display string and may be empty.
                duration = objFolder.GetDetailsOf(f, 27);
                framewidth = objFolder.GetDetailsOf(f, 285);
                frameheight = objFolder.GetDetailsOf(f, 283);

                // False only when all three strings are empty; a single non-empty value is enough
                // for true, and the out values stay assigned in both cases.
                if (string.IsNullOrEmpty(duration) && string.IsNullOrEmpty(framewidth) && string.IsNullOrEmpty(frameheight))
                {
                    Logger.Info("Shell lieferte keine Metadaten für Videos - wende nun langsames Verfahren an.");
                    return false;
                }

                Logger.Info("Schnelle Metadatenermittlung für Video erfolgreich");
                return true;
            }
            catch (System.Exception ex)
            {
                Logger.Warn("Fehler in GetVideoAttributes - wende ab sofort langsames Verfahren an. Fehler: " + ex.Message);
                // Rethrows after logging, so the caller gets the exception and no usable out
                // values.
                throw;
            }
        }
    }
}

/*
 * Lists the image folders and restores a database backup by running an external program and
 * judging the result by its exit code.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;

namespace com.mivenia.core
{
    public partial class Core
    {
        /// <summary>
        /// Combined with ProgramPath to form the path of the started program.
        /// </summary>
        private const string RestoreProgrammName = "qualaLia.exe";

        /// <summary>
        /// Die vorhandenen Bildverzeichnisse (Registry-Wert DBDir)
        /// </summary>
        public static IEnumerable<string> Bildverzeichnisse
        {
            get { return AssetFolders; }
        }

        /// <summary>
        /// Spielt das Datenbank-Backup (IXF-Dateien) im Verzeichnis path mit qualaLia.exe aus dem Programmverzeichnis
        /// als angemeldeter Benutzer ein, ohne die Tabelle Logbook; importOnly: nur die vorhandenen Tabellen importieren.
        /// </summary>
        public static bool RestoreBackup(string path, bool importOnly)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Without this right no process is started and the caller gets false.
                if (!CurrentUserMayRestoreDatabaseBackup)
                    return false;

                try
                {
                    // Five arguments: user, escaped password, backup path, a fixed n, then j with
                    // importOnly or n otherwise; e.g. importOnly true ends in "n j".
                    var arguments = QuoteArgument(_connectedUser) + " " + QuoteArgument(_connectedUserPassword.Escape(true)) + " " +
                                    QuoteArgument(path) + " n " + (importOnly ? "j" : "n");
                    var start = new ProcessStartInfo(Path.Combine(ProgramPath, RestoreProgrammName), arguments)
                    {
                        UseShellExecute = false,
                        CreateNoWindow = true,
                        RedirectStandardOutput = true
                    };
                    using (var restore = Process.Start(start))
                    {
                        // The output is read to its end before waiting, so a full output pipe
                        // cannot stall the child while this thread waits.
                        Logger.Info(restore.StandardOutput.ReadToEnd());
                        restore.WaitForExit();
                        if (restore.ExitCode == 0)
                            return true;
                        Logger.ErrorFormat("{0} endete mit Code {1}.", RestoreProgrammName, restore.ExitCode);
                    }
                }
                catch (Exception ex)
                {
                    // A failure to start, such as a missing program, is logged and turned into
                    // false, like a nonzero exit code.
                    Logger.Error($"RestoreBackup: {ex.Message}");
                }
                return false;
            }
        }
    }
}

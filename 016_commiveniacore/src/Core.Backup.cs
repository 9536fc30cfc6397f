using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;

namespace com.mivenia.core
{
    public partial class Core
    {
        private const string ClassicProgrammName = "mivenia-Classic.exe";

        #region Backup-Medien

        /// <summary>
        /// Anzahl der Medien (Ordner CD1...CDn), die alle Assets füllen.
        /// </summary>
        public static int MaxAnzahlBackupMedien
        {
            get { return BackupMedienAufteilen(false).Count; }
        }

        /// <summary>
        /// Anzahl der Medien, die die markierten Assets füllen.
        /// </summary>
        public static int MaxAnzahlBackupMedienMarked
        {
            get { return BackupMedienAufteilen(true).Count; }
        }

        /// <summary>
        /// Kopiert die Assets des Mediums nummer (ab 1) in den Ordner CD&lt;nummer&gt; des Backup-Verzeichnisses.
        /// Die Assets werden in ihrer Reihenfolge auf Medien der eingestellten Größe (mivenia-Classic, Allgemein,
        /// _txtGroesseBackupMedium in MB) verteilt. false, wenn es das Medium nicht gibt, kein Backup-Verzeichnis
        /// eingestellt ist oder eine Datei nicht kopiert werden kann.
        /// </summary>
        public static bool BackupMedienSchreiben(long nummer, bool nurMarkierte)
        {
            using (LogManager.GetTracer(Logger))
            {
                var medien = BackupMedienAufteilen(nurMarkierte);
                if (nummer < 1 || nummer > medien.Count)
                {
                    Logger.ErrorFormat("Backup-Medium {0} gibt es nicht, es sind {1} Medien.", nummer, medien.Count);
                    return false;
                }

                var verzeichnis = CfgGetString(ConnectedUser, "mivenia-Classic", "Pfade", "_txtBackupVerzeichnis",
                    RegistryAccessor.HKCUReadString(PicdbRegistryKey, MiveniaRegistryKeyBackupDir, ""));
                if (string.IsNullOrEmpty(verzeichnis))
                {
                    Logger.Error("Backup-Medien: es ist kein Backup-Verzeichnis eingestellt.");
                    return false;
                }

                try
                {
                    var ziel = Path.Combine(Environment.ExpandEnvironmentVariables(verzeichnis), "CD" + nummer);
                    Directory.CreateDirectory(ziel);
                    foreach (var datei in medien[(int)nummer - 1])
                        File.Copy(datei, Path.Combine(ziel, Path.GetFileName(datei)), true);
                    Logger.InfoFormat("Backup-Medium {0}: {1} Assets nach {2} geschrieben.", nummer, medien[(int)nummer - 1].Count, ziel);
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("Backup-Medium {0}: {1}", nummer, ex.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// Verteilt die Dateien der Assets der Reihe nach auf Medien: ein neues Medium beginnt, wenn die nächste
        /// Datei das aktuelle überfüllen würde (eine Datei größer als ein Medium belegt eins allein). Keine Medien,
        /// wenn die Assets nicht gelesen werden können.
        /// </summary>
        private static List<List<string>> BackupMedienAufteilen(bool nurMarkierte)
        {
            var medien = new List<List<string>>();
            try
            {
                long kapazitaet = CfgGetInt(ConnectedUser, "mivenia-Classic", "Allgemein", "_txtGroesseBackupMedium", 4200) * 1024L * 1024L;
                long belegt = 0;
                foreach (var datei in nurMarkierte ? MarkierteAssetDateien() : AssetFileNames)
                {
                    if (!File.Exists(datei))
                    {
                        Logger.WarnFormat("Backup-Medien: Datei {0} fehlt.", datei);
                        continue;
                    }
                    long groesse = new FileInfo(datei).Length;
                    if (medien.Count == 0 || belegt > 0 && belegt + groesse > kapazitaet)
                    {
                        medien.Add(new List<string>());
                        belegt = 0;
                    }
                    medien[medien.Count - 1].Add(datei);
                    belegt += groesse;
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Backup-Medien: die Assets können nicht gelesen werden: {0}", ex.Message);
                medien.Clear();
            }
            return medien;
        }

        /// <summary>
        /// Pfade der markierten Assets, wie SelectMarked sie der Reihe nach liefert.
        /// </summary>
        private static IEnumerable<string> MarkierteAssetDateien()
        {
            int ende = 0, anzahl = 0;
            for (int aufruf = 0; ; aufruf++)
            {
                string pfad = string.Empty;
                if (!SelectMarked(aufruf, ref ende, ref anzahl, ref pfad) || anzahl == 0)
                    yield break;
                if (!string.IsNullOrEmpty(pfad))
                    yield return pfad;
                if (ende != 0)
                    yield break;
            }
        }

        #endregion

        #region Prozesse

        /// <summary>
        /// Laufende Prozesse von mivenia Classic.
        /// </summary>
        public static IEnumerable<Process> ClassicProcesses
        {
            get { return Process.GetProcessesByName(Path.GetFileNameWithoutExtension(ClassicProgrammName)); }
        }

        /// <summary>
        /// Laufende Prozesse des GFX Kerns (pixin).
        /// </summary>
        public static IEnumerable<Process> GfxProcesses
        {
            get { return Process.GetProcessesByName(Path.GetFileNameWithoutExtension(PixinProgramName)); }
        }

        public static bool IsClassicRunning
        {
            get { return ClassicProcesses.Any(); }
        }

        #endregion
    }
}

using System;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui.XMessageBox;

namespace com.mivenia.telvoBex
{
    /// <summary>
    /// Kontingent-Dateien (*.lic) für mivenia Audit: Joker erkennen, Datei auswählen und aktivieren.
    /// Geprüft und freigeschaltet wird in der Datenbank-Engine (Core).
    /// </summary>
    public static class DlgContingent
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgContingent));

        /// <summary>
        /// Ist die Datei ein Joker, der die Auswahl einer Kontingent-Datei öffnet?
        /// </summary>
        public static bool CheckJoker(string fileName)
        {
            using (LogManager.GetTracer(Logger))
            {
                bool isJoker = Core.IsContingentJoker(fileName);
                Logger.InfoFormat("Kontingent-Datei {0} ist {1}Joker.", fileName, isJoker ? string.Empty : "kein ");
                return isJoker;
            }
        }

        /// <summary>
        /// Lässt eine Kontingent-Datei auswählen und aktiviert sie.
        /// </summary>
        public static void BrowseForContingentFile()
        {
            using (LogManager.GetTracer(Logger))
            {
                var fileDialog = new OpenFileDialog
                {
                    Title = "mivenia Audit Kontingent Datei (*.lic) auswählen",
                    Filter = @"Kontingent Dateien (*.lic)|*.lic|Alle Dateien (*.*)|*.*"
                };
                if (fileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                int count;
                if (ActivateContingentFile(fileDialog.FileName, out count))
                {
                    XMessageBox.Show(string.Format("Es wurde ein Kontingent von {0} Audits aktiviert.", count), "mivenia Audit Kontingent");
                }
                else
                {
                    XMessageBox.Show(string.Format("Die Kontingent-Datei {0} konnte nicht aktiviert werden.", fileDialog.FileName), "mivenia Audit Kontingent");
                }
            }
        }

        /// <summary>
        /// Aktiviert die Kontingent-Datei; count erhält die Anzahl der freigeschalteten Audits.
        /// </summary>
        public static bool ActivateContingentFile(string path, out int count)
        {
            using (LogManager.GetTracer(Logger))
            {
                bool activated = Core.ActivateContingent(path, out count);
                if (activated)
                {
                    Logger.InfoFormat("Kontingent-Datei {0} aktiviert: {1} Audits.", path, count);
                }
                else
                {
                    Logger.WarnFormat("Kontingent-Datei {0} konnte nicht aktiviert werden.", path);
                }
                return activated;
            }
        }
    }
}

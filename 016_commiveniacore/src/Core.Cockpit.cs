using System;
using System.Runtime.InteropServices;
using com.mivenia.framework.common.logging;

namespace com.mivenia.core
{
    public partial class Core
    {
        /// <summary>
        /// Prüft in der Datenbank-Engine, ob die Kontingent-Datei (*.lic) ein Joker ist.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "checkContingentJoker", SetLastError = true)]
        static extern int _checkContingentJoker(string path);

        /// <summary>
        /// Prüft die Kontingent-Datei (*.lic) in der Datenbank-Engine und schaltet das Audit-Kontingent frei;
        /// count erhält die Anzahl der freigeschalteten Audits.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "activateContingent", SetLastError = true)]
        static extern int _activateContingent(string path, ref int count);

        public static bool IsContingentJoker(string path)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    return _checkContingentJoker(path) == 0;
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("IsContingentJoker {0}: {1}", path, ex.Message);
                }
                return false;
            }
        }

        public static bool ActivateContingent(string path, out int count)
        {
            using (LogManager.GetTracer(Logger))
            {
                count = 0;
                try
                {
                    return _activateContingent(path, ref count) == 0;
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("ActivateContingent {0}: {1}", path, ex.Message);
                }
                return false;
            }
        }
    }
}

using System;
using com.mivenia.framework.common.logging;

namespace com.mivenia.core
{
    public partial class Core
    {
        /// <summary>
        /// true, wenn ein Begriffsbaum (Schlagworte, Orte, Kategorien) geändert wurde und die
        /// Bildbeschriftung mit den Oberbegriffen aktualisiert werden muss.
        /// </summary>
        public static bool NeedsReorganisation()
        {
            return _reorgSchlagworteNeeded || _reorgOrteNeeded || _reorgKategorienNeeded;
        }

        /// <summary>
        /// Reorganisiert die Bäume, deren Struktur geändert wurde; ein Baum bleibt vorgemerkt,
        /// solange seine Reorganisation nicht gelingt.
        /// </summary>
        public static void ReorganisationAlleBaume()
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    if (_reorgSchlagworteNeeded)
                        _reorgSchlagworteNeeded = _DBReorgWorte() != 0;
                    if (_reorgOrteNeeded)
                        _reorgOrteNeeded = _DBReorgOrte() != 0;
                    if (_reorgKategorienNeeded)
                        _reorgKategorienNeeded = _DBReorgKategorien() != 0;
                }
                catch (Exception ex)
                {
                    Logger.Error("Reorganisation der Bäume: " + ex.Message);
                }
            }
        }
    }
}

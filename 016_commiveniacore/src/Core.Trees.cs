using System;
using System.Linq;
using com.mivenia.framework.common.logging;

namespace com.mivenia.core
{
    public partial class Core
    {
        #region Bäume

        /// <summary>
        /// Löscht einen Begriff aus dem Schlagwort-, Orts- oder Kategoriebaum; der Baum braucht danach
        /// eine Reorganisation.
        /// </summary>
        public static bool KnotenLoeschen(ItemType itemType, string knoten)
        {
            using (LogManager.GetTracer(Logger))
            {
                Func<int> loeschen = null;
                switch (itemType)
                {
                    case ItemType.Schlagwort: loeschen = () => _delSchlagwort(knoten); break;
                    case ItemType.Ort: loeschen = () => _delOrt(knoten); break;
                    case ItemType.Kategorie: loeschen = () => _delKategorie(knoten); break;
                }
                return BaumfunktionAusfuehren(itemType, "KnotenLoeschen " + knoten, loeschen);
            }
        }

        /// <summary>
        /// Hängt einen Begriff unter einen anderen Oberbegriff; der Baum braucht danach eine Reorganisation.
        /// </summary>
        public static bool KnotenVerschieben(ItemType itemType, string begriff, string oberbegriff)
        {
            using (LogManager.GetTracer(Logger))
            {
                Func<int> verschieben = null;
                switch (itemType)
                {
                    case ItemType.Schlagwort: verschieben = () => _changeWort(begriff, oberbegriff); break;
                    case ItemType.Ort: verschieben = () => _changeOrt(begriff, oberbegriff); break;
                    case ItemType.Kategorie: verschieben = () => _changeKategorie(begriff, oberbegriff); break;
                }
                return BaumfunktionAusfuehren(itemType, "KnotenVerschieben " + begriff + " -> " + oberbegriff, verschieben);
            }
        }

        public static bool KnotenUmbenennen(ItemType itemType, string alt, string neu)
        {
            return Rename(itemType, alt, neu);
        }

        /// <summary>
        /// Benennt einen Schlagwort, Ort, eine Kategorie oder eine Person (alt und neu als "Vorname,Nachname")
        /// in der ganzen Datenbank um. Die Baumstruktur bleibt dabei gleich.
        /// </summary>
        public static bool Rename(ItemType itemType, string alt, string neu)
        {
            using (LogManager.GetTracer(Logger))
            {
                RenamefunktionsDelegate umbenennen = null;
                switch (itemType)
                {
                    case ItemType.Schlagwort: umbenennen = _renameKeyword; break;
                    case ItemType.Ort: umbenennen = _renameOrt; break;
                    case ItemType.Kategorie: umbenennen = _renameKategorie; break;
                    case ItemType.Person: umbenennen = _renamePerson; break;
                }
                if (umbenennen == null)
                {
                    Logger.ErrorFormat("Rename: Begriffsart {0} kann nicht umbenannt werden.", itemType);
                    return false;
                }
                try
                {
                    if (umbenennen(alt, neu) != 0)
                    {
                        Logger.WarnFormat("Rename {0}: {1} -> {2} fehlgeschlagen.", itemType, alt, neu);
                        return false;
                    }
                    // Autoren zeigen den Namen der Person, darum werden sie wie bei RenamePerson aufgefrischt.
                    return itemType != ItemType.Person || _refreshAutoren() == 0;
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("Rename {0}: {1} -> {2}: {3}", itemType, alt, neu, ex.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// Nimmt begriff unter oberbegriff in den Schlagwortbaum auf; beide werden angelegt, wenn es sie noch
        /// nicht gibt. Ist oberbegriff die Wurzel (z.B. "Schlagworte"), bleibt begriff auf oberster Ebene.
        /// </summary>
        public static bool WortBaum(string begriff, string oberbegriff, string wurzel)
        {
            return InBaumAufnehmen(ItemType.Schlagwort, begriff, oberbegriff, wurzel);
        }

        public static bool OrtBaum(string begriff, string oberbegriff, string wurzel)
        {
            return InBaumAufnehmen(ItemType.Ort, begriff, oberbegriff, wurzel);
        }

        public static bool KategorieBaum(string begriff, string oberbegriff, string wurzel)
        {
            return InBaumAufnehmen(ItemType.Kategorie, begriff, oberbegriff, wurzel);
        }

        private static bool InBaumAufnehmen(ItemType itemType, string begriff, string oberbegriff, string wurzel)
        {
            using (LogManager.GetTracer(Logger))
            {
                Func<string, bool> anlegen = itemType == ItemType.Schlagwort ? InsertKeyword
                    : itemType == ItemType.Ort ? (Func<string, bool>)InsertLocation : InsertCategory;
                if (!anlegen(begriff))
                    return false;
                if (string.IsNullOrEmpty(oberbegriff) || oberbegriff.Equals(wurzel))
                    return true;
                return anlegen(oberbegriff) && KnotenVerschieben(itemType, begriff, oberbegriff);
            }
        }

        private static bool BaumfunktionAusfuehren(ItemType itemType, string aktion, Func<int> funktion)
        {
            if (funktion == null)
            {
                Logger.ErrorFormat("{0}: Begriffsart {1} hat keinen Baum.", aktion, itemType);
                return false;
            }
            try
            {
                if (funktion() != 0)
                {
                    Logger.WarnFormat("{0} ({1}) fehlgeschlagen.", aktion, itemType);
                    return false;
                }
                switch (itemType)
                {
                    case ItemType.Schlagwort: _reorgSchlagworteNeeded = true; break;
                    case ItemType.Ort: _reorgOrteNeeded = true; break;
                    case ItemType.Kategorie: _reorgKategorienNeeded = true; break;
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("{0} ({1}): {2}", aktion, itemType, ex.Message);
            }
            return false;
        }

        #endregion

        #region Lexikon

        // Das zentrale Lexikon (korrekt geschriebene Begriffe der Rechtschreibprüfung) liegt in der Datenbank
        // als Settings des angemeldeten Benutzers: je Begriff ein Setting mit dem Begriff als Name und Wert.
        private const string LexikonApp = "mivenia-Tools";
        private const string LexikonComponent = "Lexikon";

        /// <summary>
        /// Die Begriffe des zentralen Lexikons, sortiert; leer, wenn sie nicht gelesen werden können.
        /// </summary>
        public static string[] GetLexikonBegriffe()
        {
            using (LogManager.GetTracer(Logger))
            {
                var begriffe = ExecuteQueryReport("select s.setting from setting s, user u where s.iduser = u.id and u.login = '$1' and s.app = '$2' and s.component = '$3' order by s.setting",
                    ConnectedUser, LexikonApp, LexikonComponent);
                return begriffe == null ? new string[0] : begriffe.Where(b => !string.IsNullOrEmpty(b)).ToArray();
            }
        }

        public static bool InsertLexikon(string begriff)
        {
            using (LogManager.GetTracer(Logger))
            {
                return !string.IsNullOrEmpty(begriff) && CfgWriteSetting(ConnectedUser, LexikonApp, LexikonComponent, begriff, false, begriff);
            }
        }

        /// <summary>
        /// Leert das zentrale Lexikon; false, wenn ein Begriff nicht gelöscht werden konnte.
        /// </summary>
        public static bool ClearLexikon()
        {
            using (LogManager.GetTracer(Logger))
            {
                bool ok = true;
                foreach (var begriff in GetLexikonBegriffe())
                    ok &= CfgDeleteSetting(ConnectedUser, LexikonApp, LexikonComponent, begriff, 0);
                return ok;
            }
        }

        #endregion
    }
}

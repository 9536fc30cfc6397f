using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using com.mivenia.framework.common.logging;

namespace com.mivenia.core
{
    public partial class Core
    {
        /// <summary>
        /// Bringt die Bildverzeichnisse (Registry-Wert DBDir, aus dem AssetFolders liest) auf den Stand der
        /// gespeicherten Settings.
        /// </summary>
        public static bool UpdateAssetFolders()
        {
            using (LogManager.GetTracer(Logger))
            {
                bool ok = SynchSettings();
                Logger.InfoFormat("Bildverzeichnisse: {0}", string.Join(";", AssetFolders));
                return ok;
            }
        }

        /// <summary>
        /// Schreibt die Datenbank-Informationen des Bildes in die Datei &lt;Bildname&gt;.pai im Verzeichnis;
        /// liefert deren Pfad, leer, wenn sie nicht geschrieben werden konnte.
        /// </summary>
        public static string WritePaiFile(string imageFileName, string directory)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    var paiFileName = Path.Combine(directory, Path.GetFileNameWithoutExtension(imageFileName) + ".pai");
                    if (_saveInfos(imageFileName, paiFileName) == 0)
                        return paiFileName;
                    Logger.WarnFormat("WritePaiFile: {0} konnte nicht geschrieben werden.", paiFileName);
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("WritePaiFile {0}: {1}", imageFileName, ex.Message);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Name des Fotografen ("Vorname Nachname") des Bildes; leer, wenn keiner bekannt ist.
        /// </summary>
        public static string GetImageAutor(string path)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    var author = GetImageInformation(path).Author;
                    return author == null ? string.Empty : author.Name;
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("GetImageAutor {0}: {1}", path, ex.Message);
                }
                return string.Empty;
            }
        }

        public static bool PrepareMarkedImagesForGeoCoordsCheck()
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    return _prepareMarkedImagesForGeoCoordsCheck() == 0;
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("PrepareMarkedImagesForGeoCoordsCheck: {0}", ex.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// Ids der Assets mit dem Sonderformat id (höchstens maxResults, 0 = alle).
        /// </summary>
        public static IEnumerable<uint> AssetsWithSpecialFormat(uint id, int maxResults = 0)
        {
            return GetImageIdsOfGivenSpecialFormatId(id, maxResults);
        }

        /// <summary>
        /// Classic User, die die Sichtbarkeitsgruppe haben.
        /// </summary>
        public static IEnumerable<string> GetClassicUsersWithVisibilityGroup(string visibilityGroup)
        {
            return UsersWithVisibilityGroup(() => ClassicUsers, user => HasClassicUserVisibilityGroup(user, visibilityGroup));
        }

        /// <summary>
        /// Web- und App-User, die die Sichtbarkeitsgruppe haben.
        /// </summary>
        public static IEnumerable<string> GetWebUsersWithVisibilityGroup(string visibilityGroup)
        {
            return UsersWithVisibilityGroup(() => WebUsers, user => HasWebuserVisibilityGroup(user, visibilityGroup));
        }

        /// <summary>
        /// Leer, wenn die Benutzer nicht gelesen werden können.
        /// </summary>
        private static List<string> UsersWithVisibilityGroup(Func<IEnumerable<string>> users, Func<string, bool> hasGroup)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    return users().Where(hasGroup).ToList();
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("Benutzer einer Sichtbarkeitsgruppe: {0}", ex.Message);
                }
                return new List<string>();
            }
        }

        /// <summary>
        /// Entfernt die KI-Begriffe aus dem Schlagwortbaum (löst jeden verknüpften KI-Begriff von allen
        /// Schlagworten); false, wenn das bei einem Begriff fehlschlägt.
        /// </summary>
        public static bool RemoveKIBegriffe()
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    bool ok = true;
                    foreach (var begriff in GetKIItems(true))
                        ok &= DeActivateKIBegriff(begriff);
                    return ok;
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("RemoveKIBegriffe: {0}", ex.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// Genehmigt ein Asset (Audit) oder hebt die Genehmigung auf; die genehmigten Assets stehen in der
        /// Tabelle audit_approved (Spalte idbild). Die Änderung wird erst mit Commit gültig.
        /// </summary>
        public static bool ApproveAsset(uint idAsset, bool approve = true)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (idAsset == 0)
                {
                    Logger.Warn("ApproveAsset zu id=0 schlägt fehl");
                    return false;
                }
                if (approve && IsAssetApproved(idAsset))
                    return true;
                // Die Abfragekonsole (ExecuteQuery*) führt keine Änderungen aus, darum direkt über Query;
                // der einzige Wert ist die Id.
                long anzahl = 0;
                return Query(approve
                    ? string.Format("insert into audit_approved (idbild) values ({0})", idAsset)
                    : string.Format("delete from audit_approved where idbild = {0}", idAsset), ref anzahl);
            }
        }

        private static bool IsAssetApproved(uint idAsset)
        {
            var count = ExecuteQueryReport("select count(*) from audit_approved where idbild=$1", idAsset);
            return count != null && count.Count == 1 && uint.TryParse(count[0], out uint n) && n > 0;
        }

        public partial class ImageInformation
        {
            /// <summary>
            /// Ist das Asset (im Audit) genehmigt, siehe ApproveAsset?
            /// </summary>
            public bool IsApproved
            {
                get { return IsAssetApproved(ImageId); }
            }
        }
    }
}

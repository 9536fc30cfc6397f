/*
 * Reads and changes consent agreements, the images they are linked to and their authors (Urheber),
 * all as static members of the shared Core class. Counts and id lists come from SQL text run
 * through ExecuteQueryReport or Query, with Query results wrapped by EnumerationHelper. Writes and
 * single-record reads go through underscore-prefixed calls whose return value the code treats as
 * success only when it is 0; each public method turns that into a bool and catches and logs
 * exceptions instead of passing them on. Author changes are committed with _commitChanges right
 * after a successful call, while agreement changes are not committed here. Disk usage is found by
 * probing the configured folders for one file per agreement id.
 */
#region using

using System;
using System.Collections.Generic;
using System.IO;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.user;

#endregion

namespace com.mivenia.core
{
    public partial class Core
    {

        /// <summary>
        /// Sums the sizes of the stored agreement files. Each id in DsgvoAgreements maps to a file
        /// name made of "x" and the id. Folders are searched in the order DsgvoFolders yields them,
        /// and a name is dropped as soon as it is found, so a file held in several folders counts
        /// once, from the first folder that has it. Example: ids 7 and 9, folder A holds x7, folder
        /// B holds x7 and x9; the total is size(A/x7) + size(B/x9). Ids with no file anywhere add
        /// nothing, and an empty id list gives 0.
        /// </summary>
        public static long DsgvoVolume
        {
            get
            {
                long total = 0;

                List<string> booySheets = new List<string>();
                foreach (uint agreement in DsgvoAgreements)
                {
                    booySheets.Add("x" + agreement);
                }

                foreach (string folder in DsgvoFolders)
                {
                    // Loops over a ToArray snapshot because matched names are removed from
                    // booySheets inside the loop; enumerating the list itself while removing from
                    // it would throw InvalidOperationException.
                    foreach (string agreement in booySheets.ToArray())
                    {
                        string path = Path.Combine(folder, agreement);
                        if (File.Exists(path))
                        {
                            total += new FileInfo(path).Length;
                            booySheets.Remove(agreement);
                        }
                    }
                }

                return total;
            }
        }

        public static string DsgvoDiskUsage
        {
            // The total is a sum of file lengths, so the cast to ulong keeps its value for the
            // size formatter.
            get { return DiskInspector.GetFileSizeInfo((ulong)DsgvoVolume); }
        }

        public static int CountAgreements
        {
            get { return EnumeratorHelper.Count(DsgvoAgreements); }
        }

        public static int CountValidAgreements
        {
            get { return EnumeratorHelper.Count(DsgvoValidAgreements); }
        }

        public static int CountInValidAgreements
        {
            get
            {
                // Counts agreements whose id appears in no row of dsgvo_bild_agreement, which is
                // the same condition DsgvoInValidAgreements uses; a null report is read as 0. The
                // query runs again on every get.
                List<string> result = ExecuteQueryReport("select id from dsgvo_agreement where id not in (select idagreement from dsgvo_bild_agreement)");
                return result == null ? 0 : result.Count;
            }
        }

        public static bool HasInvalidAgreements
        {
            get
            {
                // Runs the full count query on every call, just to compare the count with zero.
                return CountInValidAgreements > 0;
            }
        }

        public static uint CountMarkedImagesWithAgreements
        {
            get
            {
                // Doubles single quotes in the login before placing it inside the SQL literal;
                // Convert.ToString on a null user yields an empty string. The query keeps only
                // images that have at least one agreement and a marking by that user, and distinct
                // counts an image with several agreements once. A null report gives 0.
                List<string> result = ExecuteQueryReport(string.Format(@"select distinct a.idbild from dsgvo_bild_agreement a, bild b where a.idbild = b.id and b.id in (select idbild from markierung m, user u where m.iduser= u.id and u.login='{0}')", Convert.ToString((object)User.LoggedOnUser).Replace("'", "''")));
                if (result == null)
                    return 0;
                return (uint)result.Count;

            }
        }

        public static IEnumerable<uint> DsgvoValidAgreements
        {
            // Ids come from valid_agreement, with no other filtering in this code.
            get { return EnumerationHelper<uint>.Create(Query<uint>("select id from valid_agreement")); }
        }

        public static IEnumerable<uint> DsgvoInValidAgreements
        {
            get { return EnumerationHelper<uint>.Create(Query<uint>("select id from dsgvo_agreement where id not in (select idagreement from dsgvo_bild_agreement)")); }
        }

        public static IEnumerable<uint> GetAgreementsForPerson(string name)
        {
            // The person is matched on name and vorname joined as "name, vorname", so the argument
            // must use exactly that form with comma and one space. A null name becomes an empty
            // string, and single quotes are doubled before the text goes into the literal. Ids are
            // returned ordered by agree_id.
            string comment = string.Format("select id from dsgvo_agreement where idperson = (select id from person where name || ', ' || vorname = '{0}') order by agree_id", (name ?? string.Empty).Replace("'", "''"));
            return EnumerationHelper<uint>.Create(Query<uint>(comment));
        }

        public static uint CountAbgelaufeneAgreements
        {
            get
            {
                // Selects four columns: id, name, vorname and the expiry date as text in
                // dd.mm.yyyy form, where day and month below 10 get a leading zero, so day 5
                // becomes 05. Only agreements whose valid_to lies before today are taken.
                List<List<string>> result = ExecuteQueryReport(0, 4, "select da.id, p.name,p.vorname, case when day(da.valid_to) < 10 then '0' ||  rtrim(char(day(da.valid_to))) else rtrim(char(day(da.valid_to))) end  || '.' || case when month(da.valid_to) < 10 then '0' || rtrim(char(month(da.valid_to))) else  rtrim(char(month(da.valid_to))) end || '.' || rtrim(char(year(da.valid_to))) as Ablaufdatum from person p, dsgvo_agreement da where da.idperson = p.id and da.valid_to < date(current date) order by da.valid_to;");
                // The report is read as one list per column, so four lists are expected. Any other
                // shape is logged and counted as 0 expired agreements.
                if (result == null || result.Count != 4)
                {
                    Logger.ErrorFormat("unerwartetes Query-Ergebnis");
                    return 0;
                }
                // The number of entries in the first column is the number of expired agreement
                // rows.
                return (uint)result[0].Count;
            }
        }

        /// <summary>
        /// Creates the agreement record for a person and file. idAgreement is written only when the
        /// insert returns 0; on failure or on an exception the caller's value stays as it was.
        /// Unlike the author methods, nothing is committed here.
        /// </summary>
        public static bool AddAgreement(string person, string filename, ref uint idAgreement)
        {
            using (LogManager.GetTracer(Logger))
            {
                bool result = false;
                try
                {
                    uint newId = 0;
                    result = _insertDsgvoAgreement(person, filename, ref newId) == 0;
                    if (result)
                    {
                        idAgreement = newId;
                        Logger.InfoFormat("Einverständniserklärung {0} erzeugt für Person {1} und Datei {2}", newId, person, filename);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("Fehler bei AddAgreement: " + ex.Message);
                }

                return result;
            }
        }

        public static string AgreementImage(uint idEinverstaendniserklaerung)
        {
            using (LogManager.GetTracer(Logger))
            {
                uint image = AssignedImageIdOfAgreement(idEinverstaendniserklaerung);
                // For a uint, image <= 0 is the same as image == 0. An id of 0 means no assigned
                // image or a failed lookup, and gives an empty name.
                return image <= 0 ? string.Empty : GetSurrogateName(image);
            }
        }

        public static bool IsAgreementAssigned(uint idEinverstaendniserklaerung)
        {
            using (LogManager.GetTracer(Logger))
            {
                uint idBild = 0;
                // The return code is ignored; the answer rests only on idBild still being 0, so a
                // failed lookup that leaves idBild untouched reads as not assigned.
                _getDsgvoAgreementImageId(idEinverstaendniserklaerung, ref idBild);
                return idBild != 0;
            }
        }

        public static uint AssignedImageIdOfAgreement(uint idAgreement)
        {
            using (LogManager.GetTracer(Logger))
            {
                uint idBild = 0;
                // A nonzero return gives 0 even if idBild was written, so callers cannot tell "no
                // image" from "lookup failed". AgreementImage relies on this 0.
                return _getDsgvoAgreementImageId(idAgreement, ref idBild) != 0 ? 0 : idBild;
            }
        }

        public static bool GetIfPersonHasAgreementForImage(string person, uint idBild, ref bool hasAgreements)
        {
            using (LogManager.GetTracer(Logger))
            {
                bool result = false;
                try
                {
                    int flag = 0;
                    // hasAgreements is set from flag even when ret is nonzero. The returned bool
                    // only tells whether the lookup succeeded, not whether an agreement exists, so
                    // callers must check both.
                    int ret = _hasDsgvoAgreementForPersonAndImage(person, idBild, ref flag);
                    hasAgreements = flag != 0;
                    result = ret == 0;
                }
                catch (Exception ex)
                {
                    Logger.Error("Fehler bei GetIfPersonHasAgreementForImage: " + ex.Message);
                }
                return result;
            }
        }

        public static bool UpdateAgreement(uint idAgreement, DateTime validFrom, DateTime? validTo, bool store, bool share, bool socialMedia, bool newsletter, bool onlineMedia, bool printMedia, bool intern, string urheber, string shareComment, string comment, bool tryIt)
        {
            using (LogManager.GetTracer(Logger))
            {
                bool result = false;
                try
                {
                    // tryIt goes over as 1 or 0 in the last argument.
                    uint nr = (uint)(tryIt ? 1 : 0);
                    string from = ConvertDsgvoDate(validFrom);
                    // Without validTo, an empty string is passed in place of a converted date.
                    string to = string.Empty;
                    if (validTo.HasValue)
                    {
                        to = ConvertDsgvoDate(validTo.Value);
                    }
                    // Every permission bool goes over as 1 or 0, in the order store, share, social
                    // media, newsletter, online, print, intern. The success log line does not
                    // include the tryIt flag.
                    result = _updateDsgvoAgreement(idAgreement, from, to, 
                        (uint)(store ? 1 : 0), (uint)(share ? 1 : 0), (uint)(socialMedia ? 1 : 0), (uint)(newsletter ? 1 : 0), 
                        (uint)(onlineMedia ? 1 : 0), (uint)(printMedia ? 1 : 0), (uint)(intern ? 1 : 0),
                        urheber, shareComment, comment, nr) == 0;
                    
                    if (result)
                    {
                        Logger.InfoFormat("Einverständniserklärung {0} aktualisiert: gültig von {1} gültig bis {2} Speicherung {3} Weitergabe {4} Social-Media {5} Newsletter {6} Online-Media {7} Print-Media {8} Intern {9} Urheber {10} Weitergabe-Kommentar {11} Zusatzkommentar {12}", idAgreement, from, to, store, share, socialMedia, newsletter, onlineMedia, printMedia, intern, urheber, shareComment, comment);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("Fehler bei UpdateAgreement: " + ex.Message);
                }

                return result;
            }
        }

        public static bool ConnectAgreementImage(uint idAgreement, uint idImage, bool tryitOnly)
        {
            using (LogManager.GetTracer(Logger))
            {
                bool result = false;
                try
                {
                    // tryitOnly is passed as 1, otherwise 0; the success message is logged the
                    // same way in both cases.
                    uint tryt = 0;
                    if (tryitOnly)
                    {
                        tryt = 1;
                    }
                    result = _connectDsgvoAgreementBild(idAgreement, idImage, tryt) == 0;
                    if (result)
                    {
                        Logger.InfoFormat("Einverständniserklärung {0} mit Bild {1} verknüpft", idAgreement, idImage);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("Fehler bei ConnectAgreementImage: " + ex.Message);
                }
                return result;
            }
        }

        public static bool GetAgreement(uint idAgreement, ref string person, ref string validFrom, ref string validTo,
            ref bool store, ref bool share, ref bool socialMedia, ref bool newsletter, ref bool onlineMedia, ref bool printMedia, ref bool intern,
            ref string urheber, ref string filename, 
            ref string shareComment, ref string comment, ref int countImages)
        {
            using (LogManager.GetTracer(Logger))
            {
                bool result = false;
                try
                {
                    string mPerson = string.Empty;
                    string mValidFrom = string.Empty;
                    string mValidTo = string.Empty;
                    string mShareComment = string.Empty;
                    string mComment = string.Empty;
                    string mFilename = string.Empty;
                    string mUrheber = string.Empty;
                    uint mStore = 0;
                    uint mShare = 0;
                    uint mSocialMedia = 0;
                    uint mNewsletter = 0;
                    uint mOnlineMedia = 0;
                    uint mPrintMedia = 0;
                    uint mIntern = 0;
                    uint mCountImages = 0;
                    // The ref parameters are assigned only after this call returns, even when ret
                    // is nonzero, so on failure the caller gets the empty defaults or whatever the
                    // call wrote. If the call throws, the caller's ref values stay unchanged and
                    // false is returned after a warning.
                    int ret = _getDsgvoAgreement(idAgreement, 
                                ref mPerson, ref mValidFrom, ref mValidTo, 
                                ref mStore, ref mShare, ref mSocialMedia, ref mNewsletter, ref mOnlineMedia, ref mPrintMedia, ref mIntern, ref mCountImages,
                                ref mUrheber, ref mFilename, ref mShareComment, ref mComment);

                    validFrom = mValidFrom;
                    validTo = mValidTo;
                    shareComment = mShareComment;
                    comment = mComment;
                    person = mPerson;
                    urheber = mUrheber;
                    filename = mFilename;
                    // Any nonzero flag value reads as true, not only 1.
                    store = mStore == 0 ? false : true;
                    share = mShare == 0 ? false : true;
                    socialMedia = mSocialMedia == 0 ? false : true;
                    newsletter = mNewsletter == 0 ? false : true;
                    onlineMedia = mOnlineMedia == 0 ? false : true;
                    printMedia = mPrintMedia == 0 ? false : true;
                    intern = mIntern == 0 ? false : true;
                    countImages = (int)mCountImages;
                    result = ret == 0;
                }
                catch (Exception ex)
                {
                    Logger.Warn("Fehler bei GetAgreement: " + ex.Message);
                }

                return result;
            }
        }

        public static bool CheckExistsAgreement(uint idAgreement, out string filename)
        {
            using (LogManager.GetTracer(Logger))
            {
                filename = string.Empty;
                try
                {
                    string mPerson = string.Empty;
                    string mValidFrom = string.Empty;
                    string mValidTo = string.Empty;
                    string mShareComment = string.Empty;
                    string mComment = string.Empty;
                    string mFilename = string.Empty;
                    string mUrheber = string.Empty;
                    uint mShare = 0;
                    uint mSocialMedia = 0;
                    uint mNewsletter = 0;
                    uint mOnlineMedia = 0;
                    uint mPrintMedia = 0;
                    uint mIntern = 0;
                    uint mCountImages = 0;
                    uint mStore = 0;
                    int ret = _getDsgvoAgreement(idAgreement, 
                        ref mPerson, ref mValidFrom, ref mValidTo, 
                        ref mStore, ref mShare, ref mSocialMedia, ref mNewsletter, ref mOnlineMedia, ref mPrintMedia, ref mIntern, ref mCountImages,
                        ref mUrheber, ref mFilename, ref mShareComment, ref mComment);

                    filename = mFilename;
                    // An agreement with neither a valid-from date nor linked images counts as not
                    // existing, even if the lookup returned 0. filename is still set from the
                    // lookup before this test, so the caller receives it in either case.
                    if (string.IsNullOrEmpty(mValidFrom) && mCountImages == 0)
                        return false;
                    return ret == 0;
                }
                catch (Exception ex)
                {
                    Logger.Warn("Fehler bei CheckExistsAgreement: " + ex.Message);
                }

                return false;
            }
        }

        public static bool GetEffectiveAgreement(uint idBild, DateTime stichtag, ref bool store, ref bool share, ref bool socialMedia, ref bool newsletter, ref bool onlineMedia, ref bool printMedia, ref bool intern, ref int countAgreements, ref string shareComment, ref string comment)
        {
            using (LogManager.GetTracer(Logger))
            {
                bool result = false;
                try
                {
                    uint mCountAgreements = 0;
                    string mShareComment = string.Empty;
                    string mComment = string.Empty;
                    uint mStore = 0;
                    uint mShare = 0;
                    uint mSocialMedia = 0;
                    uint mNewsletter = 0;
                    uint mOnlineMedia = 0;
                    uint mPrintMedia = 0;
                    uint mIntern = 0;
                    // The reference date goes over as ToShortDateString text, so its format
                    // follows the current culture's short date pattern. All out flags are filled
                    // from the call even when ret is nonzero.
                    int ret = _getEffectiveDsgvoAgreement(idBild, stichtag.ToShortDateString(), ref mStore, ref mShare, ref mSocialMedia, ref mNewsletter, ref mOnlineMedia, ref mPrintMedia, ref mIntern, 
                        ref mCountAgreements, ref mShareComment, ref mComment);

                    countAgreements = (int)mCountAgreements;
                    shareComment = mShareComment;
                    comment = mComment;
                    store = mStore == 0 ? false : true;
                    share = mShare == 0 ? false : true;
                    socialMedia = mSocialMedia == 0 ? false : true;
                    newsletter = mNewsletter == 0 ? false : true;
                    onlineMedia = mOnlineMedia == 0 ? false : true;
                    printMedia = mPrintMedia == 0 ? false : true;
                    intern = mIntern == 0 ? false : true;
                    result = ret == 0;
                }
                catch (Exception ex)
                {
                    Logger.Warn("Fehler bei _getEffectiveDsgvoAgreement: " + ex.Message);
                }

                return result;
            }
        }

        public static bool DeleteDsgvoAgreement(uint idAgreement, bool silent)
        {
            using (LogManager.GetTracer(Logger))
            {
                bool result = false;
                try
                {
                    // silent picks which delete call runs; both log the same message on success,
                    // and neither is followed by a commit here.
                    result = (silent ? _delDsgvoAgreementSilent(idAgreement) : _delDsgvoAgreement(idAgreement)) == 0;
                    if (result)
                    {
                        Logger.InfoFormat("Einverständniserklärung {0} gelöscht", idAgreement);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("Fehler bei DeleteEinverstaendniserklaerung: " + ex.Message);
                }
                return result;
            }
        }

        public static bool AddUrheber(string urheber)
        {
            using (LogManager.GetTracer(Logger))
            {
                bool result = false;
                try
                {
                    // A return of 0 means success, and only then are the changes committed and
                    // logged.
                    result = _insertDsgvoUrheber(urheber) == 0;
                    if (result)
                    {
                        _commitChanges();
                        Logger.InfoFormat("Urheber {0} angelegt", urheber);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("Fehler bei AddUrheber: " + ex.Message);
                }
                return result;
            }
        }

        public static bool DeleteUrheber(string urheber)
        {
            using (LogManager.GetTracer(Logger))
            {
                bool result = false;
                try
                {
                    // On failure nothing is committed. Errors here are logged as warnings, unlike
                    // AddUrheber and RenameUrheber.
                    result = _delDsgvoUrheber(urheber) == 0;
                    if (result)
                    {
                        _commitChanges();
                        Logger.InfoFormat("Urheber {0} gelöscht", urheber);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Warn("Fehler bei DeleteUrheber: " + ex.Message);
                }
                return result;
            }
        }

        public static bool RenameUrheber(string alt, string neu)
        {
            using (LogManager.GetTracer(Logger))
            {
                bool result = false;
                try
                {
                    // Commits only after the rename returns 0.
                    result = _renameDsgvoUrheber(alt, neu) == 0;
                    if (result)
                    {
                        _commitChanges();
                        Logger.InfoFormat("Urheber {0} umbenannt in {1}", alt, neu);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("Fehler bei RenameUrheber: " + ex.Message);
                }
                return result;
            }
        }

        public static IEnumerable<string> Urheber
        {
            // Names are sorted by name in the query itself.
            get { return EnumerationHelper<string>.Create(Query<string>("select name from dsgvo_urheber order by name")); }
        }
        public static IEnumerable<string> GetUrheber()
        {
            // Same sequence as the Urheber property; each call runs the query again.
            return Urheber;
        }
        public static int CountUrheber
        {
            // Counting enumerates the whole name query on every get.
            get { return EnumeratorHelper.Count(Urheber); }
        }

        public static string UrheberForId(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The id fills the $1 placeholder. Anything other than exactly one row gives an
                // empty string, and Trim removes blanks around the stored name.
                List<string> result = ExecuteQueryReport("select name from dsgvo_urheber where id=$1", id);
                if (result == null || result.Count != 1)
                    return string.Empty;
                return result[0].Trim();
            }
        }

        public static bool GetUrheberId(string urheber, ref uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Exactly one row must come back and parse as uint; otherwise false is returned
                // and id keeps the caller's value.
                List<string> result = ExecuteQueryReport("select id from dsgvo_urheber where name='$1'", urheber);
                if (result == null || result.Count != 1)
                    return false;

                uint newId;
                if (!uint.TryParse(result[0], out newId))
                    return false;

                // id is written only on a parsed single match.
                id = newId;
                return true;
            }
        }

    }
}

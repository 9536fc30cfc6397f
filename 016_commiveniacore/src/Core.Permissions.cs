/*
 * Handles user rights, per-user settings, login statistics and license checks as static members of
 * the shared Core class. Web-user rights are either written as an APP web setting or applied by
 * reading the whole web-user record, changing one flag and writing the record back. Rights of the
 * current user each map to one or two fixed right names, and the code treats a return of 0 from
 * _hasCurrentUserRight as granted. Settings readers fall back to a default or an empty string when
 * the call fails or throws, and logbook counters return -1 or null when the query result does not
 * have the expected single row. License checks dispatch on the application name, and autotagging
 * results are cached by all of their inputs so a repeated check skips the license call.
 */
#region using

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using com.mivenia.framework.common.logging;
using com.mivenia.user;

#endregion

namespace com.mivenia.core
{
    public partial class Core
    {
        /// <summary>
        /// setzt einen Berechtigungswert beim Webuser
        /// </summary>
        public static bool SetWebuserPermission(string userLogin, string recht, bool hasIt)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    // A right name valid for neither kind is rejected before anything is read or
                    // written.
                    if (!permission.Permission.IsWebPermissionValid(recht) && !permission.Permission.IsAppPermissionValid(recht))
                    {
                        Logger.ErrorFormat("SetWebuserPermission setting invalid permission {0}.", recht);
                        return false;
                    }

                    // App validity is tested first, so a name valid for both kinds is stored only
                    // as an APP setting and the web-user record is not touched.
                    if (permission.Permission.IsAppPermissionValid(recht))
                    {
                        // Convert.ToString on a bool gives "True" or "False", the text
                        // CfgGetWebBool parses back. The setting is written as protected.
                        return CfgWriteWebSetting(userLogin, "APP", "APP", recht, true, Convert.ToString(hasIt));
                    }
                    
                    if (permission.Permission.IsWebPermissionValid(recht))
                    {
                        string userLogin2 = string.Empty;
                        string userPw = string.Empty;
                        string userFirstname = string.Empty;
                        string userLastname = string.Empty;
                        string userEmail = string.Empty;
                        string userDefaultUrl = string.Empty;
                        uint webUserID = 0;
                        uint userGroupId = 0;
                        uint userMaxGroupImages = 0;
                        uint userMaxGroupFileMb = 0;
                        int webAdmin = 0;
                        int mayDownload = 0;
                        int maySeeIPTC = 0;
                        int mayUpload = 0;
                        // The whole record is read because UpdateWebuser takes all fields; every
                        // value is passed back as read except the one flag changed below. The
                        // group id and group limits read here are not part of that update.
                        int ret = _readWebUser(userLogin, ref webUserID, ref userLogin2, 
                                    ref userPw, ref userFirstname, ref userLastname, 
                                    ref userEmail, ref userDefaultUrl, ref userGroupId, 
                                    ref webAdmin, ref mayDownload, ref mayUpload, ref maySeeIPTC,
                                    ref userMaxGroupImages, ref userMaxGroupFileMb);
                        // A webUserID still 0 after the read means no such user and is only
                        // logged. A user that is found but whose read returns nonzero falls
                        // through to false without any log entry.
                        if (webUserID == 0)
                        {
                            Logger.WarnFormat("SetWebuserPermission konnte zu userLogin='{0}' keine Daten finden", userLogin);
                        }
                        else if (ret == 0)
                        {
                            // A web-valid name that matches none of these four cases leaves every
                            // flag as read, so the record is written back unchanged and the method
                            // still reports true when that update succeeds.
                            switch (recht)
                            {
                                case "WEB_IsAdmin":         webAdmin = hasIt ? 1:0; break;
                                case "WEB_MayDownload":     mayDownload = hasIt ? 1:0; break;
                                case "WEB_MaySeeIPTC":      maySeeIPTC = hasIt ? 1:0; break;
                                case "WEB_MayUpload":       mayUpload = hasIt ? 1:0; break;
                                default:
                                    // ignore
                                    break;
                            }
                            if (UpdateWebuser(userLogin, userLogin2,  userPw,  userFirstname,  userLastname, 
                                userEmail, webAdmin != 0,  mayDownload != 0, mayUpload != 0, maySeeIPTC != 0))
                            {
                                return true;
                            } 
                            Logger.ErrorFormat("SetWebuserPermission failed.");
                            return false;
                        }
                    } // if (permission.Permission.IsWebPermissionValid(recht))
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("SetWebuserPermission: {0}.", ex.Message);
                }

            }

            // Reached after an exception, after a failed read, or when no web user was found.
            return false;
        }

        public static bool CurrentUserMayCreateDatabaseBackup
        {
            get
            {
                // The code treats a return of 0 as granted; any other value means the current user
                // lacks the right.
                return _hasCurrentUserRight("CLASSIC-ADM-BackupErstellen") == 0;
            }
        }

        public static bool CurrentUserMayRestoreDatabaseBackup
        {
            get
            {
                return _hasCurrentUserRight("CLASSIC-ADM-BackupEinspielen") == 0;
            }
        }

        public static bool CurrentUserMayReorgDb
        {
            get
            {
                return _hasCurrentUserRight("CLASSIC-ADM-DBReorg") == 0;
            }
        }

        public static bool CurrentUserMayEditDsgvoAgreements
        {
            get
            {
                return _hasCurrentUserRight("CLASSIC-EXT-Dsgvo") == 0;
            }
        }

        public static bool CurrentUserMayDeleteAssets
        {
            get
            {
                return _hasCurrentUserRight("CLASSIC-USR-Loeschen") == 0;
            }
        }

        public static bool CurrentUserMayUseTransfer
        {
            get
            {
                return _hasCurrentUserRight("CLASSIC-EXT-Transfer") == 0;
            }
        }

        public static bool CurrentUserMayUseThesaurus
        {
            get
            {
                return _hasCurrentUserRight("CLASSIC-EXT-Thesaurus") == 0;
            }
        }

        public static bool CurrentUserMayUseQuery
        {
            get
            {
                return _hasCurrentUserRight("CLASSIC-EXT-Query") == 0;
            }
        }

        public static bool CurrentUserMayUseAdsManager
        {
            get
            {
                // Both rights are required; the && skips the second check when the first already
                // fails.
                return _hasCurrentUserRight("CLASSIC-ADM-Berechtigen") == 0
                    && _hasCurrentUserRight("CLASSIC-ADM-WebuserAdministrieren") == 0;
            }
        }

        public static bool CurrentUserMayUseVideo
        {
            get
            {
                return _hasCurrentUserRight("CLASSIC-USR-VideoSzenen") == 0;
            }
        }

        public static bool CurrentUserMayChangeKategoriebaum
        {
            get
            {
                return _hasCurrentUserRight("CLASSIC-USR-Kategoriebaum") == 0;
            }
        }

        public static bool CurrentUserMayChangeOrtbaum
        {
            get
            {
                return _hasCurrentUserRight("CLASSIC-USR-Ortbaum") == 0;
            }
        }

        public static bool CurrentUserMayChangeSchlagwortbaum
        {
            get
            {
                return _hasCurrentUserRight("CLASSIC-USR-Schlagwortbaum") == 0;
            }
        }

        public static void MarkUserSettingChanged(string user, bool mark)
        {
            using (LogManager.GetTracer(Logger))
            {
                // mark goes over as 1 or 0; the return value of the call is not examined.
                _markUserSettingChanged(user, mark ? 1 : 0);
            }
        }

        /// <summary>
        /// Liest ein Setting des Benutzers; defaultValue, wenn es nicht gelesen werden kann.
        /// </summary>
        public static string CfgGetString(string user, string app, string component, string name, string defaultValue = "")
        {
            using (LogManager.GetTracer(Logger))
            {
                string data = string.Empty;
                try
                {
                    // On success a null result falls back to defaultValue, while an empty string
                    // is returned as is. A nonzero return or an exception also gives defaultValue.
                    if (_getSetting(user, app, component, name, ref data) == 0)
                        return data ?? defaultValue;
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("CfgGetString {0} {1} {2}: {3}", app, component, name, ex.Message);
                }
                return defaultValue;
            }
        }

        /// <summary>
        /// Liest ein Web-Setting des Benutzers; leer, wenn es nicht gelesen werden kann.
        /// </summary>
        public static string CfgGetWebString(string user, string app, string component, string name)
        {
            using (LogManager.GetTracer(Logger))
            {
                string data = string.Empty;
                try
                {
                    // On success a null result becomes an empty string. A nonzero return and an
                    // exception both give an empty string as well, so callers cannot tell a
                    // missing setting from an empty one.
                    if (_getWebSetting(user, app, component, name, ref data) == 0)
                        return data ?? string.Empty;
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("CfgGetWebString {0} {1} {2}: {3}", app, component, name, ex.Message);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Web-Setting als Wahrheitswert ("True"/"False"); false, wenn es fehlt oder kein solcher Wert ist.
        /// </summary>
        public static bool CfgGetWebBool(string user, string app, string component, string name)
        {
            bool value;
            // bool.TryParse accepts "True" and "False" in any case and with surrounding white
            // space; empty or any other text gives false, just as a stored "False" does.
            return bool.TryParse(CfgGetWebString(user, app, component, name), out value) && value;
        }

        public static bool CfgWriteWebSetting(string user, string app, string component, string name, bool isProtected, string value)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    // isProtected goes over as 1 or 0. Exceptions are logged and reported as
                    // false, like a nonzero return.
                    return _writeWebSetting(user, app, component, name, isProtected ? 1 : 0, value) == 0;
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("CfgWriteWebSetting {0} {1} {2}: {3}", app, component, name, ex.Message);
                }
                return false;
            }
        }

        public static DateTime? LastLoginAppUser(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Takes the newest logbook date with otype AI for this web user id; fetch first 1
                // rows keeps at most one row.
                List<string> result = ExecuteQueryReport("select date from logbook where otype ='AI' and webuserid=$1 order by date desc fetch first 1 rows only", id);
                // No row gives null, and a date text that DatabaseTypeConverter cannot parse also
                // gives null.
                if (result == null || result.Count != 1)
                    return null;

                DateTime dummy;
                if (!util.DatabaseTypeConverter.TryParse(result[0], out dummy))
                    return null;
                return dummy;
            }
        }

        public static int CountErrorsLoginAppUser(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                // -1 stands for an unexpected result or unparsable text, which keeps it apart from
                // a real count of 0; the same pattern is used by every count method below.
                List<string> result = ExecuteQueryReport("select count(*) from logbook where otype ='AE' and webuserid=$1", id);
                if (result == null || result.Count != 1)
                    return -1;

                int dummy;
                return int.TryParse(result[0], out dummy) ? dummy : -1;
            }
        }

        public static int CountLoginAppUser(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                List<string> result = ExecuteQueryReport("select count(*) from logbook where otype = 'AI' and webuserid=$1", id);
                if (result == null || result.Count != 1)
                    return -1;

                int dummy;
                return int.TryParse(result[0], out dummy) ? dummy : -1;
            }
        }

        public static DateTime? LastLoginWebUser(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Same lookup as LastLoginAppUser, but on logbook entries with otype WI.
                List<string> result = ExecuteQueryReport("select date from logbook where otype ='WI' and webuserid=$1 order by date desc fetch first 1 rows only", id);
                if (result == null || result.Count != 1)
                    return null;

                DateTime dummy;
                if (!util.DatabaseTypeConverter.TryParse(result[0], out dummy))
                    return null;
                return dummy;
            }
        }

        public static int CountErrorsLoginWebUser(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                List<string> result = ExecuteQueryReport("select count(*) from logbook where otype ='WE' and webuserid=$1", id);
                if (result == null || result.Count != 1)
                    return -1;

                int dummy;
                return int.TryParse(result[0], out dummy) ? dummy : -1;
            }
        }

        public static DateTime? LastLoginClassicUser(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Classic users are matched on the userid column, not webuserid as in the web and
                // app queries above.
                List<string> result = ExecuteQueryReport("select date from logbook where otype ='LI' and userid=$1 order by date desc fetch first 1 rows only", id);
                if (result == null || result.Count != 1)
                    return null;

                DateTime dummy;
                if (!util.DatabaseTypeConverter.TryParse(result[0], out dummy))
                    return null;
                return dummy;
            }
        }

        public static int CountLoginClassicUser(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Counts every logbook row with otype LI for this user id; -1 if the result is not
                // a single parsable number.
                List<string> result = ExecuteQueryReport("select count(*) from logbook where otype ='LI' and userid=$1", id);
                if (result == null || result.Count != 1)
                    return -1;

                int dummy;
                return int.TryParse(result[0], out dummy) ? dummy : -1;
            }
        }

        public static int CountImportedAssetsByClassicUser(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                List<string> result = ExecuteQueryReport("select count(*) from logbook where otype ='B' and event='I' and userid=$1", id);
                if (result == null || result.Count != 1)
                    return -1;

                int dummy;
                return int.TryParse(result[0], out dummy) ? dummy : -1;
            }
        }

        public static int CountDeletedAssetsByClassicUser(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Same filter as the import count, but with event D.
                List<string> result = ExecuteQueryReport("select count(*) from logbook where otype ='B' and event='D' and userid=$1", id);
                if (result == null || result.Count != 1)
                    return -1;

                int dummy;
                return int.TryParse(result[0], out dummy) ? dummy : -1;
            }
        }

        public static int CountMarkedAssetsByClassicUser(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Counts rows in markierung, not in logbook; an asset marked more than once is
                // counted once per row.
                List<string> result = ExecuteQueryReport("select count(*) from markierung where iduser=$1", id);
                if (result == null || result.Count != 1)
                    return -1;

                int dummy;
                return int.TryParse(result[0], out dummy) ? dummy : -1;

            }
        }

        public static IEnumerable<uint> AssetsMarkedByClassicUser(uint id, int maxResults = 0)
        {
            // A maxResults of 0 or less adds no row limit; 5 appends " fetch first 5 rows only".
            // Distinct keeps each marked asset once.
            string comment = "select distinct idbild from markierung where iduser=" + id;
            if (maxResults > 0)
            {
                comment += " fetch first " + maxResults + " rows only";
            }
            return EnumerationHelper<uint>.Create(Query<uint>(comment));
        }

        public static IEnumerable<uint> AssetsImportedByClassicUser(uint id, int maxResults = 0)
        {
            // Without distinct, an asset with several import entries for this user can appear more
            // than once in the result.
            string comment = "select bildid from logbook where otype = 'B' and event='I' and userid=" + id;
            if (maxResults > 0)
            {
                comment += " fetch first " + maxResults + " rows only";
            }
            return EnumerationHelper<uint>.Create(Query<uint>(comment));
        }

        private static bool TryAutotaggingLicenseCached(ref string version, string edition, string vorname, string name, string number, string key)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The cache key joins all inputs with "#", so a change in any field forces a new
                // check. Only successful checks are stored, which means failures are retried on
                // every call.
                string temp = edition + "#" + vorname + "#" + name + "#" + number + "#" + key;
                if (_taggingEngineCache.ContainsKey(temp))
                {
                    // On a cache hit the caller's version is replaced by the cached text and
                    // TaggingEngineVersion is updated, just as after a fresh successful check.
                    TaggingEngineVersion = version = _taggingEngineCache[temp];
                    return true;
                }
                if (_tryAutotaggingLicense(ref version, edition, vorname, name, number, key) == 0)
                {
                    _taggingEngineCache[temp] = version;
                    TaggingEngineVersion = version;
                    return true;
                }
                return false;
            }
        }

        public static bool CheckLicense(string appName, string vorname, string name, string number, string k1, string k2, string k3, string k4)
        {
            using (LogManager.GetTracer(Logger))
            {
                bool result = false;
                // vorname, name, number and k1 are needed for every application; k2 to k4 may be
                // empty only for the autotagging name, which uses k1 alone.
                if (string.IsNullOrEmpty(vorname) || string.IsNullOrEmpty(name) || string.IsNullOrEmpty(number)
                    || string.IsNullOrEmpty(k1) || (string.IsNullOrEmpty(k2) && "mivenia-Autotagging" != appName)
                    || (string.IsNullOrEmpty(k3) && "mivenia-Autotagging" != appName) || (string.IsNullOrEmpty(k4) && "mivenia-Autotagging" != appName))
                {
                    Logger.DebugFormat("Lizenzcheck ohne Daten...");
                    return false;
                }
                try
                {
                    switch (appName)
                    {
                        case "mivenia-Classic":
                        case "mivenia-Classic-Server":
                            result = _tryClassicLicense(vorname, name, number, k1, k2, k3, k4) == 0;
                            break;
                        case "mivenia-Autotagging":
                            // This text remains the version, and is what TaggingEngineVersion
                            // receives, if the first check fails.
                            string version = "Community Edition";
                            // Edition "0" is checked first. If it passes, result is true, and
                            // while the version text contains "Light", editions "1", "2" and "3"
                            // are checked in turn; their outcome does not change result, only the
                            // version text that remains.
                            if (TryAutotaggingLicenseCached(ref version, "0", vorname, name, number, k1))
                            {
                                result = true;
                                if (version.Contains("Light"))
                                {
                                    TryAutotaggingLicenseCached(ref version, "1", vorname, name, number, k1);
                                    if (version.Contains("Light"))
                                    {
                                        TryAutotaggingLicenseCached(ref version, "2", vorname, name, number, k1);
                                        if (version.Contains("Light"))
                                        {
                                            TryAutotaggingLicenseCached(ref version, "3", vorname, name, number, k1);
                                        }
                                    }
                                }
                            }

                            // Set after every autotagging check, whether it passed or not, with
                            // surrounding blanks removed.
                            TaggingEngineVersion = version.Trim();
                            break;
                        case "mivenia-ADS-Manager":
                            result = _tryAdsLicense(vorname, name, number, k1, k2, k3, k4) == 0;
                            break;
                        case "mivenia-APP":
                            result = _tryAppLicense(vorname, name, number, k1, k2, k3, k4) == 0;
                            break;
                        case "mivenia-CFG-Manager":
                            result = _tryCfgLicense(vorname, name, number, k1, k2, k3, k4) == 0;
                            break;
                        case "mivenia-Datenschutzdialog":
                            result = _tryDsgvoLicense(vorname, name, number, k1, k2, k3, k4) == 0;
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // An exception from any of the license calls leaves result false.
                    Logger.Error("Fehler bei _TryXXXLicense: " + ex.Message);
                }
                return result;
            }
        }

        public static string GetCredentials(string appName)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    string creds = string.Empty;
                    int ret = 0;
                    // There is no case for mivenia-Classic-Server. For it, and for any unknown
                    // name, ret stays 0 and the empty creds are returned.
                    switch (appName)
                    {
                        case "mivenia-ADS-Manager":
                            ret = _getAdsCredentials(ref creds);
                            break;
                        case "mivenia-APP":
                            ret = _getAppCredentials(ref creds);
                            break;
                        case "mivenia-CFG-Manager":
                            ret = _getCfgCredentials(ref creds);
                            break;
                        case "mivenia-Datenschutzdialog":
                            ret = _getDsgvoCredentials(ref creds);
                            break;
                        case "mivenia-Classic":
                            ret = _getClassicCredentials(ref creds);
                            break;
                    }
                    // A nonzero return discards creds and falls through to the empty string, as an
                    // exception does.
                    if (ret == 0) return creds;
                }
                catch (Exception ex)
                {
                    Logger.Error("Fehler bei _getXXXCredentials: " + ex.Message);
                }
                return string.Empty;
            }
        }
    }
}

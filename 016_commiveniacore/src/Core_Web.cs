/*
 * Handles web users in the shared Core class: listing users, lookups between id and login,
 * checking credentials, logging in an app user, counting uploads and downloads, and checking
 * sessions. LoginAppUser first calls IsUserValid, which needs valid credentials and no lock on the
 * user, and only then calls _loginAppUser under a lock on Semaphore. The wrapper methods treat a
 * zero return from the underlying call as success, and they log exceptions as false instead of
 * throwing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;

namespace com.mivenia.core
{
    public partial class Core
    {
        public static IEnumerable<string> WebUsers
        {
            get
            {
                return GetWebusers(false);
            }
        }

        public static IEnumerable<string> GetWebUsers()
        {
            return WebUsers;
        }

        /// <summary>
        /// Passes topLevelOnly through to GetItems for Item.WebUser. The public WebUsers property
        /// always passes false.
        /// </summary>
        private static IEnumerable<string> GetWebusers(bool topLevelOnly)
        {
            return GetItems(Item.WebUser, topLevelOnly);
        }

        /// <summary>
        /// Enumerates the whole WebUsers list to count it.
        /// </summary>
        public static int CountWebUsers
        {
            get
            {
                return WebUsers.Count();
            }
        }

        /// <summary>
        /// Returns String.Empty for a null result or any row count other than one. Otherwise it
        /// returns the login untrimmed.
        /// </summary>
        public static string WebUserForId(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                List<string> res = ExecuteQueryReport("select login from webuser where id=$1", id);
                if (res == null || res.Count != 1) return String.Empty;
                return res[0];
            }
        }

        public static WebuserDetail WebUserDetailsForId(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                // All lookup work happens in the WebuserDetail constructor. This method only wraps
                // the call in a trace scope.
                return new WebuserDetail(id);
            }
        }

        /// <summary>
        /// A null login is treated as empty, and single quotes are doubled before the lookup. id is
        /// written only when exactly one row with a parsable id comes back.
        /// </summary>
        public static bool GetWebUserId(string login, ref uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                string escapedLogin = (login ?? string.Empty).Replace("'", "''");
                List<string> item = ExecuteQueryReport("select id from webuser where login='$1'", escapedLogin);
                if (item == null || item.Count != 1) return false;

                uint result;
                if (!UInt32.TryParse(item[0], out result))
                    return false;

                id = result;
                return true;
            }
        }

        /// <summary>
        /// Uses a throwaway id, so the result only says whether GetWebUserId found exactly one
        /// matching row.
        /// </summary>
        public static bool CheckWebUserExists(string login)
        {
            using (LogManager.GetTracer(Logger))
            {
                uint id = 0;
                return GetWebUserId(login, ref id);
            }
        }

        /// <summary>
        /// Both conditions must hold: _ValidateUserCredentials returns 0 and the user is not
        /// locked. Because &amp;&amp; short-circuits, the lock check runs only after the
        /// credentials pass.
        /// </summary>
        public static bool IsUserValid(string login, string password)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {

                    return _ValidateUserCredentials(login, password) == 0 && !IsAppUserLocked(login);
                }
                catch (Exception exception)
                {
                    Logger.Error("_ValidateUserCredentials: " + exception.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// The whole login is serialized on Semaphore, so only one thread at a time can be inside
        /// this login block. The password is logged as "***", never in plain text.
        /// </summary>
        public static bool LoginAppUser(string login, string password, out string language, out string errMsg)
        {
            lock (Semaphore)
            {
                using (LogManager.GetTracer(Logger))
                {
                    string myLanguage = "de";
                    Logger.DebugFormat("LoginAppUser( {0}, {1}, {2})", login, "***", myLanguage);

                    // Invalid credentials or a locked user return early with language set to "de"
                    // and a fixed error text, and _loginAppUser is not called.
                    if (!IsUserValid(login, password))
                    {
                        language = myLanguage;
                        errMsg = "Benutzer / Passwort nicht ungültig.";
                        return false;
                    }
                    // Both out values are cleared first, so the exception path returns an empty
                    // language.
                    errMsg = String.Empty;
                    language = String.Empty;
                    try
                    {
                        int loginOk = 0;
                        int retVal = _loginAppUser(login, password, ref myLanguage, ref loginOk);
                        language = myLanguage;
                        // Success needs a zero return and a nonzero loginOk. Any other combination
                        // is reported in errMsg with both values, for example "Ret: 0, loginOK:
                        // 0".
                        if (retVal == 0 && loginOk != 0)
                            return true;
                        errMsg = "LoginWebUser failed. Ret: " + retVal + ", loginOK: " + loginOk;
                    }
                    catch (Exception exception)
                    {
                        errMsg = "LoginAppbUser: " + exception.Message;
                        Logger.ErrorFormat("loginAppUser: {0}", exception.Message);
                    }
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns true only when _incUploadWebUser returns 0. Exceptions are logged and give
        /// false.
        /// </summary>
        public static bool IncreaseNumberOfUploadsForWebUser(uint id, uint idBild, string origfilename)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    return _incUploadWebUser(id, idBild, origfilename) == 0;
                }
                catch (Exception exception)
                {
                    Logger.Error("_incUploadWebUser: " + exception.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// Returns true only when _incDownloadWebUser returns 0. Exceptions are logged and give
        /// false.
        /// </summary>
        public static bool IncreaseNumberOfDownloadsForWebUser(uint id, uint idBild, string origfilename)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    return _incDownloadWebUser(id, idBild, origfilename) == 0;
                }
                catch (Exception exception)
                {
                    Logger.Error("_incDownloadWebUser: " + exception.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// The session counts as valid only when _checkSession returns 0 and sets rc to exactly 1.
        /// A failed call, any other rc, or an exception gives false.
        /// </summary>
        public static bool IsSessionValid(string sessionGuid)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    int rc = 0;
                    if (_checkSession(sessionGuid, ref rc) == 0) return rc == 1;
                }
                catch (Exception exception)
                {
                    Logger.Error("_checkSession: " + exception.Message);
                }
                return false;
            }
        }
    }
}

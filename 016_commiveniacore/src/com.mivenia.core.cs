/*
 * Provides static operations on the partial Core class for sessions, user lookups, visibility
 * groups (Sichtbarkeit), special formats (Sonderformate) and recent imports. Work is done either
 * by underscore-prefixed routines that return 0 on success, or by ExecuteQueryReport, which fills
 * $1/$2 placeholders in a query text and returns rows as strings. Most members run inside a
 * LogManager tracer scope and turn exceptions into a logged message plus false, 0 or an empty
 * result. Lookups usually treat a null result, or a row count other than one, as "not found".
 * Several results also depend on shared state: User.LoggedOnUser and the
 * Sichtbarkeitsbeschraenkung flag, which only a superuser may switch off.
 */
namespace com.mivenia.core
{
    using com.mivenia.framework.common;
    using com.mivenia.framework.common.logging;
    using com.mivenia.user;
    using System;
    using System.Collections.Generic;

    public partial class Core
    {
        /// <summary>
        /// Opens a session through _enterSessionWebUser, which writes the user id into a ref
        /// variable. userId is assigned on every path: the real id on success, 0 on any failure or
        /// caught exception. ipAddress defaults to an empty string when the caller omits it.
        /// </summary>
        public static bool EnterSession(string sessionId, string login, string vorname, string name, out int userId, string ipAddress = "")
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {

                    int n = 0;
                    // Success needs both a 0 return code and a nonzero id. For example, code 0
                    // with n still 0 falls through and returns false with userId = 0.
                    if ((_enterSessionWebUser(sessionId, login, vorname, name, ipAddress, ref n) == 0) && (n != 0))
                    {
                        userId = n;
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    // Only the exception message is logged; the exception is swallowed and the
                    // method continues to the failure result below.
                    Logger.Error("EnterSession: " + ex.Message);
                }
                userId = 0;
                return false;
            }
        }

        /// <summary>
        /// Closes a session by its id; true only when _leaveSessionWebUser returns 0. An exception
        /// is logged and gives false.
        /// </summary>
        public static bool LeaveSession(int idUserSession)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    return _leaveSessionWebUser(idUserSession) == 0;
                }
                catch (Exception ex)
                {
                    Logger.Error("LeaveSession: " + ex.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// Hands out the ClassicUsers member as it is; nothing is filtered or counted here.
        /// </summary>
        public static IEnumerable<string> GetClassicUsers() {
            return ClassicUsers;
        }

        /// <summary>
        /// Delegates to EnumeratorHelper.Count on every read; no count is cached in this property.
        /// </summary>
        public static int CountClassicUsers {
            get { return EnumeratorHelper.Count(ClassicUsers); }
        }

        /// <summary>
        /// Returns the login only when the query yields exactly one row. Zero or several rows give
        /// an empty string, so callers cannot tell an unknown id from a duplicate.
        /// </summary>
        public static string UserForId(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                var result = ExecuteQueryReport("select login from user where id=$1", id);
                if (result.Count != 1) return string.Empty;
                return result[0];
            }
        }

        /// <summary>
        /// Reports a user as locked whenever the answer is uncertain. A null result, a row count
        /// other than one, or a value that does not parse as int all return true.
        /// </summary>
        public static bool IsUserLocked(uint id) {
            using (LogManager.GetTracer(Logger))
            {
                var result = ExecuteQueryReport("select islocked from user where id=$1", id);
                if (result == null || result.Count != 1)
                {
                    Logger.ErrorFormat("Fehler beim Zugriff IsUserLocked zu ID User {0}", id);
                    return true;
                }
                int res = 0;
                // Example: "0" parses to 0 and gives false (not locked); "1" gives true. A
                // non-numeric value such as "x" also gives true through the else branch.
                if (int.TryParse(result[0], out res))
                {
                    return (0 != res);
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// The login is substituted inside quotes in the query text. id is written only after the
        /// single row parses as uint, so on any failure the caller's value stays untouched.
        /// </summary>
        public static bool GetClassicUserId(string login, ref uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                var result = ExecuteQueryReport("select id from user where login='$1'", login);
                if (result == null || result.Count != 1) return false;
                uint tmpId;
                if (!uint.TryParse(result[0], out tmpId)) return false;
                id = tmpId;
                return true;
            }
        }

        /// <summary>
        /// Existence is defined as a successful GetClassicUserId call. A login matching more than
        /// one row therefore counts as not existing.
        /// </summary>
        public static bool CheckClassicUserExists(string login) {
            using (LogManager.GetTracer(Logger))
            {
                uint id = 0;
                return GetClassicUserId(login, ref id);
            }
        }

        /// <summary>
        /// Shared visibility-restriction flag that the import query below reads to add a
        /// restriction clause.
        /// </summary>
        public static bool Sichtbarkeitsbeschraenkung
        {
            get
            {
                return _sichtbarkeitsBeschraenkung;
            }
            set
            {
                // Only switching the restriction off is guarded. A non-superuser setting false is
                // ignored without any log entry, while setting true always succeeds.
                if(!value && !User.IsSuperuser) { return; }
                _sichtbarkeitsBeschraenkung = value;
            }
        }

        /// <summary>
        /// Returns the VisibilityGroups member as it is, the same way GetClassicUsers does.
        /// </summary>
        public static IEnumerable<string> GetVisibilityGroups(){
            return VisibilityGroups;
        }

        /// <summary>
        /// Counts VisibilityGroups through EnumeratorHelper on each read.
        /// </summary>
        public static int CountVisibilityGroups {
            get { return EnumeratorHelper.Count(VisibilityGroups); }
        }

        /// <summary>
        /// Passes the asset id to _assignIdVideoAllSichtbarkeit. Unlike most members here, an
        /// exception is logged as a warning, not an error, and still gives false.
        /// </summary>
        public static bool AssignVisibilityGroupAllAssets(uint idAsset) {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    if (_assignIdVideoAllSichtbarkeit(idAsset) == 0) { return true; }
                }
                catch (Exception ex)
                {
                    Logger.Warn("Fehler bei _assignIdVideoAllSichtbarkeit: " + ex.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// Builds a throwaway VisibilityGroupDetail with only Color set and reads its ColorName, so
        /// the color-to-name mapping lives in that type, not here.
        /// </summary>
        public static string GetVisibilityGroupColorName(int color){
            using (LogManager.GetTracer(Logger))
            {
                return new Core.VisibilityGroupDetail{ Name = "", Description = "", Color = color}.ColorName;
            }
        }

        /// <summary>
        /// True only if one of the web user's group names equals SichtbarkeitsgruppeAlleObjekte.
        /// string.Equals is ordinal and case-sensitive, so a name differing only in case does not
        /// match.
        /// </summary>
        public static bool WebUserMaySeeAll(string login)
        {
            using (LogManager.GetTracer(Logger))
            {
                var groups = GetVisibilityGroupsForWebUser(login);
                foreach (var group in groups)
                {
                    if (group.Equals(SichtbarkeitsgruppeAlleObjekte))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Returns an array copy of the rows. A null or empty login skips the query and yields an
        /// empty array. The login is used exactly as passed, without trimming or case change.
        /// </summary>
        public static IEnumerable<string> GetVisibilityGroupsForWebUser(string login)
        {
            using (LogManager.GetTracer(Logger))
            {
                var list = new List<string>();
                if (!string.IsNullOrEmpty(login))
                {
                    // Resolves in three steps: webuser id by login, then wu_sichtbarkeit link
                    // rows, then the names from sichtbarkeit.
                    var key = "select name from sichtbarkeit where id in (select idsichtbarkeit from wu_sichtbarkeit where idwebuser in (select id from webuser where login='$1'))";
                    var result = ExecuteQueryReport(key, login);
                    foreach (var item in result)
                    {
                        list.Add(item);
                    }
                }
                return list.ToArray();
            }
        }

        public static IEnumerable<string> GetVisibilityGroupsForClassicUser(string login)
        {
            using (LogManager.GetTracer(Logger))
            {
                var list = new List<string>();
                if (!string.IsNullOrEmpty(login))
                {
                    // Same three-step chain as the web variant, but through the user and
                    // user_sichtbarkeit tables.
                    var key = "select name from sichtbarkeit where id in (select idsichtbarkeit from user_sichtbarkeit where iduser in (select id from user where login='$1'))";
                    // The login is upper-cased before substitution, so classic users are matched
                    // by their upper-case login.
                    var result = ExecuteQueryReport(key, login.ToUpper());
                    foreach (var item in result)
                    {
                        list.Add(item);
                    }
                }
                return list.ToArray();
            }
        }

        /// <summary>
        /// Classic-user counterpart of WebUserMaySeeAll, with the same exact, case-sensitive match
        /// on SichtbarkeitsgruppeAlleObjekte.
        /// </summary>
        public static bool ClassicUserMaySeeAll(string login)
        {
            using (LogManager.GetTracer(Logger))
            {
                var groups = GetVisibilityGroupsForClassicUser(login);
                foreach (var group in groups)
                {
                    if (group.Equals(SichtbarkeitsgruppeAlleObjekte))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        //Prüft, ob der angemeldete Benutzer die Sichtbarkeitsgruppe kennt
        public static bool CurrentUserMaySee(string visibilityGroup)
        {
            // Checks the group list of User.LoggedOnUser, so the answer changes with whoever is
            // logged on. Only an exact membership counts: holding SichtbarkeitsgruppeAlleObjekte
            // alone returns false for any other group name.
            using (LogManager.GetTracer(Logger))
            {
                var groups = GetVisibilityGroupsForClassicUser(User.LoggedOnUser);
                foreach (var group in groups)
                {
                    if (group.Equals(visibilityGroup))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Looks for the user's automatic group, whose name is "* " followed by the trimmed,
        /// upper-cased login. A null or empty login returns false before any query runs.
        /// </summary>
        public static bool AutoVisibilityGroupExistsForClassicUser(string login)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (string.IsNullOrEmpty(login)) { return false; }
                // Example: " abc " becomes "ABC", and the group searched for is "* ABC".
                var trimmedLogin = login.Trim().ToUpper();
                var groups = GetVisibilityGroupsForClassicUser(trimmedLogin);
                foreach (var group in groups)
                {
                    if (group.Equals("* " + trimmedLogin))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Web-user twin of the check above. The login is trimmed and upper-cased here, because
        /// GetVisibilityGroupsForWebUser uses it unchanged.
        /// </summary>
        public static bool AutoVisibilityGroupExistsForWebUser(string login)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (string.IsNullOrEmpty(login)) { return false; }
                var trimmedLogin = login.Trim().ToUpper();
                var groups = GetVisibilityGroupsForWebUser(trimmedLogin);
                foreach (var group in groups)
                {
                    if (group.Equals("* " + trimmedLogin))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// _getSichtbarkeitBeschreibung fills description and color through ref. Callers should
        /// rely on those values only when true comes back, which requires a return code of 0.
        /// </summary>
        public static bool GetVisibilityGroupDetails(string group, ref string description, ref int color)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    if (_getSichtbarkeitBeschreibung(group, ref description, ref color) == 0) { return true; }
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("GetVisibilityGroupDetails: {0}.", ex.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// Removes a visibility group by name, with one protected exception.
        /// </summary>
        public static bool DeleteVisibilityGroup(string group)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    // The all-objects group cannot be deleted; this is refused before the native
                    // call. A null group throws on Equals, and the catch below turns that into a
                    // logged error and false.
                    if (group.Equals(SichtbarkeitsgruppeAlleObjekte)) { 
                        Logger.ErrorFormat("DeleteVisibilityGroup: {0} not allowed.", group);
                        return false;
                    }
                    if (_delSichtbarkeit(group) == 0) { return true; }
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("DeleteVisibilityGroup: {0}.", ex.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// Deletes the user's automatic group, building its name with the same "* " + trimmed
        /// upper-case rule the existence checks use. A null or empty user is refused with a
        /// warning.
        /// </summary>
        public static bool DeleteAutoVisibilityGroupOfUser(string user)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    if (string.IsNullOrEmpty(user))
                    {
                        Logger.Warn("Kann die Autosichtbarkeitsgruppe von User nicht löschen, da User nicht angegeben wurde.");
                        return false;
                    }
                    var trimmedUpperUser = user.Trim().ToUpper();
                    if (_delSichtbarkeit("* " + trimmedUpperUser) == 0) { return true; }
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("DeleteAutoVisibilityGroupOfUser zu User {0}: {1}.", user, ex.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// Changes description and color of an existing group through _updSichtbarkeit; true only
        /// on return code 0.
        /// </summary>
        public static bool UpdateVisibilityGroupDetails(string group, string description, int color)
        {
            using (LogManager.GetTracer(Logger))
            {
                try{
                    if (_updSichtbarkeit(group, description, color) == 0) { return true; }
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("UpdateVisibilityGroupDetails: {0}.", ex.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// Creates a group through _addSichtbarkeit; any nonzero code or exception gives false.
        /// </summary>
        public static bool StoreVisibilityGroup(string group, string description, int color)
        {
            using (LogManager.GetTracer(Logger))
            {
                try{
                    if (_addSichtbarkeit(group, description, color) == 0) { return true; }
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("StoreVisibilityGroup: {0}.", ex.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// Resolves the web user's id with ReadWebuserId. A successful read that yields id 0 means
        /// the login is unknown, which is logged as a warning and returns false.
        /// </summary>
        public static bool HasWebuserVisibilityGroup(string webUserLogin, string visibilityGroup)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    uint id = 0;
                    if (ReadWebuserId(webUserLogin, ref id))
                    {
                        if (id == 0)
                        {
                            Logger.WarnFormat("HasWebuserVisibilityGroup: Der Web-Benutzer {0} ist in mivenia unbekannt.", webUserLogin);
                            return false;
                        }
                        int result = 0;
                        // The query passes 2 as first argument for web users (the classic variants
                        // pass 1). Membership is true when the routine succeeds and writes any
                        // nonzero value into result.
                        if (_getSichtbarFuer(2, visibilityGroup, ref result, id) == 0) { return result != 0; }
                    }
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("HasWebuserVisibilityGroup: {0}.", ex.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// Same id resolution and unknown-user handling as HasWebuserVisibilityGroup. hasIt is sent
        /// as 1 or 0, and the id is cast to int for _setSichtbarFuer.
        /// </summary>
        public static bool SetWebuserVisibilityGroup(string webUserLogin, string visibilityGroup, bool hasIt)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    uint id = 0;
                    if (ReadWebuserId(webUserLogin, ref id))
                    {
                        if (id == 0)
                        {
                            Logger.WarnFormat("SetWebuserVisibilityGroup: Der Web-Benutzer {0} ist in mivenia unbekannt.", webUserLogin);
                            return false;
                        }
                        // A failing ReadWebuserId skips this call entirely and falls through to
                        // false without any log entry.
                        if (_setSichtbarFuer(2, visibilityGroup, hasIt ? 1 : 0, (int)id) == 0) { return true; }
                    }
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("SetWebuserVisibilityGroup: {0}.", ex.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// Classic users resolve their id through _getUserId as an int, which is cast to uint for
        /// _getSichtbarFuer with first argument 1.
        /// </summary>
        public static bool HasClassicUserVisibilityGroup(string classicUserLogin, string visibilityGroup)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    int userId = 0;
                    if (_getUserId(classicUserLogin, ref userId) == 0)
                    {
                        if (userId == 0)
                        {
                            Logger.WarnFormat("HasClassicUserVisibilityGroup: Der Benutzer {0} ist in mivenia unbekannt.", classicUserLogin);
                            return false;
                        }
                        int result = 0;
                        if (_getSichtbarFuer(1, visibilityGroup, ref result, (uint)userId) == 0) { return result != 0; }
                    }
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("HasClassicUserVisibilityGroup: {0}.", ex.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// Mirrors SetWebuserVisibilityGroup for classic users, passing 1 and the int id unchanged.
        /// </summary>
        public static bool SetClassicUserVisibilityGroup(string classicUserLogin, string visibilityGroup, bool hasIt)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    int userId = 0;
                    if (_getUserId(classicUserLogin, ref userId) == 0)
                    {
                        if (userId == 0)
                        {
                            Logger.WarnFormat("SetClassicUserVisibilityGroup: Der Benutzer {0} ist in mivenia unbekannt.", classicUserLogin);
                            return false;
                        }
                        if (_setSichtbarFuer(1, visibilityGroup, hasIt ? 1 : 0, userId) == 0) { return true; }
                    }
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("SetClassicUserVisibilityGroup: {0}.", ex.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// Unlike most lookups here, several rows do not fail: the first row is returned. Only a
        /// null or empty result gives an empty string.
        /// </summary>
        public static String VisibilityGroupForId(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                var result = ExecuteQueryReport("select name from sichtbarkeit where id=$1", id);
                if (result == null || result.Count <= 0) { return string.Empty; }
                return result[0];
            }
        }

        /// <summary>
        /// Requires exactly one row with a parsable uint. id is written only on success, otherwise
        /// it keeps the caller's value.
        /// </summary>
        public static bool GetVisibilityGroupId(String name, ref uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                var result = ExecuteQueryReport("select id from sichtbarkeit where name='$1'", name);
                if (result == null || result.Count != 1) { return false; }
                uint tmpId = 0;
                if (!uint.TryParse(result[0], out tmpId)) { return false; }
                id = tmpId;
                return true;
            }
        }

        /// <summary>
        /// Counts link rows in bild_sichtbarkeit for the group id. A missing row or an unparsable
        /// count gives 0.
        /// </summary>
        public static uint CountVisibilityGroupAssets(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                var result = ExecuteQueryReport("select count(*) from bild_sichtbarkeit where idsichtbarkeit=$1", id);
                if (result == null || result.Count <= 0) { return 0; }
                uint tmpCount = 0;
                return uint.TryParse(result[0], out tmpCount) ? tmpCount : (uint)0;
            }
        }

        /// <summary>
        /// Enumerates the Sonderformate member on every read.
        /// </summary>
        public static int CountSonderformate
        {
            get { return EnumeratorHelper.Count(Sonderformate); }
        }

        /// <summary>
        /// Counts assets whose special format has type 4 and which the logged-on user has marked
        /// through the markierung table. This getter has no tracer scope, and a failed query or
        /// parse gives 0.
        /// </summary>
        public static uint CountMarkedDocuments {
            get
            {
                var result = ExecuteQueryReport("select count(*) from bild b, sonderformat s where b.isspecial = s.id and s.type=4 and b.id in (select idbild from markierung m, user u where m.iduser= u.id and u.login='$1')", User.LoggedOnUser);
                if (result == null || result.Count != 1) { return 0; }
                uint tmpCount = 0;
                return uint.TryParse(result[0], out tmpCount) ? tmpCount : (uint)0; 
            }
        }
        public static uint CountAssetsSonderformatDocuments
        {
            get
            {
                // string.Format without arguments returns the text unchanged, since it holds no
                // braces; this counts every asset whose special format has type 4.
                var result = ExecuteQueryReport(string.Format("select count(*) from bild b, sonderformat s where b.isspecial=s.id and s.type=4 "));
                if (result == null || result.Count != 1) { return 0; }
                uint tmpCount = 0;
                return uint.TryParse(result[0], out tmpCount) ? tmpCount : (uint)0;
            }
        }
        public static uint CountAssetsSonderformat
        {
            get
            {
                // No type filter: counts every asset joined to any special format.
                var result = ExecuteQueryReport(string.Format("select count(*) from bild b, sonderformat s where b.isspecial=s.id"));
                if (result == null || result.Count != 1) { return 0; }
                uint tmpCount = 0;
                return uint.TryParse(result[0], out tmpCount) ? tmpCount : (uint)0; 
            }
        }
        public static uint CountAssetsSonderformatAudio
        {
            get
            { 
                // Same count as above, limited to special-format type 2.
                var result = ExecuteQueryReport(string.Format("select count(*) from bild b, sonderformat s where b.isspecial=s.id and s.type=2 "));
                if (result == null || result.Count != 1) { return 0; }
                uint tmpCount = 0;
                return uint.TryParse(result[0], out tmpCount) ? tmpCount : (uint)0; 
            }
        }
        public static uint CountAssetsSonderformatGrafphic
        {
            get
            { 
                // Same count, limited to special-format type 5.
                var result = ExecuteQueryReport(string.Format("select count(*) from bild b, sonderformat s where b.isspecial=s.id and s.type=5 "));
                if (result == null || result.Count != 1) { return 0; }
                uint tmpCount = 0;
                return uint.TryParse(result[0], out tmpCount) ? tmpCount : (uint)0; 
            }
        }

        public static uint CountMarkedGraphic {
            get
            {
                // Marked-by-logged-on-user count for type 5, built like CountMarkedDocuments.
                var result = ExecuteQueryReport("select count(*) from bild b, sonderformat s where b.isspecial = s.id and s.type=5 and b.id in (select idbild from markierung m, user u where m.iduser= u.id and u.login='$1')", User.LoggedOnUser);
                if (result == null || result.Count != 1) { return 0; }
                uint tmpCount = 0;
                return uint.TryParse(result[0], out tmpCount) ? tmpCount : (uint)0; 
            }
        }
        public static uint CountAssetsSonderformatOther
        {
            get
            { 
                // Same count, limited to special-format type 1.
                var result = ExecuteQueryReport(string.Format("select count(*) from bild b, sonderformat s where b.isspecial=s.id and s.type=1 "));
                if (result == null || result.Count != 1) { return 0; }
                uint tmpCount = 0;
                return uint.TryParse(result[0], out tmpCount) ? tmpCount : (uint)0; 
            }
        }

        public static uint CountMarkedSonderformatOther {
            get
            {
                // Marked-by-logged-on-user count for type 1.
                var result = ExecuteQueryReport("select count(*) from bild b, sonderformat s where b.isspecial = s.id and s.type=1 and b.id in (select idbild from markierung m, user u where m.iduser= u.id and u.login='$1')", User.LoggedOnUser);
                if (result == null || result.Count != 1) { return 0; }
                uint tmpCount = 0;
                return uint.TryParse(result[0], out tmpCount) ? tmpCount : (uint)0; 
            }
        }

        public static uint CountMarkedAudios {
            get
            { 
                // Marked-by-logged-on-user count for type 2.
                var result = ExecuteQueryReport("select count(*) from bild b, sonderformat s where b.isspecial = s.id and s.type=2 and b.id in (select idbild from markierung m, user u where m.iduser= u.id and u.login='$1')", User.LoggedOnUser);
                if (result == null || result.Count != 1) { return 0; }
                uint tmpCount = 0;
                return uint.TryParse(result[0], out tmpCount) ? tmpCount : (uint)0; 
            }
        }

        public static uint CountMarkedRawImages {
            get
            { 
                // Counts marked assets by their israw column being nonzero instead of by special
                // format.
                var result = ExecuteQueryReport("select count(*) from bild b where b.israw <> 0 and b.id in (select idbild from markierung m, user u where m.iduser= u.id and u.login='$1')", User.LoggedOnUser);
                if (result == null || result.Count != 1) { return 0; }
                uint tmpCount = 0;
                return uint.TryParse(result[0], out tmpCount) ? tmpCount : (uint)0; 
            }
        }

        public static uint CountRawImages {
            get
            { 
                // Counts every asset with a nonzero israw, regardless of who marked it.
                var result = ExecuteQueryReport(string.Format("select count(*) from bild b where israw <> 0 "));
                if (result == null || result.Count != 1) { return 0; }
                uint tmpCount = 0;
                return uint.TryParse(result[0], out tmpCount) ? tmpCount : (uint)0; 
            }
        }

        /// <summary>
        /// Each of the five Count... getters from here on forwards to its CountAssets...
        /// counterpart, so both names run the same query.
        /// </summary>
        public static uint CountSonderformatAudios {
            get { return CountAssetsSonderformatAudio; }
        }

        public static uint CountSonderformatVideos {
            get { return CountAssetsSonderformatVideo; }
        }

        public static uint CountSonderformatDocuments {
            get { return CountAssetsSonderformatDocuments; }
        }

        public static uint CountSonderformatGraphics {
            get { return CountAssetsSonderformatGrafphic; }
        }

        public static uint CountSonderformatOthers {
            get { return CountAssetsSonderformatOther; }
        }

        /// <summary>
        /// Returns the trimmed desc column for exactly one matching row, otherwise an empty string.
        /// </summary>
        public static String GetSpecialFormatDescriptionForId(uint id) {
            using (LogManager.GetTracer(Logger))
            {
                var result = ExecuteQueryReport("select desc from sonderformat where id=$1", id);
                if (result == null || result.Count != 1) { return string.Empty; }
                return result[0].Trim();
            }
        }

        /// <summary>
        /// The sonderformat.ext column holds a numeric extension id, not the extension text.
        /// Example: ext "17" parses to 17, and GetExtensionForId(17) returns the text. A
        /// non-numeric value gives an empty string.
        /// </summary>
        public static String GetSpecialFormatExtensionForId(uint id) {
            using (LogManager.GetTracer(Logger))
            {
                var result = ExecuteQueryReport("select ext from sonderformat where id=$1", id);

                if (result == null || result.Count != 1) return string.Empty;
                uint tmpExtId;
                if (uint.TryParse(result[0], out tmpExtId)) { return GetExtensionForId(tmpExtId); }
                return string.Empty;
            }
        }

        /// <summary>
        /// The name is upper-cased before the query, so extensions are matched by their upper-case
        /// text; callers must pass a non-null name.
        /// </summary>
        public static bool GetExtensionId(String name, ref uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                var result = ExecuteQueryReport("select id from extension where ext='$1'", name.ToUpper());
                if (result == null || result.Count != 1) return false;

                uint tmpId;

                if (!uint.TryParse(result[0], out tmpId)) return false;
                id = tmpId;
                return true;
            }
        }

        /// <summary>
        /// Returns the trimmed extension text for one matching row, otherwise an empty string.
        /// </summary>
        public static String GetExtensionForId(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                var result = ExecuteQueryReport("select ext from extension where id=$1", id);
                if (result == null || result.Count != 1) return string.Empty;

                return result[0].Trim();
            }
        }

        /// <summary>
        /// Works in two steps: extension text to extension id, then the special format whose ext
        /// column equals that id. Each step must find exactly one row, and id is written only at
        /// the end.
        /// </summary>
        public static bool GetSpecialFormatIdForExtension(String extension, ref uint id) {
            using (LogManager.GetTracer(Logger))
            {
                if (string.IsNullOrEmpty(extension)) { return false; }
                uint extensionId = 0;
                if (!GetExtensionId(extension, ref extensionId)) { return false; }
                var result = ExecuteQueryReport("select id from sonderformat where ext=$1", extensionId);
                if (result == null || result.Count != 1) return false;

                uint tmpId;

                if (!uint.TryParse(result[0], out tmpId)) return false;
                id = tmpId;
                return true;
            }
        }

        /// <summary>
        /// Looks up a special format by its exact desc text, placed in quotes; id is written only
        /// on a single parsable row.
        /// </summary>
        public static bool GetSpecialFormatIdForDescription(String name, ref uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                var result = ExecuteQueryReport("select id from sonderformat where desc='$1'", name);
                if (result == null || result.Count != 1) return false;

                uint tmpId;

                if (!uint.TryParse(result[0], out tmpId)) return false;
                id = tmpId;
                return true;
            }
        }

        /// <summary>
        /// Goes from format id to detail, then to extension id, then counts bild rows with that
        /// extension. It counts by extension, not by bild.isspecial, and any failed step gives 0.
        /// </summary>
        public static uint CountSpecialFormatAssets(uint id) {
            using (LogManager.GetTracer(Logger))
            {
                var specialFormatDetail = GetSpecialFormatDetailForId(id);
                if (specialFormatDetail == null) return 0;
                uint tmpExtensionId = 0;
                if (!GetExtensionId(specialFormatDetail.Extension, ref tmpExtensionId)) { return 0; }
                var result = ExecuteQueryReport("select count(*) from bild where ext=$1", tmpExtensionId);
                if (result == null || result.Count != 1) return 0;

                uint tmpCount;

                return uint.TryParse(result[0], out tmpCount) ? tmpCount : (uint)0;
            }
        }

        /// <summary>
        /// Gets the extension text through two queries, then scans Sonderformate for the first
        /// entry whose Extension matches ignoring case. Null is returned when the text is empty or
        /// nothing matches.
        /// </summary>
        public static SpecialFormatDetail GetSpecialFormatDetailForId(uint id) {
            using (LogManager.GetTracer(Logger))
            {
                string extension = GetSpecialFormatExtensionForId(id);
                if (string.IsNullOrEmpty(extension)) return null;

                foreach (var sonderformat in Sonderformate)
                {
                    if (sonderformat.Extension.Equals(extension, StringComparison.OrdinalIgnoreCase))
                    {
                        return sonderformat;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Only a superuser may delete. Others are refused with a warning before
        /// _deleteSonderformat is called; success means a return code of 0.
        /// </summary>
        public static bool DeleteSonderformat(string description)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!IsCurrentUserSuperUser)
                {
                    Logger.WarnFormat("Das Sonderformat {0} konnte nicht gelöscht werden, da der aktuelle User nicht über die erforderlichen Rechte verfügt.", description);
                    return false;
                }
                try
                {
                    return _deleteSonderformat(description) == 0;
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("_deleteSonderformat: {0}.", ex.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// Checks the superuser right, then the type range, before calling _storeSonderformat.
        /// isactive is passed as 1 or 0.
        /// </summary>
        public static bool StoreSonderformat(string extension, string description, int typ, bool isactive) {
            using (LogManager.GetTracer(Logger))
            {
                if (!IsCurrentUserSuperUser)
                {
                    Logger.WarnFormat("Das Sonderformat {0} konnte nicht gespeichert werden, da der aktuelle User nicht über die erforderlichen Rechte verfügt.", description);
                    return false;
                }
                // Accepted types are 1 through 5. For example, 0 or 6 is logged as an error and
                // returns false without calling the store routine.
                if (typ < 1 || typ > 5){
                    Logger.ErrorFormat("Das Sonderformat {0} konnte nicht gespeichert werden, da der angegebene Typ {1} einen unerwarteten Wert enthält.", description, typ);
                    return false;
                }
                try
                {
                    return _storeSonderformat(extension, description, typ, isactive ? 1 : 0) == 0;
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("_storeSonderformat: {0}.", ex.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// Maps each enum member to its alias counter. Any other value throws
        /// ArgumentOutOfRangeException, which is not caught here.
        /// </summary>
        public static uint GetCountAssetsWithSpecialFormatType(SpecialFormatDetail.SpecialformatType typ)
        {
            using (LogManager.GetTracer(Logger))
            {
                switch(typ){
                    case SpecialFormatDetail.SpecialformatType.Sonstige:
                        return CountSonderformatOthers;
                    case SpecialFormatDetail.SpecialformatType.Audio:
                        return CountSonderformatAudios;
                    case SpecialFormatDetail.SpecialformatType.Video:
                        return CountSonderformatVideos;
                    case SpecialFormatDetail.SpecialformatType.Dokument:
                        return CountSonderformatDocuments;
                    case SpecialFormatDetail.SpecialformatType.Grafik:
                        return CountSonderformatGraphics;
                    default:
                        throw new ArgumentOutOfRangeException("typ", typ, null);
                }
            }
        }

        /// <summary>
        /// Builds one of six query texts (three sources, each with or without a row limit) for
        /// type-4 special-format assets, then hands text, maxCount and user to
        /// GetLatestItemsDistinct.
        /// </summary>
        public static IEnumerable<uint> GetLatestImportedDocuments(bool useLogbook = true, string user = null, int maxCount = 100)
        {
            using (LogManager.GetTracer(Logger))
            {
                String sql;
                // Logbook queries select oid, so the restriction clause filters on oid when
                // Sichtbarkeitsbeschraenkung is on.
                String sqlSichtbar = Sichtbarkeitsbeschraenkung ? "and oid in (select id from v_bild_restricted) " : string.Empty;
                // Without the logbook, "latest" means the highest bild id, and the user argument
                // does not appear in the query text.
                if (useLogbook == false)
                {
                    // This query has no oid column, so the restriction clause is rebuilt against
                    // b.id.
                    sqlSichtbar = Sichtbarkeitsbeschraenkung ? "and b.id in (select id from v_bild_restricted) " : string.Empty;
                    // A maxCount of 0 or less drops "fetch first $1 rows only", returning every
                    // matching id.
                    sql = maxCount > 0 ? "select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=4 " + sqlSichtbar + "order by b.id desc fetch first $1 rows only" :
                        "select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=4 " + sqlSichtbar + "order by b.id desc";
                }
                else
                {
                    // Without a user, every logbook row with event 'I' and otype 'B' for a type-4
                    // asset counts, newest date first.
                    if (string.IsNullOrEmpty(user))
                    {
                        sql = maxCount > 0 ? "select oid from logbook where event='I' and otype='B' and oid in (select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=4) " + sqlSichtbar + "order by date desc fetch first $1 rows only" :
                            "select oid from logbook where event='I' and otype='B' and oid in (select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=4) " + sqlSichtbar + "order by date desc";
                    }
                    else
                    {
                        // With a user, the logbook is joined to user by login. Here $1 stands for
                        // the login and $2 for the row limit, unlike the other branches, where $1
                        // is the limit.
                        sql = maxCount > 0 ? "select oid from logbook log, user u where u.id = log.userid and u.login = '$1' and log.event='I' and log.otype='B' and oid in (select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=4) " + sqlSichtbar + "order by log.date desc fetch first $2 rows only" :
                            "select oid from logbook log, user u where u.id = log.userid and u.login = '$1' and log.event='I' and log.otype='B' and oid in (select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=4) " + sqlSichtbar + "order by log.date desc";
                    }
                }
                // Only the text is built here; GetLatestItemsDistinct runs the query with maxCount
                // and user and produces the ids returned to the caller.
                return GetLatestItemsDistinct(sql, maxCount, user);
            }
        }
    }
}

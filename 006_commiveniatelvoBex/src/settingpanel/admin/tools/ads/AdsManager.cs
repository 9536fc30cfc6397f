/*
 * Wraps Active Directory group and user administration for one domain behind a lazily created
 * shared instance. Callers get it through Instanz(domain), whose Domain setter validates the name
 * once per process via CheckDomain, opens the LDAP root entry and sets IsInitialized, which most
 * operations check first. Group lookups and edits go through
 * System.DirectoryServices.AccountManagement with a fresh PrincipalContext per call, while
 * attribute reads and writes and the recursive member walk use DirectorySearcher over the stored
 * LDAP entry. Failures are reported by return values (false, empty string or empty list), and the
 * reason goes into the static LatestResultMessage, which the next call overwrites.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.ads
{
    /// <summary>
    /// Only one instance is created per process, so a domain switch through Instanz changes the
    /// state seen by every holder of the reference.
    /// </summary>
    public class AdsManager
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof (AdsManager));

        private const string ManagerNotInitialized = "ADS Manager wurde noch nicht initialisiert.";
        private const string AdsManagerPrefix = "ADS Manager: ";
        /// <summary>
        /// Stored before validation in the Domain setter, so it holds the last requested domain
        /// even when that domain failed the check; PrincipalContext reads it on every call.
        /// </summary>
        private string _domain;
        /// <summary>
        /// Filled once by GroupAttributes from the first group found and kept for the instance's
        /// lifetime; the Domain setter does not clear it, so it survives domain changes.
        /// </summary>
        readonly List<string> _cachedAttributes = new List<string>();
        /// <summary>
        /// Cycle guard for the recursive member walk: a group name is added before its members are
        /// read, so a group that contains itself or sits in a loop is visited once; cleared at the
        /// start of GetGroupLogins and GetGroupLoginsForPrefix.
        /// </summary>
        readonly HashSet<string> _searchedGroups = new HashSet<string>();
        /// <summary>
        /// Collects the user logins found by the walk; being a set, a user reached through several
        /// groups appears once, and its contents are copied and sorted into the returned list.
        /// </summary>
        readonly HashSet<string> _foundUsers = new HashSet<string>();
        
        /// <summary>
        /// Root entry for every DirectorySearcher here; replaced by each Domain assignment that
        /// passes, including reassignment of an already checked domain.
        /// </summary>
        private DirectoryEntry _ldapConnection;

        /// <summary>
        /// Static across all instances: domain names that passed CheckDomain, so later assignments
        /// skip the network checks. Failed names are never added and are checked again each time.
        /// </summary>
        private static readonly HashSet<string> _checkedDomains = new HashSet<string>();


        /// <summary>
        /// Protected so instances come only from SingletonInstanz; the manager stays uninitialized
        /// until a Domain assignment passes validation.
        /// </summary>
        protected AdsManager()
        {
            using (LogManager.GetTracer(Logger))
            {
                IsInitialized = false;
            }
        }

        //
        // Singletonklasse
        private static AdsManager _instance;
        /// <summary>
        /// Creates the instance on first access and returns that same object on every later access.
        /// </summary>
        protected static AdsManager SingletonInstanz
        {
            get
            {
                // lazy instantiation
                if (_instance == null)
                    _instance = new AdsManager();
                return _instance;
            }
        }
        /// <summary>
        /// Every call reassigns Domain, which reruns the setter even for the same name: a cached
        /// domain skips CheckDomain but still gets a new LDAP root entry. The returned object is
        /// the shared instance, so callers holding it earlier see the new domain too.
        /// </summary>
        public static AdsManager Instanz(string domain)
        {
            SingletonInstanz.Domain = domain;
            return SingletonInstanz;
        }
        /// <summary>
        /// Returns a new context bound to the current domain on each read, so each caller owns it
        /// and disposes it with a using block; constructing a domain context contacts the domain,
        /// which TestServerConnection relies on.
        /// </summary>
        private PrincipalContext PrincipalContext
        {
            get
            {
                return new PrincipalContext(ContextType.Domain, _domain);
            }
        }

        /// <summary>
        /// Guard read by the instance operations; true only after the most recent Domain assignment
        /// passed validation.
        /// </summary>
        private bool IsInitialized
        {
            get;
            set;
        }
        public string Domain
        {
            get { return _domain; }
            // The value is stored first, so Domain reports the new name even when validation
            // fails; IsInitialized then turns false and the operations refuse to run.
            private set
            {
                _domain = value;
                // Names already in the static cache bypass CheckDomain; CheckDomain also adds the
                // name on success and starts with the same cache test, so a name is validated over
                // the network at most once while it keeps passing.
                if (!_checkedDomains.Contains(_domain))
                {
                    if (!CheckDomain(_domain))
                    {
                        // LatestResultMessage here holds the reason CheckDomain has just stored.
                        Logger.WarnFormat("ADS Manager: Es muss ein gültiger Domain-Name angegeben werden: {0}", LatestResultMessage);
                        IsInitialized = false;
                        return;
                    }
                }
                Logger.DebugFormat("Validierung der Domain {0} erfolgreich.", _domain);
                // The DirectoryEntry constructor does not contact the server, so a bad binding
                // only shows up as an exception in the first search that uses this entry.
                _ldapConnection = new DirectoryEntry("LDAP://" + _domain);
                IsInitialized = true;
            }
        }
        /// <summary>
        /// Static, so it is shared by the whole process and overwritten by the next call that sets
        /// it; read it right after the call whose outcome you need.
        /// </summary>
        public static string LatestResultMessage
        {
            get;
            set;
        }

        /// <summary>
        /// Replaces the characters that have special meaning in LDAP search filters with a
        /// backslash and two hex digits, so a name cannot change the filter's structure; e.g.
        /// "a*(b)" becomes "a\2a\28b\29". The callers reject null and empty names before they get
        /// here.
        /// </summary>
        private static string EscapeLdapFilterValue(string value)
        {
            if (value == null) return String.Empty;
            var builder = new StringBuilder();
            foreach (char ch in value)
            {
                switch (ch)
                {
                    // Each input character is handled exactly once, so the backslashes added by
                    // these replacements are never escaped again.
                    case '\\': builder.Append("\\5c"); break;
                    case '*': builder.Append("\\2a"); break;
                    case '(': builder.Append("\\28"); break;
                    case ')': builder.Append("\\29"); break;
                    case '\0': builder.Append("\\00"); break;
                    default: builder.Append(ch); break;
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// Static check used by the Domain setter and callable directly. It tests in order: cache,
        /// empty name, network availability, then name validity via NetworkConnectionAvailability,
        /// and stops at the first failure with its reason in LatestResultMessage. Only a passing
        /// name is cached.
        /// </summary>
        public static bool CheckDomain(string domainName)
        {
            using (LogManager.GetTracer(Logger))
            {
                // A cache hit returns before anything else and leaves LatestResultMessage
                // untouched.
                if (_checkedDomains.Contains(domainName)) return true;
                // Runs after the cache lookup; HashSet accepts a null lookup, so a null name
                // reaches this branch and fails here.
                if (String.IsNullOrEmpty(domainName))
                {
                    LatestResultMessage = "ADS Manager: Es muss ein Domain-Name angegeben werden.";
                    Logger.Warn(LatestResultMessage);
                    return false;
                }
                // Being offline fails before the name is examined, and since failures are not
                // cached, the same domain passes on a later call once the network is up.
                if (!NetworkConnectionAvailability.Instanz.IsOnline)
                {
                    LatestResultMessage = "mivenia ADS Manager ist nicht mit dem LAN verbunden.";
                    Logger.Info(LatestResultMessage);
                    return false;
                }
                string error;
                // The out parameter carries the validator's own error text, which becomes
                // LatestResultMessage unchanged.
                if (!NetworkConnectionAvailability.CheckDomainName(domainName, out error))
                {
                    LatestResultMessage = error;
                    Logger.WarnFormat("ADS Manager: Domain-Name {0} ist nicht gültig: {1}", domainName, LatestResultMessage);
                    return false;
                }
                _checkedDomains.Add(domainName);
                LatestResultMessage = String.Format("ADS Manager: Die Domain {0} ist gültig.", domainName);
                Logger.Debug(LatestResultMessage);
                return true;
            }
        }
        /// <summary>
        /// Query by example: a GroupPrincipal with only Name set acts as the filter, and
        /// PrincipalSearcher returns the first match. Errors are logged and reported as false, so
        /// callers can only tell a missing group from a failed query through LatestResultMessage;
        /// on success the message is not changed.
        /// </summary>
        public bool GroupExists(string groupName)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!IsInitialized)
                {
                    LatestResultMessage = ManagerNotInitialized;
                    Logger.Warn(LatestResultMessage);
                    return false;
                }
                try
                {
                    using (var context = PrincipalContext)
                    {
                        // This example principal is never saved; it only describes the search.
                        var group = new GroupPrincipal(context);
                        group.Name = groupName;
                        using (var pSearcher = new PrincipalSearcher(group))
                        {
                            return pSearcher.FindOne() != null;
                        }
                    }
                }
                catch (Exception e)
                {
                    LatestResultMessage = String.Format("ADS Manager: Fehler in GroupExists: {0}", e.Message);
                    Logger.Error(LatestResultMessage);
                }
                return false;
            }
        }
        /// <summary>
        /// Delegates with an empty description, which leaves the attribute unset, and Global scope.
        /// </summary>
        public bool CreateGroup(string groupName)
        {
            using (LogManager.GetTracer(Logger))
            {
                return CreateGroup(groupName, String.Empty, GroupScope.Global);
            }
        }
        /// <summary>
        /// Delegates with the caller's description and Global scope.
        /// </summary>
        public bool CreateGroup(string groupName, string description)
        {
            using (LogManager.GetTracer(Logger))
            {
                return CreateGroup(groupName, description, GroupScope.Global);
            }
        }
        /// <summary>
        /// Returns false without creating anything when GroupExists already finds the name; that
        /// lookup runs as its own query before the create.
        /// </summary>
        public bool CreateGroup(string groupName, string description, GroupScope scope)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!IsInitialized)
                {
                    LatestResultMessage = ManagerNotInitialized;
                    Logger.Warn(LatestResultMessage);
                    return false;
                }
                if (String.IsNullOrEmpty(groupName))
                {
                    LatestResultMessage = "ADS Manager: Es wurde kein Gruppen-Name angegeben.";
                    Logger.Warn(LatestResultMessage);
                    return false;
                }
                if (GroupExists(groupName))
                {
                    LatestResultMessage = String.Format("ADS Manager: Die Gruppe {0} existiert bereits.", groupName);
                    Logger.InfoFormat(LatestResultMessage);
                    return false;
                }
                try
                {
                    using (var context = PrincipalContext)
                    {
                        // The constructor's second argument sets the SAM account name; nothing
                        // reaches the directory until Save.
                        var group = new GroupPrincipal(context, groupName);
                        group.GroupScope = scope;
                        // An empty description leaves the attribute unset instead of writing an
                        // empty value.
                        if (!String.IsNullOrEmpty(description))
                        {
                            group.Description = description;
                        }
                        // Save creates the object; a failure such as missing rights throws and
                        // ends in the catch with false.
                        group.Save();
                        LatestResultMessage = String.Format("ADS Manager: Gruppe {0} wurde erfolgreich erzeugt mit Beschreibung {1} und Scope {2}.", groupName, description, scope);
                        Logger.Info(LatestResultMessage);
                        return true;
                    }
                }
                catch (Exception e)
                {
                    LatestResultMessage = String.Format("ADS Manager: Fehler in CreateGroup: {0}", e.Message);
                    Logger.Error(LatestResultMessage);
                }
                return false;
            }
        }
        public bool GetGroupProperties(string groupName, out string description,
                             out GroupScope scope)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Both out values get defaults before any check, so every false result leaves an
                // empty description and Local scope.
                description = String.Empty;
                scope = GroupScope.Local;
                if (!IsInitialized)
                {
                    LatestResultMessage = ManagerNotInitialized;
                    Logger.Warn(LatestResultMessage);
                    return false;
                }
                if (String.IsNullOrEmpty(groupName))
                {
                    LatestResultMessage = "ADS Manager: Es wurde kein Gruppen-Name angegeben.";
                    Logger.Warn(LatestResultMessage);
                    return false;
                }
                if (!GroupExists(groupName))
                {
                    LatestResultMessage = String.Format("ADS Manager: Die Gruppe {0} existiert nicht.", groupName);
                    Logger.InfoFormat(LatestResultMessage);
                    return false;
                }
                try
                {
                    using (var context = PrincipalContext)
                    {
                        // Looks up by the Name identity type, matching how GroupExists searched; a
                        // null here returns false without setting a new message.
                        var group = GroupPrincipal.FindByIdentity(context, IdentityType.Name, groupName);
                        if (group != null)
                        {
                            // Description can come back null when the group has none.
                            description = group.Description;
                            // GroupScope is nullable on the principal; a null keeps the Local
                            // default even though the method returns true.
                            if (group.GroupScope != null)
                            {
                                scope = (GroupScope)group.GroupScope;
                            }
                            return true;
                        }
                    }
                }
                catch (Exception e)
                {
                    LatestResultMessage = String.Format("ADS Manager: Fehler in GetGroupProperties: {0}", e.Message);
                    Logger.Error(LatestResultMessage);
                }
                return false;
            }
        }
        /// <summary>
        /// Existence is checked first, so a missing group gives false with a message rather than an
        /// exception.
        /// </summary>
        public bool RemoveGroup(string groupName)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!IsInitialized)
                {
                    LatestResultMessage = ManagerNotInitialized;
                    Logger.Warn(LatestResultMessage);
                    return false;
                }
                if (String.IsNullOrEmpty(groupName))
                {
                    LatestResultMessage = "ADS Manager: Es wurde kein Gruppen-Name angegeben.";
                    Logger.Warn(LatestResultMessage);
                    return false;
                }
                if (!GroupExists(groupName))
                {
                    LatestResultMessage = String.Format("ADS Manager: Die Gruppe {0} existiert nicht.", groupName);
                    Logger.InfoFormat(LatestResultMessage);
                    return false;
                }
                try
                {
                    using (var context = PrincipalContext)
                    {
                        var group = GroupPrincipal.FindByIdentity(context, IdentityType.Name, groupName);
                        if (group != null)
                        {
                            // Delete removes the directory object at once, with no Save after it;
                            // on success only the log line is written, so LatestResultMessage
                            // keeps the text of an earlier call.
                            group.Delete();
                            Logger.InfoFormat("ADS Manager: Gruppe {0} wurde erfolgreich gelöscht.", groupName);
                            return true;
                        }
                    }
                }
                catch (Exception e)
                {
                    LatestResultMessage = String.Format("ADS Manager: Fehler in RemoveGroup: {0}", e.Message);
                    Logger.Error(LatestResultMessage);
                }
                return false;
            }
        }
        /// <summary>
        /// Only the description can change; a null or empty description keeps the stored value, yet
        /// Save still runs and the call reports success.
        /// </summary>
        public bool UpdateGroupProperties(string groupName, string description)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!IsInitialized)
                {
                    LatestResultMessage = ManagerNotInitialized;
                    Logger.Warn(LatestResultMessage);
                    return false;
                }
                if (String.IsNullOrEmpty(groupName))
                {
                    LatestResultMessage = "ADS Manager: Es wurde kein Gruppen-Name angegeben.";
                    Logger.Warn(LatestResultMessage);
                    return false;
                }
                if (!GroupExists(groupName))
                {
                    LatestResultMessage = String.Format("ADS Manager: Die Gruppe {0} existiert nicht.", groupName);
                    Logger.InfoFormat(LatestResultMessage);
                    return false;
                }
                try
                {
                    using (var context = PrincipalContext)
                    {
                        var group = GroupPrincipal.FindByIdentity(context, IdentityType.Name, groupName);
                        if (group != null)
                        {
                            if (!String.IsNullOrEmpty(description))
                            {
                                group.Description = description;
                            }
                            // Save writes the changed description back; with no change it still
                            // completes and returns true.
                            group.Save();
                            LatestResultMessage = String.Format("ADS Manager: Gruppe {0} wurde erfolgreich aktualisiert mit Beschreibung {1}.", groupName, description);
                            Logger.Info(LatestResultMessage);
                            return true;
                        }
                    }
                }
                catch (Exception e)
                {
                    LatestResultMessage = String.Format("ADS Manager: Fehler in UpdateGroupProperties: {0}", e.Message);
                    Logger.Error(LatestResultMessage);
                }
                return false;
            }
        }


        /// <summary>
        /// Liest alle (auch transitiv hinzugefügten) Login-Namen einer Gruppe aus.
        /// </summary>
        /// <param name="group">Name einer AD-/LDAP-Gruppe in forest/domain.</param>
        /// <returns>Eine Collection der first-level transitiv hinzugefügten Logins</returns>
        public List<string> GetGroupLogins(string group)
        {
            // Resets the shared sets, walks the group and all nested groups, and returns the
            // distinct user logins. An error inside a nested group is caught in that recursion
            // level, so the logins found elsewhere are still returned.
            using (LogManager.GetTracer(Logger))
            {
                // Clearing is needed because the sets live on the shared instance and would
                // otherwise keep names from the previous call.
                _searchedGroups.Clear();
                _foundUsers.Clear();
                GetGroupLoginsInternal(group);
                List<string> result = new List<string>();
                foreach (string name in _foundUsers) result.Add(name);
                // Sorted with the default culture-aware string comparer.
                result.Sort();
                return result;
            }
        }
        /// <summary>
        /// Entry point with no login filter: an empty prefix accepts every user.
        /// </summary>
        private void GetGroupLoginsInternal(string group)
        {
            using (LogManager.GetTracer(Logger))
            {
                GetGroupLoginsInternal(group, String.Empty);
            }
        }

        /// <summary>
        /// Recursive step. It finds groups whose cn equals the name, opens each member entry from
        /// its distinguished name, recurses into member groups and records users whose login starts
        /// with prefix, ignoring case. The prefix filters users only; nested groups are always
        /// followed.
        /// </summary>
        private void GetGroupLoginsInternal(string group, string prefix)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The name is recorded before the initialization and empty checks, so even a
                // rejected name counts as searched for the rest of this walk.
                if (_searchedGroups.Contains(group)) return;
                Logger.DebugFormat("GetGroupLogins zu {0}", group);
                _searchedGroups.Add(group);
                if (!IsInitialized)
                {
                    LatestResultMessage = ManagerNotInitialized;
                    Logger.Debug(LatestResultMessage);
                    return;
                }
                if (String.IsNullOrEmpty(group))
                {
                    LatestResultMessage = String.Format("ADS Manager: Es wurde kein Gruppen-Name angegeben");
                    Logger.Debug(LatestResultMessage);
                    return;
                }
                try
                {
                    using (var searcher = new DirectorySearcher(_ldapConnection))
                    {
                        // For group "Sales" the filter is (&(objectClass=group)(cn=Sales));
                        // FindAll can return several entries with that cn in different containers,
                        // and all their members are merged.
                        string filter = String.Format("(&(objectClass=group)(cn={0}))", EscapeLdapFilterValue(group));
                        Logger.DebugFormat("Verwende Filter {0}", filter);
                        searcher.Filter = filter;
                        using (SearchResultCollection searchResults = searcher.FindAll())
                        foreach (SearchResult searchResul in searchResults)
                        {
                            // The member attribute holds distinguished names; each is turned into
                            // an LDAP path so the member's class and login can be read.
                            foreach (object obj in searchResul.Properties["member"])
                            {
                                using (DirectoryEntry directoryEntry = new DirectoryEntry(String.Format("LDAP://{0}", obj)))
                                {
                                    string directoryEntryName;
                                    try
                                    {
                                        // "as string" gives null when the value is missing, and
                                        // such members are skipped below; an exception while
                                        // reading falls back to the name in the path.
                                        directoryEntryName = directoryEntry.Properties["sAMAccountName"].Value as string;
                                    }
                                    catch (Exception)
                                    {
                                        directoryEntryName = directoryEntry.Path.Substring(0, directoryEntry.Path.IndexOf(',')).Replace("LDAP://CN=", String.Empty);
                                    }
                                    if (directoryEntryName == null)
                                    {
                                        continue;
                                    }
                                    // SchemaClassName picks the branch; members that are neither
                                    // group nor user, such as computers or contacts, are ignored.
                                    if (directoryEntry.SchemaClassName.Equals("group", StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        // The nested group's name becomes the next group name, and
                                        // the same prefix carries down, so filtering applies at
                                        // every depth.
                                        GetGroupLoginsInternal(directoryEntryName, prefix);
                                    }
                                    if (directoryEntry.SchemaClassName.Equals("user", StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        // With prefix "ab", "ABC1" is kept and "XB2" dropped; an
                                        // empty prefix keeps every user.
                                        if (!String.IsNullOrEmpty(prefix) && !directoryEntryName.StartsWith(prefix, StringComparison.InvariantCultureIgnoreCase)) continue;
                                        _foundUsers.Add(directoryEntryName);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LatestResultMessage = string.Format("ADS Manager: Fehler in GetGroupLoginsInternal(group={0}, prefix={1} -> {2}", group, prefix, ex.Message);
                    Logger.Error(LatestResultMessage);
                }
            }
        }


        /// <param name="groupPrefix">Dieser Präfix ist im Gruppen-Namen enthalten.</param>
        /// <param name="loginPrefix">Dieser Präfix ist im User-Login enthalten.</param>
        public IEnumerable<string> GetGroupLoginsForPrefix(string groupPrefix, string loginPrefix)
        {
            // Enumerates every group in the domain and walks those whose Name starts with
            // groupPrefix, or all groups when it is empty, merging their users that pass
            // loginPrefix. The searched-group set is shared across the top-level groups, so a
            // group already walked as a member of an earlier one is not walked again.
            using (LogManager.GetTracer(Logger))
            {
                // Cleared before the initialization check, so even a refused call empties the
                // previous results.
                _searchedGroups.Clear();
                _foundUsers.Clear();
                List<string> result = new List<string>();
                if (!IsInitialized)
                {
                    LatestResultMessage = ManagerNotInitialized;
                    Logger.Warn(LatestResultMessage);
                    return result;
                }
                try
                {
                    using (var context = PrincipalContext)
                    {
                        using (var searcher = new PrincipalSearcher(new GroupPrincipal(context)))
                        {
                            foreach (var princ in searcher.FindAll())
                            {
                                var underlying = princ.GetUnderlyingObject() as DirectoryEntry;
                                if (underlying == null) continue;
                                // Reads Name through the underlying DirectoryEntry; a missing
                                // value makes ToString throw, which ends the whole enumeration in
                                // the catch.
                                string nameStr = underlying.Properties["Name"].Value.ToString();
                                if (String.IsNullOrEmpty(groupPrefix) || nameStr.StartsWith(groupPrefix, StringComparison.CurrentCultureIgnoreCase))
                                {
                                    GetGroupLoginsInternal(nameStr, loginPrefix);
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    LatestResultMessage = String.Format("ADS Manager: Fehler in GetGroupLoginsForPrefix: {0}", e.Message);
                    Logger.Error(LatestResultMessage);
                }
                // Collected after the catch, so users found before an error are still returned.
                foreach (string name in _foundUsers) result.Add(name);
                result.Sort();
                return result;
            }
        }
        
        /// <summary>
        /// Lists the distinct names of all groups that start with prefixName, compared
        /// case-insensitively in the current culture; an empty prefix returns every group. A null
        /// prefix makes StartsWith throw, and the catch turns that into an empty list with an error
        /// message.
        /// </summary>
        public IEnumerable<string> GetGroupsForPrefix(string prefixName)
        {
            using (LogManager.GetTracer(Logger))
            {
                List<string> result = new List<string>();
                if (!IsInitialized)
                {
                    LatestResultMessage = ManagerNotInitialized;
                    Logger.Warn(LatestResultMessage);
                    return result;
                }
                try
                {
                    using (var context = PrincipalContext)
                    {
                        using (var ps = new PrincipalSearcher(new GroupPrincipal(context)))
                        {
                            foreach (var p in ps.FindAll())
                            {
                                var underlying = p.GetUnderlyingObject() as DirectoryEntry;
                                if (underlying == null) continue;
                                string nameStr = underlying.Properties["Name"].Value.ToString();
                                if (nameStr.StartsWith(prefixName, StringComparison.CurrentCultureIgnoreCase))
                                {
                                    // List.Contains compares case-sensitively, so two names that
                                    // differ only in case are both kept.
                                    if (!result.Contains(nameStr)) result.Add(nameStr);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LatestResultMessage = String.Format("ADS Manager: Fehler in GetGroupsForPrefix: {0}", ex.Message);
                    Logger.Error(LatestResultMessage);
                }
                return result;
            }
        }

        /// <summary>
        /// Succeeds when a PrincipalContext for the domain can be constructed, since that
        /// constructor contacts the domain; nothing else is queried. The bare exception text goes
        /// to LatestResultMessage, and the prefixed form goes to the log.
        /// </summary>
        public bool TestServerConnection()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!IsInitialized)
                {
                    LatestResultMessage = ManagerNotInitialized;
                    Logger.Warn(LatestResultMessage);
                    return false;
                }
                try
                {
                    using (PrincipalContext ctx = PrincipalContext)
                    {
                        return true;
                    }
                }
                catch (Exception e)
                {
                    LatestResultMessage = e.Message;
                    Logger.Warn(AdsManagerPrefix + LatestResultMessage);
                    return false;
                }
            }
        }

        /// <summary>
        /// Works in two phases: first it collects every distinct group name, then it reads for each
        /// one the attribute named by DlgAdsManager.Gruppenattribut and keeps the group when
        /// PermissionSignature.IsSignatureValid accepts the value. Phase two runs one LDAP search
        /// per group in the domain. An exception in either phase stops the loop and returns the
        /// groups accepted so far.
        /// </summary>
        public IEnumerable<string> GetMiveniaGroups()
        {
            using (LogManager.GetTracer(Logger))
            {
                List<string> groups = new List<string>();
                List<string> result = new List<string>();
                if (!IsInitialized)
                {
                    LatestResultMessage = ManagerNotInitialized;
                    Logger.Warn(LatestResultMessage);
                    return result;
                }
                try
                {
                    using (var context = PrincipalContext)
                    {
                        using (var ps = new PrincipalSearcher(new GroupPrincipal(context)))
                        {
                            foreach (var princ in ps.FindAll())
                            {
                                var underlying = princ.GetUnderlyingObject() as DirectoryEntry;
                                if (underlying == null) continue;
                                string nameStr = underlying.Properties["Name"].Value.ToString();
                                // Deduplicated so the per-group attribute search in the second
                                // phase runs once per name.
                                if (!groups.Contains(nameStr))groups.Add(nameStr);
                            }
                        }
                    }
                    foreach (string group in groups)
                    {
                        string foo;
                        // ReadGroupAttribute returns true whenever the group is found, even
                        // without the attribute; foo can then be null, and it is still passed to
                        // the signature check.
                        if (ReadGroupAttribute(group, DlgAdsManager.Gruppenattribut, out foo))
                        {
                            if (com.mivenia.core.permission.PermissionSignature.IsSignatureValid(foo))
                                result.Add(group);
                        }
                    }
                }
                catch (Exception ex)
                {
                    LatestResultMessage = String.Format("ADS Manager: Fehler in GetMiveniaGroups: {0}", ex.Message);
                    Logger.Error(LatestResultMessage);
                }
                return result;
            }
        }

        /// <summary>
        /// Finds the user by sAMAccountName under the LDAP root, replaces the attribute's value and
        /// commits, using the first match. PropertiesToLoad only narrows the search result; the
        /// write goes through the DirectoryEntry from GetDirectoryEntry.
        /// </summary>
        public bool WriteUsersAttribute(string login, string attributeName, string newValue)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!IsInitialized)
                {
                    LatestResultMessage = ManagerNotInitialized;
                    Logger.Warn(LatestResultMessage);
                    return false;
                }
                if (String.IsNullOrEmpty(login) || String.IsNullOrEmpty(attributeName))
                {
                    LatestResultMessage = string.Format("ADS Manager: User:'{0}', Attrbut:'{1}' setzen fehlgeschlagen.", login, attributeName);
                    Logger.Warn(LatestResultMessage);
                    return false;
                }
                try
                {
                    var search = new DirectorySearcher(_ldapConnection)
                    {
                        Filter = "(sAMAccountName=" + EscapeLdapFilterValue(login) + ")",
                        PropertiesToLoad = { attributeName }
                    };

                    var result = search.FindOne();
                    if (result != null)
                    {
                        // Changes to Properties stay local until CommitChanges sends them to the
                        // server; without it nothing is written.
                        var de = result.GetDirectoryEntry();
                        
                        // Setze das Attribut mit einem neuen Wert
                        de.Properties[attributeName].Value = newValue;
                        
                        // Änderungen übernehmen
                        de.CommitChanges();
                        Logger.InfoFormat("ADS Manager: Attribute {0} von User:'{1} mit '{2}' erfolgreich aktualisiert.",attributeName,login,newValue);
                        return true;
                    }
                    // A user that is not found gives false with a message, as distinct from the
                    // exception path below.
                    LatestResultMessage = String.Format("User:'{0}' nicht gefunden.", login);
                    Logger.Warn(LatestResultMessage);
                }
                catch (Exception e)
                {
                    LatestResultMessage = String.Format("ADS Manager: Fehler in WriteUsersAttribute:{0}", e.Message);
                    Logger.Error(LatestResultMessage);
                }
                return false;
            }
        }
        /// <summary>
        /// An iterator: its body runs when the sequence is enumerated, not when the property is
        /// read, so the initialization check and the LDAP query happen at enumeration time. The
        /// first group the search returns supplies the attribute names, which are cached for later
        /// enumerations; if nothing is found or the query fails, the cache stays empty and the next
        /// enumeration tries again.
        /// </summary>
        public IEnumerable<string> GroupAttributes
        {
            get
            {
                using (LogManager.GetTracer(Logger))
                {
                    if (!IsInitialized)
                    {
                        LatestResultMessage = ManagerNotInitialized;
                        Logger.Warn(LatestResultMessage);
                    }
                    else
                    {
                        if (_cachedAttributes.Count == 0)
                        {
                            try
                            {
                                var search = new DirectorySearcher(_ldapConnection)
                                {
                                    Filter = "(&(objectClass=group))"
                                };

                                var result = search.FindOne();
                                if (result != null)
                                {
                                    var de = result.GetDirectoryEntry();
                                    // PropertyNames lists the attributes present on this one
                                    // entry, so attributes that this group has not set are absent
                                    // from the cache.
                                    foreach (var key in de.Properties.PropertyNames)
                                    {
                                        _cachedAttributes.Add(key.ToString());
                                    }
                                }
                                else
                                {
                                    LatestResultMessage = "ADS Manager: keine Gruppe gefunden";
                                    Logger.Warn(LatestResultMessage);
                                }
                            }
                            catch (Exception e)
                            {
                                LatestResultMessage = String.Format("ADS Manager: Fehler in WriteGroupAttribute:{0}", e.Message);
                                Logger.Error(LatestResultMessage);
                            }
                        }
                    }
                    // The cached names are yielded even after the uninitialized warning, so a
                    // cache filled earlier is still returned.
                    foreach (string key in _cachedAttributes) yield return key;
                }
            }
        }
        
        /// <summary>
        /// Unlike most methods, this one runs without a tracer. FindByIdentity without an
        /// IdentityType matches the name against any identity form. It returns true when the user
        /// was removed and also when the user was not a member; false means no group name, no such
        /// group, or an error.
        /// </summary>
        public bool RemoveUserFromGroup(string userLogin, string groupName)
        {
            if (!IsInitialized)
            {
                LatestResultMessage = ManagerNotInitialized;
                Logger.Warn(LatestResultMessage);
                return false;
            }
            if (String.IsNullOrEmpty(groupName))
            {
                LatestResultMessage = "ADS Manager: Es wurde kein Gruppen-Name angegeben.";
                Logger.Warn(LatestResultMessage);
                return false;
            }
            try
            {
                using (var context = PrincipalContext)
                {
                    var group = GroupPrincipal.FindByIdentity(context, groupName);
                    if (group != null)
                    {
                        // Membership is tested by SAM account name in the same context; Save
                        // writes the changed member list.
                        if (group.Members.Contains(context, IdentityType.SamAccountName, userLogin))
                        {
                            group.Members.Remove(context, IdentityType.SamAccountName, userLogin);
                            group.Save();
                            Logger.InfoFormat("ADS Manager: Der User {0} wurde erfolgreich aus der Gruppe {1} entfernt.", userLogin, groupName);
                        }
                        else
                        {
                            Logger.InfoFormat("Der User {0} ist nicht in der Gruppe {1} enthalten.", userLogin, groupName);
                        }
                        return true;
                    }
                    else
                    {
                        LatestResultMessage = String.Format("ADS Manager: Gruppe:'{0}' nicht gefunden.", groupName);
                        Logger.Warn(LatestResultMessage);
                    }
                }
            }
            catch (Exception e)
            {
                LatestResultMessage = String.Format("ADS Manager: Fehler in RemoveUserFromGroup:{0}", e.Message);
                Logger.Error(LatestResultMessage);
            }
            return false;

        }

        /// <summary>
        /// Counterpart of RemoveUserFromGroup: it adds the login only when it is not already a
        /// member, so a repeated call makes no change and still returns true once the group is
        /// found.
        /// </summary>
        public bool AddUserToGroup(string userLogin, string groupName)
        {
            if (!IsInitialized)
            {
                LatestResultMessage = ManagerNotInitialized;
                Logger.Warn(LatestResultMessage);
                return false;
            }
            if (String.IsNullOrEmpty(groupName))
            {
                LatestResultMessage = "ADS Manager: Es wurde kein Gruppen-Name angegeben.";
                Logger.Warn(LatestResultMessage);
                return false;
            }
            try
            {
                using (var context = PrincipalContext)
                {
                    var group = GroupPrincipal.FindByIdentity(context, groupName);
                    if (group != null)
                    {
                        if (!group.Members.Contains(context, IdentityType.SamAccountName, userLogin))
                        {
                            // Members.Add resolves the login in the context; a login that matches
                            // no principal throws and ends in the catch with false.
                            group.Members.Add(context, IdentityType.SamAccountName, userLogin);
                            group.Save();
                            Logger.InfoFormat("ADS Manager: Der User {0} wurde erfolgreich in die Gruppe {1} aufgenommen.", userLogin, groupName);
                        }
                        else
                        {
                            Logger.InfoFormat("ADS Manager: Der User {0} ist bereits in der Gruppe {1}.", userLogin, groupName);
                        }
                        return true;
                    }
                    else
                    {
                        LatestResultMessage = String.Format("ADS Manager: Gruppe:'{0}' nicht gefunden.", groupName);
                        Logger.Warn(LatestResultMessage);
                    }
                }
            }
            catch (Exception e)
            {
                LatestResultMessage = String.Format("ADS Manager: Fehler in AddUserToGroup:{0}", e.Message);
                Logger.Error(LatestResultMessage);
            }
            return false;

        }

        public bool CheckGroupAttribute(string attribut)
        {
            // Looks the name up in GroupAttributes with ordinal, case-sensitive Equals, so
            // "Description" does not match "description"; the first call can trigger that
            // property's group search.
            using (LogManager.GetTracer(Logger))
            {
                if (!IsInitialized)
                {
                    LatestResultMessage = ManagerNotInitialized;
                    Logger.Warn(LatestResultMessage);
                    return false;

                }
                foreach (string s in GroupAttributes)
                {
                    if (s.Equals(attribut)) return true;
                }
                return false;
            }
        }
        public bool WriteGroupAttribute(string groupName, string attributeName,string newValue)
        {
            // Works like WriteUsersAttribute but finds the group by CN among group objects; the
            // first match gets the value, and CommitChanges writes it.
            using (LogManager.GetTracer(Logger))
            {
                if (!IsInitialized)
                {
                    LatestResultMessage = ManagerNotInitialized;
                    Logger.Warn(LatestResultMessage);
                    return false;
                }
                if (String.IsNullOrEmpty(groupName) || String.IsNullOrEmpty(attributeName))
                {
                    LatestResultMessage = string.Format("ADS Manager: WriteGroupAttribute Gruppe:'{0}', Attrbut:'{1}' - fehlgeschlagen.", groupName, attributeName);
                    Logger.Warn(LatestResultMessage);
                    return false;
                }
                try
                {
                    var search = new DirectorySearcher(_ldapConnection)
                    {
                        Filter = "(&(objectClass=group)(CN=" + EscapeLdapFilterValue(groupName) + "))",
                        PropertiesToLoad = { attributeName }
                    };

                    // FindOne takes the first result if several groups share the CN.
                    var result = search.FindOne();
                    if (result != null)
                    {
                        var de = result.GetDirectoryEntry();

                        // Setze das Attribut mit einem neuen Wert
                        de.Properties[attributeName].Value = newValue;

                        // Änderungen übernehmen
                        de.CommitChanges();
                        Logger.InfoFormat("ADS Manager: Attribut {0} wurde erfolgreich der Gruppe:'{1} mit Wert:'{2}' zugeordnet.",attributeName,groupName,newValue);
                        return true;
                    }
                    LatestResultMessage = String.Format("Gruppe:'{0}' nicht gefunden.", groupName);
                    Logger.Warn(LatestResultMessage);
                }
                catch (Exception e)
                {
                    LatestResultMessage = String.Format("ADS Manager: Fehler in WriteGroupAttribute:{0}", e.Message);
                    Logger.Error(LatestResultMessage);
                }
                return false;
            }
        }
        public string ReadUsersAttribute(string login, string attributeName)
        {
            // Returns the attribute's value as a string: an empty string for every failure, and
            // null when the user exists but the attribute is absent or not a single string, since
            // "as string" yields null there; a multi-valued attribute's Value is an array and
            // becomes null as well.
            using (LogManager.GetTracer(Logger))
            {
                if (!IsInitialized)
                {
                    LatestResultMessage = ManagerNotInitialized;
                    Logger.Warn(LatestResultMessage);
                    return string.Empty;
                }
                if (String.IsNullOrEmpty(login) || String.IsNullOrEmpty(attributeName))
                {
                    LatestResultMessage = string.Format("ADS Manager: ReadUsersAttribute User:'{0}', Attrbut:'{1}' - fehlgeschlagen.", login, attributeName);
                    Logger.Warn(LatestResultMessage);
                    return string.Empty;
                }
                try
                {
                    var search = new DirectorySearcher(_ldapConnection)
                    {
                        Filter = "(sAMAccountName=" + EscapeLdapFilterValue(login) + ")",
                        PropertiesToLoad = { attributeName }
                    };

                    var result = search.FindOne();
                    if (result != null)
                    {
                        var de = result.GetDirectoryEntry();
                        var res = de.Properties[attributeName].Value as string;
                        Logger.DebugFormat("ADS Manager: ADS Attribut {0} von User '{1} mit Wert '{2}' gelesen", attributeName, login, res);
                        return res;
                    }
                    LatestResultMessage = string.Format("ADS Manager: ReadUsersAttribute User:'{0}' nicht gefunden.", login);
                    Logger.Warn(LatestResultMessage);
                }
                catch (Exception ex)
                {
                    LatestResultMessage = String.Format("ADS Manager: Fehler in ReadUsersAttribute:{0}", ex.Message);
                    Logger.Error(LatestResultMessage);
                }
                return string.Empty;
            }
        }
        public string ExtendUserLogin(string login)
        {
            // Builds the display form "login: first last mail" from three separate lookups; e.g.
            // "u1" with givenName "F", sn "L" and mail "m" gives "u1: F L m". When all three are
            // null or empty, only the trimmed login is returned. GetLoginFromExtendUser reverses
            // this by taking the text before the first colon.
            using (LogManager.GetTracer(Logger))
            {
                if (!IsInitialized)
                {
                    LatestResultMessage = ManagerNotInitialized;
                    Logger.Warn(LatestResultMessage);
                    return string.Empty;
                }
                if (String.IsNullOrEmpty(login))
                {
                    LatestResultMessage = "ADS Manager: ExtendUserLogin with empty User.";
                    Logger.Warn(LatestResultMessage);
                    return string.Empty;
                }
                // Each Instanz(_domain) call reruns the Domain setter and replaces the LDAP root
                // entry before the read; the instance returned is this same object.
                string firstname = Instanz(_domain).ReadUsersAttribute(login, "givenName");
                string lastName = Instanz(_domain).ReadUsersAttribute(login, "sn");
                string email = Instanz(_domain).ReadUsersAttribute(login, "mail");
                if (String.IsNullOrEmpty(firstname) && String.IsNullOrEmpty(lastName) && String.IsNullOrEmpty(email))
                {
                    return login.Trim();
                }
                // The login is not trimmed on this path, and empty parts leave double spaces: a
                // missing sn gives "u1: F  m".
                return String.Format("{0}: {1} {2} {3}",login,firstname,lastName,email);
            }
        }
        public bool GetNameForLogin(string login, out string vorName, out string nachName)
        {
            // Returns true whenever the guards pass, even if the user is not found; both names
            // then come back empty, and a missing attribute can yield null instead.
            using (LogManager.GetTracer(Logger))
            {
                nachName =vorName = string.Empty;
                if (!IsInitialized)
                {
                    LatestResultMessage = ManagerNotInitialized;
                    Logger.Warn(LatestResultMessage);
                    return false;
                }
                if (String.IsNullOrEmpty(login))
                {
                    LatestResultMessage = "ADS Manager: GetNameForLogin with empty User.";
                    Logger.Warn(LatestResultMessage);
                    return false;
                }
                vorName = Instanz(_domain).ReadUsersAttribute(login, "givenName");
                nachName = Instanz(_domain).ReadUsersAttribute(login, "sn");
                return true;
            }
        }
        public bool GetNameAndMailForLogin(string login, out string vorName, out string nachName, out string email)
        {
            // Like GetNameForLogin plus mail: three separate searches, and true whenever the
            // guards pass; an unknown user gives empty strings.
            using (LogManager.GetTracer(Logger))
            {
                email = nachName = vorName = string.Empty;
                if (!IsInitialized)
                {
                    LatestResultMessage = ManagerNotInitialized;
                    Logger.Warn(LatestResultMessage);
                    return false;
                }
                if (String.IsNullOrEmpty(login))
                {
                    LatestResultMessage = "ADS Manager: GetNameForLogin with empty User.";
                    Logger.Warn(LatestResultMessage);
                    return false;
                }
                vorName = Instanz(_domain).ReadUsersAttribute(login, "givenName");
                nachName = Instanz(_domain).ReadUsersAttribute(login, "sn");
                email = Instanz(_domain).ReadUsersAttribute(login, "mail");
                return true;
            }
        }
        public static string GetLoginFromExtendUser(string extendedLogin)
        {
            // Static inverse of ExtendUserLogin: "u1: F L m" gives "u1", and " u1 " with no colon
            // gives "u1". A login that itself contains a colon is cut at that colon.
            using (LogManager.GetTracer(Logger))
            {
                if (String.IsNullOrEmpty(extendedLogin))
                {
                    Logger.Warn("ADS Manager: Kein extended login angegeben.");
                    return string.Empty;
                }
                if (!extendedLogin.Contains(":"))
                {
                    return extendedLogin.Trim();
                }
                // Split cuts at every colon, but only the first part is used, so anything after
                // the first colon is dropped.
                string[] parts = extendedLogin.Split(':');
                return parts[0].Trim();
            }
        }

        public bool ReadGroupAttribute(string groupName, string attributeName,out string val)
        {
            // Finds the group by CN and returns true with the attribute value as a string; it is
            // true even when the attribute is missing, with val then null. val starts as an empty
            // string, so every false return leaves it empty.
            using ( LogManager.GetTracer(Logger) )
            {
                val = string.Empty;
                if (!IsInitialized)
                {
                    LatestResultMessage = ManagerNotInitialized;
                    Logger.Warn(LatestResultMessage);
                    return false;
                }
                if (String.IsNullOrEmpty(groupName) || String.IsNullOrEmpty(attributeName))
                {
                    LatestResultMessage = string.Format(
                        "ADS Manager: ReadGroupAttribute Gruppe:'{0}', Attrbut:'{1}' - fehlgeschlagen.", groupName,
                        attributeName);
                    Logger.Warn(LatestResultMessage);
                    return false;
                }
                try
                {
                    var search = new DirectorySearcher(_ldapConnection)
                                     {
                                         Filter = "(&(objectClass=group)(CN=" + EscapeLdapFilterValue(groupName) + "))",
                                         PropertiesToLoad = {attributeName}
                                     };

                    // If several groups share the CN, the first result is used.
                    var searchResult = search.FindOne();
                    if (searchResult != null)
                    {
                        var de = searchResult.GetDirectoryEntry();
                        var res = de.Properties[attributeName].Value as string;
                        Logger.DebugFormat("ADS Manager: Attribut {0} der Group '{1} mit Wert '{2}' gelesen", attributeName, groupName, res);
                        val = res;
                        return true;
                    }
                    LatestResultMessage = String.Format("ADS Manager: Gruppe:'{0}' nicht gefunden.", groupName);
                    Logger.Warn(LatestResultMessage);
                }
                catch (Exception e)
                {
                    LatestResultMessage = String.Format("ADS Manager: Fehler in ReadUsersAttribute:{0}.", e.Message);
                    Logger.Error(LatestResultMessage);
                }
                return false;
            }
        }
    }
}

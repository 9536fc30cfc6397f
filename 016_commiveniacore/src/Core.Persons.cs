/*
 * Static members of the partial Core class that wrap a lower-level database API. They connect,
 * commit, roll back and disconnect; they read status and host metrics, run backups, and read or
 * change persons and keywords. Many calls run inside a LogManager tracer, treat a return code of 0
 * as success, and turn exceptions into logged errors with a false, empty or "???" result.
 * IsDbConnected and the remembered user and password are the connection state: ConnectToDb sets
 * it, DisconnectFromDatabase clears it, and both raise DatabseConnectionChangedEvent. Id lookups
 * run SQL with $1/$2 placeholders through ExecuteQueryReport and parse the returned strings, and
 * list getters are lazy iterators.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.ConstrainedExecution;
using System.Security.Cryptography;
using System.Threading;

using com.mivenia.framework.common;



using com.mivenia.framework.common.logging;

namespace com.mivenia.core
{
    public partial class Core
    {
        /// <summary>
        /// Raised only through OnDatabaseConnectionStateChanged, with the new connection flag as
        /// argument. Because the event is static, a subscriber stays attached for the life of the
        /// process unless it unsubscribes.
        /// </summary>
        public static event DatabaseConnectionStateChanged DatabseConnectionChangedEvent;


        /// <summary>
        /// Copies the delegate into a local before the null check, so a subscriber removed on
        /// another thread between the check and the call cannot leave a null delegate to invoke.
        /// With no subscribers it returns without doing anything.
        /// </summary>
        private static void OnDatabaseConnectionStateChanged(bool bIsConnected)
        {
            using (LogManager.GetTracer(Logger))
            {
                DatabaseConnectionStateChanged handler = DatabseConnectionChangedEvent;
                if (handler == null)
                    return;
                handler(bIsConnected);
            }
        }

        public static bool ConnectToDb(string user, string password)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Connects only when there is no connection yet, or when the user or password
                // differs from the remembered pair. Otherwise the current IsDbConnected is
                // returned without calling _connectToDB again.
                if (!IsDbConnected || user != _connectedUser || password != _connectedUserPassword)
                {
                    // A return code of 0 from _connectToDB counts as connected. On failure a
                    // warning naming the user is logged and false is returned before any
                    // credentials are stored, so the previous pair stays remembered.
                    IsDbConnected = _connectToDB(user, password) == 0;
                    if (!IsDbConnected)
                    {
                        Logger.WarnFormat("Es konnte keine Verbindung zur Datenbank aufgebaut werden, da für den Benutzer {0} das falsche Passwort angegeben wurde oder der Benutzer falsch ist.", user);
                        return IsDbConnected;
                    }

                    // The credentials are remembered only after a successful connect, and only
                    // this branch updates them.
                    _connectedUserPassword = password.Escape(false);
                    _connectedUser = user;

                    // The change event is raised only when the version can be read and is high
                    // enough. If GetMiveniaVersion returns false, IsDbConnected stays true but no
                    // event fires and nothing is logged.
                    if (GetMiveniaVersion(out int major, out int minor))
                    {
                        // Version gate: a major version below MinimalMajorVersion clears
                        // IsDbConnected again and logs an error. The change event is not raised on
                        // that path, so subscribers only hear about connections that passed this
                        // check.
                        if (major < MinimalMajorVersion || major == MinimalMajorVersion && minor < 0)
                        {
                            IsDbConnected = false;
                            Logger.Error($"Zur Nutung von {telvoBexLongName} ist mivenia Version ab {MinimalMajorVersion}.{0} erforderlich");
                        }
                        else
                        {
                            // Only here does a connect raise the event. A repeated call with the
                            // same credentials while connected skips the whole block and raises
                            // nothing.
                            OnDatabaseConnectionStateChanged(IsDbConnected);
                            Logger.Info("DB Connection OK");
                        }
                    }
                }
                return IsDbConnected;
            }
        }

        /// <summary>
        /// Maps the return code of _commitChanges to a bool, with 0 meaning success. IsDbConnected
        /// is not checked first; Rollback below follows the same pattern with _rollbackChanges.
        /// </summary>
        public static bool Commit()
        {
            using (LogManager.GetTracer(Logger))
            {
                return _commitChanges() == 0;
            }
        }

        public static bool Rollback()
        {
            using (LogManager.GetTracer(Logger))
            {
                return _rollbackChanges() == 0;
            }
        }

        public static void DisconnectFromDatabase()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Rolls back before disconnecting so that pending uncommitted changes are
                // discarded rather than left open. The Rollback result is not checked, so the
                // disconnect goes ahead either way.
                Rollback();
                _disConnectFromDB();
                // Clears the remembered user and password. Because IsDbConnected becomes false,
                // the next ConnectToDb always calls _connectToDB again, even with the same
                // credentials. The event is raised with false on every call, even if no connection
                // was open.
                ConnectedUser = _connectedUserPassword = string.Empty;
                IsDbConnected = false;
                OnDatabaseConnectionStateChanged(IsDbConnected);
            }
        }

        /// <summary>
        /// Written only inside this class. It becomes true when _connectToDB succeeds, unless the
        /// version gate then refuses the database. It becomes false after a failed connect, a
        /// refused version or a disconnect.
        /// </summary>
        public static bool IsDbConnected { get; private set; }


        /// <summary>
        /// get database status
        /// </summary>
        /// <param name="anzahlKategorien"></param>
        /// <param name="anzahlBilder"></param>
        /// <param name="anzahlFotos"></param>
        /// <param name="anzahlDias"></param>
        /// <param name="anzahlKunstwerke"></param>
        /// <param name="anzahlDigitalbilder"></param>
        /// <param name="anzahlPersonen"></param>
        /// <param name="anzahlOrte"></param>
        /// <param name="anzahlSchlagworte"></param>
        /// <param name="volumenInMbBilder"></param>
        /// <param name="volumenInMbThumbnails"></param>
        /// <param name="volumenInMbGesamt"></param>
        /// <param name="anzahlBackupMedienErforderlich"></param>
        public static void GetDatenbankStatus(
            ref uint anzahlKategorien,
            ref uint anzahlBilder,
            ref uint anzahlFotos,
            ref uint anzahlDias,
            ref uint anzahlKunstwerke,
            ref uint anzahlDigitalbilder,
            ref uint anzahlPersonen,
            ref uint anzahlOrte,
            ref uint anzahlSchlagworte,
            ref ulong volumenInMbBilder,
            ref ulong volumenInMbThumbnails,
            ref ulong volumenInMbGesamt,
            ref uint anzahlBackupMedienErforderlich)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    // All thirteen values are passed by reference and filled by _dbStatus, and the
                    // caller gets no success flag. A nonzero return code or an exception is only
                    // logged, and the variables keep whatever values they hold afterwards.
                    if (_dbStatus(ref anzahlKategorien, ref anzahlBilder, ref anzahlFotos, ref anzahlDias, ref anzahlKunstwerke, ref anzahlDigitalbilder,
                        ref anzahlPersonen, ref anzahlOrte, ref anzahlSchlagworte, ref volumenInMbBilder, ref volumenInMbThumbnails, ref volumenInMbGesamt,
                        ref anzahlBackupMedienErforderlich) != 0)
                        Logger.Error("unbekannter Fehler bei _dbStatus, siehe logdaten");
                }
                catch (Exception ex)
                {
                    Logger.Error($"Fehler bei _dbStatus: {ex.Message}");
                }
            }
        }

        public static string Datenbankschema
        {
            get
            {
                // A nonzero return code from _getSchema yields "n/a". An exception is logged and
                // leaves the empty string, so a caller comparing against "n/a", as SystemSetup
                // does, treats that case like a known schema.
                string val = string.Empty;
                try
                {
                    if (_getSchema(ref val) != 0)
                        val = "n/a";
                }
                catch (Exception ex)
                {
                    Logger.Error($"_getSchema: {ex.Message}");
                }
                return val;
            }
        }

        public static bool IsServer
        {
            get
            {
                try
                {
                    // True only when _getIfServer returns 0. Any other code, or a logged
                    // exception, gives false.
                    return _getIfServer() == 0;
                }
                catch (Exception ex)
                {
                    Logger.Error($"_getIfServer: {ex.Message}");
                }
                return false;
            }
        }

        public static bool CreateBackup()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Returns false without logging when the current user lacks the backup permission.
                // Otherwise the result is true only when _createBackup returns 0, and an exception
                // is logged and gives false.
                if (!CurrentUserMayCreateDatabaseBackup)
                    return false;

                try
                {
                    return _createBackup(0) == 0;
                }
                catch (Exception ex)
                {
                    Logger.Error($"_createBackup: {ex.Message}");
                }
                return false;
            }
        }

        public static bool RestoreBackup(string path)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!CurrentUserMayRestoreDatabaseBackup)
                    return false;

                try
                {
                    // The backup directory value under this HKCU key is swapped to path for the
                    // duration of _restoreBackup and then written back. The restore therefore
                    // reads from path without permanently changing the stored setting. If no value
                    // existed before, the read default "" is what gets written back.
                    string temp = RegistryAccessor.HKCUReadString("Software\\VB and VBA Program Settings\\PictureDB\\picdb", MiveniaRegistryKeyBackupDir, "");
                    RegistryAccessor.HKCUWrite("Software\\VB and VBA Program Settings\\PictureDB\\picdb", MiveniaRegistryKeyBackupDir, path);


                    var result = _restoreBackup(0) == 0;

                    RegistryAccessor.HKCUWrite("Software\\VB and VBA Program Settings\\PictureDB\\picdb", MiveniaRegistryKeyBackupDir, temp);

                    return result;
                }
                catch (Exception ex)
                {
                    Logger.Error($"_restoreBackup: {ex.Message}");
                }
                return false;
            }
        }

        public static bool RestartDatabase()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Guarded by CurrentUserMayRestoreDatabaseBackup, the same permission that
                // RestoreBackup checks; there is no separate restart permission here.
                if (!CurrentUserMayRestoreDatabaseBackup)
                    return false;

                try
                {
                    return _restartDatabase() == 0;
                }
                catch (Exception ex)
                {
                    Logger.Error($"_restartDatabase: {ex.Message}");
                }
                return false;
            }
        }

        public static bool ReorgDatabase()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Guarded by CurrentUserMayReorgDb. A return code of 0 from _reorgDatabase means
                // success, and an exception is logged and gives false.
                if (!CurrentUserMayReorgDb)
                    return false;

                try
                {
                    return _reorgDatabase() == 0;
                }
                catch (Exception ex)
                {
                    Logger.Error($"_reorgDatabase: {ex.Message}");
                }
                return false;
            }
        }

        public static bool IsTerminalServer
        {
            get
            {
                try
                {
                    // Same mapping as IsServer, using _getIfTerminalServer: 0 is true, and any
                    // other code or an exception is false.
                    return _getIfTerminalServer() == 0;
                }
                catch (Exception ex)
                {
                    Logger.Error($"_getIfTerminalServer: {ex.Message}");
                }
                return false;
            }
        }

        public static string SystemSetup
        {
            get
            {
                // Decision order: a known schema plus server or terminal server returns "Client
                // Server System" at once, so the web check cannot override it. Otherwise web users
                // plus a non-empty WebserverPath give "Webserver System", and the default is
                // "Einplatz System". Example: schema "n/a", two web users and a set WebserverPath
                // give "Webserver System". Each read calls _getSchema and up to two server checks
                // anew.
                string result = "Einplatz System";
                if (Datenbankschema != "n/a")
                {
                    if (IsServer || IsTerminalServer)
                    {
                        return "Client Server System";
                    }
                }
                if (EnumeratorHelper.Any<string>(WebUsers) && !string.IsNullOrEmpty(WebserverPath))
                    result = "Webserver System";
                return result;
            }
        }

        public static string RamUsed
        {
            get
            {
                try
                {
                    // Reads the private working set of a "Process" counter instance named after
                    // the current process. The first NextValue only primes the counter, and the
                    // sample taken after the one-second sleep is the one used. Every read of this
                    // property therefore blocks its caller for at least a second.
                    var proc = Process.GetCurrentProcess();
                    PerformanceCounter ramCounter = new System.Diagnostics.PerformanceCounter();
                    ramCounter.CategoryName = "Process";
                    ramCounter.CounterName = "Working Set - Private";
                    ramCounter.InstanceName = proc.ProcessName;
                    ramCounter.NextValue();
                    Thread.Sleep(1000);
                    // Convert.ToInt32 rounds the float and throws OverflowException above
                    // 2,147,483,647. For example, a 3,000,000,000-byte working set lands in the
                    // empty catch, and the property returns "???".
                    int size = Convert.ToInt32(ramCounter.NextValue());
                    ramCounter.Close();
                    ramCounter.Dispose();

                    return DiskInspector.GetFileSizeInfo((ulong)size);
                }
                catch (Exception)
                {
                }
                return "???";
            }
        }

        public static string RamFree
        {
            get
            {
                try
                {
                    // "Available MBytes" reports megabytes. The value is multiplied by 1,000,000
                    // to get a byte count for GetFileSizeInfo, so 4096 becomes 4,096,000,000. The
                    // cast to ulong happens before the multiplication, so the product is computed
                    // in 64 bits.
                    PerformanceCounter ramCounter = new System.Diagnostics.PerformanceCounter("Memory", "Available MBytes");
                    ramCounter.NextValue();
                    Thread.Sleep(1000);
                    int count = Convert.ToInt32(ramCounter.NextValue());
                    ramCounter.Close();
                    ramCounter.Dispose();
                    return DiskInspector.GetFileSizeInfo((ulong)count * 1000000);
                }
                catch (Exception)
                {
                }
                return "???";
            }
        }

        public static string ProcessorUsage
        {
            get
            {
                try
                {
                    // Processor time across all processors uses the _Total instance. The first
                    // NextValue of such a counter returns 0, which is why it is read, discarded,
                    // and read again after one second. The result is a rounded percentage without
                    // a sign, e.g. 37.6 becomes "38".
                    var counter = new PerformanceCounter("Processor", "% Processor Time", "_Total");
                    counter.NextValue();
                    Thread.Sleep(1000);
                    int ret = Convert.ToInt32(counter.NextValue());
                    counter.Close();
                    counter.Dispose();
                    return ret.ToString();
                }
                catch (Exception)
                {
                }
                return "???";
            }
        }

        public static string HddUsage
        {
            get
            {
                try
                {
                    // Same two-sample pattern on "% Disk Time" for all physical disks. The result
                    // is returned as a plain rounded number without a percent sign, and any
                    // failure gives "???".
                    var counter = new PerformanceCounter("PhysicalDisk", "% Disk Time", "_Total");
                    counter.NextValue();
                    Thread.Sleep(1000);
                    int ret = Convert.ToInt32(counter.NextValue());
                    counter.Close();
                    counter.Dispose();
                    return ret.ToString();
                }
                catch (Exception)
                {
                }
                return "???";
            }
        }

        public static string HddAverageReadPerSecond
        {
            get
            {
                try
                {
                    // Average seconds per read over all physical disks, sampled twice one second
                    // apart. The value is rounded to a whole number before GetFileSizeInfo formats
                    // it.
                    var counter = new PerformanceCounter("PhysicalDisk", "Avg. Disk sec/Read", "_Total");
                    counter.NextValue();
                    Thread.Sleep(1000);
                    int value = Convert.ToInt32(counter.NextValue());
                    counter.Close();
                    counter.Dispose();
                    return DiskInspector.GetFileSizeInfo((ulong)value);
                }
                catch (Exception)
                {
                }
                return "???";
            }
        }

        public static string HddAverageWritePerSecond
        {
            get
            {
                try
                {
                    // Same pattern as the read counter, using "Avg. Disk sec/Write"; the second
                    // sample is rounded and formatted by GetFileSizeInfo.
                    var counter = new PerformanceCounter("PhysicalDisk", "Avg. Disk sec/Write", "_Total");
                    counter.NextValue();
                    Thread.Sleep(1000);
                    int value = Convert.ToInt32(counter.NextValue());
                    counter.Close();
                    counter.Dispose();
                    return DiskInspector.GetFileSizeInfo((ulong)value);
                }
                catch (Exception)
                {
                }
                return "???";
            }
        }

        /// <summary>
        /// Dreht einen Personennamen um wenn gewünscht
        /// Beispiel:
        /// Name, Vorname -> Nachname
        /// </summary>
        /// <param name="personName">Unveränderter Personenname</param>
        /// <returns></returns>
        public static string SwapPersonName(string personName)
        {
            // With the setting off, or with no comma, the input comes back unchanged. A null input
            // throws at Contains when the setting is on.
            string result = personName;
            if (!SortNamesByLastName)
                return result; //ist nicht gewünscht
            if (!personName.Contains(","))
                return result; //sonst knallts

            // Only the first two comma parts are used and nothing is trimmed. For example,
            // "Mustermann, Max" splits into "Mustermann" and " Max" and becomes " Max,Mustermann",
            // keeping the space.
            string[] tmp = personName.Split(',');
            result = tmp[1] + "," + tmp[0];
            return result;
        }

        /// <summary>
        /// Dreht alle Personennamen um, die durch ";" voneinander getrennt sind
        /// </summary>
        /// <param name="personen"></param>
        /// <returns></returns>
        private static string SwapPersonNames(string personen)
        {
            string result = personen;
            if (!SortNamesByLastName)
                return result; //ist nicht gewünscht
            // Each ";"-separated element is swapped at its comma and the results are rejoined with
            // ";", so "A,B;C,D" becomes "B,A;D,C". Every element must contain a comma, since
            // tmp[1] is read unconditionally.
            result = string.Empty;
            if (personen.Contains(";"))
            {
                foreach (string element in personen.Split(';'))
                {
                    string[] tmp = element.Split(',');
                    // The empty-result check decides whether a separator is needed, so the output
                    // never starts with ";".
                    if (string.IsNullOrEmpty(result))
                    {
                        result = tmp[1] + "," + tmp[0];
                        continue;
                    }

                    result = result + ";" + tmp[1] + "," + tmp[0];
                }
            }
            else
            {
                // Without any ";" the single-name path is used, which returns a comma-less name
                // unchanged.
                result = SwapPersonName(personen);
            }
            return result;
        }

        public static IEnumerable<string> Persons
        {
            get
            {
                // Lazy: GetItems runs only when enumeration starts, and again on every new
                // enumeration. Each CountPersons read or repeated foreach therefore repeats the
                // lookup.
                foreach (string name in GetItems(Item.Persons, false))
                    yield return name;
            }
        }
        /// <summary>
        /// Returns the same lazy Persons sequence, so nothing is fetched until the caller
        /// enumerates it.
        /// </summary>
        public static IEnumerable<string> GePersons() 
        {
            return Persons;
        }

        public static IEnumerable<string> GetAuthors()
        {
            return Authors;
        }

        public static int CountPersons
        {
            get
            {
                // Walks the whole Persons sequence on every read. The count is always current, but
                // each read costs a full GetItems call.
                return EnumeratorHelper.Count<string>(Persons);
            }
        }

        public static int CountAuthors
        {
            get
            {
                return EnumeratorHelper.Count<string>(Authors);
            }
        }

        public static IEnumerable<string> GetPersons(int idWebuser, int idGuestUser)
        {
            // Because this is an iterator, RestrictItemsToVisibility() is evaluated when
            // enumeration starts, not when GetPersons is called. When it returns false, the
            // unfiltered Persons list is yielded and both user ids are ignored.
            if (!RestrictItemsToVisibility())
            {
                foreach (var item in Persons)
                    yield return item;
                yield break;
            }

            // The restricted list depends on the web and guest user.
            foreach (string name in GetItems(Item.Persons, string.Empty, false, idWebuser, idGuestUser))
                yield return name;
        }
        public static List<string> GetPersons(int idWebUser, int idGuestUser, string prefixName, string prefixLastName, bool restricted)
        {
            using (LogManager.GetTracer(Logger))
            {
                List<string> result = new List<string>();

                // Null and empty prefixes are both turned into string.Empty, so the comparisons
                // below never see null.
                string namesToFilter = string.IsNullOrEmpty(prefixName) ? string.Empty : prefixName;
                string lastNamesToFilter = string.IsNullOrEmpty(prefixLastName) ? string.Empty : prefixLastName;


                // The restricted flag is handed to RestrictItemsToVisibility before GetItems runs;
                // its return value is not used here.
                RestrictItemsToVisibility(restricted);

                // With SortNamesByLastName on, the last-name prefix goes to GetItems and the
                // first-name prefix is checked on the second part below; with it off, the roles
                // swap. Example with sorting on, prefixLastName "Mu" and prefixName "Ma": GetItems
                // receives "Mu", and "Mustermann,Max" is kept because "Max" starts with "Ma".
                string prefix = SortNamesByLastName ? lastNamesToFilter : namesToFilter;
                string prefix2 = SortNamesByLastName ? namesToFilter : lastNamesToFilter;

                foreach (var item in GetItems(Item.Persons, prefix, false, idWebUser, idGuestUser))
                {
                    // The second-part filter runs only when prefix2 is non-empty. StartsWith here
                    // is case-sensitive and uses the current culture, and each item must then
                    // contain a comma so that index 1 exists.
                    if (!string.IsNullOrEmpty(prefix2))
                    {
                        var names = item.Split(',');

                        // The second comma-separated part, which prefix2 applies to, is at index 1
                        // in both name orders.
                        int index = 1;
                        if (!names[index].StartsWith(prefix2))
                            continue;
                    }
                    result.Add(item);

                }
                return result;
            }
        }

        public static List<string> GetAuthors(int idWebUser, int idGuestUser, string prefixName, string prefixLastName, bool restricted)
        {
            using (LogManager.GetTracer(Logger))
            {
                List<string> result = new List<string>();

                string namesToFilter = string.IsNullOrEmpty(prefixName) ? string.Empty : prefixName;
                string lastNamesToFilter = string.IsNullOrEmpty(prefixLastName) ? string.Empty : prefixLastName;

                RestrictItemsToVisibility(restricted);
                // Unlike GetPersons, the first-name prefix always goes to GetItems, whatever the
                // name order. The last-name prefix is then checked on part 0 when sorting by last
                // name and on part 1 otherwise. An empty last-name prefix passes every item,
                // because StartsWith("") is true.
                foreach (var item in GetItems(Item.Authors, namesToFilter, false, idWebUser, idGuestUser))
                {
                    var names = item.Split(',');
                    int index = SortNamesByLastName ? 0 : 1;
                    if (names[index].StartsWith(lastNamesToFilter))
                        result.Add(item);
                }
                return result;
            }
        }

        public static bool SortNamesByLastName
        {
            get
            {
                bool result = false;
                try
                {
                    // Asks _nachNachnamenSortieren on every read, with any nonzero value meaning
                    // true. An exception is logged and reads as false, which turns name swapping
                    // off. Callers such as SwapPersonName and GetPersons read it again on each
                    // call.
                    result = _nachNachnamenSortieren() != 0;
                }
                catch (Exception ex)
                {
                    Logger.Error($"SortNamesByLastName: {ex.Message}");
                }
                return result;
            }
        }

        public static string PersonForId(uint id, bool separated = false)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Id 0 is answered with an empty string without running a query.
                if (id == 0)
                    return string.Empty;

                // The result is treated as one list per selected column, lists[0] for vorname and
                // lists[1] for name. Unless each holds exactly one value, an empty string is
                // returned.
                var lists = ExecuteQueryReport(2, "select vorname, name from person where id=$1", id);
                if (lists.Count != 2)
                    return string.Empty;

                if (lists[0].Count != 1 || lists[1].Count != 1)
                    return string.Empty;

                // With separated, the untrimmed "vorname,name" pair is returned, which is the form
                // GetNameOfPerson parses. Otherwise both parts are trimmed and joined by a space,
                // so "Max " and "Mustermann" give "Max Mustermann".
                return separated ? $"{lists[0][0]},{lists[1][0]}" : $"{lists[0][0].Trim()} {lists[1][0].Trim()}";
            }
        }


        public static uint CountAssetsAsAutor(uint idPerson)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (idPerson == 0)
                    return 0;

                // The count comes back as a single string. Anything other than exactly one entry,
                // or a value that fails to parse, gives 0, so 0 also covers a failed query. For
                // example, "12" gives 12.
                var list = ExecuteQueryReport("select count(*) from bild where autor=$1", idPerson);
                if (list == null || list.Count != 1)
                    return 0;

                return uint.TryParse(list[0], out uint value) ? value : 0;
            }
        }

        public static IEnumerable<uint> AssetsPicturedByAutor(uint id, int maxResults = 0)
        {
            using (LogManager.GetTracer(Logger))
            {
                // As an iterator, the id check and the query run on the first MoveNext. The tracer
                // opened above lives until enumeration ends or the enumerator is disposed.
                if (id == 0)
                    yield break;

                List<List<string>> lists;
                // A maxResults of 0 means no limit; any other value is bound to $2 in the fetch
                // first clause.
                if (maxResults == 0)
                    lists = ExecuteQueryReport(1, "select id from bild where autor=$1 order by id", id);
                else
                    lists = ExecuteQueryReport(1, "select id from bild where autor=$1 order by id fetch first $2 rows only", id, maxResults);

                if (lists == null || lists.Count != 1)
                    yield break;

                // Ids that fail to parse are yielded as 0 rather than skipped, so callers may see
                // 0 entries.
                foreach (var item in lists[0])
                    yield return uint.TryParse(item, out uint value) ? value : 0;

            }
        }
        /// <summary>
        ///Anzahl der Medien (Fotos, Dias, Kunstwerken, digitalen Bildern) in das die Person aufgenommen
        /// </summary>
        /// <param name="idPerson"></param>
        /// <returns></returns>
        public static uint CountAssetsPicturedWithPerson(uint idPerson)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (idPerson == 0)
                    return 0;

                // die Id kann mehrfach auftauchen, daher mit count arbeiten

                var list = ExecuteQueryReport("select count(*) from bild_person where idpers=$1", idPerson);
                // count(*) counts link rows, so the result can exceed the number of distinct ids
                // that AssetsPicturedWithPerson yields for the same person. A missing or
                // unparsable value gives 0.
                if (list == null || list.Count != 1)
                    return 0;


                return uint.TryParse(list[0], out uint value) ? value : 0;
            }
        }


        /// <summary>
        ///Anzahl der Personen die im angegebenen Medium zu sehen ist
        /// </summary>
        /// <param name="idAsset"></param>
        /// <returns></returns>
        public static uint CountPicturedPersonsOnAsset(uint idAsset)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (idAsset == 0)
                    return 0;

                // die Id kann mehrfach auftauchen, daher mit count arbeiten

                var list = ExecuteQueryReport("select count(*) from bild_person where idbild=$1", idAsset);
                // Counts bild_person rows for the asset, so a person linked twice to it counts
                // twice. A failed query or unparsable value gives 0.
                if (list == null || list.Count != 1)
                    return 0;

                return uint.TryParse(list[0], out uint value) ? value : 0;
            }
        }

        public static IEnumerable<uint> AssetsPicturedWithPerson(uint id, int maxResults = 0)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (id == 0)
                    yield break;

                List<List<string>> lists;
                // The limit in the second query applies after distinct and ordering, so maxResults
                // caps distinct asset ids in ascending order.
                if (maxResults == 0)
                    //selectet mehrfach, daher wird mit distinct und order by gearbeitet
                    lists = ExecuteQueryReport(1, "select distinct idbild from bild_person where idpers=$1 order by idbild", id);

                else
                    lists = ExecuteQueryReport(1, "select distinct idbild from bild_person where idpers=$1 order by idbild fetch first $2 rows only", id, maxResults);

                if (lists == null || lists.Count != 1)
                    yield break;

                foreach (var item in lists[0])
                    yield return uint.TryParse(item, out uint value) ? value : 0;
            }
        }

        public static IEnumerable<string> PersonsPicturedOnAsset(uint id, int maxResults = 0)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (id == 0)
                    yield break;

                List<List<string>> lists;
                // Joins person with bild_person and sorts by first name, then last name. The two
                // column lists come back separately and are paired by position below.
                if (maxResults == 0)
                    lists = ExecuteQueryReport(2, "select vorname, name from person, bild_person where person.id = bild_person.idpers and idbild=$1 order by vorname, name", id);

                else
                    lists = ExecuteQueryReport(2, "select vorname, name from person, bild_person where person.id = bild_person.idpers and idbild=$1 order by vorname, name fetch first $2 rows only", id, maxResults);

                if (lists == null || lists.Count != 2)
                    yield break;

                // The two column lists are paired by position, so if their lengths differ, nothing
                // is yielded at all.
                if (lists[0].Count != lists[1].Count)
                    yield break;

                int i = 0;
                foreach (var item in lists[0])
                {
                    // i advances in step with the foreach over lists[0], and each pair is trimmed
                    // and joined with one space.
                    yield return $"{lists[0][i].Trim()} {lists[1][i].Trim()}";
                    ++i;
                }
            }
        }

        public static uint CountAssetsWithDsvgoOfPerson(uint idPerson)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (idPerson == 0)
                    return 0;

                // Counts dsgvo_agreement rows for the person. A missing or unparsable value gives
                // 0, as in the other count methods.
                var list = ExecuteQueryReport("select count(*) from dsgvo_agreement where idperson=$1", idPerson);
                if (list == null || list.Count != 1)
                    return 0;


                return uint.TryParse(list[0], out uint value) ? value : 0;

            }
        }

        public static IEnumerable<uint> AssetsWithDsgvoOfPerson(uint id, int maxResults = 0)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (id == 0)
                    yield break;

                List<List<string>> lists;
                // Same limit rule as the other asset lists: 0 means all rows ordered by idbild,
                // any other value caps the rows.
                if (maxResults == 0)
                    lists = ExecuteQueryReport(1, "select idbild from dsgvo_agreement where idperson=$1 order by idbild", id);
                else
                    lists = ExecuteQueryReport(1, "select idbild from dsgvo_agreement where idperson=$1 order by idbild fetch first $2 rows only", id, maxResults);

                if (lists == null || lists.Count != 1)
                    yield break;

                foreach (var item in lists[0])
                    yield return uint.TryParse(item, out uint value) ? value : 0;

            }
        }

        public static uint CountLocationsOfPerson(uint idPerson)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (idPerson == 0)
                    return 0;

                // Counts person_ort rows for the person. Id 0 and failed or unparsable results all
                // give 0.
                var list = ExecuteQueryReport("select count(*) from person_ort where idperson=$1", idPerson);
                if (list == null || list.Count != 1)
                    return 0;


                return uint.TryParse(list[0], out uint value) ? value : 0;
            }
        }

        public static uint CountDetailsOfPerson(uint idPerson)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (idPerson == 0)
                    return 0;

                // Counts person_details rows for the person, with the same 0 fallbacks as
                // CountLocationsOfPerson.
                var list = ExecuteQueryReport("select count(*) from person_details where idperson=$1", idPerson);
                if (list == null || list.Count != 1)
                    return 0;


                return uint.TryParse(list[0], out uint value) ? value : 0;

            }
        }
        public static uint CountEventsOfPerson(uint idPerson)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (idPerson == 0)
                    return 0;

                // Counts person_ereignis rows for the person, with the same 0 fallbacks.
                var list = ExecuteQueryReport("select count(*) from person_ereignis where idperson=$1", idPerson);
                if (list == null || list.Count != 1)
                    return 0;

                return uint.TryParse(list[0], out uint value) ? value : 0;
            }
        }

        public static PersonName GetNameOfPerson(uint idPerson)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (idPerson == 0)
                    return null;

                // Uses the comma-separated form of PersonForId to build the PersonName. Null comes
                // back whenever PersonForId returns an empty string, and DeletePerson and
                // RenamePerson rely on that null to reject unknown ids.
                var res = PersonForId(idPerson, true);
                return string.IsNullOrEmpty(res) ? null : new PersonName(res);
            }
        }

        public static bool DeletePerson(uint idPerson)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (idPerson == 0)
                {
                    Logger.InfoFormat("Person mit ID {0} gibt es nicht.", idPerson);
                    return false;
                }


                var personName = GetNameOfPerson(idPerson);
                if (personName == null)
                {
                    Logger.InfoFormat("Person mit ID {0} kann nicht gelöscht werden da zu der ID derzeit kein Name hinterlegt ist.", idPerson);
                    return false;
                }

                // The delete is addressed by personName.TechnicalRepresentation, not by id, which
                // is why the id is first resolved to a name. Any nonzero return code is logged at
                // info level and gives false.
                if (_deletePerson(personName.TechnicalRepresentation) != 0)
                {
                    Logger.InfoFormat("Person mit ID {0} konnte nicht gelöscht werden, bitte prüfen Sie die Logdatei.", idPerson);
                    return false;
                }
                return true;

            }
        }

        public static bool RenamePerson(uint idPerson, string preName, string lastName)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The checks run in a fixed order, and each failure logs at info and returns
                // false. They cover id 0, a missing first or last name, lengths above
                // MaxLenPersonName or MaxLenPersonLastName, an unknown id, an unchanged name, and
                // an existing person with the target name.
                if (idPerson == 0)
                {
                    Logger.InfoFormat("Person mit ID {0} gibt es nicht.", idPerson);
                    return false;
                }

                if (string.IsNullOrEmpty(preName))
                {
                    Logger.InfoFormat("Person mit ID {0} kann nicht umbenannt werden da kein Vorname angegeben wurde.", idPerson);
                    return false;
                }

                if (string.IsNullOrEmpty(lastName))
                {
                    Logger.InfoFormat("Person mit ID {0} kann nicht umbenannt werden da kein Nachname angegeben wurde.", idPerson);
                    return false;
                }

                if (preName.Length > MaxLenPersonName)
                {
                    Logger.InfoFormat("Person mit ID {0} kann nicht umbenannt werden da der angegebene neue Vorname {1} zu lang ist, maximal möglich wäre {2}.", idPerson, preName, MaxLenPersonName);
                    return false;
                }

                if (lastName.Length > MaxLenPersonLastName)
                {
                    Logger.InfoFormat("Person mit ID {0} kann nicht umbenannt werden da der angegebene neue Nachname {1} zu lang ist, maximal möglich wäre {2}.", idPerson, lastName, MaxLenPersonLastName);
                    return false;
                }


                var personName = GetNameOfPerson(idPerson);
                if (personName == null)
                {
                    Logger.InfoFormat("Person mit ID {0} kann nicht umbenannt werden da zu der ID derzeit kein Name hinterlegt ist.", idPerson);
                    return false;
                }

                // string.Equals is ordinal and case-sensitive, so changing only the letter case is
                // not rejected by this check.
                if (personName.PreName.Equals(preName) && personName.LastName.Equals(lastName))
                {
                    Logger.InfoFormat("Person mit ID {0} kann nicht umbenannt werden da der neue Vorname {1} und Nachname {2} den aktuellen Werten entspricht.", idPerson, preName, lastName);
                    return false;
                }


                uint otherId = 0u;
                // noSwop is true, so "preName,lastName" is looked up exactly as built, without
                // SwapPersonName. Only a successful lookup that also returns a nonzero id blocks
                // the rename.
                if (GetPersonId($"{preName},{lastName}", ref otherId, true) && otherId > 0)
                {
                    Logger.InfoFormat("Person mit ID {0} kann nicht umbenannt werden da es bereits eine Person mit dem neuen Vorname {1} und Nachname {2} existiert.", idPerson, preName, lastName);
                    return false;
                }


                if (_renamePerson(personName.TechnicalRepresentation, $"{preName},{lastName}") != 0)
                {
                    Logger.InfoFormat("Person mit ID {0} konnte nicht umbenannt werden, bitte prüfen Sie die Logdatei.", idPerson);
                    return false;
                }

                // After a successful _renamePerson, the result depends on _refreshAutoren. If that
                // call fails, the method returns false even though the rename already went
                // through.
                return _refreshAutoren() == 0;
            }
        }

        public static bool TogglePreAndLastName(uint idPerson)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (idPerson == 0)
                {
                    Logger.InfoFormat("Person mit ID {0} gibt es nicht.", idPerson);
                    return false;
                }

                var personName = GetNameOfPerson(idPerson);
                // Renames with the last name as first name and vice versa, so all of
                // RenamePerson's checks apply. Identical parts hit the unchanged-name check and
                // give false. A last name longer than MaxLenPersonName cannot become a first name.
                return personName != null && RenamePerson(idPerson, personName.LastName, personName.PreName);
            }
        }

        public static bool GetPersonId(string name, ref uint id, bool noSwop = false)
        {
            using (LogManager.GetTracer(Logger))
            {
                bool result = false;
                try
                {
                    // With noSwop false, the name first goes through SwapPersonName, so
                    // SortNamesByLastName decides the form that is looked up. The result is true
                    // only when _getPersonID returns 0, and an exception is logged and gives
                    // false.
                    result = _getPersonID(noSwop ? name : SwapPersonName(name), ref id) == 0;
                }
                catch (Exception ex)
                {
                    Logger.Error($"Fehler bei _getPersonID: {ex.Message}");
                }
                return result;
            }
        }

        public static bool CheckPersonExists(string prename, string name)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    // True only when _checkPersonExists returns 0. An exception is logged and
                    // reads as false, the same as "not found".
                    return _checkPersonExists(prename, name) == 0;
                }
                catch (Exception ex)
                {
                    Logger.Error($"Fehler bei _checkPersonExists: {ex.Message}");
                }
                return false;
            }
        }

        public static bool InsertPerson(string preName, string lastName)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    // An exception is logged together with both name parts, and the method gives
                    // false. Because it is caught here, callers such as InsertPersonQuiet always
                    // continue after this call.
                    return _insertPerson(preName, lastName) == 0;
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("_insertPerson({0}, {1}) --> {2}.", preName, lastName, ex.Message);
                }
                return false;
            }
        }

        public static bool InsertPersonQuiet(string preName, string lastName)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Saves the current quiet setting, switches it to 1 for the insert, and writes the
                // saved value back afterwards. If reading or setting it fails up front, nothing is
                // inserted.
                int quiet = 0;
                if (_getQuiet(ref quiet) != 0)
                {
                    Logger.ErrorFormat("Problem bei getQuiet");
                    return false;
                }

                if (_setQuiet(1) != 0)
                {
                    Logger.ErrorFormat("Problem bei setQuiet");
                    return false;
                }

                var worked = InsertPerson(preName, lastName);


                // This restore step is reached after every insert attempt, because InsertPerson
                // catches its own exceptions. A failed restore is logged but does not change the
                // returned result.
                if (_setQuiet(quiet) != 0)
                    Logger.ErrorFormat("Problem bei setQuiet");

                return worked;
            }
        }

        public static uint CountPersonOutLinks(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (id == 0)
                    return 0;
                // link.idsrc = Id Person
                // link.Srctype = TYP_PERSON 
                var list = ExecuteQueryReport("select count(*) from link where idsrc=$1 and srctype=4", id);
                if (list == null || list.Count != 1)
                    return 0;
                return uint.TryParse(list[0], out var value) ? value : 0;
            }
        }

        public static uint CountPersonInLinks(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (id == 0)
                    return 0;

                // Counts link rows that point at this person, the mirror of CountPersonOutLinks,
                // with the same 0 fallbacks.
                var list = ExecuteQueryReport("select count(*) from link where iddst=$1 and dsttype=4", id);
                if (list == null || list.Count != 1)
                    return 0;
                return uint.TryParse(list[0], out var value) ? value : 0;
            }
        }

        public static IEnumerable<string> GetPersonKeywordsLinkedOut(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (id == 0)
                    yield break;
                // link.idsrc = Id Person
                // link.Srctype = TYP_PERSON 
                // link.Dsttype = TYP_SCHLAGWORT

                var schlagworte = ExecuteQueryReport(1, "select iddst from link where idsrc=$1 and srctype=4 and dsttype=1", id);
                if (schlagworte == null || schlagworte.Count != 1)
                    yield break;

                // Each linked id costs one more query through KeywordForId. An unparsable id
                // becomes 0 and is still looked up, and unresolved ids yield empty strings.
                foreach (var item in schlagworte[0])
                    yield return KeywordForId(uint.TryParse(item, out var value) ? value : 0);
            }
        }

        public static IEnumerable<string> GetPersonCategoriesLinkedOut(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (id == 0)
                    yield break;
                // link.idsrc = Id Person
                // link.Srctype = TYP_PERSON 
                // link.Dsttype = TYP_KATEGORIE

                var list = ExecuteQueryReport(1, "select iddst from link where idsrc=$1 and srctype=4 and dsttype=6", id);
                if (list == null || list.Count != 1)
                    yield break;

                // Resolved one by one through CategoryForId. An id that fails to parse is passed
                // as 0.
                foreach (var item in list[0])
                    yield return CategoryForId(uint.TryParse(item, out var value) ? value : 0);
            }
        }

        public static IEnumerable<string> GetPersonLocationsLinkedOut(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (id == 0)
                    yield break;
                // link.idsrc = Id Person
                // link.Srctype = TYP_PERSON
                // link.Dsttype = TYP_ORT

                var list = ExecuteQueryReport(1, "select iddst from link where idsrc=$1 and srctype=4 and dsttype=7", id);
                if (list == null || list.Count != 1)
                    yield break;

                // Resolved one by one through LocationForId, with the same 0 fallback for
                // unparsable ids.
                foreach (var item in list[0])
                    yield return LocationForId(uint.TryParse(item, out var value) ? value : 0);
            }
        }

        public static IEnumerable<string> GetPersonPersonsLinkedOut(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (id == 0)
                    yield break;
                // link.idsrc = Id Person
                // link.Srctype = TYP_PERSON
                // link.Dsttype = TYP_PERSON

                var list = ExecuteQueryReport(1, "select iddst from link where idsrc=$1 and srctype=4 and dsttype=4", id);
                if (list == null || list.Count != 1)
                    yield break;

                // PersonForId is called without separated, so linked persons come back as trimmed
                // "vorname name". Unparsable ids become 0 and yield an empty string without a
                // query.
                foreach (var item in list[0])
                    yield return PersonForId(uint.TryParse(item, out var value) ? value : 0);
            }
        }

        public static IEnumerable<string> GetPersonKeywordsLinkedIn(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (id == 0)
                    yield break;

                // link.iddst = Id Person
                // link.Srctype = TYP_SCHLAGWORT
                // link.Dsttype = TYP_PERSON

                var list = ExecuteQueryReport(1, "select idsrc from link where iddst=$1 and srctype=1 and dsttype=4", id);
                // The incoming variants select idsrc where this person is the destination, and
                // resolve each source id the same way as the outgoing ones.
                if (list == null || list.Count != 1)
                    yield break;

                foreach (var item in list[0])
                    yield return KeywordForId(uint.TryParse(item, out var value) ? value : 0);
            }
        }

        public static IEnumerable<string> GetPersonCategoriesLinkedIn(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (id == 0)
                    yield break;

                // link.iddst = Id Person
                // link.Srctype = TYP_KATEGORIE
                // link.Dsttype = TYP_PERSON

                var list = ExecuteQueryReport(1, "select idsrc from link where iddst=$1 and srctype=6 and dsttype=4", id);
                if (list == null || list.Count != 1)
                    yield break;

                foreach (var item in list[0])
                    yield return CategoryForId(uint.TryParse(item, out var value) ? value : 0);
            }
        }

        public static IEnumerable<string> GetPersonLocationsLinkedIn(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (id == 0)
                    yield break;

                // link.iddst = Id Person
                // link.Srctype = TYP_ORT
                // link.Dsttype = TYP_PERSON

                var list = ExecuteQueryReport(1, "select idsrc from link where iddst=$1 and srctype=7 and dsttype=4", id);
                if (list == null || list.Count != 1)
                    yield break;

                foreach (var item in list[0])
                    yield return LocationForId(uint.TryParse(item, out var value) ? value : 0);
            }
        }


        public static IEnumerable<string> GetPersonPersonsLinkedIn(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (id == 0)
                    yield break;

                // link.iddst = Id Person
                // link.Srctype = TYP_PERSON
                // link.Dsttype = TYP_PERSON

                var list = ExecuteQueryReport(1, "select idsrc from link where iddst=$1 and srctype=4 and dsttype=4", id);
                if (list == null || list.Count != 1)
                    yield break;

                foreach (var item in list[0])
                    yield return PersonForId(uint.TryParse(item, out var value) ? value : 0);
            }
        }

        public static IEnumerable<string> Keywords
        {
            get
            {
                // Lazy like Persons: GetItems runs on each new enumeration, including every
                // CountKeywords read.
                foreach (string name in GetItems(Item.Keywords, false))
                    yield return name;
            }
        }
        public static IEnumerable<string> GetKeywords()
        {
            return Keywords;
        }

        public static IEnumerable<string> GetKeywords(int idWebuser, int idGuestUser)
        {
            // The restricted list depends on the web and guest user.
            if (RestrictItemsToVisibility())
            {
                foreach (string name in GetItems(Item.Keywords, string.Empty, false, idWebuser, idGuestUser))
                    yield return name;
            }
            else
                foreach (var item in Keywords)
                    yield return item;
        }

        public static int CountKeywords
        {
            get
            {
                // Enumerates all keywords on every read, repeating the GetItems call.
                return EnumeratorHelper.Count<string>(Keywords);
            }
        }

        public static string KeywordForId(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Unlike PersonForId there is no id-0 shortcut, so id 0 still runs the query.
                // Anything other than exactly one row gives an empty string; otherwise the word is
                // returned trimmed.
                var list = ExecuteQueryReport("select wort from schlagwort where id=$1", id);
                return list.Count != 1 ? string.Empty : list[0].Trim();
            }
        }

        public static bool GetKeywordId(string name, ref uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                bool result = false;
                try
                {
                    // True only when _getKeywordID returns 0. An exception is logged and gives
                    // false, and id then holds whatever the call left in it.
                    result = _getKeywordID(name, ref id) == 0;
                }
                catch (Exception ex)
                {
                    Logger.Error($"Fehler bei _getKeywordID: {ex.Message}");
                }
                return result;
            }
        }

        public static bool CheckKeywordExists(string keyword)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    // A return code of 0 means the keyword exists. An exception is logged and
                    // reads as false, the same as "not found".
                    return _checkKeywordExists(keyword) == 0;
                }
                catch (Exception ex)
                {
                    Logger.Error($"Fehler bei _checkKeywordExists: {ex.Message}");
                }
                return false;
            }
        }

        public static bool InsertKeyword(string keyword)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    // An existing keyword counts as success without inserting. Calling twice with
                    // the same word returns true both times, and the second call only runs the
                    // existence check.
                    if (_checkKeywordExists(keyword) == 0)
                        return true;
                    return _insertKeyword(keyword) == 0;
                }
                catch (Exception ex)
                {
                    Logger.Error($"Fehler bei InsertKeyword: {ex.Message}");
                }
                return false;
            }
        }

        public static List<string> GetKeywords(string keyword, bool restricted, int idWebUser, int idGuestUser)
        {
            using (LogManager.GetTracer(Logger))
            {
                RestrictItemsToVisibility(restricted);

                List<string> res = new List<string>();
                string wortListe = string.Empty;
                // _getWebKeywordTree fills wortListe with "~"-separated entries. Its return code
                // is not checked, and only an empty string leads to the empty list.
                _getWebKeywordTree(ref wortListe, keyword, idWebUser, idGuestUser);
                if (string.IsNullOrEmpty(wortListe))
                    return res;

                foreach (var item in wortListe.Split('~'))
                {
                    if (item.IsNullOrWhitespace())
                        continue;

                    // The ":" test runs before Trim, so " :b" would be kept. For "a~ ~:b~c",
                    // restricted gives ["a","c"] and unrestricted gives ["a",":b","c"].
                    if (restricted && item.StartsWith(":"))
                        continue;

                    res.Add(item.Trim());
                }
                return res;
            }
        }

        public static List<string> GetKeywords(int idWebUser, int idGuestUser, bool topLevel, bool structureItemsIncluded, bool restricted, string prefix)
        {
            using (LogManager.GetTracer(Logger))
            {
                RestrictItemsToVisibility(restricted);

                List<string> result = new List<string>();
                foreach (var item in GetItems(Item.Keywords, prefix, topLevel, idWebUser, idGuestUser))
                {
                    // Items starting with ":" are kept only when structureItemsIncluded is true
                    // and restricted is false. Restricted with structureItemsIncluded true still
                    // drops them, while topLevel and prefix go straight to GetItems.
                    if ((!structureItemsIncluded || restricted) && item.StartsWith(":"))
                        continue;

                    result.Add(item);
                }
                return result;
            }
        }
    }
}

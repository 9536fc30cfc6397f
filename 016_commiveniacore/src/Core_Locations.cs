/*
 * Provides location data of the shared Core class with the same structure as the category code:
 * flat and one-level lists, a recursive tree, a change hash, an idempotent insert, usage counts
 * and the names linked to or from a location. Each list, tree and hash path calls
 * RestrictItemsToVisibility before GetItems or _getWebLocationTree. Child names arrive as
 * '~'-separated strings, which FillLocations splits and expands depth-first. The asset and link
 * methods are lazy iterators that use the returned row id as the loop condition, and a value of 0
 * ends the sequence.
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
        /// <summary>
        /// Full flat list of locations with structure items included, no restriction, no prefix and
        /// both user ids passed as -2. Each access runs the query again.
        /// </summary>
        public static IEnumerable<string> LocationNames
        {
            get
            {
                return GetLocations(-2, -2, false, true, false, String.Empty);
            }
        }

        /// <summary>
        /// Builds the complete LocationNames list just to count it, so each read runs the full
        /// query.
        /// </summary>
        public static int CountLocationNames
        {
            get
            {
                return LocationNames.Count();
            }
        }

        public static IEnumerable<string> GetLocationNames()
        {
            return LocationNames;
        }

        public static IEnumerable<string> GetLocations(int idWebuser, int idGuestUser)
        {
            // List all Locations for the current webuser
            return GetLocations(idWebuser, idGuestUser, true, false, false, String.Empty);
        }

        /// <summary>
        /// Returns String.Empty for a null result or for any row count other than one. Otherwise it
        /// returns the single name, trimmed.
        /// </summary>
        public static string LocationForId(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                List<string> res = ExecuteQueryReport("select ort from ort where id=$1", id);
                if (res == null)
                    return String.Empty;
                if (res.Count != 1)
                    return String.Empty;
                return res[0].Trim();
            }
        }

        /// <summary>
        /// id is valid only when true is returned, which requires a zero return from
        /// _getLocationID. Exceptions are logged and turned into false.
        /// </summary>
        public static bool GetLocationId(string name, ref uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                bool result = false;
                try
                {
                    result = _getLocationID(name, ref id) == 0;
                }
                catch (Exception exception)
                {
                    Logger.Error("Fehler bei _getLocationID: " + exception.Message);
                }
                return result;
            }
        }

        /// <summary>
        /// A zero return from _checkLocationExists means the location exists. An exception is
        /// logged and reported as false.
        /// </summary>
        public static bool CheckLocationExists(string location)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    return _checkLocationExists(location) == 0;
                }
                catch (Exception exception)
                {
                    Logger.Error("Fehler bei _checkLocationExists: " + exception.Message);
                }
                return false;
            }
        }

        // Deliver the locations directly following a specified parent node based on the specified webuser
        public static List<string> GetLocations(string locationParent, bool restricted, int idWebUser, int idGuestUser)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Called before the child lookup, so the one-level list is fetched after the
                // restriction has been set.
                RestrictItemsToVisibility(restricted);

                string secondLoc = string.Empty;
                List<string> result = new List<string>();

                // Fills secondLoc with the direct children of locationParent as one '~'-separated
                // string. An empty result returns an empty list.
                _getWebLocationTree(ref secondLoc, locationParent, idWebUser, idGuestUser);
                if (String.IsNullOrEmpty(secondLoc))
                {
                    // nothing to do :-((
                    return result;
                }

                // Blank pieces are skipped. With restricted=true, pieces starting with ':' are
                // dropped; the test runs before trimming. For example, 'City~:Region~Town' gives
                // ['City', 'Town'].
                foreach (string s in secondLoc.Split(new[] {'~'}))
                {
                    if (!s.IsNullOrWhitespace())
                    {
                        if (restricted && s.StartsWith(":"))
                            continue;
                        result.Add(s.Trim());
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Structure items, which start with ':', survive only when structureItemsIncluded is true
        /// and restricted is false. Items are added as GetItems returns them, without trimming.
        /// </summary>
        public static List<string> GetLocations(int idWebUser, int idGuestUser, bool topLevel, bool structureItemsIncluded, bool restricted, string prefix)
        {
            using (LogManager.GetTracer(Logger))
            {
                RestrictItemsToVisibility(restricted);
                List<string> result = new List<string>();
                foreach (string item in GetItems(Item.LocationNames, prefix, topLevel, idWebUser, idGuestUser))
                {
                    // For example, include=true with restricted=true still skips ':Region'. The
                    // LocationNames property passes include=true and restricted=false, so it keeps
                    // these items.
                    if (!structureItemsIncluded || restricted)
                        if (item.StartsWith(":"))
                            continue;
                    result.Add(item);
                }
                return result;
            }
        }

        /// <summary>
        /// Recursive expansion: node.Data is the parent key, and each trimmed, non-blank child is
        /// added and expanded. Recursion stops at a node whose lookup returns an empty string. The
        /// visibility setting made by the caller is left unchanged here.
        /// </summary>
        private static void FillLocations(Node<string> node, int idWebUser, int idGuestUser)
        {
            string words = string.Empty;
            _getWebLocationTree(ref words, node.Data, idWebUser, idGuestUser);
            if (String.IsNullOrEmpty(words))
                return;

            foreach (string s in words.Split(new[] { '~' }))
            {
                if (s.IsNullOrWhitespace())
                    continue;
                FillLocations(node.AddChild(s.Trim()), idWebUser, idGuestUser);
            }

        }

        /// <summary>
        /// The root node 'Orte' receives each top-level location, added untrimmed, and each is
        /// expanded fully. When restricted is set, structure nodes are pruned after the whole tree
        /// exists.
        /// </summary>
        public static Node<string> GetLocationTree(bool restricted, int idWebUser, int idGuestUser)
        {
            using (LogManager.GetTracer(Logger))
            {
                RestrictItemsToVisibility(restricted);
                Node<string> locations = new Node<string>("Orte");
                foreach (string item in GetItems(Item.LocationNames, string.Empty, true, idWebUser, idGuestUser))
                {
                    FillLocations(locations.AddChild(item), idWebUser, idGuestUser);
                }
                if (restricted)
                    // Remove any structure Nodes from true leafs up to the Root node.
                    CleanupStructureNodes(locations);
                return locations;
            }
        }

        /// <summary>
        /// Resets visibility to unrestricted before reading, so the hash ignores any earlier
        /// restriction. The whole list for these users is read into one string and hashed, so a
        /// change in any name or in the order changes the input.
        /// </summary>
        public static int GetLocationsHashCode(int idWebUser, int idGuestUser)
        {
            using (LogManager.GetTracer(Logger))
            {
                RestrictItemsToVisibility(false);
                ListfunktionsDelegateForWebuser listfunktion = ListFunktionForWebuser(Item.LocationNames, false);

                // Retrieve the entire tree as a String
                string allValues = "";
                // The list call runs inside the MaxListCountIgnorer scope, which is disposed
                // before hashing.
                using (MaxListCountIgnorer deleMaxListCount = new MaxListCountIgnorer())
                    listfunktion(ref allValues, string.Empty, idWebUser, idGuestUser);

                return StringExtension.GetDeterministicHashCode(allValues);
            }
        }

        /// <summary>
        /// Idempotent insert: a location that already exists returns true without being inserted
        /// again. Otherwise the insert's zero return means success, and exceptions are logged and
        /// give false.
        /// </summary>
        public static bool InsertLocation(string location)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    if (_checkLocationExists(location) == 0)
                        return true; // already exist, indicate that everything went well

                    // Reached only when the existence check returned nonzero.
                    return _insertLocation(location) == 0;
                }
                catch (Exception exception)
                {
                    Logger.Error("Fehler bei InsertLocation: " + exception.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// Returns 0 when the result is null, when it does not have exactly one row, or when its
        /// value does not parse, so 0 also covers failed queries.
        /// </summary>
        public static uint CountLocationAssets(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                List<string> item = ExecuteQueryReport("select count(*) from bild_ort where idort=$1", id);
                if (item == null || item.Count != 1)
                    return 0;

                uint result;
                if (UInt32.TryParse(item[0], out result))
                    return result;

                return 0;
            }
        }

        /// <summary>
        /// Counts link rows with this location as the source and srctype 3. In the link joins, 3 is
        /// the code that joins to ort.
        /// </summary>
        public static uint CountLocationOutLinks(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                List<string> item = ExecuteQueryReport("select count(*) from link where idsrc=$1 and srctype=3", id);
                if (item == null || item.Count != 1)
                    return 0;

                uint result;
                if (UInt32.TryParse(item[0], out result))
                    return result;

                return 0;
            }
        }

        /// <summary>
        /// Counts link rows with this location as the destination (dsttype 3). Any failure to get
        /// exactly one parsable row gives 0.
        /// </summary>
        public static uint CountLocationInLinks(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                List<string> item = ExecuteQueryReport("select count(*) from link where iddst=$1 and dsttype=3", id);
                if (item == null || item.Count != 1)
                    return 0;

                uint result;
                if (UInt32.TryParse(item[0], out result))
                    return result;

                return 0;
            }
        }

        /// <summary>
        /// Lazy iterator over asset ids in bild_ort for this location. An id of 0 skips the query
        /// and yields nothing. maxResults 0 means no limit; otherwise 'first N' is inserted. A
        /// value that does not parse is yielded as 0.
        /// </summary>
        public static IEnumerable<uint> AssetsWithLocation(uint id, int maxResults = 0)
        {
            string returnValue = string.Empty;
            if (id > 0)
                if (maxResults == 0)
                    id = ExecuteQuery("select idbild from bild_ort where idort=$1", id, out returnValue);
                else

                    id = ExecuteQuery(String.Format("select first {0} idbild from bild_ort where idort=$1", maxResults), id, out returnValue);
            while (id > 0)
            {
                uint idBild;
                UInt32.TryParse(returnValue, out idBild);
                yield return idBild;

                id = ExecuteRunFetch(out returnValue);
            }
        }

        /// <summary>
        /// Keywords linked from this location: source type 3, destination type 1, joined to
        /// wortebene. Results are distinct, sorted and trimmed.
        /// </summary>
        public static IEnumerable<string> GetLocationKeywordsLinkedOut(uint id)
        {
            string returnValue = string.Empty;
            if (id > 0)
                id = ExecuteQuery(
                    "select distinct west.wort from link lks inner join wortebene west on west.id = lks.iddst where lks.idsrc = $1 and lks.srctype = 3 and lks.dsttype = 1 order by west.wort",
                    id, out returnValue);

            while (id > 0)
            {
                yield return returnValue.Trim();

                id = ExecuteRunFetch(out returnValue);
            }
        }
        /// <summary>
        /// Categories linked from this location: destination type 2, joined to kategorie.
        /// </summary>
        public static IEnumerable<string> GetLocationCategoriesLinkedOut(uint id)
        {
            string returnValue = string.Empty;
            if (id > 0)
                id = ExecuteQuery(
                    "select distinct west.kat from link lks inner join kategorie west on west.id = lks.iddst where lks.idsrc = $1 and lks.srctype = 3 and lks.dsttype = 2 order by west.kat",
                    id, out returnValue);

            while (id > 0)
            {
                yield return returnValue.Trim();

                id = ExecuteRunFetch(out returnValue);
            }
        }
        /// <summary>
        /// Locations linked from this location: source and destination type are both 3.
        /// </summary>
        public static IEnumerable<string> GetLocationLocationsLinkedOut(uint id)
        {
            string returnValue = string.Empty;
            if (id > 0)
                id = ExecuteQuery(
                    "select distinct ort.ort from link lks inner join ort ort on ort.id = lks.iddst where lks.idsrc = $1 and lks.srctype = 3 and lks.dsttype = 3 order by ort.ort",
                    id, out returnValue);

            while (id > 0)
            {
                yield return returnValue.Trim();

                id = ExecuteRunFetch(out returnValue);
            }

        }
        /// <summary>
        /// Persons linked from this location. coalesce keeps the first name alone when the last
        /// name is missing.
        /// </summary>
        public static IEnumerable<string> GetLocationPersonsLinkedOut(uint id)
        {
            string returnValue = string.Empty;
            if (id > 0)
                id = ExecuteQuery(
                    "select distinct person.vorname || coalesce(' '||person.name,'') AS person from link lks inner join person person on person.id = lks.iddst where lks.idsrc = $1 and lks.srctype = 3 and lks.dsttype = 4 order by person",
                    id, out returnValue);

            while (id > 0)
            {
                yield return returnValue.Trim();

                id = ExecuteRunFetch(out returnValue);
            }

        }

        /// <summary>
        /// Inbound links: this location is the destination (dsttype 3), and the join goes through
        /// idsrc to keyword sources of type 1.
        /// </summary>
        public static IEnumerable<string> GetLocationKeywordsLinkedIn(uint id)
        {
            string returnValue = string.Empty;
            if (id > 0)
                id = ExecuteQuery(
                    "select distinct west.wort from link lks inner join wortebene west on west.id = lks.idsrc where lks.iddst = $1 and lks.dsttype = 3 and lks.srctype = 1 order by west.wort",
                    id, out returnValue);

            while (id > 0)
            {
                yield return returnValue.Trim();

                id = ExecuteRunFetch(out returnValue);
            }

        }
        /// <summary>
        /// Categories that link to this location: source type 2, joined on idsrc.
        /// </summary>
        public static IEnumerable<string> GetLocationCategoriesLinkedIn(uint id)
        {
            string returnValue = string.Empty;
            if (id > 0)
                id = ExecuteQuery(
                    "select distinct west.kat from link lks inner join kategorie west on west.id = lks.idsrc where lks.iddst = $1 and lks.dsttype = 3 and lks.srctype = 2 order by west.kat",
                    id, out returnValue);

            while (id > 0)
            {
                yield return returnValue.Trim();

                id = ExecuteRunFetch(out returnValue);
            }

        }
        /// <summary>
        /// Locations that link to this location: both types are 3, joined on idsrc.
        /// </summary>
        public static IEnumerable<string> GetLocationLocationsLinkedIn(uint id)
        {
            string returnValue = string.Empty;
            if (id > 0)
                id = ExecuteQuery(
                    "select distinct ort.ort from link lks inner join ort ort on ort.id = lks.idsrc where lks.iddst = $1 and lks.dsttype = 3 and lks.srctype = 3 order by ort.ort",
                    id, out returnValue);

            while (id > 0)
            {
                yield return returnValue.Trim();

                id = ExecuteRunFetch(out returnValue);
            }

        }
        /// <summary>
        /// Persons that link to this location: source type 4. Names are built and sorted in the
        /// same way as in the outbound query.
        /// </summary>
        public static IEnumerable<string> GetLocationPersonsLinkedIn(uint id)
        {
            string returnValue = string.Empty;
            if (id > 0)
                id = ExecuteQuery(
                    "select distinct person.vorname || coalesce(' '||person.name,'') AS person from link lks inner join person person on person.id = lks.idsrc where lks.iddst = $1 and lks.dsttype = 3 and lks.srctype = 4 order by person",
                    id, out returnValue);

            while (id > 0)
            {
                yield return returnValue.Trim();

                id = ExecuteRunFetch(out returnValue);
            }

        }
    }
}

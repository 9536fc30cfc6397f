/*
 * Exposes category data of the shared Core class: flat lists, the direct children of one parent, a
 * full category tree, a hash for detecting changes, usage counts and the names linked to or from a
 * category. Every public list, tree and hash path calls RestrictItemsToVisibility before it
 * fetches items. Trees are built by reading each node's children as one '~'-separated string and
 * recursing through FillCategories. The link and asset queries are lazy iterators: ExecuteQuery
 * returns the first row and ExecuteRunFetch each later row, and the loop stops when the returned
 * id is 0.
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
        /// Full flat list with structure items included, no restriction, no prefix and both user
        /// ids passed as -2. Each access builds a new list, so each access runs the query again.
        /// </summary>
        public static IEnumerable<string> Categories
        {
            get
            {
                return GetCategories(-2, -2, false, true, false, String.Empty);
            }
        }

        public static IEnumerable<string> GetCategories()
        {
            return Categories;
        }

        /// <summary>
        /// Counts by building the whole Categories list, so every read of this property runs the
        /// full query.
        /// </summary>
        public static int CountCategories
        {
            get
            {
                return Categories.Count();
            }
        }

        /// <summary>
        /// Gives String.Empty unless exactly one row comes back, so an unknown id and a duplicated
        /// id both yield an empty name. The single name is trimmed of surrounding whitespace.
        /// </summary>
        public static string CategoryForId(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                List<string> res = ExecuteQueryReport("select kat from kategorie where id=$1", id);
                if (res.Count != 1)
                    return String.Empty;
                return res[0].Trim();
            }
        }

        /// <summary>
        /// A zero return from _getCategoryID counts as success, and only then is id meaningful.
        /// Exceptions are logged and not rethrown, so the caller sees false.
        /// </summary>
        public static bool GetCategoryId(string name, ref uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                bool result = false;
                try
                {
                    result = _getCategoryID(name, ref id) == 0;
                }
                catch (Exception exception)
                {
                    Logger.Error("Fehler bei _getCategoryID: " + exception.Message);
                }
                return result;
            }
        }

        /// <summary>
        /// A zero return from _checkCategoryExists means the category exists. Any exception is
        /// logged and reported as false, the same as "does not exist".
        /// </summary>
        public static bool CheckCategoryExists(string category)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    return _checkCategoryExists(category) == 0;
                }
                catch (Exception exception)
                {
                    Logger.Error("Fehler bei _checkCategoryExists: " + exception.Message);
                }
                return false;
            }
        }

        // Retrieve all categories for current webuser
        public static IEnumerable<string> GetCategories(int idWebUser, int idGuestUser)
        {
            // Passes topLevel=true, structureItemsIncluded=false, restricted=false and no prefix,
            // so entries starting with ':' are dropped from the top-level list.
            return Core.GetCategories(idWebUser, idGuestUser, true, false, false, String.Empty);
        }

        /// <summary>
        /// Existing categories count as success without a second insert. A failed existence check,
        /// an insert that returns nonzero, or an exception all give false.
        /// </summary>
        public static bool InsertCategory(string category)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    if (_checkCategoryExists(category) == 0)
                        return true; // already exist, indicate that everything went well

                    // Reached only when the check returned nonzero. A zero return from the insert
                    // means success.
                    return _insertKategorie(category) == 0;
                }
                catch (Exception exception)
                {
                    Logger.Error("Fehler bei InsertCategory: " + exception.Message);
                }
                return false;
            }
        }

        // Deliver the categories directly following a specified parent node based on the specified webuser
        public static List<string> GetCategories(string categoryParent, bool restricted, int idWebUser, int idGuestUser)
        {
            using (LogManager.GetTracer(Logger))
            {
                string secondCat = string.Empty;
                List<string> result = new List<string>();

                // Called before the child lookup, in the same order as every other list method
                // here.
                RestrictItemsToVisibility(restricted);

                // Fills secondCat with the direct children of categoryParent as one '~'-separated
                // string. For example, 'Holiday~:Group~Family' holds three entries.
                _getWebCategoryTree(ref secondCat, categoryParent, idWebUser, idGuestUser);
                if (String.IsNullOrEmpty(secondCat))
                {
                    // nothing to do :-((
                    return result;
                }

                // Pieces that are blank, which come from leading, trailing or doubled '~', are
                // skipped. When restricted is set, pieces starting with ':' are dropped. The ':'
                // test runs before trimming, so a piece such as ' :X' is kept. For the example
                // above with restricted=true, the result is ['Holiday', 'Family'].
                foreach (string s in secondCat.Split(new[] {'~'}))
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
        /// Items from GetItems that start with ':' are kept only when structureItemsIncluded is
        /// true and restricted is false. Unlike the parent-based overload, items are added
        /// untrimmed.
        /// </summary>
        public static List<string> GetCategories(int idWebUser, int idGuestUser, bool topLevel, bool structureItemsIncluded, bool restricted, string prefix)
        {
            using (LogManager.GetTracer(Logger))
            {
                RestrictItemsToVisibility(restricted);
                List<string> result = new List<string>();
                foreach (string item in GetItems(Item.Categories, prefix, topLevel, idWebUser, idGuestUser))
                {
                    // Restricted overrides the include flag. With include=true and
                    // restricted=true, ':Group' is still skipped. With include=true and
                    // restricted=false, as the Categories property passes, it is kept.
                    if (!structureItemsIncluded || restricted)
                        if (item.StartsWith(":"))
                            continue;
                    result.Add(item);
                }
                return result;
            }
        }

        /// <summary>
        /// Depth-first expansion: node.Data is used as the parent key, each non-blank child is
        /// trimmed, added under node and expanded in turn. Recursion ends at a node whose lookup
        /// returns an empty string. This method does not call RestrictItemsToVisibility itself; it
        /// relies on the setting made by GetCategoryTree.
        /// </summary>
        private static void FillCategories(Node<string> node, int idWebUser, int idGuestUser)
        {
            string words = string.Empty;
            _getWebCategoryTree(ref words, node.Data, idWebUser, idGuestUser);
            if (String.IsNullOrEmpty(words))
                return;

            foreach (string s in words.Split(new[] { '~' }))
            {
                if (s.IsNullOrWhitespace())
                    continue;
                FillCategories(node.AddChild(s.Trim()), idWebUser, idGuestUser);
            }

        }

        /// <summary>
        /// The root node 'Kategorien' gets one child for each top-level item from GetItems, added
        /// untrimmed. FillCategories then expands each child fully. Pruning comes only after the
        /// whole tree is built.
        /// </summary>
        public static Node<string> GetCategoryTree(bool restricted, int idWebUser, int idGuestUser)
        {
            using (LogManager.GetTracer(Logger))
            {
                RestrictItemsToVisibility(restricted);
                Node<string> categories = new Node<string>("Kategorien");
                foreach (string item in GetItems(Item.Categories, string.Empty, true, idWebUser, idGuestUser))
                {
                    FillCategories(categories.AddChild(item), idWebUser, idGuestUser);
                }
                if (restricted)
                    // Remove any structure Nodes from true leafs up to the Root node.
                    CleanupStructureNodes(categories);
                return categories;
            }
        }

        /// <summary>
        /// Always switches to unrestricted visibility first, whatever an earlier call set, so the
        /// hash input is the same for both restricted and unrestricted callers. The whole category
        /// list for these user ids goes into one string, and that string is hashed. Any change in
        /// names or order changes the string that is hashed.
        /// </summary>
        public static int GetCategoriesHashCode(int idWebUser, int idGuestUser)
        {
            using (LogManager.GetTracer(Logger))
            {
                RestrictItemsToVisibility(false);
                ListfunktionsDelegateForWebuser listfunktion = ListFunktionForWebuser(Item.Categories, false);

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
        /// Returns 0 for a null result, a row count other than one, or a value that does not parse,
        /// so 0 does not tell an unused category apart from a failed query.
        /// </summary>
        public static uint CountCategoryAssets(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                List<string> item = ExecuteQueryReport("select count(*) from bild_kategorie where idkat=$1", id);
                if (item == null || item.Count != 1)
                    return 0;

                uint result;
                if (UInt32.TryParse(item[0], out result))
                    return result;

                return 0;
            }
        }

        /// <summary>
        /// Counts link rows with this id as the source and srctype 2. In the joins below, 2 is the
        /// type code that joins to kategorie.
        /// </summary>
        public static uint CountCategoryOutLinks(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                List<string> item = ExecuteQueryReport("select count(*) from link where idsrc=$1 and srctype=2", id);
                if (item == null || item.Count != 1)
                    return 0;

                uint result;
                if (UInt32.TryParse(item[0], out result))
                    return result;

                return 0;
            }
        }

        /// <summary>
        /// Same as the out-link count, but with this category as the destination (iddst with
        /// dsttype 2).
        /// </summary>
        public static uint CountCategoryInLinks(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                List<string> item = ExecuteQueryReport("select count(*) from link where iddst=$1 and dsttype=2", id);
                if (item == null || item.Count != 1)
                    return 0;

                uint result;
                if (UInt32.TryParse(item[0], out result))
                    return result;

                return 0;
            }
        }

        /// <summary>
        /// Lazy iterator: nothing runs until enumeration. id doubles as the row cursor and the loop
        /// ends when it reaches 0, so an id of 0 gives an empty sequence without any query.
        /// maxResults 0 means no limit. For example, 5 builds 'select first 5 idbild ...'.
        /// </summary>
        public static IEnumerable<uint> AssetsWithCategory(uint id, int maxResults = 0)
        {
            string returnValue = string.Empty;
            if (id > 0)
                if (maxResults == 0)
                    id = ExecuteQuery("select idbild from bild_kategorie where idkat=$1", id, out returnValue);
                else

                    id = ExecuteQuery(String.Format("select first {0} idbild from bild_kategorie where idkat=$1", maxResults), id, out returnValue);

            while (id > 0)
            {
                uint idBild;
                // The TryParse result is ignored, so a value that does not parse is yielded as
                // asset id 0.
                UInt32.TryParse(returnValue, out idBild);
                yield return idBild;

                id = ExecuteRunFetch(out returnValue);
            }
        }

        /// <summary>
        /// Distinct keyword names (wortebene) reached through link rows whose source is this
        /// category (srctype 2) and whose destination type is 1. Names are sorted, trimmed and
        /// streamed lazily. An id of 0 yields nothing.
        /// </summary>
        public static IEnumerable<string> GetCategoryKeywordsLinkedOut(uint id)
        {
            string returnValue = string.Empty;
            if (id > 0)
                id = ExecuteQuery(
                    "select distinct west.wort from link lks inner join wortebene west on west.id = lks.iddst where lks.idsrc = $1 and lks.srctype = 2 and lks.dsttype = 1 order by west.wort",
                    id, out returnValue);

            while (id > 0)
            {
                yield return returnValue.Trim();

                id = ExecuteRunFetch(out returnValue);
            }

        }
        /// <summary>
        /// Like the keyword variant, but the destination type is 2, joined to kategorie, so these
        /// are categories linked from this one.
        /// </summary>
        public static IEnumerable<string> GetCategoryCategoriesLinkedOut(uint id)
        {
            string returnValue = string.Empty;
            if (id > 0)
                id = ExecuteQuery(
                    "select distinct west.kat from link lks inner join kategorie west on west.id = lks.iddst where lks.idsrc = $1 and lks.srctype = 2 and lks.dsttype = 2 order by west.kat",
                    id, out returnValue);

            while (id > 0)
            {
                yield return returnValue.Trim();

                id = ExecuteRunFetch(out returnValue);
            }

        }
        /// <summary>
        /// Like the keyword variant, but the destination type is 3, joined to ort, so these are
        /// locations linked from this category.
        /// </summary>
        public static IEnumerable<string> GetCategoryLocationsLinkedOut(uint id)
        {
            string returnValue = string.Empty;
            if (id > 0)
                id = ExecuteQuery(
                    "select distinct ort.ort from link lks inner join ort ort on ort.id = lks.iddst where lks.idsrc = $1 and lks.srctype = 2 and lks.dsttype = 3 order by ort.ort",
                    id, out returnValue);

            while (id > 0)
            {
                yield return returnValue.Trim();

                id = ExecuteRunFetch(out returnValue);
            }

        }
        /// <summary>
        /// Person names are built in SQL as the first name plus ' ' and the last name. coalesce
        /// turns a missing last name into '', so the first name alone remains, for example 'Anna'.
        /// Rows are sorted by this combined name.
        /// </summary>
        public static IEnumerable<string> GetCategoryPersonsLinkedOut(uint id)
        {
            string returnValue = string.Empty;
            if (id > 0)
                id = ExecuteQuery(
                    "select distinct person.vorname || coalesce(' '||person.name,'') AS person from link lks inner join person person on person.id = lks.iddst where lks.idsrc = $1 and lks.srctype = 2 and lks.dsttype = 4 order by person",
                    id, out returnValue);

            while (id > 0)
            {
                yield return returnValue.Trim();

                id = ExecuteRunFetch(out returnValue);
            }

        }

        /// <summary>
        /// The inbound mirror of the out-link queries: this category is the destination (dsttype
        /// 2), and the join goes through idsrc to keyword sources of type 1.
        /// </summary>
        public static IEnumerable<string> GetCategoryKeywordsLinkedIn(uint id)
        {
            string returnValue = string.Empty;
            if (id > 0)
                id = ExecuteQuery(
                    "select distinct west.wort from link lks inner join wortebene west on west.id = lks.idsrc where lks.iddst = $1 and lks.dsttype = 2 and lks.srctype = 1 order by west.wort",
                    id, out returnValue);

            while (id > 0)
            {
                yield return returnValue.Trim();

                id = ExecuteRunFetch(out returnValue);
            }

        }
        /// <summary>
        /// Inbound links from other categories: both source and destination type are 2.
        /// </summary>
        public static IEnumerable<string> GetCategoryCategoriesLinkedIn(uint id)
        {
            string returnValue = string.Empty;
            if (id > 0)
                id = ExecuteQuery(
                    "select distinct west.kat from link lks inner join kategorie west on west.id = lks.idsrc where lks.iddst = $1 and lks.dsttype = 2 and lks.srctype = 2 order by west.kat",
                    id, out returnValue);

            while (id > 0)
            {
                yield return returnValue.Trim();

                id = ExecuteRunFetch(out returnValue);
            }

        }
        /// <summary>
        /// Inbound links from locations (source type 3), joined on idsrc to ort.
        /// </summary>
        public static IEnumerable<string> GetCategoryLocationsLinkedIn(uint id)
        {
            string returnValue = string.Empty;
            if (id > 0)
                id = ExecuteQuery(
                    "select distinct ort.ort from link lks inner join ort ort on ort.id = lks.idsrc where lks.iddst = $1 and lks.dsttype = 2 and lks.srctype = 3 order by ort.ort",
                    id, out returnValue);

            while (id > 0)
            {
                yield return returnValue.Trim();

                id = ExecuteRunFetch(out returnValue);
            }

        }
        /// <summary>
        /// Inbound links from persons (source type 4), using the same first-name and last-name
        /// concatenation as the outbound query.
        /// </summary>
        public static IEnumerable<string> GetCategoryPersonsLinkedIn(uint id)
        {
            string returnValue = string.Empty;
            if (id > 0)
                id = ExecuteQuery(
                    "select distinct person.vorname || coalesce(' '||person.name,'') AS person from link lks inner join person person on person.id = lks.idsrc where lks.iddst = $1 and lks.dsttype = 2 and lks.srctype = 4 order by person",
                    id, out returnValue);

            while (id > 0)
            {
                yield return returnValue.Trim();

                id = ExecuteRunFetch(out returnValue);
            }

        }
    }
}

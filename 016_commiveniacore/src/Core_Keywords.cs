/*
 * Serves keyword data from the shared Core class: a full keyword tree, a change hash, usage
 * counts, asset ids and the names linked to or from a keyword. GetKeywordTree calls
 * RestrictItemsToVisibility before it reads top-level items through GetItems. FillKeywords then
 * expands each node recursively from '~'-separated child strings returned by _getWebKeywordTree.
 * The asset and link queries are lazy iterators that read the first row with ExecuteQuery and each
 * later row with ExecuteRunFetch until the returned id is 0.
 */
using System;
using System.Collections.Generic;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;

namespace com.mivenia.core
{
    public partial class Core
    {
        /// <summary>
        /// Depth-first expansion: node.Data is the parent key, and each non-blank piece of the
        /// '~'-separated result is trimmed, added under node and expanded in turn. A node whose
        /// lookup returns an empty string is a leaf.
        /// </summary>
        private static void FillKeywords(Node<string> node, int idWebUser, int idGuestUser)
        {
            string words = string.Empty;
            _getWebKeywordTree(ref words, node.Data, idWebUser, idGuestUser);
            if (string.IsNullOrEmpty(words))
                return;

            foreach (string s in words.Split(new[] { '~' }))
            {
                if (s.IsNullOrWhitespace())
                    continue;
                FillKeywords(node.AddChild(s.Trim()), idWebUser, idGuestUser);
            }

        }

        /// <summary>
        /// The root node 'Schlagworte' gets each top-level keyword from GetItems, added untrimmed.
        /// Each child is expanded fully before structure nodes are pruned, which happens only when
        /// restricted is set.
        /// </summary>
        public static Node<string> GetKeywordTree(bool restricted, int idWebUser, int idGuestUser)
        {
            using (LogManager.GetTracer(Logger))
            {
                RestrictItemsToVisibility(restricted);
                Node<string> keywordTree = new Node<string>("Schlagworte");
                foreach (string item in GetItems(Item.Keywords, string.Empty, true, idWebUser, idGuestUser))
                {
                    FillKeywords(keywordTree.AddChild(item), idWebUser, idGuestUser);
                }
                if (restricted)
                    // Remove any structure Nodes from true leafs up to the Root node.
                    CleanupStructureNodes(keywordTree);
                return keywordTree;
            }
        }

        /// <summary>
        /// Always resets visibility to unrestricted, so the hash input does not depend on an
        /// earlier restriction call. The whole keyword list for the given users becomes one string,
        /// and that string is hashed.
        /// </summary>
        public static int GetKeywordsHashCode(int idWebUser, int idGuestUser)
        {
            using (LogManager.GetTracer(Logger))
            {
                RestrictItemsToVisibility(false);
                ListfunktionsDelegateForWebuser listfunktion = ListFunktionForWebuser(Item.Keywords, false);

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
        /// Unlike the category counts, this check only rejects an empty or null result. If several
        /// rows came back, the first one would be parsed. A value that does not parse gives 0.
        /// </summary>
        public static uint CountKeywordAssets(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                List<string> item = ExecuteQueryReport("select count(*) from bild_wort where idwort=$1", id);
                if (item == null || item.Count <= 0)
                    return 0;

                uint result;
                if (UInt32.TryParse(item[0], out result))
                    return result;

                return 0;
            }
        }

        /// <summary>
        /// Counts link rows with this keyword as the source and srctype 1. In the link joins, 1 is
        /// the code that joins to wortebene.
        /// </summary>
        public static uint CountKeywordOutLinks(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                List<string> item = ExecuteQueryReport("select count(*) from link where idsrc=$1 and srctype=1", id);
                if (item == null || item.Count <= 0)
                    return 0;

                uint result;
                if (UInt32.TryParse(item[0], out result))
                    return result;

                return 0;
            }
        }

        /// <summary>
        /// Counts link rows with this keyword as the destination (dsttype 1). As in the other
        /// counts, null, empty or unparsable results all give 0.
        /// </summary>
        public static uint CountKeywordInLinks(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                List<string> item = ExecuteQueryReport("select count(*) from link where iddst=$1 and dsttype=1", id);
                if (item == null || item.Count <= 0)
                    return 0;

                uint result;
                if (UInt32.TryParse(item[0], out result))
                    return result;

                return 0;
            }
        }

        /// <summary>
        /// Lazy iterator over asset ids in bild_wort for this keyword. An id of 0 gives an empty
        /// sequence with no query. maxResults 0 means unlimited; otherwise it is inserted as 'first
        /// N'. A value that does not parse is yielded as 0.
        /// </summary>
        public static IEnumerable<uint> AssetsWithKeyword(uint id, int maxResults = 0)
        {
            string returnValue = string.Empty;
            if (id > 0)
                if (maxResults == 0)
                    id = ExecuteQuery("select idbild from bild_wort where idwort=$1", id, out returnValue);
                else

                    id = ExecuteQuery(String.Format("select first {0} idbild from bild_wort where idwort=$1", maxResults), id, out returnValue);
            while (id > 0)
            {
                uint idBild;
                UInt32.TryParse(returnValue, out idBild);
                yield return idBild;

                id = ExecuteRunFetch(out returnValue);
            }
        }

        /// <summary>
        /// Keywords linked from this keyword: source and destination type are both 1. Results are
        /// distinct, sorted and trimmed.
        /// </summary>
        public static IEnumerable<string> GetKeywordKeywordsLinkedOut(uint id)
        {
            string returnValue = string.Empty;
            if (id > 0)
                id = ExecuteQuery(
                    "select distinct west.wort from link lks inner join wortebene west on west.id = lks.iddst where lks.idsrc = $1 and lks.srctype = 1 and lks.dsttype = 1 order by west.wort",
                    id, out returnValue);

            while (id > 0)
            {
                yield return returnValue.Trim();

                id = ExecuteRunFetch(out returnValue);
            }

        }
        /// <summary>
        /// Categories linked from this keyword: source type 1, destination type 2, joined on iddst
        /// to kategorie.
        /// </summary>
        public static IEnumerable<string> GetKeywordCategoriesLinkedOut(uint id)
        {
            string returnValue = string.Empty;
            if (id > 0)
                id = ExecuteQuery(
                    "select distinct west.kat from link lks inner join kategorie west on west.id = lks.iddst where lks.idsrc = $1 and lks.srctype = 1 and lks.dsttype = 2 order by west.kat",
                    id, out returnValue);

            while (id > 0)
            {
                yield return returnValue.Trim();

                id = ExecuteRunFetch(out returnValue);
            }

        }
        /// <summary>
        /// Locations linked from this keyword: destination type 3, joined to ort.
        /// </summary>
        public static IEnumerable<string> GetKeywordLocationsLinkedOut(uint id)
        {
            string returnValue = string.Empty;
            if (id > 0)
                id = ExecuteQuery(
                    "select distinct ort.ort from link lks inner join ort ort on ort.id = lks.iddst where lks.idsrc = $1 and lks.srctype = 1 and lks.dsttype = 3 order by ort.ort",
                    id, out returnValue);

            while (id > 0)
            {
                yield return returnValue.Trim();

                id = ExecuteRunFetch(out returnValue);
            }

        }
        /// <summary>
        /// Persons linked from this keyword. A missing last name is replaced by '' through
        /// coalesce, so the first name alone is returned.
        /// </summary>
        public static IEnumerable<string> GetKeywordPersonsLinkedOut(uint id)
        {
            string returnValue = string.Empty;
            if (id > 0)
                id = ExecuteQuery(
                    "select distinct person.vorname || coalesce(' '||person.name,'') AS person from link lks inner join person person on person.id = lks.iddst where lks.idsrc = $1 and lks.srctype = 1 and lks.dsttype = 4 order by person",
                    id, out returnValue);

            while (id > 0)
            {
                yield return returnValue.Trim();

                id = ExecuteRunFetch(out returnValue);
            }

        }

        /// <summary>
        /// Inbound links: this keyword is the destination (dsttype 1), and the join goes through
        /// idsrc to keyword sources of type 1.
        /// </summary>
        public static IEnumerable<string> GetKeywordKeywordsLinkedIn(uint id)
        {
            string returnValue = string.Empty;
            if (id > 0)
                id = ExecuteQuery(
                    "select distinct west.wort from link lks inner join wortebene west on west.id = lks.idsrc where lks.iddst = $1 and lks.dsttype = 1 and lks.srctype = 1 order by west.wort",
                    id, out returnValue);

            while (id > 0)
            {
                yield return returnValue.Trim();

                id = ExecuteRunFetch(out returnValue);
            }

        }
        /// <summary>
        /// Categories that link to this keyword: source type 2, joined on idsrc to kategorie.
        /// </summary>
        public static IEnumerable<string> GetKeywordCategoriesLinkedIn(uint id)
        {
            string returnValue = string.Empty;
            if (id > 0)
                id = ExecuteQuery(
                    "select distinct west.kat from link lks inner join kategorie west on west.id = lks.idsrc where lks.iddst = $1 and lks.dsttype = 1 and lks.srctype = 2 order by west.kat",
                    id, out returnValue);

            while (id > 0)
            {
                yield return returnValue.Trim();

                id = ExecuteRunFetch(out returnValue);
            }

        }
        /// <summary>
        /// Locations that link to this keyword: source type 3, joined on idsrc to ort.
        /// </summary>
        public static IEnumerable<string> GetKeywordLocationsLinkedIn(uint id)
        {
            string returnValue = string.Empty;
            if (id > 0)
                id = ExecuteQuery(
                    "select distinct ort.ort from link lks inner join ort ort on ort.id = lks.idsrc where lks.iddst = $1 and lks.dsttype = 1 and lks.srctype = 3 order by ort.ort",
                    id, out returnValue);

            while (id > 0)
            {
                yield return returnValue.Trim();

                id = ExecuteRunFetch(out returnValue);
            }

        }
        /// <summary>
        /// Persons that link to this keyword: source type 4. Names are built and sorted in the same
        /// way as in the outbound person query.
        /// </summary>
        public static IEnumerable<string> GetKeywordPersonsLinkedIn(uint id)
        {
            string returnValue = string.Empty;
            if (id > 0)
                id = ExecuteQuery(
                    "select distinct person.vorname || coalesce(' '||person.name,'') AS person from link lks inner join person person on person.id = lks.idsrc where lks.iddst = $1 and lks.dsttype = 1 and lks.srctype = 4 order by person",
                    id, out returnValue);

            while (id > 0)
            {
                yield return returnValue.Trim();

                id = ExecuteRunFetch(out returnValue);
            }

        }
    }
}

/*
 * Reads image, person and link rows from the database and hands them out as lazy sequences of ids
 * or display names. Each method builds a SQL query with the requested id as its only parameter,
 * runs it through ExecuteQueryReport and parses each returned string as an unsigned id. Rows that
 * fail to parse are skipped. Where names are wanted, each parsed id goes to a single lookup method
 * (GetNameOfPerson, KeywordForId, CategoryForId or LocationForId). Because these are iterators, no
 * query runs and no tracer is opened until the caller starts enumerating.
 */
using System.Collections;
using System.Collections.Generic;
using System.Security.Principal;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.settinginterface;
using com.mivenia.cmdline;
using com.mivenia.user;

namespace com.mivenia.core
{
    /// <summary>
    /// Basic mivenia data access functionality
    /// </summary>
    public partial class Core
    {
        /// <summary>
        /// Yields the strings from GetItems(Item.Authors, false) one by one, with no filtering of
        /// its own.
        /// </summary>
        public static IEnumerable<string> Authors
        {
            get
            {
                foreach (string s in GetItems(Item.Authors, false))
                    yield return s;
            }
        }

        /// <summary>
        /// Yields the ids of images whose autor column equals id. It yields nothing for id 0 or a
        /// null query result, and caps the result at maxResults when that is positive.
        /// </summary>
        public static IEnumerable<uint> AreaImageIds(uint id, int maxResults)
        {
            using (LogManager.Tracer trc = LogManager.GetTracer(Logger))
            {
                if (id == 0)
                    yield break;

                // When Sichtbarkeitsbeschraenkung is set, only ids also found in v_bild_restricted
                // are returned.
                string visf = Sichtbarkeitsbeschraenkung ? " and id in (select id from v_bild_restricted) " : string.Empty;
                // apply top X restriction passivly since IEnumerable will not execute code 
                // in case only the first n results are evaluated.    
                string topX = maxResults != 0 ? string.Format(" fetch first {0} rows only", maxResults) : string.Empty;

                // $1 is bound to id rather than concatenated; only the fixed filter and the row
                // limit are appended as text.
                List<string> rc = ExecuteQueryReport("select id from bild where autor=$1" + visf + topX, id);
                if (rc == null)
                    yield break;
                int len = rc.Count;
                // This caps the result again on the client side as well as in SQL. For example,
                // maxResults 5 with 8 rows returned yields at most 5 ids.
                if (maxResults > 0 && len > maxResults)
                    len = maxResults;
                for (int i = 0; i < len; i++)
                {
                    uint imId;
                    // Rows that do not parse as uint are dropped, so fewer ids than rows may be
                    // yielded.
                    if (uint.TryParse(rc[i], out imId))
                    {
                        yield return imId;
                    }
                }
                yield break;
            }
        }

        /// <summary>
        /// Same flow as AreaImageIds, but it reads bild_person links from person id to image id
        /// (idbild).
        /// </summary>
        public static IEnumerable<uint> AssignedImageIds(uint id, int maxResults)
        {
            using (LogManager.Tracer trc = LogManager.GetTracer(Logger))
            {
                if (id == 0)
                    yield break;

                // The visibility filter tests idbild here, because bild_person holds image ids in
                // that column.
                string visf = Sichtbarkeitsbeschraenkung ? " and idbild in (select id from v_bild_restricted) " : string.Empty;
                // apply top X restriction passivly since IEnumerable will not execute code 
                // in case only the first n results are evaluated.    
                string topX = maxResults != 0 ? string.Format(" fetch first {0} rows only", maxResults) : string.Empty;

                List<string> rc = ExecuteQueryReport("select idbild from bild_person where idpers=$1" + visf + topX, id);
                if (rc == null)
                    yield break;
                int len = rc.Count;
                if (maxResults > 0 && len > maxResults)
                    len = maxResults;
                for (int i = 0; i < len; i++)
                {
                    uint imId;
                    if (uint.TryParse(rc[i], out imId))
                    {
                        yield return imId;
                    }
                }
                yield break;
            }
        }

        /// <summary>
        /// Takes an image id, reads the linked person ids from bild_person, and yields each
        /// person's Name from GetNameOfPerson.
        /// </summary>
        public static IEnumerable<string> PersonNames(uint id, int maxResults)
        {
            using (LogManager.Tracer trc = LogManager.GetTracer(Logger))
            {
                if (id == 0)
                    yield break;

                string visf = Sichtbarkeitsbeschraenkung ? " and idbild in (select id from v_bild_restricted) " : string.Empty;
                // apply top X restriction passivly since IEnumerable will not execute code 
                // in case only the first n results are evaluated.    
                string topX = maxResults != 0 ? string.Format(" fetch first {0} rows only", maxResults) : string.Empty;

                // The row limit applies to person links, so names are fetched only for the first
                // maxResults links.
                List<string> rc = ExecuteQueryReport("select idpers from bild_person where idbild=$1" + visf + topX, id);
                if (rc == null)
                    yield break;
                int len = rc.Count;
                if (maxResults > 0 && len > maxResults)
                    len = maxResults;
                for (int i = 0; i < len; i++)
                {
                    uint persId;
                    if (uint.TryParse(rc[i], out persId))
                    {
                        // Each name costs one further lookup per person, made lazily as the caller
                        // advances the enumeration.
                        PersonName pn = GetNameOfPerson(persId);
                        yield return pn.Name;
                    }
                }
                yield break;
            }
        }

        /// <summary>
        /// Yields the image assigned to each agreement of the person, walking
        /// GetAgreementsForPerson in order.
        /// </summary>
        public static IEnumerable<uint> AssignedImageIdsEvents(uint id, int maxResults)
        {
            using (LogManager.Tracer trc = LogManager.GetTracer(Logger))
            {
                if (id == 0)
                    yield break;

                int cnt = 0;

                foreach (uint evId in GetAgreementsForPerson(id))
                {
                    cnt++;
                    // The limit counts agreements, not images. Agreements without an image (id 0)
                    // still use up the limit. With maxResults 2, if the first agreement has no
                    // image, the second yields one and the third stops the walk, so only one image
                    // is returned.
                    if (maxResults > 0 && cnt > maxResults)
                        yield break;
                    uint bildId = AssignedImageIdOfAgreement(evId);
                    if (bildId > 0)
                        yield return bildId;
                }
                yield break;
            }
        }

        /// <summary>
        /// Yields keyword texts linked from image id, where srctype 4 is the image side and dsttype
        /// 1 is the keyword side. Unlike the methods above, this one has no id 0 check and no
        /// result limit.
        /// </summary>
        public static IEnumerable<string> KeywordsOfImage(uint id)
        {
            using (LogManager.Tracer trc = LogManager.GetTracer(Logger))
            {
                List<string> rc = ExecuteQueryReport("select iddst from link where idsrc=$1 and srctype=4 and dsttype=1", id);
                if (rc == null)
                    yield break;
                int len = rc.Count;
                for (int i = 0; i < len; i++)
                {
                    uint kId;
                    if (uint.TryParse(rc[i], out kId))
                    {
                        string kw = Core.KeywordForId(kId);
                        yield return kw;
                    }
                }
                yield break;
            }
        }

        /// <summary>
        /// Same as KeywordsOfImage, but it uses dsttype 2 and resolves each id through
        /// CategoryForId.
        /// </summary>
        public static IEnumerable<string> CategoriesOfImage(uint id)
        {
            using (LogManager.Tracer trc = LogManager.GetTracer(Logger))
            {
                List<string> rc = ExecuteQueryReport("select iddst from link where idsrc=$1 and srctype=4 and dsttype=2", id);
                if (rc == null)
                    yield break;
                int len = rc.Count;
                for (int i = 0; i < len; i++)
                {
                    uint catId;
                    if (uint.TryParse(rc[i], out catId))
                    {
                        string cat = Core.CategoryForId(catId);
                        yield return cat;
                    }
                }
                yield break;
            }
        }

        /// <summary>
        /// Same as KeywordsOfImage, but it uses dsttype 3 and resolves each id through
        /// LocationForId.
        /// </summary>
        public static IEnumerable<string> LocationsOfImage(uint id)
        {
            using (LogManager.Tracer trc = LogManager.GetTracer(Logger))
            {
                List<string> rc = ExecuteQueryReport("select iddst from link where idsrc=$1 and srctype=4 and dsttype=3", id);
                if (rc == null)
                    yield break;
                int len = rc.Count;
                for (int i = 0; i < len; i++)
                {
                    uint locId;
                    if (uint.TryParse(rc[i], out locId))
                    {
                        string loc = Core.LocationForId(locId);
                        yield return loc;
                    }
                }
                yield break;
            }
        }
    }
}

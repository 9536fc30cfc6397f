 using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;

using com.mivenia.framework.common.logging;

using Logger = com.mivenia.framework.common.logging.LogManager.Tracer;


namespace com.mivenia.core
{
    public partial class Core
    {
        /// <summary>
        /// Returns the person text for each row linked to category id (srctype 4 source, dsttype 2
        /// target), the reverse direction of PersonsForImageId.
        /// </summary>
        public static IEnumerable<string> GetSearchObjects(uint id)
        {
            // This is an iterator, so nothing runs until the result is enumerated. The tracer
            // stays open while the caller iterates. It is disposed when enumeration finishes or
            // the enumerator is disposed.
            using (var Log = LogManager.GetTracer(Logger))
            {
                var ret = ExecuteQueryReport(
                    "select idsrc from link where iddst=$1 and srctype=4 and dsttype=2",
                    id);
                // A null report gives an empty sequence, not an exception. The same holds in every
                // lookup below.
                if (ret == null)
                    yield break;
                int count = ret.Count;
                for (int i = 0; i < count; i++)
                {
                    uint personId;
                    // Rows that do not parse as uint are skipped without notice, so the output can
                    // be shorter than the row count. Each id that does parse is resolved to text
                    // on its own, one lookup per row.
                    if (uint.TryParse(ret[i], out personId))
                    {
                        yield return PersonForId(personId, false);
                    } // if (uint.TryParse(ret[i], out personId))
                } // for (int i = 0; i < count; i++)
            } // using (var Log = LogManager.GetTracer(Logger))
        } // public static IEnumerable<string> GetSearchObjects(uint id)

        /// <summary>
        /// Lists every location name with no per-user filtering. Use the overload below when
        /// visibility depends on the web user.
        /// </summary>
        public static IEnumerable<string> GetLocations()
        {
            var locations = GetItems(Core.Item.LocationNames, false);

            foreach (string location in locations)
            {
                yield return location;
            }
        } // public static IEnumerable<string> GetLocations()

        public static IEnumerable<uint> ImagesForLocationId(uint id, int maxResults)
        {
            using (var Log = LogManager.GetTracer(Logger))
            {
                // When Sichtbarkeitsbeschraenkung is set, only images also listed in
                // v_bild_restricted are returned. Otherwise no filter is added.
                var restrictClause = Sichtbarkeitsbeschraenkung ? " and idbild in (select id from v_bild_restricted) " : string.Empty;
                // A maxResults of 0 means no row limit. Only the id goes in as the $1 parameter,
                // so the limit is put into the SQL text itself. Being an int, it formats to digits
                // and an optional sign only.
                var limitClause = (maxResults != 0) ? String.Format(" fetch first {0} rows only", maxResults) : string.Empty;
                var ret = ExecuteQueryReport("select idbild from bild_ort where idort=$1" + restrictClause + limitClause, id);
                if (ret == null)
                    yield break;
                int count = ret.Count;
                // This repeats the SQL limit on the client side. For example, maxResults 5 with 8
                // rows returned still yields only the first 5. A maxResults of 0 or below leaves
                // count unchanged.
                if ((maxResults > 0) && (count > maxResults))
                    count = maxResults;
                for (int i = 0; i < count; i++)
                {
                    uint imageId;
                    if (uint.TryParse(ret[i], out imageId))
                    {
                        yield return imageId;
                    } // if (uint.TryParse(ret[i], out imageId))
                } // for (int i = 0; i < count; i++)
            } // using (var Log = LogManager.GetTracer(Logger))
        } // public static IEnumerable<uint> ImagesForLocationId(uint id)

        public static IEnumerable<string> KeywordsForImageId(uint id)
        {
            using (var Log = LogManager.GetTracer(Logger))
            {
                // Image-to-keyword links use srctype 3 and dsttype 1. The sibling lookups below
                // change only dsttype: 2 for categories, 3 for locations and 4 for persons. Keep
                // these codes in line with the link table.
                var ret = ExecuteQueryReport(
                    "select iddst from link where idsrc=$1 and srctype=3 and dsttype=1",
                    id);
                if (ret == null)
                    yield break;
                int count = ret.Count;
                for (int i = 0; i < count; i++)
                {
                    uint keywordId;
                    if (uint.TryParse(ret[i], out keywordId))
                    {
                        yield return KeywordForId(keywordId);
                    } // if (uint.TryParse(ret[i], out keywordId))
                } // for (int i = 0; i < count; i++)
            } // using (var Log = LogManager.GetTracer(Logger))
        } // public static IEnumerable<string> KeywordsForImageId(uint id)

        public static IEnumerable<string> CategoriesForImageId(uint id)
        {
            using (var Log = LogManager.GetTracer(Logger))
            {
                var ret = ExecuteQueryReport(
                    "select iddst from link where idsrc=$1 and srctype=3 and dsttype=2",
                    id);
                if (ret == null)
                    yield break;
                int count = ret.Count;
                for (int i = 0; i < count; i++)
                {
                    uint categoryId;
                    if (uint.TryParse(ret[i], out categoryId))
                    {
                        yield return CategoryForId(categoryId);
                    } // if (uint.TryParse(ret[i], out categoryId))
                } // for (int i = 0; i < count; i++)
            } // using (var Log = LogManager.GetTracer(Logger))
        } // public static IEnumerable<string> CategoriesForImageId(uint id)

        public static IEnumerable<string> LocationsForImageId(uint id)
        {
            using (var Log = LogManager.GetTracer(Logger))
            {
                var ret = ExecuteQueryReport(
                    "select iddst from link where idsrc=$1 and srctype=3 and dsttype=3",
                    id);
                if (ret == null)
                    yield break;
                int count = ret.Count;
                for (int i = 0; i < count; i++)
                {
                    uint locId;
                    if (uint.TryParse(ret[i], out locId))
                    {
                        yield return LocationForId(locId);
                    } // if (uint.TryParse(ret[i], out locId))
                } // for (int i = 0; i < count; i++)
            } // using (var Log = LogManager.GetTracer(Logger))
        } // public static IEnumerable<string> LocationsForImageId(uint id)

        public static IEnumerable<string> PersonsForImageId(uint id)
        {
            using (var Log = LogManager.GetTracer(Logger))
            {
                // PersonForId is called with false here and in GetSearchObjects. Change both
                // together so person text stays consistent across the two lookups.
                var ret = ExecuteQueryReport(
                    "select iddst from link where idsrc=$1 and srctype=3 and dsttype=4",
                    id);
                if (ret == null)
                    yield break;
                int count = ret.Count;
                for (int i = 0; i < count; i++)
                {
                    uint personId;
                    if (uint.TryParse(ret[i], out personId))
                    {
                        yield return PersonForId(personId, false);
                    } // if (uint.TryParse(ret[i], out personId))
                } // for (int i = 0; i < count; i++)
            } // using (var Log = LogManager.GetTracer(Logger))
        } // public static IEnumerable<string> PersonsForImageId(uint id)

        public static IEnumerable<string> ImagesForKeywordId(uint id)
        {
            using (var Log = LogManager.GetTracer(Logger))
            {
                var ret = ExecuteQueryReport(
                    "select idsrc from link where iddst=$1 and srctype=3 and dsttype=1",
                    id);
                if (ret == null)
                    yield break;
                int count = ret.Count;
                for (int i = 0; i < count; i++)
                {
                    uint imageId;
                    if (uint.TryParse(ret[i], out imageId))
                    {
                        yield return imageId.ToString();
                    } // if (uint.TryParse(ret[i], out imageId))
                } // for (int i = 0; i < count; i++)
            } // using (var Log = LogManager.GetTracer(Logger))
        } // public static IEnumerable<string> ImagesForKeywordId(uint id)


    }
}

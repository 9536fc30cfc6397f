/*
 * Reads camera makes (marke) of the shared Core class: lazy lists of make names, lookups between
 * id and name, and the assets recorded for one make. The list properties are iterators that read
 * the first row with ExecuteQuery and later rows with ExecuteRunFetch until the returned id is 0.
 * Asset counts and lists match a make through the marke column of the bild table.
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
        /// Lazy iterator: the query starts only on enumeration, and the tracer scope stays open
        /// until enumeration finishes or the enumerator is disposed. Names are returned exactly as
        /// stored, without trimming.
        /// </summary>
        public static IEnumerable<string> CameraMakes
        {
            get
            {
                using (LogManager.GetTracer(Logger))
                {
                    uint id = 0;
                    string returnValue = string.Empty;
                    id = ExecuteQuery("select m.marke from marke m order by m.marke", out returnValue);
                    while (id > 0)
                    {
                        yield return returnValue;
                        id = ExecuteRunFetch(out returnValue);
                    }
                }
            }
        }

        /// <summary>
        /// Runs the same query as CameraMakes, but a blank or whitespace name is returned as
        /// "Unknown", so callers never receive an empty make.
        /// </summary>
        public static IEnumerable<string> Makes
        {
            get
            {
                using (LogManager.GetTracer(Logger))
                {
                    uint id = 0;
                    string returnValue = string.Empty;

                    // needs to contain also XMP Metadata
                    id = ExecuteQuery("select m.marke from marke m order by m.marke", out returnValue);
                    while (id > 0)
                    {
                        if (returnValue.IsNullOrWhitespace()) returnValue="Unknown";
                        yield return returnValue;
                        id = ExecuteRunFetch(out returnValue);
                    }

                }
            }
        }

        public static IEnumerable<string> GetCameraMakes()
        {
            return CameraMakes;
        }

        /// <summary>
        /// Counts by enumerating all of CameraMakes, so each read runs the query again.
        /// </summary>
        public static int CountCameraMakes 
        {
            get
            {
                return CameraMakes.Count();
            }
        }

        /// <summary>
        /// Returns String.Empty unless exactly one row comes back. Unlike the category and location
        /// lookups, the name is not trimmed.
        /// </summary>
        public static string MarkeForId(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                List<string> res = ExecuteQueryReport("select marke from marke where id=$1", id);
                if (res.Count != 1)
                    return String.Empty;
                return res[0];
            }
        }

        /// <summary>
        /// A null name is treated as empty, and single quotes are doubled before the value goes to
        /// ExecuteQueryReport. id is changed only on success, which needs exactly one row with a
        /// parsable id; otherwise the method returns false and id keeps its value.
        /// </summary>
        public static bool GetMarkenId(string name, ref uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                string escapedName = (name ?? string.Empty).Replace("'", "''");
                List<string> item = ExecuteQueryReport("select id from marke where marke='$1'", escapedName);
                if (item == null || item.Count != 1)
                    return false;

                uint result;
                if (!UInt32.TryParse(item[0], out result))
                    return false;

                id = result;
                return true;
            }
        }

        /// <summary>
        /// Counts bild rows whose marke column equals the given id. A null or empty result, or a
        /// value that does not parse, gives 0.
        /// </summary>
        public static uint CountMarkenAssets(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                List<string> item = ExecuteQueryReport("select count(*) from bild where marke=$1", id);
                if (item == null || item.Count <= 0)
                    return 0;

                uint result;
                if (UInt32.TryParse(item[0], out result))
                    return result;

                return 0;
            }
        }

        /// <summary>
        /// Lazy iterator over bild ids for this make. An id of 0 yields nothing. maxResults 0 means
        /// no limit; otherwise 'first N' is used. A value that does not parse is yielded as 0.
        /// </summary>
        public static IEnumerable<uint> AssetsWithMarke(uint id, int maxResults = 0)
        {
            string returnValue = string.Empty;
            if (id > 0)
                if (maxResults == 0)
                    id = ExecuteQuery("select idbild from bild where marke=$1", id, out returnValue);
                else

                    id = ExecuteQuery(String.Format("select first {0} idbild from bild where marke=$1", maxResults), id, out returnValue);

            while (id > 0)
            {
                uint idBild;
                UInt32.TryParse(returnValue, out idBild);
                yield return idBild;

                id = ExecuteRunFetch(out returnValue);
            }
        }
    }
}

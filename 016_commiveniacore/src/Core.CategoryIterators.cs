/*
 * Builds lazy sequences over the database rows tied to a category: the image ids assigned to it,
 * and the keywords, categories, locations and persons linked to or from it through the link table.
 * Each simple class holds a category id set by the caller before enumeration, and its
 * GetEnumerator is an iterator. The iterator runs one query through ExecuteQueryReport and turns
 * each row into a uint. Rows that fail to parse are skipped, and the rest are yielded either as
 * ids or as strings from the matching lookup method. CategoriesForUser and
 * PersonsLinkingToCategory are hand-written enumerators that track their progress in a state field
 * and are tied to the thread that created them.
 */
using System;
using System.Collections.Generic;
using com.mivenia.framework.common.logging;
using System.Collections;
using System.Diagnostics;
using System.Threading;

namespace com.mivenia.core
{
    public partial class Core
    {
        private sealed partial class CategoriesForUser : IEnumerable<string>, IEnumerable, IEnumerator<string>, IDisposable, System.Collections.IEnumerator
        {
            /// <summary>
            /// The non-generic Current hands back the current field as an object, so non-generic
            /// callers see the same value as generic ones.
            /// </summary>
            object System.Collections.IEnumerator.Current
            {
                [DebuggerHidden]
                get
                {
                    return current;
                }
            }

            [DebuggerHidden]
            IEnumerator<string> IEnumerable<string>.GetEnumerator()
            {
                CategoriesForUser enumerator;
                // The same instance is handed out only if it is still in state -2 and the request
                // comes on the thread that matches initialThreadId. Any other call gets a fresh
                // instance starting at state 0, so two enumerations never share a position.
                if (state == -2 && initialThreadId == Thread.CurrentThread.ManagedThreadId)
                {
                    // Setting state to 0 claims this instance, so a second GetEnumerator call on
                    // the same object fails the state check and gets a new instance.
                    state = 0;
                    enumerator = this;
                }
                else
                {
                    // A new instance records the calling thread in its constructor and starts at
                    // state 0, ready to enumerate.
                    enumerator = new CategoriesForUser(0);
                }
                // The fresh or reused enumerator takes its ids from idWebUserArgument and
                // idGuestUserArgument, so each enumeration starts from the values given when the
                // sequence was built.
                enumerator.idWebUser = idWebUserArgument;
                enumerator.idGuestUser = idGuestUserArgument;
                return enumerator;
            }

            [DebuggerHidden]
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                // Non-generic callers go through the generic method, so they get the same reuse
                // rule and the same id copying.
                return ((IEnumerable<string>)this).GetEnumerator();
            }
        }

        /// <summary>
        /// Sequence of the image ids assigned to category id, optionally capped at maxResults.
        /// </summary>
        private sealed class Images : IEnumerable<uint>
        {
            /// <summary>
            /// Category id bound to $1 in the query.
            /// </summary>
            public uint id;
            /// <summary>
            /// Zero means no limit: no fetch clause is added and no cap is applied to the rows.
            /// </summary>
            public int maxResults;

            /// <summary>
            /// Because this is an iterator, the query runs on the first MoveNext and not when
            /// GetEnumerator is called. Each new enumeration runs the query again.
            /// </summary>
            public IEnumerator<uint> GetEnumerator()
            {
                // The tracer stays open until the loop ends or the enumerator is disposed, so a
                // foreach that breaks early still closes it.
                using (LogManager.Tracer trace = LogManager.GetTracer(Logger))
                {
                    // When Sichtbarkeitsbeschraenkung is true, only image ids found in
                    // v_bild_restricted are kept. Otherwise the filter is left out.
                    string visibility =
                        Sichtbarkeitsbeschraenkung
                        ? " and idbild in (select id from v_bild_restricted) "
                        : string.Empty;

                    // Example: maxResults 5 gives " fetch first 5 rows only", which is appended
                    // last, after the visibility filter.
                    string fetch =
                        maxResults != 0
                        ? string.Format(" fetch first {0} rows only", maxResults)
                        : string.Empty;

                    // Only id is passed as a parameter. The filter and the row limit are joined
                    // into the SQL text.
                    List<string> results = ExecuteQueryReport("select idbild from bild_kategorie where idkat=$1" + visibility + fetch, new object[] { id });
                    // A null result yields an empty sequence instead of throwing.
                    if (results != null)
                    {
                        int count = results.Count;
                        // The rows are capped again on the client side. Example: 12 rows with
                        // maxResults 5 gives count 5. Rows that fail to parse still use up slots,
                        // so fewer than 5 ids can be yielded.
                        if (maxResults > 0 && count > maxResults)
                        {
                            count = maxResults;
                        }

                        for (int index = 0; index < count; ++index)
                        {
                            uint imageId;
                            // Empty, negative or oversized values fail TryParse and are skipped
                            // without any error.
                            if (!uint.TryParse(results[index], out imageId))
                            {
                                continue;
                            }

                            yield return imageId;
                        }
                    }
                }
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// Outgoing links from this category (srctype 2) to keywords (dsttype 1), each yielded as
        /// the string KeywordForId returns for it.
        /// </summary>
        private sealed class CategoryLinkedKeywords : IEnumerable<string>
        {
            public uint id;

            public IEnumerator<string> GetEnumerator()
            {
                using (LogManager.Tracer trace = LogManager.GetTracer(Logger))
                {
                    // Each row is the iddst of one link row. Its order follows whatever order the
                    // query returns.
                    List<string> results = ExecuteQueryReport("select iddst from link where idsrc=$1 and srctype=2 and dsttype=1", new object[] { id });
                    if (results != null)
                    {
                        int count = results.Count;
                        for (int index = 0; index < count; ++index)
                        {
                            uint keywordId;
                            if (!uint.TryParse(results[index], out keywordId))
                            {
                                continue;
                            }

                            // Each lookup runs lazily, one per item as the caller advances.
                            yield return KeywordForId(keywordId);
                        }
                    }
                }
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// Outgoing links from this category to other categories, where both source and destination
        /// have type 2.
        /// </summary>
        private sealed class CategoryLinkedCategories : IEnumerable<string>
        {
            public uint id;

            public IEnumerator<string> GetEnumerator()
            {
                using (LogManager.Tracer trace = LogManager.GetTracer(Logger))
                {
                    // Same filter shape as KeywordsLinkingToCategory but reads iddst.
                    // CategoriesLinkingToCategory reads idsrc for the reverse direction.
                    List<string> results = ExecuteQueryReport("select iddst from link where idsrc=$1 and srctype=2 and dsttype=2", new object[] { id });
                    if (results != null)
                    {
                        int count = results.Count;
                        for (int index = 0; index < count; ++index)
                        {
                            uint categoryId;
                            if (!uint.TryParse(results[index], out categoryId))
                            {
                                continue;
                            }

                            // Each linked id is turned into a string by CategoryForId before it is
                            // yielded.
                            yield return CategoryForId(categoryId);
                        }
                    }
                }
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// Outgoing links from this category to locations (dsttype 3).
        /// </summary>
        private sealed class CategoryLinkedLocations : IEnumerable<string>
        {
            public uint id;

            public IEnumerator<string> GetEnumerator()
            {
                using (LogManager.Tracer trace = LogManager.GetTracer(Logger))
                {
                    List<string> results = ExecuteQueryReport("select iddst from link where idsrc=$1 and srctype=2 and dsttype=3", new object[] { id });
                    if (results != null)
                    {
                        int count = results.Count;
                        for (int index = 0; index < count; ++index)
                        {
                            uint locationId;
                            if (!uint.TryParse(results[index], out locationId))
                            {
                                continue;
                            }

                            // Each linked id is resolved through LocationForId as the caller
                            // advances.
                            yield return LocationForId(locationId);
                        }
                    }
                }
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// Outgoing links from this category to persons (dsttype 4).
        /// </summary>
        private sealed class CategoryLinkedPersons : IEnumerable<string>
        {
            public uint id;

            public IEnumerator<string> GetEnumerator()
            {
                using (LogManager.Tracer trace = LogManager.GetTracer(Logger))
                {
                    List<string> results = ExecuteQueryReport("select iddst from link where idsrc=$1 and srctype=2 and dsttype=4", new object[] { id });
                    if (results != null)
                    {
                        int count = results.Count;
                        for (int index = 0; index < count; ++index)
                        {
                            uint personId;
                            if (!uint.TryParse(results[index], out personId))
                            {
                                continue;
                            }

                            // PersonForId is always called with false as its second argument here.
                            yield return PersonForId(personId, false);
                        }
                    }
                }
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// Incoming direction: keyword rows (srctype 1) whose link points at this category, found
        /// by matching iddst and returning idsrc.
        /// </summary>
        private sealed class KeywordsLinkingToCategory : IEnumerable<string>
        {
            public uint id;

            public IEnumerator<string> GetEnumerator()
            {
                using (LogManager.Tracer trace = LogManager.GetTracer(Logger))
                {
                    List<string> results = ExecuteQueryReport("select idsrc from link where iddst=$1 and srctype=1 and dsttype=2", new object[] { id });
                    if (results != null)
                    {
                        int count = results.Count;
                        for (int index = 0; index < count; ++index)
                        {
                            uint keywordId;
                            if (!uint.TryParse(results[index], out keywordId))
                            {
                                continue;
                            }

                            // Each source keyword id is resolved through KeywordForId.
                            yield return KeywordForId(keywordId);
                        }
                    }
                }
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// Incoming links from other categories to this one. Together with
        /// CategoryLinkedCategories, it covers both ends of a category-to-category link.
        /// </summary>
        private sealed class CategoriesLinkingToCategory : IEnumerable<string>
        {
            public uint id;

            public IEnumerator<string> GetEnumerator()
            {
                using (LogManager.Tracer trace = LogManager.GetTracer(Logger))
                {
                    List<string> results = ExecuteQueryReport("select idsrc from link where iddst=$1 and srctype=2 and dsttype=2", new object[] { id });
                    if (results != null)
                    {
                        int count = results.Count;
                        for (int index = 0; index < count; ++index)
                        {
                            uint categoryId;
                            if (!uint.TryParse(results[index], out categoryId))
                            {
                                continue;
                            }

                            // Each source category id is resolved through CategoryForId.
                            yield return CategoryForId(categoryId);
                        }
                    }
                }
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// Incoming links from locations (srctype 3) to this category.
        /// </summary>
        private sealed class LocationsLinkingToCategory : IEnumerable<string>
        {
            public uint id;

            public IEnumerator<string> GetEnumerator()
            {
                using (LogManager.Tracer trace = LogManager.GetTracer(Logger))
                {
                    List<string> results = ExecuteQueryReport("select idsrc from link where iddst=$1 and srctype=3 and dsttype=2", new object[] { id });
                    if (results != null)
                    {
                        int count = results.Count;
                        for (int index = 0; index < count; ++index)
                        {
                            uint locationId;
                            if (!uint.TryParse(results[index], out locationId))
                            {
                                continue;
                            }

                            // Each source location id is resolved through LocationForId.
                            yield return LocationForId(locationId);
                        }
                    }
                }
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        private sealed partial class PersonsLinkingToCategory : IEnumerable<string>, IEnumerable, IEnumerator<string>, IDisposable, System.Collections.IEnumerator
        {
            /// <summary>
            /// Position of the enumerator, set from the constructor argument. Dispose uses it to
            /// decide whether there is anything to release.
            /// </summary>
            private int state;
            private string current;
            /// <summary>
            /// The id of the thread that created this object, captured in the constructor.
            /// </summary>
            private int initialThreadId;
            private uint id;
            /// <summary>
            /// idArgument is public and id is private. In CategoriesForUser, the same split lets
            /// GetEnumerator copy the argument field into the working field for each enumeration.
            /// </summary>
            public uint idArgument;
            /// <summary>
            /// The tracer held while enumeration is under way, released by ReleaseTracer.
            /// </summary>
            private LogManager.Tracer tracer;
            /// <summary>
            /// rows, rowCount and rowIndex hold the query result and the read position within it.
            /// </summary>
            private List<string> rows;
            private int rowCount;
            private int rowIndex;

            [DebuggerHidden]
            public PersonsLinkingToCategory(int initialState)
            {
                state = initialState;
                // Recording the creating thread lets a reuse check like the one in
                // CategoriesForUser compare against it.
                initialThreadId = Thread.CurrentThread.ManagedThreadId;
            }

            [DebuggerHidden]
            void IDisposable.Dispose()
            {
                // Copying state first means the check below reads one consistent value.
                int currentState = state;
                // Only states -3 and 1 call ReleaseTracer. In any other state, Dispose does
                // nothing.
                if (currentState == -3 || currentState == 1)
                {
                    // The empty try puts ReleaseTracer inside a finally block. On .NET Framework, a
                    // finally block is not cut short by a thread abort, so the cleanup always
                    // completes.
                    try
                    {
                    }
                    finally
                    {
                        ReleaseTracer();
                    }
                }
            }
        }
    }
}

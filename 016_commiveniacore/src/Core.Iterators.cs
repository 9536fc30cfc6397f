/*
 * Resolves the records linked to a numeric id, or produces plain keyword lists, one value per
 * MoveNext. Each class is its own lazy state machine that acts as both the enumerable and the
 * enumerator. The link-table classes run one parameterized query through Core.ExecuteQueryReport
 * on the first MoveNext and keep the returned rows. Each later call parses the next row as uint
 * and turns it into a string with PersonForId, KeywordForId, CategoryForId or LocationForId;
 * KeywordImages does the same over bild_wort but yields the parsed ids. AllKeywords and
 * KeywordsForUser wrap an enumerator from Core.GetItems instead. The public Argument fields are
 * copied by GetEnumerator into the private fields that MoveNext reads, and a tracer taken on the
 * first MoveNext is held until the data runs out, Dispose is called, or a call throws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;

using com.mivenia.framework.common.logging;

namespace com.mivenia.core
{
    public partial class Core
    {
        private sealed partial class l : IEnumerable<string>, IEnumerable, IEnumerator<string>, IDisposable, IEnumerator
        {
            /// <summary>
            /// state is set to -1 before tracer is disposed, so the enumerator is marked finished
            /// even if that dispose throws.
            /// </summary>
            private void ReleaseTracer()
            {
                this.state = -1;
                // Casting to object makes this a pure reference comparison, so no equality
                // operator that Tracer might define takes part, and a null tracer is skipped.
                if ((object)this.tracer != null)
                {
                    ((IDisposable)this.tracer).Dispose();
                }
            }

            /// <summary>
            /// Returns the current field as it is; nothing checks whether MoveNext has returned
            /// true.
            /// </summary>
            string System.Collections.Generic.IEnumerator<string>.Current
            {
                [DebuggerHidden]
                get
                {
                    return this.current;
                }
            }

            [DebuggerHidden]
            void System.Collections.IEnumerator.Reset()
            {
                // A second pass needs a new GetEnumerator call. Once this instance has left state
                // -2, that call builds a fresh instance.
                throw new System.NotSupportedException();
            }

            object System.Collections.IEnumerator.Current
            {
                [DebuggerHidden]
                get
                {
                    return this.current;
                }
            }

            [DebuggerHidden]
            System.Collections.Generic.IEnumerator<string> System.Collections.Generic.IEnumerable<string>.GetEnumerator()
            {
                l enumerator;
                // The instance is reused only on first use from the creating thread. Otherwise a
                // new l starts at state 0, and idArgument is copied into its id.
                if (state == -2 && initialThreadId == System.Threading.Thread.CurrentThread.ManagedThreadId)
                {
                    // Moving to 0 here means any later GetEnumerator call on the same object fails
                    // the -2 check and gets a new instance, even from the same thread.
                    state = 0;
                    enumerator = this;
                }
                else
                {
                    enumerator = new l(0);
                }

                enumerator.id = this.idArgument;
                return enumerator;
            }

            [DebuggerHidden]
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                // The non-generic path forwards to the generic one, so both share the reuse check
                // and the argument copy.
                return ((IEnumerable<String>)this).GetEnumerator();
            }
        }

        /// <summary>
        /// Yields PersonForId strings for the iddst values of link rows whose idsrc is the given
        /// id, one per MoveNext. Rows that do not parse as uint are skipped.
        /// </summary>
        private sealed class PersonLinkedPersons : IEnumerable<string>, IEnumerable, IEnumerator<string>, IDisposable, IEnumerator
        {
            /// <summary>
            /// Position in the state machine. -2 lets GetEnumerator reuse this instance, and 0
            /// means ready to start. -3 means the tracer is held while code runs, 1 means a value
            /// was just yielded with the tracer still held, and -1 means finished or torn down.
            /// </summary>
            private int state;

            /// <summary>
            /// Value yielded by the last successful MoveNext, read by both Current properties.
            /// </summary>
            private string current;

            /// <summary>
            /// Thread that built the instance. GetEnumerator hands out this same object only when
            /// called on this thread.
            /// </summary>
            private int initialThreadId;

            /// <summary>
            /// Id bound to $1 in the query. It is copied from idArgument in GetEnumerator, so it
            /// stays fixed for one run.
            /// </summary>
            private uint id;

            /// <summary>
            /// Input set on the enumerable object before enumeration. MoveNext does not read it;
            /// only GetEnumerator copies it.
            /// </summary>
            public uint idArgument;

            /// <summary>
            /// Acquired at the start of the first MoveNext and released by ReleaseTracer on
            /// exhaustion, on a null query result, or in Dispose.
            /// </summary>
            private com.mivenia.framework.common.logging.LogManager.Tracer tracer;

            /// <summary>
            /// Query result with one string per row. The exhaustion path sets it to null to drop
            /// the list.
            /// </summary>
            private System.Collections.Generic.List<string> rows;

            /// <summary>
            /// Taken once after the query, so the loop bound does not move while rows are being
            /// read.
            /// </summary>
            private int rowCount;

            /// <summary>
            /// Index of the row yielded last. The resume step moves it one past that row before
            /// scanning again.
            /// </summary>
            private int rowIndex;

            [DebuggerHidden]
            public PersonLinkedPersons(int initialState)
            {
                // Only an initial state of -2 lets GetEnumerator return this instance. With 0 it
                // is ready for MoveNext at once.
                this.state = initialState;
                this.initialThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
            }

            [DebuggerHidden]
            void System.IDisposable.Dispose()
            {
                // Only states -3 and 1 can have a live tracer. In 0 nothing was acquired, and in
                // -1 or -2 nothing is held, so Dispose does nothing in those states. A second
                // Dispose also does nothing, because ReleaseTracer has already moved the state to
                // -1.
                int currentState = this.state;
                if (currentState == -3 || currentState == 1)
                {
                    try
                    {
                    }
                    finally
                    {
                        // The field is not cleared here; moving the state to -1 is what stops a
                        // later Dispose from releasing the tracer again.
                        ReleaseTracer();
                    }
                }
            }

            /// <summary>
            /// Each call either starts the query (state 0) or resumes after the last yielded row
            /// (state 1), then scans forward to the next row that parses. Example: for rows "12",
            /// "x", "7", the first call yields PersonForId(12). The second skips index 1 and yields
            /// PersonForId(7). The third reaches index 3, equal to the count, releases the tracer
            /// and returns false.
            /// </summary>
            bool System.Collections.IEnumerator.MoveNext()
            {
                // Every normal return sets this to true. If anything below throws, it stays false
                // and the finally block calls Dispose, which releases the tracer for states -3 and
                // 1.
                bool finished = false;
                try
                {
                    switch (this.state)
                    {
                        case 0:
                            // Going to -1 before GetTracer means a throw from GetTracer leaves
                            // Dispose nothing to release. Only once the tracer exists does the
                            // state become -3.
                            this.state = -1;
                            this.tracer = LogManager.GetTracer(Core.Logger);
                            this.state = -3;
                            // This reads the link rows whose source is this id, with source and
                            // destination type both 4. Class PersonsLinkingToPerson runs the same
                            // type pair in the reverse direction, so the two classes give different
                            // sets for the same id.
                            this.rows = Core.ExecuteQueryReport("select iddst from link where idsrc=$1 and srctype=4 and dsttype=4", new object[] { this.id });
                            // A null result ends the run with no values and releases the tracer.
                            // An empty list falls through to the loop, finds no rows and ends on
                            // the exhaustion path instead.
                            if (this.rows == null)
                            {
                                ReleaseTracer();
                                finished = true;
                                return false;
                            }
                            this.rowCount = this.rows.Count;
                            this.rowIndex = 0;
                            break;
                        case 1:
                            // Back to -3 before any lookup, so a throw from the scan or from
                            // PersonForId still reaches ReleaseTracer through Dispose. Then
                            // rowIndex moves past the row yielded last.
                            this.state = -3;
                            this.rowIndex++;
                            break;
                        default:
                            // Any other state, such as -1 after the end, returns false without
                            // querying again. That includes calls made after Dispose.
                            finished = true;
                            return false;
                    }

                    // The loop has no initializer, so it continues from the rowIndex the switch
                    // left.
                    for (; this.rowIndex < this.rowCount; this.rowIndex++)
                    {
                        uint linkedId;
                        // Text that is not a valid uint, such as an empty string, a negative
                        // number or a value above uint.MaxValue, makes TryParse return false. That
                        // row is passed over.
                        if (uint.TryParse(this.rows[this.rowIndex], out linkedId))
                        {
                            this.current = Core.PersonForId(linkedId, false);
                            // State 1 marks a suspended run with the tracer still held; the next
                            // MoveNext resumes in case 1.
                            this.state = 1;
                            finished = true;
                            return true;
                        }
                    }

                    // Reached only when rowIndex equals rowCount. ReleaseTracer sets state -1, so
                    // later calls take the default branch.
                    this.rows = null;
                    ReleaseTracer();
                    this.tracer = null;
                    finished = true;
                    return false;
                }
                finally
                {
                    if (!finished)
                    {
                        ((IDisposable)this).Dispose();
                    }
                }
            }

            private void ReleaseTracer()
            {
                // Used by the exhaustion path, the null-result branch and Dispose. The field
                // itself is nulled only on the exhaustion path.
                this.state = -1;
                if ((object)this.tracer != null)
                {
                    ((IDisposable)this.tracer).Dispose();
                }
            }

            /// <summary>
            /// No state check: before the first MoveNext this is null, and after the end it still
            /// holds the last value yielded.
            /// </summary>
            string System.Collections.Generic.IEnumerator<string>.Current
            {
                [DebuggerHidden]
                get
                {
                    return this.current;
                }
            }

            [DebuggerHidden]
            void System.Collections.IEnumerator.Reset()
            {
                // Calling Reset through the interface throws, so a caller that needs a second pass
                // must call GetEnumerator again.
                throw new System.NotSupportedException();
            }

            object System.Collections.IEnumerator.Current
            {
                [DebuggerHidden]
                get
                {
                    return this.current;
                }
            }

            /// <summary>
            /// The instance is reused only on first use from the creating thread while the state is
            /// -2. Otherwise a new instance starts at state 0. Either way, id is taken from
            /// idArgument at this point.
            /// </summary>
            [DebuggerHidden]
            System.Collections.Generic.IEnumerator<string> System.Collections.Generic.IEnumerable<string>.GetEnumerator()
            {
                PersonLinkedPersons enumerator;
                if (state == -2 && initialThreadId == System.Threading.Thread.CurrentThread.ManagedThreadId)
                {
                    state = 0;
                    enumerator = this;
                }
                else
                {
                    enumerator = new PersonLinkedPersons(0);
                }

                enumerator.id = this.idArgument;
                return enumerator;
            }

            [DebuggerHidden]
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                // Forwards so the non-generic path shares the same reuse check and id copy.
                return ((IEnumerable<String>)this).GetEnumerator();
            }
        }

        /// <summary>
        /// Yields KeywordForId strings for the idsrc values of link rows whose iddst is the given
        /// id, with srctype 1 and dsttype 4. Its states and cleanup follow PersonLinkedPersons.
        /// </summary>
        private sealed class KeywordsLinkingToPerson : IEnumerable<string>, IEnumerable, IEnumerator<string>, IDisposable, IEnumerator
        {
            private int state;

            private string current;

            private int initialThreadId;

            /// <summary>
            /// Bound to $1 in the query for one run. It is fixed once GetEnumerator has copied
            /// idArgument.
            /// </summary>
            private uint id;

            public uint idArgument;

            private com.mivenia.framework.common.logging.LogManager.Tracer tracer;

            /// <summary>
            /// Kept between calls so each MoveNext reads only the rows past rowIndex, without
            /// querying again.
            /// </summary>
            private List<string> rows;

            private int rowCount;

            private int rowIndex;

            [DebuggerHidden]
            public KeywordsLinkingToPerson(int initialState)
            {
                this.state = initialState;
                this.initialThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
            }

            [DebuggerHidden]
            void System.IDisposable.Dispose()
            {
                int currentState = this.state;
                // As in PersonLinkedPersons, only -3 and 1 can still hold the tracer; other states
                // make Dispose a no-op.
                if (currentState == -3 || currentState == 1)
                {
                    try
                    {
                    }
                    finally
                    {
                        ReleaseTracer();
                    }
                }
            }

            bool System.Collections.IEnumerator.MoveNext()
            {
                bool finished = false;
                try
                {
                    switch (this.state)
                    {
                        case 0:
                            this.state = -1;
                            // The tracer is the only resource held across calls. Rows are plain
                            // strings and need no release.
                            this.tracer = LogManager.GetTracer(Core.Logger);
                            this.state = -3;
                            // The id travels as a bound parameter, not in the SQL text. This query
                            // differs from the category and location ones only in the srctype
                            // value.
                            this.rows = Core.ExecuteQueryReport("select idsrc from link where iddst=$1 and srctype=1 and dsttype=4", new object[] { this.id });
                            // Null ends the run at once with the tracer released. An empty list
                            // ends it on the exhaustion path below.
                            if (this.rows == null)
                            {
                                ReleaseTracer();
                                finished = true;
                                return false;
                            }
                            this.rowCount = this.rows.Count;
                            this.rowIndex = 0;
                            break;
                        case 1:
                            // -3 again before scanning, so a throw from KeywordForId is cleaned up
                            // by the finally block through Dispose.
                            this.state = -3;
                            this.rowIndex++;
                            break;
                        default:
                            finished = true;
                            return false;
                    }

                    for (; this.rowIndex < this.rowCount; this.rowIndex++)
                    {
                        uint linkedId;
                        if (uint.TryParse(this.rows[this.rowIndex], out linkedId))
                        {
                            // The string KeywordForId returns is yielded without any check, so
                            // whatever it gives for an id is passed to the caller as it is.
                            this.current = Core.KeywordForId(linkedId);
                            this.state = 1;
                            finished = true;
                            return true;
                        }
                    }

                    // After this, ReleaseTracer puts the state at -1, and any further MoveNext
                    // returns false from the default branch.
                    this.rows = null;
                    ReleaseTracer();
                    this.tracer = null;
                    finished = true;
                    return false;
                }
                finally
                {
                    if (!finished)
                    {
                        ((IDisposable)this).Dispose();
                    }
                }
            }

            private void ReleaseTracer()
            {
                // Setting -1 first also makes a later Dispose a no-op.
                this.state = -1;
                if ((object)this.tracer != null)
                {
                    ((IDisposable)this.tracer).Dispose();
                }
            }

            string System.Collections.Generic.IEnumerator<string>.Current
            {
                [DebuggerHidden]
                get
                {
                    return this.current;
                }
            }

            [DebuggerHidden]
            void System.Collections.IEnumerator.Reset()
            {
                // No rewind support; a new GetEnumerator call gives a new pass.
                throw new System.NotSupportedException();
            }

            object System.Collections.IEnumerator.Current
            {
                [DebuggerHidden]
                get
                {
                    return this.current;
                }
            }

            [DebuggerHidden]
            System.Collections.Generic.IEnumerator<string> System.Collections.Generic.IEnumerable<string>.GetEnumerator()
            {
                KeywordsLinkingToPerson enumerator;
                // The same object is returned only for its first GetEnumerator call on the
                // creating thread while the state is still -2.
                if (state == -2 && initialThreadId == System.Threading.Thread.CurrentThread.ManagedThreadId)
                {
                    state = 0;
                    enumerator = this;
                }
                else
                {
                    enumerator = new KeywordsLinkingToPerson(0);
                }

                // The id is copied from idArgument when enumeration starts, so changing idArgument
                // later does not affect an enumeration already under way.
                enumerator.id = this.idArgument;
                return enumerator;
            }

            [DebuggerHidden]
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<String>)this).GetEnumerator();
            }
        }

        /// <summary>
        /// Yields CategoryForId strings for idsrc values of link rows whose iddst is the given id,
        /// with srctype 2 and dsttype 4. Its lifecycle matches the other link-table classes.
        /// </summary>
        private sealed class CategoriesLinkingToPerson : IEnumerable<string>, IEnumerable, IEnumerator<string>, IDisposable, IEnumerator
        {
            private int state;

            private string current;

            private int initialThreadId;

            /// <summary>
            /// Copied from idArgument by GetEnumerator and read only by the query in the first
            /// MoveNext.
            /// </summary>
            private uint id;

            public uint idArgument;

            private com.mivenia.framework.common.logging.LogManager.Tracer tracer;

            private List<string> rows;

            private int rowCount;

            private int rowIndex;

            [DebuggerHidden]
            public CategoriesLinkingToPerson(int initialState)
            {
                this.state = initialState;
                this.initialThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
            }

            [DebuggerHidden]
            void System.IDisposable.Dispose()
            {
                int currentState = this.state;
                // Cleanup runs only while the tracer may be live, in state -3 or 1.
                if (currentState == -3 || currentState == 1)
                {
                    try
                    {
                    }
                    finally
                    {
                        ReleaseTracer();
                    }
                }
            }

            bool System.Collections.IEnumerator.MoveNext()
            {
                bool finished = false;
                try
                {
                    switch (this.state)
                    {
                        case 0:
                            this.state = -1;
                            // The tracer is taken only after the state leaves 0. If GetTracer
                            // throws, the state is -1 and Dispose skips release.
                            this.tracer = LogManager.GetTracer(Core.Logger);
                            this.state = -3;
                            // Same shape as the keyword query but with srctype 2. Each idsrc found
                            // is resolved through CategoryForId below.
                            this.rows = Core.ExecuteQueryReport("select idsrc from link where iddst=$1 and srctype=2 and dsttype=4", new object[] { this.id });
                            if (this.rows == null)
                            {
                                ReleaseTracer();
                                finished = true;
                                return false;
                            }
                            this.rowCount = this.rows.Count;
                            this.rowIndex = 0;
                            break;
                        case 1:
                            // Resuming from 1: the state returns to -3 so cleanup still happens if
                            // the scan throws, and rowIndex steps past the yielded row.
                            this.state = -3;
                            this.rowIndex++;
                            break;
                        default:
                            finished = true;
                            return false;
                    }

                    for (; this.rowIndex < this.rowCount; this.rowIndex++)
                    {
                        uint linkedId;
                        // Rows that fail to parse as uint are skipped without being yielded or
                        // reported.
                        if (uint.TryParse(this.rows[this.rowIndex], out linkedId))
                        {
                            // Only the string from CategoryForId is kept. The parsed id is not
                            // exposed to the caller.
                            this.current = Core.CategoryForId(linkedId);
                            this.state = 1;
                            finished = true;
                            return true;
                        }
                    }

                    // End of rows: the result list is dropped and the tracer released, leaving
                    // state -1.
                    this.rows = null;
                    ReleaseTracer();
                    this.tracer = null;
                    finished = true;
                    return false;
                }
                finally
                {
                    if (!finished)
                    {
                        ((IDisposable)this).Dispose();
                    }
                }
            }

            private void ReleaseTracer()
            {
                // Reached from MoveNext on its two ending paths and from Dispose while the state
                // is -3 or 1.
                this.state = -1;
                if ((object)this.tracer != null)
                {
                    ((IDisposable)this.tracer).Dispose();
                }
            }

            string System.Collections.Generic.IEnumerator<string>.Current
            {
                [DebuggerHidden]
                get
                {
                    // Holds the last yielded category string even after enumeration has ended.
                    return this.current;
                }
            }

            [DebuggerHidden]
            void System.Collections.IEnumerator.Reset()
            {
                throw new System.NotSupportedException();
            }

            object System.Collections.IEnumerator.Current
            {
                [DebuggerHidden]
                get
                {
                    return this.current;
                }
            }

            [DebuggerHidden]
            System.Collections.Generic.IEnumerator<string> System.Collections.Generic.IEnumerable<string>.GetEnumerator()
            {
                CategoriesLinkingToPerson enumerator;
                if (state == -2 && initialThreadId == System.Threading.Thread.CurrentThread.ManagedThreadId)
                {
                    state = 0;
                    enumerator = this;
                }
                else
                {
                    // A fresh instance starts at 0, ready for MoveNext, and receives the id copied
                    // below.
                    enumerator = new CategoriesLinkingToPerson(0);
                }

                // The id is copied from idArgument when enumeration starts.
                enumerator.id = this.idArgument;
                return enumerator;
            }

            [DebuggerHidden]
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<String>)this).GetEnumerator();
            }
        }

        /// <summary>
        /// Yields LocationForId strings for idsrc values of link rows whose iddst is the given id,
        /// with srctype 3 and dsttype 4. The flow is the same as the category class.
        /// </summary>
        private sealed class LocationsLinkingToPerson : IEnumerable<string>, IEnumerable, IEnumerator<string>, IDisposable, IEnumerator
        {
            private int state;

            private string current;

            private int initialThreadId;

            private uint id;

            public uint idArgument;

            private com.mivenia.framework.common.logging.LogManager.Tracer tracer;

            /// <summary>
            /// Null until the first MoveNext runs the query, and null again after the rows are
            /// exhausted.
            /// </summary>
            private List<string> rows;

            private int rowCount;

            private int rowIndex;

            [DebuggerHidden]
            public LocationsLinkingToPerson(int initialState)
            {
                this.state = initialState;
                this.initialThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
            }

            [DebuggerHidden]
            void System.IDisposable.Dispose()
            {
                int currentState = this.state;
                // States 0, -1 and -2 hold no tracer, so Dispose leaves them untouched.
                if (currentState == -3 || currentState == 1)
                {
                    try
                    {
                    }
                    finally
                    {
                        ReleaseTracer();
                    }
                }
            }

            bool System.Collections.IEnumerator.MoveNext()
            {
                bool finished = false;
                try
                {
                    switch (this.state)
                    {
                        case 0:
                            this.state = -1;
                            this.tracer = LogManager.GetTracer(Core.Logger);
                            this.state = -3;
                            // Only the srctype value, 3, separates this query from the keyword and
                            // category variants.
                            this.rows = Core.ExecuteQueryReport("select idsrc from link where iddst=$1 and srctype=3 and dsttype=4", new object[] { this.id });
                            if (this.rows == null)
                            {
                                ReleaseTracer();
                                finished = true;
                                return false;
                            }
                            this.rowCount = this.rows.Count;
                            this.rowIndex = 0;
                            break;
                        case 1:
                            // -3 before advancing, so Dispose can release the tracer if
                            // LocationForId throws.
                            this.state = -3;
                            this.rowIndex++;
                            break;
                        default:
                            finished = true;
                            return false;
                    }

                    for (; this.rowIndex < this.rowCount; this.rowIndex++)
                    {
                        uint linkedId;
                        // The scan continues past non-numeric rows until it yields a value or
                        // rowIndex reaches rowCount.
                        if (uint.TryParse(this.rows[this.rowIndex], out linkedId))
                        {
                            this.current = Core.LocationForId(linkedId);
                            this.state = 1;
                            finished = true;
                            return true;
                        }
                    }

                    // Exhaustion path: the rows are dropped, ReleaseTracer sets -1 and the tracer
                    // field is cleared.
                    this.rows = null;
                    ReleaseTracer();
                    this.tracer = null;
                    finished = true;
                    return false;
                }
                finally
                {
                    if (!finished)
                    {
                        ((IDisposable)this).Dispose();
                    }
                }
            }

            private void ReleaseTracer()
            {
                this.state = -1;
                if ((object)this.tracer != null)
                {
                    ((IDisposable)this.tracer).Dispose();
                }
            }

            string System.Collections.Generic.IEnumerator<string>.Current
            {
                [DebuggerHidden]
                get
                {
                    return this.current;
                }
            }

            [DebuggerHidden]
            void System.Collections.IEnumerator.Reset()
            {
                // Restarting is not supported; the caller must call GetEnumerator again.
                throw new System.NotSupportedException();
            }

            object System.Collections.IEnumerator.Current
            {
                [DebuggerHidden]
                get
                {
                    return this.current;
                }
            }

            [DebuggerHidden]
            System.Collections.Generic.IEnumerator<string> System.Collections.Generic.IEnumerable<string>.GetEnumerator()
            {
                LocationsLinkingToPerson enumerator;
                if (state == -2 && initialThreadId == System.Threading.Thread.CurrentThread.ManagedThreadId)
                {
                    state = 0;
                    enumerator = this;
                }
                else
                {
                    enumerator = new LocationsLinkingToPerson(0);
                }

                // The id is copied from idArgument when enumeration starts.
                enumerator.id = this.idArgument;
                return enumerator;
            }

            [DebuggerHidden]
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<String>)this).GetEnumerator();
            }
        }

        /// <summary>
        /// Yields PersonForId strings for idsrc values of link rows whose iddst is the given id,
        /// where both type columns are 4. The lifecycle matches PersonLinkedPersons.
        /// </summary>
        private sealed class PersonsLinkingToPerson : IEnumerable<string>, IEnumerable, IEnumerator<string>, IDisposable, IEnumerator
        {
            private int state;

            private string current;

            private int initialThreadId;

            /// <summary>
            /// Bound to $1 as the iddst value. It is copied from idArgument when the enumerator is
            /// handed out.
            /// </summary>
            private uint id;

            public uint idArgument;

            private com.mivenia.framework.common.logging.LogManager.Tracer tracer;

            private List<string> rows;

            private int rowCount;

            private int rowIndex;

            [DebuggerHidden]
            public PersonsLinkingToPerson(int initialState)
            {
                this.state = initialState;
                this.initialThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
            }

            [DebuggerHidden]
            void System.IDisposable.Dispose()
            {
                int currentState = this.state;
                // The tracer is released only in states -3 and 1, where it may still be held.
                if (currentState == -3 || currentState == 1)
                {
                    try
                    {
                    }
                    finally
                    {
                        ReleaseTracer();
                    }
                }
            }

            bool System.Collections.IEnumerator.MoveNext()
            {
                bool finished = false;
                try
                {
                    switch (this.state)
                    {
                        case 0:
                            this.state = -1;
                            // Acquired between the -1 and -3 assignments, so the state shows
                            // whether a tracer exists.
                            this.tracer = LogManager.GetTracer(Core.Logger);
                            this.state = -3;
                            // This is the reverse of class PersonLinkedPersons. Here the id is the
                            // destination, and the type 4 sources are resolved with PersonForId.
                            this.rows = Core.ExecuteQueryReport("select idsrc from link where iddst=$1 and srctype=4 and dsttype=4", new object[] { this.id });
                            if (this.rows == null)
                            {
                                ReleaseTracer();
                                finished = true;
                                return false;
                            }
                            this.rowCount = this.rows.Count;
                            this.rowIndex = 0;
                            break;
                        case 1:
                            // Returning to -3 keeps the tracer covered by Dispose while the next
                            // row is looked up.
                            this.state = -3;
                            this.rowIndex++;
                            break;
                        default:
                            finished = true;
                            return false;
                    }

                    for (; this.rowIndex < this.rowCount; this.rowIndex++)
                    {
                        uint linkedId;
                        if (uint.TryParse(this.rows[this.rowIndex], out linkedId))
                        {
                            // The false argument is passed as it stands, the same as in
                            // PersonLinkedPersons, so both directions resolve ids with the same
                            // call.
                            this.current = Core.PersonForId(linkedId, false);
                            this.state = 1;
                            finished = true;
                            return true;
                        }
                    }

                    // Rows are dropped and the tracer released once every row has been scanned.
                    this.rows = null;
                    ReleaseTracer();
                    this.tracer = null;
                    finished = true;
                    return false;
                }
                finally
                {
                    if (!finished)
                    {
                        ((IDisposable)this).Dispose();
                    }
                }
            }

            private void ReleaseTracer()
            {
                // The state changes before the dispose call, so the enumerator counts as finished
                // even if the tracer's Dispose throws.
                this.state = -1;
                if ((object)this.tracer != null)
                {
                    ((IDisposable)this.tracer).Dispose();
                }
            }

            string System.Collections.Generic.IEnumerator<string>.Current
            {
                [DebuggerHidden]
                get
                {
                    return this.current;
                }
            }

            [DebuggerHidden]
            void System.Collections.IEnumerator.Reset()
            {
                throw new System.NotSupportedException();
            }

            object System.Collections.IEnumerator.Current
            {
                [DebuggerHidden]
                get
                {
                    return this.current;
                }
            }

            [DebuggerHidden]
            System.Collections.Generic.IEnumerator<string> System.Collections.Generic.IEnumerable<string>.GetEnumerator()
            {
                PersonsLinkingToPerson enumerator;
                if (state == -2 && initialThreadId == System.Threading.Thread.CurrentThread.ManagedThreadId)
                {
                    state = 0;
                    enumerator = this;
                }
                else
                {
                    enumerator = new PersonsLinkingToPerson(0);
                }

                // The id is copied from idArgument when enumeration starts.
                enumerator.id = idArgument;
                return enumerator;
            }

            [DebuggerHidden]
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<String>)this).GetEnumerator();
            }
        }

        /// <summary>
        /// Passes through every string from Core.GetItems(Core.Item.Keywords, false), one per
        /// MoveNext. It takes no id and no tracer; the resource it holds is the inner enumerator.
        /// </summary>
        private sealed class AllKeywords : IEnumerable<string>, IEnumerable, IEnumerator<string>, IDisposable, IEnumerator
        {
            private int state;

            private string current;

            private int initialThreadId;

            /// <summary>
            /// Inner enumerator from GetItems. It is live while the state is -3 or 1 and released
            /// by DisposeKeywords.
            /// </summary>
            private IEnumerator<string> keywords;

            [DebuggerHidden]
            public AllKeywords(int initialState)
            {
                this.state = initialState;
                this.initialThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
            }

            [DebuggerHidden]
            void System.IDisposable.Dispose()
            {
                int currentState = this.state;
                // Only -3 and 1 can hold the inner enumerator; any other state leaves Dispose with
                // nothing to do.
                if (currentState == -3 || currentState == 1)
                {
                    try
                    {
                    }
                    finally
                    {
                        DisposeKeywords();
                    }
                }
            }

            bool System.Collections.IEnumerator.MoveNext()
            {
                bool finished = false;
                try
                {
                    switch (this.state)
                    {
                        case 0:
                            // -1 before GetItems, so a throw while getting the source leaves
                            // Dispose nothing to release. The state becomes -3 only once the inner
                            // enumerator exists.
                            this.state = -1;
                            IEnumerable<String> keywordSource = Core.GetItems(Core.Item.Keywords, false);
                            this.keywords = keywordSource.GetEnumerator();
                            this.state = -3;
                            break;
                        case 1:
                            // Resuming needs no index: the inner enumerator remembers its own
                            // position.
                            this.state = -3;
                            break;
                        default:
                            finished = true;
                            return false;
                    }

                    // Each outer MoveNext advances the inner enumerator exactly once, so values
                    // arrive in the source's order and nothing is buffered.
                    if (this.keywords.MoveNext())
                    {
                        this.current = this.keywords.Current;
                        this.state = 1;
                        finished = true;
                        return true;
                    }

                    // The inner enumerator is disposed as soon as it reports no more items, not
                    // left for the caller's Dispose.
                    DisposeKeywords();
                    this.keywords = null;
                    finished = true;
                    return false;
                }
                finally
                {
                    if (!finished)
                    {
                        ((IDisposable)this).Dispose();
                    }
                }
            }

            private void DisposeKeywords()
            {
                // -1 is set before the inner Dispose, so a throw there still leaves the
                // enumeration finished and a later Dispose a no-op.
                this.state = -1;
                if (keywords != null)
                {
                    this.keywords.Dispose();
                }
            }

            string System.Collections.Generic.IEnumerator<string>.Current
            {
                [DebuggerHidden]
                get
                {
                    return this.current;
                }
            }

            [DebuggerHidden]
            void System.Collections.IEnumerator.Reset()
            {
                throw new System.NotSupportedException();
            }

            object System.Collections.IEnumerator.Current
            {
                [DebuggerHidden]
                get
                {
                    return this.current;
                }
            }

            [DebuggerHidden]
            System.Collections.Generic.IEnumerator<string> System.Collections.Generic.IEnumerable<string>.GetEnumerator()
            {
                AllKeywords enumerator;
                if (state == -2 && initialThreadId == System.Threading.Thread.CurrentThread.ManagedThreadId)
                {
                    state = 0;
                    enumerator = this;
                }
                else
                {
                    // There are no arguments to copy, so the fresh instance needs only its
                    // starting state.
                    enumerator = new Core.AllKeywords(0);
                }

                return enumerator;
            }

            [DebuggerHidden]
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<String>)this).GetEnumerator();
            }
        }

        /// <summary>
        /// Passes through the keyword strings that Core.GetItems returns for a web user id and a
        /// guest user id. It holds both a tracer and the inner enumerator while running.
        /// </summary>
        private sealed class KeywordsForUser : IEnumerable<string>, IEnumerable, IEnumerator<string>, IDisposable, IEnumerator
        {
            private int state;

            private string current;

            private int initialThreadId;

            /// <summary>
            /// Copied from idWebuserArgument in GetEnumerator and passed to GetItems on the first
            /// MoveNext.
            /// </summary>
            private int idWebuser;

            public int idWebuserArgument;

            /// <summary>
            /// Copied from idGuestUserArgument in GetEnumerator and passed to GetItems next to
            /// idWebuser.
            /// </summary>
            private int idGuestUser;

            public int idGuestUserArgument;

            private com.mivenia.framework.common.logging.LogManager.Tracer tracer;

            /// <summary>
            /// Obtained after the tracer and released before it, so the two resources are nested.
            /// </summary>
            private IEnumerator<string> keywords;

            [DebuggerHidden]
            public KeywordsForUser(int initialState)
            {
                this.state = initialState;
                this.initialThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
            }

            [DebuggerHidden]
            void System.IDisposable.Dispose()
            {
                int currentState = this.state;
                // Resources nest here. -3 means only the tracer is held, while -4 and 1 mean the
                // inner enumerator is held as well. For -3, the early return skips
                // DisposeKeywords, but the outer finally still runs ReleaseTracer. For -4 or 1,
                // both run, the inner enumerator first.
                if (currentState == -4 || currentState == -3 || currentState == 1)
                {
                    try
                    {
                        if (currentState != -4 && currentState != 1)
                        {
                            return;
                        }
                        try
                        {
                        }
                        finally
                        {
                            // DisposeKeywords lowers the state to -3, so if the inner Dispose
                            // throws, the outer finally still releases the tracer.
                            DisposeKeywords();
                        }
                    }
                    finally
                    {
                        ReleaseTracer();
                    }
                }
            }

            bool System.Collections.IEnumerator.MoveNext()
            {
                bool finished = false;
                try
                {
                    switch (this.state)
                    {
                        case 0:
                            // -1 while GetTracer runs; a throw from it leaves nothing for Dispose
                            // to release.
                            this.state = -1;
                            this.tracer = LogManager.GetTracer(Core.Logger);
                            this.state = -3;
                            // The string.Empty and false arguments are passed exactly as given. The
                            // two ids come from idWebuserArgument and idGuestUserArgument, which
                            // GetEnumerator copied into this instance.
                            this.keywords = Core.GetItems(Core.Item.Keywords, string.Empty, false, this.idWebuser, this.idGuestUser).GetEnumerator();
                            // -4 records that both resources are now held. A throw from GetItems
                            // or GetEnumerator happens before this line, leaves -3, and Dispose
                            // then releases only the tracer.
                            this.state = -4;
                            break;
                        case 1:
                            // Resuming goes to -4, not -3, because -3 would tell Dispose that the
                            // inner enumerator is already released.
                            this.state = -4;
                            break;
                        default:
                            finished = true;
                            return false;
                    }

                    // Each outer call advances the inner enumerator once and yields its value
                    // unchanged.
                    if (this.keywords.MoveNext())
                    {
                        this.current = this.keywords.Current;
                        this.state = 1;
                        finished = true;
                        return true;
                    }

                    // Release mirrors acquisition: the inner enumerator first, which moves the
                    // state to -3, then the tracer, which moves it to -1.
                    DisposeKeywords();
                    this.keywords = null;
                    ReleaseTracer();
                    this.tracer = null;
                    finished = true;
                    return false;
                }
                finally
                {
                    if (!finished)
                    {
                        ((IDisposable)this).Dispose();
                    }
                }
            }

            private void ReleaseTracer()
            {
                // Final step of every teardown in this class; it leaves -1 so that MoveNext and
                // Dispose both do nothing afterwards.
                this.state = -1;
                if ((object)this.tracer != null)
                {
                    ((IDisposable)this.tracer).Dispose();
                }
            }

            private void DisposeKeywords()
            {
                // -3 rather than -1 because the tracer is still held at this point. ReleaseTracer
                // completes the move to -1.
                this.state = -3;
                if (keywords != null)
                {
                    this.keywords.Dispose();
                }
            }

            string System.Collections.Generic.IEnumerator<string>.Current
            {
                [DebuggerHidden]
                get
                {
                    return this.current;
                }
            }

            [DebuggerHidden]
            void System.Collections.IEnumerator.Reset()
            {
                throw new System.NotSupportedException();
            }

            object System.Collections.IEnumerator.Current
            {
                [DebuggerHidden]
                get
                {
                    return this.current;
                }
            }

            [DebuggerHidden]
            System.Collections.Generic.IEnumerator<string> System.Collections.Generic.IEnumerable<string>.GetEnumerator()
            {
                KeywordsForUser enumerator;
                if (state == -2 && initialThreadId == System.Threading.Thread.CurrentThread.ManagedThreadId)
                {
                    state = 0;
                    enumerator = this;
                }
                else
                {
                    // A new instance starts at 0 and receives both user ids below.
                    enumerator = new KeywordsForUser(0);
                }

                // The copy is made on every call. An enumeration therefore uses the
                // idWebuserArgument and idGuestUserArgument values current at GetEnumerator time,
                // and later changes to those fields do not affect an enumeration already running.
                enumerator.idWebuser = this.idWebuserArgument;
                enumerator.idGuestUser = this.idGuestUserArgument;
                return enumerator;
            }

            [DebuggerHidden]
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<String>)this).GetEnumerator();
            }
        }

        /// <summary>
        /// Yields the idbild values of bild_wort rows for one keyword id as uint. A visibility
        /// filter is optional, and a positive maxResults limits the count.
        /// </summary>
        private sealed class KeywordImages : IEnumerable<uint>, IEnumerable, IEnumerator<uint>, IDisposable, IEnumerator
        {
            private int state;

            private uint current;

            private int initialThreadId;

            /// <summary>
            /// 0 means no limit clause and no cap. A positive value both limits the query and caps
            /// rowCount.
            /// </summary>
            private int maxResults;

            public int maxResultsArgument;

            /// <summary>
            /// Keyword id bound to $1 as idwort. It is copied from idArgument in GetEnumerator.
            /// </summary>
            private uint id;

            public uint idArgument;

            private com.mivenia.framework.common.logging.LogManager.Tracer tracer;

            private List<string> rows;

            private int rowCount;

            private int rowIndex;

            [DebuggerHidden]
            public KeywordImages(int initialState)
            {
                this.state = initialState;
                this.initialThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
            }

            [DebuggerHidden]
            void System.IDisposable.Dispose()
            {
                int currentState = this.state;
                // The tracer is released only from -3 or 1, the states in which it may still be
                // held.
                if (currentState == -3 || currentState == 1)
                {
                    try
                    {
                    }
                    finally
                    {
                        ReleaseTracer();
                    }
                }
            }

            bool System.Collections.IEnumerator.MoveNext()
            {
                bool finished = false;
                try
                {
                    switch (this.state)
                    {
                        case 0:
                            this.state = -1;
                            this.tracer = LogManager.GetTracer(Core.Logger);
                            this.state = -3;
                            // Core.Sichtbarkeitsbeschraenkung is read once, on the first MoveNext.
                            // When true, the subquery on v_bild_restricted is appended to the
                            // WHERE clause.
                            string restriction = Core.Sichtbarkeitsbeschraenkung ? " and idbild in (select id from v_bild_restricted) " : string.Empty;
                            // Example: maxResults 10 gives " fetch first 10 rows only"; with 0 the
                            // text is empty and every matching row comes back.
                            string limit = (this.maxResults != 0) ? string.Format(" fetch first {0} rows only", this.maxResults) : string.Empty;
                            // Only the keyword id is a bound parameter; the filter and then the
                            // limit are appended as text. With the flag set and maxResults 10, the
                            // statement ends with the v_bild_restricted subquery followed by the
                            // fetch clause.
                            this.rows = Core.ExecuteQueryReport("select idbild from bild_wort where idwort=$1" + restriction + limit, new object[] { this.id });
                            if (this.rows == null)
                            {
                                ReleaseTracer();
                                finished = true;
                                return false;
                            }
                            this.rowCount = this.rows.Count;
                            // The cap also applies to the rows received. For example, 25 rows with
                            // maxResults 10 give rowCount 10, and a zero limit leaves all 25.
                            if (this.maxResults > 0 && this.rowCount > this.maxResults)
                            {
                                this.rowCount = this.maxResults;
                            }

                            this.rowIndex = 0;
                            break;
                        case 1:
                            this.state = -3;
                            // Steps past the id just yielded, with the state back at -3 so Dispose
                            // can still release the tracer.
                            this.rowIndex++;
                            break;
                        default:
                            finished = true;
                            return false;
                    }

                    for (; this.rowIndex < this.rowCount; this.rowIndex++)
                    {
                        uint pictureId;
                        // A row that fails to parse still uses one of the capped rowCount
                        // positions, so fewer than maxResults ids can be yielded.
                        if (uint.TryParse(this.rows[this.rowIndex], out pictureId))
                        {
                            // The parsed id itself is the value yielded; unlike the link classes,
                            // there is no lookup to a string.
                            this.current = pictureId;
                            this.state = 1;
                            finished = true;
                            return true;
                        }
                    }

                    // Reached when rowIndex meets the possibly capped rowCount, so rows beyond the
                    // cap are never read.
                    this.rows = null;
                    ReleaseTracer();
                    this.tracer = null;
                    finished = true;
                    return false;
                }
                finally
                {
                    if (!finished)
                    {
                        ((IDisposable)this).Dispose();
                    }
                }
            }

            private void ReleaseTracer()
            {
                this.state = -1;
                if ((object)this.tracer != null)
                {
                    ((IDisposable)this.tracer).Dispose();
                }
            }

            uint System.Collections.Generic.IEnumerator<uint>.Current
            {
                [DebuggerHidden]
                get
                {
                    // Before the first MoveNext this returns 0, the default for uint.
                    return this.current;
                }
            }

            [DebuggerHidden]
            void System.Collections.IEnumerator.Reset()
            {
                throw new System.NotSupportedException();
            }

            object System.Collections.IEnumerator.Current
            {
                [DebuggerHidden]
                get
                {
                    // The uint is boxed when read through the non-generic interface.
                    return this.current;
                }
            }

            [DebuggerHidden]
            System.Collections.Generic.IEnumerator<uint> System.Collections.Generic.IEnumerable<uint>.GetEnumerator()
            {
                KeywordImages enumerator;
                if (this.state == -2 && this.initialThreadId == System.Threading.Thread.CurrentThread.ManagedThreadId)
                {
                    this.state = 0;
                    enumerator = this;
                }
                else
                {
                    enumerator = new KeywordImages(0);
                }

                // The keyword id and the result limit are copied from the public fields idArgument
                // and maxResultsArgument when enumeration starts.
                enumerator.id = this.idArgument;
                // Copied along with the id, so changing maxResultsArgument later does not affect a
                // run already handed out.
                enumerator.maxResults = this.maxResultsArgument;
                return enumerator;
            }

            [DebuggerHidden]
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<uint>)this).GetEnumerator();
            }
        }

        private sealed partial class KeywordLinkedKeywords : IEnumerable<string>, IEnumerable, IEnumerator<string>, IDisposable, IEnumerator
        {
            /// <summary>
            /// Yields KeywordForId strings for the iddst values of link rows whose idsrc is the
            /// given id, where both type columns are 1. The states follow PersonLinkedPersons.
            /// </summary>
            private int state;

            private string current;

            private int initialThreadId;

            /// <summary>
            /// Bound to $1 as idsrc in the first MoveNext.
            /// </summary>
            private uint id;

            public uint idArgument;

            private com.mivenia.framework.common.logging.LogManager.Tracer tracer;

            private List<string> rows;

            private int rowCount;

            private int rowIndex;

            [DebuggerHidden]
            public KeywordLinkedKeywords(int initialState)
            {
                // An initial state of -2 allows reuse by GetEnumerator; 0 is ready for MoveNext.
                this.state = initialState;
                this.initialThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
            }

            [DebuggerHidden]
            void System.IDisposable.Dispose()
            {
                int currentState = this.state;
                // As in the other classes, only states -3 and 1 lead to ReleaseTracer during
                // Dispose.
                if (currentState == -3 || currentState == 1)
                {
                    try
                    {
                    }
                    finally
                    {
                        ReleaseTracer();
                    }
                }
            }

            bool System.Collections.IEnumerator.MoveNext()
            {
                bool finished = false;
                try
                {
                    switch (this.state)
                    {
                        case 0:
                            this.state = -1;
                            // Taken after the state becomes -1, so a throw from GetTracer leaves
                            // Dispose nothing to release.
                            this.tracer = LogManager.GetTracer(Core.Logger);
                            this.state = -3;
                            // Same column direction as PersonLinkedPersons (idsrc in, iddst out),
                            // but with type 1 on both sides.
                            this.rows = Core.ExecuteQueryReport("select iddst from link where idsrc=$1 and srctype=1 and dsttype=1", new object[] { this.id });
                            if (this.rows == null)
                            {
                                // An empty or failed query still goes through ReleaseTracer before
                                // returning false, the same as the exhaustion path below it.
                                ReleaseTracer();
                                finished = true;
                                return false;
                            }
                            this.rowCount = this.rows.Count;
                            this.rowIndex = 0;
                            break;
                        case 1:
                            // Back to -3, then past the row yielded last, before the scan resumes.
                            this.state = -3;
                            this.rowIndex++;
                            break;
                        default:
                            finished = true;
                            return false;
                    }

                    for (; this.rowIndex < this.rowCount; this.rowIndex++)
                    {
                        uint linkedId;
                        // Rows that do not parse as uint are skipped, and the scan moves on to the
                        // next index.
                        if (uint.TryParse(this.rows[this.rowIndex], out linkedId))
                        {
                            // The string from KeywordForId is yielded without any check of its
                            // value.
                            this.current = Core.KeywordForId(linkedId);
                            this.state = 1;
                            finished = true;
                            return true;
                        }
                    }

                    // Once every row is used, the list is dropped and the tracer released, so
                    // later calls return false.
                    this.rows = null;
                    ReleaseTracer();
                    this.tracer = null;
                    finished = true;
                    return false;
                }
                finally
                {
                    // The flag is false only when something above threw. Dispose then releases the
                    // tracer if the state is -3 or 1.
                    if (!finished)
                    {
                        ((IDisposable)this).Dispose();
                    }
                }
            }
        }
    }
}

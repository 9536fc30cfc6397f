/*
 * Small LINQ-style helpers for a zero-based position lookup, filtering out nulls and counting by
 * full enumeration.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace com.mivenia.framework.common.ui
{
    public static class LinqExtensions
    {
        public static int IndexOf<T>(this IEnumerable<T> enumerable, T lookup)
        {
            int i = 0;
            foreach (T item in enumerable)
            {
                // Returns the zero-based index of the first match, or -1 when nothing matches. A
                // null lookup throws a NullReferenceException here.
                if (lookup.Equals(item))
                {
                    return i;
                }
                i++;
            }
            return -1;
        }

        public static IEnumerable<T> WhereNotNull<T>(this IEnumerable<T> enumerable) where T : class
        {
            // Deferred, so the source is filtered only when the result is enumerated.
            return enumerable.Where(item => item != null);
        }

        public static int CountAll<T>(this IEnumerable<T> enumerable)
        {
            int count = 0;
            // Walks every element instead of using a known count, and disposes the enumerator
            // afterwards.
            using (var enumerator = enumerable.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    count++;
                }
            }
            return count;
        }
    }
}

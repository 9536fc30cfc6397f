/*
 * Static helpers that walk an IEnumerable<T> once through its enumerator to count items, test for
 * them, or turn them into text. Each method disposes its enumerator, and enumerable must not be
 * null.
 */
using System;
using System.Collections.Generic;

namespace com.mivenia.framework.common
{
    public static class EnumeratorHelper
    {
        public static int Count<T>(IEnumerable<T> enumerable)
        { 
            int count = 0;
            using (IEnumerator<T> enumerator = enumerable.GetEnumerator())
            {
                while (enumerator.MoveNext())
                    count++;
            }
            return count;
        }

        /// <summary>
        /// Stops after the first MoveNext, so at most one item is pulled from the sequence.
        /// </summary>
        public static bool Any<T>(IEnumerable<T> enumerable)
        { 
            using (IEnumerator<T> enumerator = enumerable.GetEnumerator())
            {
                if (enumerator.MoveNext())
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true as soon as more than count items have been seen. With count 2 it returns on
        /// the third item without reading further, and a negative count makes any non-empty
        /// sequence true.
        /// </summary>
        public static bool MoreThan<T>(IEnumerable<T> enumerable, int count)
        { 
            using (IEnumerator<T> enumerator = enumerable.GetEnumerator())
            {
                int i = 0;
                while(enumerator.MoveNext())
                {
                    i++;
                    if (i > count)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same walk as Count, but with an unsigned counter.
        /// </summary>
        public static uint UCount<T>(IEnumerable<T> enumerable)
        { 
            uint count = 0;
            using (IEnumerator<T> enumerator = enumerable.GetEnumerator())
            {
                while (enumerator.MoveNext())
                    count++;
            }
            return count;
        }

        /// <summary>
        /// Joins items with ", ". The first item whose ToString is neither null nor empty starts
        /// the result, and null or empty items before it are dropped. With newLine, every later
        /// item starts a new line, or with newlineStep n only items at zero-based positions
        /// divisible by n do; positions also count dropped items. For 1 to 5 with step 2 the result
        /// is "1, 2", "3, 4" and "5" on three lines.
        /// </summary>
        public static string Join<T>(IEnumerable<T> enumerable, bool newLine = false, int newlineStep = 0)
        { 
            string value = "";
            using (IEnumerator<T> enumerator = enumerable.GetEnumerator())
            {
                int i = 0;
                while (enumerator.MoveNext())
                {
                    if(string.IsNullOrEmpty(value))
                    {
                        if (enumerator.Current != null)
                            value = enumerator.Current.ToString();
                    }
                        
                    else if(newLine)
                    {
                        if(newlineStep != 0)
                        {
                            if (i % newlineStep == 0)
                                value += Environment.NewLine + enumerator.Current;
                            else
                                value += ", " + enumerator.Current;
                        }
                        else
                        {
                            value += Environment.NewLine + enumerator.Current;
                        }
                        
                    }
                    else
                        value += ", " + enumerator.Current;
                    i++;
                }
                    
            }
            return value;
        }

        /// <summary>
        /// Returns the ToString of each non-null item in order; null items are skipped.
        /// </summary>
        public static List<string> List<T>(IEnumerable<T> enumerable)
        {
            List<string> lst = new List<string>();
            using (IEnumerator<T> enumerator = enumerable.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    if (enumerator.Current != null)
                    {
                        lst.Add(enumerator.Current.ToString());
                    }
                }
                  
            }
            return lst;
        }
    }

}

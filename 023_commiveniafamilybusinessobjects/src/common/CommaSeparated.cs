using System;
using System.Collections.Generic;
using System.Linq;

namespace com.mivenia.family.businessobjects.common
{
    /**
     * Helper to join and split array of strings to and from comma separated string of elements, . 
     * avoid the comma inside the elements in an elegant way . 
     */
    public static class CommaSeparated
    {
        /**
         * first Split the string into array of strings using comma , 
         * then Remove the empty entries from the input list by using the Where method that returns an IEnumerable<string> sequence in C#.
         */
        public static IEnumerable<string> SplitFromString(this string s)
        {
            // A null or empty input yields an empty sequence rather than one empty element, so
            // callers never see a blank entry.
            if (string.IsNullOrEmpty(s))
                return new string[0];
            // convert array to IEnumerable 
            IEnumerable<string> arr = s.Split(',');

            //return the new list, with no empty element            
            return arr.Where(e => !string.IsNullOrEmpty(e));
        }
        
        /**
         * Transform a Collection to a string.
         * Remove the empty entries from the input list,  
         * Replace the coma with space to avoid ambiguity when decoding the string. 
         */
        public static string JoinFromArray(this IEnumerable<string> elements)
        {
            // A null collection joins to an empty string, which SplitFromString turns back into an
            // empty sequence.
            if (elements == null)
                return string.Empty;
            // Commas inside an element become spaces, so splitting the result gives back the same
            // element count: "a,b" and "c" join to "a b,c" and split to two entries.
            return string.Join(",",
                elements.Where(e => !string.IsNullOrEmpty(e))
                    .Select(e => e.Replace(',', ' '))
                    .ToArray());
        }
    }

}

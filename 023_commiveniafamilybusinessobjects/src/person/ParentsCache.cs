using System.Collections.Generic;
using System.Linq;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.verwandschaft;
using com.mivenia.family.businessobjects.person.verwandschaft.eltern;

namespace com.mivenia.family.businessobjects.person
{
    /// <summary>
    /// The parent relationships (step-parents included) of a person, copied out of its
    /// relationships so the caller may change them while walking the result.
    /// </summary>
    internal static class ParentsCache
    {
        public static IList<Relationship> Get(IPersonData person)
        {
            return person.Relationships.Where(r => r.Role is Eltern).ToList();
        }
    }
}

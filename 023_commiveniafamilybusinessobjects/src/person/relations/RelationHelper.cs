/*
 * Turns a sequence of relationships into the sequence of their Relative persons; the projection is
 * deferred until enumerated.
 */
using System.Collections.Generic;
using System.Linq;

namespace com.mivenia.family.businessobjects.person.relations
{
    using interfaces;
    using verwandschaft;

    public static class RelationHelper
    {
        public static IEnumerable<IPerson> Persons(this IEnumerable<Relationship> relationships)
        {
            return relationships.Select(r => r.Relative);
        }
    }
}

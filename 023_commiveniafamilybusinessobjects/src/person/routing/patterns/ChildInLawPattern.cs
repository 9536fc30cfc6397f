/*
 * Matches a chain of exactly two edges, a direct child edge (distance 1) followed by a partner
 * edge. It replaces the chain with one ChildInLaw edge from the first person to the last and drops
 * any half or step attributes.
 */
using System.Collections.Generic;

namespace com.mivenia.family.businessobjects.person.routing.patterns
{
    internal class ChildInLawPattern : RelationPattern
    {
        public ChildInLawPattern(IEnumerable<Edge> edges) : base(edges)
        {
        }

        public override bool Applies()
        {
            return Count == 2
                   && First().Type == TypeOfEdge.Child
                   && Last().Type == TypeOfEdge.Partner
                   && First().Distance == 1;
        }

        public override Edge Apply()
        {
            return new Edge(First().FromPerson, Last().ToPerson, TypeOfEdge.ChildInLaw, RelationAttributes.None(), 1, 1);
        }
    }
}

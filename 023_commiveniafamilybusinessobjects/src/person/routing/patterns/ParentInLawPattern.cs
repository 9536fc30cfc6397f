/*
 * Matches exactly two edges, a partner edge then a direct parent edge of distance 1. It replaces
 * them with a ParentInLaw edge from the first person to the last, without half or step attributes.
 */
using System.Collections.Generic;

namespace com.mivenia.family.businessobjects.person.routing.patterns
{
    internal class ParentInLawPattern : RelationPattern
    {
        public ParentInLawPattern(IEnumerable<Edge> edges) : base(edges)
        {
        }

        public override bool Applies()
        {
            return Count == 2 && First().Type == TypeOfEdge.Partner && Last().Type == TypeOfEdge.Parent && Last().Distance == 1;
        }

        public override Edge Apply()
        {
            return new Edge(First().FromPerson, Last().ToPerson, TypeOfEdge.ParentInLaw, RelationAttributes.None(), 1, 1);
        }
    }
}

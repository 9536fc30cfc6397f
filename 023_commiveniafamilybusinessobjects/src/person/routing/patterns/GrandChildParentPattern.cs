/*
 * Collapses a chain made only of Parent edges or only of Child edges into one edge of that type.
 * The new edge's distance is the sum of all distances, for example 1 + 1 + 2 gives 4.
 */
using System.Collections.Generic;
using System.Linq;

namespace com.mivenia.family.businessobjects.person.routing.patterns
{
    internal class GrandChildParentPattern : RelationPattern
    {
        public GrandChildParentPattern(IEnumerable<Edge> edges) : base(edges)
        {
        }

        public override bool Applies()
        {
            Edge edge = First();
            // A single edge also matches, and an empty chain throws at First().
            return Edges.All(e => e.Type == edge.Type) && (edge.Type == TypeOfEdge.Parent || edge.Type == TypeOfEdge.Child);
        }

        public override Edge Apply()
        {
            int distanceSum = Edges.Sum((e) => e.Distance);
            var relationAttributes = MergeRelationAttributes();
            return new Edge(First().FromPerson, Last().ToPerson, First().Type, relationAttributes, distanceSum, 1);
        }
    }
}

/*
 * Matches exactly three edges, partner, sibling, partner, and replaces them with one
 * Schwippschwager edge from the first person to the last, with no half or step attributes.
 */
using System.Collections.Generic;

namespace com.mivenia.family.businessobjects.person.routing.patterns
{
    internal class SchwippSchwagerPattern : RelationPattern
    {
        public SchwippSchwagerPattern(IEnumerable<Edge> edges) : base(edges)
        {
        }

        public override bool Applies()
        {
            return Count == 3 && First().Type == TypeOfEdge.Partner && Second().Type == TypeOfEdge.Sibling && Last().Type == TypeOfEdge.Partner;
        }

        public override Edge Apply()
        {
            return new Edge(First().FromPerson, Last().ToPerson, TypeOfEdge.Schwippschwager, RelationAttributes.None(), 1, 1);
        }
    }
}

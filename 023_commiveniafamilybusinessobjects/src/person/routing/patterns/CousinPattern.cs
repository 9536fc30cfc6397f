/*
 * Recognises cousin chains: a run of parent edges, exactly one sibling edge, then child edges
 * whose distances add up to the same total, with nothing after them.
 */
using System.Collections.Generic;
using System.Linq;

namespace com.mivenia.family.businessobjects.person.routing.patterns
{
    internal class CousinPattern : RelationPattern
    {
        public CousinPattern(IEnumerable<Edge> edges) : base(edges)
        {
        }

        public override bool Applies()
        {
            int parentDistance = ParentDistance();
            int siblingCount = Edges.SkipWhile((e) => e.Type == TypeOfEdge.Parent)
                                    .TakeWhile((e) => e.Type == TypeOfEdge.Sibling)
                                    .Count();
            int childDistance = ChildDistance();
            bool hasTrailingEdges = Edges.SkipWhile((e) => e.Type == TypeOfEdge.Parent)
                                      .SkipWhile((e) => e.Type == TypeOfEdge.Sibling)
                                      .SkipWhile((e) => e.Type == TypeOfEdge.Child)
                                      .Any();

            // Example: Parent(2), Sibling, Child(2) gives 2 on both sides and matches, while
            // Parent(1), Sibling, Child(2) does not and is left to NephewPattern.
            return siblingCount == 1 && childDistance == parentDistance && childDistance > 0 && !hasTrailingEdges;
        }

        public override Edge Apply()
        {
            int parentDistance = ParentDistance();
            var relationAttributes = MergeRelationAttributes();
            // The parent distance becomes the last Edge argument, and a half or step mark on any
            // edge carries over.
            return new Edge(First().FromPerson, Last().ToPerson, TypeOfEdge.Cousin, relationAttributes, 1, parentDistance);
        }
    }
}

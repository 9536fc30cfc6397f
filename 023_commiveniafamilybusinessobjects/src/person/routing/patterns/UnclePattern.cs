/*
 * Recognises uncle chains: leading parent edges, exactly one sibling, then child edges that reach
 * down less far than the parent edges reached up, with nothing after them.
 */
using System.Collections.Generic;
using System.Linq;

namespace com.mivenia.family.businessobjects.person.routing.patterns
{
    internal class UnclePattern : RelationPattern
    {
        public UnclePattern(IEnumerable<Edge> edges) : base(edges)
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

            // Example: Parent(1), Sibling has parent distance 1 and child distance 0, so it
            // matches.
            return siblingCount == 1 && childDistance < parentDistance && !hasTrailingEdges;
        }

        public override Edge Apply()
        {
            int parentDistance = ParentDistance();
            int childDistance = ChildDistance();

            var relationAttributes = MergeRelationAttributes();
            // The arguments are the upward excess and one more than the child distance, so
            // Parent(2), Sibling, Child(1) gives 1 and 2.
            return new Edge(First().FromPerson, Last().ToPerson, TypeOfEdge.Uncle, relationAttributes, parentDistance - childDistance, childDistance + 1);
        }
    }
}

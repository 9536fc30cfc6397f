/*
 * Recognises nephew chains: leading parent edges, exactly one sibling, then child edges that reach
 * further down than the parent edges reached up, with nothing after them.
 */
namespace com.mivenia.family.businessobjects.person.routing.patterns
{
    using System.Collections.Generic;
    using System.Linq;

    internal class NephewPattern : RelationPattern
    {
        public NephewPattern(IEnumerable<Edge> edges) : base(edges)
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

            // Example: Sibling, Child(1) has parent distance 0 and child distance 1, so it
            // matches.
            return siblingCount == 1 && childDistance > parentDistance && !hasTrailingEdges;
        }

        public override Edge Apply()
        {
            int parentDistance = ParentDistance();
            int childDistance = ChildDistance();

            var relationAttributes = MergeRelationAttributes();
            // The first numeric argument is the downward excess and the second is one more than
            // the upward distance, so Parent(1), Sibling, Child(3) gives 2 and 2.
            return new Edge(First().FromPerson, Last().ToPerson, TypeOfEdge.Nephew, relationAttributes, childDistance - parentDistance, parentDistance + 1);
        }
    }
}

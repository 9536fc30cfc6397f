/*
 * Matches exactly two edges, a partner edge and a sibling edge in either order, and replaces them
 * with a SiblingInLaw edge without attributes. A half or step sibling edge therefore loses that
 * mark.
 */
using System.Collections.Generic;

namespace com.mivenia.family.businessobjects.person.routing.patterns
{
    internal class SiblingInLawPatter : RelationPattern
    {
        public SiblingInLawPatter(IEnumerable<Edge> edges) : base(edges)
        {
        }

        public override bool Applies()
        {
            return Count == 2
                   && ((First().Type == TypeOfEdge.Partner && Last().Type == TypeOfEdge.Sibling) ||
                       (First().Type == TypeOfEdge.Sibling && Last().Type == TypeOfEdge.Partner));
        }

        public override Edge Apply()
        {
            return new Edge(First().FromPerson, Last().ToPerson, TypeOfEdge.SiblingInLaw, RelationAttributes.None(), 1, 1);
        }
    }
}

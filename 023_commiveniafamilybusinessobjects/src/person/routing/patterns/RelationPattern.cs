/*
 * Base for the chain patterns: it holds an edge sequence and offers helpers to inspect it. Each
 * subclass decides in Applies whether the chain matches and builds the collapsed edge in Apply,
 * and Shortening calls Apply only after Applies returned true.
 */
namespace com.mivenia.family.businessobjects.person.routing.patterns
{
    using System.Collections.Generic;
    using System.Linq;

    internal abstract class RelationPattern
    {
        private readonly IEnumerable<Edge> _edges;

        protected RelationPattern(IEnumerable<Edge> edges)
        {
            this._edges = edges;
        }

        public abstract bool Applies();
        public abstract Edge Apply();

        protected IEnumerable<Edge> Edges
        {
            get { return _edges; }
        }

        /// <summary>
        /// Count, First, Second and Last re-enumerate the sequence on every call. First and Last
        /// throw on an empty chain, and Second throws on a chain shorter than two.
        /// </summary>
        protected int Count
        {
            get { return _edges.Count(); }
        }

        protected Edge First()
        {
            return _edges.First();
        }

        protected Edge Second()
        {
            return _edges.ElementAt(1);
        }

        protected Edge Last()
        {
            return _edges.Last();
        }

        protected int ParentDistance()
        {
            // Sums only the leading Parent run, so a chain that starts with another type gives 0.
            return _edges.TakeWhile(e => e.Type == TypeOfEdge.Parent).Sum(e => e.Distance);
        }

        protected int ChildDistance()
        {
            // Skips leading Parent and Sibling edges, then sums the Child run that follows:
            // Parent(1), Sibling, Child(2), Partner gives 2.
            return _edges.SkipWhile(e => e.Type == TypeOfEdge.Parent)
                         .SkipWhile(e => e.Type == TypeOfEdge.Sibling)
                         .TakeWhile(e => e.Type == TypeOfEdge.Child)
                         .Sum(e => e.Distance);
        }

        protected RelationAttributes MergeRelationAttributes()
        {
            Edge[] edges = _edges as Edge[] ?? _edges.ToArray();
            // Step wins over Half and Half over None, so edges marked half and step merge to Step.
            if (edges.Any(e => e.Attributes.IsStep))
                return RelationAttributes.Step();

            if (edges.Any(e => e.Attributes.IsHalf))
                return RelationAttributes.Half();

            return RelationAttributes.None();
        }
    }
}

/*
 * Takes a chain of edges between persons and tests it against a fixed list of relation patterns.
 * Rank scores the chain from 8 down to 1 by the first pattern that applies, or returns 0 if none
 * do. Shorten asks the first matching pattern to collapse the chain into one Edge, or returns
 * null. Each pattern receives the same edge sequence and may enumerate it several times.
 */
namespace com.mivenia.family.businessobjects.person.routing
{
    using System.Collections.Generic;
    using patterns;

    class Shortening
    {
        private readonly IEnumerable<Edge> _edges;

        public Shortening(IEnumerable<Edge> edges)
        {
            _edges = edges;
        }

        public int Rank()
        {
            // GrandChildParentPattern reads the first edge, so an empty chain throws here instead
            // of ranking 0.
            RelationPattern pattern = new GrandChildParentPattern(_edges);
            if (pattern.Applies())
                return 8;

            pattern = new NephewPattern(_edges);
            if (pattern.Applies())
                return 7;

            pattern = new UnclePattern(_edges);
            if (pattern.Applies())
                return 6;

            pattern = new SiblingInLawPatter(_edges);
            if (pattern.Applies())
                return 5;

            pattern = new ParentInLawPattern(_edges);
            if (pattern.Applies())
                return 4;

            pattern = new ChildInLawPattern(_edges);
            if (pattern.Applies())
                return 3;

            pattern = new CousinPattern(_edges);
            if (pattern.Applies())
                return 2;

            pattern = new SchwippSchwagerPattern(_edges);
            if (pattern.Applies())
                return 1;

            return 0;
        }

        public Edge Shorten()
        {
            // The test order here differs from Rank's: the in-law patterns come before Nephew and
            // Uncle. Whichever pattern's Applies returns true first decides the result edge.
            RelationPattern pattern = new GrandChildParentPattern(_edges);
            if (pattern.Applies())
                return pattern.Apply();

            pattern = new SiblingInLawPatter(_edges);
            if (pattern.Applies())
                return pattern.Apply();

            pattern = new ParentInLawPattern(_edges);
            if (pattern.Applies())
                return pattern.Apply();

            pattern = new ChildInLawPattern(_edges);
            if (pattern.Applies())
                return pattern.Apply();

            pattern = new NephewPattern(_edges);
            if (pattern.Applies())
                return pattern.Apply();

            pattern = new UnclePattern(_edges);
            if (pattern.Applies())
                return pattern.Apply();

            pattern = new CousinPattern(_edges);
            if (pattern.Applies())
                return pattern.Apply();

            pattern = new SchwippSchwagerPattern(_edges);
            if (pattern.Applies())
                return pattern.Apply();

            return null;
        }
    }
}

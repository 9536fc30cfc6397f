/*
 * Holds an ordered list of edges leading from a start person to a target, and serves as the
 * IRelation that RelationAnalyzer returns. Routes are extended by copying, so each map entry in
 * the search keeps its own path. Shorten repeatedly merges the best-ranked run of consecutive
 * edges into one edge. Describe writes the edges from last to first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using com.mivenia.family.businessobjects.person.interfaces;

namespace com.mivenia.family.businessobjects.person.routing
{
	internal class Route : IRelation
	{
		public Route() : this(false)
		{}

		private readonly IList<Edge> _edges = new List<Edge>();
		private readonly bool _isMale;

		private Route(bool isMale)
		{
			_isMale = isMale;
		}

		public static Route Self(bool isMale)
		{
			return new Route(isMale);
		}

		private Route(IEnumerable<Edge> edges)
		{
			foreach (var edge in edges)
			{
				_edges.Add(edge);
			}
		}

		public int EdgeCount { get { return _edges.Count; } }

		public Route AddEdge(Edge edge)
		{
			// Copies the edges into a new route and appends the new edge through the collection
			// initializer, leaving this route unchanged; the new route's gender flag is false.
			return new Route(_edges){_edges ={edge}};
		}

		/// <summary>
		/// Tries windows from the full length down to two edges, and within one length the first
		/// window with the highest positive Rank wins. That window is replaced by the single edge
		/// from Shortening.Shorten, and the result is shortened again. When no window ranks above
		/// zero, the route is returned as it is. For example, three edges give the window [0..2],
		/// then [0..1] and [1..2].
		/// </summary>
		public IRelation Shorten()
		{
			for (int n = _edges.Count; n > 1; n--)
			{
				var maxRank = 0;
				var start = 0;
				Shortening candidate = null;
				for (int begin = 0; begin <= _edges.Count - n; begin++)
				{
					var test = new Shortening(_edges.Skip(begin).Take(n));
					var rank = test.Rank();
					if (rank > maxRank)
					{
						maxRank = rank;
						start = begin;
						candidate = test;
					}
				}
				if (candidate != null)
				{
					var route = new Route();
					for (int i = 0; i < start; i++)
					{
						route._edges.Add(_edges[i]);
					}
					route._edges.Add(candidate.Shorten());
					for (int i = (start + n); i < _edges.Count; i++)
					{
						route._edges.Add(_edges[i]);
					}
					return route.Shorten();
				}
			}
			return this;
		}

		public Route Invert()
		{
			// Reverses the order and inverts each edge, so the former last hop starts the new
			// route.
			var route = new Route();
			for (int i = _edges.Count - 1; i >= 0; i--)
			{
				route._edges.Add(_edges[i].Invert());
			}
			return route;
		}

		public bool EndsWithType(TypeOfEdge type)
		{
			return _edges.Any() && _edges.Last().Type == type;
		}

		public string Short { get { return Describe(true); } }

		public string Detailed { get { return Describe(false); } }

		private string Describe(bool shortForm)
		{
			// An empty route relates a person to themself, and the text follows the gender given
			// to Self.
			if (!_edges.Any()) { return _isMale ? "Stammhalter" : "Stammhalterin"; }

			var route = new StringBuilder();
			for (int i = _edges.Count - 1; i >= 0; i--)
			{
				route.Append(_edges[i].Describe(shortForm, i == _edges.Count - 1));
			}
			return route.ToString();
		}
		public bool Consanguine
		{
			get
			{
				// True only when every edge is consanguine, so an empty route counts as
				// consanguine.
				return !_edges.Any(edge => !edge.Consanguine);
			}
		}
	}
}

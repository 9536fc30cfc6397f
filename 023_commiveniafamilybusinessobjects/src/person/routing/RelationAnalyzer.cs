/*
 * Works out how one person is related to another by searching a graph of siblings, partners,
 * children, parents and, in the complete mode, friends. Each FindRoute call first rebuilds the
 * five relation networks held in fields, starting from the persons reachable from both ends. It
 * then grows a map from each reached person to the route leading there, taking family edges first
 * and friendship edges only in later rounds. Analyze runs this search in both directions, keeps
 * the route with fewer edges, orients it from the first person to the second and compresses it
 * with Route.Shorten.
 */
using System.Collections.Generic;
using System.Linq;
using com.mivenia.family.businessobjects.interfaces;
using com.mivenia.family.businessobjects.person.interfaces;

namespace com.mivenia.family.businessobjects.person.routing
{
	public class RelationAnalyzer : IRelationAnalyzer
	{
		/// <summary>
		/// Selects which relation kinds enter the network. Consanguine leaves out partners,
		/// friends, children read from Children, and half and step siblings; WithoutFriendship
		/// leaves out only friends.
		/// </summary>
		private enum Mode { Consanguine, WithoutFriendship, Complete }
		
		private readonly Mode _mode;

		private RelationAnalyzer(Mode mode)
		{
			_mode = mode;
		}

		/// <summary>
		/// Each property returns a new analyzer, so each caller gets its own five networks.
		/// </summary>
		public static RelationAnalyzer Complete { get { return new RelationAnalyzer(Mode.Complete); } }
		public static RelationAnalyzer WithoutFriendship { get { return new RelationAnalyzer(Mode.WithoutFriendship); } }
		public static RelationAnalyzer Consanguine { get { return new RelationAnalyzer(Mode.Consanguine); } }

		/// <summary>
		/// Returns null when neither direction finds a route. On equal edge counts the from-to
		/// route is kept, and a to-from route is inverted so that it still starts at fromPerson.
		/// </summary>
		public IRelation Analyze(IPersonRouting fromPerson, IPersonRouting toPerson)
		{
			var fromToRoute = FindRoute(fromPerson, toPerson);
			var toFromRoute = FindRoute(toPerson, fromPerson);

			Route shortest = null;
			if (fromToRoute != null && toFromRoute != null)
			{
				shortest = (toFromRoute.EdgeCount < fromToRoute.EdgeCount) ? toFromRoute.Invert() : fromToRoute;
			}
			else if (fromToRoute != null)
			{
				shortest = fromToRoute;
			}
			else if (toFromRoute != null)
			{
				shortest = toFromRoute.Invert();
			}

			return shortest != null ? shortest.Shorten() : null;
		}

		private Route FindRoute(IPersonRouting fromPerson, IPersonRouting toPerson)
		{
			// The networks are shared fields, so the previous search's content is discarded and
			// rebuilt here before every search.
			BuildNetwork(fromPerson, toPerson);
			var cluster = new Dictionary<IPersonRouting, Route> {{fromPerson, Route.Self(fromPerson.IsMale)}};
			var recentPersons = new List<IPersonRouting> { fromPerson };
			// Each round first spreads along family edges from the persons that the previous round
			// reached by friendship. It then adds one friendship hop from every person reached so
			// far. The loop ends when a round adds no new friend.
			while (recentPersons.Any())
			{
				var newPersons = new List<IPersonRouting>();
				foreach (var person in recentPersons)
				{
					RelationRoutesFor(cluster, person);
					newPersons.AddRange(FriendshipRoutes(cluster));
				}
				recentPersons = newPersons;
			}
			Route route;
			// A person is entered only once, so the route kept is the first one found for that
			// person.
			return cluster.TryGetValue(toPerson, out route) ? route : null;
		}

		private void BuildNetwork(IPersonRouting fromPerson, IPersonRouting toPerson)
		{
			_siblings.Clear();
			_partners.Clear();
			_children.Clear();
			_parents.Clear();
			_friends.Clear();
			var evaluated = new HashSet<IPersonRouting>();
			CreateNetworkFor(fromPerson, evaluated);
			if (!evaluated.Contains(toPerson))
			{
				CreateNetworkFor(toPerson, evaluated);
			}
		}

		private IEnumerable<IPersonRouting> FriendshipRoutes(IDictionary<IPersonRouting, Route> cluster)
		{
			var newPersons = new List<IPersonRouting>();
			// The keys are copied to a list first because the loop adds entries to the dictionary
			// it walks.
			foreach (var person in cluster.Select(kvp => kvp.Key).ToList())
			{
				var route = cluster[person];
				var node = _friends.GetNodeFor(person);
				if (node != null)
				{
					foreach (var relative in node.Relatives)
					{
						if (!cluster.ContainsKey(relative))
						{
							// Friend edges use distance 1, degree 1 and the stored friendship
							// attributes, which BuildFriendsFor always sets to None.
							cluster[relative] = route.AddEdge(new Edge(person, relative, TypeOfEdge.Friend, node[relative], 1, 1));
							newPersons.Add(relative);
						}
					}
				}
			}
			return newPersons;
		}

		private void RelationRoutesFor(IDictionary<IPersonRouting, Route> relationRouting, IPersonRouting fromPerson)
		{
			var route = relationRouting[fromPerson];
			var newPersons = new List<IPersonRouting>();
			// A sibling hop is never followed directly by another sibling hop.
			if (!route.EndsWithType(TypeOfEdge.Sibling))
			{
				RouteForType(relationRouting, fromPerson, route, _siblings, TypeOfEdge.Sibling, newPersons);
			}
			// The order sibling, partner, child, parent decides which kind of edge claims a person
			// who is reachable through several kinds.
			RouteForType(relationRouting, fromPerson, route, _partners, TypeOfEdge.Partner, newPersons);
			RouteForType(relationRouting, fromPerson, route, _children, TypeOfEdge.Child, newPersons);
			RouteForType(relationRouting, fromPerson, route, _parents, TypeOfEdge.Parent, newPersons);
			// Recursion starts only after all four kinds have been tried, so fromPerson's direct
			// relatives are claimed by one-edge extensions before deeper persons are expanded.
			foreach (var person in newPersons)
			{
				RelationRoutesFor(relationRouting, person);
			}
		}

		private void RouteForType(IDictionary<IPersonRouting, Route> relationRouting, IPersonRouting fromPerson, Route route, RelationNetwork releativesOfType, TypeOfEdge typeOfEdge, List<IPersonRouting> newPersons)
		{
			var node = releativesOfType.GetNodeFor(fromPerson);
			if (node != null)
			{
				foreach (var relative in node.Relatives)
				{
					if (!relationRouting.ContainsKey(relative))
					{
						relationRouting[relative] = route.AddEdge(new Edge(fromPerson, relative, typeOfEdge, node[relative], 1, 1));
						newPersons.Add(relative);
					}
				}
			}
		}


		private void CreateNetworkFor(IPersonRouting person, HashSet<IPersonRouting> evaluated)
		{
			// The person is marked before its relatives are walked, so the mutual recursion
			// through DefineRelation expands each person only once.
			evaluated.Add(person);
			BuildSiblingsFor(person, evaluated);
			// In Consanguine mode children are not read from Children, but parent links still put
			// them into the children network through DefineRelation's reverse entry.
			if (_mode != Mode.Consanguine) { BuildPartnersFor(person, evaluated); }
			if (_mode != Mode.Consanguine) { BuildChildrenFor(person, evaluated); }
			BuildParentsFor(person, evaluated);
			if (_mode == Mode.Complete) { BuildFriendsFor(person, evaluated); }
		}

		/// <summary>
		/// Parent and child links are each other's reverse. Sibling, partner and friend links are
		/// their own reverse, so the same network receives the back entry.
		/// </summary>
		private RelationNetwork Opposite(RelationNetwork network)
		{
			if (network == _children) { return _parents; }
			if (network == _parents) { return _children; }
			return network;
		}

		private void DefineRelation(RelationNetwork network, IPersonRouting fromPerson, IPersonRouting toPerson, RelationAttributes attributes, HashSet<IPersonRouting> evaluated)
		{
			network.DefineRelation(fromPerson, toPerson, attributes);
			var opposite = Opposite(network);
			// The forward entry always overwrites, but the reverse entry is added only when it is
			// absent, so attributes already recorded from the other person's side are kept.
			if (!opposite.ContainsRelation(toPerson, fromPerson))
			{
				opposite.DefineRelation(toPerson, fromPerson, attributes);
			}
			// Recursing here walks the whole connected graph depth first from the start person.
			if (!evaluated.Contains(toPerson))
			{
				CreateNetworkFor(toPerson, evaluated);
			}
		}

		private void BuildSiblingsFor(IPersonRouting person, HashSet<IPersonRouting> evaluated)
		{
			foreach (var sibling in person.Siblings)
			{
				var relationAttributes = sibling.Value;
				// Consanguine mode drops half and step siblings; the other modes take every
				// sibling.
				if (_mode != Mode.Consanguine || !(relationAttributes.IsHalf || relationAttributes.IsStep)) {
					DefineRelation(_siblings, person, sibling.Key, relationAttributes, evaluated);
				}
			}
		}

		private void BuildPartnersFor(IPersonRouting person, HashSet<IPersonRouting> evaluated)
		{
			foreach (var partner in person.Partners)
			{
				DefineRelation(_partners, person, partner.Key, partner.Value, evaluated);
			}
		}

		private void BuildChildrenFor(IPersonRouting person, HashSet<IPersonRouting> evaluated)
		{
			foreach (var child in person.Children)
			{
				DefineRelation(_children, person, child.Key, child.Value, evaluated);
			}
		}

		private void BuildParentsFor(IPersonRouting person, HashSet<IPersonRouting> evaluated)
		{
			foreach (var parent in person.Parents)
			{
				DefineRelation(_parents, person, parent.Key, parent.Value, evaluated);
			}
		}

		private void BuildFriendsFor(IPersonRouting person, HashSet<IPersonRouting> evaluated)
		{
			foreach (var friend in person.Friends)
			{
				DefineRelation(_friends, person, friend, RelationAttributes.None(), evaluated);
			}
		}

		/// <summary>
		/// Directed adjacency maps for each relation kind, filled by BuildNetwork and read by the
		/// route search.
		/// </summary>
		private readonly RelationNetwork _siblings = new RelationNetwork();
		private readonly RelationNetwork _partners = new RelationNetwork();
		private readonly RelationNetwork _children = new RelationNetwork();
		private readonly RelationNetwork _parents = new RelationNetwork();
		private readonly RelationNetwork _friends = new RelationNetwork();
	}
}

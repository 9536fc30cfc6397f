/*
 * Directed map from a person to a RelationNode holding that person's relatives of one kind, with
 * their attributes. A node is created on the first relation defined from a person, so GetNodeFor
 * returns null for a person with no outgoing relation of this kind. Defining the same pair twice
 * overwrites its attributes.
 */
using System.Collections.Generic;
using com.mivenia.family.businessobjects.person.interfaces;

namespace com.mivenia.family.businessobjects.person.routing
{
	internal class RelationNetwork
	{
		public RelationNode GetNodeFor(IPersonRouting person)
		{
			RelationNode node;
			if (!_network.TryGetValue(person, out node))
			{
				return null;
			}
			return node;
		}

		public void DefineRelation(IPersonRouting fromPerson, IPersonRouting toPerson, RelationAttributes attributes)
		{
			if (!_network.ContainsKey(fromPerson))
			{
				_network[fromPerson] = new RelationNode();
			}
			_network[fromPerson][toPerson] = attributes;
		}

		public bool ContainsRelation(IPersonRouting fromPerson, IPersonRouting toPerson)
		{
			return _network.ContainsKey(fromPerson) && _network[fromPerson].Contains(toPerson);
		}

		public void Clear()
		{
			_network.Clear();
		}

		private readonly IDictionary<IPersonRouting, RelationNode> _network = new Dictionary<IPersonRouting, RelationNode>();
	}
}

/*
 * Maps each relative of one person to the attributes of that relation. The indexer setter adds or
 * overwrites an entry, while the getter throws for an unknown person. Relatives is a deferred
 * projection of the keys rather than a copy.
 */
using System.Collections.Generic;
using System.Linq;
using com.mivenia.family.businessobjects.person.interfaces;

namespace com.mivenia.family.businessobjects.person.routing
{
	internal class RelationNode
	{
		public IEnumerable<IPersonRouting> Relatives { get { return _node.Select(n => n.Key); } }

		public bool Contains(IPersonRouting person)
		{
			return _node.ContainsKey(person);
		}

		public RelationAttributes this[IPersonRouting forPerson]
		{
			get
			{
				return _node[forPerson];
			}
			set
			{
				_node[forPerson] = value;
			}
		}

		private readonly IDictionary<IPersonRouting, RelationAttributes> _node = new Dictionary<IPersonRouting, RelationAttributes>();
	}
}

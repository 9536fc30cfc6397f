/*
 * Holds three relation helpers. Siblings links and looks up full, half and step siblings through
 * shared father and mother ids. Snapshot writes every person's relationships and friendships into
 * one string, and later restores a person's links from such a string by comparing it with a second
 * string of the current links. VirtualPerson is a serializable placeholder that holds only an id
 * and father and mother ids, and Siblings creates such placeholders through Linker so that two
 * full siblings with no known parent end up sharing parent ids.
 */
namespace com.mivenia.family.businessobjects.person.relations
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using interfaces;
	using routing;
	using verwandschaft;
	using framework.common.logging;
	using framework.common.serializing;

	public class Siblings : ILinker
	{
		private readonly IPerson _ego;
		private readonly RelationAttributes _context;

		public Siblings(IPerson ego, RelationAttributes context)
		{
			_ego = ego;
			_context = context;
		}

		public bool Link(IPerson sibling)
		{
			// Half and step siblings are not linked through their parents, so the call reports
			// success and changes nothing.
			if (_context.IsHalf || _context.IsStep)
			{
				return true;
			}

			// Each parent is copied from whichever side already has one. A failing SetFather
			// aborts with false and leaves any earlier assignments in place.
			if (_ego.FatherId == Guid.Empty && sibling.FatherId != Guid.Empty &&
				!_ego.SetFather(sibling.BiologicalFather))
			{
				return false;
			}

			if (sibling.FatherId == Guid.Empty && _ego.FatherId != Guid.Empty &&
				!sibling.SetFather(_ego.BiologicalFather))
			{
				return false;
			}

			// When neither side has a father, both get the id of one new virtual person, so
			// SameFather matches them later. Example: two persons with no parents, linked as full
			// siblings, end with equal FatherId and equal MotherId, each pointing at a fresh
			// virtual person.
			if (sibling.FatherId == Guid.Empty && _ego.FatherId == Guid.Empty)
			{
				var p = Linker.CreateVirtualPerson();
				sibling.FatherId = p.Id;
				_ego.FatherId = p.Id;
			}

			// The mother is handled after the father, so a failed mother step returns false with
			// the father links already made.
			if (_ego.MotherId == Guid.Empty && sibling.MotherId != Guid.Empty &&
				!_ego.SetMother(sibling.BiologicalMother))
			{
				return false;
			}

			if (sibling.MotherId == Guid.Empty && _ego.MotherId != Guid.Empty &&
			    !sibling.SetMother(_ego.BiologicalMother))
			{
				return false;
			}

			if (sibling.MotherId == Guid.Empty && _ego.MotherId == Guid.Empty)
			{
				var p = Linker.CreateVirtualPerson();
				sibling.MotherId = p.Id;
				_ego.MotherId = p.Id;
			}

			return true;
		}

		public IEnumerable<IPerson> Lookup()
		{
			// Step siblings share neither parent id but are tied through a parent's current
			// partner, and the test runs in both directions.
			if (_context.IsStep)
			{
				return Linker.GetAllPersons().Where(p => p != _ego && !SameFather(p) && !SameMother(p))
					.Where(p => IsStepSibling(_ego, p) || IsStepSibling(p, _ego));
			}

			if (_context.IsHalf)
			{
				// XOR keeps persons who share exactly one parent, either the same father with a
				// different mother or the reverse.
				return Linker.GetAllPersons().Where(p => p != _ego && (SameFather(p) ^ SameMother(p)));
			}

			// Full siblings share both ids. Because SameFather and SameMother ignore empty ids,
			// two persons with no parents never match.
			return Linker.GetAllPersons().Where(p => p != _ego && SameFather(p) && SameMother(p));
		}

		private static bool IsStepSibling(IPerson ego, IPerson related)
		{
			// Example: ego's father F has current partner P, and ego's mother is not P but
			// related's mother is P, so related counts as a step sibling. The second block mirrors
			// this through the mother's current partner.
			if (ego.BiologicalFather != null && ego.BiologicalFather.CurrentPartner != null)
			{
				var currentGFather = ego.BiologicalFather.CurrentPartner.Id;
				if (ego.MotherId != currentGFather && related.MotherId == currentGFather)
				{
					return true;
				}
			}

			if (ego.BiologicalMother != null && ego.BiologicalMother.CurrentPartner != null)
			{
				var currentGMother = ego.BiologicalMother.CurrentPartner.Id;
				if (ego.FatherId != currentGMother && related.FatherId == currentGMother)
				{
					return true;
				}
			}

			return false;
		}

		internal bool SameFather(IPerson sibling)
		{
			// An empty Guid never counts as shared.
			return _ego.FatherId != Guid.Empty && _ego.FatherId == sibling.FatherId;
		}

		internal bool SameMother(IPerson sibling)
		{
			return _ego.MotherId != Guid.Empty && _ego.MotherId == sibling.MotherId;
		}
	}

	/// <summary>
	/// Each constructor serves one direction: the first feeds Create and the second feeds Recover.
	/// The fields used by the other direction stay null.
	/// </summary>
	public class Snapshot
	{
		private static readonly ILog Logger = LogManager.GetLogger(typeof(Snapshot));

		private readonly IEnumerable<IPerson> _allPersons;
		private readonly Func<Guid, IPerson> _personFromGuid;
		private readonly string _snapshot;
		private readonly string _current;

		public Snapshot(IEnumerable<IPerson> allPersons)
		{
			_allPersons = allPersons;
		}

		public Snapshot(string snapshot, string current, Func<Guid, IPerson> personFromGuid)
		{
			_snapshot = snapshot;
			_current = current;
			_personFromGuid = personFromGuid;
		}

		public string Create()
		{
			using (LogManager.GetTracer(Logger))
			{
				var footprints = new List<string>();
				foreach (var person in _allPersons)
				{
					footprints.Add(SingleFootprint(person));
				}

				// The result looks like "personId:relId#role,friendId#Friendship;nextPersonId:…",
				// with one entry per person.
				return string.Join(";", footprints.ToArray());
			}
		}

		public void Recover()
		{
			using (LogManager.GetTracer(Logger))
			{
				var snapshot = ToDictionary(_snapshot);
				var current = ToDictionary(_current);

				// Persons that appear only in the current string are not visited, so their links
				// stay as they are.
				foreach (var kvp in snapshot)
				{
					var gPerson = kvp.Key;
					var recover = kvp.Value;
					// A person missing from the current string gets an empty map, so its snapshot
					// links are restored and nothing is removed.
					var existing = !current.ContainsKey(gPerson) ? new Dictionary<Guid, string>() : current[gPerson];
					RecoverPerson(gPerson, recover, existing);
				}
			}
		}

		private void RecoverPerson(Guid gPerson, IDictionary<Guid, string> snapshot, IEnumerable<KeyValuePair<Guid, string>> current)
		{
			using (LogManager.GetTracer(Logger))
			{
				var person = _personFromGuid(gPerson);
				// Persons that no longer resolve are skipped entirely.
				if (person == null)
				{
					return;
				}

				foreach (var kvp in snapshot)
				{
					var related = _personFromGuid(kvp.Key);
					// For a relative that no longer resolves, the person's current links to it are
					// left alone.
					if (related == null)
					{
						continue;
					}

					// Each snapshot relative is first removed from both friends and relatives and
					// then re-added with its saved role. A changed role therefore replaces the
					// current one instead of being added next to it.
					person.Freunde.RemoveAll(p => p.Id == kvp.Key);
					person.RemoveRelative(kvp.Key);
					if (kvp.Value == "Friendship")
					{
						person.Freunde.Add(related);
					}
					else
					{
						person.AddRelationship(new Relationship(person, related as Person, RoleOfRelationship.FromString(kvp.Value)));
					}
				}

				// Relatives present now but absent from the snapshot are dropped, which completes
				// the return to the saved state.
				foreach (var kvp in current)
				{
					if (snapshot.ContainsKey(kvp.Key))
					{
						continue;
					}

					person.Freunde.RemoveAll(p => p.Id == kvp.Key);
					person.RemoveRelative(kvp.Key);
				}
			}
		}

		/// <summary>
		/// Entries without exactly one ':' or one '#' are skipped. An invalid Guid makes new Guid
		/// throw, and a repeated relative in one entry keeps its last role. If a person
		/// appears twice, the last entry wins.
		/// </summary>
		private static IDictionary<Guid, IDictionary<Guid, string>> ToDictionary(string all)
		{
			var allDict = new Dictionary<Guid, IDictionary<Guid, string>>();
			// Empty segments, such as the one after a trailing ';', are ignored.
			foreach (var single in all.Split(';').Where(s => !string.IsNullOrEmpty(s)))
			{
				var dict = new Dictionary<Guid, string>();
				var gOrig = single.Split(':');
				if (gOrig.Count() != 2)
				{
					continue;
				}

				var allRels = gOrig[1].Split(',').Where(r => !string.IsNullOrEmpty(r));
				foreach (var relNRole in allRels)
				{
					var gNRole = relNRole.Split('#');
					if (gNRole.Count() != 2)
					{
						continue;
					}

					dict[new Guid(gNRole[0])] = gNRole[1];
				}

				allDict[new Guid(gOrig[0])] = dict;
			}

			return allDict;
		}

		private string SingleFootprint(IPerson person)
		{
			var all = new List<string>();
			// Relationships whose role key is "PART" are not written, so no entry restores or
			// removes them.
			foreach (var relationship in person.Relationships.Where(r => r.Role.Key != "PART"))
			{
				all.Add(string.Format("{0}#{1}", relationship.Relative.Id, relationship.RoleAsString));
			}

			foreach (var friend in person.Freunde)
			{
				all.Add(string.Format("{0}#{1}", friend.Id, "Friendship"));
			}

			// A person with no relationships or friends yields "id:", which ToDictionary reads as
			// an empty map. Recover then removes every link listed for that person in the current
			// string.
			return string.Format("{0}:{1}", person.Id, string.Join(",", all.ToArray()));
		}
	}

	/// <summary>
	/// A placeholder that serializes its version "1.0.0", its id and two Guid attributes, and has
	/// no child nodes.
	/// </summary>
	public class VirtualPerson : SerializableObject
	{
		private Guid _id;
		private Guid _fatherGuid;
		private Guid _motherGuid;

		public override ObjectVersion Version
		{
			get
			{
				return new ObjectVersion("1.0.0");
			}
		}

		public override Guid Id
		{
			get
			{
				return _id;
			}

			set
			{
				_id = value;
			}
		}

		public override IEnumerable<IAttribute> Attributes
		{
		    get
		    {
				// Each attribute's setter lambda writes the deserialized Guid back into its field.
				yield return new GuidAttribute("fatherId", true, _fatherGuid, s => { _fatherGuid = s; });
				yield return new GuidAttribute("motherId", true, _motherGuid, s => { _motherGuid = s; });
			}
		}

		public override IEnumerable<ISerializable> Nodes
		{
			get
			{
			    return new ISerializable[]{};
			}
		}

		public override ISerializable CreateFor(string nodeName)
		{
			// With no child nodes defined, every node name is refused.
			throw new ArgumentException(string.Format("nodeName=<{0}> unknown for {1}",
				nodeName,
				GetType().Name));
		}
	}
}

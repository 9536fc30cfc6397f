using System;
using System.Collections.Generic;
using System.Linq;
using com.mivenia.family.businessobjects.common;
using com.mivenia.family.businessobjects.interfaces;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.verwandschaft;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.serializing;

namespace com.mivenia.family.businessobjects.person
{
	public partial class Person : SerializableObject, IComparable, IPerson, IPersonData, IImageProvider, INullable, ISerializable, IPersonRouting, IShortDisplay
	{
		/// <summary>
		/// Settings für das Verhalten des Person-Objekt.
		/// </summary>
		public class PersonSettings
		{
			/// <summary>
			/// ctor.
			/// </summary>
			public PersonSettings()
			{
				// Events standardmäßig etzt setzen.
				this.EventsEnabled = true;
				// Defaults: fast relations off, plausibility checks on, automatic recalculation
				// off. Constructing a new PersonSettings resets these shared static values.
				this.FastRelationEngine = false;
				this.PlausiChecksRelationEngine = true;
				this.UpdateRelationEngine = false;
			}

			/// <summary>
			/// Events.
			/// </summary>
			public bool EventsEnabled 
			{
				// The flag is a static field of Person, so setting it on any PersonSettings
				// instance changes event raising for every Person in the process.
				get { return Person._eventsEnabled; }
				set { Person._eventsEnabled = value; }
			}
			/// <summary>
			/// Schnelle RelationEngine.
			/// </summary>
			public bool FastRelationEngine
			{
				// These settings forward to static RelationEngine state, so they are shared by all
				// PersonSettings instances as well.
				get { return RelationEngine.FastRelations; }
				set { RelationEngine.FastRelations = value; }
			}

			/// <summary>
			/// Plausibilitäts-Prüfungen bei der RelationEngine betreiben.
			/// </summary>
			public bool PlausiChecksRelationEngine
			{
				get { return RelationEngine.PlausiChecks; }
				set { RelationEngine.PlausiChecks = value; }
			}

			/// <summary>
			/// Verwandtschaftsgrade bei Veränderung im Stammbaum automatisch neu berechnen.
			/// </summary>
			public bool UpdateRelationEngine
			{
				get { return RelationEngine.Update; }
				set { RelationEngine.Update = value; }
			}

			/// <summary>
			/// Initialisiert die RelationsEngine für einen Test.
			/// </summary>
			public void InitRelationsEngineForTest()
			{
				RelationEngine.InitForTest();
			}
		}

		/// <summary>
		/// Verwandschaftslogik.
		/// </summary>
		public partial class RelationEngine
		{
			// Delegate vom Typ GebeRückbeziehungDelegate.
			private delegate void RelationBacklinkDelegate(IPerson ego, IPerson person, RelationRoleContext context);

			/// <summary>
			/// Evaluiert Personen, auf die ein bestimmtes Verwandtschafts-Objekt zeigt.
			/// </summary>
			/// <param name="ego">Ego.</param>
			/// <param name="roleToFind">Rolle für Verwandtschaft.</param>
			/// <param name="genderToFind">Geschlecht.</param>
			/// <returns>Liste mit Verwandtschaft.</returns>
			private IEnumerable<Relationship> Relation(IPersonData ego, RoleOfRelationship roleToFind, Gender genderToFind)
			{
				// The tracer is disposed only when enumeration finishes or the enumerator is
				// disposed, because the method is an iterator.
				using (LogManager.Tracer tracer = LogManager.GetTracer(Logger.Logger))
				{
					// Verwandschaft durchlaufen.
					foreach (var relationship in ego.Relationships)
					{
						// The role match is by type assignability, so a relationship whose role
						// type derives from the searched role's type also counts.
						System.Type t1 = roleToFind.GetType();
						System.Type t2 = relationship.Role.GetType();

						// Prüfung, ob der der Objektpointer in der erwarteten Familienrolle steht.
						if (!(t1.IsAssignableFrom(t2)))
							continue;

						// Prüfung, ob die Personen ein entsprechendes Geschlecht habe.
						if ((genderToFind != Gender.Unknown) && (relationship.Relative.Geschlecht != Gender.Unknown && relationship.Relative.Geschlecht != genderToFind))
							continue;

						// A step role (as decided by IstStief) only matches relationships whose
						// role is also a step role; non-step search roles pass this check
						// unchanged.
						if (!(IstStief(roleToFind) && IstStief(relationship.Role)) && IstStief(roleToFind))
							continue;

						// Same rule for half relations: a half role to find only matches half
						// relationships, other search roles are not filtered here.
						if (!(IstHalb(roleToFind) && IstHalb(relationship.Role)) && IstHalb(roleToFind))
							continue;

						yield return relationship;
					}
				}
			}
		}

		/// <summary>
		/// Evals, ob ego und die angegebene Person die angegebene Variante der Verwandtschaft teilen.
		/// </summary>
		/// <param name="otherPerson">Der zu suchenden Person.</param>
		/// <param name="role">Verwandschaftsrolle.</param>
		/// <param name="uniteVariant">Ein Wert von 1 bis 4.</param>
		/// <returns>Sammlung von Personen in der gleiche Verwandschaftsgrad gefunden wurden.</returns>
		public IEnumerable<IPerson> HabenGleicheVerwandtschaft(IPerson otherPerson, CousinVariety role, int uniteVariant)
		{
			// As an iterator, the any-children check runs only when enumeration starts, not when
			// the method is called.
			using (LogManager.Tracer tracer = LogManager.GetTracer(Logger.Logger))
			{
				// Vorbedingung: Verwandschaftsgrad muß gleich sein.
				if (!LeiblicheKinder.Any() || !otherPerson.LeiblicheKinder.Any())
					yield break;

				// A child is returned once for every matching pair of entries, so a child listed
				// twice in either collection appears more than once. The role and variant
				// parameters do not affect the result.
				foreach (var parent1 in LeiblicheKinder)
					foreach (var parent2 in otherPerson.LeiblicheKinder)
						if (parent1.Relative == parent2.Relative)
							yield return parent1.Relative;
			}
		}

		/// <summary>
		/// Prueft ob dem Objekt die angegebene Variante der Verwandtschaft teilt.
		/// </summary>
		/// <param name="otherPerson">Der zu suchenden Person.</param>
		/// <param name="role">Verwandschaftsrolle.</param>
		/// <param name="halfUniteVariant">Ein Wert von 1 bis 4.</param>
		/// <returns>Sammlung von Personen in der gleiche Verwandschaftsgrad gefunden wurden.</returns>
		public IEnumerable<IPerson> HabenGleicheHalbVerwandtschaft(IPerson otherPerson, CousinVariety role, int halfUniteVariant)
		{
			using (LogManager.Tracer tracer = LogManager.GetTracer(Logger.Logger))
			{
				// Vorbedingung: Verwandschaftsgrad muß gleich sein.
				if (!StiefKinder.Any() || !otherPerson.LeiblicheKinder.Any())
					yield break;

				// Pairs step children of this person with biological children of the other person;
				// any child present in both is returned.
				foreach (var ars in StiefKinder)
					foreach (var parent2 in otherPerson.LeiblicheKinder)
						if (ars.Relative == parent2.Relative)
							yield return ars.Relative;
			}
		}

		/// <summary>
		/// Gibt alle Ereignisse der Person zurück.
		/// </summary>
		/// <returns>Ereignisse der Person.</returns>
		public IEnumerable<PersonEvent> GetAllPersonEvents()
		{
			// Alle Ereignisse der Person zurueckgeben.
			foreach (PersonEvent personEvent in _personEvents)
				yield return personEvent;
		}

		/// <summary>
		/// Gibt alle Ereignisse des angegebenen Typs der Person zurück.
		/// </summary>
		/// <param name="type">Typ des Ereignisses.</param>
		/// <returns>Liste mit den Ereignissen der Person.</returns>
		public IEnumerable<IPersonEvent> GetPersonEventsByType(EventType type)
		{
			// Nur die Ereignisse, die mit dem erwarteten Typ eine Person betreffen.
			foreach (IPersonEvent personEvent in _personEvents)
				if (personEvent.EventType == type)
					yield return personEvent;
		}

		/// <summary>
		/// Liefert die relativen ID's.
		/// </summary>
		/// <returns>Attribute.</returns>
		private IEnumerable<IAttribute> RelativeDataIDs_Attributes
		{
			get
			{
				// Yields lazily from RelativeData on each enumeration; results are not cached.
				using (LogManager.Tracer tracer = LogManager.GetTracer(Logger.Logger))
				{
					// Liefert die relativen ID's.
					foreach (IAttribute attribute in RelativeData.RelativeDataIDs_Attributes)
					{
						yield return attribute;
					}
				}
			}
		}
	}
}

/*
 * Decides whether ego may be recorded as a parent of related. IsAllowed runs seven checks in a
 * fixed order, and because of && it stops at the first one that returns true. Each failing check
 * writes its localized reason through RelationFailure on ego, so only the first reason found is
 * recorded. The role context given to the constructor matters only when related already has a
 * different parent of ego's gender.
 */
namespace com.mivenia.family.businessobjects.person.relationcheck
{
	using com.mivenia.family.businessobjects.person.enums;
	using com.mivenia.family.businessobjects.person.ereignis;
	using com.mivenia.family.businessobjects.person.interfaces;
	using com.mivenia.family.businessobjects.person.verwandschaft;
	using com.mivenia.family.businessobjects.person.verwandschaft.kinder;
	using framework.common.services.interfaces;

	/// <summary>
	/// The parent side of ChildOf: ego can be a parent of related unless it is itself, a friend, of
	/// unknown gender, not older than related, already its parent, its descendant, or related
	/// already has another parent of ego's gender.
	/// </summary>
	internal class ParentOf : RelationCheck
	{
		/// <summary>
		/// Read only by OtherParentExists, where Stief decides whether a failure message is
		/// written.
		/// </summary>
		private readonly RelationRoleContext _context;

		public ParentOf(IPerson ego, IPerson related, IResourceManager resource, RelationRoleContext context)
			: base(ego, related, resource)
		{
			_context = context;
		}

		internal override bool IsAllowed()
		{
			// Order matters: once a check fails, no later check runs or writes its message. Gender
			// is checked before OtherParentExists, which relies on the gender being known.
			return !SelfRelation()
					&& !GenderParentUnknown()
					&& !IsFriend()
					&& !ParentNotOlderThanChild()
					&& !RelationExists()
					&& !OtherParentExists()
					&& !ParentIsDescendant();
		}

		private bool SelfRelation()
		{
			if (Ego == Related)
			{
				RelationFailure.SetRelationFailure(Ego, ResourceManager.GetMessage("_0_kann_nicht_elternteil_sein_von_sich_selbst_", Ego.Name));
				return true;
			}

			return false;
		}

		private bool GenderParentUnknown()
		{
			if (Ego.Geschlecht == Gender.Unknown)
			{
				RelationFailure.SetRelationFailure(Ego, ResourceManager.GetMessage("_0_kann_kein_elternteil_sein_von_1_da_das_geschlecht_von_0_unbekannt_ist", Ego.Name, Related.Name));
				return true;
			}

			return false;
		}

		private bool IsFriend()
		{
			if (Ego.IsFriendOf(Related))
			{
				RelationFailure.SetRelationFailure(Ego, ResourceManager.GetMessage("_0_kann_nicht_elternteil_sein_von_1_da_bereits_eine_freundschaft_besteht", Ego.Name, Related.Name));
				return true;
			}

			return false;
		}

		/// <summary>
		/// Skipped when either birth year is unknown; equal ages fail.
		/// </summary>
		private bool ParentNotOlderThanChild()
		{
			// A null age means the birth year is unknown. For example, ego aged 30 and related
			// aged 31 fails, while ego aged 31 and related aged 30 passes.
			var egoAge = PersonEventHelper.YearsSince(Ego.Birth);
			var relatedAge = PersonEventHelper.YearsSince(Related.Birth);
			if (egoAge != null && relatedAge != null && egoAge <= relatedAge)
			{
				RelationFailure.SetRelationFailure(Ego, ResourceManager.GetMessage("_0_kann_kein_elternteil_sein_von_1_da_0_dafuer_zu_jung_ist_", Ego.Name, Related.Name));
				return true;
			}

			return false;
		}

		private bool RelationExists()
		{
			if (Ego.IsRelationshipDefined(Related, Kind.Objekt))
			{
				RelationFailure.SetRelationFailure(Ego, ResourceManager.GetMessage("_0_kann_nicht_elternteil_sein_von_1_da_diese_beziehung_bereits_definiert_ist", Ego.Name, Related.Name));
				return true;
			}

			return false;
		}

		/// <summary>
		/// As in ChildOf, the Stief context still blocks but records no failure message.
		/// </summary>
		private bool OtherParentExists()
		{
			// Gender.Unknown cannot reach this point, so a non-male ego is always compared with
			// related's biological mother.
			var other = Ego.Geschlecht == Gender.Male ? Related.BiologicalFather : Related.BiologicalMother;
			// When that parent slot already holds ego itself, this check passes.
			if (other != null && other != Ego)
			{
				if (_context != RelationRoleContext.Stief)
				{
					RelationFailure.SetRelationFailure(Ego, ResourceManager.GetMessage("_0_kann_nicht_elternteil_sein_von_1_da_2_bereits_als_elternteil_definiert_ist", Ego.Name, Related.Name, other.Name));
				}

				return true;
			}

			return false;
		}

		private bool ParentIsDescendant()
		{
			// A descendant of related made its parent would close a loop in the ancestry.
			if (Ego.IsDescendantOf(Related))
			{
				RelationFailure.SetRelationFailure(Ego, ResourceManager.GetMessage("_0_kann_nicht_elternteil_sein_von_1_da_0_ein_nachkomme_ist_von_1_", Ego.Name, Related.Name));
				return true;
			}

			return false;
		}
	}
}

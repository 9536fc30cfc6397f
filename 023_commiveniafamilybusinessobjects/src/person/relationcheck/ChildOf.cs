/*
 * Decides whether Ego may be recorded as a child of Related by running a chain of rule checks.
 * Each failing check stores a localized reason against Ego through
 * RelationFailure.SetRelationFailure and returns true. The age checks compare whole years taken
 * from each person's Birth, and they pass without comment when either birth is missing. The two
 * age-limit checks also depend on named rules from the rules engine. The other checks look at the
 * two persons' existing parents, friendships, descent and consanguine relations.
 */
namespace com.mivenia.family.businessobjects.person.relationcheck
{
	using com.mivenia.family.businessobjects.person.enums;
	using com.mivenia.family.businessobjects.person.ereignis;
	using com.mivenia.family.businessobjects.person.interfaces;
	using com.mivenia.family.businessobjects.person.relations;
	using com.mivenia.family.businessobjects.person.routing;
	using com.mivenia.family.businessobjects.person.verwandschaft;
	using com.mivenia.family.businessobjects.person.verwandschaft.kinder;
	using com.mivenia.family.businessobjects.rules.interfaces;
	using framework.common.services.interfaces;

	internal class ChildOf : RelationCheck
	{
		/// <summary>
		/// Supplies the named limits "Mindestalter Eltern", "Hoechstalter Vater" and "Hoechstalter
		/// Mutter", and each one applies only while its Enabled flag is set.
		/// </summary>
		private readonly IRulesEngine<IPerson> _engine;
		/// <summary>
		/// When this is Stief, OtherParentExists still refuses the link but records no failure
		/// message.
		/// </summary>
		private readonly RelationRoleContext _context;

		public ChildOf(IPerson ego, IPerson related, IResourceManager resource, IRulesEngine<IPerson> engine, RelationRoleContext context)
			: base(ego, related, resource)
		{
			_engine = engine;
			_context = context;
		}

		internal override bool IsAllowed()
		{
			// The && chain short-circuits, so evaluation stops at the first check that returns
			// true, and only that check records a failure. Order matters: GenderParentUnknown runs
			// before ParentTooOld, and ChildOlderThanParent runs before ParentTooYoung, so a
			// negative gap is reported as the child being too old.
			return !SelfRelation()
					&& !GenderParentUnknown()
					&& !IsFriend()
					&& !ChildOlderThanParent()
					&& !ParentTooYoung()
					&& !ParentTooOld()
					&& !RelationExists()
					&& !OtherParentExists()
					&& !ChildIsAncestor()
					&& !ChildIsAlreadyRelatedToParent();
		}

		private bool OtherParentExists()
		{
			// Only Male and Female are examined, and any other gender falls through to false.
			// Example: Related is male and Ego's BiologicalFather is already a different person,
			// so the link is refused.
			switch (Related.Geschlecht)
			{
				case Gender.Male:
					if (Ego.BiologicalFather != null && Ego.BiologicalFather != Related)
					{
						// In the Stief context the refusal still happens, but without a message.
						if (_context != RelationRoleContext.Stief)
						{
							RelationFailure.SetRelationFailure(Ego, ResourceManager.GetMessage("_0_kann_nicht_kind_sein_von_1_da_der_vater_2_bereits_definiert_ist", Ego.Name, Related.Name, Ego.BiologicalFather.Name));
						}

						return true;
					}

					break;
				case Gender.Female:
					if (Ego.BiologicalMother != null && Ego.BiologicalMother != Related)
					{
						if (_context != RelationRoleContext.Stief)
						{
							RelationFailure.SetRelationFailure(Ego, ResourceManager.GetMessage("_0_kann_nicht_kind_sein_von_1_da_die_mutter_2_bereits_definiert_ist", Ego.Name, Related.Name, Ego.BiologicalMother.Name));
						}

						return true;
					}

					break;
			}

			return false;
		}

		private bool RelationExists()
		{
			// Asks Related whether it already holds a relationship to Ego of kind Objekt.
			if (Related.IsRelationshipDefined(Ego, Kind.Objekt))
			{
				RelationFailure.SetRelationFailure(Ego, ResourceManager.GetMessage("_0_kann_nicht_kind_sein_von_1_da_diese_beziehung_bereits_definiert_ist", Ego.Name, Related.Name));
				return true;
			}

			return false;
		}

		private bool GenderParentUnknown()
		{
			if (Related.Geschlecht == Gender.Unknown)
			{
				RelationFailure.SetRelationFailure(Ego, ResourceManager.GetMessage("_0_kann_kein_elternteil_sein_von_1_da_das_geschlecht_von_0_unbekannt_ist", Related.Name, Ego.Name));
				return true;
			}

			return false;
		}

		private bool ParentTooOld()
		{
			// The gap is null when either birth is unknown, and then no maximum applies.
			var ageDelta = AgeDelta;
			if (ageDelta == null)
			{
				return false;
			}

			switch (Related.Geschlecht)
			{
				case Gender.Male:
				// Unknown shares the father limit, but under IsAllowed this case is never reached
				// because GenderParentUnknown refuses first.
				case Gender.Unknown:
					if (!_engine.Rule("Hoechstalter Vater").Enabled)
					{
						return false;
					}

					// The comparison is inclusive: with a limit of 50, a gap of exactly 50 years
					// is already refused.
					if (AgeDelta >= _engine.Rule("Hoechstalter Vater").GetIntLimit())
					{
						RelationFailure.SetRelationFailure(Ego, ResourceManager.GetMessage("_0_kann_nicht_kind_sein_von_1_da_der_altersunterschied_2_des_vaters_zu_gering_ist", Ego.Name, Related.Name, AgeDelta.Value));
						return true;
					}

					break;
				case Gender.Female:
					if (!_engine.Rule("Hoechstalter Mutter").Enabled)
					{
						return false;
					}

					if (AgeDelta >= _engine.Rule("Hoechstalter Mutter").GetIntLimit())
					{
						RelationFailure.SetRelationFailure(Ego, ResourceManager.GetMessage("_0_kann_nicht_kind_sein_von_1_da_der_altersunterschied_2_der_mutter_zu_gering_ist", Ego.Name, Related.Name, AgeDelta.Value));
						return true;
					}

					break;
				default:
					// Any Gender value other than Male, Female and Unknown throws here instead of
					// passing.
					throw new System.ArgumentOutOfRangeException();
			}

			return false;
		}

		private bool ParentTooYoung()
		{
			if (_engine.Rule("Mindestalter Eltern").Enabled)
			{
				var parentAge = _engine.Rule("Mindestalter Eltern").GetIntLimit();
				if (RelatedAge != null && EgoAge != null)
				{
					// Example: with a limit of 16, a parent aged 40 and a child aged 25 give a gap
					// of 15, which is below 16 and is refused. A gap of exactly 16 passes.
					if ((RelatedAge.Value - EgoAge.Value) < parentAge)
					{
						RelationFailure.SetRelationFailure(Ego, ResourceManager.GetMessage("_0_kann_nicht_kind_sein_von_1_da_der_altersunterschied_2_zu_gering_ist", Ego.Name, Related.Name, RelatedAge.Value - EgoAge.Value));
						return true;
					}
				}
			}

			return false;
		}

		private bool ChildOlderThanParent()
		{
			if (RelatedAge != null && EgoAge != null)
			{
				// Equal ages are refused too, so a 30-year-old cannot be the child of another
				// 30-year-old.
				if (RelatedAge <= EgoAge)
				{
					RelationFailure.SetRelationFailure(Ego, ResourceManager.GetMessage("_0_kann_kein_kind_sein_von_1_da_0_dafuer_zu_alt_ist_", Ego.Name, Related.Name, Ego.Name));
					return true;
				}
			}

			return false;
		}

		private bool IsFriend()
		{
			if (Ego.IsFriendOf(Related))
			{
				RelationFailure.SetRelationFailure(Ego, ResourceManager.GetMessage("_0_kann_nicht_kind_sein_von_1_da_bereits_eine_freundschaft_besteht", Ego.Name, Related.Name));
				return true;
			}

			return false;
		}

		private bool SelfRelation()
		{
			if (Ego == Related)
			{
				RelationFailure.SetRelationFailure(Ego, ResourceManager.GetMessage("_0_kann_nicht_kind_sein_von_sich_selbst_", Ego.Name));
				return true;
			}

			return false;
		}

		private bool ChildIsAncestor()
		{
			if (Ego.IsDescendantOf(Related))
			{
				RelationFailure.SetRelationFailure(Ego, ResourceManager.GetMessage("_0_kann_nicht_kind_sein_von_1_da_1_ein_nachkomme_ist_von_0_", Ego.Name, Related.Name));
				return true;
			}

			return false;
		}

		private bool ChildIsAlreadyRelatedToParent()
		{
			// Any consanguine relation found between the two blocks the parent link, and its Short
			// name goes into the message. The `as Person` casts yield null for IPerson
			// implementations that are not Person.
			IRelation relation = RelationAnalyzer.Consanguine.Analyze(Ego as Person, Related as Person);
			if (relation != null)
			{
				RelationFailure.SetRelationFailure(Ego, ResourceManager.GetMessage("_0_kann_kein_kind_sein_da_1_bereits_als_2_von_3_definiert_wurde_", Ego.Name, Related.Name, relation.Short, Ego.Name));
				return true;
			}

			return false;
		}

		private int? AgeDelta
		{
			// The parent's age minus the child's age in whole years, for example 52 − 20 = 32. It
			// is null if either age is unknown.
			get { return RelatedAge != null && EgoAge != null ? (int?)(RelatedAge - EgoAge) : null; }
		}

		private int? RelatedAge
		{
			// The age is the years since birth, and it is null when no birth is recorded.
			get { return Related.Birth != null ? Related.Birth.YearsSince() : (int?)null; }
		}

		private int? EgoAge
		{
			get { return Ego.Birth != null ? Ego.Birth.YearsSince() : (int?)null; }
		}
	}
}

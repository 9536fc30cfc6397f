/*
 * Runs five sibling checks in a fixed order joined with &&, so evaluation stops at the first
 * failure, and only that check records its localized reason on ego through RelationFailure. Unlike
 * the partner check, it looks at existing sibling links and the direct line of descent rather than
 * blood relation. Its age limit comes from the sibling rule of the injected rules engine.
 */
namespace com.mivenia.family.businessobjects.person.relationcheck
{
	using System;
	using com.mivenia.family.businessobjects.person.ereignis;
	using com.mivenia.family.businessobjects.person.interfaces;
	using com.mivenia.family.businessobjects.person.verwandschaft;
	using com.mivenia.family.businessobjects.person.verwandschaft.geschwister;
	using com.mivenia.family.businessobjects.rules;
	using com.mivenia.family.businessobjects.rules.interfaces;
	using framework.common.services.interfaces;

	/// <summary>
	/// A person can be the sibling of another who is not itself, a friend, already its sibling, its
	/// ancestor or descendant, or too far apart in age by the sibling age rule.
	/// </summary>
	internal class SiblingOf : RelationCheck
	{
		/// <summary>
		/// Source of the sibling age rule, looked up again on each call of AgeDeltaTooBig.
		/// </summary>
		private readonly IRulesEngine<IPerson> _engine;

		public SiblingOf(IPerson ego, IPerson related, IResourceManager resource, IRulesEngine<IPerson> engine)
			: base(ego, related, resource)
		{
			_engine = engine;
		}

		internal override bool IsAllowed()
		{
			return !SelfRelation()
					&& !IsFriend()
					&& !RelationExists()
					&& !AgeDeltaTooBig()
					&& !IsInLineOfDescent();
		}

		private bool SelfRelation()
		{
			if (Ego == Related)
			{
				RelationFailure.SetRelationFailure(Ego, ResourceManager.GetMessage("_0_kann_nicht_geschwister_sein_von_sich_selbst_", Ego.Name));
				return true;
			}

			return false;
		}

		private bool IsFriend()
		{
			if (Ego.IsFriendOf(Related))
			{
				RelationFailure.SetRelationFailure(Ego, ResourceManager.GetMessage("_0_kann_nicht_geschwister_sein_von_1_da_bereits_eine_freundschaft_besteht", Ego.Name, Related.Name));
				return true;
			}

			return false;
		}

		private bool RelationExists()
		{
			// Asked from the related person's side, with the plain sibling role object as the role
			// to look for.
			if (Related.IsRelationshipDefined(Ego, Geschwister.GeschwisterObjekt))
			{
				RelationFailure.SetRelationFailure(Ego, ResourceManager.GetMessage("_0_kann_nicht_geschwister_sein_von_1_da_diese_beziehung_bereits_definiert_ist", Ego.Name, Related.Name));
				return true;
			}

			return false;
		}

		/// <summary>
		/// Skipped when the rule is off or either birth year is unknown.
		/// </summary>
		private bool AgeDeltaTooBig()
		{
			var rule = _engine.Rule(Rules.MaximumAgeDeltaSiblings);
			var delta = PersonEventHelper.YearsBetween(Ego.Birth, Related.Birth);
			if (rule == null || !rule.Enabled || delta == null)
			{
				return false;
			}

			// Only the size counts: a delta of 12 or -12 fails a limit of 10, while a delta equal
			// to the limit passes.
			if (Math.Abs(delta.Value) > rule.GetIntLimit())
			{
				RelationFailure.SetRelationFailure(Ego, ResourceManager.GetMessage("_0_kann_nicht_geschwister_sein_von_1_da_der_altersunterschied_2_zu_gross_ist", Ego.Name, Related.Name, Math.Abs(delta.Value)));
				return true;
			}

			return false;
		}

		private bool IsInLineOfDescent()
		{
			// Testing both directions rejects related whether it stands above or below ego in the
			// line.
			if (Ego.IsAncestorOf(Related) || Ego.IsDescendantOf(Related))
			{
				RelationFailure.SetRelationFailure(Ego, ResourceManager.GetMessage("_0_kann_nicht_geschwister_sein_von_1_da_1_in_direkter_linie_verwandt_ist", Ego.Name, Related.Name));
				return true;
			}

			return false;
		}
	}
}

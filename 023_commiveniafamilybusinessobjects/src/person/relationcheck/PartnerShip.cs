/*
 * Runs five partnership checks in a fixed order joined with &&, so evaluation stops at the first
 * one that fails. Only that failing check records its localized reason on ego through
 * RelationFailure. The age check reads the partner age rule from the injected rules engine, and
 * the blood check asks the consanguine relation analyzer.
 */
namespace com.mivenia.family.businessobjects.person.relationcheck
{
	using System;
	using com.mivenia.family.businessobjects.person.ereignis;
	using com.mivenia.family.businessobjects.person.interfaces;
	using com.mivenia.family.businessobjects.person.routing;
	using com.mivenia.family.businessobjects.person.verwandschaft;
	using com.mivenia.family.businessobjects.rules;
	using com.mivenia.family.businessobjects.rules.interfaces;
	using framework.common.services.interfaces;

	/// <summary>
	/// A person can be the partner of another who is not itself, a friend, already its partner, a
	/// blood relative, or too far apart in age by the partner age rule.
	/// </summary>
	internal class PartnerShip : RelationCheck
	{
		/// <summary>
		/// Source of the partner age rule, looked up again on each call of AgeDeltaTooBig.
		/// </summary>
		private readonly IRulesEngine<IPerson> _engine;

		public PartnerShip(IPerson ego, IPerson related, IResourceManager resource, IRulesEngine<IPerson> engine)
			: base(ego, related, resource)
		{
			_engine = engine;
		}

		internal override bool IsAllowed()
		{
			// Because of this order, a pair that is both friends and blood relatives is reported
			// only as friends.
			return !SelfRelation()
					&& !IsFriend()
					&& !RelationExists()
					&& !AgeDeltaTooBig()
					&& !IsBloodRelative();
		}

		private bool SelfRelation()
		{
			if (Ego == Related)
			{
				RelationFailure.SetRelationFailure(Ego, ResourceManager.GetMessage("_0_kann_nicht_partner_sein_von_sich_selbst_", Ego.Name));
				return true;
			}

			return false;
		}

		private bool IsFriend()
		{
			if (Ego.IsFriendOf(Related))
			{
				RelationFailure.SetRelationFailure(Ego, ResourceManager.GetMessage("_0_kann_nicht_partner_sein_von_1_da_bereits_eine_freundschaft_besteht", Ego.Name, Related.Name));
				return true;
			}

			return false;
		}

		private bool RelationExists()
		{
			if (Ego.IsPartnerOf(Related))
			{
				RelationFailure.SetRelationFailure(Ego, ResourceManager.GetMessage("_0_kann_nicht_partner_sein_von_1_da_diese_beziehung_bereits_definiert_ist", Ego.Name, Related.Name));
				return true;
			}

			return false;
		}

		/// <summary>
		/// Skipped when the rule is off or either birth year is unknown.
		/// </summary>
		private bool AgeDeltaTooBig()
		{
			var rule = _engine.Rule(Rules.MaximumAgeDeltaPartners);
			var delta = PersonEventHelper.YearsBetween(Ego.Birth, Related.Birth);
			if (rule == null || !rule.Enabled || delta == null)
			{
				return false;
			}

			// Only the size of the delta counts: a delta of 25 or -25 passes a limit of 25 and
			// fails a limit of 24.
			if (Math.Abs(delta.Value) > rule.GetIntLimit())
			{
				RelationFailure.SetRelationFailure(Ego, ResourceManager.GetMessage("_0_kann_nicht_partner_sein_von_1_da_der_altersunterschied_2_zu_gross_ist", Ego.Name, Related.Name, Math.Abs(delta.Value)));
				return true;
			}

			return false;
		}

		private bool IsBloodRelative()
		{
			// A non-null relation means the consanguine analyzer found a blood connection; its
			// short text names that relation in the message.
			IRelation relation = RelationAnalyzer.Consanguine.Analyze(Ego as Person, Related as Person);
			if (relation != null)
			{
				RelationFailure.SetRelationFailure(Ego, ResourceManager.GetMessage("_0_kann_nicht_partner_sein_da_1_bereits_als_2_von_3_definiert_wurde_", Ego.Name, Related.Name, relation.Short, Ego.Name));
				return true;
			}

			return false;
		}
	}
}

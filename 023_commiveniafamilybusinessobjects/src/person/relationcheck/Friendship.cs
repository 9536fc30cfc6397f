/*
 * Runs three friendship checks joined with &&, so evaluation stops at the first failure, and only
 * that check records its localized reason on ego through RelationFailure. Whether two persons are
 * already related is decided by the role lookup the caller injects.
 */
namespace com.mivenia.family.businessobjects.person.relationcheck
{
	using System;
	using com.mivenia.family.businessobjects.person.interfaces;
	using com.mivenia.family.businessobjects.person.verwandschaft;
	using framework.common.services.interfaces;

	/// <summary>
	/// A person can be a friend of anyone but itself, an existing friend or a relative.
	/// </summary>
	internal class Friendship : RelationCheck
	{
		/// <summary>
		/// Any non-null role it returns for ego and related counts as an existing relationship.
		/// </summary>
		private readonly Func<IPersonData, IPerson, RoleOfRelationship> _roleOf;

		public Friendship(IPerson ego, IPerson related, IResourceManager resource, Func<IPersonData, IPerson, RoleOfRelationship> roleOf)
			: base(ego, related, resource)
		{
			_roleOf = roleOf;
		}

		internal override bool IsAllowed()
		{
			return !SelfRelation() && !IsFriend() && !IsRelative();
		}

		private bool SelfRelation()
		{
			if (Ego == Related)
			{
				RelationFailure.SetRelationFailure(Ego, ResourceManager.GetMessage("_0_kann_nicht_freund_sein_von_sich_selbst_", Ego.Name));
				return true;
			}

			return false;
		}

		private bool IsFriend()
		{
			if (Ego.IsFriendOf(Related))
			{
				RelationFailure.SetRelationFailure(Ego, ResourceManager.GetMessage("_0_ist_bereits_freund_von_1_", Ego.Name, Related.Name));
				return true;
			}

			return false;
		}

		private bool IsRelative()
		{
			var role = _roleOf(Ego, Related);
			if (role != null)
			{
				// The message names the found role in the related person's gender, for example
				// Mutter for a female parent role.
				RelationFailure.SetRelationFailure(Ego, ResourceManager.GetMessage("_0_kann_nicht_freund_sein_von_1_da_1_bereits_2_ist_", Ego.Name, Related.Name, role.Nominativ(Related.Geschlecht)));
				return true;
			}

			return false;
		}
	}
}

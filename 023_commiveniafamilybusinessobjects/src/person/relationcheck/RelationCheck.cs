namespace com.mivenia.family.businessobjects.person.relationcheck
{
	using com.mivenia.family.businessobjects.person.interfaces;
	using framework.common.services.interfaces;

	/// <summary>
	/// A plausibility check whether ego may take up a relation to related. A failing check records
	/// its reason through RelationFailure on ego.
	/// </summary>
	internal abstract class RelationCheck
	{
		protected RelationCheck(IPerson ego, IPerson related, IResourceManager resourceManager)
		{
			Ego = ego;
			Related = related;
			ResourceManager = resourceManager;
		}

		protected IPerson Ego { get; private set; }

		protected IPerson Related { get; private set; }

		protected IResourceManager ResourceManager { get; private set; }

		internal abstract bool IsAllowed();
	}
}

/*
 * Models an engagement between two partners, reusing the partner handling of PromiseOfPartnership
 * and adding a generated remark.
 */
using com.mivenia.family.businessobjects.person.routing.descriptions;

namespace com.mivenia.family.businessobjects.person.ereignis
{
	public class Engagement : PromiseOfPartnership
	{
		public Engagement(IEventTime startDate, string location, string remark) : base(startDate, location, remark)
		{
		}

		public Engagement(IPersonEvent relatedEvent, string remark) : base(relatedEvent, remark)
		{
		}

		public Engagement()
		{}

		public override EventType EventType { get { return EventType.Engagement; } }

		public override string Bemerkung
		{
			get
			{
				// Without a stored remark both partner names are joined, so both partners must
				// then be set.
				if (!string.IsNullOrEmpty(base.Bemerkung)) return base.Bemerkung;
				return MalePartner.Name + " oo " + FemalePartner.Name;
			}
			set { base.Bemerkung = value; }
		}

		public override IPersonEvent CreateOppositeEvent()
		{
			// The copy receives Bemerkung as read here, so a generated remark becomes the copy's
			// stored remark.
			return new Engagement(this, Bemerkung) { MalePartner = MalePartner, FemalePartner = FemalePartner };
		}
	}
}

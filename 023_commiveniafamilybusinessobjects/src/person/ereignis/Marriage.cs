/*
 * Marriage is a PromiseOfPartnership event that exposes the inherited male and female partner
 * slots as husband and wife, reports the Marriage event type and, when no remark is stored, builds
 * one from both partners' names.
 */
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.serializing;

namespace com.mivenia.family.businessobjects.person.ereignis
{
	public class Marriage : PromiseOfPartnership
	{
		public Marriage( IEventTime startDate, string location, string remark )
			: base( startDate, location, remark )
		{
		}

		public Marriage( IEventTime startDate, string location )
			: this( startDate, location, string.Empty )
		{
		}

		public Marriage( Marriage opposite, string remark )
			: base( opposite, remark )
		{
		}

		public Marriage( )
		{
		}

		/// <summary>
		/// Husband and Wife read and write the same storage as MalePartner and FemalePartner.
		/// </summary>
		public IPerson Husband
		{
			get { return MalePartner; }
			set { MalePartner = value; }
		}

		public IPerson Wife
		{
			get { return FemalePartner; }
			set { FemalePartner = value; }
		}

		public override EventType EventType
		{
			get { return EventType.Marriage; }
		}

		public override string Bemerkung
		{
			get
			{
				if( !string.IsNullOrEmpty( base.Bemerkung ) )
					return base.Bemerkung;
				else
					return Husband.Name + " oo " + Wife.Name;
			}
			set
			{
				base.Bemerkung = value;
			}
		}

		/// <summary>
		/// The stored remark is passed instead of the derived one, so an empty remark stays empty
		/// on the copy and the copy builds its own text; both partner slots are copied unchanged.
		/// </summary>
		public override IPersonEvent CreateOppositeEvent( )
		{
			return new Marriage( this, base.Bemerkung ) { MalePartner = this.MalePartner, FemalePartner = this.FemalePartner };
		}
	}
}

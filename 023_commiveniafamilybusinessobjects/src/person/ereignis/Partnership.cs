/*
 * Partnership is a person event that links two people, held as Person objects, under the
 * Partnership event type. One copy of the event is kept for each side. CreateOppositeEvent builds
 * the mirrored copy with the partners swapped, LookupOppositeEvent finds the matching event on the
 * other person, and the After hooks update the partner links on add, update and remove. Both
 * partners are serialized as references after the base nodes and restored through CreateFor.
 */
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.routing.descriptions;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.serializing;
using System.Collections.Generic;
using System.Linq;

namespace com.mivenia.family.businessobjects.person.ereignis
{
	public class Partnership : PersonEvent
	{
		private Person _partnerA;
		private Person _partnerB;

		public Partnership( IPerson partnerA, IPerson partnerB, IEventTime startDate )
			: this( partnerA, partnerB, startDate, string.Empty, string.Empty )
		{
		}

		public Partnership( IPerson partnerA, IPerson partnerB, IEventTime startDate, string location, string remark )
			: base( startDate, location, remark )
		{
			// The as cast turns any IPerson that is not a Person into null.
			_partnerA = partnerA as Person;
			_partnerB = partnerB as Person;
		}

		public Partnership( IPerson partnerA, IPerson partnerB, Partnership opposite, string remark )
			: base( opposite, remark )
		{
			_partnerA = partnerA as Person;
			_partnerB = partnerB as Person;
		}

		public Partnership( )
		{
		}

		public Person PartnerA
		{
			get { return _partnerA; }
		}

		public Person PartnerB
		{
			get { return _partnerB; }
		}

		public override string Bemerkung
		{
			get
			{
				if( !string.IsNullOrEmpty( base.Bemerkung ) )
					return base.Bemerkung;

				// With no stored remark, the text is built from the ToString output of both
				// partners.
				return string.Format( "Partnerschaft zwischen {0} und {1}", PartnerA, PartnerB );
			}
			set
			{
				base.Bemerkung = value;
			}
		}
		public override EventType EventType
		{
			get { return EventType.Partnership; }
		}

		public override IPerson OtherPerson( IPerson ego, out string role )
		{
			// Only PartnerA is tested, by reference. An ego equal to PartnerA yields PartnerB, and
			// any other ego, including PartnerB or an unrelated person, yields PartnerA.
			Person opposite = ego == PartnerA ? PartnerB : PartnerA;
			role = new PartnerDescription( opposite.Geschlecht == Gender.Male, false ).Describe();

			return opposite;
		}

		public override bool LookupOppositeEvent( IPerson ego, IEventTime date, out IPerson otherPerson, out IPersonEvent otherEvent )
		{
			string role;
			otherPerson = OtherPerson( ego, out role );

			// Matches the first event of the other person that has the same type and a time
			// comparing equal to date, or to this event's own time when date is null.
			otherEvent = (otherPerson != null)
							 ? otherPerson.PersonEvents.FirstOrDefault( pe => pe.EventType == EventType && pe.EventTime.CompareTo( date ?? EventTime ) == 0 )
							 : null;

			return (otherPerson != null && otherEvent != null);
		}

		public override IPersonEvent CreateOppositeEvent( )
		{
			// Swapping the partners makes the copy's PartnerA the other side. The copy shares this
			// event's time, location id and stored remark.
			return new Partnership( PartnerB, PartnerA, this, base.Bemerkung );
		}

		/// <summary>
		/// The link always starts from PartnerA, whatever ego is, and the result is always true.
		/// </summary>
		public override bool AfterAdd( IPerson ego )
		{
			PartnerA.AddPartner( PartnerB, EventTime );
			return true;
		}

		public override bool AfterUpdate( IPerson ego, IEventTime fromDate )
		{
			return ego.UpdatePartnerInfo( PartnerB, EventTime );
		}

		public override bool AfterRemove( IPerson ego )
		{
			return PartnerA.RemovePartner( PartnerB );
		}

		public override IEnumerable<ISerializable> Nodes
		{
			get
			{
				foreach( ISerializable node in base.Nodes )
					yield return node;

				yield return new SerializableReference( "PartnerA", _partnerA );
				yield return new SerializableReference( "PartnerB", _partnerB );
			}
		}

		public override ISerializable CreateFor( string nodeName )
		{
			switch( nodeName )
			{
				case "PartnerA":
					// The first callback puts a fresh Person in the field, and the second stores
					// the resolved reference cast to Person.
					return new SerializableReference( nodeName, t => _partnerA = new Person( ), r => _partnerA = r as Person );
				case "PartnerB":
					return new SerializableReference( nodeName, t => _partnerB = new Person( ), r => _partnerB = r as Person );
				default:
					return base.CreateFor( nodeName );
			}
		}
	}
}

/*
 * Base class for partnership events that link two people, holding the male and female partner and
 * keeping both persons' records in step. The After hooks find the other partner through
 * OtherPerson and ask that person to add, update or remove ego as partner. The partners are
 * written as references after the base serialization nodes and restored through CreateFor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.location;
using com.mivenia.family.businessobjects.person.routing.descriptions;
using com.mivenia.framework.common.serializing;

namespace com.mivenia.family.businessobjects.person.ereignis
{
	public abstract class PromiseOfPartnership : PersonEvent
	{
		private Person _malePartner;
		private Person _femalePartner;

		protected PromiseOfPartnership(IEventTime startDate, string location, string remark) : base(startDate, location, remark)
		{}

		protected PromiseOfPartnership(IPersonEvent relatedEvent, string remark) : base(relatedEvent, remark)
		{}

		protected PromiseOfPartnership()
		{}

		public IPerson MalePartner
		{
			get { return _malePartner; }
			// Only Person instances are kept; any other IPerson implementation is stored as null.
			set { _malePartner = value as Person; }
		}
		public IPerson FemalePartner
		{
			get { return _femalePartner; }
			set { _femalePartner = value as Person; }
		}

		public override IPerson OtherPerson(IPerson ego, out string role)
		{
			// The role flag is whether ego is the female partner. Any ego that is not the male
			// partner gets the male partner back, including a person who is neither partner.
			role = new PartnerDescription(ReferenceEquals(ego, _femalePartner), false).Describe();
			return ReferenceEquals(ego, _malePartner) ? _femalePartner : _malePartner;
		}

		public override bool LookupOppositeEvent(IPerson ego, IEventTime date, out IPerson otherPerson, out IPersonEvent otherEvent)
		{
			string role;
			otherPerson = OtherPerson(ego, out role);
			// The matching event has the same type and a time that compares equal to the given
			// date, or to this event's own time when the date is null.
			otherEvent = otherPerson != null ?
				otherPerson.PersonEvents.FirstOrDefault(pe => pe.EventType == EventType && pe.EventTime.CompareTo(date ?? EventTime) == 0)
				: null;

			return otherPerson != null && otherEvent != null;
		}

		public override bool AfterAdd(IPerson ego)
		{
			string role;
			var operson = OtherPerson(ego, out role);
			if (operson != null) {
				operson.AddPartner(ego, EventTime);
			}
			return true;
		}

		public override bool AfterUpdate(IPerson ego, IEventTime fromDate)
		{
			string role;
			var operson = OtherPerson(ego, out role);
			return operson == null || operson.UpdatePartnerInfo(ego, EventTime);
		}

		public override bool AfterRemove(IPerson ego)
		{
			string role;
			var operson = OtherPerson(ego, out role);
			// Temporary persons count as done without removing the partnership.
			return operson == null || operson.IsTempPerson || operson.RemovePartner(ego);
		}

		public override IEnumerable<ISerializable> Nodes
		{
			get
			{
				foreach (var node in base.Nodes) yield return node;
				yield return new SerializableReference("Male", _malePartner);
				yield return new SerializableReference("Female", _femalePartner);
			}
		}

		public override ISerializable CreateFor(string nodeName)
		{
			switch (nodeName) {
				case "Male":
					return new SerializableReference(nodeName, t => _malePartner = new Person(), r => _malePartner = r as Person);
				case "Female":
					return new SerializableReference(nodeName, t => _femalePartner = new Person(), r => _femalePartner = r as Person);
				default:
					return base.CreateFor(nodeName);
			}
		}
	}
}

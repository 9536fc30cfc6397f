/*
 * Supplies a do-nothing person event for places where an event is absent: every property gives an
 * empty, null or neutral value, setters discard what they receive, and IsNotNull reports false so
 * callers can tell it from a real event. Its time is an EmptyEventTime and its location a
 * NullLocation, so code that reads the date or place of any event gets empty answers instead of a
 * null reference.
 */
using System;
using System.Collections.Generic;
using com.mivenia.family.businessobjects.common;
using com.mivenia.family.businessobjects.enumerations;
using com.mivenia.family.businessobjects.interfaces;
using com.mivenia.family.businessobjects.location;
using com.mivenia.family.businessobjects.person.interfaces;

namespace com.mivenia.family.businessobjects.person.ereignis
{
	public class EmptyPersonEvent :  IPersonEvent, IImageProvider, INullable
	{
		public Func<IPerson> GetPerson { get { return null; } }

		public EventType EventType { get { return EventType.UserDefined; } }
		public string TitleDisplay { get { return string.Empty; } }
		public string TypeDisplay { get { return string.Empty; } }
		public string CustomTypeDisplay { get { return string.Empty; } }
		public string ClassName { get { return string.Empty; } }
		public bool CanBeDeleted { get { return false; } }

		/// <summary>
		/// A new EmptyEventTime is made on each read, and assignments are dropped, so the event
		/// never gains a date.
		/// </summary>
		public IEventTime EventTime { get { return new EmptyEventTime(); } set { } }
		public string EventTimeDisplay { get { return string.Empty; } }
		public string Bemerkung { get { return string.Empty; } }

		public Guid LocationId { get { return Guid.Empty; } set { } }
		public ILocation Location { get { return new NullLocation(); } }
		public string LocationName { get { return string.Empty; } }

		public bool WithClassName { get { return false; } }

		public string TechnicalDate { get { return string.Empty; } }

		public string Describe()
		{
			return string.Empty;
		}

		public IPerson OtherPerson(IPerson ego, out string role)
		{
			role = string.Empty;
			return null;
		}

		public bool LookupOppositeEvent(IPerson ego, IEventTime date, out IPerson otherPerson, out IPersonEvent otherEvent)
		{
			otherPerson = null;
			otherEvent = null;
			return false;
		}


		public IPersonEvent CreateOppositeEvent()
		{
			return null;
		}

		/// <summary>
		/// The After hooks report success without touching the person, so add, update and remove
		/// flows carry on as they would with a real event.
		/// </summary>
		public bool AfterAdd(IPerson ego)
		{
			return true;
		}

		public bool AfterUpdate(IPerson ego, IEventTime fromDate)
		{
			return true;
		}

		public bool AfterRemove(IPerson ego)
		{
			return true;
		}

		public bool IsNotNull { get { return false; } }

		public IEnumerable<string> PhotoPathes { get { return new string[0]; } set { } }

		public IEnumerable<string> PhotoDescriptions { get { return new string[0]; } set { } }

		public bool PhotoExists { get { return false; } }

		public Silhouette Silhouette { get { return Silhouette.NoEvent; } }

		public string ImageTitle { get { return string.Empty; } }

	}
}

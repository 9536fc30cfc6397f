/*
 * Stands for an event time with no date: every accessor yields null or an empty string. The
 * boolean comparisons answer as if this time lay before any other, while CompareTo places it after
 * every dated time.
 */
using System;

namespace com.mivenia.family.businessobjects.person.ereignis
{
	public class EmptyEventTime : IEventTime, IComparable
	{
		public void Copy(out DateTime? timeStamp, out string technicalDate)
		{
			timeStamp = null;
			technicalDate = string.Empty;
		}

		public string TechnicalDate { get { return string.Empty; } }
		public DateTime? TimeStamp { get { return null; } }
		public DateTime? YearMonthDay { get { return null; } }
		public DateTime? YearMonth { get { return null; } }
		public DateTime? Year { get { return null; } }

		public bool HasValue { get { return false; } }

		public string DateDisplay()
		{
			return string.Empty;
		}

		public string GedcomDisplay()
		{
			return string.Empty;
		}

		public bool MorePreciseThan(IEventTime thanTime)
		{
			return false;
		}

		public bool LaterThan(IEventTime thanTime)
		{
			return false;
		}

		/// <summary>
		/// Returns true whatever the argument, even another empty time.
		/// </summary>
		public bool EarlierThan(IEventTime thanTime)
		{
			return true;
		}

		public bool NotLaterThan(IEventTime thanTime)
		{
			return true;
		}

		public bool NotEarlierThan(IEventTime thanTime)
		{
			return false;
		}

		public int? YearsSince()
		{
			return null;
		}

		public int? YearsBetween(IEventTime otherTime)
		{
			return null;
		}

		public int? MinimumDaysBetween(IEventTime otherTime)
		{
			return null;
		}

		/// <summary>
		/// Two empty times compare equal (0). Anything else gives 1, including a dated time or an
		/// object that is not an IEventTime, which matches EventTime.CompareTo also sorting undated
		/// times last.
		/// </summary>
		public int CompareTo(object obj)
		{
			var otherTime = obj as IEventTime;
			if (otherTime != null) {
				if (!otherTime.HasValue) {
					return 0;
				}
			}
			return 1;
		}
	}
}

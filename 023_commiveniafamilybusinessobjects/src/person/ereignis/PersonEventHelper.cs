/*
 * Extension methods that let callers ask date questions about person events without null checks.
 * Each one first requires the event, or both events, to exist and carry a date, and otherwise
 * returns null, false or an empty value; only then does it delegate to the matching IEventTime
 * method. Latest and Earliest scan a sequence with these comparisons, and GetEventTime turns a
 * date control's text into an event time.
 */
using System;
using System.Collections.Generic;
using com.mivenia.family.businessobjects.person;
using com.mivenia.framework.common.ui.date;

namespace com.mivenia.family.businessobjects.person.ereignis
{
	public static class PersonEventHelper
	{
		public static bool HasDate(this IPersonEvent personEvent)
		{
			if (personEvent == null) {
				return false;
			}
			return personEvent.EventTime.HasValue;
		}

		public static IEventTime EventTimeNullable(this IPersonEvent personEvent)
		{
			// Returns an empty event time rather than null, so callers can use the result without
			// a null check.
			if (personEvent == null || !personEvent.HasDate()) return EventTime.Empty;

			return personEvent.EventTime;
		}

		public static string TechnicalDate(this IPersonEvent personEvent)
		{
			if (personEvent == null || !personEvent.HasDate()) return string.Empty;

			return personEvent.EventTime.TechnicalDate;
		}

		public static DateTime? YearMonthDay(this IPersonEvent personEvent)
		{
			if (personEvent == null || !personEvent.HasDate()) return null;

			return personEvent.EventTime.YearMonthDay;
		}

		public static int? YearOfDate(this IPersonEvent personEvent)
		{
			if (personEvent == null || !personEvent.HasDate()) return null;

			var year = personEvent.EventTime.Year;

			return year != null ? year.Value.Year : (int?)null;
		}

		public static int? YearsSince(this IPersonEvent personEvent)
		{
			if (personEvent == null || !personEvent.HasDate()) return null;

			return personEvent.EventTime.YearsSince();
		}

		public static int? YearsBetween(this IPersonEvent leftEvent, IPersonEvent rightEvent)
		{
			// The left event is the receiver of YearsBetween, so passing the later event first
			// gives a positive count.
			if (leftEvent == null || rightEvent == null || !leftEvent.HasDate() || !rightEvent.HasDate()) {
				return null;
			}
			return leftEvent.EventTime.YearsBetween(rightEvent.EventTime);
		}

		public static int? MinimumDaysBetween(this IPersonEvent leftEvent, IPersonEvent rightEvent)
		{
			if (leftEvent == null || rightEvent == null || !leftEvent.HasDate() || !rightEvent.HasDate()) {
				return null;
			}
			return leftEvent.EventTime.MinimumDaysBetween(rightEvent.EventTime);
		}

		public static bool EarlierThan(this IPersonEvent leftEvent, IPersonEvent righEvent)
		{
			if (leftEvent == null || righEvent == null || !leftEvent.HasDate() || !righEvent.HasDate()) {
				return false;
			}
			return leftEvent.EventTime.EarlierThan(righEvent.EventTime);
		}

		public static bool NotLaterThan(this IPersonEvent leftEvent, IPersonEvent righEvent)
		{
			if (leftEvent == null || righEvent == null || !leftEvent.HasDate() || !righEvent.HasDate()) {
				return false;
			}
			return leftEvent.EventTime.NotLaterThan(righEvent.EventTime);
		}

		public static bool NotEarlierThan(this IPersonEvent leftEvent, IPersonEvent righEvent)
		{
			if (leftEvent == null || righEvent == null || !leftEvent.HasDate() || !righEvent.HasDate()) {
				return false;
			}
			return leftEvent.EventTime.NotEarlierThan(righEvent.EventTime);
		}

		public static bool LaterThan(this IPersonEvent leftEvent, IPersonEvent righEvent)
		{
			if (leftEvent == null || righEvent == null || !leftEvent.HasDate() || !righEvent.HasDate()) {
				return false;
			}
			return leftEvent.EventTime.LaterThan(righEvent.EventTime);
		}

		public static IPersonEvent Latest(this IEnumerable<IPersonEvent> of)
		{
			IPersonEvent latest = null;
			foreach (var personEvent in of) {
				// Undated and null entries are skipped. A later entry replaces the current pick
				// unless the pick is strictly later, so on ties, or when the two share no
				// precision level, the last such entry wins.
				if (personEvent.HasDate() && (latest == null || !latest.LaterThan(personEvent))) {
					latest = personEvent;
				}
			}
			return latest;
		}

		public static IPersonEvent Earliest(this IEnumerable<IPersonEvent> of)
		{
			IPersonEvent earliest = null;
			foreach (var personEvent in of) {
				// Mirrors Latest: the current pick stays only while it is strictly earlier than
				// the candidate.
				if (personEvent.HasDate() && (earliest == null || !earliest.EarlierThan(personEvent))) {
					earliest = personEvent;
				}
			}
			return earliest;
		}

		/// <summary>
		/// A null control gives an empty time; otherwise the control's Description text is read as
		/// a technical date.
		/// </summary>
		public static IEventTime GetEventTime(this DateControl dateControl)
		{
			if (dateControl == null) return EventTime.Empty;
			return new EventTime(dateControl.Description);
		}
	}
}

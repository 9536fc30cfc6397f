/*
 * Holds an event date either as an exact DateTime or as a technical date string, and derives year,
 * month and day at whatever precision is known. The accessors go through GetYearMonthDay, which
 * prefers the timestamp and otherwise parses the string with DateInformation. Comparisons first
 * pick, via MostPreciseDates, the finest level both times share, so dates of unequal precision are
 * compared only as far as both go. CompareTo builds on these: undated times sort last, then times
 * are ordered by date, then by precision.
 */
using System;
using System.Globalization;
using com.mivenia.framework.common;

namespace com.mivenia.family.businessobjects.person.ereignis
{
	public class EventTime : IEventTime, IComparable
	{
		/// <summary>
		/// Only one of the two fields carries the date: each constructor sets the other to null or
		/// empty.
		/// </summary>
		private readonly DateTime? _timeStamp;
		private readonly string _technicalDate;

		public EventTime(DateTime? timeStamp)
		{
			_timeStamp = timeStamp;
			_technicalDate = string.Empty;
		}

		public EventTime(string technicalDate)
		{
			_timeStamp = null;
			_technicalDate = technicalDate;
		}

		public static IEventTime Now { get { return new EventTime(DateTime.Now); } }
		public static IEventTime Empty { get { return new EmptyEventTime(); } }

		public void Copy(out DateTime? timeStamp, out string technicalDate)
		{
			timeStamp = _timeStamp;
			technicalDate = _technicalDate;
		}

		public string TechnicalDate
		{
			get
			{
				// A timestamp wins over the stored string, so a time built from a DateTime still
				// yields a technical date.
				var dateInfo = _timeStamp.HasValue ? new DateInformation(_timeStamp.Value) : new DateInformation(_technicalDate);
				return dateInfo.AsInformation;
			}
		}

		public DateTime? TimeStamp { get { return _timeStamp; } }

		public DateTime? YearMonthDay
		{
			get {
				int? year, month, day;
				GetYearMonthDay(out year, out month, out day);
				return (year.HasValue && month.HasValue && day.HasValue) ? (DateTime?)(new DateTime(year.Value, month.Value, day.Value)) : null;
			}
		}

		public DateTime? YearMonth
		{
			get {
				int? year, month, day;
				GetYearMonthDay(out year, out month, out day);
				return (year.HasValue && month.HasValue) ? (DateTime?)(new DateTime(year.Value, month.Value, 1)) : null;
			}
		}

		public DateTime? Year
		{
			get {
				int? year, month, day;
				GetYearMonthDay(out year, out month, out day);
				return year.HasValue ? (DateTime?)(new DateTime(year.Value, 1, 1)) : null;
			}
		}

		public bool HasValue { get { return _timeStamp.HasValue || !string.IsNullOrEmpty(_technicalDate); } }

		public int? YearsSince()
		{
			int? year, month, day;
			GetYearMonthDay(out year, out month, out day);
			if (year == null) {
				return null;
			}

			var now = DateTime.Now;
			var yearsSince = now.Year - year.Value;
			if (month == null) {
				return yearsSince;
			}
			// One year is taken off when this year's anniversary has not come yet, and with no
			// known day only the month decides. Example: born 15 March 1950, today 10 March 2024
			// gives 74, then 73 because the 10th is before the 15th.
			if ((now.Month < month.Value) || (day != null && now.Month == month.Value && now.Day < day.Value)) {
				yearsSince -= 1;
			}
			return yearsSince;
		}

		public int? YearsBetween(IEventTime otherTime)
		{
			int? year, month, day;
			GetYearMonthDay(out year, out month, out day);

			if (year == null) {
				return null;
			}
			if (otherTime.Year == null) {
				return null;
			}
			// The result is this year minus the other, lowered by one when this month and day fall
			// before the other's. Example: 10 May 2000 against 1 June 1970 gives 30, then 29 since
			// May comes before June. The adjustment only goes as precise as both sides allow.
			var yearsBetween = year.Value - otherTime.Year.Value.Year;
			if (month != null) {
				if (otherTime.YearMonth != null) {
					if (month < otherTime.YearMonth.Value.Month) {
						yearsBetween -= 1;
					}
					else if (day != null && otherTime.YearMonthDay != null && month == otherTime.YearMonth.Value.Month && day < otherTime.YearMonthDay.Value.Day) {
						yearsBetween -= 1;
					}
				}
			}
			return yearsBetween;
		}

		public int? MinimumDaysBetween(IEventTime otherTime)
		{
			int? year, month, day;
			GetYearMonthDay(out year, out month, out day);

			if (year == null) {
				return null;
			}
			if (otherTime.Year == null) {
				return null;
			}
			// This date is rounded to its earliest possible day and the other to its latest
			// (December, and day 28 for February or 30 otherwise), so the result is the smallest
			// gap both allow. Example: year 1950 against year 1920 compares 1 January 1950 with 30
			// December 1920.
			var thisMonth = month ?? 1;
			var thisDay = day ?? 1;
			var thisDate = new DateTime(year.Value, thisMonth, thisDay);

			var otherMonth = otherTime.YearMonth != null ? otherTime.YearMonth.Value.Month : 12;
			var otherDay = otherTime.YearMonthDay != null ? otherTime.YearMonthDay.Value.Day : otherMonth == 2 ? 28 : 30;
			var otherDate = new DateTime(otherTime.Year.Value.Year, otherMonth, otherDay);
			var distance = thisDate - otherDate;
			return distance.Days;
		}

		public string DateDisplay()
		{
			var ymd = YearMonthDay;
			if (ymd.HasValue) {
				// Falls back from full date to month and year, then to year alone; the month name
				// follows the current culture.
				return string.Format("{0:dd.MM.yyyy}", ymd.Value);
			}
			var ym = YearMonth;
			if (ym.HasValue) {
				return string.Format("{0:MMMM yyyy}", ym.Value);
			}
			var y = Year;
			if (y.HasValue) {
				return string.Format("{0:yyyy}", y.Value);
			}

			return string.Empty;
		}

		public string GedcomDisplay()
		{
			var ymd = YearMonthDay;
			if (ymd.HasValue) {
				// Uses English month abbreviations in upper case whatever the current culture, for
				// example 5 MAR 1950.
				return ymd.Value.ToString("d MMM yyyy", new CultureInfo("en-US")).ToUpper();
			}
			var ym = YearMonth;
			if (ym.HasValue) {
				return ym.Value.ToString("MMM yyyy", new CultureInfo("en-US")).ToUpper();
			}
			var y = Year;
			if (y.HasValue) {
				return y.Value.ToString("yyyy", new CultureInfo("en-US")).ToUpper();
			}
			return string.Empty;
		}

		/// <summary>
		/// True at the first level, from timestamp through day, month and year, where this time is
		/// known and the other is not.
		/// </summary>
		public bool MorePreciseThan(IEventTime thanTime)
		{
			if (_timeStamp.HasValue) {
				if (thanTime.TimeStamp == null) {
					return true;
				}
			}
			if (YearMonthDay.HasValue) {
				if (thanTime.YearMonthDay == null) {
					return true;
				}
			}
			if (YearMonth.HasValue) {
				if (thanTime.YearMonth == null) {
					return true;
				}
			}
			if (Year.HasValue) {
				if (thanTime.Year == null) {
					return true;
				}
			}
			return false;
		}

		public bool LaterThan(IEventTime thanTime)
		{
			DateTime? thisDate, otherDate;
			MostPreciseDates(thanTime, out thisDate, out otherDate);
			// Both dates are null when the two times share no precision level, so all four
			// comparisons then return false.
			return thisDate.HasValue && otherDate.HasValue && thisDate.Value > otherDate.Value;
		}

		public bool EarlierThan(IEventTime thanTime)
		{
			DateTime? thisDate, otherDate;
			MostPreciseDates(thanTime, out thisDate, out otherDate);
			return thisDate.HasValue && otherDate.HasValue && thisDate.Value < otherDate.Value;
		}

		public bool NotLaterThan(IEventTime thanTime)
		{
			DateTime? thisDate, otherDate;
			MostPreciseDates(thanTime, out thisDate, out otherDate);
			return thisDate.HasValue && otherDate.HasValue && thisDate.Value <= otherDate.Value;
		}

		public bool NotEarlierThan(IEventTime thanTime)
		{
			DateTime? thisDate, otherDate;
			MostPreciseDates(thanTime, out thisDate, out otherDate);
			return thisDate.HasValue && otherDate.HasValue && thisDate.Value >= otherDate.Value;
		}

		/// <summary>
		/// Example: 15 March 1950 against the year 1950 alone compares 1 January 1950 with itself,
		/// so LaterThan and EarlierThan are false while NotLaterThan and NotEarlierThan are true.
		/// </summary>
		private void MostPreciseDates(IEventTime other, out DateTime? thisDate, out DateTime? otherDate)
		{
			if (_timeStamp.HasValue) {
				if (other.TimeStamp != null)
				{
					thisDate = _timeStamp;
					otherDate = other.TimeStamp;
					return;
				}
			}
			if (YearMonthDay.HasValue) {
				if (other.YearMonthDay != null) {
					thisDate = YearMonthDay;
					otherDate = other.YearMonthDay;
					return;
				}
			}
			if (YearMonth.HasValue) {
				if (other.YearMonth != null) {
					thisDate = YearMonth;
					otherDate = other.YearMonth;
					return;
				}
			}
			if (Year.HasValue) {
				if (other.Year != null) {
					thisDate = Year;
					otherDate = other.Year;
					return;
				}
			}
			thisDate = null;
			otherDate = null;
		}

		private void GetYearMonthDay(out int? year, out int? month, out int? day)
		{
			year = null;
			month = null;
			day = null;

			if (_timeStamp.HasValue) {
				year = _timeStamp.Value.Year;
				month = _timeStamp.Value.Month;
				day = _timeStamp.Value.Day;
			}
			else {
				if (!string.IsNullOrEmpty(_technicalDate)) {
					var technicalDate = new DateInformation(_technicalDate);
					year = technicalDate.Year;
					month = technicalDate.Month;
					day = technicalDate.Day;
				}
			}
		}

		public int CompareTo(object obj)
		{
			var otherTime = obj as IEventTime;
			if (otherTime == null) {
				return 1;
			}
			// Undated times sort after dated ones and equal to each other.
			if (!HasValue && !otherTime.HasValue) {
				return 0;
			}
			if (!HasValue) {
				return 1;
			}
			if (!otherTime.HasValue) {
				return -1;
			}

			if (LaterThan(otherTime)) {
				return 1;
			}
			if (otherTime.LaterThan(this)) {
				return -1;
			}
			// Times on the same date at the shared level are ordered by precision, with the more
			// precise one sorting after.
			if (MorePreciseThan(otherTime)) {
				return 1;
			}
			if (otherTime.MorePreciseThan(this)) {
				return -1;
			}
			return 0;
		}
	}
}

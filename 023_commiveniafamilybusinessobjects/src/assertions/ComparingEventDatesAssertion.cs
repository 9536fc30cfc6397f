/*
 * Checks the date order of a person's events. A subclass supplies a selector for the asserted
 * events, a selector for one compared event, and a comparison that returns true when an asserted
 * event breaks the order. HasToAssert scans the asserted events, skips pairs that cannot be
 * compared or are tolerated, and keeps the most extreme violator in a field that MessageFormat
 * then describes. NotEarlierThanAssertion treats an asserted event before the compared one as the
 * violation.
 */
using System;
using System.Collections.Generic;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.assertions
{
    /// <summary>
    /// Verifies the order of the dates of the asserted events relative to the date of a compared event.
    /// </summary>
    public abstract class ComparingEventDatesAssertion<T> : Assertion<T> where T : class
    {
        private readonly Func<T, IEnumerable<IPersonEvent>> _getAssertedEvents;
        private readonly Func<T, IPersonEvent> _getComparedEvent;
        /// <summary>
        /// Set by HasToAssert and read by the MessageFormat that follows in the same Assert call;
        /// it is null when no event violated.
        /// </summary>
        private IPersonEvent _violatingEvent ;

        protected abstract bool CompareEvents(IPersonEvent assertedEvent, IPersonEvent comparedEvent);
        protected abstract bool HasCounterObject { get; }
        protected abstract T CounterObject(T thisObject);

        protected ComparingEventDatesAssertion(string name, string assertionDescr, string violationDescr, Severity severity,
          Func<T, IEnumerable<IPersonEvent>> getAssertedEvents, Func<T, IPersonEvent> getComparedEvent)
            : base(name, assertionDescr, violationDescr)
        {
            _getAssertedEvents = getAssertedEvents;
            _getComparedEvent = getComparedEvent;
            Severity = severity;
            Enabled = true;
        }

        protected override bool HasToAssert(T objectToAssert)
        {
            bool violation = false;
            _violatingEvent = null;
            foreach (var assertedEvent in _getAssertedEvents(objectToAssert))
            {
                // The compared event is fetched again for each asserted event, and not at all when
                // there are no asserted events.
                var comparedEvent = _getComparedEvent(objectToAssert);
                if (!PersonEvent.CanCompare(assertedEvent, comparedEvent))
                    continue;
                if (!CompareEvents(assertedEvent, comparedEvent))
                    continue;
                if (Tolerate(objectToAssert, assertedEvent, comparedEvent))
                    continue;
                violation = true;
                // Keeps the most extreme violator by reusing CompareEvents. For not-earlier-than
                // with a birth in 1900 and child births in 1895 then 1890, 1895 is stored first
                // and then replaced by 1890 because it is earlier.
                if (_violatingEvent == null || CompareEvents(assertedEvent, _violatingEvent))
                    _violatingEvent = assertedEvent;
            }
            return violation;
        }

        protected override string MessageFormat(string violationDescr, T objectToAssert)
        {
            var violatorDescription = _violatingEvent == null ? string.Empty : _violatingEvent.Describe();
            if (HasCounterObject)
            {
                var counter = CounterObject(objectToAssert);
                var counterDescription = counter == null ? string.Empty : counter.ToString();
                // With a counter object the placeholders are {0} the asserted object, {1} the
                // counter's text and {2} the violating event. Without a counter object, {1} is the
                // violating event.
                return string.Format(violationDescr, objectToAssert, counterDescription, violatorDescription);
            }
            return string.Format(violationDescr, objectToAssert, violatorDescription);
        }

        protected virtual bool Tolerate(T objectToAssert, IPersonEvent birthOfChild, IPersonEvent death)
        {
            return false;
        }
    }

    public abstract class NotEarlierThanAssertion<T> : ComparingEventDatesAssertion<T> where T : class
    {
        protected NotEarlierThanAssertion(string name, string assertionDescr, string violationDescr, Severity severity,
          Func<T, IEnumerable<IPersonEvent>> getAssertedEvents, Func<T, IPersonEvent> getComparedEvent)
          : base(name, assertionDescr, violationDescr, severity, getAssertedEvents, getComparedEvent)
        {
        }

        protected override bool CompareEvents(IPersonEvent assertedEvent, IPersonEvent comparedEvent)
        {
            return assertedEvent.EarlierThan(comparedEvent);
        }
    }
}

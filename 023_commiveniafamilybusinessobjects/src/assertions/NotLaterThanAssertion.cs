/*
 * Completes the date-order check for rules where an asserted event must not fall after the
 * compared event. An asserted event later than the compared one is a violation, and among several
 * violators the latest is reported. For example, a death in 1950 and a child's birth in 1960 give
 * a violation.
 */
using System;
using System.Collections.Generic;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.assertions
{
    public abstract class NotLaterThanAssertion<T> : ComparingEventDatesAssertion<T> where T : class
    {
        protected NotLaterThanAssertion(string name, string assertionDescr, string violationDescr, Severity severity,
          Func<T, IEnumerable<IPersonEvent>> getAssertedEvents, Func<T, IPersonEvent> getComparedEvent)
          : base(name, assertionDescr, violationDescr, severity, getAssertedEvents, getComparedEvent)
        {
        }

        protected override bool CompareEvents(IPersonEvent assertedEvent, IPersonEvent comparedEvent)
        {
            return assertedEvent.LaterThan(comparedEvent);
        }
    }
}

/*
 * Runs one check-and-report cycle for a validity rule on an object. Assert first filters on
 * enabled state and severity, then asks the subclass whether the object violates the rule. It
 * builds the message, drops it when the current AssertionContext has already seen the same text,
 * and logs it as a warning or an error. HasToAssert always runs before MessageFormat in a call, so
 * subclasses can keep details of the violation they found in fields for the message.
 */
using System;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.services.interfaces;
using com.mivenia.framework.common.validation;
using com.mivenia.framework.common;

namespace com.mivenia.family.businessobjects.assertions
{
    /// <summary>
    /// Base of a formal assertion on the validity of a person - this can be either an error or a warning.
    /// </summary>
    public abstract class Assertion<T> : IAssertion<T> where T : class
    {
        #region logging

        /// <summary>
        /// Static fields of a generic class exist once per closed type, so each T gets its own
        /// logger named after T.
        /// </summary>
        public static ILogAdapter Logger = new LogAdapter(LogManager.GetLogger(typeof(T)));
        protected static readonly IResourceManager ResourceManager = Application.Instanz.GetRootService<IResourceManager>();

        #endregion
        
        private readonly String _name;
        private readonly String _assertionDescr;
        private readonly String _violationDescr;
        protected Severity Severity { get; set; }
        protected bool Enabled { get; set; }

        protected Assertion(String name, String assertionDescr, String violationDescr)
        {
            _name = name;
            _assertionDescr = assertionDescr;
            _violationDescr = violationDescr;
        }

        public string Name
        {
            get
            {
                return _name;
            }
        }
        public string Description
        {
            get
            {
                // The assertion description may contain {0}, which is filled with the current
                // severity.
                return string.Format(_assertionDescr, Severity);
            }
        }
        public void Assert(T objectToAssert)
        {
            // Only enabled assertions with severity Error or Warning are checked; any other severity
            // skips the check entirely.
            if (!Enabled || (Severity != Severity.Error && Severity != Severity.Warning))
                return;
            if (!HasToAssert(objectToAssert))
                return;
            // The formatted message is also the key for duplicate suppression, so two violations
            // with identical text are reported once per open context.
            string violationMsg = MessageFormat(_violationDescr, objectToAssert);
            if (AssertionContext<T>.Suppressed(violationMsg))
                return;
            switch (Severity)
            {
                case Severity.Warning:
                    Logger.WarnFormat(violationMsg);
                    break;
                case Severity.Error:
                    Logger.ErrorFormat(violationMsg);
                    break;
            }
        }
        protected abstract bool HasToAssert(T objectToAssert);

        protected abstract string MessageFormat(string violationDescr, T objectToAssert);
    }
}

/*
 * Suppresses repeated violation messages per object type T while a context is open. Define
 * installs a fresh static context, and Suppressed records each message and returns true for any
 * repeat. Disposing clears the context, so messages are reported again.
 */
using System;
using System.Collections.Generic;

namespace com.mivenia.family.businessobjects.assertions
{
    public class AssertionContext<T> : IDisposable where T : class
    {
        private static AssertionContext<T> _instance ;
        private readonly HashSet<string> _storedDescriptions = new HashSet<string>();

        public static IDisposable Define()
        {
            _instance = new AssertionContext<T>();
            return _instance;
        }

        public static bool Suppressed(string assertionDescription)
        {
            if (_instance == null)
                return false;
            if (_instance._storedDescriptions.Contains(assertionDescription))
                return true;
            _instance._storedDescriptions.Add(assertionDescription);
            return false;
        }

        #region Implementation of IDisposable

        public void Dispose()
        {
            // Clears the current context for T, whichever Define call created it.
            _instance = null;
        }

        #endregion
    }
}

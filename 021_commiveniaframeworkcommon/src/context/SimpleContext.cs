using System;
using System.Collections.Generic;

namespace com.mivenia.framework.common.context
{
    /// <summary>
    /// SimpleContext for messing around faster without redundance :-)
    /// </summary>
    public class SimpleContext : IDisposable
    {
        /// <summary>
        /// Global name-to-count map shared process-wide and not per object; not thread-safe and
        /// never shrunk.
        /// </summary>
        private static readonly IDictionary<string, int> All = new Dictionary<string, int>();

        private readonly string _contextName;

        /// <summary>
        /// Static factory method for the SimpleContext. 
        /// Once the SimpleContext is no longer needed it has to be disposed properly, so it is recommended to use the Using-Pattern.
        /// See description of the class:
        /// NamedContext is a pattern for states, that can only be set / unset. 
        /// One object can have several NamedContexts at the same time.
        /// Example: There is a nested method and you like to know, whether it currently runs inside a Tag. 
        /// By setting using (item.DefineContext("Taginfo")) { } at the point when the Tag is used, the isInContext would yield to true. 
        /// </summary>
        /// <param name="nameOfContext">Name of the Context</param>
        /// <returns>A SimpleContext object to instantiate / cast in the using-pattern</returns>
        public static SimpleContext Define(string nameOfContext)
        {
            return new SimpleContext(nameOfContext);
        }

        /// <summary>
        /// Determines whether, if or if not the SimpleContext is still in scope.
        /// </summary>
        /// <param name="name">Name of the SimpleContext in scope</param>
        /// <returns>True if the SimpleContext is still in scope / false if the SimpleContext is no longer in scope</returns>
        public static bool InContextOf(string name)
        {
            // A name that was never defined, or that has been fully disposed, counts as out of
            // context.
            return (All.ContainsKey(name) && All[name] > 0);
        }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="name">Name of the Context</param>
        private SimpleContext(string name)
        {
            _contextName = name;
            if (!All.ContainsKey(name))
            {
                All[name] = 1;
            }
            else
            {
                // Nested definitions of the same name increment the count, so the context remains
                // active until every one is disposed.
                All[name]++;
            }
        }

        /// <summary>
        /// Decrements the Context Map
        /// </summary>
        public void Dispose()
        {
            // Each instance must be disposed exactly once, or the count drifts.
            All[_contextName]--;
        }
    }
}

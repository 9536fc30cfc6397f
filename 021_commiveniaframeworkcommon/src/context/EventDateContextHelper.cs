using System;

namespace com.mivenia.framework.common.context
{
    /// <summary>
    /// Provides a context sensitive EventDate, that can be used by the elements (OPMEvent) to determine the correct date for the technical date during import / import
    /// as those dates are not stored in the case file (Currently)
    /// </summary>
    public static class EventDateContextHelper
    {
        /// <summary>
        /// Determines, if or if not the EventDate is still in scope. If the EventDate is in scope, this method returns true and sets the outValue = the EventDate that is still in scope.
        /// If the EventDate is no longer in scope then this method returns false. 
        /// This method can be called with DateBase objects as keys. 
        /// </summary>
        /// <param name="item">Object that may have a valid EventDate in context</param>
        /// <param name="name">A key to lookup the EventDate. In the current implementation, the EventDate for importing and exporting are differenciated by the key (e.g. context_import_port or context_export_port)</param>
        /// <param name="val">EventDate that may be still valid.</param>
        /// <returns>True if the EventDate is still valid / false if the EventDate is no longer valid</returns>
        public static bool InContextOf(this object item, string name, out EventDate val)
        {
            // Returns the innermost value defined for this item and name, or null when none is
            // active.
            return ValuedContext<EventDate>.Exists(item, name, out val);
        }

        /// <summary>
        /// Uses the using pattern to define a context-sensiteve variable. 
        /// </summary>
        /// <param name="item">Object (e.g. DateBase) to obtain the current EventDate</param>
        /// <param name="name">A key to associate a kind of EventDate (e.g. EventDateédate for import/export)</param>
        /// <param name="val">The EventDate of an element (OPMEvent) of the current scope (e.g. the OPMEvent related to the import/export port)</param>
        public static IDisposable DefineContext(this object item, string name, EventDate val)
        {
            // Dispose the result to pop the value; the key is compared with the item's own
            // equality, so equal objects share a context.
            return ValuedContext<EventDate>.Create(item, name, val);
        }
    }
}

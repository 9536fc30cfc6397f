using System;

namespace com.mivenia.framework.common.context
{
    /// <summary>
    /// Provides a context sensitive information about any problems that are related to a field (attribute or relation id) in intra model, port model and operation model during opening of a case file 
    /// or validating a case file
    /// </summary>
    public static class RelationCheckProblemContextHelper
    {
        /// <summary>
        /// Determines, if or if not the RelationCheckProblems is still in scope. If the RelationCheckProblems is still in scope, this method returns true and sets the outValue = the RelationCheckProblem 
        /// that is still in scope.
        /// If the RelationCheckProblem is no longer in scope then this method returns false. 
        /// </summary>
        /// <param name="item">Object that may have a valid RelationCheckProblem in context</param>
        /// <param name="name">A name does not exists so far as there is only ONE RelationCheckProblem in context</param>
        /// <param name="val">RelationCheckProblem that may be still valid.</param>
        /// <returns>True if the RelationCheckProblem is still valid / false if the RelationCheckProblem is no longer valid</returns>
        public static bool InContextOf(this object item, string name, out RelationCheckProblem val)
        {
            // The name still separates entries; different names give independent stacks for the
            // same item.
            return ValuedContext<RelationCheckProblem>.Exists(item, name, out val);
        }

        /// <summary>
        /// Uses the using pattern to define a context-sensiteve variable. 
        /// </summary>
        /// <param name="item">Object (e.g. DateBase) to obtain the current RelationCheckProblem</param>
        /// <param name="name">A name associate a kind of validity check (name) against an attribute or relation</param>
        /// <param name="val">The RelationCheckProblem of an element (OPMEvent) </param>
        /// <returns>IDisposable</returns>
        public static IDisposable DefineContext(this object item, string name, RelationCheckProblem val)
        {
            // Values stack per item and name; disposing pops back to the previous problem object.
            return ValuedContext<RelationCheckProblem>.Create(item, name, val);
        }
    }
}

namespace com.mivenia.framework.common.context
{
    /// <summary>
    /// Describes a problem found while checking a relation
    /// </summary>
    public class RelationCheckProblem
    {
        /// <summary>
        /// Text of the problem
        /// </summary>
        public string Message { get; set; }
    }
}

namespace com.mivenia.framework.common.context
{
    /// <summary>
    /// Used to store the technical date of an OPMEvent
    /// </summary>
    public class EventDate
    {
        /// <summary>
        /// The Technicaldate of an newly created event (element)
        /// </summary>
        public string TechnicalDate { get; set; }
    }
}

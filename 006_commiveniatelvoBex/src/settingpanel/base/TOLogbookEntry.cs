using System;

namespace com.mivenia.telvoBex.settingpanel.@base
{
    /// <summary>
    /// Type Object holding a single logbook entry.
    /// </summary>
    public class TOLogbookEntry
    {
        /// <summary>
        /// Gets or sets the event.
        /// </summary>
        /// <value>The event.</value>
        public String Event { get; set; }

        /// <summary>
        /// Gets or sets the object id.
        /// </summary>
        /// <value>The object id.</value>
        public String OID { get; set; }

        /// <summary>
        /// Gets or sets the object type.
        /// </summary>
        /// <value>The object type.</value>
        public String OType { get; set; }

        /// <summary>
        /// Gets or sets the user id.
        /// </summary>
        /// <value>The user id.</value>
        public String UserID { get; set; }

        /// <summary>
        /// Gets or sets the web user id.
        /// </summary>
        /// <value>The web user id.</value>
        public String WebUserID { get; set; }

        /// <summary>
        /// Gets or sets the date.
        /// </summary>
        /// <value>The date.</value>
        public String Date { get; set; }

        /// <summary>
        /// Gets or sets the old value.
        /// </summary>
        /// <value>The old value.</value>
        public String Oldvalue { get; set; }

        /// <summary>
        /// Gets or sets the new value.
        /// </summary>
        /// <value>The new value.</value>
        public String NewValue { get; set; }
    }
}

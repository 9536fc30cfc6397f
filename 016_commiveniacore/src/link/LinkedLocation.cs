using System;

namespace com.mivenia.core.link
{
    /// <summary>
    /// informationen zu einem Place
    /// </summary>
    public class LinkedLocation : LinkedItem
    {
        /// <summary>
        /// constructs a new Location with the specified text
        /// </summary>
        /// <param name="text">text the text of the new Location</param>
        public LinkedLocation(string text)
            : base(text)
        {
        }

        public override string ToString()
        {
            // Display text is the label on one line and the place text on the next.
            return "Ort" + Environment.NewLine + Text;
        }
    }
}

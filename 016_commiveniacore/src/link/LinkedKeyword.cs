/*
 * Linked item for a keyword; ToString prints the label "Schlagwort", then its text on the next
 * line.
 */
namespace com.mivenia.core.link
{
    public class LinkedKeyword : LinkedItem
    {
        public LinkedKeyword(string text) : base(text) { }

        public override string ToString()
        {
            return "Schlagwort" + System.Environment.NewLine + Text;
        }
    }
}

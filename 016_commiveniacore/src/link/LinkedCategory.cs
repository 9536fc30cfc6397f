/*
 * Linked item for a category; ToString prints the label "Kategorie", then its text on the next
 * line.
 */
namespace com.mivenia.core.link
{
    public class LinkedCategory : LinkedItem
    {
        public LinkedCategory(string text) : base(text) { }

        public override string ToString()
        {
            return "Kategorie" + System.Environment.NewLine + Text;
        }
    }
}

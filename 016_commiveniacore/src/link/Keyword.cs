/*
 * Keyword kind of linked item: ToString puts the heading "Schlagwort" on one line and the item
 * text on the next.
 */
namespace com.mivenia.core.link
{
    /// <summary>
    /// A <see cref="LinkedItem"/> keyword.
    /// </summary>
    public class Keyword : LinkedItem
    {
        public Keyword(string text) : base(text)
        {
        }

        public override string ToString()
        {
            return "Schlagwort" + System.Environment.NewLine + Text;
        }
    }
}

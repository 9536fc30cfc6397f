/*
 * Category kind of linked item: ToString puts the heading "Kategorie" on one line and the item
 * text on the next.
 */
namespace com.mivenia.core.link
{
    /// <summary>
    /// A <see cref="LinkedItem"/> category.
    /// </summary>
    public class Category : LinkedItem
    {
        public Category(string text) : base(text)
        {
        }

        public override string ToString()
        {
            return "Kategorie" + System.Environment.NewLine + Text;
        }
    }
}

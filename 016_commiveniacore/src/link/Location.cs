/*
 * Location kind of linked item: ToString puts the heading "Ort" on one line and the item text on
 * the next.
 */
namespace com.mivenia.core.link
{
    /// <summary>
    /// A <see cref="LinkedItem"/> location.
    /// </summary>
    public class Location : LinkedItem
    {
        public Location(string text) : base(text)
        {
        }

        public override string ToString()
        {
            return "Ort" + System.Environment.NewLine + Text;
        }
    }
}

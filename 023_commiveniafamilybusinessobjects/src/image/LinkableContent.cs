/*
 * Immutable text item that is either plain text or a link, built only through the two factory
 * methods. Plain leaves LinkText empty. Link stores the title in LinkText and the value in
 * PlainText.
 */
using com.mivenia.family.businessobjects.location;

namespace com.mivenia.family.businessobjects.image
{
    public class LinkableContent
    {
        public static LinkableContent Plain(string text)
        {
            return new LinkableContent {IsPlain = true, PlainText = text, LinkText = string.Empty};
        }

        public static LinkableContent Link(string title, string value)
        {
            return new LinkableContent {IsPlain = false, PlainText = value, LinkText = title};
        }

        public string LinkText { get; private set; }
        public string PlainText { get; private set; }
        public bool IsPlain { get; private set; }
    }
}

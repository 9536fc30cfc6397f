/*
 * Holds a piece of display text that is either plain or a link.
 */
namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.image
{
    public class LinkableContent
    {
        public static LinkableContent Plain(string text)
        {
            return new LinkableContent
            {
                IsPlain = true,
                PlainText = text,
                LinkText = string.Empty
            };
        }

        /// <summary>
        /// For a link, PlainText carries the value and LinkText the visible title; Plain leaves
        /// LinkText empty rather than null.
        /// </summary>
        public static LinkableContent Link(string title, string value)
        {
            return new LinkableContent
            {
                IsPlain = false,
                PlainText = value,
                LinkText = title
            };
        }

        public string LinkText { get; private set; }
        public string PlainText { get; private set; }
        public bool IsPlain { get; private set; }
    }
}

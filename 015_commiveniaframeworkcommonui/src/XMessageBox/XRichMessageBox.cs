using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace com.mivenia.framework.common.ui.XMessageBox
{
    /// <summary>
    /// Text box of the message box. InsertLink writes a link at the caret, blue and underlined; a
    /// click on it raises LinkClicked with the link text. Only inserted links are links.
    /// </summary>
    public class XRichMessageBox : RichTextBox
    {
        /// <summary>
        /// Start index and text of each inserted link; cleared when the text is emptied.
        /// </summary>
        private readonly List<KeyValuePair<int, string>> _links = new List<KeyValuePair<int, string>>();

        public XRichMessageBox()
        {
            DetectUrls = false;
        }

        public void InsertLink(string link)
        {
            _links.Add(new KeyValuePair<int, string>(SelectionStart, link));
            SelectedText = link;
        }

        /// <summary>
        /// Inserted text is plain, links excepted, also right after a link.
        /// </summary>
        public new string SelectedText
        {
            get { return base.SelectedText; }
            set
            {
                var start = SelectionStart;
                base.SelectedText = value;
                Format(start, value.Length, ForeColor, Font);
                FormatLinks();
                Select(start + value.Length, 0);
            }
        }

        /// <summary>
        /// A new font is set on the whole text, so the links get their look again.
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            FormatLinks();
        }

        /// <summary>
        /// Mono sets the text formats anew when the window is created.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            FormatLinks();
        }

        private void FormatLinks()
        {
            foreach (var link in _links)
            {
                Format(link.Key, link.Value.Length, Color.Blue, new Font(Font, FontStyle.Underline));
            }
        }

        private void Format(int start, int length, Color color, Font font)
        {
            Select(start, length);
            SelectionColor = color;
            SelectionFont = font;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (TextLength == 0)
            {
                _links.Clear();
            }
            base.OnTextChanged(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            var link = LinkAt(e.Location);
            if (link != null)
            {
                OnLinkClicked(new LinkClickedEventArgs(link));
            }
            base.OnMouseClick(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            Cursor = LinkAt(e.Location) != null ? Cursors.Hand : DefaultCursor;
            base.OnMouseMove(e);
        }

        private string LinkAt(Point location)
        {
            var index = GetCharIndexFromPosition(location);
            foreach (var link in _links)
            {
                if (index >= link.Key && index < link.Key + link.Value.Length)
                {
                    return link.Value;
                }
            }
            return null;
        }
    }
}

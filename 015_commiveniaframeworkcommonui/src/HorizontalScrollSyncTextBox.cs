using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace com.mivenia.framework.common.ui
{
    /// <summary>
    /// Rich text box that passes its horizontal scroll position on to a Buddy, so a header box
    /// above a wide report stays over its columns.
    /// </summary>
    public class HorizontalScrollSyncTextBox : RichTextBox
    {
        private const int EmGetScrollPos = 0x400 + 221;
        private const int EmSetScrollPos = 0x400 + 222;

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref Point lParam);

        /// <summary>
        /// Null for none; the buddy follows this box, not the other way round.
        /// </summary>
        public HorizontalScrollSyncTextBox Buddy { get; set; }

        private Point ScrollPosition
        {
            get
            {
                var position = Point.Empty;
                SendMessage(Handle, EmGetScrollPos, IntPtr.Zero, ref position);
                return position;
            }
            set
            {
                SendMessage(Handle, EmSetScrollPos, IntPtr.Zero, ref value);
            }
        }

        protected override void OnHScroll(EventArgs e)
        {
            base.OnHScroll(e);
            if (Buddy != null)
            {
                Buddy.ScrollPosition = new Point(ScrollPosition.X, Buddy.ScrollPosition.Y);
            }
        }
    }
}

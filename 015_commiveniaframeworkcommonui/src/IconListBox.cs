using System;
using System.Drawing;
using System.Windows.Forms;

namespace com.mivenia.framework.common.ui
{
    /// <summary>
    ///     Ein ListBox-Ersatz der Icons anzeigen kann!
    /// </summary>
    public sealed class IconListBox : ListBox
    {
        /// <summary>
        ///     Die ImageList die benutzt wird.
        ///     Der ImageIndex kommt direkt aus dem entsprechenden IconListBoxItem.
        /// </summary>
        public ImageList ImageList { get; set; }

        /// <summary>
        ///     Initialisiert eine neue Instanz der IconListBox-Klasse.
        /// </summary>
        public IconListBox()
        {
            // Zeichnung selbst übernehmen.
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        #region Overrides for ListBox

        /// <summary>
        ///     Löst das DrawItem-Ereignis der Basisklasse aus.
        ///     Zeichnet das entsprechende IconListBoxItem und sein ImageIndex.
        /// </summary>
        /// <param name="e">
        ///     Argument mit Informationen zum Zeichenvorgang eines Items.
        /// </param>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // Drawing is skipped in the designer, where items may not be IconListBoxItem.
            if (DesignMode)
            {
                return;
            }

            e.DrawBackground();
            e.DrawFocusRectangle();
            var r = e.Bounds;
            try
            {
                // A non-IconListBoxItem entry, a null ImageList or an index of -1 on an empty list
                // all land in the catch, which draws the text instead.
                var item = (IconListBoxItem)Items[e.Index];
                if (item.ImageIndex != -1)
                {
                    // Only the icon is drawn; IconListBoxItem.ToString returns an empty string, so
                    // there is no text beside it.
                    ImageList.Draw(e.Graphics, r.Left, r.Top, item.ImageIndex);
                }
            }
            catch
            {
                e.Graphics.DrawString(e.Index != -1 ? Items[e.Index].ToString() : Text, e.Font,
                    new SolidBrush(e.ForeColor), r.Left, r.Top);
            }

            // DrawItem subscribers run after the built-in drawing and can paint over it.
            base.OnDrawItem(e);
        }

        #endregion
    }
}

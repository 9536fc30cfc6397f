/*
 * Sets the images, texts and enabled states of a picture context menu from the current state of a
 * PictureEditor. The menu items are passed in once through the constructor. Configure then reads
 * the picture count and the navigation flags from the editor each time it is called.
 */
using System.Linq;
using System.Windows.Forms;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.picture
{
    public class PictureContextMenu
    {
        private readonly ToolStripMenuItem _rotateLeft;
        private readonly ToolStripMenuItem _rotateRight;
        private readonly ToolStripMenuItem _cutToSize;
        private readonly ToolStripMenuItem _removeCut;
        private readonly ToolStripMenuItem _remove;
        private readonly ToolStripMenuItem _add;
        private readonly ToolStripMenuItem _bringToFront;
        private readonly ToolStripMenuItem _bringToBack;
        private readonly ToolStripMenuItem _zoomIn;
        private readonly ToolStripMenuItem _moveNext;
        private readonly ToolStripMenuItem _movePrev;
        private readonly ToolStripMenuItem _lightBox;
        private readonly ToolStripMenuItem _lightBoxRemoveMany;

        /// <summary>
        /// Remove, add, bring-to-front, bring-to-back and the two light box items may be null, and
        /// Configure then skips them; the other items are used unconditionally.
        /// </summary>
        public PictureContextMenu(ToolStripMenuItem rotateLeft, ToolStripMenuItem rotateRight, ToolStripMenuItem cutToSize, ToolStripMenuItem removeCut,
            ToolStripMenuItem remove, ToolStripMenuItem add, ToolStripMenuItem bringToFront, ToolStripMenuItem bringToBack,
            ToolStripMenuItem zoomIn, ToolStripMenuItem moveNext, ToolStripMenuItem movePrev,
            ToolStripMenuItem lightBox, ToolStripMenuItem lightBoxRemoveMany)
        {
            _rotateLeft = rotateLeft;
            _rotateRight = rotateRight;
            _cutToSize = cutToSize;
            _removeCut = removeCut;
            _remove = remove;
            _add = add;
            _bringToFront = bringToFront;
            _bringToBack = bringToBack;
            _zoomIn = zoomIn;
            _moveNext = moveNext;
            _movePrev = movePrev;
            _lightBox = lightBox;
            _lightBoxRemoveMany = lightBoxRemoveMany;
        }

        public void Configure(PictureEditor editor)
        {
            // The count comes from the provider's paths, whereas the navigation flags come from
            // the change state behind the editor.
            var count = editor.PhotoPathes.Count();
            var anyPicture = count > 0;
            _rotateLeft.Image = editor.RotateLeftIcon;
            _rotateLeft.Enabled = anyPicture;
            _rotateRight.Image = editor.RotateRightIcon;
            _rotateRight.Enabled = anyPicture;
            _cutToSize.Image = editor.CutToSizeIcon;
            _cutToSize.Enabled = anyPicture;
            // Removing a cut is offered only when the selected picture has a frame that is not
            // full.
            _removeCut.Enabled = !editor.IsFullFrame;
            if (_remove != null)
            {
                _remove.Image = editor.RemoveIcon;
                _remove.Enabled = anyPicture;
            }
            if (_add != null)
            {
                _add.Image = editor.InsertIcon;
                _add.Text = editor.InsertText;
                _add.Enabled = editor.ProviderIsNotNull;
            }
            // Sending back needs a following picture and bringing forward needs a preceding one,
            // so a picture already at that end cannot be moved further.
            if (_bringToBack != null)
            {
                _bringToBack.Text = "bild_in_den_hintergrund";
                _bringToBack.Enabled = editor.HasNextImage;
            }
            if (_bringToFront != null)
            {
                _bringToFront.Text = "bild_in_den_vordergrund";
                _bringToFront.Enabled = editor.HasPrevImage;
            }
            _zoomIn.Enabled = anyPicture;
            _moveNext.Enabled = editor.HasNextImage;
            _movePrev.Enabled = editor.HasPrevImage;
            if (_lightBox != null)
            {
                // Both light box items need at least three pictures; with exactly two they stay
                // disabled.
                _lightBox.Enabled = count > 2;
            }

            if (_lightBoxRemoveMany != null)
            {
                _lightBoxRemoveMany.Enabled = count > 2;
            }
        }
    }
}

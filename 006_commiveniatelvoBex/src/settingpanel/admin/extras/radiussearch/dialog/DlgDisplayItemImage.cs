/*
 * Shows the images held in a PictureChangeState one at a time in a zooming picture box. Previous
 * and next buttons move through the state and are shown only where a neighbour exists. Each image
 * is loaded as a new Bitmap; the form owns it and disposes it on replacement or disposal. The form
 * is resized around each image and centred on its parent. Form resizes and mouse-wheel turns are
 * passed on to the picture box, and Escape closes the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.picture;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.dialog
{
    public partial class DlgDisplayItemImage : Form
    {
        private readonly Size _offset;
        private readonly PictureChangeState _state;
        private Bitmap _bitMap;

        public DlgDisplayItemImage()
        {
            InitializeComponent();

            Resize += (sender, args) => { pbImage.Resizing(ClientSize); };

            // KeyPreview lets the form see Escape even when a child control has focus.
            KeyPreview = true;
            KeyDown += OnKeyDown;

            MouseWheel += (sender, e) => pbImage.Mousewheeling(e);
        }

        public DlgDisplayItemImage(PictureChangeState state, string title) : this()
        {
            _state = state;
            // The gap between form and picture box is measured once after layout; DisplayImage
            // adds it to each image size.
            _offset = Size - pbImage.Size;
            Text = title;

            DisplayImage(state.PictureOrigin().FileName);
            EnableButtons();
        }

        protected override void Dispose(bool disposing)
        {
            _bitMap?.Dispose();
            base.Dispose(disposing);
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void BtnNextImageClick(object sender, EventArgs e)
        {
            Navigate(false);
        }

        private void BtnPreviousImageClick(object sender, EventArgs e)
        {
            Navigate(true);
        }

        private void Navigate(bool prev)
        {
            // Moves only when the state reports a neighbour in that direction, so a click at
            // either end does nothing.
            if ((prev && _state.HasPreviousImage) || (!prev && _state.HasNextImage))
            {
                _state.Navigate(prev);
                DisplayImage(_state.PictureOrigin().FileName);
                EnableButtons();
            }
        }

        private void DisplayImage(string fileName)
        {
            // The previous bitmap is disposed before loading, which also releases its file.
            _bitMap?.Dispose();

            _bitMap = new Bitmap(fileName);
            pbImage.Image = _bitMap;

            // For an empty image the form keeps its size and position.
            if (pbImage.Image.Size.IsEmpty)
                return;

            // The form size is set while the picture box's own resize handling is suspended. The
            // designer's MaximumSize of 1200x800 still caps the result.
            using (pbImage.SuspendResize(() => ClientSize))
                Size = pbImage.Image.Size + _offset;

            CenterToParent();
        }

        private void EnableButtons()
        {
            _btnNextImage.Visible = _state.HasNextImage;
            _btnPreviousImage.Visible = _state.HasPreviousImage;
        }
    }
}

/*
 * Window that shows image files supplied by an IProvider, which holds the current file name and
 * the navigation state. DisplayImage loads the current file into a fresh Bitmap, and ResizeOptimal
 * sizes and centres the window around it. Form resize and mouse-wheel events are forwarded to the
 * ZoomPictureBox, which refits or zooms the image. Buttons and the Left and Right keys step
 * through images. An optional hand-over handler on the provider decides whether a third button is
 * shown, and it receives the current file when that button is clicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.mivenia.framework.Properties;

namespace com.mivenia.framework
{
    public class ImageDialog : Form
    {
        #region controls

        private IContainer components;
        private ZoomPictureBox _pbImage;
        private Button _btnNext;
        private Button _btnPrevious;
        private Button _btnShowInMiveniaClassic;
        private readonly ToolTip _toolTip;

        #endregion

        #region window size

        /// <summary>
        /// Static, so shared by every ImageDialog: each ResizeOptimal raises them to the largest
        /// window size set so far, and later windows are never sized below that.
        /// </summary>
        private static int _minimalWidth;
        private static int _minimalHeight;

        #endregion

        #region fields

        private readonly IProvider _provider;
        private Bitmap _bitMap;

        private delegate void ThreadResizeDelegate();

        #endregion

        #region constructor

        /// <summary>
        /// Sets the provider's current file before anything is loaded. DisplayImage runs after
        /// InitializeComponent because it needs the picture box.
        /// </summary>
        public ImageDialog(IProvider provider, string filename)
        {
            _toolTip = new ToolTip();

            _provider = provider;
            _provider.Current = filename;

            InitializeComponent();

            _toolTip.ShowAlways = true;

            _btnNext.Visible = !_provider.SingleImage;
            _btnPrevious.Visible = !_provider.SingleImage;

            Load += OnLoad;

            // Refits the image to the new client size. The designer's DialogResize handler, also
            // attached to Resize, only invalidates.
            Resize += (sender, args) => { _pbImage.Resizing(ClientSize); };
            MouseWheel += (sender, e) => { _pbImage.Mousewheeling(e); };
            
            DisplayImage();
        }

        #endregion

        public void Reload()
        {
            DisplayImage();
        }

        #region Events

        private void OnLoad(object sender, EventArgs e)
        {
            ResizeOptimal();

            _toolTip.SetToolTip(_btnNext, "nächstes Bild anzeigen");
            _toolTip.SetToolTip(_btnPrevious, "voriges Bild anzeigen");
            _toolTip.SetToolTip(_btnShowInMiveniaClassic, "in mivenia Classic anzeigen");

            if (!_provider.SingleImage)
            {
                _btnNext.BringToFront();
                _btnPrevious.BringToFront();
            }

            ShowSingleImageHandOverButton();
        }

        private void ShowSingleImageHandOverButton()
        {
            // The handler is called with string.Empty and its bool result decides visibility. A
            // click later calls it with the current file instead.
            if (_provider.SingleImageHandedOverHandler != null && _provider.SingleImageHandedOverHandler(string.Empty))
            {
                _btnShowInMiveniaClassic.Visible = true;
                _btnShowInMiveniaClassic.BringToFront();
            }
            else
            {
                _btnShowInMiveniaClassic.Visible = false;
            }
        }

        private void BtnNextClick(object sender, EventArgs e)
        {
            Navigate(false);
        }

        private void BtnPreviousClick(object sender, EventArgs e)
        {
            Navigate(true);
        }

        private void DialogResize(object sender, EventArgs e)
        {
            _pbImage.Invalidate();
        }

        /// <summary>
        /// Treating arrow keys as input keys makes them reach OnKeyDown instead of moving focus
        /// between controls.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    return true;
            }

            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            switch (e.KeyCode)
            {
                case Keys.Escape:
                    Close();
                    break;
                case Keys.Left:
                    Navigate(true);
                    break;
                case Keys.Right:
                    Navigate(false);
                    break;
                case Keys.Up:
                    break;
            }
        }
        #endregion

        #region gui operations

        private void ResizeOptimal()
        {
            if (_pbImage == null || _pbImage.Image == null) return;

            // When called off the UI thread, the method re-runs itself there, and EndInvoke blocks
            // until that run finishes.
            if (_pbImage.InvokeRequired)
            {
                var invokation = _pbImage.BeginInvoke(new ThreadResizeDelegate(ResizeOptimal));
                _pbImage.EndInvoke(invokation);
                return;
            }

            // The target area is the primary screen's working area minus a quarter of its height.
            // For example, 1920x1080 gives 1920x810. An 800x600 image then gets rw 2.4, rh 1.35
            // and r 1.35, so it becomes 1080x810; sw and sh are both 1, and the size stays.
            var max = Screen.PrimaryScreen.WorkingArea;
            max.Height -= max.Height / 4;

            int iw = _pbImage.Image == null ? ImageControl.DefaultImageSize : _pbImage.Image.Width;
            int ih = _pbImage.Image == null ? ImageControl.DefaultImageSize : _pbImage.Image.Height;

            var rw = (double)max.Width / iw;
            var rh = (double)max.Height / ih;
            var r = rw <= rh ? rw : rh;

            iw = (int)(iw * r);
            ih = (int)(ih * r);

            // Integer quotients of how often the scaled size fits into the area. The smaller one
            // multiplies both sides.
            var sw = max.Width / iw;
            var sh = max.Height / ih;

            if (sw < sh)
            {
                iw *= sw;
                ih *= sw;
            }
            else
            {
                iw *= sh;
                ih *= sh;
            }

            if (iw < _minimalWidth) iw = _minimalWidth;
            if (ih < _minimalHeight) ih = _minimalHeight;

            WindowState = FormWindowState.Normal;
            SuspendLayout();
            // SuspendResize stops the picture box from refitting on each intermediate Resize
            // event. When it is disposed, the box refits once to the final ClientSize.
            using (_pbImage.SuspendResize(() => ClientSize))
            {
                // Size is the outer window size, and the window is centred on the full primary
                // screen bounds, not on the working area.
                Size = new Size(iw, ih);
                Top = (Screen.PrimaryScreen.Bounds.Height - ih) / 2;
                Left = (Screen.PrimaryScreen.Bounds.Width - iw) / 2;
            }
            if (Width > _minimalWidth) _minimalWidth = Width;
            if (Height > _minimalHeight) _minimalHeight = Height;
            ResumeLayout();

        }

        private void DisplayImage()
        {
            // The new bitmap is created before the old one is disposed, so a load that throws
            // leaves the previous image in place.
            var bitMap = new Bitmap(_provider.Current);
            if (_bitMap != null) _bitMap.Dispose();

            _bitMap = bitMap;
            _pbImage.Image = _bitMap;
            _pbImage.Invalidate();

            if (!_pbImage.Image.Size.IsEmpty) ResizeOptimal();
        }

        private void Navigate(bool prev)
        {
            // prev true means the previous image. Nothing happens when the provider has no image
            // in that direction.
            if ((prev && _provider.HasPreviousImage || !prev && _provider.HasNextImage))
            {
                _provider.Navigate(prev);
                DisplayImage();
                EnableButtons();
            }
        }

        private void EnableButtons()
        {
            _btnNext.Visible = _provider.HasNextImage;
            _btnPrevious.Visible = _provider.HasPreviousImage;
            ShowSingleImageHandOverButton();
        }

        private void BtnShowInMiveniaClassicClick(object sender, EventArgs e)
        {
            if (_provider.SingleImageHandedOverHandler != null) _provider.SingleImageHandedOverHandler(_provider.Current);
        }

        #endregion

        #region designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ImageDialog));
            _btnShowInMiveniaClassic = new Button();
            _btnPrevious = new Button();
            _btnNext = new Button();
            _pbImage = new ZoomPictureBox();
            ((ISupportInitialize)_pbImage).BeginInit();
            SuspendLayout();
            // 
            // _btnShowInMiveniaClassic
            // 
            _btnShowInMiveniaClassic.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _btnShowInMiveniaClassic.AutoSize = true;
            _btnShowInMiveniaClassic.FlatAppearance.BorderColor = SystemColors.ControlLight;
            _btnShowInMiveniaClassic.FlatAppearance.BorderSize = 0;
            _btnShowInMiveniaClassic.FlatStyle = FlatStyle.Flat;
            _btnShowInMiveniaClassic.Image = Resources.LinkProgram_16;
            _btnShowInMiveniaClassic.Location = new Point(261, 6);
            _btnShowInMiveniaClassic.Name = "_btnShowInMiveniaClassic";
            _btnShowInMiveniaClassic.Size = new Size(22, 22);
            _btnShowInMiveniaClassic.TabIndex = 123;
            _btnShowInMiveniaClassic.UseVisualStyleBackColor = true;
            _btnShowInMiveniaClassic.Visible = false;
            _btnShowInMiveniaClassic.Click += BtnShowInMiveniaClassicClick;
            // 
            // _btnPrevious
            // 
            _btnPrevious.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            _btnPrevious.AutoSize = true;
            _btnPrevious.FlatAppearance.BorderColor = SystemColors.ControlLight;
            _btnPrevious.FlatAppearance.BorderSize = 0;
            _btnPrevious.FlatStyle = FlatStyle.Flat;
            _btnPrevious.Image = Resources.MoveNodeBack_32;
            _btnPrevious.Location = new Point(5, 209);
            _btnPrevious.Name = "_btnPrevious";
            _btnPrevious.Size = new Size(38, 38);
            _btnPrevious.TabIndex = 122;
            _btnPrevious.UseVisualStyleBackColor = true;
            _btnPrevious.Visible = false;
            _btnPrevious.Click += BtnPreviousClick;
            // 
            // _btnNext
            // 
            _btnNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _btnNext.AutoSize = true;
            _btnNext.FlatAppearance.BorderColor = SystemColors.ControlLight;
            _btnNext.FlatAppearance.BorderSize = 0;
            _btnNext.FlatStyle = FlatStyle.Flat;
            _btnNext.Image = Resources.MoveNode_32;
            _btnNext.Location = new Point(249, 209);
            _btnNext.Name = "_btnNext";
            _btnNext.Size = new Size(38, 38);
            _btnNext.TabIndex = 121;
            _btnNext.UseVisualStyleBackColor = true;
            _btnNext.Visible = false;
            _btnNext.Click += BtnNextClick;
            // 
            // _pbImage
            // 
            _pbImage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _pbImage.Location = new Point(3, 2);
            _pbImage.Name = "_pbImage";
            _pbImage.Size = new Size(286, 247);
            _pbImage.SizeMode = PictureBoxSizeMode.StretchImage;
            _pbImage.TabIndex = 0;
            _pbImage.TabStop = false;
            _pbImage.Text = "pictureBox1";
            // 
            // ImageDialog
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(291, 250);
            Controls.Add(_btnShowInMiveniaClassic);
            Controls.Add(_btnPrevious);
            Controls.Add(_btnNext);
            Controls.Add(_pbImage);
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            Name = "ImageDialog";
            StartPosition = FormStartPosition.CenterParent;
            WindowState = FormWindowState.Minimized;
            Resize += DialogResize;
            ((ISupportInitialize)_pbImage).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}

using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace com.mivenia.framework
{
    /// <summary>
    /// A square grid cell that draws a scaled copy of an image with a frame, optional shadow, and
    /// active, selected or hover highlight.
    /// </summary>
    public sealed class ImageControl : UserControl
    {
        #region Members

        public delegate void KeyDownEvent(KeyEventArgs args);

        #endregion Members

        #region Private

        private System.ComponentModel.IContainer components;
        private Timer _timerFade;
        private CheckBox _selectBox;
        private string _imagePath;
        private bool _isActive;
        private bool _isSelected;
        private string _tip;
        private LightBox _box;

        /// <summary>
        /// Only the designer container is disposed here; the tooltip, the check box and the scaled
        /// Image are released elsewhere or by the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            _timerFade = new System.Windows.Forms.Timer(components);
            SuspendLayout();
            //
            // _timerFade
            //
            _timerFade.Interval = 2000;
            //
            // ImageControl
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            BackColor = System.Drawing.SystemColors.ControlLightLight;
            DoubleBuffered = true;
            Name = "ImageControl";
            Size = new System.Drawing.Size(50, 50);
            ResumeLayout(false);
        }

        #endregion Private

        /// <summary>
        /// 'True' to hide all checkboxes for all ImageControl instances.
        /// </summary>
        public static bool HideCheckBoxes { get; set; }

        #region Delegates

        public event KeyDownEvent ImageKeyDown;

        private void OnImageKeyDown(KeyEventArgs args)
        {
            if (ImageKeyDown != null)
            {
                ImageKeyDown(args);
            }
        }

        private void ImageControlKeyDown(object sender, KeyEventArgs e)
        {
            OnImageKeyDown(e);
        }

        #endregion Delegates

        #region Constructor

        private readonly ToolTip _toolTip = new ToolTip();

        public ImageControl()
        {
            // These fields are set before InitializeComponent so paint code sees defined state.
            IsThumbnail = false;
            _isActive = false;
            _isSelected = false;
            _toolTip.ShowAlways = true;
            InitializeComponent();
            Load += OnLoad;
            _timerFade.Tick += TimerFadeTick;
            // Overrides the 2000 ms set in InitializeComponent, so the check box hides one second
            // after the mouse leaves.
            _timerFade.Interval = 1000;
            // The margins are static, so every instance overwrites them with its own Margin sums;
            // all controls are assumed to share one Margin.
            HorizontalMargin = Margin.Left + Margin.Right;
            VerticalMargin = Margin.Top + Margin.Bottom;
            KeyDown += ImageControlKeyDown;
            MouseHover += ImageControlMouseHover;
            MouseLeave += ImageControlMouseLeave;
            // Uses the static colour at construction time; later changes to BackgroundColor do not
            // reach existing controls.
            BackColor = BackgroundColor;
        }

        private void OnLoad(object sender, EventArgs e)
        {
            // cannot attach these events in the constructor because the parent may not be set at this time.
            if (HideCheckBoxes || Image == null)
            {
                _selectBox = null;
                return;
            }

            // Location is relative to this control, so the box sits at its top-left corner.
            _selectBox = new CheckBox
                {Location = new Point(0, 0), Name = "box", Size = new Size(18, 18), TabIndex = 0, Text = "", UseVisualStyleBackColor = true, Visible = false};
            Controls.Add(_selectBox);
            _selectBox.MouseEnter += CheckBoxMouseEnter;
            _selectBox.MouseLeave += CheckBoxMouseLeave;
            _selectBox.CheckedChanged += SelectBoxOnCheckedChanged;
        }

        private void SelectBoxOnCheckedChanged(object sender, EventArgs eventArgs)
        {
            // The guard on _isSelected stops a loop when the box is set to match the current
            // state.
            if ((_box != null) && (_selectBox != null) && (_isSelected != _selectBox.Checked))
            {
                _box.ToggleImageControlSelectionState(this);
            }
        }

        private void TimerFadeTick(object sender, EventArgs e)
        {
            // Timer ticks can arrive after disposal, so the box is touched only while the control
            // is alive.
            if ((_selectBox != null) && (!IsDisposed))
            {
                _selectBox.Visible = false;
                _timerFade.Enabled = false;
            }
        }

        #endregion Constructor

        private static ImageControl GetDummy()
        {
            // Object initializer runs after the constructor, so IsPlaceholder is true only once
            // the constructor is done.
            var dummy = new ImageControl {IsThumbnail = false, _isActive = false, _isSelected = false, IsPlaceholder = true};
            dummy._toolTip.ShowAlways = false;
            dummy.Height = dummy.Width = DefaultImageSize;
            return dummy;
        }

        public static ImageControl Placeholder
        {
            // Each read builds a new control; callers own and must dispose it.
            get { return GetDummy(); }
        }

        public static Color BackgroundColor { get; set; }

        public static int DefaultImageSize { get; set; }

        /// <summary>
        ///     The thumbnail image. May be NULL if placeholder.
        /// </summary>
        public Image Image { get; set; }

        /// <summary>
        ///     Returns 'True' if I represent a placeholder.
        /// </summary>
        public bool IsPlaceholder { get; set; }

        /// <summary>
        ///     Returns 'True' if the original image can be displayed in the LightBox instead of my thumbnail.
        /// </summary>
        public bool CanBeRestored
        {
            // Checks the disk on every call, so the answer can change between calls.
            get { return !string.IsNullOrEmpty(ImageFileName) && File.Exists(ImageFileName); }
        }

        /// <summary>
        ///     The difference between ImageControl.Width and ImageControl.Image.Width.
        /// </summary>
        public static int HorizontalMargin { get; set; }

        /// <summary>
        ///     The difference between ImageControl.Height and ImageControl.Image.Height.
        /// </summary>
        public static int VerticalMargin { get; set; }

        /// <summary>
        ///     The thumbnail image's file path. An empty string if placeholder.
        /// </summary>
        public string ImagePath
        {
            // Placeholders always report empty, and writes to them are ignored.
            get { return IsPlaceholder ? string.Empty : _imagePath; }
            set
            {
                if (!IsPlaceholder)
                {
                    _imagePath = value;
                }
            }
        }

        /// <summary>
        ///     Returns 'True' if instance represents a thumbnail
        /// </summary>
        public bool IsThumbnail { get; set; }

        /// <summary>
        ///     The thumbnail's tool tip. An empty string if placeholder.
        /// </summary>
        public string ToolTip
        {
            get { return IsPlaceholder ? string.Empty : _tip; }
            set
            {
                if (!IsPlaceholder)
                {
                    var actual = value;
                    // The converter is only applied once a LightBox is attached, so Read sets _box
                    // before assigning ToolTip.
                    if ((_box != null) && (_box.ImageTooltipConverter != null))
                    {
                        actual = _box.ImageTooltipConverter(actual);
                    }
                    _tip = actual;
                    _toolTip.SetToolTip(this, _tip);
                }
            }
        }

        public void RemoveTooltip()
        {
            _toolTip.RemoveAll();
        }

        /// <summary>
        ///     'True' if this ImageControl is Selected.
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (!IsPlaceholder)
                {
                    _isSelected = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        ///     'True' if this ImageControl is Active.
        /// </summary>
        public bool IsActive
        {
            get { return _isActive; }
            set
            {
                _isActive = value;
                Invalidate();
            }
        }

        /// <summary>
        ///     This ImageControl's column index on the parent LightBox surface.
        /// </summary>
        public int ColumnIndex { get; set; }

        /// <summary>
        ///     This ImageControl's row index on the parent LightBox surface.
        /// </summary>
        public int RowIndex { get; set; }

        /// <summary>
        ///     This ImageControl's 1-dimensional array index in the parent LightBox.
        /// </summary>
        public int GridIndex { get; set; }

        /// <summary>
        ///     Returns 'True' if this ImageControl is displayed completely
        /// </summary>
        public bool IsCompletelyVisible { get; set; }

        /// <summary>
        ///     Returns 'True' if this ImageControl is displayed not completely
        /// </summary>
        public bool IsPartlyVisible { get; set; }

        /// <summary>
        ///     Returns 'True' if this ImageControl is displayed at least partially
        /// </summary>
        public bool IsVisible
        {
            get { return IsCompletelyVisible || IsPartlyVisible; }
        }

        public string ImageFileName { get; set; }

        /// <summary>
        ///     Returns 'True' if the mouse cursor enters this cell
        /// </summary>
        private bool IsHovered { get; set; }

        /// <summary>
        ///     Resizes this ImageControl to a square of the specified size and repaints it.
        /// </summary>
        public void ImageSizeChanged(int imageSize)
        {
            Width = imageSize;
            Height = imageSize;
            Invalidate();
        }

        /// <summary>
        ///     Reads in a disk scaled thumbnail using the specified dimensions. The image is disposed immediately.
        /// </summary>
        public void Read(LightBox box, string imageFilename, int width, int height)
        {
            _box = box;
            ImageFileName = imageFilename;
            ToolTip = Path.GetFileNameWithoutExtension(imageFilename);
            // The source image is disposed at the end of the block; only the scaled copy stays in
            // Image.
            using (var img = Image.FromFile(imageFilename))
            {
                ImagePath = imageFilename;
                var iw = img.Width;
                var ih = img.Height;
                var dw = width;
                var dh = height;
                // Fit inside width x height keeping aspect: a 400x200 source in 100x100 gives r =
                // 0.25 and 100x50.
                var rw = dw/(double) iw;
                var rh = dh/(double) ih;
                var r = rw <= rh ? rw : rh;
                // Truncation can reach 0 for very thin images, which the checks below reject.
                iw = (int) (iw*r);
                ih = (int) (ih*r);
                if (iw <= 0)
                {
                    throw new Exception("dw<=0");
                }
                if (ih <= 0)
                {
                    throw new Exception("dh<=0");
                }
                if (string.IsNullOrEmpty(imageFilename))
                {
                    throw new Exception("invalid imageFilename");
                }
                // Any earlier Image is replaced without being disposed here.
                Image = new Bitmap(iw, ih);
                using (var g = Graphics.FromImage(Image))
                {
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.DrawImage(img, 0, 0, iw, ih);
                }
            }
        }

        /// <summary>
        ///     Highlight the image and show the selection check box when the mouse is over the image.
        /// </summary>
        private void ImageControlMouseHover(object sender, EventArgs e)
        {
            IsHovered = true;
            if (_selectBox != null)
            {
                // The handler is detached so syncing the box to _isSelected does not toggle the
                // selection.
                _selectBox.CheckedChanged -= SelectBoxOnCheckedChanged;
                _selectBox.Checked = _isSelected;
                _selectBox.CheckedChanged += SelectBoxOnCheckedChanged;
                _selectBox.Visible = true;
            }
            Invalidate();
        }

        /// <summary>
        ///     Remove the highlight and start hiding the selection check box when the mouse moves away from the image.
        /// </summary>
        private void ImageControlMouseLeave(object sender, EventArgs e)
        {
            IsHovered = false;
            // Starts the one-second countdown that hides the check box.
            _timerFade.Enabled = true;
            Invalidate();
        }

        private void CheckBoxMouseEnter(object sender, EventArgs e)
        {
            // Keeps the box visible while the mouse is on it, since leaving this control for the
            // child also raises MouseLeave.
            _timerFade.Stop();
        }

        private void CheckBoxMouseLeave(object sender, EventArgs e)
        {
            _timerFade.Start();
        }

        /// <summary>
        ///     Override the control's paint event handler to display a frame around the thumbnail image.
        /// </summary>
        /// <remarks>
        ///     The frame is attached to the image and has no padding around it.
        ///     A gap is left between the frame and the thumbnail image, however.
        /// </remarks>
        protected override void OnPaint(PaintEventArgs e)
        {
            // A real cell without an image draws nothing; a placeholder draws using
            // DefaultImageSize.
            if ((Image == null) && !IsPlaceholder)
            {
                return;
            }
            var iw = Image == null ? DefaultImageSize : Image.Width;
            var ih = Image == null ? DefaultImageSize : Image.Height;
            // Leaves 4 pixels each side: e.g. a 100 pixel cell gives a 92 pixel box.
            var bw = Width - 8 /* x 2 pixel frame, 2 pixel margin */;
            var bh = Height - 8 /* x 2 pixel frame, 2 pixel margin */;
            var rw = bw/(double) iw;
            var rh = bh/(double) ih;
            // Example: 92x92 box with a 200x100 image gives r = 0.46, drawn at 92x46 and centred
            // at y = 4 + 23.
            var r = rw <= rh ? rw : rh;
            iw = (int) (iw*r);
            ih = (int) (ih*r);
            var x = 4 + (bw - iw)/2;
            var y = 4 + (bh - ih)/2;
            var g = e.Graphics;
            if (!IsPlaceholder)
            {
                g.DrawRectangle(new Pen(Color.Gray), x, y, iw, ih);
            }

            if (IsThumbnail)
            {
                // draw drop shadow
                for (var k = 0; k < 3; k++)
                {
                    g.DrawLine(new Pen(Color.DarkGray), new Point(x + 3, y + ih + 1 + k), new Point(x + iw + 3, y + ih + 1 + k));
                    g.DrawLine(new Pen(Color.DarkGray), new Point(x + iw + 1 + k, y + 3), new Point(x + iw + 1 + k, y + ih + 3));
                }
            }

            // Active wins over selected, which wins over hover; only one highlight is drawn.
            if (_isActive)
            {
                if (!IsPlaceholder)
                {
                    g.DrawRectangle(IsSelected ? new Pen(Color.Yellow) : new Pen(Color.DodgerBlue), 0, 0, Width - 1, Height - 1);

                    using (var brush = new SolidBrush(Color.FromArgb(128, 218, 234, 253)))
                    {
                        g.FillRectangle(brush, 0, 0, Width - 1, Height - 1);
                    }
                }
                else
                {
                    g.DrawRectangle(new Pen(Color.LightGoldenrodYellow), 0, 0, Width - 1, Height - 1);

                    using (var brush = new SolidBrush(Color.FromArgb(64, 240, 240, 240)))
                    {
                        g.FillRectangle(brush, 0, 0, Width - 1, Height - 1);
                    }
                }
            }
            else if (IsSelected)
            {
                g.DrawRectangle(new Pen(Color.Yellow), 0, 0, Width - 1, Height - 1);

                using (var brush = new SolidBrush(Color.FromArgb(128, 254, 255, 139)))
                {
                    g.FillRectangle(brush, 0, 0, Width - 1, Height - 1);
                }
            }
            else if (IsHovered && !IsPlaceholder)
            {
                g.DrawRectangle(new Pen(Color.LightGoldenrodYellow), 0, 0, Width - 1, Height - 1);

                using (var brush = new SolidBrush(Color.FromArgb(128, 218, 234, 253)))
                {
                    g.FillRectangle(brush, 0, 0, Width - 1, Height - 1);
                }
            }

            // The image is drawn last so it sits over the highlight fill.
            if (Image != null)
            {
                g.DrawImage(Image, x, y, iw, ih);
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.End:
                case Keys.Home:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                // Letter A is claimed as an input key so it raises KeyDown here instead of being
                // taken for navigation.
                case Keys.A:
                    return true;
                // These combined values stand as given in the key enumeration; they are treated as
                // input keys so KeyDown reaches this control.
                case Keys.LButton | Keys.MButton | Keys.Space | Keys.Shift:
                case Keys.RButton | Keys.MButton | Keys.Space | Keys.Shift:
                case Keys.LButton | Keys.RButton | Keys.MButton | Keys.Space | Keys.Shift:
                case Keys.Back | Keys.Space | Keys.Shift:
                    return true;
                default:
                    return base.IsInputKey(keyData);
            }
        }
    }
}

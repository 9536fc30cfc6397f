/*
 * Windows Forms control that paints a Bitmap at a float zoom factor inside its own horizontal and
 * vertical scrollbars. Every change to zoom, canvas size, image or control size runs
 * ShowScrollbars. That method derives the visible view rectangle, shows or hides the bars and,
 * when an image is set, recomputes their ranges through CalculateScrollbarValues, which resets
 * both positions to zero. OnPaint turns the scroll positions into a source rectangle in image
 * pixels and draws it scaled and centred in the view. The mouse wheel either zooms or scrolls;
 * with AutoToggleMouseWheeFunction set, zoom calls switch it to zooming and scrollbar drags switch
 * it back.
 */
namespace com.mivenia.framework.gui.controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class XImagePanel : UserControl
    {
        private float _zoomFactor = 1f;
        private int _viewRectWidth;
        private int _viewRectHeight;
        /// <summary>
        /// Serves as the image extent only while no image is set; whenever an image is set,
        /// ShowScrollbars overwrites it with the image size.
        /// </summary>
        private Size _canvasSize = new Size(60, 40);
        private Bitmap _image;
        private bool _autoFocus;

        public XImagePanel()
        {
            this.InterpolationMode = InterpolationMode.HighQualityBilinear;
            // Must run before any member that touches _hScrollBar or _vScrollBar, because the
            // scrollbars are created there.
            this.InitializeComponent();
            this.AutoToggleMouseWheeFunction = true;
            // Removing first keeps the focus handler attached at most once; removing a handler
            // that is not attached does nothing.
            this.MouseEnter -= this.XImagePanelMouseEnter;
            this.MouseEnter += this.XImagePanelMouseEnter;
            this.MouseWheel += this.MouseWheelHandler;
            // Double buffering with all painting done in WM_PAINT avoids a separate background
            // erase, and ResizeRedraw repaints on every size change.
            this.SetStyle(
                ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer, true);
        }

        private void XImagePanelMouseEnter(object sender, EventArgs e)
        {
            this.Focus();
        }

        public bool AutoFocus
        {
            get { return this._autoFocus; }

            set 
            {
                if (value)
                {
                    this._autoFocus = true;
                    // Same remove-then-add pattern as the constructor, so setting true repeatedly
                    // never stacks handlers.
                    this.MouseEnter -= this.XImagePanelMouseEnter;
                    this.MouseEnter += this.XImagePanelMouseEnter;
                }
                else
                {
                    this._autoFocus = false;
                    this.MouseEnter -= this.XImagePanelMouseEnter;
                }
            }
        }

        public float ZoomFactor
        {
            get { return this._zoomFactor; }
            set
            {
                // The floor keeps the divisions by the zoom factor in OnPaint away from zero and
                // negative values.
                if (value < 0.001f)
                {
                    value = 0.001f;
                }
                this._zoomFactor = value;
                // Recomputing the scrollbars also resets both scroll positions to zero.
                this.ShowScrollbars();
                this.Invalidate();
            }
        }

        public Size CanvasSize
        {
            get { return this._canvasSize; }
            set
            {
                this._canvasSize = value;
                this.ShowScrollbars();
                this.Invalidate();
            }
        }

        public Bitmap Image
        {
            get { return this._image; }
            set
            {
                this._image = value;
                // The field is written directly, so the reset to 1 bypasses the ZoomFactor setter;
                // ShowScrollbars below then picks up the new image size.
                if (!this.KeepZoomOnLoadImage)
                {
                    this._zoomFactor = 1f;
                }
                this.ShowScrollbars();
                this.Invalidate();
            }
        }

        public InterpolationMode InterpolationMode { get; set; }

        public bool UseMouseWheelForZoom { get; set; }

        public bool AutoToggleMouseWheeFunction { get; set; }

        public bool KeepZoomOnLoadImage { get; set; }

        public void LoadImage(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new Exception("No Image file");
            }

            if (!System.IO.File.Exists(path))
            {
                throw new Exception("Image file not found: " + path);
            }

            // Goes through the Image setter, so zoom and scrollbars are updated as for any
            // assigned image.
            this.Image = new Bitmap(path);
        }

        public void ZoomIn()
        {
            this.Zoom(10);
        }

        public void ZoomOut()
        {
            this.Zoom(-10);
        }

        public void ZoomOrig()
        {
            this.Zoom(0);
        }

        /// <summary>
        /// Percent 0 restores a factor of 1. Any other value multiplies the factor by 1 +
        /// 1/percentFactor: 10 gives 1.1, -10 gives 0.9 and 100 gives 1.01. Values outside
        /// -100..100 throw.
        /// </summary>
        public void Zoom(int percentFactor)
        {
            if (percentFactor < -100 || percentFactor > 100)
            {
                throw new Exception("ZoomIn allows percent factors [-100 ... 100] only!");
            }

            // An explicit zoom switches the wheel to zooming when auto toggling is on.
            if (this.AutoToggleMouseWheeFunction)
            {
                this.UseMouseWheelForZoom = true;
            }

            if (percentFactor == 0)
            {
                this.ZoomFactor = 1f;
                return;
            }

            var zuwachsaufprozent = 1f + 1f / percentFactor;

            this.ZoomFactor *= zuwachsaufprozent;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.ShowScrollbars();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.ShowScrollbars();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this._image != null)
            {
                Rectangle src;
                // Scroll positions are in zoomed pixels, so dividing by the zoom gives the
                // top-left source pixel; for example, Value 300 at zoom 2 starts at image pixel
                // 150.
                Point pt = new Point(
                    (int)(this._hScrollBar.Value / this._zoomFactor),
                    (int)(this._vScrollBar.Value / this._zoomFactor));
                // Picks the source size. It is the whole canvas when the scaled canvas fits both
                // ways, and full width with a height limited by the view when only the width fits.
                // Otherwise it is a window the size of the view divided by the zoom in both
                // directions.
                if (this._canvasSize.Width * this._zoomFactor < this._viewRectWidth)
                {
                    if (this._canvasSize.Height * this._zoomFactor < this._viewRectHeight)
                    {
                        src = new Rectangle(pt.X, pt.Y, this._canvasSize.Width, this._canvasSize.Height);
                    }
                    else
                    {
                        src = new Rectangle(
                            pt,
                            new Size(
                                this._canvasSize.Width,
                                (int)(this._viewRectHeight / this._zoomFactor)));
                    }
                }
                else
                {
                    src = new Rectangle(
                        pt,
                        new Size(
                            (int)(this._viewRectWidth / this._zoomFactor),
                            (int)(this._viewRectHeight / this._zoomFactor)));
                }
                // The destination is centred on the origin, and the matrix scales by the zoom and
                // then moves the origin to the view centre. Example: zoom 2, a 400 by 300 view and
                // a 100 by 80 canvas that fits give src 100 by 80 and dest -50..50 by -40..40,
                // which lands at 100..300 by 70..230.
                var dest =
                    new Rectangle(-src.Width / 2, -src.Height / 2, src.Width, src.Height);
                Matrix m = new Matrix();
                m.Scale(this._zoomFactor, this._zoomFactor);
                m.Translate(this._viewRectWidth / 2f, this._viewRectHeight / 2f, MatrixOrder.Append);

                Graphics g = e.Graphics;
                g.InterpolationMode = this.InterpolationMode;
                g.Transform = m;
                g.DrawImage(this._image, dest, src, GraphicsUnit.Pixel);
            }
        }

        private void MouseWheelHandler(object sender, MouseEventArgs e)
        {
            // Zooms when wheel zoom is active or there is no vertical bar to scroll; each event
            // multiplies the factor by 1.1 for a positive Delta and by 0.9 otherwise.
            if (this.UseMouseWheelForZoom || !this._vScrollBar.Visible)
            {
                this.ZoomFactor = this.ZoomFactor * (e.Delta > 0 ? 1.1f : 0.9f);
            }
            else
            {
                // A negative Delta scrolls down by one LargeChange.
                if (e.Delta < 0)
                {
                    // Value is clamped by hand into Minimum up to the highest value user input can
                    // reach, since setting a ScrollBar value outside Minimum..Maximum throws.
                    int wheelMax = this._vScrollBar.Maximum - this._vScrollBar.LargeChange + 1;
                    if (this._vScrollBar.Value + this._vScrollBar.LargeChange < wheelMax)
                    {
                        this._vScrollBar.Value += this._vScrollBar.LargeChange;
                    }
                    else
                    {
                        this._vScrollBar.Value = wheelMax;
                    }
                }
                else
                {
                    // Scrolling up stops at Minimum.
                    if (this._vScrollBar.Value - this._vScrollBar.LargeChange > this._vScrollBar.Minimum)
                    {
                        this._vScrollBar.Value -= this._vScrollBar.LargeChange;
                    }
                    else
                    {
                        this._vScrollBar.Value = this._vScrollBar.Minimum;
                    }
                }
                this.Invalidate();
            }
        }

        private void ShowScrollbars()
        {
            // Starts from the full client size; each visible bar then takes its thickness from the
            // opposite dimension.
            this._viewRectWidth = this.Width;
            this._viewRectHeight = this.Height;

            if (this._image != null)
            {
                this._canvasSize = this._image.Size;
            }

            // The horizontal decision uses the full width. The vertical decision that follows uses
            // the height already reduced by a horizontal bar, and the horizontal decision is not
            // revisited if the vertical bar then narrows the view.
            if (this._canvasSize.Width * this._zoomFactor - this._viewRectWidth < 1)
            {
                this._hScrollBar.Visible = false;
                this._viewRectHeight = this.Height;
            }
            else
            {
                this._hScrollBar.Visible = true;
                this._viewRectHeight = this.Height - this._hScrollBar.Height;
            }

            if (this._canvasSize.Height * this._zoomFactor - this._viewRectHeight < 1)
            {
                this._vScrollBar.Visible = false;
                this._viewRectWidth = this.Width;
            }
            else
            {
                this._vScrollBar.Visible = true;
                this._viewRectWidth = this.Width - this._vScrollBar.Width;
            }

            // The bars sit along the bottom and right edges and span only the view rectangle, so
            // they do not meet in the corner.
            this._hScrollBar.Location = new Point(0, this.Height - this._hScrollBar.Height);
            this._hScrollBar.Width = this._viewRectWidth;

            this._vScrollBar.Location = new Point(this.Width - this._vScrollBar.Width, 0);
            this._vScrollBar.Height = this._viewRectHeight;
            
            // Without an image both bars stay hidden and their ranges are left as they were.
            if (this._image == null)
            {
                this._hScrollBar.Visible = false;
                this._vScrollBar.Visible = false;
                return;
            }

            this.CalculateScrollbarValues();
        }

        private void CalculateScrollbarValues()
        {
            // Value is set to 0 before Maximum changes, so every recalculation returns the view to
            // the start.
            this._hScrollBar.Minimum = 0;
            this._hScrollBar.Value = 0;
            // Maximum is the zoomed overflow, widened by the other bar's thickness when that bar
            // is visible. LargeChange is half of it and is then added on, because the highest
            // value user input reaches is Maximum - LargeChange + 1. Example: width 1000 at zoom 1
            // in a 600 view with the vertical bar shown gives 417, then LargeChange 208,
            // SmallChange 41, Maximum 625 and a top value of 418.
            if (this._canvasSize.Width * this._zoomFactor - this._viewRectWidth > 1)
            {
                this._hScrollBar.Maximum =
                    (int)(this._canvasSize.Width * this._zoomFactor) - this._viewRectWidth;
            }
            else
            {
                this._hScrollBar.Visible = false;
            }
            if (this._vScrollBar.Visible)
            {
                this._hScrollBar.Maximum += this._vScrollBar.Width;
            }
            this._hScrollBar.LargeChange = this._hScrollBar.Maximum / 2;
            this._hScrollBar.SmallChange = this._hScrollBar.Maximum / 10;
            this._hScrollBar.Maximum += this._hScrollBar.LargeChange;

            this._vScrollBar.Minimum = 0;
            this._vScrollBar.Value = 0;
            // Same scheme as the horizontal bar, except that the overflow is truncated after the
            // subtraction rather than before.
            if (this._canvasSize.Height * this._zoomFactor - this._viewRectHeight > 1)
            {
                this._vScrollBar.Maximum =
                    (int)(this._canvasSize.Height * this._zoomFactor - this._viewRectHeight);
            }
            else
            {
                this._vScrollBar.Visible = false;
            }
            if (this._hScrollBar.Visible)
            {
                this._vScrollBar.Maximum += this._hScrollBar.Height;
            }
            this._vScrollBar.LargeChange = this._vScrollBar.Maximum / 2;
            this._vScrollBar.SmallChange = this._vScrollBar.Maximum / 10;
            this._vScrollBar.Maximum += this._vScrollBar.LargeChange;
        }

        /// <summary>
        /// Dragging a scrollbar returns the wheel to scrolling when auto toggling is on, and
        /// Invalidate makes OnPaint read the new Value.
        /// </summary>
        private void OnScrolled(object sender, ScrollEventArgs e)
        {
            if (this.AutoToggleMouseWheeFunction)
            {
                this.UseMouseWheelForZoom = false;
            }
            this.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        private IContainer components = null;

        private HScrollBar _hScrollBar;

        private VScrollBar _vScrollBar;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._hScrollBar = new HScrollBar();
            this._vScrollBar = new VScrollBar();
            this.SuspendLayout();
            // 
            // hScrollBar
            // 
            this._hScrollBar.Location = new Point(32, 119);
            this._hScrollBar.Name = "_hScrollBar";
            this._hScrollBar.Size = new Size(80, 17);
            this._hScrollBar.TabIndex = 0;
            this._hScrollBar.Scroll += new ScrollEventHandler(this.OnScrolled);
            // 
            // vScrollBar
            // 
            this._vScrollBar.Location = new Point(95, 21);
            this._vScrollBar.Name = "_vScrollBar";
            this._vScrollBar.Size = new Size(17, 80);
            this._vScrollBar.TabIndex = 1;
            this._vScrollBar.Scroll += new ScrollEventHandler(this.OnScrolled);
            // 
            // XImagePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._vScrollBar);
            this.Controls.Add(this._hScrollBar);
            this.Name = "XImagePanel";
            this.ResumeLayout(false);
        }

        #endregion
    }
}

/*
 * PictureBox that stretches its image to its bounds and is zoomed and panned by resizing and
 * moving the whole control inside its parent. Mousewheeling, called with coordinates in the
 * parent's client space, scales the box around the mouse point, and a left-button drag moves it.
 * RestrictLeft and RestrictTop keep the box either inside the parent or covering it. Resizing fits
 * the image to a given client size while keeping its aspect ratio. SuspendResize hands a refit
 * action and a setter for the suspension flag to a Suspension object.
 */
namespace com.mivenia.framework.gui.controls
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using common.context;

    public class ZoomPictureBox : PictureBox
    {
        /// <summary>
        /// Each wheel step scales the size by 1.1 when zooming in and by 1/1.1 when zooming out.
        /// </summary>
        private const double ZoomStep = 1 + (double) 1/10;

        private const long MaxPixels = 63000000;

        private Point _mouseDown;

        private bool _resizingSuspended = false;

        public ZoomPictureBox()
        {
            this.SizeMode = PictureBoxSizeMode.StretchImage;
            this.MouseDown += OnMouseDown;
            this.MouseMove += OnMouseMove;
        }

        public void Mousewheeling(MouseEventArgs e)
        {
            // The event coordinates are compared with Left..Bottom, so they must be in the
            // parent's client coordinates.
            if (e.X >= this.Left && e.X <= this.Right && e.Y >= this.Top && e.Y <= this.Bottom)
            {
                Point relativeMousePoint = new Point(e.X - this.Left, e.Y - this.Top);

                double relX_Pos = ((double)relativeMousePoint.X / (double)this.Width);
                double relY_Pos = ((double)relativeMousePoint.Y / (double)this.Height);

                double zoomFaktor = e.Delta > 0 ? ZoomStep : 1 / ZoomStep;
                var newHeight = Convert.ToInt32(zoomFaktor * this.Height);
                var newWidth = Convert.ToInt32(zoomFaktor * this.Width);

                Size clientSize = this.Parent.ClientSize;
                // A step applies only if the new size still reaches the parent's client size in at
                // least one dimension and its pixel count stays at or below MaxPixels, so zooming
                // out stops once the box would be smaller than the parent both ways.
                if (newHeight >= clientSize.Height  
                    || newWidth >= clientSize.Width)                   
                    if (MaxPixels >= Convert.ToInt64(newHeight) * Convert.ToInt64(newWidth))
                    {
                        // Shifting by the relative position times the size change keeps the point
                        // under the mouse fixed. Example: Left 0, Width 1000, the mouse at 250 and
                        // a zoom in to 1100 give Left -25; 0.25 of 1100 is 275, so the point stays
                        // at 250.
                        int newLeft = this.RestrictLeft(this.Left + Convert.ToInt32(relX_Pos * (this.Width - newWidth)), newWidth);
                        int newTop = this.RestrictTop(this.Top + Convert.ToInt32(relY_Pos * (this.Height - newHeight)), newHeight);

                        this.Bounds =
                            new Rectangle(
                                new Point(
                                    newLeft,
                                    newTop),
                                new Size(
                                    newWidth,
                                    newHeight));
                    }
             }
        }

        public void Resizing(Size clientSize)
        {
            if (!this._resizingSuspended)
            {
                // Image must be set. The smaller of the two scale factors makes both sides fit: an
                // 800 by 600 image in a 400 by 400 client scales by 0.5 to 400 by 300 and is
                // placed at 0, 50.
                int imageWidth = this.Image.Width;
                int imageHeight = this.Image.Height;

                var clientWidth = clientSize.Width;
                var clientHeight = clientSize.Height;

                var widthFactor = (double)clientWidth / (double)imageWidth;
                var heightFactor = (double)clientHeight / (double)imageHeight;
                var zoomfactor= 
                    (widthFactor <= heightFactor) ? 
                    widthFactor : heightFactor;

                this.Width = (int)(imageWidth * zoomfactor);
                this.Height = (int)(imageHeight * zoomfactor);

                this.Left = (clientWidth - this.Width) / 2;
                this.Top = (clientHeight - this.Height) / 2;
            }
        }

        public IDisposable SuspendResize(Func<Size> getClientSize)
        {
            return new Suspension(
                () => this.Resizing(getClientSize()),
                suspended => this._resizingSuspended = suspended);
        }

        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Stored in the box's own coordinates; because the box follows the mouse, the same
                // grab point stays under the cursor.
                this._mouseDown = e.Location;
            }
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                var newLeft = this.RestrictLeft(this.Left + e.X - this._mouseDown.X, this.Width);
                var newTop = this.RestrictTop(this.Top + e.Y - this._mouseDown.Y, this.Height);
                this.Location =
                    new Point(
                        newLeft,
                        newTop);
            }
        }

        /// <summary>
        /// When the box is taller than the parent, top ranges from parent height minus box height
        /// up to 0, so no gap shows. When the box is shorter, top ranges from 0 up to parent height
        /// minus box height, so the box stays inside. Example: parent 500 and height 800 allow
        /// -300..0.
        /// </summary>
        private int RestrictTop(int top, int height)
        {
            var minTop = Math.Min(0, this.Parent.ClientSize.Height - height);
            if (top <= minTop)
            {
                return minTop;
            }

            var maxTop = Math.Max(0, this.Parent.ClientSize.Height - height);
            if (top > maxTop)
            {
                return maxTop;
            }

            return top;
        }

        private int RestrictLeft(int left, int width)
        {
            var minLeft = Math.Min(0, this.Parent.ClientSize.Width - width);
            if (left < minLeft)
            {
                return minLeft;
            }

            var maxLeft = Math.Max(0, this.Parent.ClientSize.Width - width);
            if (left > maxLeft)
            {
                return maxLeft;
            }

            return left;
        }
    }
}

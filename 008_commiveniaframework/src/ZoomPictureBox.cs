/*
 * Picture box that stretches its image over its own bounds and is zoomed and panned by moving and
 * resizing those bounds inside its parent. Resizing fits the image to a client size, the mouse
 * wheel scales it about the cursor, and a left-button drag moves it. RestrictLeft and RestrictTop
 * clamp each new position.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace com.mivenia.framework
{
    public class ZoomPictureBox : PictureBox
    {
        private const double ZoomStep = 1.1;
        private const long MaxPixels = 63000000;
        private bool _resizingSuspended;
        private Point _mouseDown;

        public ZoomPictureBox()
        {
            SizeMode = PictureBoxSizeMode.StretchImage;
            MouseDown += OnMouseDown;
            MouseMove += OnMouseMove;
        }


        public void Mousewheeling(MouseEventArgs e)
        {
            // e is in the parent's client coordinates, so it is compared with this box's
            // parent-relative bounds.
            if (e.X >= Left && e.X <= Right && e.Y >= Top && e.Y <= Bottom)
            {
                var local = new Point(e.X - Left, e.Y - Top);

                double xc = (double)local.X / (double)Width;
                double yc = (double)local.Y / (double)Height;

                double zoom = e.Delta > 0 ? ZoomStep : 1 / ZoomStep;

                int h = Convert.ToInt32(zoom * Height);
                int w = Convert.ToInt32(zoom * Width);

                Size size = Parent.ClientSize;
                // A step applies only while the result still reaches the parent's client width or
                // height, and only while width times height, computed in long, stays within
                // MaxPixels.
                if (h >= size.Height || w >= size.Width)
                {
                    if (MaxPixels >= Convert.ToInt64(h) * Convert.ToInt64(w))
                    {
                        // Keeps the cursor over the same image point. For example, with width 400
                        // and the cursor at local x 100, xc is 0.25; zooming in gives w 440, and
                        // left moves by 0.25*(400-440) = -10.
                        int newLeft = RestrictLeft(Left + Convert.ToInt32(xc * (Width - w)), w);
                        int newTop = RestrictTop(Top + Convert.ToInt32(yc * (Height - h)), h);

                        Bounds = new Rectangle(new Point(newLeft, newTop), new Size(w, h));
                    }
                }
            }
        }

        public void Resizing(Size clientSize)
        {
            if (!_resizingSuspended && Image != null)
            {
                int w = Image.Width;
                int h = Image.Height;

                int cw = clientSize.Width;
                int ch = clientSize.Height;

                var rw = (double)cw / (double)w;
                var rh = (double)ch / (double)h;
                var r = rw <= rh ? rw : rh;

                // Uses the smaller scale ratio and centres the result. For example, 800x600 into
                // 400x400 gives r 0.5, a 400x300 box, Left 0 and Top 50.
                Width = (int)(w * r);
                Height = (int)(h * r);

                Left = (cw - Width) / 2;
                Top = (ch - Height) / 2;
            }
        }

        public IDisposable SuspendResize(Func<Size> getClientSize)
        {
            return new Suspension(() => Resizing(getClientSize()), b => _resizingSuspended = b);
        }

        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                _mouseDown = e.Location;
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Both positions are box-local, so their difference from the press point is how
                // far the box moves.
                Location = new Point(RestrictLeft(Left + e.X - _mouseDown.X, Width), RestrictTop(Top + e.Y - _mouseDown.Y, Height));
            }
        }

        private int RestrictTop(int top, int height)
        {
            int min = Math.Min(0, Parent.ClientSize.Height - height);
            if (top <= min)
                return min;

            int max = Math.Max(0, Parent.ClientSize.Height - height);
            if (top > max)
                return max;

            return top;
        }

        /// <summary>
        /// The allowed range runs between 0 and client width minus box width. For example, with
        /// client width 500, an 800-wide box gets left from -300 to 0, and a 300-wide box gets 0 to
        /// 200.
        /// </summary>
        private int RestrictLeft(int left, int width)
        {
            int min = Math.Min(0, Parent.ClientSize.Width - width);
            if (left < min)
                return min;

            int max = Math.Max(0, Parent.ClientSize.Width - width);
            if (left > max)
                return max;

            return left;
        }
    }
}

/*
 * Draws navigation overlays on a PictureBox and tests whether mouse points hit them. Overlay
 * geometry is given as fractions of the box, mostly on a 30-part grid: a magnifier in the top-left
 * corner and triangular arrows near the lower corners. Drawing happens only in extended style. The
 * hover handlers switch the overlay color between a faint sampled color and opaque green, and set
 * a hand cursor over active regions. The hit tests reflect only the flags from the last
 * NotifyContent call, which the owning change state makes on each paint.
 */
using System.Drawing;
using System.Windows.Forms;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.picture
{
    internal class PictureDecorator
    {
        private readonly PictureBox _pictureBox;
        private readonly bool _extendedStyle;

        /// <summary>
        /// Set on hover in extended style and cleared on leave; selects the highlighted drawing
        /// color.
        /// </summary>
        private bool _mouseOver;
        /// <summary>
        /// Flags from the last NotifyContent: any picture, a previous one, a next one.
        /// </summary>
        private bool _content;
        private bool _prev;
        private bool _next;

        /// <summary>
        /// Divisor of the arrow grid: a coordinate of 27 means 27/30 of the width or height.
        /// </summary>
        private const float ArrowScale = 30f;

        public PictureDecorator(PictureBox pictureBox, bool extendedStyle)
        {
            _pictureBox = pictureBox;
            _extendedStyle = extendedStyle;
            _pictureBox.MouseLeave -= PictureBoxMouseLeave;
            _pictureBox.MouseLeave += PictureBoxMouseLeave;
            _pictureBox.MouseHover -= PictureBoxMouseHover;
            _pictureBox.MouseHover += PictureBoxMouseHover;
            _pictureBox.MouseMove -= PictureBoxMouseMove;
            _pictureBox.MouseMove += PictureBoxMouseMove;
        }

        public void NotifyContent(bool content, bool prev, bool next)
        {
            _content = content;
            _prev = prev;
            _next = next;
        }

        /// <summary>
        /// Triangle pointing left, with its tip at 1/30 of the width and 27/30 of the height and
        /// its base at 3/30 from 25/30 to 29/30. In a 300 by 300 rectangle that is (10,270),
        /// (30,250) and (30,290).
        /// </summary>
        public void DrawLeftArrow(Graphics g, Rectangle r)
        {
            var height = (float)r.Height;
            var width = (float)r.Width;
            var point1 = new PointF(width * 1 / ArrowScale, height * 27 / ArrowScale);
            var point2 = new PointF(width * 3 / ArrowScale, height * 25 / ArrowScale);
            var point3 = new PointF(width * 3 / ArrowScale, height * 29 / ArrowScale);
            if (!_extendedStyle) { return; }
            var color = DrawingColor();
            g.FillPolygon(new SolidBrush(color), new[] { point1, point2, point3, });
        }

        /// <summary>
        /// Mirror image of the left arrow, with its tip at 29/30 of the width and its base at
        /// 27/30.
        /// </summary>
        public void DrawRightArrow(Graphics g, Rectangle r)
        {
            var height = (float)r.Height;
            var width = (float)r.Width;
            var point1 = new PointF(width * 29 / ArrowScale, height * 27 / ArrowScale);
            var point2 = new PointF(width * 27 / ArrowScale, height * 25 / ArrowScale);
            var point3 = new PointF(width * 27 / ArrowScale, height * 29 / ArrowScale);
            if (!_extendedStyle) { return; }
            var color = DrawingColor();
            g.FillPolygon(new SolidBrush(color), new[] { point1, point3, point2, });
        }

        /// <summary>
        /// The magnifier fits a cell one fifth of the height tall and three quarters of that wide.
        /// It is drawn as a circle with a plus sign inside and a thicker handle running down to the
        /// bottom-left.
        /// </summary>
        public void DrawMagnifier(Graphics g, Rectangle r)
        {
            var height = (float)r.Height / 5;
            var width = height * 3f / 4;
            var point1 = new PointF(width / 3, height / 6);
            var size = new SizeF(width * 5 / 7, width * 5 / 7);
            var point2 = new PointF(width * 12 / 24, height * 10 / 24);
            var point3 = new PointF(width * 21 / 24, height * 10 / 24);
            var point4 = new PointF(width * 16 / 24, height * 7 / 24);
            var point5 = new PointF(width * 16 / 24, height * 14 / 24);
            var point6 = new PointF(width / 4, height);
            var point7 = new PointF(width * 6 / 11, height * 2 / 3);
            if (_extendedStyle)
            {
                var color = DrawingColor();
                g.DrawEllipse(new Pen(color, 2), new RectangleF(point1, size));
                g.DrawLine(new Pen(color, 2), point2, point3);
                g.DrawLine(new Pen(color, 2), point4, point5);
                g.DrawLine(new Pen(color, 3), point6, point7);
            }
        }

        /// <summary>
        /// Uses the same cell, with integer math on the control's size: a 200 pixel tall box gives
        /// 40 by 30. It is false while NotifyContent has reported no content.
        /// </summary>
        public bool HitsMagnifier(Point point)
        {
            var height3 = _pictureBox.Height / 5;
            var width3 = height3 * 3 / 4;
            return _content && point.X <= width3 && point.Y <= height3;
        }

        /// <summary>
        /// Active zones lie in the bottom strip from 24/30 of the height, within 4/30 of the width
        /// on the left or beyond 26/30 on the right. For a 300 by 300 box that is y &gt;= 240 with
        /// x &lt;= 40 or x &gt;= 260. left reports the geometric side even when the result is
        /// false.
        /// </summary>
        public bool HitsArrow(Point point, out bool left)
        {
            var height = _pictureBox.Height * 24f / ArrowScale;
            var width1 = _pictureBox.Width * 4f / ArrowScale;
            var width2 = _pictureBox.Width * 26f / ArrowScale;
            left = point.X <= width1 && point.Y >= height;
            var right = point.X >= width2 && point.Y >= height;
            return _prev && left || _next && right;
        }

        private void PictureBoxMouseLeave(object sender, System.EventArgs e)
        {
            _mouseOver = false;
            _pictureBox.Invalidate();
        }

        private void PictureBoxMouseHover(object sender, System.EventArgs e)
        {
            _mouseOver = _extendedStyle;
            _pictureBox.Invalidate();
        }

        private void PictureBoxMouseMove(object sender, MouseEventArgs e)
        {
            bool dummy;
            _pictureBox.Cursor = _extendedStyle && (HitsMagnifier(e.Location) || HitsArrow(e.Location, out dummy)) ? Cursors.Hand : Cursors.Arrow;
        }

        /// <summary>
        /// Hovered overlays are opaque LawnGreen; otherwise the sampled color is used with alpha
        /// 80.
        /// </summary>
        private Color DrawingColor() { return Color.FromArgb(_mouseOver ? 255 : 80, _mouseOver ? Color.LawnGreen : ContrastingColor()); }

        /// <summary>
        /// Samples a 10 by 10 grid over the top-left 10/48 of the bitmap and sums Rec. 709 luma.
        /// 100 samples give at most 25500, so the threshold 12700 means an average luma above 127
        /// returns white, anything else black. Images that are not bitmaps yield black.
        /// </summary>
        private Color ContrastingColor()
        {
            double sum = 0;
            var bitmap = _pictureBox.Image as System.Drawing.Bitmap;
            if (bitmap != null)
            {
                for (var i = 0; i < 10; i++)
                {
                    var x = bitmap.Width * (i + 1) / 48;
                    for (var j = 0; j < 10; j++)
                    {
                        var y = bitmap.Height * (j + 1) / 48;
                        var color = bitmap.GetPixel(x, y);
                        sum += (0.2126 * color.R) + (0.7152 * color.G) + (0.0722 * color.B);
                    }
                }
            }
            return sum > 12700 ? Color.White : Color.Black;
        }
    }
}

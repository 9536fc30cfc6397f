/*
 * Represents points and rectangular frames in relative image coordinates from 0 to 1. It converts
 * them to and from text, where a point is "x;y" and a frame is "x;y-x;y". It also maps between
 * relative points and pixel positions in a display area. There, the image is fitted and centered
 * while keeping its height/width ratio, leaving bars on two sides.
 */
using System;
using System.Drawing;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.tools
{
    public class RelativeFrame : IRelativeFrame
    {
        /// <summary>
        /// Allowed deviation when IsFull compares corners with 0 and 1.
        /// </summary>
        private const double Tolerance = 0.00001;
        private readonly bool _valid;
        private readonly IRelativePoint _topLeft;
        private readonly IRelativePoint _bottomRight;
        public RelativeFrame()
        {
            _valid = false;
        }
        public RelativeFrame(IRelativePoint p1, IRelativePoint p2)
        {
            // If either point is invalid, the frame stays invalid with both corners null.
            if (!p1.Valid || !p2.Valid) return;
            // Min/Max normalizes the corners, so (0.8,0.2) and (0.1,0.6) give TopLeft (0.1,0.2)
            // and BottomRight (0.8,0.6).
            var y1 = Math.Min(p1.RelativeY, p2.RelativeY);
            var x1 = Math.Min(p1.RelativeX, p2.RelativeX);

            var y2 = Math.Max(p1.RelativeY, p2.RelativeY);
            var x2 = Math.Max(p1.RelativeX, p2.RelativeX);

            _topLeft = new RelativePoint(x1, y1);
            _bottomRight = new RelativePoint(x2, y2);

            _valid = _topLeft.Valid && _bottomRight.Valid;
        }

        public RelativeFrame(string description)
        {
            // An empty text means the full frame, matching Description's empty output for full
            // frames.
            if (string.IsNullOrEmpty(description))
            {
                _valid = true;
                _topLeft = new RelativePoint(0.0, 0.0);
                _bottomRight = new RelativePoint(1.0, 1.0);
                return;
            }

            var parts = description.Split('-');
            // Without a '-' the frame stays invalid with null corners; otherwise validity comes
            // only from the split, not from the parsed corners.
            if (parts.Length <= 1) return;

            _valid = true;
            _topLeft = new RelativePoint(parts[0]);
            _bottomRight = new RelativePoint(parts[1]);
        }

        /// <summary>
        /// Builds a new instance on each access.
        /// </summary>
        public static IRelativeFrame Full => new RelativeFrame(
            new RelativePoint(0.0, 0.0),
            new RelativePoint(1.0, 1.0));

        public bool Valid => _valid;
        public bool IsFull =>
            Math.Abs(_topLeft.RelativeX - 0.0) < Tolerance &&
            Math.Abs(_topLeft.RelativeY - 0.0) < Tolerance &&
            Math.Abs(_bottomRight.RelativeX - 1.0) < Tolerance &&
            Math.Abs(_bottomRight.RelativeY - 1.0) < Tolerance;

        /// <summary>
        /// Gives an empty string for a full frame, otherwise e.g. "0.1;0.2-0.8;0.6".
        /// </summary>
        public string Description => IsFull
                ? string.Empty
                : string.Join("-", new[]
                {
                    _topLeft.Description ,
                    _bottomRight.Description
                });

        public IRelativePoint TopLeft => _topLeft;
        public IRelativePoint BottomRight => _bottomRight;

        /// <summary>
        /// Scales and truncates toward zero, so the frame (0.25,0.5)-(0.75,1.0) on 800x400 gives
        /// location (200,200) and size (400,200).
        /// </summary>
        public Rectangle ToRectangle(Size scaleTo)
        {
            return new Rectangle(
                new Point(
                    (int)(_topLeft.RelativeX * scaleTo.Width),
                    (int)(_topLeft.RelativeY * scaleTo.Height)),
                new Size(
                    (int)((_bottomRight.RelativeX - _topLeft.RelativeX) * scaleTo.Width),
                    (int)((_bottomRight.RelativeY - _topLeft.RelativeY) * scaleTo.Height)));
        }
    }

    public class RelativePoint : IRelativePoint
    {

        public RelativePoint()
        {
            Valid = false;
        }

        public RelativePoint(double relativeX, double relativeY)
        {
            // An out-of-range coordinate leaves the point invalid at (0,0).
            if (relativeX < 0.0 || relativeX > 1.0) return;
            if (relativeY < 0.0 || relativeY > 1.0) return;

            Valid = true;
            RelativeX = relativeX;
            RelativeY = relativeY;
        }

        public RelativePoint(string description)
        {
            if (string.IsNullOrEmpty(description)) return;

            // Parsed with the current culture and without a range check; text without ';' leaves
            // the point invalid.
            var parts = description.Split(';');
            if (parts.Length <= 1) return;
            Valid = true;
            RelativeX = double.Parse(parts[0]);
            RelativeY = double.Parse(parts[1]);
        }

        /// <summary>
        /// Inverse of ToAbsolute: in a 400x200 area with image ratio 1, the image fills x 100..300,
        /// and the pixel (150,50) maps to rx = 0.5 + 150/200 - 200/200 = 0.25, ry = 0.25.
        /// </summary>
        public RelativePoint(Point point, Size size, double imageRatio)
        {
            if (imageRatio <= 0) return;
            if (size.Height <= 0) return;
            if (size.Width <= 0) return;

            double rx, ry;
            var aspectRatio = (double)size.Height / (double)size.Width;
            // The image is relatively taller than the area, so it spans the full height, with bars
            // left and right.
            if (imageRatio > aspectRatio) // height
            {
                rx = 0.5 + point.X * imageRatio / size.Height - 0.5 * size.Width * imageRatio / size.Height;
                ry = (double)point.Y / size.Height;
            }
            else
            {
                rx = point.X / (double)size.Width;
                ry = 0.5 + point.Y / (imageRatio * size.Width) - (0.5 * size.Height / (imageRatio * size.Width));
            }

            // Clicks in the bars or beyond the edges are clamped to the nearest image edge.
            if (rx < 0) rx = 0.0;
            if (rx > 1) rx = 1.0;

            if (ry < 0) ry = 0.0;
            if (ry > 1) ry = 1.0;

            Valid = true;
            RelativeX = rx;
            RelativeY = ry;
        }

        public bool Valid { get; }
        /// <summary>
        /// Writes up to 15 decimals without trailing zeros, in the current culture, so 0.25 becomes
        /// "0.25".
        /// </summary>
        public string Description => string.Join(";", new[] { RelativeX.ToString("0.###############"), RelativeY.ToString("0.###############") });
        public double RelativeX { get; }
        public double RelativeY { get; }

        /// <summary>
        /// Returns Point.Empty for an invalid point. Otherwise it centers the fitted image: in a
        /// 400x200 area with ratio 1, (0.25,0.25) gives X = 200*(0.25-0.5)+200 = 150 and Y = 50.
        /// </summary>
        public Point ToAbsolute(Size size, double imageRatio)
        {
            var ret = Point.Empty;
            if (!Valid)
                return ret;

            var aspectRatio = (double)size.Height / (double)size.Width;
            if (imageRatio > aspectRatio) // height
            {
                ret.X = (int)(size.Height / imageRatio * (RelativeX - 0.5) + 0.5 * size.Width);
                ret.Y = (int)(RelativeY * size.Height);
            }
            else
            {
                ret.X = (int)(RelativeX * size.Width);
                ret.Y = (int)(imageRatio * size.Width * (RelativeY - 0.5) + 0.5 * size.Height);
            }

            return ret;
        }
    }
}

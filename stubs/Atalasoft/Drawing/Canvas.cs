// Stands in for Atalasoft DotImage's drawing classes (Atalasoft.Imaging.Drawing; the commercial library is not
// served): text drawn onto an AtalaImage with System.Drawing.
using System.Drawing;
using System.Drawing.Drawing2D;
using GdiFormat = System.Drawing.Imaging.PixelFormat;
using System.Drawing.Text;

namespace Atalasoft.Imaging.Drawing
{
    public enum FontQuality
    {
        Default,
        AntiAliased
    }

    public class SolidFill
    {
        public SolidFill(Color color)
        {
            Color = color;
        }

        public Color Color { get; }
    }

    public class TextFormat
    {
        public TextFormat()
        {
        }

        public TextFormat(StringAlignment alignment, float angle, float interCharacterSpace)
        {
            Alignment = alignment;
            Angle = angle;
            InterCharacterSpace = interCharacterSpace;
        }

        /// <summary>Alignment of the text lines.</summary>
        public StringAlignment Alignment { get; set; }

        /// <summary>Rotation in degrees, counter-clockwise around the text position.</summary>
        public float Angle { get; set; }

        /// <summary>Extra space between characters (not applied by this stand-in's GDI+ text drawing).</summary>
        public float InterCharacterSpace { get; set; }
    }

    public class Canvas
    {
        private readonly AtalaImage _image;

        public Canvas(AtalaImage image)
        {
            // GDI+ draws on no indexed bitmap, so such an image is turned into 24-bit colour first.
            if ((image.Bitmap.PixelFormat & GdiFormat.Indexed) != 0)
            {
                var old = image.Bitmap;
                image.Bitmap = AtalaImage.Redraw(old, old.Width, old.Height, GdiFormat.Format24bppRgb);
                old.Dispose();
            }
            _image = image;
        }

        /// <summary>0 draws without anti-aliasing of shapes; any higher level smooths them.</summary>
        public double SmoothingLevel { get; set; }

        public FontQuality FontQuality { get; set; }

        public static SizeF CalculateTextSize(string text, Font font)
        {
            using (var bitmap = new Bitmap(1, 1))
            using (var g = Graphics.FromImage(bitmap))
            {
                return g.MeasureString(text, font);
            }
        }

        /// <summary>Draws the text with its top left at the position, on a background box unless the background is
        /// transparent.</summary>
        public void DrawText(string text, Point position, Font font, SolidFill fill, SolidFill background, TextFormat format)
        {
            using (var g = Graphics.FromImage(_image.Bitmap))
            using (var brush = new SolidBrush(fill.Color))
            using (var stringFormat = new StringFormat { Alignment = format.Alignment })
            {
                g.SmoothingMode = SmoothingLevel > 0 ? SmoothingMode.AntiAlias : SmoothingMode.None;
                g.TextRenderingHint = FontQuality == FontQuality.AntiAliased ? TextRenderingHint.AntiAlias : TextRenderingHint.SystemDefault;
                g.TranslateTransform(position.X, position.Y);
                g.RotateTransform(-format.Angle);
                var box = new RectangleF(PointF.Empty, g.MeasureString(text, font));
                if (background.Color.A > 0)
                {
                    using (var backgroundBrush = new SolidBrush(background.Color))
                    {
                        g.FillRectangle(backgroundBrush, box);
                    }
                }
                g.DrawString(text, font, brush, box, stringFormat);
            }
        }
    }
}

/*
 * Makes a faded copy of an image for a disabled look by redrawing it through a colour matrix that
 * lowers only its alpha.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace com.mivenia.framework.common.ui
{
    public static class ImageExtensions
    {
        public static Bitmap ToDisabledStyle(this Image source)
        {
            // A new ColorMatrix starts as identity, and Matrix33 scales alpha. A fully opaque
            // pixel (alpha 255) ends at about 102, while colours stay the same.
            var m = new ColorMatrix {Matrix33 = 0.4f};
            var dest = new Bitmap(source.Width, source.Height, source.PixelFormat);
            dest.SetResolution(source.HorizontalResolution, source.VerticalResolution);
            using (var g = Graphics.FromImage(dest))
            using (ImageAttributes attributes = new ImageAttributes())
            {
                attributes.SetColorMatrix(m);
                g.DrawImage(source, new Rectangle(0, 0, source.Width, source.Height), 0,
                    0, source.Width, source.Height, GraphicsUnit.Pixel, attributes);
                // The caller owns the returned bitmap and is responsible for disposing it.
                return dest;
            }
        }
    }
}

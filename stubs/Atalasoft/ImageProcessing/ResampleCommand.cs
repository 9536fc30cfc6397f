// Stands in for Atalasoft DotImage's image commands (Atalasoft.Imaging.ImageProcessing; the commercial library is not
// served): the resample the callers apply, done with System.Drawing's bicubic interpolation.
using System.Drawing;
using GdiFormat = System.Drawing.Imaging.PixelFormat;

namespace Atalasoft.Imaging.ImageProcessing
{
    public abstract class ImageCommand
    {
        /// <summary>Returns the processed image; the source is left unchanged.</summary>
        public abstract AtalaImage Apply(AtalaImage image);
    }

    public class ResampleCommand : ImageCommand
    {
        public ResampleCommand(Size destinationSize)
        {
            DestinationSize = destinationSize;
        }

        public Size DestinationSize { get; }

        public override AtalaImage Apply(AtalaImage image)
        {
            var format = Image.IsAlphaPixelFormat(image.Bitmap.PixelFormat) ? GdiFormat.Format32bppArgb : GdiFormat.Format24bppRgb;
            return new AtalaImage(AtalaImage.Redraw(image.Bitmap, DestinationSize.Width, DestinationSize.Height, format))
            {
                ColorProfile = image.ColorProfile
            };
        }
    }
}

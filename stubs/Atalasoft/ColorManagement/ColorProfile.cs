// Stands in for Atalasoft DotImage's ColorProfile and ColorTransform (Atalasoft.Imaging.ColorManagement; the commercial
// library is not served): ICC profiles kept as bytes; the CMYK conversion itself is done by Debian's ImageMagick when
// the image is saved (see AtalaImage.Save), since GDI+ holds no CMYK pixels.
using System;
using System.IO;
using System.Text;

namespace Atalasoft.Imaging.ColorManagement
{
    public class ColorProfile
    {
        public ColorProfile(string fileName) : this(File.ReadAllBytes(fileName))
        {
        }

        internal ColorProfile(byte[] data)
        {
            // An ICC profile has a 128-byte header with the signature "acsp" at offset 36.
            if (data.Length < 128 || Encoding.ASCII.GetString(data, 36, 4) != "acsp")
            {
                throw new ArgumentException("No ICC colour profile.");
            }
            Data = data;
        }

        internal byte[] Data { get; }
    }

    public class ColorTransform
    {
        public ColorTransform(ColorProfile source, ColorProfile destination)
        {
            Source = source ?? throw new ArgumentNullException(nameof(source));
            Destination = destination ?? throw new ArgumentNullException(nameof(destination));
        }

        internal ColorProfile Source { get; }

        internal ColorProfile Destination { get; }

        /// <summary>Returns the image in the destination colour space; only CMYK is produced.</summary>
        public AtalaImage ConvertColorSpace(AtalaImage image, PixelFormat pixelFormat)
        {
            if (pixelFormat != PixelFormat.Pixel32bppCmyk)
            {
                throw new ArgumentException("Only the conversion to CMYK is available.", nameof(pixelFormat));
            }
            return image.WithCmykTransform(this);
        }
    }
}

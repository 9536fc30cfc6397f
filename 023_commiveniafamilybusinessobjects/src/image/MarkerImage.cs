/*
 * Describes a marker icon, either from a given path and size or derived from a LocatedImage's
 * thumbnail. The derived size is scaled from the thumbnail's pixel size, with a fallback when the
 * file is absent.
 */
using System;
using System.Drawing;

namespace com.mivenia.family.businessobjects.image
{
    public class MarkerImage
    {
        private readonly LocatedImage _image;

        public MarkerImage(string iconPath, Size iconSize)
        {
            IconPath = iconPath;
            IconSize = iconSize;
        }

        public MarkerImage(LocatedImage image)
        {
            _image = image;
            // Uri needs an absolute path, so a relative or empty ThumbnailPath makes the
            // constructor throw.
            IconPath = new Uri(image.ThumbnailPath).AbsoluteUri;
            if (System.IO.File.Exists(image.ThumbnailPath))
            {
                Size imageSize;
                using (Image thumbnail = Image.FromFile(image.ThumbnailPath))
                {
                    imageSize = thumbnail.Size;
                }
                // Scales to an area of about 3000 pixels while keeping the aspect ratio. For
                // example, an 800x600 thumbnail gives a factor of sqrt(3000/480000) ≈ 0.079, so
                // the icon is 63x47.
                double s1 = imageSize.Width*imageSize.Height;
                double faktor = System.Math.Sqrt(3000/s1);
                double faktoredWidth = imageSize.Width*faktor;
                double faktoredHeight = imageSize.Height*faktor;
                IconSize = new Size(Convert.ToInt32(faktoredWidth), Convert.ToInt32(faktoredHeight));
            }
            else
            {
                // If the thumbnail file does not exist, the icon size falls back to 200x200.
                IconSize = new Size(Convert.ToInt32(200), Convert.ToInt32(200));
            }
        }

        public string IconPath { get; private set; }
        public Size IconSize { get; private set; }

        public LocatedImage LocatedImage
        {
            get { return _image; }
        }
    }
}

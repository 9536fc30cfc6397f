/*
 * Describes a map marker by icon path and icon size. When built from a LocatedImage, it uses the
 * thumbnail as a file URI and scales the icon to about 3000 square pixels, keeping the aspect
 * ratio.
 */
using System;
using System.Drawing;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.image
{
    public class MarkerImage
    {
        public MarkerImage(string iconPath, Size iconSize)
        {
            IconPath = iconPath;
            IconSize = iconSize;
        }

        public MarkerImage(LocatedImage image)
        {
            LocatedImage = image;
            IconPath = new Uri(image.ThumbnailPath).AbsoluteUri;

            if (System.IO.File.Exists(image.ThumbnailPath))
            {
                Size size;
                // The thumbnail is opened only to read its size and is disposed straight away, so
                // the file is not held.
                using (var thumbnail = Image.FromFile(image.ThumbnailPath))
                {
                    size = thumbnail.Size;
                }
                // For a 200x150 thumbnail, the area is 30000 and the factor is sqrt(0.1), about
                // 0.316. This gives 63x47, close to 3000 pixels.
                double totalSize = (size.Width * size.Height);
                double factor = Math.Sqrt(3000 / totalSize);
                double width = size.Width * factor;
                double height = size.Height * factor;

                var size2 = new Size(Convert.ToInt32(width), Convert.ToInt32(height));
                IconSize = size2;
            }
            else
            {
                // Used when the thumbnail file is missing.
                IconSize = new Size(Convert.ToInt32(200), Convert.ToInt32(200));
            }
        }

        public string IconPath { get; }
        public Size IconSize { get; }
        public LocatedImage LocatedImage { get; }
    }
}

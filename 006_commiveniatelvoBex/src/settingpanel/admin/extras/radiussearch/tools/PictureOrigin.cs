/*
 * Holds a picture's file name, crop frame, rotation angle and size flag. It converts them to and
 * from one '#'-separated text: name#frame#angle#SMALL or LARGE.
 */
using System;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.tools
{
    public class PictureOrigin
    {
        public PictureOrigin()
        {
            Frame = RelativeFrame.Full;
        }
        public PictureOrigin(string description)
        {
            var parts = description.Split('#');
            FileName = parts[0];
            // Missing or empty fields fall back to the full frame, angle 0 and not downsized; any
            // fourth value other than "SMALL" means not downsized.
            Frame = (parts.Length <= 1 || string.IsNullOrEmpty(parts[1])) ? RelativeFrame.Full : new RelativeFrame(parts[1]);
            RotationAngle = parts.Length > 2 && !string.IsNullOrEmpty(parts[2]) ? int.Parse(parts[2]) : 0;
            Downsized = parts.Length > 3 && !string.IsNullOrEmpty(parts[3]) && parts[3] == "SMALL";
        }

        public string FileName { get; set; }
        public IRelativeFrame Frame { get; set; }
        public int RotationAngle { get; set; }
        public bool Downsized { get; set; }

        /// <summary>
        /// A full frame writes an empty frame field, which the string constructor reads back as
        /// full.
        /// </summary>
        public string Describe=> string.Join("#", new[]
        {
            FileName,
            Frame.Description,
            RotationAngle.ToString(System.Globalization.CultureInfo.InvariantCulture),
            Downsized ? "SMALL" : "LARGE"
        });
    }
}

using System.Drawing;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces
{
    /// <summary>
    /// Point stored relative to the image size rather than in pixels. With both values in 0..1, a
    /// RelativeX of 0.5 lies halfway across the width. The pixel result therefore depends on the
    /// size passed to ToAbsolute. It does not depend on any earlier size.
    /// </summary>
    public interface IRelativePoint
    {
        bool Valid { get; }

        string Description { get; }

        /// <summary>
        /// Relativer X-Wert im Bereich 0..1
        /// </summary>
        double RelativeX { get; }

        /// <summary>
        /// Relativer Y-Wert im Bereich 0..1
        /// </summary>
        double RelativeY { get; }

        /// <summary>
        /// Gibt den Pixelpunkt bei einer "Bildgröße" an, die im Moment der relativen Berechnung herrschte.
        /// </summary>
        /// <param name="size">Die "Bildgröße" als physische Maße</param>
        /// <param name="imageRatio">Die "Bildgröße" als Verhältnis height/width (anstatt eines logischen oder physischen Maßes)</param>
        Point ToAbsolute(Size size, double imageRatio);
    }
}

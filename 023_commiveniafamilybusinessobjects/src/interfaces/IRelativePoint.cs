using System.Drawing;

namespace com.mivenia.family.businessobjects.interfaces
{
    /// <summary>
    /// Point stored relative to the image size rather than in pixels (both values in 0..1).
    /// </summary>
    public interface IRelativePoint
    {
        bool Valid { get; }

        string Description { get; }

        double RelativeX { get; }

        double RelativeY { get; }

        Point ToAbsolute(Size size, double imageRatio);
    }
}

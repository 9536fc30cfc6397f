/*
 * Rectangle held as two relative corner points. ToRectangle turns it into pixels for a given size.
 */
using System.Drawing;

namespace com.mivenia.family.businessobjects.interfaces
{
    public interface IRelativeFrame
    {
        bool Valid { get; }

        bool IsFull { get; }

        string Description { get; }

        IRelativePoint TopLeft { get; }

        IRelativePoint BottomRight { get; }

        Rectangle ToRectangle(Size scaleTo);
    }
}

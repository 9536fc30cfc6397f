/*
 * Declares a frame spanned by two relative points, with validity and full-frame flags, a
 * description, and conversion to a pixel Rectangle for a given Size.
 */
using System.Drawing;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces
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

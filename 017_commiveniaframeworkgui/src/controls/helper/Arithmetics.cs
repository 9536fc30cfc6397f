/*
 * Extension giving a rectangle's midpoint; integer halving means Left 0 and Width 5 yield X 2.
 */
namespace com.mivenia.framework.gui.controls.helper
{
    using System.Drawing;

    public static class Arithmetics
    {
        public static Point Center(this Rectangle rectangle)
        {
            return new Point(rectangle.Left + rectangle.Width / 2, rectangle.Top + rectangle.Height / 2);
        }
    }
}

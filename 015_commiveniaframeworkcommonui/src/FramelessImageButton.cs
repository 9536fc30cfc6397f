/*
 * Button that switches itself to flat style with a zero-width, fully transparent border when first
 * created, so it draws without a frame.
 */
using System.Windows.Forms;
using System.Drawing;

namespace com.mivenia.framework.common.ui
{
    public class FramelessImageButton : Button
    {
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            FlatAppearance.BorderColor = Color.FromArgb(0, 0xff, 0xff, 0xff); //Transparent
        }
    }
}

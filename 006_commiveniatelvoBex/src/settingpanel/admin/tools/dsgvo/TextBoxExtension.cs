/*
 * Extends any Control, not only text boxes, to switch between enabled and disabled states.
 * Disabling also removes the control from the tab order, greys its background and shows an arrow
 * cursor.
 */
using System.Drawing;
using System.Windows.Forms;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.dsgvo
{
    public static class TextBoxExtension
    {
        public static void Enable(this Control control, bool flag)
        {
            control.Enabled = flag;
            control.TabStop = flag;
            if (flag)
            {
                control.BackColor = Color.White;
                control.Cursor = Cursors.IBeam;
            }   
            else
            {
                control.BackColor = Color.WhiteSmoke;
                control.Cursor = Cursors.Arrow;
            }
               
        }
    }
}

/*
 * A text box that discards WM_SETFOCUS messages, so the base control never handles receiving
 * focus.
 */
using System.Windows.Forms;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.audit
{

   public class TextBoxWithoutFocus : TextBox
   {
      private const int WM_SETFOCUS = 0x0007;

      protected override void WndProc(ref System.Windows.Forms.Message m)
      {
         if (m.Msg == WM_SETFOCUS)
         {
            return;
         }
         base.WndProc(ref m);
      }
   }
}

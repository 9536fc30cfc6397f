using System.Windows.Forms;

namespace com.mivenia.framework.common.ui
{
    /// <summary>
    /// Panel that can take the focus (TabStop, Focus()), so a scrolling panel gets the mouse wheel.
    /// </summary>
    public class XPanel : Panel
    {
        public XPanel()
        {
            SetStyle(ControlStyles.Selectable, true);
        }
    }
}

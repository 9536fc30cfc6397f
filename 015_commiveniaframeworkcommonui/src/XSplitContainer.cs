using System.Windows.Forms;

namespace com.mivenia.framework.common.ui
{
    /// <summary>
    /// Split container of the toolkit; the dialogs use it with the members of SplitContainer.
    /// </summary>
    public class XSplitContainer : SplitContainer
    {
    }
}

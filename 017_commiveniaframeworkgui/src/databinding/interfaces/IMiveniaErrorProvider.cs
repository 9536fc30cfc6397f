using System.Windows.Forms;

namespace com.mivenia.framework.gui.databinding.interfaces
{
    /// <summary>
    /// Shows validation messages at the controls; the key names the resource label of the text.
    /// </summary>
    public interface IMiveniaErrorProvider
    {
        void ShowValidationWarning(Control control, string key);
    }
}

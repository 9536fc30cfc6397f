using System.Windows.Forms;

namespace com.mivenia.framework.gui.databinding
{
    /// <summary>
    /// Combo box for the values of an enum; its change state is that of the selected item.
    /// </summary>
    public class EnumComboBox : ComboBox
    {
    }
}

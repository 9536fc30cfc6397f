using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace com.mivenia.framework.gui.databinding
{
    /// <summary>
    /// Group of radio buttons, one per value of an enum.
    /// </summary>
    public class EnumRadioGroup : GroupBox
    {
        public IEnumerable<RadioButton> RadioButtons
        {
            get { return Controls.OfType<RadioButton>(); }
        }
    }
}

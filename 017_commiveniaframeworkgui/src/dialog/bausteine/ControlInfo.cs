using System.Windows.Forms;

namespace com.mivenia.framework.gui.dialog.bausteine
{
    /// <summary>
    /// Help text of a control or grid column, kept in its Tag.
    /// </summary>
    public class ControlInfo
    {
        public ControlInfo(Control control, string helpText, int applicationTipp)
        {
            Control = control;
            HelpText = helpText;
            ApplicationTipp = applicationTipp;
        }

        public ControlInfo(string helpText)
            : this(null, helpText, 0)
        {
        }

        public Control Control { get; }

        public string HelpText { get; }

        /// <summary>
        /// Number of the application tip that belongs to the control; 0 for none.
        /// </summary>
        public int ApplicationTipp { get; }
    }
}

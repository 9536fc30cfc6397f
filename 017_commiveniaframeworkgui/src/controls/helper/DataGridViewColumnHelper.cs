/*
 * Sets a column's Tag to a ControlInfo carrying help text and returns the column for chaining.
 */
namespace com.mivenia.framework.gui.controls.helper
{
    using System.Windows.Forms;
    using dialog.bausteine;

    public static class DataGridViewColumnHelper
    {
        public static DataGridViewColumn HelpText(this DataGridViewColumn column, string helpText)
        {
            column.Tag = new ControlInfo(helpText);
            return column;
        }
    }
}

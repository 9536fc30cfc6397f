/*
 * Empties a ComboBox's item list and its text, then sets SelectedIndex to -1 so no item remains
 * selected.
 */
using System;
using System.Windows.Forms;

namespace com.mivenia.framework.common
{
    public static class ComboboxHelper
    {
        public static void Clear(ComboBox box)
        {
            box.Items.Clear();
            box.Items.Add(String.Empty);
            box.Text = String.Empty;
            box.Items.Clear();
            box.SelectedIndex = -1;
        }
    }
}

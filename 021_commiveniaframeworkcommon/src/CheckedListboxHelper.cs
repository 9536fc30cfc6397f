using System;
using System.Windows.Forms;

namespace com.mivenia.framework.common
{
    /// <summary>
    /// Helper-Class to make operations on the item of a Checklisbox
    /// </summary>
    public static class CheckedListboxHelper
    {
        /// <summary>
        /// Checks all (or none) items in the <see cref="CheckedListBox"/> object
        /// </summary>
        /// <param name="lst">The <see cref="CheckedListBox"/> object containing the items</param>
        /// <param name="isChecked">Pass true if you want to check all the items, false if you want to uncheck them</param>
        private static void CheckAll(CheckedListBox lst, bool isChecked)
        {
            // Checks every item through the shared helper, so a ItemCheck handler fires once per
            // item.
            var count = lst.Items.Count;
            for (int i = 0; i <= count - 1; i++)
            {
                lst.SetItemCheckState(i, isChecked ? CheckState.Checked : CheckState.Unchecked);
            }
        }

        /// <summary>
        /// Checks all items in the <see cref="CheckedListBox"/> object
        /// </summary>
        /// <param name="lst">The <see cref="CheckedListBox"/> object containing the items</param>
        public static void CheckAll(CheckedListBox lst)
        {
            CheckAll(lst, true);
        }

        /// <summary>
        /// Unchecks all items in the <see cref="CheckedListBox"/> object
        /// </summary>
        /// <param name="lst">The <see cref="CheckedListBox"/> object containing the items</param>
        public static void CheckNone(CheckedListBox lst)
        {
            CheckAll(lst, false);
        }

        /// <summary>
        /// Checks all selected items 
        /// </summary>
        /// <param name="lst">The <see cref="CheckedListBox"/> object containing the items</param>
        public static void CheckSelected(CheckedListBox lst)
        {
            // Items are matched by equality against SelectedItems, so duplicate equal items are
            // all checked when any one of them is selected.
            var count = lst.Items.Count;
            for (int i = 0; i <= count - 1; i++)
            {
                if (lst.SelectedItems.Contains(lst.Items[i]))
                {
                    lst.SetItemCheckState(i, CheckState.Checked);
                }
            }
        }

        /// <summary>
        /// Unchecks all selected items 
        /// </summary>
        /// <param name="lst">The <see cref="CheckedListBox"/> object containing the items</param>
        public static void UnCheckSelected(CheckedListBox lst)
        {
            // Same equality matching as CheckSelected; a selected duplicate unchecks every equal
            // item.
            var count = lst.Items.Count;
            for (int i = 0; i <= count - 1; i++)
            {
                if (lst.SelectedItems.Contains(lst.Items[i]))
                {
                    lst.SetItemCheckState(i, CheckState.Unchecked);
                }
            }
        }
    }
}

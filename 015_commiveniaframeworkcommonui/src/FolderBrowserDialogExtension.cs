using System.Windows.Forms;

namespace com.mivenia.framework.common.ui
{
    /// <summary>
    /// Extension für den FolderBrowserDialog.
    /// </summary>
    public static class FolderBrowserDialogExtension
    {
        /// <summary>
        /// Zeigt den Dialog im Zusammenhang an.
        /// </summary>
        public static DialogResult ShowDialog(this FolderBrowserDialog dialog, bool scrollIntoView)
        {
            // Without an owner, the dialog is shown modal to the active window.
            return ShowDialog(dialog, null, scrollIntoView);
        }

        /// <summary>
        /// Zeigt den Dialog im Zusammenhang an.
        /// </summary>
        public static DialogResult ShowDialog(this FolderBrowserDialog dialog, IWin32Window owner, bool scrollIntoView)
        {
            if (scrollIntoView)
            {
                // The keystrokes are queued before ShowDialog and handled once the dialog has
                // focus. Two tabs move to the folder tree, and Right acts on the selected folder
                // so the tree scrolls to it.
                SendKeys.Send("{TAB}{TAB}{RIGHT}");
            }

            return dialog.ShowDialog(owner);
        }
    }
}

using System.Windows.Forms;

namespace com.mivenia.framework.common.ui
{
    /// <summary>
    /// Extension für den FolderBrowserDialog.
    /// </summary>
    internal static class FolderBrowserDialogExExtension
    {
        /// <summary>
        /// Zeigt den Dialog im Zusammenhang an.
        /// </summary>
        public static DialogResult ShowDialog(this FolderBrowserDialogEx dialog, bool scrollIntoView)
        {
            // Without an owner, the dialog is shown modal to the active window.
            return ShowDialog(dialog, null, scrollIntoView);
        }

        /// <summary>
        /// Zeigt den Dialog im Zusammenhang an.
        /// </summary>
        public static DialogResult ShowDialog(this FolderBrowserDialogEx dialog, IWin32Window owner, bool scrollIntoView)
        {
            if (scrollIntoView)
            {
                // The keys must be queued before the modal call, because ShowDialog blocks until
                // the dialog closes. They are processed by the dialog once it is active.
                SendKeys.Send("{TAB}{TAB}{RIGHT}");
            }

            return dialog.ShowDialog(owner);
        }
    }
}

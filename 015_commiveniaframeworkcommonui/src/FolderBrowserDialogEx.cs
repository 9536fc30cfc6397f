using System.ComponentModel;
using System.Windows.Forms;

namespace com.mivenia.framework.common.ui
{
    /// <summary>
    /// Folder selection dialog with the options the callers set; it hands on to the framework's
    /// FolderBrowserDialog and keeps the chosen folder in SelectedPath.
    /// </summary>
    public class FolderBrowserDialogEx : Component
    {
        public string SelectedPath { get; set; } = string.Empty;

        public bool ShowNewFolderButton { get; set; } = true;

        /// <summary>
        /// Asks for a box to type the path in. The framework dialog has none, so the folder is
        /// chosen in its tree whatever this says.
        /// </summary>
        public bool ShowEditBox { get; set; }

        public string Description { get; set; } = string.Empty;

        public DialogResult ShowDialog()
        {
            return ShowDialog(null);
        }

        public DialogResult ShowDialog(IWin32Window owner)
        {
            using (var dialog = new FolderBrowserDialog
                                {
                                    SelectedPath = SelectedPath ?? string.Empty,
                                    ShowNewFolderButton = ShowNewFolderButton,
                                    Description = Description ?? string.Empty
                                })
            {
                var result = dialog.ShowDialog(owner);
                if (result == DialogResult.OK)
                {
                    SelectedPath = dialog.SelectedPath;
                }
                return result;
            }
        }
    }
}

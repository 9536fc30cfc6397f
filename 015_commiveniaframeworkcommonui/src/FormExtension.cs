/*
 * Extension methods for Windows Forms that fill a text box from a folder or file picker and switch
 * whole control trees on or off. The pickers open at the path already in the box, with environment
 * variables expanded, and write the choice back, optionally passed through
 * EnvironmentExtension.SubstWithEnvironmentVariables. When a separator is given, the box holds a
 * list: the user chooses whether to append to it or replace it, and repeated entries are then
 * removed. Each picker call runs inside a tracer scope on the shared class logger.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using com.mivenia.framework.common.logging;

namespace com.mivenia.framework.common.ui
{
    public static class FormExtension
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(FormExtension));

        public static void SelectFolder(this Form form, ref XTextBox textBox, string description, String separator, bool trail, bool allowCreateNew = false, bool substitureWithEnvironmentVariables = false)
        {
            // The tracer is disposed on every exit from this block, including the early returns
            // after a cancelled dialog.
            using (LogManager.GetTracer(Logger))
            {
                var currentPath = Environment.ExpandEnvironmentVariables(textBox.Text);
                if (!string.IsNullOrEmpty(separator) && !string.IsNullOrEmpty(currentPath) && currentPath.Contains(separator))
                {
                    // Only the first character of the separator is used to split, and the dialog
                    // opens at the first entry: "C:\a;D:\b" with ";" opens at "C:\a".
                    currentPath = currentPath.Split(separator[0])[0];
                }
                // In single-path mode, a text that StringTools.IsFolder rejects is cut back to its
                // parent, e.g. "C:\x\f.txt" becomes "C:\x".
                if (string.IsNullOrEmpty(separator) && !string.IsNullOrEmpty(currentPath) && !StringTools.IsFolder(currentPath))
                {
                    currentPath = Path.GetDirectoryName(currentPath);
                }
                var fb = new FolderBrowserDialogEx()
                             {
                                 SelectedPath = currentPath,
                                 ShowNewFolderButton = allowCreateNew,
                                 ShowEditBox = true,
                                 Description = description + " wählen"
                             };
                // Cancelling the folder dialog leaves the text box unchanged and skips the
                // trailing-backslash and duplicate steps.
                if (fb.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                if (String.IsNullOrEmpty(separator))
                {
                    textBox.Text = substitureWithEnvironmentVariables
                                       ? EnvironmentExtension.SubstWithEnvironmentVariables(fb.SelectedPath)
                                       : fb.SelectedPath;
                }
                else
                {
                    // Yes keeps the current list and appends the new folder, No replaces the list,
                    // and Cancel aborts.
                    var dialogResult = XMessageBox.XMessageBox.Show(
                        "Sie sind im Begriff den Inhalt einer Textbox zu ändern." + Environment.NewLine +
                        Environment.NewLine +
                        "Sie haben nun die Wahl:" + Environment.NewLine +
                        "   JA   \tden bestehenden Inhalt behalten und die neue Auswahl anfügen" +
                        Environment.NewLine +
                        "   NEIN  \tden bestehenden Inhalt durch die neue Auswahl ersetzen" + Environment.NewLine +
                        Environment.NewLine +
                        "Möchten Sie den aktuellen Inhalt beibehalten und die neue Auswahl ergänzen?",
                        "Eintrag ergänzen?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    switch (dialogResult)
                    {
                        case DialogResult.No:
                            textBox.Text = "";
                            // No empties the box and falls through to Yes. The separator is only
                            // added when the box is non-empty, so the result is just the new path.
                            goto case DialogResult.Yes;
                        case DialogResult.Yes:
                            if (substitureWithEnvironmentVariables)
                            {
                                if (!String.IsNullOrEmpty(textBox.Text))
                                {
                                    textBox.Text += separator;
                                }
                                textBox.Text += EnvironmentExtension.SubstWithEnvironmentVariables(fb.SelectedPath);
                            }
                            else
                            {
                                if (!String.IsNullOrEmpty(textBox.Text))
                                {
                                    textBox.Text += separator;
                                }
                                textBox.Text += fb.SelectedPath;
                            }
                            break;
                        default:
                            // Cancel or any other result returns with the text untouched.
                            return;
                    }
                }
                // Only the end of the whole text is checked, so in list mode only the last entry
                // gets a backslash: "C:\a;D:\b" becomes "C:\a;D:\b\".
                if (trail
                    && !textBox.Text.EndsWith("\\"))
                {
                    textBox.Text += "\\";
                }
                if (!string.IsNullOrEmpty(separator)
                    && !String.IsNullOrEmpty(textBox.Text)
                    && textBox.Text.Contains(separator))
                {
                    // remove duplicate entries
                    var split = textBox.Text.Split(separator[0]);
                    var newList = new List<string>();
                    foreach (var val in split)
                    {
                        if (!newList.Contains(val))
                        {
                            newList.Add(val);
                        }
                    }
                    var resultString = string.Empty;
                    foreach (var val in newList)
                    {
                        if (String.IsNullOrEmpty(resultString))
                        {
                            resultString = val;
                        }
                        else
                        {
                            resultString += separator + val;
                        }
                    }
                    textBox.Text = resultString;
                }
            }
        }

        /// <summary>
        /// Single-path variant: with an empty separator and no trailing backslash, the chosen
        /// folder simply replaces the text.
        /// </summary>
        public static void SelectFolder(this Form form, ref XTextBox textBox, string description,
            bool allowCreateFolder = false, bool substitureWithEnvironmentVariables = false)
        {
            using (LogManager.GetTracer(Logger))
            {
                SelectFolder(form, ref textBox, description, string.Empty, false, allowCreateFolder, substitureWithEnvironmentVariables);
            }
        }

        /// <summary>
        /// Unlike the folder picker, this substitutes environment variables by default.
        /// </summary>
        public static void SelectFile(this Form form, ref XTextBox textBox, string description, bool substituteWithEnvironmentVariables = true)
        {
            using (LogManager.GetTracer(Logger))
            {
                var currentPath = Environment.ExpandEnvironmentVariables(textBox.Text);
                var fileName = string.Empty;
                if (!string.IsNullOrEmpty(currentPath))
                {
                    // The dialog is pre-filled only when the expanded text names an existing file
                    // or directory. Otherwise it starts with an empty file name.
                    if (Directory.Exists(currentPath) || File.Exists(currentPath))
                    {
                        fileName = currentPath;
                    }
                }
                var ld = new OpenFileDialog
                             {
                                 Title = description + " wählen",
                                 FileName = fileName
                             };
                if (ld.ShowDialog() == DialogResult.OK)
                {
                    textBox.Text = substituteWithEnvironmentVariables
                                       ? EnvironmentExtension.SubstWithEnvironmentVariables(ld.FileName)
                                       : ld.FileName;
                }
            }
        }

        /// <summary>
        /// Sets Enabled to b on c and, recursively, on every descendant control, depth first.
        /// </summary>
        public static void EnableControltree(this Form form, Control c, bool b)
        {
            c.Enabled = b;
            switch (c)
            {
                // Picture boxes and grids are also hidden when disabled and shown when enabled,
                // rather than only greyed out.
                case PictureBox _:
                    c.Visible = b;
                    break;
                case DataGridView view:
                    view.Visible = b;
                    break;
            }
            foreach (Control cc in c.Controls)
            {
                EnableControltree(form, cc, b);
            }
        }
    }
}

/*
 * Displays a given metadata text in a window, with a read-only, scrollable, monospaced text box
 * above a single close button.
 */
using System.Drawing;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;

namespace com.mivenia.video.dialogs
{
    /// <summary>
    /// Zeigt die Metadaten des Films (Text von VideoConverter.GetMetaDataInfo, in Spalten ausgerichtet).
    /// </summary>
    public class DlgMetaData : Form
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgMetaData));

        public DlgMetaData(string metaData)
        {
            using (LogManager.GetTracer(Logger))
            {
                // A fixed-width font with word wrap turned off keeps column-aligned lines intact;
                // long lines scroll sideways instead of breaking.
                var txtMetaData = new TextBox
                {
                    Dock = DockStyle.Fill,
                    Multiline = true,
                    ReadOnly = true,
                    ScrollBars = ScrollBars.Both,
                    WordWrap = false,
                    Font = new Font(FontFamily.GenericMonospace, 9F),
                    Text = metaData
                };
                var btnClose = new Button { Text = "Schließen", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                // The filling text box is added before the bottom-docked button. Docking lays out
                // later-added controls first, so the button keeps its strip and the text box takes
                // the remaining space.
                Controls.Add(txtMetaData);
                Controls.Add(btnClose);
                // Enter and Escape both trigger the close button, whose DialogResult closes the
                // form.
                AcceptButton = CancelButton = btnClose;
                Text = "Metadaten zum Film";
                StartPosition = FormStartPosition.CenterParent;
                Size = new Size(800, 500);
            }
        }
    }
}

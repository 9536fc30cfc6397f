/*
 * Builds a modal dialog that shows a finished report. The description lines go into a bold label,
 * the caption lines into a read-only text box, and the trimmed report lines into the report box,
 * which gets the caption box as its Buddy. The longest caption or report line sets the dialog
 * width on load. Escape closes the dialog, and F1 or the help button opens DlgHelpPopup with the
 * help lines. The copy button puts the report text on the clipboard.
 */
namespace com.mivenia.telvoBex.settingpanel.admin.tools.dsgvo.dialog
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using com.mivenia.framework.common.logging;

    /// <summary>
    /// Shows the result of a Report
    /// </summary>
    public partial class DlgReportResult : Form
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof (DlgReportResult));

        /// <summary>
        /// Shows a Dialog with the result (and the description) of a previously 
        /// generated report
        /// </summary>
        /// <param name="descriptionLines">description displayed as additional info</param>
        /// <param name="captionLines">caption of the result</param>
        /// <param name="reportResult">The result of the report</param>
        /// <param name="help">help for the reports columns</param>
        public static void ShowReport(IEnumerable<string> descriptionLines, IEnumerable<string> captionLines,
            IEnumerable<string> reportResult, IEnumerable<string> help)
        {
            using (LogManager.GetTracer(Logger))
            {
                // ShowDialog blocks until the user closes the dialog, so ShowReport returns only
                // after that.
                var dlg = new DlgReportResult(descriptionLines, captionLines, reportResult, help);
                dlg.ShowDialog();
            }
        }

        private readonly IEnumerable<string> _help;
        private readonly ToolTip _formToolTip = new ToolTip();
        /// <summary>
        /// Holds the longest line among the caption lines and the trimmed report lines. The
        /// constructor fills it and MeasureOptimalDialogWidth reads it. It stays empty if both
        /// sequences are empty.
        /// </summary>
        private readonly string _maxString = string.Empty;

        private DlgReportResult(IEnumerable<string> descriptionLines, IEnumerable<string> captionLines,
            IEnumerable<string> reportResult, IEnumerable<string> help)
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();
                KeyDown += OnKeyDown;
                Load += OnLoad;

                _help = help;
                _lblDescription.Text = string.Empty;
                // Every description line gets a newline after it, so the label text always ends
                // with one.
                foreach (var description in descriptionLines)
                    _lblDescription.Text += description + System.Environment.NewLine;

                _lblCaption.Text = string.Empty;
                foreach (var line in captionLines)
                {
                    // The first non-empty line is set without a separator, so "A" and "BC" give
                    // "A" newline "BC". A leading empty line leaves Text empty, so the next line
                    // also gets no separator.
                    if (string.IsNullOrEmpty(_lblCaption.Text))
                        _lblCaption.Text = line;
                    else
                        _lblCaption.Text += System.Environment.NewLine + line;
                    if (_maxString.Length < line.Length)
                        _maxString = line;
                }

                var sbReport = new System.Text.StringBuilder();
                foreach (var line in reportResult)
                {
                    // Report lines are trimmed before they are stored and measured, so outer
                    // whitespace does not widen the dialog. Caption lines are not trimmed.
                    var l = line.Trim();
                    sbReport.AppendLine(l);
                    if (_maxString.Length < l.Length)
                        _maxString = l;
                }
                _txtReport.Text = sbReport.ToString();
                _txtReport.Buddy = _lblCaption;

                UpdateTooltips();
            }
        }

        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Clears any earlier tooltips before the three texts are set.
                _formToolTip.RemoveAll();
                _formToolTip.SetToolTip(_llClose, "Schließt diesen Dialog");
                _formToolTip.SetToolTip(_btnHelp, "Zeigt die Beschreibung der einzelnen Reportspalten");
                _formToolTip.SetToolTip(_btnCopyToClipboard, "Kopiert den Report in die Windows Zwischenablage");
            }
        }

        private void OnLoad(object sender, System.EventArgs e)
        {
            // Caps the content width at 80% of the primary screen. For example, a 1920-pixel
            // screen with a 400-pixel measured line gives 400 + 2*12 + the scroll bar width.
            var maxWidth = (int)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width * 0.8);
            Width = System.Math.Min(maxWidth, MeasureOptimalDialogWidth())
                    + 2*_txtReport.Left + SystemInformation.VerticalScrollBarWidth;
            // Places the caret at the start with nothing selected.
            _txtReport.Select(0,0);
        }

        private int MeasureOptimalDialogWidth()
        {
            using (LogManager.GetTracer(Logger))
            {
                using (var g1 = CreateGraphics())
                {
                    // Measures with the caption font. In the designer, the caption and report
                    // boxes use the same Courier New 8.25 font.
                    var d1 = g1.MeasureString(_maxString, _lblCaption.Font);

                    // The cast truncates the float width, and the +1 makes up for the lost
                    // fraction.
                    return (int) d1.Width + 1;
                }
            }
        }

        /// <summary>
        /// Catches key events
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                switch (e.KeyCode)
                {
                    case Keys.Escape:
                        // KeyPreview is on, so the form sees Escape and F1 before the focused
                        // control.
                        DialogResult = DialogResult.Cancel;
                        Close();
                        break;
                    case Keys.F1:
                        DlgHelpPopup.ShowHelp(this, _help);
                        break;
                }
            }
        }

        private void LlCloseClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                Close();
            }
        }

        private void BtnCopyToClipboardClick(object sender, System.EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Clipboard.SetText throws on an empty string, so an empty report is skipped.
                if (!string.IsNullOrEmpty(_txtReport.Text))
                    Clipboard.SetText(_txtReport.Text);
            }
        }

        private void BtnHelpClick(object sender, System.EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgHelpPopup.ShowHelp(this, _help);
            }
        }
    }
}

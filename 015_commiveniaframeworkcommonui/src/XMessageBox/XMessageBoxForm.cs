/*
 * A custom modal message box with localized button captions, sized to fit its text, with clickable
 * links in the message and an option to suppress the message so later calls return the stored
 * answer. ShowForm first asks XMessageBox for a stored answer; if there is none it builds the
 * form, pushes it onto a static stack, sets up buttons, icon, size and position, then shows it
 * modally. The static stack CurrentForms is shared by every instance. The static link handler uses
 * its top entry to find the dialog whose link was clicked, and the Closed handler pops it. When
 * the hide option is on, Closing may ask for confirmation and Closed records the suppression
 * through XMessageBox.SuppressMessage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;

namespace com.mivenia.framework.common.ui.XMessageBox
{
    public class XMessageBoxForm : Form
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(XMessageBoxForm));
        /// <summary>
        /// Cursor captured when the form is constructed and restored in the Closed handler, after
        /// the link and help handlers have switched it to wait or default.
        /// </summary>
        private readonly Cursor _cursorBefore;
        /// <summary>
        /// Uses the installed OS UI culture, not the thread's current culture, so a German Windows
        /// gives German captions whatever culture the application sets.
        /// </summary>
        private readonly bool _isGermanSystem;
        /// <summary>
        /// Indexed by a ButtonText value converted to int, so both caption arrays must keep the
        /// same order and length as that enum.
        /// </summary>
        public static readonly string[] EnButtonCaptions = new[] { "Ok", "Cancel", "Yes", "No", "Abort", "Retry", "Ignore" };
        public static readonly string[] DeButtonCaptions = new[] { "Ok", "Abbrechen", "Ja", "Nein", "Beenden", "Wiederholen", "Ignorieren" };
        /// <summary>
        /// Shared by all instances: ShowForm and Create push, and the Closed handler pops only when
        /// the closing form is on top. The static link handler has no form reference of its own and
        /// works on the top entry.
        /// </summary>
        private static readonly Stack<XMessageBoxForm> CurrentForms = new Stack<XMessageBoxForm>();
        /// <summary>
        /// Stored by InitializeButtons and only read in the Shown handler to choose which button
        /// gets focus.
        /// </summary>
        private MessageBoxDefaultButton _defaultButton;
        private bool _showMessageManager = true;
        private readonly ToolTip _toolTip = new ToolTip();
        /// <summary>
        /// Set to 1, 2 or 3 by InitializeButtons; the Shown handler uses it to map a default-button
        /// index onto the visible buttons.
        /// </summary>
        private int _countButtons;
        private string _helpUrl;
        /// <summary>
        /// Toggled by clicking the active hide button; while true, closing asks about unusual
        /// answers and records the suppression.
        /// </summary>
        private bool _hideThis;
        /// <summary>
        /// Lower bound for the dialog width in ResizeDialog; it is computed from button widths in
        /// InitializeButtons, so that method must run first.
        /// </summary>
        private int _minWidth;
        /// <summary>
        /// X positions in the bottom-left corner: help takes 10 when shown and the hide buttons
        /// move to 32, otherwise the hide buttons take 10.
        /// </summary>
        private const int LeftPositionBtnHelp = 10;
        private const int LeftPositionBtnHideThisBox = 32;

        private IContainer components;
        private Panel _panel1;
        private PictureBox _pictureBoxForIcon;
        private Button _button1;
        private Button _button2;
        private Button _button3;
        private XRichMessageBox _richTextBoxMessage;
        private Button _btnHelp;
        private Button _btnHideThisBoxGrey;
        private Button _btnHideThisBoxActive;

        /// <summary>
        /// Caption and MessageText together are the key used to look up and store a suppressed
        /// answer.
        /// </summary>
        public string Caption { get { return Text; } set { Text = value; } }
        /// <summary>
        /// The getter reads the text box back, not the string last assigned.
        /// </summary>
        public string MessageText
        {
            get { return _richTextBoxMessage.Text; }
            set
            {
                // The brace test needs at least one character after a closing brace: "Click
                // {here}." becomes linked text, but "Click {here}" at the very end stays plain
                // unless it also contains a URL. A null value throws from Regex.IsMatch.
                if (Regex.IsMatch(value, @".*{.*}.") || value.Contains("file://") || value.Contains("http://") || value.Contains("https://"))
                    GenerateLinkedText(value);
                else
                    _richTextBoxMessage.Text = value;
            }
        }

        /// <summary>
        /// Adds one "index|value" entry per match, where index is group 1's position in the
        /// original text. Example: "Open {Log} now" with the brace pattern adds "6|Log".
        /// </summary>
        private static void FindRegExp(ref List<string> lstOrderedLinks, string text, string exp)
        {
            var find = new Regex(exp);
            foreach (Match match in find.Matches(text))
                lstOrderedLinks.Add(match.Groups[1].Index + "|" + match.Groups[1].Value);
        }
        /// <summary>
        /// Sorts by the numeric prefix before '|', so "12|x" follows "6|y", which a plain string
        /// compare would reverse. An empty entry compares equal to anything. A prefix that is not a
        /// number would throw from int.Parse, but FindRegExp always writes one.
        /// </summary>
        private class OrderedLinkComparer : IComparer<string>
        {
            public int Compare(string x, string y)
            {
                if (string.IsNullOrEmpty(x) || string.IsNullOrEmpty(y))
                    return 0;
                var left = x.Split('|');
                var right = y.Split('|');
                var valueLeft = int.Parse(left[0]);
                var valueRight = int.Parse(right[0]);
                if (valueLeft < valueRight)
                    return -1;
                if (valueLeft > valueRight)
                    return 1;
                return 0;
            }
        }

        /// <summary>
        /// Collects links from four patterns, sorts them by start position, then walks the text
        /// from left to right. For each link it writes the plain text before it, inserts the link,
        /// and cuts off everything consumed so far. Later searches are therefore relative to the
        /// remaining tail, not to the original text.
        /// </summary>
        private void GenerateLinkedText(string text)
        {
            var links = new List<string>();
            // Brace links: the lazy group takes the shortest text between "{" and the next "}".
            FindRegExp(ref links, text, @".*?{(.+?)}.*?");
            FindRegExp(ref links, text, @".*?(http://.+?)[\s].*?");
            FindRegExp(ref links, text, @".*?(https://.+?)[\s].*?");
            FindRegExp(ref links, text, @".*?[\s]+(file://<.+>).*?");
            links.Sort(new OrderedLinkComparer());
            var orderedLinks = new List<string>();
            foreach (var link in links)
            {
                var splitLink = link.Split('|');
                orderedLinks.Add(splitLink[1]);
            }
            var theText = text;
            // Clearing first makes each SelectedText assignment land at the caret, which follows
            // the previous insertion, so the pieces build up in order.
            _richTextBoxMessage.Text = "";
            foreach (var link in orderedLinks)
            {
                bool shortForm = false;
                // The braced form is tried first. If it is absent, the link came from a URL
                // pattern and is searched for bare (shortForm).
                var start = theText.IndexOf("{" + link + "}", StringComparison.Ordinal);
                if (start == -1)
                {
                    start = theText.IndexOf(link, StringComparison.Ordinal);
                    shortForm = true;
                }

                var firstText = theText.Substring(0,start);
                _richTextBoxMessage.SelectedText = firstText;
                _richTextBoxMessage.InsertLink(link);

                // Braced links also skip their two braces. Example: remaining "Open {Log} now"
                // gives start 5 and inserts "Open " and the link "Log". The tail is then
                // Substring(5 + 3 + 2 = 10), which is " now".
                theText = shortForm ? theText.Substring(start + link.Length) : theText.Substring(start + link.Length + 2);
            }

            // Text after the last link, or all of it if none of the patterns matched.
            if (!string.IsNullOrEmpty(theText))
                _richTextBoxMessage.SelectedText = theText;
        }

        /// <summary>
        /// Setting the form Font also changes the fonts children inherit, so the three answer
        /// buttons are reset to the system message-box font. Only the message area and the form
        /// take the custom font.
        /// </summary>
        public Font MessageFont { get { return _richTextBoxMessage.Font; } set { 
            _richTextBoxMessage.Font = value;
            this.Font = value;
            _button1.Font = SystemFonts.MessageBoxFont;
            _button2.Font = SystemFonts.MessageBoxFont;
            _button3.Font = SystemFonts.MessageBoxFont;
        } }

        /// <summary>
        /// Owner used by Show(bool) for forms built through Create; ShowForm passes its owner
        /// directly.
        /// </summary>
        public IWin32Window MsgBoxOwner { get; set; }
        /// <summary>
        /// AvailableButtons and NameMessageBoxIcon are not used for layout; they are passed to
        /// XMessageBox.SuppressMessage when a suppression is recorded.
        /// </summary>
        public MessageBoxButtons AvailableButtons { get; set; }
        public string NameMessageBoxIcon { get; set; }

        public string HelpUrl
        {
            get { return _helpUrl; }
            set 
            { 
                // A null or empty value hides the help button and slides both hide buttons into
                // its place at x = 10.
                _helpUrl = value;
                if (!string.IsNullOrEmpty(_helpUrl))
                {
                    _btnHelp.Visible = true;
                    _btnHideThisBoxGrey.Left = LeftPositionBtnHideThisBox;
                    _btnHideThisBoxActive.Left = LeftPositionBtnHideThisBox;
                }
                else
                {
                    _btnHelp.Visible = false;
                    _btnHideThisBoxGrey.Left = LeftPositionBtnHelp;
                    _btnHideThisBoxActive.Left = LeftPositionBtnHelp;
                }
            }
        }

        /// <summary>
        /// Only the grey hide button is toggled; the active one appears later, when the mouse
        /// hovers over the grey one.
        /// </summary>
        public bool ShowMessageManager { get { return _showMessageManager; } set { _showMessageManager = value; _btnHideThisBoxGrey.Visible = value; } }

        public XMessageBoxForm()
        {
            // Must run first, because the handler wiring below needs the controls that
            // InitializeComponent creates.
            InitializeComponent();

            this._cursorBefore = Cursor.Current;
            this._isGermanSystem = System.Globalization.CultureInfo.InstalledUICulture.TwoLetterISOLanguageName.Contains("de");

            this._richTextBoxMessage.LinkClicked += OnMessageBoxLinkClicked;
            this.Shown += this.OnMessageBoxShown;
            this.KeyDown += this.OnKeyDown;
            this._btnHelp.Click += this.OnHelpClicked;
            this.Closing += this.OnXMessageBoxFormClosing;
            this.Closed += this.OnXMessageBoxFormClosed;

            _toolTip.ShowAlways = true;
            _toolTip.SetToolTip(_btnHideThisBoxActive, @"Diese Meldung nicht mehr anzeigen und stattdessen" + Environment.NewLine + "die gewählte Dialogantwort in Zukunft automatisch wählen.");
            // Adds the help tooltip; the hide-button tooltip was set just before.
            ApplyTooltips();
        }

        /// <summary>
        /// Called again after every _toolTip.RemoveAll, since RemoveAll also drops the help
        /// tooltip.
        /// </summary>
        private void ApplyTooltips()
        {
            _toolTip.SetToolTip(_btnHelp, @"Hilfe zur aktuellen Meldung");
        }

        /// <summary>
        /// Splits on "\n" only, so "\r\n" text keeps a trailing '\r' on each line. Null or empty
        /// input gives null, which ResizeDialog replaces with an empty array.
        /// </summary>
        private static string[] SplitMessage(string message)
        {
            return string.IsNullOrEmpty(message) ? null : message.Split(new[] { "\n" }, StringSplitOptions.None);
        }

        public string TranslateButtonText(ButtonText buttonTextIndex)
        {
            // An enum value outside the caption arrays throws IndexOutOfRangeException.
            return _isGermanSystem ? DeButtonCaptions[Convert.ToInt32(buttonTextIndex)] : EnButtonCaptions[Convert.ToInt32(buttonTextIndex)];
        }

        private static void SetDialogStartPosition(Form xMessageBoxForm, IWin32Window owner)
        {
            // With an owner, the designer's CenterParent start position stays in effect.
            if (owner != null) return;

            // Problem: Wenn sich das Anwendungsfenter bzw. das Fenster des Owners auf dem zweiten Schirm befindet, wird der Dialog
            //          bei zentrierter Bildschirmposition trotzdem auf dem ersten Schirm angezeigt.
            // Folgende Lösung zentriert den Dialog auf dem Grafikschirm, auf dem sich der Mauszeiger befindet.
            Screen currentScreen = Screen.FromPoint(Cursor.Position);
            xMessageBoxForm.StartPosition = FormStartPosition.Manual;
            // Centers on the screen under the mouse. Example: a screen with bounds left 1920 and
            // width 1920 and a form 400 wide gives 1920 + 960 − 200 = 2680.
            xMessageBoxForm.Left = currentScreen.Bounds.Left + ((currentScreen.Bounds.Width / 2) - (xMessageBoxForm.Width / 2));
            xMessageBoxForm.Top = currentScreen.Bounds.Top + ((currentScreen.Bounds.Height / 2) - (xMessageBoxForm.Height / 2));
        }

        private static void ResizeDialog(XMessageBoxForm xMessageBoxForm, string text)
        {
            // Caps the form at XMessageBox.MaxWidth and MaxHeight percent of the working area. If
            // MaxWidth were 80 on a 1920-wide area, the cap would be 1536. Setting Size later is
            // clamped to this maximum.
            xMessageBoxForm.MaximumSize = new Size(Convert.ToInt32(SystemInformation.WorkingArea.Width * XMessageBox.MaxWidth / 100), Convert.ToInt32(SystemInformation.WorkingArea.Height * XMessageBox.MaxHeight / 100));
            var widthFromText = 0;
            var charheight = 0F;
            var singleLines = SplitMessage(text) ?? new string[0];
            using (var graphics = xMessageBoxForm.CreateGraphics())
            {
                charheight = graphics.MeasureString(" ", xMessageBoxForm.MessageFont).Height;
                foreach (var wert in singleLines)
                {
                    // Each line is measured with wrapping at the maximum width, so no measured
                    // line is wider than the cap.
                    var size = graphics.MeasureString(wert, xMessageBoxForm.MessageFont, xMessageBoxForm.MaximumSize.Width).ToSize();
                    if (size.Width > widthFromText) widthFromText = size.Width;
                }
            }
            // The text width plus the fixed margin around the text box. The margin is measured
            // after SetDialogIcon may have widened the box, which is why ShowForm and Create call
            // SetDialogIcon before this method.
            var width = widthFromText + xMessageBoxForm.Width - xMessageBoxForm._richTextBoxMessage.Width;
            if (width < xMessageBoxForm._minWidth) width = xMessageBoxForm._minWidth;
            // Height counts only "\n"-separated lines, not wrapped ones; the vertical scroll bar
            // covers any overflow. One line reserves 3 line heights and n ≥ 2 lines reserve n + 1.
            // Example: with 16 px lines, 4 lines give 80 px plus the margin, and an empty text
            // gives 32 px.
            var height = singleLines.Length < 2 ? Convert.ToInt32(charheight * (singleLines.Length + 2)) +
                                         xMessageBoxForm.Height - xMessageBoxForm._richTextBoxMessage.Height
                                         : Convert.ToInt32(charheight * (singleLines.Length + 1)) +
                                         xMessageBoxForm.Height - xMessageBoxForm._richTextBoxMessage.Height;
            // Adds the scroll bar width so the vertical scroll bar does not cover the widest line.
            xMessageBoxForm.Size = new Size(width + SystemInformation.VerticalScrollBarWidth, height);
        }

        private static void SetDialogIcon(XMessageBoxForm xMessageBoxForm, MessageBoxIcon icon)
        {
            xMessageBoxForm.NameMessageBoxIcon = icon.ToString();
            // Information, Exclamation and Hand/Stop share their values with Asterisk, Warning and
            // Error, so these cases cover them. Only None and values not listed reach default.
            switch (icon)
            {
                case MessageBoxIcon.Asterisk:
                    xMessageBoxForm._pictureBoxForIcon.Image = SystemIcons.Information.ToBitmap();
                    break;
                case MessageBoxIcon.Warning:
                    xMessageBoxForm._pictureBoxForIcon.Image = SystemIcons.Warning.ToBitmap();
                    break;
                case MessageBoxIcon.Error:
                    xMessageBoxForm._pictureBoxForIcon.Image = SystemIcons.Error.ToBitmap();
                    break;
                case MessageBoxIcon.Question:
                    xMessageBoxForm._pictureBoxForIcon.Image = SystemIcons.Question.ToBitmap();
                    break;
                default:
                    // With no icon, the text box is moved left and widened by the icon width (32
                    // at designer size) to reclaim the empty space.
                    xMessageBoxForm._pictureBoxForIcon.Visible = false;
                    xMessageBoxForm._richTextBoxMessage.Left -= xMessageBoxForm._pictureBoxForIcon.Width;
                    xMessageBoxForm._richTextBoxMessage.Width += xMessageBoxForm._pictureBoxForIcon.Width;
                    break;
            }
        }

        private static void InitializeButtons(XMessageBoxForm xMessageBoxForm, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton)
        {
            xMessageBoxForm.AvailableButtons = buttons;

            // Buttons fill from the right: a single button uses _button3, two use _button2 and
            // _button3, three use all of them. ControlBox is removed for AbortRetryIgnore and
            // YesNo, and CancelButton is set to _button3 in the other layouts.
            switch (buttons)
            {
                case MessageBoxButtons.AbortRetryIgnore:
                    xMessageBoxForm._countButtons = 3;
                    xMessageBoxForm._button1.Visible = true;
                    xMessageBoxForm._button1.Text = xMessageBoxForm.TranslateButtonText(ButtonText.Abort);
                    xMessageBoxForm._button1.DialogResult = DialogResult.Abort;
                    xMessageBoxForm._button2.Visible = true;
                    xMessageBoxForm._button2.Text = xMessageBoxForm.TranslateButtonText(ButtonText.Retry);
                    xMessageBoxForm._button2.DialogResult = DialogResult.Retry;
                    xMessageBoxForm._button3.Visible = true;
                    xMessageBoxForm._button3.Text = xMessageBoxForm.TranslateButtonText(ButtonText.Ignore);
                    xMessageBoxForm._button3.DialogResult = DialogResult.Ignore;
                    xMessageBoxForm.ControlBox = false;
                    // The minimum width is the button widths plus two _button1 widths as margin.
                    // With buttons 75 wide, three buttons give 225 + 150 = 375.
                    xMessageBoxForm._minWidth = xMessageBoxForm._button1.Width + xMessageBoxForm._button2.Width + xMessageBoxForm._button3.Width + (2 * xMessageBoxForm._button1.Width);
                    break;

                case MessageBoxButtons.OKCancel:
                    xMessageBoxForm._countButtons = 2;
                    xMessageBoxForm._button2.Visible = true;
                    xMessageBoxForm._button2.Text = xMessageBoxForm.TranslateButtonText(ButtonText.Ok);
                    xMessageBoxForm._button2.DialogResult = DialogResult.OK;
                    xMessageBoxForm._button3.Visible = true;
                    xMessageBoxForm._button3.Text = xMessageBoxForm.TranslateButtonText(ButtonText.Cancel);
                    xMessageBoxForm._button3.DialogResult = DialogResult.Cancel;
                    xMessageBoxForm.CancelButton = xMessageBoxForm._button3;
                    xMessageBoxForm._minWidth = xMessageBoxForm._button1.Width + xMessageBoxForm._button2.Width + (2 * xMessageBoxForm._button1.Width);
                    break;

                case MessageBoxButtons.RetryCancel:
                    xMessageBoxForm._countButtons = 2;
                    xMessageBoxForm._button2.Visible = true;
                    xMessageBoxForm._button2.Text = xMessageBoxForm.TranslateButtonText(ButtonText.Retry);
                    xMessageBoxForm._button2.DialogResult = DialogResult.Retry;
                    xMessageBoxForm._button3.Visible = true;
                    xMessageBoxForm._button3.Text = xMessageBoxForm.TranslateButtonText(ButtonText.Cancel);
                    xMessageBoxForm._button3.DialogResult = DialogResult.Cancel;
                    xMessageBoxForm.CancelButton = xMessageBoxForm._button3;
                    xMessageBoxForm._minWidth = xMessageBoxForm._button1.Width + xMessageBoxForm._button2.Width + (2 * xMessageBoxForm._button1.Width);
                    break;

                case MessageBoxButtons.YesNo:
                    xMessageBoxForm._countButtons = 2;
                    xMessageBoxForm._button2.Visible = true;
                    xMessageBoxForm._button2.Text = xMessageBoxForm.TranslateButtonText(ButtonText.Yes);
                    xMessageBoxForm._button2.DialogResult = DialogResult.Yes;
                    xMessageBoxForm._button3.Visible = true;
                    xMessageBoxForm._button3.Text = xMessageBoxForm.TranslateButtonText(ButtonText.No);
                    xMessageBoxForm._button3.DialogResult = DialogResult.No;
                    xMessageBoxForm.ControlBox = false;
                    xMessageBoxForm._minWidth = xMessageBoxForm._button1.Width + xMessageBoxForm._button2.Width + (2 * xMessageBoxForm._button1.Width);
                    break;

                case MessageBoxButtons.YesNoCancel:
                    xMessageBoxForm._countButtons = 3;
                    xMessageBoxForm._button1.Visible = true;
                    xMessageBoxForm._button1.Text = xMessageBoxForm.TranslateButtonText(ButtonText.Yes);
                    xMessageBoxForm._button1.DialogResult = DialogResult.Yes;
                    xMessageBoxForm._button2.Visible = true;
                    xMessageBoxForm._button2.Text = xMessageBoxForm.TranslateButtonText(ButtonText.No);
                    xMessageBoxForm._button2.DialogResult = DialogResult.No;
                    xMessageBoxForm._button3.Visible = true;
                    xMessageBoxForm._button3.Text = xMessageBoxForm.TranslateButtonText(ButtonText.Cancel);
                    xMessageBoxForm._button3.DialogResult = DialogResult.Cancel;
                    xMessageBoxForm.CancelButton = xMessageBoxForm._button3;
                    xMessageBoxForm._minWidth = xMessageBoxForm._button1.Width + xMessageBoxForm._button2.Width + xMessageBoxForm._button3.Width +  (2 * xMessageBoxForm._button1.Width);
                    break;

                // OK and any value not listed above fall back to a single OK button. At width 75
                // this gives 75 + 150 = 225.
                default:
                    xMessageBoxForm._countButtons = 1;
                    xMessageBoxForm._button3.Visible = true;
                    xMessageBoxForm._button3.Text = xMessageBoxForm.TranslateButtonText(ButtonText.Ok);
                    xMessageBoxForm._button3.DialogResult = DialogResult.OK;
                    xMessageBoxForm.CancelButton = xMessageBoxForm._button3;
                    xMessageBoxForm._minWidth = xMessageBoxForm._button1.Width + (2 * xMessageBoxForm._button1.Width);
                    break;
            }
            xMessageBoxForm._defaultButton = defaultButton;
        }

        private void OnXMessageBoxFormClosed(object sender, EventArgs e)
        {
            // Pops only when this form is the top entry, so a form still on top is left in place.
            if (CurrentForms.Peek() == this)
                CurrentForms.Pop();

            Cursor.Current = _cursorBefore;

            // Without the hide option, nothing is stored and later calls show the dialog again.
            if (!_hideThis) return;

            //Meldung unterdrücken
            var dialogResult = this.DialogResult switch
            {
                DialogResult.None => MessageResult.No,
                DialogResult.OK => MessageResult.Ok,
                DialogResult.Cancel => MessageResult.Cancel,
                DialogResult.Abort => MessageResult.Abort,
                DialogResult.Retry => MessageResult.Retry,
                DialogResult.Ignore => MessageResult.Ignore,
                DialogResult.Yes => MessageResult.Yes,
                DialogResult.No => MessageResult.No,
                _ => throw new ArgumentOutOfRangeException(),
            };
            XMessageBox.SuppressMessage(Caption, MessageText, dialogResult, this.AvailableButtons, this.NameMessageBoxIcon);
        }

        /// <summary>
        /// Runs before Closed. Cancel, No and Abort, including None mapped to No, need confirmation
        /// in a nested dialog. Any reply other than Yes cancels the close, so the dialog stays open
        /// and Closed stores nothing.
        /// </summary>
        private void OnXMessageBoxFormClosing(object sender, CancelEventArgs e)
        {
            if (!_hideThis) return;
            //Meldung unterdrücken
            var dialogResult = this.DialogResult switch
            {
                DialogResult.None => MessageResult.No,
                DialogResult.OK => MessageResult.Ok,
                DialogResult.Cancel => MessageResult.Cancel,
                DialogResult.Abort => MessageResult.Abort,
                DialogResult.Retry => MessageResult.Retry,
                DialogResult.Ignore => MessageResult.Ignore,
                DialogResult.Yes => MessageResult.Yes,
                DialogResult.No => MessageResult.No,
                _ => throw new ArgumentOutOfRangeException(),
            };
            switch (dialogResult)
            {
                case MessageResult.Cancel:
                case MessageResult.No:
                case MessageResult.Abort:
                    if (XMessageBox.Show(this, NachfrageUntypischerDefaultwert(Caption, dialogResult), "Standardwert für Dialog",
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, false, @"hauptmas.htm#Meldungen") != DialogResult.Yes)
                    {
                        e.Cancel = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Builds the German confirmation text. The result's name is converted to a ButtonText
        /// through Converter.ConvertFrom, so the two enums must share member names for this lookup.
        /// </summary>
        public static string NachfrageUntypischerDefaultwert(string caption, MessageResult result)
        {
            var btnValue = XMessageBox.TranslateButtonText(Converter.ConvertFrom<ButtonText>(result.ToString()));
            return "Sie haben als Standardwert für die gewählte Abfragemeldung " + Environment.NewLine +
                   "   \"" + caption + "\"" + Environment.NewLine + btnValue + @" gewälht." + Environment.NewLine + Environment.NewLine +
                   "Das kann dazu führen, dass eine Aktion der Anwendung an der betreffenden Programmstelle" + Environment.NewLine +
                   "komplett entfernt wird. Bitte beachten Sie die Hilfe für Beispiele." + Environment.NewLine + Environment.NewLine +
                   @"Möchten Sie mit der getroffenen Auswahl fortfahren?";
        }

        /// <summary>
        /// Static, so it does not know which form raised it. URL links are opened through
        /// Process.Start, and file links are checked for an existing file or folder first. Any
        /// other link text is handed to XMessageBox.OnLinkClicked while the top dialog is hidden.
        /// </summary>
        private static void OnMessageBoxLinkClicked(object sender, LinkClickedEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                var linkText = e.LinkText;
                if (linkText.StartsWith("http://") || linkText.StartsWith("https://") || linkText.StartsWith("file://"))
                {
                    if (XMessageBox.IsFileLink(e.LinkText))
                    {
                        bool isValid = false;
                        linkText = XMessageBox.GetFileLink(e.LinkText);
                        if (File.Exists(linkText))
                            isValid = true;
                        if (Directory.Exists(linkText))
                            isValid = true;

                        if (!isValid)
                        {
                            Logger.WarnFormat("Das in der Messagebox angeklickte Verzeichnis oder die Datei {0} existiert nicht.", linkText);
                            // The early return still runs the finally block, so the cursor is
                            // reset.
                            return;
                        }
                    }
                    Process.Start(linkText);
                }
                else
                {
                    var form = CurrentForms.Peek();
                    // The dialog is hidden while the external link handler runs, so any window
                    // that handler opens is not covered by this TopMost form.
                    form.Hide();
                    
                    var args = new XMessageBox.MessageBoxLinkClickedEventArgs();
                    XMessageBox.OnLinkClicked(e.LinkText, args);
                    if (args.AbortMessage)
                    {
                        form.DialogResult = DialogResult.Abort;
                        form.Close();
                    }
                    else if (args.Result != null)
                    {
                        // Setting DialogResult on a form shown modally ends the dialog with that
                        // result.
                        form.DialogResult = args.Result.Value;
                    }
                    else
                        form.MakeVisible();
                }
            }
            catch (Exception)
            {
                // Hyperlink Fehler werden nur angezeigt, wenn auch die ganze Applikation abstürzt.
                // Das wäre aber deutlich schlimmer. A dialog hidden for the link is shown again.
                if (CurrentForms.Count > 0 && !CurrentForms.Peek().Visible)
                    CurrentForms.Peek().MakeVisible();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Calls base.Show explicitly, because this class hides Show with a modal version.
        /// </summary>
        private void MakeVisible()
        {
            base.Show();
        }
        private void OnMessageBoxShown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
            // Clears any wait cursor left by the caller, so the user sees a normal pointer on the
            // dialog.
            System.Windows.Forms.Application.UseWaitCursor = false;
            // The index is clamped to the number of buttons. Button3 on a two-button dialog
            // becomes 2, and one button gives 1. The visible buttons are the last ones
            // (_button3 alone, _button2 and _button3 for two), so the index is shifted onto them.
            int defaultButtonIndex = _defaultButton == MessageBoxDefaultButton.Button2 ? 2 :
                                     (_defaultButton == MessageBoxDefaultButton.Button3 ? 3 : 1);
            if (defaultButtonIndex > _countButtons) defaultButtonIndex = _countButtons;
            // Worked example: two buttons with Button1 gives 1 + (3 − 2) = 2, which focuses
            // _button2. Three buttons with Button3 gives 3 + 0 = 3.
            defaultButtonIndex += 3 - _countButtons;
            switch (defaultButtonIndex)
            {
                case 2:
                    _button2.Focus();
                    break;
                case 3: 
                    _button3.Focus();
                    break;
                default:
                    _button1.Focus();
                    break;
            }
        }

        /// <summary>
        /// KeyPreview is on, so the form sees keys before the focused button. The checks run in
        /// order and the first result with a visible, enabled button wins. Escape gives Cancel,
        /// else No, else Abort, and 'A' gives Cancel before Abort. F1 does not return, so the
        /// checks below still run.
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1 && _btnHelp.Visible)
                OnHelpClicked(sender, e);
            if (HandleKeys(DialogResult.OK, new[] { Keys.O, Keys.Enter }, e)) return;
            if (HandleKeys(DialogResult.Cancel, new[] { Keys.A, Keys.C, Keys.Escape }, e)) return;
            if (HandleKeys(DialogResult.Yes, new[] { Keys.J, Keys.Y }, e)) return;
            if (HandleKeys(DialogResult.No, new[] { Keys.N, Keys.Escape }, e)) return;
            if (HandleKeys(DialogResult.Abort, new[] { Keys.B, Keys.A, Keys.Escape }, e)) return;
            if (HandleKeys(DialogResult.Retry, new[] { Keys.W, Keys.R }, e)) return;
            HandleKeys(DialogResult.Ignore, new[] { Keys.I }, e);
        }

        /// <summary>
        /// Fails fast when no button carries this result, so hotkeys work only for answers the
        /// dialog offers.
        /// </summary>
        private bool HandleKeys(DialogResult dialogResult, Keys[] keys, KeyEventArgs e)
        {
            if (!IsEventAllowed(dialogResult)) return false;
            foreach (var key in keys)
            {
                if (e.KeyCode != key) continue;
                DialogResult = dialogResult;
                Close();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks the button's DialogResult rather than its caption, so the rule holds in both
        /// languages.
        /// </summary>
        private bool IsEventAllowed(DialogResult checkEvent)
        {
            if (_button1.Visible && _button1.Enabled && _button1.DialogResult == checkEvent) return true;
            if (_button2.Visible && _button2.Enabled && _button2.DialogResult == checkEvent) return true;
            if (_button3.Visible && _button3.Enabled && _button3.DialogResult == checkEvent) return true;
            return false;
        }

        /// <summary>
        /// Looks for mivenia.chm next to the executing assembly, then in its parent folder. If it
        /// is in neither, nothing is shown.
        /// </summary>
        public static void ShowOnlineHelp(string topic)
        {
            // The folder of the executing assembly's first module; an empty result ends the
            // lookup.
            var path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) ?? string.Empty;
            if (string.IsNullOrEmpty(path)) return;
            var helpFilePath = Path.Combine(path, "mivenia.chm");
            if (!File.Exists(helpFilePath))
            {
                var baseDir = Directory.GetParent(path);
                if (baseDir != null)
                    helpFilePath = Path.Combine(baseDir.FullName, "mivenia.chm");
            }

            if (!File.Exists(helpFilePath)) return;

            // Opens the compiled help at the given topic with no parent window.
            Help.ShowHelp(null, helpFilePath, HelpNavigator.Topic, topic);
        }

        private void OnHelpClicked(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Reachable from a click or F1, and both require the help button to be visible,
                // which happens only for a non-empty URL.
                ShowOnlineHelp(_helpUrl);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Hovering over the grey icon swaps it for the active one, which then handles the click
        /// and the mouse leave.
        /// </summary>
        private void OnBtnHideThisBoxGreyMouseHover(object sender, EventArgs e)
        {
            _btnHideThisBoxGrey.Visible = false;
            _btnHideThisBoxActive.Visible = true;
        }

        private void OnBtnHideThisBoxActiveMouseLeave(object sender, EventArgs e)
        {
            // Once the option is on, the active icon stays visible as a marker.
            if (!_hideThis)
            {
                _btnHideThisBoxGrey.Visible = true;
                _btnHideThisBoxActive.Visible = false;
            }
        }

        private void OnBtnHideThisBoxActiveClick(object sender, EventArgs e)
        {
            // Each click flips the state. Both branches clear all tooltips, restore the help
            // tooltip and set the text for the new state.
            _hideThis = !_hideThis;
            if (_hideThis)//MeldungUnterdrücken == ja:
            {
                _toolTip.RemoveAll();
                ApplyTooltips();
                _toolTip.SetToolTip(_btnHideThisBoxActive, @"Der Dialog wird ausgeblendet - hier klicken, um " + Environment.NewLine + @"den Dialog doch anzeigen zu lassen.");
            }
            else
            {
                _toolTip.RemoveAll();
                ApplyTooltips();
                _toolTip.SetToolTip(_btnHideThisBoxActive, @"Diese Meldung nicht mehr anzeigen und stattdessen" + Environment.NewLine + "die gewählte Dialogantwort in Zukunft automatisch wählen.");
            }
        }

        /// <summary>
        /// Uses the hide option and, through the empty help link, XMessageBox.HelpUrl.
        /// </summary>
        public static DialogResult ShowForm(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return ShowForm(owner, text, caption, buttons, icon, defaultButton, true, string.Empty);
        }

        public static DialogResult ShowForm(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, bool showMessageManager, string helplink)
        {
            // A stored answer returns at once, and no form is built or pushed.
            if (XMessageBox.GetDialogResultOfSuppressedMessage(caption, text, out var messageResult))
                return messageResult;

            var xMessageBoxForm = new XMessageBoxForm
            {
                ShowInTaskbar = false,
                MessageFont = XMessageBox.Font,
                Caption = caption,
                MessageText = text,
                HelpUrl = !string.IsNullOrEmpty(helplink) ? helplink : XMessageBox.HelpUrl,
                ShowMessageManager = showMessageManager
            };
            // Pushed before showing, so the link handler's Peek finds this form while it is modal.
            CurrentForms.Push(xMessageBoxForm);


            // The order matters: buttons set _minWidth, the icon may widen the text box,
            // ResizeDialog uses both, and positioning needs the final size.
            InitializeButtons(xMessageBoxForm, buttons, defaultButton);
            SetDialogIcon(xMessageBoxForm, icon);
            ResizeDialog(xMessageBoxForm, text);
            SetDialogStartPosition(xMessageBoxForm, owner);
            return xMessageBoxForm.ShowDialog(owner);
        }

        /// <summary>
        /// For forms from Create; passing true skips the stored-answer lookup and always shows the
        /// dialog.
        /// </summary>
        public DialogResult Show(bool ignoreSuppression)
        {
            if (!ignoreSuppression && XMessageBox.GetDialogResultOfSuppressedMessage(Caption, MessageText, out var messageResult))
                return messageResult;
            return ShowDialog(MsgBoxOwner);
        }

        /// <summary>
        /// Hides Form.Show only when called through an XMessageBoxForm reference. Through a Form
        /// reference, the non-modal base Show runs.
        /// </summary>
        public new DialogResult Show()
        {
            return Show(false);
        }

        /// <summary>
        /// Unlike ShowForm, this does not check for a stored answer; Show does that later. The help
        /// link always comes from XMessageBox.HelpUrl, and the hide option keeps its default of on.
        /// </summary>
        public static XMessageBoxForm Create(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            var xMessageBoxForm = new XMessageBoxForm
                                  {
                                      ShowInTaskbar = false,
                                      MsgBoxOwner = owner,
                                      MessageFont = XMessageBox.Font,
                                      Caption = caption,
                                      MessageText = text,
                                      HelpUrl = XMessageBox.HelpUrl
                                  };
            InitializeButtons(xMessageBoxForm, buttons, defaultButton);
            SetDialogIcon(xMessageBoxForm, icon);
            ResizeDialog(xMessageBoxForm, text);
            SetDialogStartPosition(xMessageBoxForm, owner);
            CurrentForms.Push(xMessageBoxForm);
            return xMessageBoxForm;
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer component container before the base form disposes its
            // controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The panel is anchored on all sides and the answer buttons at
        /// bottom-right, so ResizeDialog's new size grows the text area and keeps the buttons in
        /// the corner. KeyPreview enables the hotkeys, TopMost keeps the dialog above other
        /// windows, and only the grey hide button starts out visible.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(XMessageBoxForm));
            this._panel1 = new Panel();
            this._richTextBoxMessage = new XRichMessageBox();
            this._pictureBoxForIcon = new PictureBox();
            this._button1 = new Button();
            this._button2 = new Button();
            this._button3 = new Button();
            this._btnHelp = new Button();
            this._btnHideThisBoxActive = new Button();
            this._btnHideThisBoxGrey = new Button();
            this._panel1.SuspendLayout();
            ((ISupportInitialize)this._pictureBoxForIcon).BeginInit();
            this.SuspendLayout();
            // 
            // _panel1
            // 
            this._panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._panel1.BackColor = SystemColors.Window;
            this._panel1.Controls.Add(this._richTextBoxMessage);
            this._panel1.Controls.Add(this._pictureBoxForIcon);
            this._panel1.Location = new Point(-1, -1);
            this._panel1.Name = "_panel1";
            this._panel1.Size = new Size(428, 179);
            this._panel1.TabIndex = 0;
            // 
            // _richTextBoxMessage
            // 
            this._richTextBoxMessage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._richTextBoxMessage.BackColor = SystemColors.Window;
            this._richTextBoxMessage.BorderStyle = BorderStyle.None;
            this._richTextBoxMessage.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._richTextBoxMessage.Location = new Point(59, 10);
            this._richTextBoxMessage.Name = "_richTextBoxMessage";
            this._richTextBoxMessage.ReadOnly = true;
            this._richTextBoxMessage.ScrollBars = RichTextBoxScrollBars.Vertical;
            this._richTextBoxMessage.Size = new Size(366, 166);
            this._richTextBoxMessage.TabIndex = 0;
            this._richTextBoxMessage.TabStop = false;
            this._richTextBoxMessage.Text = "MessageText";
            // 
            // _pictureBoxForIcon
            // 
            this._pictureBoxForIcon.BackColor = Color.Transparent;
            this._pictureBoxForIcon.Location = new Point(11, 9);
            this._pictureBoxForIcon.Name = "_pictureBoxForIcon";
            this._pictureBoxForIcon.Size = new Size(32, 32);
            this._pictureBoxForIcon.TabIndex = 0;
            this._pictureBoxForIcon.TabStop = false;
            // 
            // _button1
            // 
            this._button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this._button1.AutoSize = true;
            this._button1.Location = new Point(174, 185);
            this._button1.MinimumSize = new Size(0, 23);
            this._button1.Name = "_button1";
            this._button1.Size = new Size(75, 24);
            this._button1.TabIndex = 2;
            this._button1.Text = "Nein";
            this._button1.UseVisualStyleBackColor = true;
            this._button1.Visible = false;
            // 
            // _button2
            // 
            this._button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this._button2.AutoSize = true;
            this._button2.DialogResult = DialogResult.OK;
            this._button2.Location = new Point(257, 185);
            this._button2.MinimumSize = new Size(0, 23);
            this._button2.Name = "_button2";
            this._button2.Size = new Size(75, 24);
            this._button2.TabIndex = 3;
            this._button2.Text = "Ja";
            this._button2.UseVisualStyleBackColor = true;
            this._button2.Visible = false;
            // 
            // _button3
            // 
            this._button3.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this._button3.AutoSize = true;
            this._button3.DialogResult = DialogResult.OK;
            this._button3.Location = new Point(340, 185);
            this._button3.MinimumSize = new Size(0, 23);
            this._button3.Name = "_button3";
            this._button3.Size = new Size(75, 24);
            this._button3.TabIndex = 0;
            this._button3.Text = "Abbrechen";
            this._button3.UseVisualStyleBackColor = true;
            this._button3.Visible = false;
            // 
            // _btnHelp
            // 
            this._btnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this._btnHelp.AutoSize = true;
            this._btnHelp.Cursor = Cursors.Hand;
            this._btnHelp.FlatAppearance.BorderSize = 0;
            this._btnHelp.FlatStyle = FlatStyle.Flat;
            this._btnHelp.Image = (Image)resources.GetObject("_btnHelp.Image");
            this._btnHelp.Location = new Point(10, 186);
            this._btnHelp.Name = "_btnHelp";
            this._btnHelp.Size = new Size(22, 22);
            this._btnHelp.TabIndex = 46;
            this._btnHelp.TabStop = false;
            this._btnHelp.UseVisualStyleBackColor = true;
            this._btnHelp.Visible = false;
            // 
            // _btnHideThisBoxActive
            // 
            this._btnHideThisBoxActive.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this._btnHideThisBoxActive.AutoSize = true;
            this._btnHideThisBoxActive.Cursor = Cursors.Hand;
            this._btnHideThisBoxActive.FlatAppearance.BorderSize = 0;
            this._btnHideThisBoxActive.FlatStyle = FlatStyle.Flat;
            this._btnHideThisBoxActive.Image = (Image)resources.GetObject("_btnHideThisBoxActive.Image");
            this._btnHideThisBoxActive.Location = new Point(32, 186);
            this._btnHideThisBoxActive.Name = "_btnHideThisBoxActive";
            this._btnHideThisBoxActive.Size = new Size(22, 22);
            this._btnHideThisBoxActive.TabIndex = 48;
            this._btnHideThisBoxActive.TabStop = false;
            this._btnHideThisBoxActive.UseVisualStyleBackColor = true;
            this._btnHideThisBoxActive.Visible = false;
            this._btnHideThisBoxActive.MouseLeave += this.OnBtnHideThisBoxActiveMouseLeave;
            this._btnHideThisBoxActive.Click += this.OnBtnHideThisBoxActiveClick;
            // 
            // _btnHideThisBoxGrey
            // 
            this._btnHideThisBoxGrey.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this._btnHideThisBoxGrey.AutoSize = true;
            this._btnHideThisBoxGrey.Cursor = Cursors.Hand;
            this._btnHideThisBoxGrey.FlatAppearance.BorderSize = 0;
            this._btnHideThisBoxGrey.FlatStyle = FlatStyle.Flat;
            this._btnHideThisBoxGrey.Image = (Image)resources.GetObject("_btnHideThisBoxGrey.Image");
            this._btnHideThisBoxGrey.Location = new Point(32, 186);
            this._btnHideThisBoxGrey.Name = "_btnHideThisBoxGrey";
            this._btnHideThisBoxGrey.Size = new Size(22, 22);
            this._btnHideThisBoxGrey.TabIndex = 47;
            this._btnHideThisBoxGrey.TabStop = false;
            this._btnHideThisBoxGrey.UseVisualStyleBackColor = true;
            this._btnHideThisBoxGrey.MouseHover += this.OnBtnHideThisBoxGreyMouseHover;
            // 
            // XMessageBoxForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(424, 216);
            this.Controls.Add(this._btnHelp);
            this.Controls.Add(this._panel1);
            this.Controls.Add(this._button2);
            this.Controls.Add(this._button3);
            this.Controls.Add(this._button1);
            this.Controls.Add(this._btnHideThisBoxGrey);
            this.Controls.Add(this._btnHideThisBoxActive);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XMessageBoxForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Caption";
            this.TopMost = true;
            this._panel1.ResumeLayout(false);
            ((ISupportInitialize)this._pictureBoxForIcon).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

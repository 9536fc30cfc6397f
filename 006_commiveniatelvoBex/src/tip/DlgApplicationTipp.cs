/*
 * Shows a tips dialog that pages through JPEG images found under the tip folder, and keeps the
 * reading position, the auto-show flag, the zoom and the window bounds in application Settings.
 * The static ShowTipps overloads reload the settings and the file list into static fields, decide
 * from them whether a dialog opens, and then create and show an instance. The instance moves
 * through the tips with buttons, arrow keys or a typed tip number. Every deliberate close goes
 * through CloseTipps, which writes the state back and raises TippShown(false). A positive
 * specificTipp opens one numbered tip in a reduced mode, and closing it puts the saved position
 * back.
 */
#region

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.debugservice;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.service;
using com.mivenia.telvoBex.settingpanel.options;
using com.mivenia.telvoBex.Properties;

#endregion

namespace com.mivenia.telvoBex.tip
{
    public partial class DlgApplicationTipp : Form
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgApplicationTipp));
        /// <summary>
        /// Listeners receive true just before a dialog is shown and false when it closes through
        /// CloseTipps.
        /// </summary>
        public delegate void TippShownEvent(bool shown);
        public static event TippShownEvent TippShown;
        private static void OnTippShown(bool shown)
        {
            // The handler is copied to a local first, so the null check and the call see the same
            // delegate even if a listener unsubscribes in between.
            var handler = TippShown;
            handler?.Invoke(shown);
        }
        /// <summary>
        /// Chains with 0, which means normal paging mode rather than a single specific tip.
        /// </summary>
        private DlgApplicationTipp() : this(0) { }
        private readonly ToolTip _formToolTip = new ToolTip();
        /// <summary>
        /// specificTipp is a one-based tip number, and 0 selects normal mode. If no valid saved
        /// bounds exist, the dialog is centred over DlgCfgManager.Instanz. For example, with a
        /// parent at X=100 and 1200 wide and a dialog 1000 wide, Left becomes 100 + 200/2 = 200.
        /// </summary>
        private DlgApplicationTipp(int specificTipp)
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();
                _specificTipp = specificTipp;
                // Event wiring and the first image load are deferred to OnLoad.
                Load += OnLoad;
                if (!RestoreLastWindowPosiiton())
                {
                    var parentWindow = DlgCfgManager.Instanz;
                    var pLocation = parentWindow.Location;
                    var pSize = parentWindow.Size;
                    Left = pLocation.X + (pSize.Width - Width) / 2;
                    Top = pLocation.Y + (pSize.Height - Height) / 2;
                }
                _formToolTip.ShowAlways = true;
                // Tooltips stay visible for 10 seconds.
                _formToolTip.AutoPopDelay = 10 * 1000;
            }
        }
        /// <summary>
        /// Read fresh from the options manager on each access. OnLoad captures both values once,
        /// for use in feedback.
        /// </summary>
        private static string EmailAddressUser => DlgOptionCfgManager.Instanz.EmailAddress;
        private static string UserName => DlgOptionCfgManager.Instanz.Contact;

        /// <summary>
        /// Set by Pause. Only IsActive checks it, so it does not block an explicit ShowTipps call.
        /// </summary>
        private static bool _pause = false;
        private string _contact;
        private string _mail;
        /// <summary>
        /// These fields are static, so they are shared by every dialog instance and by the static
        /// ShowTipps and IsActive code. ReadProperties reloads them.
        /// </summary>
        private static string[] _arrayTipFiles;
        /// <summary>
        /// Zero-based index of the tip on display. It can equal _numberOfTipps after the close
        /// button is used, which marks all tips as seen.
        /// </summary>
        private static int    _currentTipIndex;
        private static int    _numberOfTipps;
        private static string _tipFolder;
        private static bool   _showTipsAtStartup;
        /// <summary>
        /// Set by CloseTipps just before Close, so that OnClosing does not treat the close as a
        /// cancel a second time.
        /// </summary>
        private bool   _controlledClose;
        /// <summary>
        /// True only after a forward jump made through the number box. It makes the next Next or
        /// Previous call return to _backJumpIndex.
        /// </summary>
        private bool   _jumpForward;
        /// <summary>
        /// Index to return to. It serves a forward jump (through JumpBack) or, in specific mode,
        /// the saved position that CloseTipps restores.
        /// </summary>
        private int    _backJumpIndex;
        /// <summary>
        /// One-based tip number for specific mode, or 0 for normal mode.
        /// </summary>
        private readonly int    _specificTipp;
        public static void Pause()
        {
            using (LogManager.GetTracer(Logger)) _pause = true;
        }
        public static void ShowTipps()
        {
            using (LogManager.GetTracer(Logger))
                ShowTipps(false, 0);
        }
        public static void ShowTipps(int specificTipp)
        {
            using (LogManager.GetTracer(Logger))
                ShowTipps(false, specificTipp);
        }
        public static void ShowTipps(bool latestPosition, bool userCall = false)
        {
            using (LogManager.GetTracer(Logger))
                ShowTipps(latestPosition, 0, userCall);
        }
        /// <summary>
        /// Reading this property has side effects: it reloads all the static fields through
        /// ReadProperties, including _currentTipIndex.
        /// </summary>
        public static bool IsActive
        {
            get
            {
                if (_pause) return false;
                ReadProperties();
                return _numberOfTipps != 0 && _showTipsAtStartup;
            }
        }

        /// <summary>
        /// The reset to 0 is overwritten at once by the saved index in ReadProperties. With no
        /// tips, a latestPosition call returns silently, and any other call shows a message.
        /// </summary>
        public static void ShowTipps(bool latestPosition, int specificTipp, bool userCall = false)
        {
            using (LogManager.GetTracer(Logger))
            {
                _currentTipIndex = 0;
                ReadProperties();
                if (_numberOfTipps == 0)
                {
                    if (latestPosition) return;
                    Logger.Warn("Keine weiteren Tipps verfügbar!");
                    XMessageBox.Show("Es wurden keine Tipps gefunden", "Keine Tipps verfügbar");
                    return;
                }
                // Here & binds tighter than &&, so the call returns when latestPosition is set,
                // auto-show is off, the caller is not the user, and no specific tip was asked for.
                if ((!userCall && !_showTipsAtStartup) & latestPosition && specificTipp == 0)
                    return;
                // Example with 5 tips and a saved index of 5 (all seen): a startup call with
                // latestPosition set skips this branch. It opens nothing unless userCall is set,
                // in which case the user is asked whether to start again.
                if (!latestPosition || _currentTipIndex < _numberOfTipps || specificTipp > 0)
                {
                    // Calls without latestPosition restart from the first tip when the saved index
                    // sits exactly at the end.
                    if (!latestPosition && _currentTipIndex == _numberOfTipps && specificTipp == 0) _currentTipIndex = 0;
                    OnTippShown(true);
                    var dlgTip = new DlgApplicationTipp(specificTipp);
                    dlgTip.Show();
                }
                else if (userCall)
                {
                    if (XMessageBox.Show("Es wurden bereits alle Tipps angezeigt" + Environment.NewLine + "Möchten Sie die Tipps erneut anzeigen?",  "Keine weiteren Tipps verfügbar",MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Restarts at the first tip in normal mode, so with 5 tips the counter
                        // reads 1/5 and the "skip" links are shown. On close, the reached index
                        // is saved as usual.
                        _currentTipIndex = 0;
                        OnTippShown(true);
                        var dlgTip = new DlgApplicationTipp(0);
                        dlgTip.Show();
                    }
                }
            }
        }

        /// <summary>
        /// In specific mode the index goes back to the value saved in OnLoad, so viewing one tip
        /// does not change the stored progress. The state is saved before Close so that OnClosing,
        /// seeing _controlledClose, does not run Cancel again.
        /// </summary>
        private void CloseTipps()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_specificTipp > 0) _currentTipIndex = _backJumpIndex;
                WriteProperties();
                StoreLastWindowPosition();
                OnTippShown(false);
                _controlledClose = true;
                Close();
            }
        }

        /// <summary>
        /// Closes but keeps auto-show on, so the saved tip appears again at the next start. Used by
        /// the skip-now link, Escape and window-level closes.
        /// </summary>
        private void Cancel()
        {
            using (LogManager.GetTracer(Logger))
            {
                _showTipsAtStartup = true;
                CloseTipps();
            }
        }

        /// <summary>
        /// Keeps the three navigation buttons vertically centred. For example, a client height of
        /// 609 and a button height of 64 give 304 - 32 = 272.
        /// </summary>
        private void OnResize(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var top = ClientSize.Height/2 - _btnNextTipp.Height/2;
                _btnNextTipp.Top = top;
                _btnPrevTipp.Top = top;
                _btnClose.Top = top;
            }
        }

        /// <summary>
        /// KeyPreview lets the form see key events before the focused control, so arrows and Escape
        /// work from anywhere. With KeepZoomOnLoadImage set, the stored zoom factor carries over
        /// from tip to tip.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _contact = UserName;
                _mail = EmailAddressUser;
                KeyPreview = true;
                KeyUp += OnKeyUp;
                KeyDown += OnKeyDown;
                Resize += OnResize;
                Closing += OnClosing;
                Closed += OnClosed;
                _xImagePanel.KeepZoomOnLoadImage = true;
                _xImagePanel.ZoomFactor = Settings.Default.TippZoomFactor;
                UpdateTooltips();
                // Specific mode remembers the saved index for CloseTipps and jumps to the
                // requested tip (tip 4 gives index 3). The number-entry handlers are hooked only
                // in normal mode.
                if (_specificTipp > 0)
                {
                    _backJumpIndex = _currentTipIndex;
                    _currentTipIndex = _specificTipp - 1;
                }
                else
                {
                    _txtEnterTippNumber.KeyDown += TxtEnterTippNumberKeyDown;
                    _txtEnterTippNumber.KeyPress += OnAllowNumbersOnly;
                }
                    
                ShowTipp();
                UpdateVisibility();
            }
        }
        private void OnClosed(object sender, EventArgs e)
        {
            _xImagePanel.Dispose();
        }
        /// <summary>
        /// Expects "x,y,w,h" as written by StoreLastWindowPosition. With two or three parts only
        /// the location is taken and the current size is kept. The method returns false, so the
        /// caller centres the dialog, for an empty setting, a size outside MinimumSize (640x480) or
        /// a nonzero MaximumSize, or a negative coordinate. For example, "120,80,979,648" is
        /// applied, and "-5,80,979,648" is rejected.
        /// </summary>
        private bool RestoreLastWindowPosiiton()
        {
            using (LogManager.GetTracer(Logger))
            {
                var lastWindowPosition = Settings.Default.TippLocation;
                if (string.IsNullOrEmpty(lastWindowPosition))
                    return false;
                var lastLocation = new Point(0, 0);
                var lastSize = Size;
                var a = lastWindowPosition.Split(',');
                if (a.Length >= 2)
                    lastLocation = new Point(int.Parse(a[0]), int.Parse(a[1]));
                if (a.Length >= 4)
                    lastSize = new Size(int.Parse(a[2]), int.Parse(a[3]));
                if (lastSize.Width < MinimumSize.Width || lastSize.Height < MinimumSize.Height ||
                    (MaximumSize.Width > 0 && lastSize.Width > MaximumSize.Width) ||
                    (MaximumSize.Height > 0 && lastSize.Height > MaximumSize.Height) || lastLocation.X < 0 ||
                    lastLocation.Y < 0)
                    return false;
                Size = lastSize;
                Location = lastLocation;
                return true;
            }
        }

        private void StoreLastWindowPosition()
        {
            using (LogManager.GetTracer(Logger))
            {
                var lastLocation = Location;
                var lastSize = Size;
                // When the form is minimized (for example by the try-now link) or maximized,
                // RestoreBounds holds the normal-state bounds. Those are the bounds that get
                // stored.
                if (WindowState != FormWindowState.Normal)
                {
                    lastLocation = RestoreBounds.Location;
                    lastSize = RestoreBounds.Size;
                }

                var a = new[] {lastLocation.X, lastLocation.Y, lastSize.Width, lastSize.Height};
                // Written with InvariantCulture, as comma-separated integers.
                var windowPosition = string.Join(",", a.Select(x => x.ToString(CultureInfo.InvariantCulture)).ToArray());
                Settings.Default.TippLocation = windowPosition;
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// A close that does not come from CloseTipps, such as the title-bar button, is handled as
        /// Cancel. That saves the state and leaves auto-show on.
        /// </summary>
        private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_controlledClose) return;
                Cancel();
            }
        }

        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                Text = @"Willkommen bei mivenia Cockpit";
                // In specific mode the counter link is disabled, so no number entry is possible,
                // and the skip-now link is relabelled as a plain close.
                if (_specificTipp > 0)
                {
                    _lblCounter.Enabled = false;
                    _llSkipNow.Text = "schließen";
                }
                else
                {
                    _formToolTip.SetToolTip(_lblCounter,
                        "aktuelle Tipp-Position: Klick zur Eingabe der gewünschten Tippnummer");
                    _llSkipNow.Text = @"dieses Mal überspringen";
                    _formToolTip.SetToolTip(_llSkipNow,
                        @"schließt die Tipps und öffnet den aktuellen Hinweis" + Environment.NewLine +
                        @"beim nächsten Programmstart erneut automatisch");
                    _llTryNow.Text = @"jetzt ausprobieren";
                    _formToolTip.SetToolTip(_llTryNow,
                        @"jetzt ausprobieren minimiert die Tipps, um später weiterzulesen");
                    _llSkipPermanent.Text = @"Tipps beim Programmstart nicht mehr anzeigen";
                    _formToolTip.SetToolTip(_llSkipPermanent,
                        @"schließt den Dialog und zeigt keine Tipps mehr automatisch an" + Environment.NewLine +
                        @"Sie können die Tipps über das Menü jederzeit erneut anzeigen");
                }
                _formToolTip.SetToolTip(_btnHelpOnTipp, @"zeigt weitere detaillierte Hilfe zum aktuellen Tipp an");
                _formToolTip.SetToolTip(_btnZoomIn, @"hineinzoomen");
                _formToolTip.SetToolTip(_btnZoomOut, @"herauszoomen");
                _formToolTip.SetToolTip(_btnZoomOrig, @"original Zoomlevel einstellen");
                _formToolTip.SetToolTip(_btnFeedback, @"haben Sie Anmerkungen zur Verbesserung dieses Tipps?" + Environment.NewLine + @"hier können Sie uns Ihre Meinung mitteilen");
                _formToolTip.SetToolTip(_btnPrevTipp, @"zeigt den vorigen Tipp an");
                _formToolTip.SetToolTip(_btnNextTipp, @"zeigt den nächsten Tipp an");
                _formToolTip.SetToolTip(_btnClose, "Es sind aktuell keine weiteren Tipps mehr verfügbar." + Environment.NewLine +
                                              "Sie können die Tipps über das Menü erneut anzeigen." + Environment.NewLine + Environment.NewLine +
                                              "Sollten nach einem Update neue Tipps verfügbar sein, " + Environment.NewLine +
                                              "werden sie bei Programmstart angezeigt");
            }
        }
        /// <summary>
        /// Out-of-range indexes, such as the past-the-end value left by the close button, load
        /// nothing. The counter is one-based: index 2 of 5 reads "3/5".
        /// </summary>
        private void ShowTipp()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_currentTipIndex < 0) return;
                if (_currentTipIndex >= _numberOfTipps) return;
                _xImagePanel.LoadImage(_arrayTipFiles[_currentTipIndex]);
                _lblCounter.Text = (_currentTipIndex + 1).ToString(CultureInfo.InvariantCulture) + @"/" + 
                                   _numberOfTipps.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// The count is reset to 0 first, so a missing folder means no tips, and the stale file
        /// array is never indexed. Files are collected recursively in the order Directory.GetFiles
        /// returns them.
        /// </summary>
        private static void ReadProperties()
        {
            using (LogManager.GetTracer(Logger))
            {
                _currentTipIndex = Settings.Default.TippIndex;
                _showTipsAtStartup = Settings.Default.AutoShowTipps;
                _numberOfTipps = 0;
                _tipFolder = FileNames.TippFolder;
                if (!Directory.Exists(_tipFolder))
                    return;
                _arrayTipFiles = Directory.GetFiles(_tipFolder, "*.jpg", SearchOption.AllDirectories);
                _numberOfTipps = _arrayTipFiles.Length;
            }
        }

        /// <summary>
        /// Persists the position, the auto-show flag and the current zoom factor, which OnLoad
        /// applies the next time.
        /// </summary>
        private void WriteProperties()
        {
            using (LogManager.GetTracer(Logger))
            {
                Settings.Default.TippIndex = _currentTipIndex;
                Settings.Default.AutoShowTipps = _showTipsAtStartup;
                Settings.Default.TippZoomFactor = _xImagePanel.ZoomFactor;
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// Example: at tip 3 (index 2), entering 7 jumps to index 6 and records 2. The next Next or
        /// Previous then returns to index 2 instead of stepping, and clears the flag.
        /// </summary>
        private bool JumpBack()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!_jumpForward) return false;
                _jumpForward = false;
                _currentTipIndex = _backJumpIndex;
                return true;
            }
        }

        /// <summary>
        /// Keyboard calls obey the same limits as the buttons because of the visibility check. The
        /// visibility is updated before the image loads.
        /// </summary>
        private void Next()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!_btnNextTipp.Visible) return;
                if (!JumpBack()) _currentTipIndex++;
                UpdateVisibility();
                ShowTipp();
            }
        }
        private void Previous()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!_btnPrevTipp.Visible) return;
                if (!JumpBack()) _currentTipIndex--;
                UpdateVisibility();
                ShowTipp();
            }
        }
        private void BtnNextTippClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
                Next();
        }
        private void BtnPrevTippClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
                Previous();
        }
        /// <summary>
        /// The close button sits at the same spot as the next button and is shown only on the last
        /// tip in normal mode, where next is hidden. With 5 tips, index 4 shows close and previous.
        /// In specific mode the last tip shows neither close nor next.
        /// </summary>
        private void UpdateVisibility()
        {
            using (LogManager.GetTracer(Logger))
            {
                _btnClose.Visible = (_currentTipIndex == _numberOfTipps - 1) && (_specificTipp == 0);
                _btnPrevTipp.Visible = _currentTipIndex > 0;
                _btnNextTipp.Visible = _currentTipIndex < _numberOfTipps - 1;
                _txtEnterTippNumber.Visible = false;
            }
        }
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Escape is suppressed here and acted on in OnKeyUp.
                if (e.KeyCode == Keys.Escape)
                    e.SuppressKeyPress = true;
            }
        }
        private void OnKeyUp(object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                switch (e.KeyCode)
                {
                    case Keys.Escape:
                        // Escape first dismisses an open number box. The LostFocus handler is
                        // detached before the box is hidden, so hiding it does not commit a jump
                        // through GotoTipp.
                        if (_txtEnterTippNumber.Visible)
                        {
                            _txtEnterTippNumber.LostFocus -= TxtEnterTippNumberLostFocus;
                            _xImagePanel.AutoFocus = true;
                            _txtEnterTippNumber.Visible = false;
                        }
                        else Cancel();
                        break;
                    case Keys.Right:
                    case Keys.Next:
                        Next();
                        break;
                    case Keys.Left:
                    case Keys.Prior:
                        Previous();
                        break;
                    case Keys.F1:
                        ShowHelpForTipp();
                        break;
                    // End, Up and Home are caught here but trigger no action.
                    case Keys.End:
                        break;
                    case Keys.Up:
                        break;
                    case Keys.Home:
                        break;
                }
            }
        }
        /// <summary>
        /// Moves the index past the last tip before saving. With 5 tips the stored index becomes 5,
        /// so a startup call with latestPosition set shows nothing. If the folder later holds 7
        /// tips, 5 &lt; 7 and the dialog reopens at tip 6.
        /// </summary>
        private void BtnCloseClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _showTipsAtStartup = true;
                _currentTipIndex++;
                CloseTipps();
            }
        }
        private void LlSkipNowLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
                Cancel();
        }
        /// <summary>
        /// Turns auto-show off but still saves the position, so a later call from the menu with
        /// latestPosition set resumes there.
        /// </summary>
        private void LlSkipPermanentLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _showTipsAtStartup = false;
                CloseTipps();
            }
        }

        /// <summary>
        /// Only minimizes. The dialog stays open and no state is saved.
        /// </summary>
        private void LlTryNowLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
                WindowState = FormWindowState.Minimized;
        }
        
        private void BtnFeedbackClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The tip number is passed one-based. An empty or null answer sends nothing.
                var feedback = Inputbox.GetFeedbackForTippNumber(_currentTipIndex + 1);
                if (string.IsNullOrEmpty(feedback)) return;
                using (Suspender.ShowSandTimerAndSuspend(this))
                {
                    // An empty contact or mail is replaced with fixed fallback values.
                    var debugInfo = new DebugInfo
                    {
                        Author =
                            string.IsNullOrEmpty(_contact) ? "unbekannt" : _contact,
                        AuthorMail =
                            string.IsNullOrEmpty(_mail) ? "support@helpdesk.example" : _mail,
                        Description = "Feedback zu einem Tipp",
                        ModuleName = "mivenia Cockpit",
                        InformAuthorOnProcessing = true,
                        ErrorIsReproducable = true
                    };
                    // The feedback text is compressed into a temporary file, and that file's bytes
                    // are uploaded.
                    var storagePath = Path.GetTempFileName();
                    Compressor.CompressContentToFile(feedback, String.Empty, storagePath);
                    try
                    {
                        var miveniaDebugService = new MiveniaDebugService();
                        miveniaDebugService.Upload(File.ReadAllBytes(storagePath), debugInfo);
                        File.Delete(storagePath);
                        XMessageBox.Show("Vielen Dank für Ihr Feedback!", "Feedback");
                    }
                    catch (WebException)
                    {
                        XMessageBox.Show("Der mivenia Server ist aktuell nicht verfügbar" + Environment.NewLine +
                                         Environment.NewLine + "Bitte versuchen Sie es später erneut",
                                         "mivenia Server nicht verfügbar");
                    }
                    catch (Exception exc)
                    {
                        XMessageBox.Show("Der mivenia Server ist aktuell nicht verfügbar",
                                         "Beim Aufruf des mivenia Servers kam es zu einem Fehler:" +
                                         Environment.NewLine + exc.Message);
                    }
                }
            }
        }

        private void BtnZoomInClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
                _xImagePanel.ZoomIn();
        }

        private void BtnZoomOutClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
                _xImagePanel.ZoomOut();
        }

        private void BtnZoomOrigClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
                _xImagePanel.ZoomOrig();
        }
        private void ShowHelpForTipp()
        {
            using (LogManager.GetTracer(Logger))
            {
                var helpId = _currentTipIndex;
            }
        }
        private void BtnHelpOnTippClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
                ShowHelpForTipp();
        }
        /// <summary>
        /// Returns true in both cases. With simulation set, it only reports that help is available
        /// and does not call ShowHelpForTipp.
        /// </summary>
        public bool RequestHelp(bool simulation)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!simulation) ShowHelpForTipp();
                return true;
            }
        }

        private void TxtEnterTippNumberKeyDown(object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Return is suppressed and commits the typed number through GotoTipp.
                if (e.KeyCode == Keys.Return)
                    e.SuppressKeyPress = true;
                if (e.KeyCode == Keys.Return) GotoTipp();
            }
        }

        /// <summary>
        /// Blocks typed characters other than digits and control keys such as Backspace. Text that
        /// gets in another way is still checked by TryParse in CheckNewTipp.
        /// </summary>
        private static void OnAllowNumbersOnly(object sender, KeyPressEventArgs e )    
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                    e.Handled = true;
            }
        }

        /// <summary>
        /// LostFocus is detached first, so the focus changes from a message box or from hiding the
        /// box cannot run GotoTipp a second time. Only a forward jump records a return point. A
        /// backward jump or an unchanged index clears it.
        /// </summary>
        private void GotoTipp()
        {
            using (LogManager.GetTracer(Logger))
            {
                _txtEnterTippNumber.LostFocus -= TxtEnterTippNumberLostFocus;
                var newTipIndex = CheckNewTipp();
                _jumpForward = false;
                if (newTipIndex >= 0 && newTipIndex != _currentTipIndex)
                {
                    if (newTipIndex > _currentTipIndex)
                    {
                        _jumpForward = true;
                        _backJumpIndex = _currentTipIndex;
                    }
                    _currentTipIndex = newTipIndex;
                    UpdateVisibility();
                    ShowTipp();
                }
                _txtEnterTippNumber.Visible = false;
                _xImagePanel.AutoFocus = true;
            }
        }
        /// <summary>
        /// Returns a zero-based index. For example, "4" with 5 tips gives 3. Text that cannot be
        /// parsed sets newTipIndex to 0 and yields -1, which GotoTipp ignores. An out-of-range
        /// number such as 12 shows the allowed range and returns 0, so GotoTipp moves to the first
        /// tip.
        /// </summary>
        private int CheckNewTipp()
        {
            using (LogManager.GetTracer(Logger))
            {
                var newTipIndex = _currentTipIndex;
                if (string.IsNullOrEmpty(_txtEnterTippNumber.Text))
                    return newTipIndex - 1;
                if (!int.TryParse(_txtEnterTippNumber.Text, out newTipIndex))
                    return newTipIndex - 1;
                if (newTipIndex <= _numberOfTipps && newTipIndex >= 1)
                    return newTipIndex - 1;
                XMessageBox.Show("Es sind nur Positionen zwischen 1 und " + _numberOfTipps.ToString(CultureInfo.InvariantCulture) + " möglich.","Tipp Position");
                _txtEnterTippNumber.Focus();
                return 0;
            }
        }

        private void TxtEnterTippNumberLostFocus(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
                GotoTipp();
        }

        /// <summary>
        /// Prefills the box with the one-based current number and turns off the panel's AutoFocus,
        /// so the box keeps focus. LostFocus is removed before it is added, so repeated clicks hook
        /// the handler only once.
        /// </summary>
        private void LblCounterLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_specificTipp > 0) return;
                _xImagePanel.AutoFocus = false;
                _txtEnterTippNumber.Text = (_currentTipIndex + 1).ToString(CultureInfo.InvariantCulture);
                _txtEnterTippNumber.Visible = true;
                _txtEnterTippNumber.LostFocus -= TxtEnterTippNumberLostFocus;
                _txtEnterTippNumber.LostFocus += TxtEnterTippNumberLostFocus;
                _txtEnterTippNumber.Focus();
            }
        }
    }
}

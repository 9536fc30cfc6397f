/*
 * Shows one shared, non-modal progress window for a directory scan and drives it through a
 * callback. ShowWaitDialog creates the static instance and its stopwatch on first use, or reuses
 * the existing one. It then centers the window on the parent and fills in message, pattern and
 * root. The caller invokes the UpdateMethod delegate once per item. Empty strings only count
 * items; the first non-empty call turns that count into the progress bar maximum and starts
 * timing. Each call pumps the message loop and returns whether the user cancelled with the link or
 * Escape.
 */
using System;
/**
 * Warteinformation anzeigen.
 * Fuer den Datei-Manager
 */

using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.filemgr.dialog
{

    /// <summary>
    /// Analysiere Bildbestand
    /// </summary>
    public class DlgWaitInfo : Form, IDisposable
    {

        /// <summary>
        /// Invoked once per item by the scanning code; a true result means the user has cancelled
        /// and the caller should stop.
        /// </summary>
        public delegate bool UpdateWaitInfoDelegate(string progress);

        private bool _wasCancelled;
        /// <summary>
        /// Reused by ShowWaitDialog; set to null on cancel or dispose so the next call builds a
        /// fresh dialog.
        /// </summary>
        private static DlgWaitInfo _instance;
        /// <summary>
        /// Counts UpdateWaitInfo calls: counted items in the first phase, then processed items
        /// after the reset.
        /// </summary>
        private long _countFiles;
        /// <summary>
        /// False while counting; becomes true on the first non-empty progress and stays true for
        /// the dialog's lifetime.
        /// </summary>
        private Boolean _startingGetFiles;
        /// <summary>
        /// Created with the instance and started by the MaxCount setter, so the time estimate
        /// covers only the second phase.
        /// </summary>
        private static Stopwatch _stopwatch;

        private IContainer components;
        private Label _lblMessage;
        private Label _lblProgress;
        private Label label1;
        private Label _lblPattern;
        private Label _lblCount;
        private Label _lblRoot;
        private Label label3;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel _lblRestTime;
        private ToolStripStatusLabel _lblRemainingTime;
        private ToolStripStatusLabel _lblFilePerSecon;
        private ToolStripStatusLabel _lblFilesPerSec;
        private ToolStripProgressBar _progressBar;
        private ToolStripStatusLabel _lblFinish;
        private ToolStripStatusLabel _lblEnde;
        private ToolStripStatusLabel _lblFinishedTime;
        private ToolStripStatusLabel _lblRestVal;
        private ToolStripStatusLabel _lblFpsVal;
        private LinkLabel _btnCancel;

        public UpdateWaitInfoDelegate UpdateMethod
        {
            get { return UpdateWaitInfo; }

        }

        #region Non Visual Properties

        /// <summary>
        /// Toggles the caption labels and the spring fillers between them; the value labels stay
        /// visible and only change text.
        /// </summary>
        private bool StatusVisible
        {
            set
            {
                _lblRestTime.Visible = value;
                _lblRestVal.Visible = value;
                _lblFilePerSecon.Visible = value;
                _lblFpsVal.Visible = value;
                _lblFinish.Visible = value;
                _lblFinishedTime.Visible = value;
            }
        }

        public string Pattern
        {
            set
            {
                _lblPattern.Text = value;
            }
        }

        public string Root
        {
            set
            {
                _lblRoot.Text = value;
            }
        }
        private string Message
        {
            set
            {
                _lblMessage.Text = value;
                // Repaints at once, since the caller is typically busy on the UI thread.
                this.Refresh();
            }
        }

        public Int32 MaxCount
        {
            get
            {
                return _progressBar.Maximum;
            }

            // Value is reset before Maximum changes so it stays inside the new range.
            set
            {
                _progressBar.Value = 0;
                _progressBar.Minimum = 0;
                _progressBar.Maximum = value;
                _progressBar.Visible = true;
                _lblRemainingTime.Visible = true;
                _lblFilesPerSec.Visible = true;
                _stopwatch.Start();
            }
        }


        #endregion

        #region Methods

        #region Private


        /**************************************************/
        #region Public
        /**************************************************/
        protected DlgWaitInfo()
            : base()
        {
            this.InitializeComponent();
            this._wasCancelled = false;
            this._countFiles = 0;
            this.KeyDown += OnKeyDown;
        }


        /// <summary>
        /// Creates an new waiting dialog. Once created, the dialog will be shown.
        ///
        /// If another dialog is already open, the message of the existing dialog
        /// will be updated with the build in Update-Callback.
        /// </summary>
        /// <param name="parent">Parent of the dialog</param>
        /// <param name="message">Initial message</param>
        /// <param name="pattern">Search pattern</param>
        /// <param name="root">Start directory</param>
        /// <returns>Dialog window</returns>
        public static DlgWaitInfo ShowWaitDialog(Form parent, string message, string pattern, string root)
        {
            // Test if the wait dialog is already shown...

            if (_instance == null)
            {
                // The wait cursor is set only when a new dialog is created and is restored in
                // IDisposable.Dispose.
                Cursor.Current = Cursors.WaitCursor;
                _instance = new DlgWaitInfo();
                // Manual placement overrides the designer's CenterParent so the Location computed
                // below takes effect.
                _instance.StartPosition = FormStartPosition.Manual;
                _stopwatch = new Stopwatch();
            }


            // Example: parent X 100 and width 800 with a 500-wide dialog gives X = 100 + 150 =
            // 250.
            _instance.Location = new Point(parent.Location.X + (parent.Width - _instance.Width) / 2, parent.Location.Y + (parent.Height - _instance.Height) / 2);
            _instance.Message = message;
            _instance.Pattern = pattern;
            _instance.Root = root;
            // Show with an owner is non-modal, so the caller keeps running and drives the dialog
            // through UpdateMethod.
            _instance.Show(parent);

            return _instance;
        }


        private bool UpdateWaitInfo(string progress)
        {

            if ((!_startingGetFiles) && String.IsNullOrEmpty(progress))
            {
                _lblProgress.Text = "ermittle Datenvolumen...";
            }
            else
            {
                // First non-empty report: the count so far becomes the maximum, counting restarts
                // at zero and the status captions appear.
                if (!_startingGetFiles)
                {
                    _startingGetFiles = true;
                    MaxCount = (int)_countFiles;
                    _countFiles = 0;
                    StatusVisible = true;
                }
                _lblProgress.Text = progress;
            }

            if (_startingGetFiles)
            {
                // Uses the count before this call's increment, so the bar trails the count label
                // by one.
                _progressBar.Value = (int)_countFiles;
            }


            _countFiles++;

            if (_startingGetFiles)
            {
                // Integer maths: with MaxCount 1000, 100 items done and 5000 ms elapsed, 50 ms per
                // item gives 900 × 50 / 1000 = 45 s remaining and 1000 / 50 = 20 items per second.
                // Under 1 ms per item truncates to 0, so the labels are cleared.
                long div = _stopwatch.ElapsedMilliseconds;

                // Rest Value in Seconds
                long restval = (MaxCount - _countFiles) * (div / _countFiles) / 1000;

                // FilesPerSeconds
                double fps = (int)(1000d / ((double)div / (double)_countFiles));

                if (restval > 0)
                {
                    DateTime ende = DateTime.Now.AddSeconds(restval);
                    var rest = ende - DateTime.Now;
                    _lblRemainingTime.Text = rest.ToString();
                    _lblFilesPerSec.Text = fps.ToString(CultureInfo.InvariantCulture);
                    _lblEnde.Text = DateTime.Now.AddSeconds((int)restval).ToShortTimeString();

                }
                else
                {
                    _lblFilesPerSec.Text = "";
                    _lblRemainingTime.Text = "";
                    _lblEnde.Text = "";
                    _lblFilesPerSec.Text = "";
                }
            }

            _lblCount.Text = _countFiles.ToString(CultureInfo.InvariantCulture);
            this.Refresh();
            // Processing pending messages lets the cancel link and Escape run between items and
            // set _wasCancelled before it is returned.
            Application.DoEvents();
            return _wasCancelled;

        }
        #endregion


        #endregion


        #region EventHandler
        /// <summary>
        /// KeyPreview lets the form receive Escape before the focused control does.
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                _wasCancelled = true;
                _instance = null;
                this.Close();
            }
        }

        /// <summary>
        /// Because the class re-lists IDisposable, a using block on the returned dialog calls this
        /// method, which restores the cursor and closes and forgets the shared instance.
        /// </summary>
        void IDisposable.Dispose()
        {
            Cursor.Current = Cursors.Default;
            if (_instance != null)

            {
                _instance.Close();
                _instance = null;
            }
        }




        #endregion

        #endregion

        /// <summary>
        /// Same effect as Escape: the next UpdateWaitInfo call returns true.
        /// </summary>
        private void BtnCancelClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            _wasCancelled = true;
            _instance.Close();
            _instance = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// With ControlBox off there is no close button, leaving the link and Escape as the ways to
        /// cancel.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DlgWaitInfo));
            this._lblMessage = new Label();
            this._lblProgress = new Label();
            this.label1 = new Label();
            this._lblPattern = new Label();
            this._lblCount = new Label();
            this._lblRoot = new Label();
            this.label3 = new Label();
            this.statusStrip1 = new StatusStrip();
            this._lblRestTime = new ToolStripStatusLabel();
            this._lblRemainingTime = new ToolStripStatusLabel();
            this._lblRestVal = new ToolStripStatusLabel();
            this._lblFilePerSecon = new ToolStripStatusLabel();
            this._lblFilesPerSec = new ToolStripStatusLabel();
            this._lblFpsVal = new ToolStripStatusLabel();
            this._lblFinish = new ToolStripStatusLabel();
            this._lblEnde = new ToolStripStatusLabel();
            this._lblFinishedTime = new ToolStripStatusLabel();
            this._progressBar = new ToolStripProgressBar();
            this._btnCancel = new LinkLabel();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            // _lblMessage
            //
            this._lblMessage.AutoSize = true;
            this._lblMessage.Location = new Point(12, 11);
            this._lblMessage.Name = "_lblMessage";
            this._lblMessage.Size = new Size(301, 13);
            this._lblMessage.TabIndex = 9;
            this._lblMessage.Text = "Bitte warten Sie, während die Verzeichnisse analysiert werden.";
            //
            // _lblProgress
            //
            this._lblProgress.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._lblProgress.AutoEllipsis = true;
            this._lblProgress.Location = new Point(12, 62);
            this._lblProgress.Name = "_lblProgress";
            this._lblProgress.Size = new Size(470, 13);
            this._lblProgress.TabIndex = 10;
            this._lblProgress.Text = "...";
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 36);
            this.label1.Name = "label1";
            this.label1.Size = new Size(82, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Startverzeichnis";
            //
            // _lblPattern
            //
            this._lblPattern.AutoSize = true;
            this._lblPattern.Location = new Point(119, 49);
            this._lblPattern.Name = "_lblPattern";
            this._lblPattern.Size = new Size(18, 13);
            this._lblPattern.TabIndex = 13;
            this._lblPattern.Text = "*.*";
            //
            // _lblCount
            //
            this._lblCount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this._lblCount.Location = new Point(403, 11);
            this._lblCount.Name = "_lblCount";
            this._lblCount.Size = new Size(66, 13);
            this._lblCount.TabIndex = 14;
            this._lblCount.Text = "---";
            this._lblCount.TextAlign = ContentAlignment.MiddleCenter;
            //
            // _lblRoot
            //
            this._lblRoot.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._lblRoot.AutoEllipsis = true;
            this._lblRoot.Location = new Point(119, 36);
            this._lblRoot.Name = "_lblRoot";
            this._lblRoot.Size = new Size(262, 13);
            this._lblRoot.TabIndex = 16;
            this._lblRoot.Text = "c:\\";
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 49);
            this.label3.Name = "label3";
            this.label3.Size = new Size(66, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Suchmuster:";
            //
            // statusStrip1
            //
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
                this._lblRestTime,
                this._lblRemainingTime,
                this._lblRestVal,
                this._lblFilePerSecon,
                this._lblFilesPerSec,
                this._lblFpsVal,
                this._lblFinish,
                this._lblEnde,
                this._lblFinishedTime,
                this._progressBar});
            this.statusStrip1.Location = new Point(0, 93);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(497, 22);
            this.statusStrip1.TabIndex = 23;
            this.statusStrip1.Text = "statusStrip1";
            //
            // _lblRestTime
            //
            this._lblRestTime.Name = "_lblRestTime";
            this._lblRestTime.Size = new Size(47, 17);
            this._lblRestTime.Text = "Restzeit";
            this._lblRestTime.Visible = false;
            //
            // _lblRemainingTime
            //
            this._lblRemainingTime.Name = "_lblRemainingTime";
            this._lblRemainingTime.Size = new Size(10, 17);
            this._lblRemainingTime.Text = " ";
            //
            // _lblRestVal
            //
            this._lblRestVal.Name = "_lblRestVal";
            this._lblRestVal.Size = new Size(150, 17);
            this._lblRestVal.Spring = true;
            this._lblRestVal.Text = " ";
            //
            // _lblFilePerSecon
            //
            this._lblFilePerSecon.Name = "_lblFilePerSecon";
            this._lblFilePerSecon.Size = new Size(57, 17);
            this._lblFilePerSecon.Text = "Dateien/s";
            this._lblFilePerSecon.Visible = false;
            //
            // _lblFilesPerSec
            //
            this._lblFilesPerSec.Name = "_lblFilesPerSec";
            this._lblFilesPerSec.Size = new Size(10, 17);
            this._lblFilesPerSec.Text = " ";
            //
            // _lblFpsVal
            //
            this._lblFpsVal.Name = "_lblFpsVal";
            this._lblFpsVal.Size = new Size(150, 17);
            this._lblFpsVal.Spring = true;
            this._lblFpsVal.Text = " ";
            //
            // _lblFinish
            //
            this._lblFinish.Name = "_lblFinish";
            this._lblFinish.Size = new Size(33, 17);
            this._lblFinish.Text = "Ende";
            this._lblFinish.Visible = false;
            //
            // _lblEnde
            //
            this._lblEnde.Name = "_lblEnde";
            this._lblEnde.Size = new Size(10, 17);
            this._lblEnde.Text = " ";
            //
            // _lblFinishedTime
            //
            this._lblFinishedTime.Name = "_lblFinishedTime";
            this._lblFinishedTime.Size = new Size(150, 17);
            this._lblFinishedTime.Spring = true;
            //
            // _progressBar
            //
            this._progressBar.Name = "_progressBar";
            this._progressBar.Size = new Size(100, 16);
            this._progressBar.Visible = false;
            //
            // _btnCancel
            //
            this._btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this._btnCancel.AutoSize = true;
            this._btnCancel.Location = new Point(387, 36);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new Size(98, 13);
            this._btnCancel.TabIndex = 24;
            this._btnCancel.TabStop = true;
            this._btnCancel.Text = "Analyse abbrechen";
            this._btnCancel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.BtnCancelClicked);
            //
            // DlgWaitInfo
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(497, 115);
            this.ControlBox = false;
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this._lblRoot);
            this.Controls.Add(this.label3);
            this.Controls.Add(this._lblCount);
            this.Controls.Add(this._lblPattern);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._lblProgress);
            this.Controls.Add(this._lblMessage);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new Size(1000, 179);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(464, 100);
            this.Name = "DlgWaitInfo";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Analysiere Verzeichnisse ...";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

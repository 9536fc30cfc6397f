using System;
using System.Drawing;
using System.Windows.Forms;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.audit
{
    /// <summary>
    /// Fortschrittsanzeige mit Abbruch für lange Audit-Schritte. Sie wird auf dem Thread des Besitzers
    /// angezeigt und kann von einem Hintergrund-Thread aus fortgeschrieben und geschlossen werden.
    /// </summary>
    public class DlgProgressInfo : Form
    {
        /// <summary>
        /// Zeigt den nächsten Schritt an; false, wenn der Benutzer abgebrochen hat.
        /// </summary>
        public delegate bool UpdateProgressDelegate(string step);

        private bool _cancelled;
        private Label _lblText;
        private Label _lblStep;
        private ProgressBar _progressBar;
        private Button _btnCancel;

        private DlgProgressInfo(string title, string text, int steps)
        {
            InitializeComponent();
            Text = title;
            _lblText.Text = text;
            _progressBar.Maximum = Math.Max(steps, 1);
        }

        public UpdateProgressDelegate UpdateMethod
        {
            get { return UpdateProgress; }
        }

        /// <summary>
        /// Zeigt die Fortschrittsanzeige mit steps Schritten über owner an; läuft schon eine (parent),
        /// liegt die neue über ihr.
        /// </summary>
        public static DlgProgressInfo ShowProgress(string title, Form owner, string text, int steps, DlgProgressInfo parent = null)
        {
            Form besitzer = parent ?? owner;
            if (besitzer != null && besitzer.InvokeRequired)
            {
                return (DlgProgressInfo)besitzer.Invoke(new Func<DlgProgressInfo>(() => ShowProgress(title, owner, text, steps, parent)));
            }
            var dialog = new DlgProgressInfo(title, text, steps);
            dialog.Show(besitzer);
            dialog.Refresh();
            return dialog;
        }

        private bool UpdateProgress(string step)
        {
            if (InvokeRequired)
            {
                return (bool)Invoke(new UpdateProgressDelegate(UpdateProgress), step);
            }
            _lblStep.Text = step;
            if (_progressBar.Value < _progressBar.Maximum)
            {
                _progressBar.PerformStep();
            }
            Refresh();
            // Lets a click on Abbrechen through when the work runs on this thread.
            System.Windows.Forms.Application.DoEvents();
            return !_cancelled;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && IsHandleCreated && InvokeRequired)
            {
                Invoke(new Action(() => Dispose(true)));
                return;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            _lblText = new Label { AutoSize = true, Location = new Point(12, 12), MaximumSize = new Size(400, 0) };
            _lblStep = new Label { AutoSize = true, Location = new Point(12, 48) };
            _progressBar = new ProgressBar { Location = new Point(12, 72), Size = new Size(400, 20), Step = 1 };
            _btnCancel = new Button { Text = "Abbrechen", Location = new Point(337, 104), Size = new Size(75, 23) };
            _btnCancel.Click += (sender, e) =>
            {
                _cancelled = true;
                _btnCancel.Enabled = false;
            };
            ClientSize = new Size(424, 139);
            Controls.AddRange(new Control[] { _lblText, _lblStep, _progressBar, _btnCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}

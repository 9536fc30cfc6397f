using System.Drawing;
using System.Windows.Forms;

namespace com.mivenia.framework.common.ui
{
    /// <summary>
    /// Start screen shown while the main window loads: the version and the current step. It runs
    /// on the loading thread, so each change is painted at once.
    /// </summary>
    public class DlgSplash : Form
    {
        private Label _lblVersion;
        private Label _lblMessage;

        public DlgSplash()
        {
            InitializeComponent();
        }

        public string Version
        {
            get { return _lblVersion.Text; }
            set { _lblVersion.Text = value; }
        }

        public void ShowSplash()
        {
            Show();
            Refresh();
        }

        public void ShowMessage(string message)
        {
            _lblMessage.Text = message;
            _lblMessage.Refresh();
        }

        public void CloseSplash()
        {
            Close();
        }

        private void InitializeComponent()
        {
            _lblVersion = new Label();
            _lblMessage = new Label();
            SuspendLayout();

            _lblVersion.Dock = DockStyle.Fill;
            _lblVersion.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold);
            _lblVersion.TextAlign = ContentAlignment.MiddleCenter;

            _lblMessage.Dock = DockStyle.Bottom;
            _lblMessage.Height = 24;
            _lblMessage.TextAlign = ContentAlignment.MiddleLeft;

            BackColor = SystemColors.Window;
            ClientSize = new Size(420, 180);
            Controls.Add(_lblVersion);
            Controls.Add(_lblMessage);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            ResumeLayout(false);
        }
    }
}

/*
 * Shows help text lines in a borderless, modal popup sized to the text and centred over a parent
 * form. The static ShowHelp creates the dialog, whose constructor joins the lines into the label
 * and records the line count and the longest line. On Load, these two values set the size and
 * position before the form appears. Escape or the close button dismisses it.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text;

using com.mivenia.framework.common.logging;
using com.mivenia.telvoBex.Properties;
#endregion

namespace com.mivenia.telvoBex.settingpanel.admin.tools.dsgvo.dialog
{
    public class DlgHelpPopup : Form
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgHelpPopup));

        private readonly int _countLines = 0;
        private readonly ToolTip _formToolTip = new ToolTip();
        private readonly string _maxString = string.Empty;
        private readonly Form _parent;

        private IContainer components;
        private Button _btnClose;
        private Label _lblHelp;

        #region ShowHelp

        /// <summary>
        /// Blocks until the popup is closed, because ShowDialog runs it modally.
        /// </summary>
        public static void ShowHelp(Form parent, IEnumerable<string> help)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgHelpPopup helpPopup = new DlgHelpPopup(parent, help);

                helpPopup.ShowDialog();
            }
        }

        #endregion ShowHelp

        #region Constructor/Destructor

        private DlgHelpPopup(Form parent, IEnumerable<string> help)
        {
            using (LogManager.GetTracer(Logger))
            {
                // This must run before UpdateTooltips, which needs _btnClose to exist.
                InitializeComponent();

                KeyDown += OnKeyDown;
                Load += OnLoad;
                UpdateTooltips();
                _parent = parent;

                StringBuilder ret = new StringBuilder();

                // An empty sequence leaves _countLines at 0 and _maxString empty, so the dialog is
                // sized for two blank rows only.
                foreach (string line in help)
                {
                    _countLines++;
                    ret.Append(line + Environment.NewLine);

                    // The longest line is chosen by character count. This matches the widest
                    // rendered line only because the label uses the fixed-width Courier New font.
                    if (_maxString.Length < line.Length)
                    {
                        _maxString = line;
                    }
                }

                _lblHelp.Text = ret.ToString();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion Constructor/Destructor

        #region PrivateMethods

        private void MeasureOptimalDialogWidth(out int width, out int height)
        {
            using (LogManager.GetTracer(Logger))
            {
                Font font = _lblHelp.Font;

                using (Graphics graphics = CreateGraphics())
                {
                    // Width gets a 20% margin over the longest line. Height allows for every line
                    // plus two spare rows, for example a 13-pixel line height with 5 lines gives
                    // 13 × 7 = 91.
                    SizeF printSize = graphics.MeasureString(_maxString, font);
                    width = (int) Math.Ceiling(printSize.Width * 1.2);
                    height = (int) Math.Ceiling(printSize.Height) * (_countLines + 2);
                }
            }
        }

        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                _formToolTip.RemoveAll();
                _formToolTip.SetToolTip(_btnClose, "Schließt die Hilfe");
            }
        }

        private void OnLoad(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                MeasureOptimalDialogWidth(out int width, out int height);

                Width = width;
                // The close button's height is added so the button does not overlap the text.
                Height = height + _btnClose.Height;
                // This centres the dialog over the parent, for example parent Left 100 and Width
                // 800 with dialog Width 400 gives Left 300; StartPosition is Manual so this
                // placement is kept.
                Left = _parent.Left + (_parent.Width - Width) / 2;
                Top = _parent.Top + (_parent.Height - Height) / 2;
            }
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // KeyPreview set in InitializeComponent lets the form see Escape even when a child
                // control has focus.
                if (e.KeyCode == Keys.Escape)
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                }
            }
        }

        #endregion PrivateMethods

        #region ButtonHandler

        private void BtnCloseClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                Close();
            }
        }

        #endregion ButtonHandler

        #region Designer

        private void InitializeComponent()
        {
            _btnClose = new Button();
            _lblHelp = new Label();
            SuspendLayout();

            _btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _btnClose.Cursor = Cursors.Hand;
            _btnClose.FlatAppearance.BorderSize = 0;
            _btnClose.FlatStyle = FlatStyle.Flat;
            _btnClose.Image = Resources.closePopup;
            _btnClose.Location = new Point(315, 6);
            _btnClose.Name = "_btnClose";
            _btnClose.Size = new Size(20, 20);
            _btnClose.TabIndex = 44;
            _btnClose.TextImageRelation = TextImageRelation.ImageBeforeText;
            _btnClose.UseVisualStyleBackColor = true;
            _btnClose.Click += BtnCloseClick;

            _lblHelp.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _lblHelp.AutoSize = true;
            _lblHelp.BackColor = Color.FromArgb(255, 255, 192);
            _lblHelp.Font = new Font("Courier New", 8.25f);
            _lblHelp.Location = new Point(12, 22);
            _lblHelp.Name = "_lblHelp";
            _lblHelp.Size = new Size(77, 28);
            _lblHelp.TabIndex = 45;
            _lblHelp.Text = "Caption\r\n----------";

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(255, 255, 192);
            ClientSize = new Size(346, 194);
            Controls.Add(_lblHelp);
            Controls.Add(_btnClose);
            FormBorderStyle = FormBorderStyle.None;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DlgHelpPopup";
            StartPosition = FormStartPosition.Manual;
            Text = "dlgHelpPopup";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion Designer
    }
}

#region

using System.Drawing;
using System.Windows.Forms;

#endregion

namespace com.mivenia.framework.common.ui
{
    partial class DlgSelectOption
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private CheckedListBox _lstElements;
        private Label _lblInfo;
        private LinkLabel _llOk;
        private LinkLabel _llCancel;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgSelectOption));
            _lstElements = new CheckedListBox();
            _lblInfo = new Label();
            _llOk = new LinkLabel();
            _llCancel = new LinkLabel();
            SuspendLayout();
            //
            // _lstElements
            //
            _lstElements.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Bottom)
                                                    | AnchorStyles.Left)
                                                   | AnchorStyles.Right));
            _lstElements.BorderStyle = BorderStyle.None;
            _lstElements.CheckOnClick = true;
            _lstElements.FormattingEnabled = true;
            _lstElements.IntegralHeight = false;
            _lstElements.Location = new Point(10, 47);
            _lstElements.Name = "_lstElements";
            _lstElements.Size = new Size(212, 126);
            _lstElements.TabIndex = 0;
            //
            // _lblInfo
            //
            _lblInfo.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Left)
                                                | AnchorStyles.Right)));
            _lblInfo.BackColor = SystemColors.Info;
            _lblInfo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Italic, GraphicsUnit.Point,
                                     ((byte) (0)));
            _lblInfo.Location = new Point(3, 4);
            _lblInfo.Name = "_lblInfo";
            _lblInfo.Size = new Size(228, 32);
            _lblInfo.TabIndex = 1;
            _lblInfo.Text = "Bitte wählen Sie ein ...";
            //
            // _llOk
            //
            _llOk.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Right)));
            _llOk.AutoSize = true;
            _llOk.Location = new Point(163, 176);
            _llOk.Name = "_llOk";
            _llOk.Size = new Size(58, 13);
            _llOk.TabIndex = 2;
            _llOk.TabStop = true;
            _llOk.Text = "auswählen";
            _llOk.LinkClicked += OnOkLinkClicked;
            //
            // _llCancel
            //
            _llCancel.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Left)));
            _llCancel.AutoSize = true;
            _llCancel.Location = new Point(10, 176);
            _llCancel.Name = "_llCancel";
            _llCancel.Size = new Size(59, 13);
            _llCancel.TabIndex = 3;
            _llCancel.TabStop = true;
            _llCancel.Text = "Abbrechen";
            _llCancel.LinkClicked += OnCancelLinkClicked;
            //
            // DlgSelectOption
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.ControlLightLight;
            ClientSize = new Size(233, 198);
            ControlBox = false;
            Controls.Add(_llCancel);
            Controls.Add(_llOk);
            Controls.Add(_lblInfo);
            Controls.Add(_lstElements);
            Icon = ((Icon) (resources.GetObject("$this.Icon")));
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DlgSelectOption";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Element auswählen";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}

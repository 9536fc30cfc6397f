namespace com.mivenia.telvoBex.tip
{
    partial class DlgApplicationTipp
    {
        private System.ComponentModel.IContainer components = null;

        private com.mivenia.framework.common.ui.FramelessImageButton _btnNextTipp;
        private com.mivenia.framework.common.ui.FramelessImageButton _btnPrevTipp;
        private com.mivenia.framework.common.ui.FramelessImageButton _btnClose;
        private System.Windows.Forms.LinkLabel _llSkipNow;
        private System.Windows.Forms.LinkLabel _llSkipPermanent;
        private com.mivenia.framework.gui.controls.XImagePanel _xImagePanel;
        private com.mivenia.framework.common.ui.FramelessImageButton _btnZoomIn;
        private com.mivenia.framework.common.ui.FramelessImageButton _btnZoomOut;
        private com.mivenia.framework.common.ui.FramelessImageButton _btnZoomOrig;
        private com.mivenia.framework.common.ui.FramelessImageButton _btnFeedback;
        private com.mivenia.framework.common.ui.FramelessImageButton _btnHelpOnTipp;
        private System.Windows.Forms.LinkLabel _lblCounter;
        private System.Windows.Forms.TextBox _txtEnterTippNumber;
        private System.Windows.Forms.LinkLabel _llTryNow;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgApplicationTipp));
            this._btnNextTipp = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnPrevTipp = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnClose = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._llSkipNow = new System.Windows.Forms.LinkLabel();
            this._llSkipPermanent = new System.Windows.Forms.LinkLabel();
            this._xImagePanel = new com.mivenia.framework.gui.controls.XImagePanel();
            this._btnZoomIn = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnZoomOut = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnZoomOrig = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnFeedback = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnHelpOnTipp = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._lblCounter = new System.Windows.Forms.LinkLabel();
            this._txtEnterTippNumber = new System.Windows.Forms.TextBox();
            this._llTryNow = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // _btnNextTipp
            // 
            this._btnNextTipp.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this._btnNextTipp.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnNextTipp.FlatAppearance.BorderSize = 0;
            this._btnNextTipp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnNextTipp.Image = com.mivenia.telvoBex.Properties.Resources.MoveNode_64;
            this._btnNextTipp.Location = new System.Drawing.Point(896, 264);
            this._btnNextTipp.Name = "_btnNextTipp";
            this._btnNextTipp.Size = new System.Drawing.Size(64, 64);
            this._btnNextTipp.TabIndex = 122;
            this._btnNextTipp.UseVisualStyleBackColor = true;
            this._btnNextTipp.Click += new System.EventHandler(this.BtnNextTippClick);
            // 
            // _btnPrevTipp
            // 
            this._btnPrevTipp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._btnPrevTipp.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnPrevTipp.FlatAppearance.BorderSize = 0;
            this._btnPrevTipp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnPrevTipp.Image = global::com.mivenia.telvoBex.Properties.Resources.MoveNodeBack_64;
            this._btnPrevTipp.Location = new System.Drawing.Point(3, 264);
            this._btnPrevTipp.Name = "_btnPrevTipp";
            this._btnPrevTipp.Size = new System.Drawing.Size(64, 64);
            this._btnPrevTipp.TabIndex = 123;
            this._btnPrevTipp.UseVisualStyleBackColor = true;
            this._btnPrevTipp.Click += new System.EventHandler(this.BtnPrevTippClick);
            // 
            // _btnClose
            // 
            this._btnClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this._btnClose.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnClose.FlatAppearance.BorderSize = 0;
            this._btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnClose.Image = global::com.mivenia.telvoBex.Properties.Resources.Accept_64;
            this._btnClose.Location = new System.Drawing.Point(896, 264);
            this._btnClose.Name = "_btnClose";
            this._btnClose.Size = new System.Drawing.Size(64, 64);
            this._btnClose.TabIndex = 125;
            this._btnClose.UseVisualStyleBackColor = true;
            this._btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // _llSkipNow
            // 
            this._llSkipNow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._llSkipNow.AutoSize = true;
            this._llSkipNow.Location = new System.Drawing.Point(12, 587);
            this._llSkipNow.Name = "_llSkipNow";
            this._llSkipNow.Size = new System.Drawing.Size(123, 13);
            this._llSkipNow.TabIndex = 126;
            this._llSkipNow.TabStop = true;
            this._llSkipNow.Text = "Dieses Mal überspringen";
            this._llSkipNow.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlSkipNowLinkClicked);
            // 
            // _llSkipPermanent
            // 
            this._llSkipPermanent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._llSkipPermanent.AutoSize = true;
            this._llSkipPermanent.Location = new System.Drawing.Point(725, 587);
            this._llSkipPermanent.Name = "_llSkipPermanent";
            this._llSkipPermanent.Size = new System.Drawing.Size(226, 13);
            this._llSkipPermanent.TabIndex = 128;
            this._llSkipPermanent.TabStop = true;
            this._llSkipPermanent.Text = "Tipps beim Programmstart nicht mehr anzeigen";
            this._llSkipPermanent.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlSkipPermanentLinkClicked);
            // 
            // _xImagePanel
            // 
            this._xImagePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._xImagePanel.AutoFocus = true;
            this._xImagePanel.AutoToggleMouseWheeFunction = true;
            this._xImagePanel.BackColor = System.Drawing.Color.White;
            this._xImagePanel.CanvasSize = new System.Drawing.Size(60, 40);
            this._xImagePanel.Image = null;
            this._xImagePanel.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
            this._xImagePanel.KeepZoomOnLoadImage = false;
            this._xImagePanel.Location = new System.Drawing.Point(73, 12);
            this._xImagePanel.Name = "_xImagePanel";
            this._xImagePanel.Size = new System.Drawing.Size(817, 559);
            this._xImagePanel.TabIndex = 129;
            this._xImagePanel.UseMouseWheelForZoom = false;
            this._xImagePanel.ZoomFactor = 1F;
            // 
            // _btnZoomIn
            // 
            this._btnZoomIn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnZoomIn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnZoomIn.FlatAppearance.BorderSize = 0;
            this._btnZoomIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnZoomIn.Image = global::com.mivenia.telvoBex.Properties.Resources.ZoomIn_16;
            this._btnZoomIn.Location = new System.Drawing.Point(936, 10);
            this._btnZoomIn.Name = "_btnZoomIn";
            this._btnZoomIn.Size = new System.Drawing.Size(16, 16);
            this._btnZoomIn.TabIndex = 130;
            this._btnZoomIn.UseVisualStyleBackColor = true;
            this._btnZoomIn.Click += new System.EventHandler(this.BtnZoomInClick);
            // 
            // _btnZoomOut
            // 
            this._btnZoomOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnZoomOut.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnZoomOut.FlatAppearance.BorderSize = 0;
            this._btnZoomOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnZoomOut.Image = global::com.mivenia.telvoBex.Properties.Resources.ZoomOut_16;
            this._btnZoomOut.Location = new System.Drawing.Point(936, 34);
            this._btnZoomOut.Name = "_btnZoomOut";
            this._btnZoomOut.Size = new System.Drawing.Size(16, 16);
            this._btnZoomOut.TabIndex = 131;
            this._btnZoomOut.UseVisualStyleBackColor = true;
            this._btnZoomOut.Click += new System.EventHandler(this.BtnZoomOutClick);
            // 
            // _btnZoomOrig
            // 
            this._btnZoomOrig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnZoomOrig.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnZoomOrig.FlatAppearance.BorderSize = 0;
            this._btnZoomOrig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnZoomOrig.Image = global::com.mivenia.telvoBex.Properties.Resources.ZoomAll_16;
            this._btnZoomOrig.Location = new System.Drawing.Point(936, 58);
            this._btnZoomOrig.Name = "_btnZoomOrig";
            this._btnZoomOrig.Size = new System.Drawing.Size(16, 16);
            this._btnZoomOrig.TabIndex = 132;
            this._btnZoomOrig.UseVisualStyleBackColor = true;
            this._btnZoomOrig.Click += new System.EventHandler(this.BtnZoomOrigClick);
            // 
            // _btnFeedback
            // 
            this._btnFeedback.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnFeedback.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnFeedback.FlatAppearance.BorderSize = 0;
            this._btnFeedback.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnFeedback.Image = global::com.mivenia.telvoBex.Properties.Resources.Adresse_16;
            this._btnFeedback.Location = new System.Drawing.Point(936, 135);
            this._btnFeedback.Name = "_btnFeedback";
            this._btnFeedback.Size = new System.Drawing.Size(16, 16);
            this._btnFeedback.TabIndex = 133;
            this._btnFeedback.UseVisualStyleBackColor = true;
            this._btnFeedback.Click += new System.EventHandler(this.BtnFeedbackClick);
            // 
            // _btnHelpOnTipp
            // 
            this._btnHelpOnTipp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnHelpOnTipp.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnHelpOnTipp.FlatAppearance.BorderSize = 0;
            this._btnHelpOnTipp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnHelpOnTipp.Image = global::com.mivenia.telvoBex.Properties.Resources.Help_16;
            this._btnHelpOnTipp.Location = new System.Drawing.Point(936, 110);
            this._btnHelpOnTipp.Name = "_btnHelpOnTipp";
            this._btnHelpOnTipp.Size = new System.Drawing.Size(16, 16);
            this._btnHelpOnTipp.TabIndex = 136;
            this._btnHelpOnTipp.UseVisualStyleBackColor = true;
            this._btnHelpOnTipp.Click += new System.EventHandler(this.BtnHelpOnTippClick);
            // 
            // _lblCounter
            // 
            this._lblCounter.AutoSize = true;
            this._lblCounter.Location = new System.Drawing.Point(12, 12);
            this._lblCounter.Name = "_lblCounter";
            this._lblCounter.Size = new System.Drawing.Size(16, 13);
            this._lblCounter.TabIndex = 137;
            this._lblCounter.TabStop = true;
            this._lblCounter.Text = "...";
            this._lblCounter.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblCounterLinkClicked);
            // 
            // _txtEnterTippNumber
            // 
            this._txtEnterTippNumber.Location = new System.Drawing.Point(73, 8);
            this._txtEnterTippNumber.Name = "_txtEnterTippNumber";
            this._txtEnterTippNumber.Size = new System.Drawing.Size(43, 20);
            this._txtEnterTippNumber.TabIndex = 138;
            this._txtEnterTippNumber.Text = "1";
            this._txtEnterTippNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // _llTryNow
            // 
            this._llTryNow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._llTryNow.Location = new System.Drawing.Point(202, 587);
            this._llTryNow.Name = "_llTryNow";
            this._llTryNow.Size = new System.Drawing.Size(471, 13);
            this._llTryNow.TabIndex = 139;
            this._llTryNow.TabStop = true;
            this._llTryNow.Text = "Jetzt ausprobieren";
            this._llTryNow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._llTryNow.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlTryNowLinkClicked);
            // 
            // DlgApplicationTipp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(963, 609);
            this.Controls.Add(this._llTryNow);
            this.Controls.Add(this._txtEnterTippNumber);
            this.Controls.Add(this._lblCounter);
            this.Controls.Add(this._btnHelpOnTipp);
            this.Controls.Add(this._btnFeedback);
            this.Controls.Add(this._btnZoomOrig);
            this.Controls.Add(this._btnZoomOut);
            this.Controls.Add(this._btnZoomIn);
            this.Controls.Add(this._xImagePanel);
            this.Controls.Add(this._llSkipPermanent);
            this.Controls.Add(this._llSkipNow);
            this.Controls.Add(this._btnPrevTipp);
            this.Controls.Add(this._btnNextTipp);
            this.Controls.Add(this._btnClose);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "DlgApplicationTipp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Willkommen - mivenia Cockpit";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

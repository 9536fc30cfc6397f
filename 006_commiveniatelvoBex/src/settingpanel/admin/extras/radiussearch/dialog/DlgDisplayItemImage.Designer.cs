namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.dialog
{
    partial class DlgDisplayItemImage
    {
        private com.mivenia.framework.gui.controls.ZoomPictureBox pbImage;
        private com.mivenia.framework.common.ui.FramelessImageButton _btnNextImage;
        private com.mivenia.framework.common.ui.FramelessImageButton _btnPreviousImage;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgDisplayItemImage));
            this.pbImage = new com.mivenia.framework.gui.controls.ZoomPictureBox();
            this._btnNextImage = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnPreviousImage = new com.mivenia.framework.common.ui.FramelessImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
            this.SuspendLayout();
            // 
            // pbImage
            // 
            this.pbImage.Location = new System.Drawing.Point(-2, -6);
            this.pbImage.Name = "pbImage";
            this.pbImage.Size = new System.Drawing.Size(294, 269);
            this.pbImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbImage.TabIndex = 1;
            this.pbImage.TabStop = false;
            // 
            // _btnNextImage
            // 
            this._btnNextImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnNextImage.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this._btnNextImage.FlatAppearance.BorderSize = 0;
            this._btnNextImage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnNextImage.Image = global::com.mivenia.telvoBex.Properties.Resources.MoveNode_32;
            this._btnNextImage.Location = new System.Drawing.Point(258, 229);
            this._btnNextImage.Name = "_btnNextImage";
            this._btnNextImage.Size = new System.Drawing.Size(32, 32);
            this._btnNextImage.TabIndex = 123;
            this._btnNextImage.UseVisualStyleBackColor = true;
            this._btnNextImage.Click += new System.EventHandler(this.BtnNextImageClick);
            // 
            // _btnPreviousImage
            // 
            this._btnPreviousImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnPreviousImage.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this._btnPreviousImage.FlatAppearance.BorderSize = 0;
            this._btnPreviousImage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnPreviousImage.Image = global::com.mivenia.telvoBex.Properties.Resources.MoveNodeBack_32;
            this._btnPreviousImage.Location = new System.Drawing.Point(0, 229);
            this._btnPreviousImage.Name = "_btnPreviousImage";
            this._btnPreviousImage.Size = new System.Drawing.Size(32, 32);
            this._btnPreviousImage.TabIndex = 124;
            this._btnPreviousImage.UseVisualStyleBackColor = true;
            this._btnPreviousImage.Click += new System.EventHandler(this.BtnPreviousImageClick);
            // 
            // DlgDisplayItemImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(294, 266);
            this.Controls.Add(this._btnPreviousImage);
            this.Controls.Add(this._btnNextImage);
            this.Controls.Add(this.pbImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1200, 800);
            this.MinimizeBox = false;
            this.Name = "DlgDisplayItemImage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

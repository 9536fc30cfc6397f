namespace com.mivenia.telvoBex.settingpanel.admin.tools.transfer.dialog
{
	partial class DlgBrowser
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgBrowser));
			this._browser = new System.Windows.Forms.WebBrowser();
			this.btnDiagnose = new System.Windows.Forms.Button();
			this.txtCodeEnter = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// _browser
			// 
			this._browser.Dock = System.Windows.Forms.DockStyle.Fill;
			this._browser.Location = new System.Drawing.Point(0, 0);
			this._browser.MinimumSize = new System.Drawing.Size(20, 20);
			this._browser.Name = "_browser";
			this._browser.Size = new System.Drawing.Size(621, 477);
			this._browser.TabIndex = 0;
			// 
			// btnDiagnose
			// 
			this.btnDiagnose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDiagnose.Location = new System.Drawing.Point(566, 440);
			this.btnDiagnose.Name = "btnDiagnose";
			this.btnDiagnose.Size = new System.Drawing.Size(31, 26);
			this.btnDiagnose.TabIndex = 1;
			this.btnDiagnose.Text = "OK";
			this.btnDiagnose.UseVisualStyleBackColor = true;
			this.btnDiagnose.Visible = false;
			this.btnDiagnose.Click += new System.EventHandler(this.BtnDiagnoseClick);
			// 
			// txtCodeEnter
			// 
			this.txtCodeEnter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtCodeEnter.Location = new System.Drawing.Point(12, 445);
			this.txtCodeEnter.Name = "txtCodeEnter";
			this.txtCodeEnter.Size = new System.Drawing.Size(548, 20);
			this.txtCodeEnter.TabIndex = 2;
			this.txtCodeEnter.Visible = false;
			// 
			// DlgBrowser
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(621, 477);
			this.Controls.Add(this.txtCodeEnter);
			this.Controls.Add(this.btnDiagnose);
			this.Controls.Add(this._browser);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgBrowser";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Anmeldung bei Cloud / Social Media";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.WebBrowser _browser;
		private System.Windows.Forms.Button btnDiagnose;
		private System.Windows.Forms.TextBox txtCodeEnter;
	}
}

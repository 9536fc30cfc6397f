namespace com.mivenia.telvoBex.settingpanel.admin.tools.transfer.dialog
{
	partial class DlgBegriffsliste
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgBegriffsliste));
			this.lstBegriffe = new System.Windows.Forms.ListBox();
			this.btnAuswaehlen = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lstBegriffe
			// 
			this.lstBegriffe.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lstBegriffe.FormattingEnabled = true;
			this.lstBegriffe.Location = new System.Drawing.Point(12, 12);
			this.lstBegriffe.Name = "lstBegriffe";
			this.lstBegriffe.Size = new System.Drawing.Size(287, 147);
			this.lstBegriffe.TabIndex = 0;
			this.lstBegriffe.SelectedIndexChanged += new System.EventHandler(this.LstBegriffeSelectedIndexChanged);
			// 
			// btnAuswaehlen
			// 
			this.btnAuswaehlen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAuswaehlen.Location = new System.Drawing.Point(143, 165);
			this.btnAuswaehlen.Name = "btnAuswaehlen";
			this.btnAuswaehlen.Size = new System.Drawing.Size(75, 23);
			this.btnAuswaehlen.TabIndex = 1;
			this.btnAuswaehlen.Text = "Auswählen";
			this.btnAuswaehlen.UseVisualStyleBackColor = true;
			this.btnAuswaehlen.Click += new System.EventHandler(this.BtnAuswaehlenClick);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Location = new System.Drawing.Point(224, 165);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Abbrechen";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
			// 
			// DlgBegriffsliste
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(311, 199);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnAuswaehlen);
			this.Controls.Add(this.lstBegriffe);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgBegriffsliste";
			this.Text = "Begriffsliste";
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.ListBox lstBegriffe;
		private System.Windows.Forms.Button btnAuswaehlen;
		private System.Windows.Forms.Button btnCancel;
	}
}

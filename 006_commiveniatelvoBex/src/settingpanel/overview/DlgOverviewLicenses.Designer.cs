namespace com.mivenia.telvoBex.settingpanel.overview
{
	partial class DlgOverviewLicenses
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private com.mivenia.framework.common.ui.XPictureBox _btnCfgManager;
		private com.mivenia.framework.common.ui.XPictureBox _btnClients;
		private com.mivenia.framework.common.ui.XPictureBox _btnAutotagging;
		private com.mivenia.framework.common.ui.XPictureBox _btnDsgvo;
		private com.mivenia.framework.common.ui.XPictureBox _btnAds;
		private com.mivenia.framework.common.ui.XPictureBox _btnApp;
		private com.mivenia.framework.common.ui.XPictureBox _btnAudit;
		private com.mivenia.framework.common.ui.XPictureBox _btnWeb;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this._btnClients = new com.mivenia.framework.common.ui.XPictureBox();
			this._btnCfgManager = new com.mivenia.framework.common.ui.XPictureBox();
			this._btnAudit = new com.mivenia.framework.common.ui.XPictureBox();
			this._btnAutotagging = new com.mivenia.framework.common.ui.XPictureBox();
			this._btnDsgvo = new com.mivenia.framework.common.ui.XPictureBox();
			this._btnAds = new com.mivenia.framework.common.ui.XPictureBox();
			this._btnApp = new com.mivenia.framework.common.ui.XPictureBox();
			this._btnWeb = new com.mivenia.framework.common.ui.XPictureBox();
			this.flowLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._btnClients)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._btnCfgManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._btnAudit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._btnAutotagging)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._btnDsgvo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._btnAds)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._btnApp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._btnWeb)).BeginInit();
			this.SuspendLayout();
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Controls.Add(this._btnClients);
			this.flowLayoutPanel1.Controls.Add(this._btnCfgManager);
			this.flowLayoutPanel1.Controls.Add(this._btnAudit);
			this.flowLayoutPanel1.Controls.Add(this._btnAutotagging);
			this.flowLayoutPanel1.Controls.Add(this._btnDsgvo);
			this.flowLayoutPanel1.Controls.Add(this._btnAds);
			this.flowLayoutPanel1.Controls.Add(this._btnApp);
			this.flowLayoutPanel1.Controls.Add(this._btnWeb);
			this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(5);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(10);
			this.flowLayoutPanel1.Size = new System.Drawing.Size(496, 259);
			this.flowLayoutPanel1.TabIndex = 0;
			// 
			// _btnClients
			// 
			this._btnClients.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnClients.Image = com.mivenia.telvoBex.Properties.Resources.clients_48;
			this._btnClients.Label = "Client";
			this._btnClients.Location = new System.Drawing.Point(13, 13);
			this._btnClients.Name = "_btnClients";
			this._btnClients.Size = new System.Drawing.Size(100, 100);
			this._btnClients.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this._btnClients.TabIndex = 2;
			this._btnClients.TabStop = false;
			this._btnClients.Click += new System.EventHandler(this.OnGotoLicensesClients);
			// 
			// _btnCfgManager
			// 
			this._btnCfgManager.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnCfgManager.Image = com.mivenia.telvoBex.Properties.Resources.account_36;
			this._btnCfgManager.Label = "Cockpit";
			this._btnCfgManager.Location = new System.Drawing.Point(119, 13);
			this._btnCfgManager.Name = "_btnCfgManager";
			this._btnCfgManager.Size = new System.Drawing.Size(100, 100);
			this._btnCfgManager.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this._btnCfgManager.TabIndex = 0;
			this._btnCfgManager.TabStop = false;
			this._btnCfgManager.Click += new System.EventHandler(this.OnGotoLicensesCfgManager);
			// 
			// _btnAudit
			// 
			this._btnAudit.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnAudit.Image = com.mivenia.telvoBex.Properties.Resources.Audit_48;
			this._btnAudit.Label = "Audit";
			this._btnAudit.Location = new System.Drawing.Point(225, 13);
			this._btnAudit.Name = "_btnAudit";
			this._btnAudit.Size = new System.Drawing.Size(100, 100);
			this._btnAudit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this._btnAudit.TabIndex = 7;
			this._btnAudit.TabStop = false;
			this._btnAudit.Click += new System.EventHandler(this.BtnAuditClick);
			// 
			// _btnAutotagging
			// 
			this._btnAutotagging.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnAutotagging.Image = com.mivenia.telvoBex.Properties.Resources.autotagging_48;
			this._btnAutotagging.Label = "Autotagging";
			this._btnAutotagging.Location = new System.Drawing.Point(331, 13);
			this._btnAutotagging.Name = "_btnAutotagging";
			this._btnAutotagging.Size = new System.Drawing.Size(100, 100);
			this._btnAutotagging.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this._btnAutotagging.TabIndex = 3;
			this._btnAutotagging.TabStop = false;
			this._btnAutotagging.Click += new System.EventHandler(this.OnGotoLicensesTagging);
			// 
			// _btnDsgvo
			// 
			this._btnDsgvo.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnDsgvo.Image = com.mivenia.telvoBex.Properties.Resources.dsgvo_48;
			this._btnDsgvo.Label = "Datenschutz";
			this._btnDsgvo.Location = new System.Drawing.Point(13, 119);
			this._btnDsgvo.Name = "_btnDsgvo";
			this._btnDsgvo.Size = new System.Drawing.Size(100, 100);
			this._btnDsgvo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this._btnDsgvo.TabIndex = 4;
			this._btnDsgvo.TabStop = false;
			this._btnDsgvo.Click += new System.EventHandler(this.OnGotoLicensesDsgvo);
			// 
			// _btnAds
			// 
			this._btnAds.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnAds.Image = com.mivenia.telvoBex.Properties.Resources.ads_48;
			this._btnAds.Label = "ADS";
			this._btnAds.Location = new System.Drawing.Point(119, 119);
			this._btnAds.Name = "_btnAds";
			this._btnAds.Size = new System.Drawing.Size(100, 100);
			this._btnAds.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this._btnAds.TabIndex = 5;
			this._btnAds.TabStop = false;
			this._btnAds.Click += new System.EventHandler(this.OnGotoLicensesAds);
			// 
			// _btnApp
			// 
			this._btnApp.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnApp.Image = com.mivenia.telvoBex.Properties.Resources.app_48;
			this._btnApp.Label = "APP";
			this._btnApp.Location = new System.Drawing.Point(225, 119);
			this._btnApp.Name = "_btnApp";
			this._btnApp.Size = new System.Drawing.Size(100, 100);
			this._btnApp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this._btnApp.TabIndex = 6;
			this._btnApp.TabStop = false;
			this._btnApp.Click += new System.EventHandler(this.BtnAppClick);
			// 
			// _btnWeb
			// 
			this._btnWeb.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnWeb.Image = com.mivenia.telvoBex.Properties.Resources.browser_48;
			this._btnWeb.InitialImage = com.mivenia.telvoBex.Properties.Resources.browser_24;
			this._btnWeb.Label = "Web";
			this._btnWeb.Location = new System.Drawing.Point(331, 119);
			this._btnWeb.Name = "_btnWeb";
			this._btnWeb.Size = new System.Drawing.Size(100, 100);
			this._btnWeb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this._btnWeb.TabIndex = 8;
			this._btnWeb.TabStop = false;
			this._btnWeb.Click += new System.EventHandler(this.BtnWebClick);
			// 
			// DlgOverviewLicenses
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(496, 259);
			this.Controls.Add(this.flowLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgOverviewLicenses";
			this.Text = "dlgOption1";
			this.flowLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._btnClients)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._btnCfgManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._btnAudit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._btnAutotagging)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._btnDsgvo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._btnAds)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._btnApp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._btnWeb)).EndInit();
			this.ResumeLayout(false);
		}
	}
}

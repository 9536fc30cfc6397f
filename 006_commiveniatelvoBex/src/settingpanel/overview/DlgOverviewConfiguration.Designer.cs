namespace com.mivenia.telvoBex.settingpanel.overview
{
    partial class DlgOverviewConfiguration
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private com.mivenia.framework.common.ui.XPictureBox _btnClassic;
        private com.mivenia.framework.common.ui.XPictureBox _btnAdsManager;
        private com.mivenia.framework.common.ui.XPictureBox _btnCfgManager;
        private com.mivenia.framework.common.ui.XPictureBox _btnDsgvo;
        private com.mivenia.framework.common.ui.XPictureBox _btnThesaurus;
        private com.mivenia.framework.common.ui.XPictureBox _btnAutotagging;
        private com.mivenia.framework.common.ui.XPictureBox _btnQuery;
        private com.mivenia.framework.common.ui.XPictureBox _btnFilemanager;
        private com.mivenia.framework.common.ui.XPictureBox _btnTransfer;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this._btnClassic = new com.mivenia.framework.common.ui.XPictureBox();
            this._btnCfgManager = new com.mivenia.framework.common.ui.XPictureBox();
            this._btnFilemanager = new com.mivenia.framework.common.ui.XPictureBox();
            this._btnTransfer = new com.mivenia.framework.common.ui.XPictureBox();
            this._btnAdsManager = new com.mivenia.framework.common.ui.XPictureBox();
            this._btnDsgvo = new com.mivenia.framework.common.ui.XPictureBox();
            this._btnThesaurus = new com.mivenia.framework.common.ui.XPictureBox();
            this._btnAutotagging = new com.mivenia.framework.common.ui.XPictureBox();
            this._btnQuery = new com.mivenia.framework.common.ui.XPictureBox();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._btnClassic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnCfgManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnFilemanager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnTransfer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnAdsManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnDsgvo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnThesaurus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnAutotagging)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnQuery)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this._btnClassic);
            this.flowLayoutPanel1.Controls.Add(this._btnCfgManager);
            this.flowLayoutPanel1.Controls.Add(this._btnFilemanager);
            this.flowLayoutPanel1.Controls.Add(this._btnTransfer);
            this.flowLayoutPanel1.Controls.Add(this._btnQuery);
            this.flowLayoutPanel1.Controls.Add(this._btnAutotagging);
            this.flowLayoutPanel1.Controls.Add(this._btnThesaurus);
            this.flowLayoutPanel1.Controls.Add(this._btnDsgvo);
            this.flowLayoutPanel1.Controls.Add(this._btnAdsManager);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(5);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(10);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(461, 331);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // _btnClassic
            // 
            this._btnClassic.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnClassic.Image = global::com.mivenia.telvoBex.Properties.Resources.lightbox_48;
            this._btnClassic.Label = "Classic";
            this._btnClassic.Location = new System.Drawing.Point(13, 13);
            this._btnClassic.Name = "_btnClassic";
            this._btnClassic.Size = new System.Drawing.Size(100, 100);
            this._btnClassic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._btnClassic.TabIndex = 2;
            this._btnClassic.TabStop = false;
            this._btnClassic.Click += new System.EventHandler(this.BtnClassicClick);
            // 
            // _btnCfgManager
            // 
            this._btnCfgManager.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnCfgManager.Image = global::com.mivenia.telvoBex.Properties.Resources.account_36;
            this._btnCfgManager.Label = "Cockpit";
            this._btnCfgManager.Location = new System.Drawing.Point(119, 13);
            this._btnCfgManager.Name = "_btnCfgManager";
            this._btnCfgManager.Size = new System.Drawing.Size(100, 100);
            this._btnCfgManager.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._btnCfgManager.TabIndex = 4;
            this._btnCfgManager.TabStop = false;
            this._btnCfgManager.Click += new System.EventHandler(this.BtnCfgManagerClick);
            // 
            // _btnFilemanager
            // 
            this._btnFilemanager.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnFilemanager.Image = global::com.mivenia.telvoBex.Properties.Resources.files_48;
            this._btnFilemanager.Label = "FileManager";
            this._btnFilemanager.Location = new System.Drawing.Point(225, 13);
            this._btnFilemanager.Name = "_btnFilemanager";
            this._btnFilemanager.Size = new System.Drawing.Size(100, 100);
            this._btnFilemanager.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._btnFilemanager.TabIndex = 17;
            this._btnFilemanager.TabStop = false;
            this._btnFilemanager.Click += new System.EventHandler(this.BtnFilemanagerClick);
            // 
            // _btnTransfer
            // 
            this._btnTransfer.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnTransfer.Image = global::com.mivenia.telvoBex.Properties.Resources.transfer_48;
            this._btnTransfer.Label = "Transfer";
            this._btnTransfer.Location = new System.Drawing.Point(331, 13);
            this._btnTransfer.Name = "_btnTransfer";
            this._btnTransfer.Size = new System.Drawing.Size(100, 100);
            this._btnTransfer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._btnTransfer.TabIndex = 18;
            this._btnTransfer.TabStop = false;
            this._btnTransfer.Click += new System.EventHandler(this.BtnTransferClick);
            // 
            // _btnAdsManager
            // 
            this._btnAdsManager.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnAdsManager.Image = global::com.mivenia.telvoBex.Properties.Resources.ads_48;
            this._btnAdsManager.Label = "ADS";
            this._btnAdsManager.Location = new System.Drawing.Point(13, 225);
            this._btnAdsManager.Name = "_btnAdsManager";
            this._btnAdsManager.Size = new System.Drawing.Size(100, 100);
            this._btnAdsManager.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._btnAdsManager.TabIndex = 3;
            this._btnAdsManager.TabStop = false;
            this._btnAdsManager.Click += new System.EventHandler(this.BtnAdsManagerClick);
            // 
            // _btnDsgvo
            // 
            this._btnDsgvo.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnDsgvo.Image = global::com.mivenia.telvoBex.Properties.Resources.dsgvo_48;
            this._btnDsgvo.Label = "Datenschutz";
            this._btnDsgvo.Location = new System.Drawing.Point(331, 119);
            this._btnDsgvo.Name = "_btnDsgvo";
            this._btnDsgvo.Size = new System.Drawing.Size(100, 100);
            this._btnDsgvo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._btnDsgvo.TabIndex = 8;
            this._btnDsgvo.TabStop = false;
            this._btnDsgvo.Click += new System.EventHandler(this.BtnDsgvoClick);
            // 
            // _btnThesaurus
            // 
            this._btnThesaurus.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnThesaurus.Image = global::com.mivenia.telvoBex.Properties.Resources.thesaurus_48;
            this._btnThesaurus.Label = "Thesaurus";
            this._btnThesaurus.Location = new System.Drawing.Point(225, 119);
            this._btnThesaurus.Name = "_btnThesaurus";
            this._btnThesaurus.Size = new System.Drawing.Size(100, 100);
            this._btnThesaurus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._btnThesaurus.TabIndex = 10;
            this._btnThesaurus.TabStop = false;
            this._btnThesaurus.Click += new System.EventHandler(this.BtnThesaurusClick);
            // 
            // _btnAutotagging
            // 
            this._btnAutotagging.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnAutotagging.Image = global::com.mivenia.telvoBex.Properties.Resources.autotagging_48;
            this._btnAutotagging.Label = "Autotagging";
            this._btnAutotagging.Location = new System.Drawing.Point(119, 119);
            this._btnAutotagging.Name = "_btnAutotagging";
            this._btnAutotagging.Size = new System.Drawing.Size(100, 100);
            this._btnAutotagging.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._btnAutotagging.TabIndex = 15;
            this._btnAutotagging.TabStop = false;
            this._btnAutotagging.Click += new System.EventHandler(this.BtnAutotaggingClick);
            // 
            // _btnQuery
            // 
            this._btnQuery.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnQuery.Image = global::com.mivenia.telvoBex.Properties.Resources.query_48;
            this._btnQuery.Label = "Query";
            this._btnQuery.Location = new System.Drawing.Point(13, 119);
            this._btnQuery.Name = "_btnQuery";
            this._btnQuery.Size = new System.Drawing.Size(100, 100);
            this._btnQuery.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._btnQuery.TabIndex = 16;
            this._btnQuery.TabStop = false;
            this._btnQuery.Click += new System.EventHandler(this.BtnQueryClick);
            // 
            // DlgOverviewConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(461, 331);
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgOverviewConfiguration";
            this.Text = "dlgOption1";
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._btnClassic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnCfgManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnFilemanager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnTransfer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnAdsManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnDsgvo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnThesaurus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnAutotagging)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnQuery)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

/*
 * The same tile-hub pattern as the extras overview, but with seven tiles, each forwarding to its
 * own panel through DlgCfgManager.GotoDialog. It adds a role check: ActivatePanel shows the
 * file-system-check and logbook tiles only to superusers. This check runs on every activation, not
 * once at construction. Construction order is InitializeComponent, then Init with the panel key
 * and current user, then UpdateTooltips. Settings is empty, so the panel only navigates.
 */
using System;
using System.Collections.Generic;

namespace com.mivenia.telvoBex.settingpanel.overview
{
    using com.mivenia.framework.common.logging;
    using com.mivenia.telvoBex.settingpanel.@base;
    using com.mivenia.settinginterface;
    using com.mivenia.framework.common.ui;
    using com.mivenia.user;

    public class DlgOverviewTools : SettingPanelBase
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgOverviewTools));

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Positions come from the order in which tiles are added to this panel, not from their
        /// Location or TabIndex. With padding 10 and tile margin 3, the first tile sits at x 13.
        /// Each further tile steps by 100 plus two 3-pixel margins, 106, giving 13, 119, 225 and
        /// 331. A fifth tile would end at 540, past the 451-pixel inner width of a 461-pixel panel,
        /// so it wraps to y 119.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private XPictureBox _btnFileManager;
        private XPictureBox _btnThesaurus;
        private XPictureBox _btnTransfer;
        private XPictureBox _btnDsgvo;
        private XPictureBox _btnVideo;
        private XPictureBox _btnLogbook;
        private XPictureBox _btnCheckFileSystem;

        /// <summary>
        /// The base activation runs first; the tile visibility below is applied on top of it each
        /// time the panel is shown.
        /// </summary>
        public override void ActivatePanel()
        {
            using (LogManager.GetTracer(Logger))
            {
                base.ActivatePanel();

                // Non-superusers lose the two tiles that were added last. The first five tiles
                // keep their flow positions and only the second row shrinks.
                _btnCheckFileSystem.Visible = User.IsSuperuser;
                _btnLogbook.Visible = User.IsSuperuser;
            }
        }

        /// <summary>
        /// Registers tooltips for all seven tiles, including the two that may be hidden, so they
        /// are ready once a superuser activates the panel.
        /// </summary>
        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                ClearToolTips();

                AdditionalToolTip(_btnFileManager, "Wechsel zum mivenia File Manager" + Environment.NewLine +
                    "Damit können Duplikate und schlechte Bilder und Videos und " + Environment.NewLine +
                    "ungewünschte Dateien vor dem Import aussortiert werden.");

                AdditionalToolTip(_btnThesaurus, "Wechsel zum mivenia Thesaurus" + Environment.NewLine +
                    "Damit können Baumstrukturen modelliert, geprüft und " + Environment.NewLine +
                    "von mivenia.example heruntergeladen und als Exceldateien importiert werden.");

                AdditionalToolTip(_btnTransfer, "Wechsel zu mivenia Transfer zur einfachen" + Environment.NewLine +
                    "Weitergabe von Bildern die zurovr optional grafisch" + Environment.NewLine +
                    "manipuliert (Auflösung, Format, Signatur, ...) werden können");

                AdditionalToolTip(_btnDsgvo, "Wechsel zum Datenschutzdialog zur einfachen Erfassung und Pflege" + Environment.NewLine +
                    "von DSGVO Einverständniserklärungen von Personen zu Bildern.");

                AdditionalToolTip(_btnVideo, "Wechsel zu mivenia Video" + Environment.NewLine +
                    "Damit können Videofilme zerteilt, gedreht und" + Environment.NewLine +
                    "zu den Szenen Standbilder erstellt werden.");

                AdditionalToolTip(_btnLogbook, "Wechsel zum mivenia Logbuch" + Environment.NewLine +
                    "Hiermit können Sie alle Datenbank-Änderungen von allen Anwendern" + Environment.NewLine +
                    "analysieren und als Reports ausgeben.");

                AdditionalToolTip(_btnCheckFileSystem, "Wechsel zur Ablageverwaltung" + Environment.NewLine +
                    "Damit können Sie sicherstellen, dass die Ablageverzeichnisse auf den Dateiservern" + Environment.NewLine +
                    "mit der Datenbank synchron sind.");
            }
        }
        public DlgOverviewTools()
        {
            using (LogManager.GetTracer(Logger))
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();

                // Shares group and title with the extras overview; only the first key differs,
                // which keeps the two panels apart.
                Init("Tools_Overview", "mivenia-Classic", "Übersicht", DlgCfgManager.Instanz.CurrentUser);

                UpdateTooltips();
            }
        }
        public override string ToString()
        {
            return "Overview Tools";
        }

        /// <summary>
        /// Yields nothing, so the settings sequence is always empty.
        /// </summary>
        public override IEnumerable<ISetting> Settings
        {
            get
            {
                yield break;
            }
        }

        private void BtnFileManagerClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanelBase.SettingPanel.mivenia_filemgr));
            }
        }

        private void BtnThesaurusClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanelBase.SettingPanel.mivenia_thesaurus));
            }
        }

        private void BtnTransferClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The unqualified SettingPanel resolves to the same nested enum as
                // SettingPanelBase.SettingPanel, because this class inherits from
                // SettingPanelBase.
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.mivenia_transfer));
            }
        }

        private void BtnDsgvoClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanelBase.SettingPanel.mivenia_dsgvo));
            }
        }

        private void BtnVideoClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.mivenia_video));
            }
        }

        private void BtnLogbookClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.mivenia_Logbook));
            }
        }

        private void BtnCheckFileSystemClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanelBase.SettingPanel.mivenia_db_check));
            }
        }

        #region Klassencode

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Runs whether or not disposing is true, after the optional release of components.
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this._btnDsgvo = new com.mivenia.framework.common.ui.XPictureBox();
            this._btnTransfer = new com.mivenia.framework.common.ui.XPictureBox();
            this._btnVideo = new com.mivenia.framework.common.ui.XPictureBox();
            this._btnFileManager = new com.mivenia.framework.common.ui.XPictureBox();
            this._btnThesaurus = new com.mivenia.framework.common.ui.XPictureBox();
            this._btnCheckFileSystem = new com.mivenia.framework.common.ui.XPictureBox();
            this._btnLogbook = new com.mivenia.framework.common.ui.XPictureBox();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._btnDsgvo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnTransfer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnVideo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnFileManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnThesaurus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnCheckFileSystem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnLogbook)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this._btnDsgvo);
            this.flowLayoutPanel1.Controls.Add(this._btnTransfer);
            this.flowLayoutPanel1.Controls.Add(this._btnVideo);
            this.flowLayoutPanel1.Controls.Add(this._btnFileManager);
            this.flowLayoutPanel1.Controls.Add(this._btnThesaurus);
            this.flowLayoutPanel1.Controls.Add(this._btnCheckFileSystem);
            this.flowLayoutPanel1.Controls.Add(this._btnLogbook);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(5);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(10);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(461, 256);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // _btnDsgvo
            // 
            this._btnDsgvo.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnDsgvo.Image = com.mivenia.telvoBex.Properties.Resources.dsgvo_48;
            this._btnDsgvo.Label = "Datenschutz";
            this._btnDsgvo.Location = new System.Drawing.Point(13, 13);
            this._btnDsgvo.Name = "_btnDsgvo";
            this._btnDsgvo.Size = new System.Drawing.Size(100, 100);
            this._btnDsgvo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._btnDsgvo.TabIndex = 11;
            this._btnDsgvo.TabStop = false;
            this._btnDsgvo.Click += new System.EventHandler(this.BtnDsgvoClick);
            // 
            // _btnTransfer
            // 
            this._btnTransfer.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnTransfer.Image = com.mivenia.telvoBex.Properties.Resources.transfer_48;
            this._btnTransfer.Label = "Transfer";
            this._btnTransfer.Location = new System.Drawing.Point(119, 13);
            this._btnTransfer.Name = "_btnTransfer";
            this._btnTransfer.Size = new System.Drawing.Size(100, 100);
            this._btnTransfer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._btnTransfer.TabIndex = 9;
            this._btnTransfer.TabStop = false;
            this._btnTransfer.Click += new System.EventHandler(this.BtnTransferClick);
            // 
            // _btnVideo
            // 
            this._btnVideo.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnVideo.Image = com.mivenia.telvoBex.Properties.Resources.video_48;
            this._btnVideo.Label = "Video";
            this._btnVideo.Location = new System.Drawing.Point(225, 13);
            this._btnVideo.Name = "_btnVideo";
            this._btnVideo.Size = new System.Drawing.Size(100, 100);
            this._btnVideo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._btnVideo.TabIndex = 12;
            this._btnVideo.TabStop = false;
            this._btnVideo.Click += new System.EventHandler(this.BtnVideoClick);
            // 
            // _btnFileManager
            // 
            this._btnFileManager.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnFileManager.Image = com.mivenia.telvoBex.Properties.Resources.files_48;
            this._btnFileManager.Label = "File Manager";
            this._btnFileManager.Location = new System.Drawing.Point(331, 13);
            this._btnFileManager.Name = "_btnFileManager";
            this._btnFileManager.Size = new System.Drawing.Size(100, 100);
            this._btnFileManager.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._btnFileManager.TabIndex = 7;
            this._btnFileManager.TabStop = false;
            this._btnFileManager.Click += new System.EventHandler(this.BtnFileManagerClick);
            // 
            // _btnThesaurus
            // 
            this._btnThesaurus.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnThesaurus.Image = com.mivenia.telvoBex.Properties.Resources.thesaurus_48;
            this._btnThesaurus.Label = "Thesaurus";
            this._btnThesaurus.Location = new System.Drawing.Point(13, 119);
            this._btnThesaurus.Name = "_btnThesaurus";
            this._btnThesaurus.Size = new System.Drawing.Size(100, 100);
            this._btnThesaurus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._btnThesaurus.TabIndex = 8;
            this._btnThesaurus.TabStop = false;
            this._btnThesaurus.Click += new System.EventHandler(this.BtnThesaurusClick);
            // 
            // _btnCheckFileSystem
            // 
            this._btnCheckFileSystem.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnCheckFileSystem.Image = com.mivenia.telvoBex.Properties.Resources.AnalyzeDatabase;
            this._btnCheckFileSystem.Label = "Datenablage";
            this._btnCheckFileSystem.Location = new System.Drawing.Point(119, 119);
            this._btnCheckFileSystem.Name = "_btnCheckFileSystem";
            this._btnCheckFileSystem.Size = new System.Drawing.Size(100, 100);
            this._btnCheckFileSystem.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._btnCheckFileSystem.TabIndex = 28;
            this._btnCheckFileSystem.TabStop = false;
            this._btnCheckFileSystem.Click += new System.EventHandler(this.BtnCheckFileSystemClick);
            // 
            // _btnLogbook
            // 
            this._btnLogbook.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnLogbook.Image = com.mivenia.telvoBex.Properties.Resources.logbook_64;
            this._btnLogbook.Label = "Logbuch";
            this._btnLogbook.Location = new System.Drawing.Point(225, 119);
            this._btnLogbook.Name = "_btnLogbook";
            this._btnLogbook.Size = new System.Drawing.Size(100, 100);
            this._btnLogbook.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._btnLogbook.TabIndex = 27;
            this._btnLogbook.TabStop = false;
            this._btnLogbook.Click += new System.EventHandler(this.BtnLogbookClick);
            // 
            // DlgOverviewTools
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(461, 256);
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgOverviewTools";
            this.Text = "dlgOption1";
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._btnDsgvo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnTransfer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnVideo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnFileManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnThesaurus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnCheckFileSystem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnLogbook)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}

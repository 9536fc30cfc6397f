/*
 * Shows a borderless settings panel with five clickable picture tiles in a flow layout, each of
 * which switches to another settings panel. The constructor builds the controls, registers the
 * panel through the base class's Init, and then attaches a multi-line German tooltip to each tile.
 * Each click handler resolves the target panel's name from a SettingPanel value and passes it to
 * DlgCfgManager.GotoDialog. The panel itself offers no settings.
 */
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.settinginterface;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace com.mivenia.telvoBex.settingpanel.overview
{
    public class DlgOverviewAdminUser : SettingPanelBase
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof (DlgOverviewAdminUser));
        private IContainer components;
        private FlowLayoutPanel flowLayoutPanel1;
        private XPictureBox _btnUserManagement;
        private XPictureBox _btnUserOnline;
        private XPictureBox _btnStatistics;

        private void UpdateTooltips()
        {
            // The tracer is disposed when the using block ends, so its scope covers exactly the
            // tooltip setup.
            using (LogManager.GetTracer(Logger))
            {
                // The base-class tooltips are cleared before the five tile texts are added.
                ClearToolTips();
                AdditionalToolTip(_btnUserManagement,
                                  "Wechsel zur mivenia Benutzerverwaltung" + Environment.NewLine +
                                  "Hier können Sie Benutzer anlegen und löschen und ihnen" + Environment.NewLine +
                                  "Funktionsrechte und Sichtbarkeitsgruppen zuweisen.");
                AdditionalToolTip(_btnUserOnline,
                                  "Wechsel zur Übersicht der aktuell angemeldeten User" + Environment.NewLine +
                                  "die per mivenia Classic, App oder Webuser auf die Datenbank zugreifen." +
                                  Environment.NewLine +
                                  "Sie können die Anwender per Direktnachricht informieren, abmelden und " +
                                  Environment.NewLine +
                                  "auffordern das Passwort zu ändern.");
                AdditionalToolTip(_btnStatistics,
                                  "Wechsel zur Benutzer-Statistik" + Environment.NewLine +
                                  "Damit erhalten Sie eine Übersicht, wie viele Bilder derzeit markiert sind, " +
                                  Environment.NewLine +
                                  "und wie viele Bilder hochgeladen oder gelöscht wurden.");
                AdditionalToolTip(_btnApp,
                                  "Wechsel zu den Einstellungen für die Anwender der mivenia App" + Environment.NewLine +
                                  "Damit können Sie festlegen, welche Operationen den Usern der App zur Verfügung stehen" +
                                  Environment.NewLine +
                                  "Und Standardwerte als Voreinstellungen beim Upload benutzerspezifisch festlegen.");
                AdditionalToolTip(_btnAdsManager,
                                  "Wechsel zum mivenia ADS Manager" + Environment.NewLine +
                                  "Hiermit können Benutzer und Gruppen aus dem Active Directory" + Environment.NewLine +
                                  "in die mivenia Datenbank übernommen und synchronisiert werden.");
            }
        }

        private XPictureBox _btnAdsManager;
        private XPictureBox _btnApp;
        /// <summary>
        /// The order of the calls matters: the tile fields are only created in InitializeComponent,
        /// so UpdateTooltips must run after it or it would pass null controls.
        /// </summary>
        public DlgOverviewAdminUser()
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();
                // The panel is registered with three fixed strings and the current user taken from
                // the DlgCfgManager singleton.
                Init("mivenia_User", "mivenia-Classic", "Übersicht", DlgCfgManager.Instanz.CurrentUser);
                UpdateTooltips();
            }
        }

        private void BtnUserManagementClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Every handler follows this pattern: it maps an enum value to a panel name and
                // hands it to GotoDialog with the same -1 argument.
                DlgCfgManager.GotoDialog(SettingPanelBase.GetPanelName(SettingPanel.mivenia_UserManagement), -1);
            }
        }

        public override string ToString()
        {
            return "Overview Admin User";
        }

        /// <summary>
        /// The getter is an iterator that yields nothing, so callers enumerating this panel's
        /// settings get an empty sequence.
        /// </summary>
        public override IEnumerable<ISetting> Settings
        {
            get { yield break;
            }
        }

        private void BtnUserOnlineClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(SettingPanelBase.GetPanelName(SettingPanel.mivenia_UserOnline), -1);
            }
        }

        private void BtnStatisticsClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(SettingPanelBase.GetPanelName(SettingPanel.mivenia_UserStatistics), -1);
            }
        }

        private void BtnAdsManagerClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(SettingPanelBase.GetPanelName(SettingPanel.mivenia_adsmgr), -1);
            }
        }

        private void BtnAppClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(SettingPanelBase.GetPanelName(SettingPanel.Settings_mivenia_APP), -1);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only on an explicit dispose; the base
            // class always runs afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The tiles appear in the order of the Controls.Add calls (user management, app, online,
        /// statistics, ADS), not the order of the fields. The FlowLayoutPanel places them itself.
        /// Each tile starts 13 px in, from the 10 px padding plus the default 3 px margin, and
        /// steps by 106 px (100 + 2×3), giving x = 13, 119, 225 and 331. A fifth tile at 437 would
        /// end past the 451 px usable width, so the ADS tile wraps to y = 119.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager res = new System.ComponentModel.ComponentResourceManager(typeof(DlgOverviewAdminUser));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this._btnUserManagement = new com.mivenia.framework.common.ui.XPictureBox();
            this._btnUserOnline = new com.mivenia.framework.common.ui.XPictureBox();
            this._btnStatistics = new com.mivenia.framework.common.ui.XPictureBox();
            this._btnAdsManager = new com.mivenia.framework.common.ui.XPictureBox();
            this._btnApp = new com.mivenia.framework.common.ui.XPictureBox();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._btnUserManagement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnUserOnline)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnStatistics)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnAdsManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnApp)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this._btnUserManagement);
            this.flowLayoutPanel1.Controls.Add(this._btnApp);
            this.flowLayoutPanel1.Controls.Add(this._btnUserOnline);
            this.flowLayoutPanel1.Controls.Add(this._btnStatistics);
            this.flowLayoutPanel1.Controls.Add(this._btnAdsManager);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(5);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(10);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(461, 256);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // _btnUserManagement
            // 
            this._btnUserManagement.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnUserManagement.Image = global::com.mivenia.telvoBex.Properties.Resources.ads_48;
            this._btnUserManagement.Label = "Userverwaltung";
            this._btnUserManagement.Location = new System.Drawing.Point(13, 13);
            this._btnUserManagement.Name = "_btnUserManagement";
            this._btnUserManagement.Size = new System.Drawing.Size(100, 100);
            this._btnUserManagement.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._btnUserManagement.TabIndex = 3;
            this._btnUserManagement.TabStop = false;
            this._btnUserManagement.Click += new System.EventHandler(this.BtnUserManagementClick);
            // 
            // _btnUserOnline
            // 
            this._btnUserOnline.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnUserOnline.Image = ((System.Drawing.Image)(res.GetObject("_btnUserOnline.Image")));
            this._btnUserOnline.Label = "User Online";
            this._btnUserOnline.Location = new System.Drawing.Point(225, 13);
            this._btnUserOnline.Name = "_btnUserOnline";
            this._btnUserOnline.Size = new System.Drawing.Size(100, 100);
            this._btnUserOnline.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._btnUserOnline.TabIndex = 5;
            this._btnUserOnline.TabStop = false;
            this._btnUserOnline.Click += new System.EventHandler(this.BtnUserOnlineClick);
            // 
            // _btnStatistics
            // 
            this._btnStatistics.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnStatistics.Image = global::com.mivenia.telvoBex.Properties.Resources.stats_64;
            this._btnStatistics.Label = "User Statistik";
            this._btnStatistics.Location = new System.Drawing.Point(331, 13);
            this._btnStatistics.Name = "_btnStatistics";
            this._btnStatistics.Size = new System.Drawing.Size(100, 100);
            this._btnStatistics.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._btnStatistics.TabIndex = 6;
            this._btnStatistics.TabStop = false;
            this._btnStatistics.Click += new System.EventHandler(this.BtnStatisticsClick);
            // 
            // _btnAdsManager
            // 
            this._btnAdsManager.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnAdsManager.Image = global::com.mivenia.telvoBex.Properties.Resources.ads_48;
            this._btnAdsManager.Label = "ADS Manager";
            this._btnAdsManager.Location = new System.Drawing.Point(13, 119);
            this._btnAdsManager.Name = "_btnAdsManager";
            this._btnAdsManager.Size = new System.Drawing.Size(100, 100);
            this._btnAdsManager.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._btnAdsManager.TabIndex = 24;
            this._btnAdsManager.TabStop = false;
            this._btnAdsManager.Click += new System.EventHandler(this.BtnAdsManagerClick);
            // 
            // _btnApp
            // 
            this._btnApp.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnApp.Image = global::com.mivenia.telvoBex.Properties.Resources.app_48;
            this._btnApp.Label = "App User";
            this._btnApp.Location = new System.Drawing.Point(119, 13);
            this._btnApp.Name = "_btnApp";
            this._btnApp.Size = new System.Drawing.Size(100, 100);
            this._btnApp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._btnApp.TabIndex = 8;
            this._btnApp.TabStop = false;
            this._btnApp.Click += new System.EventHandler(this.BtnAppClick);
            // 
            // DlgOverviewAdminUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(461, 256);
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgOverviewAdminUser";
            this.Text = "dlgOption1";
            
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._btnUserManagement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnUserOnline)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnStatistics)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnAdsManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnApp)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

/*
 * An administration overview panel that shows nine clickable picture tiles, each of which sends
 * the configuration manager to another settings panel. The constructor builds the controls,
 * registers the panel through Init with the current user, then attaches tooltips. Each click
 * handler turns a SettingPanel value into a panel name with GetPanelName and hands it to
 * DlgCfgManager.GotoDialog. The panel exposes no settings of its own.
 */
using System.Windows.Forms;
using System.Collections.Generic;

using com.mivenia.framework.common.logging;
using com.mivenia.settinginterface;
using System;

namespace com.mivenia.telvoBex.settingpanel.overview {
	public class DlgOverviewAdmin : @base.SettingPanelBase {
		private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgOverviewAdmin));
		private System.ComponentModel.IContainer components;
		private FlowLayoutPanel flowLayoutPanel1;
		private framework.common.ui.XPictureBox _btnUserManagement;
		private framework.common.ui.XPictureBox _btnLicenses;
		private framework.common.ui.XPictureBox _btnSonderformate;
		private framework.common.ui.XPictureBox _btnKamera;
		private framework.common.ui.XPictureBox _btnSichtbarkeitsgruppen;
		private framework.common.ui.XPictureBox _btnLink;
		private framework.common.ui.XPictureBox _btnWebserver;
		private framework.common.ui.XPictureBox _btnBackup;
		private framework.common.ui.XPictureBox _btnServiceManager;

		/// <summary>
		/// Calls ClearToolTips before any AdditionalToolTip call, and refers to the tile fields,
		/// which are null until InitializeComponent assigns them.
		/// </summary>
		private void UpdateTooltips() {
			using (LogManager.GetTracer(Logger)) {
				ClearToolTips();

				AdditionalToolTip(_btnUserManagement, "Wechsel zur mivenia Benutzerverwaltung");
				AdditionalToolTip(_btnBackup, "Wechsel zum mivenia Backup-Tool zum " + Environment.NewLine + 
											  "Erstellen und wieder Einspielen von Datensicherungen");

				AdditionalToolTip(_btnWebserver, "Wechsel zu den Einstellungen des mivenia Webservers");
				AdditionalToolTip(_btnLicenses, "Wechsel zur Verwaltung von Lizenzen");

				AdditionalToolTip(_btnKamera, "Pflege der globalen Kameraspezifischen Brennweitenverlängerungen");
				AdditionalToolTip(_btnSonderformate, "Pflege der globalen Einstellungen für Sonderformate");
				AdditionalToolTip(_btnSichtbarkeitsgruppen, "Pflege der globalen Einstellungen für Sichtbarkeitsgruppen");
				AdditionalToolTip(_btnLink, "Grafische Anzeige und Pflege der Verknüpfungen von Begriffen" + Environment.NewLine + 
									  "Hier können Sie sich auch die Verknüpfungen pro Bild anzeigen lassen.");
				AdditionalToolTip(_btnServiceManager, "Wechsel zum mivenia Service Manager" + Environment.NewLine + 
													  "Hiermit können Sie den Webserver konfigurieren und die" + Environment.NewLine + 
													  "mivenia Services installieren, konfigurieren, starten und beenden.");
			}

		}

		public DlgOverviewAdmin() {
			using (LogManager.GetTracer(Logger)) {
				InitializeComponent();
				// Init takes the panel's identifiers and the current user from
				// DlgCfgManager.Instanz. It runs after InitializeComponent and before
				// UpdateTooltips, so the tiles already exist when tooltips are attached.
				Init("Admin_Overview", "mivenia-Classic", "Übersicht", DlgCfgManager.Instanz.CurrentUser);
				UpdateTooltips();
			}
		}

		
		private void BtnGotoUserManagementClick(object sender, EventArgs e) {
			using (LogManager.GetTracer(Logger)) {
				// Every tile handler below follows this same pattern and differs only in the
				// SettingPanel value it passes.
				DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.mivenia_User), -1);
			}

		}

		private void BtnGotoLicensesClick(object sender, EventArgs e) {
			using (LogManager.GetTracer(Logger)) {
				DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Licenses_Overview), -1);
			}
		}
		#region ISetting Members

		public override string ToString() {
			return "Overview Admin";
		}

		public override IEnumerable<ISetting> Settings {
			get {
				// Yields an empty sequence rather than null, so callers that enumerate the
				// settings simply get nothing.
				yield break;
			}
		}

		#endregion

		private void BtnSonderformateClick(object sender, EventArgs e) {
			using (LogManager.GetTracer(Logger)) {
				DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.mivenia_Sonderformate), -1);
			}
		}

		private void BtnKameraClick(object sender, EventArgs e) {
			using (LogManager.GetTracer(Logger)) {
				DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.mivenia_Cameras), -1);
			}
		}

		private void BtnSichtbarkeitsgruppenClick(object sender, EventArgs e) {
			using (LogManager.GetTracer(Logger)) {
				DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.mivenia_Sichtbarkeitsgruppen), -1);
			}
		}

		private void BtnLinkClick(object sender, EventArgs e) {
			using (LogManager.GetTracer(Logger)) {
				DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.mivenia_Links), -1);
			}
		}

		private void BtnWebserverClick(object sender, EventArgs e) {
			using (LogManager.GetTracer(Logger)) {
				DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Settings_mivenia_WEB_Server), -1);
			}
		}

		private void BtnBackupClick(object sender, EventArgs e) {
			using (LogManager.GetTracer(Logger)) {
				DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.mivenia_Backup), -1);
			}
		}

		private void BtnServiceManagerClick(object sender, EventArgs e) {
			using (LogManager.GetTracer(Logger)) {
				DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.mivenia_ServiceManager), -1);
			}
		}

		protected override void Dispose(bool disposing) {
			// The null check means components is only disposed when it was created. base.Dispose
			// runs in either case.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer-Code

		/// <summary>
		/// The tiles go into a docked FlowLayoutPanel, which places them in Controls.Add order.
		/// Each row starts at x = 13, which is 10 of padding plus a 3-pixel margin, and each next
		/// tile sits 106 pixels further (100 wide plus margins). That gives x = 13, 119, 225 and
		/// 331, and in a 461-pixel width only four tiles fit per row. The nine tiles therefore fill
		/// rows at y = 13, 119 and 225.
		/// </summary>
		private void InitializeComponent() {
			this.flowLayoutPanel1 = new FlowLayoutPanel();
			this._btnUserManagement = new framework.common.ui.XPictureBox();
			this._btnKamera = new framework.common.ui.XPictureBox();
			this._btnSonderformate = new framework.common.ui.XPictureBox();
			this._btnSichtbarkeitsgruppen = new framework.common.ui.XPictureBox();
			this._btnLink = new framework.common.ui.XPictureBox();
			this._btnWebserver = new framework.common.ui.XPictureBox();
			this._btnLicenses = new framework.common.ui.XPictureBox();
			this._btnBackup = new framework.common.ui.XPictureBox();
			this._btnServiceManager = new framework.common.ui.XPictureBox();
			this.flowLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._btnUserManagement)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._btnKamera)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._btnSonderformate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._btnSichtbarkeitsgruppen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._btnLink)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._btnWebserver)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._btnLicenses)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._btnBackup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._btnServiceManager)).BeginInit();
			this.SuspendLayout();
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Controls.Add(this._btnUserManagement);
			this.flowLayoutPanel1.Controls.Add(this._btnKamera);
			this.flowLayoutPanel1.Controls.Add(this._btnSonderformate);
			this.flowLayoutPanel1.Controls.Add(this._btnSichtbarkeitsgruppen);
			this.flowLayoutPanel1.Controls.Add(this._btnLink);
			this.flowLayoutPanel1.Controls.Add(this._btnWebserver);
			this.flowLayoutPanel1.Controls.Add(this._btnLicenses);
			this.flowLayoutPanel1.Controls.Add(this._btnBackup);
			this.flowLayoutPanel1.Controls.Add(this._btnServiceManager);
			this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(5);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(10);
			this.flowLayoutPanel1.Size = new System.Drawing.Size(461, 342);
			this.flowLayoutPanel1.TabIndex = 1;
			// 
			// _btnUserManagement
			// 
			this._btnUserManagement.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnUserManagement.Image = Properties.Resources.ads_48;
			this._btnUserManagement.Label = "User";
			this._btnUserManagement.Location = new System.Drawing.Point(13, 13);
			this._btnUserManagement.Name = "_btnUserManagement";
			this._btnUserManagement.Size = new System.Drawing.Size(100, 100);
			this._btnUserManagement.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this._btnUserManagement.TabIndex = 3;
			this._btnUserManagement.TabStop = false;
			this._btnUserManagement.Click += new System.EventHandler(this.BtnGotoUserManagementClick);
			// 
			// _btnKamera
			// 
			this._btnKamera.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnKamera.Image = Properties.Resources.Camera_48;
			this._btnKamera.Label = "Kameras";
			this._btnKamera.Location = new System.Drawing.Point(119, 13);
			this._btnKamera.Name = "_btnKamera";
			this._btnKamera.Size = new System.Drawing.Size(100, 100);
			this._btnKamera.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this._btnKamera.TabIndex = 20;
			this._btnKamera.TabStop = false;
			this._btnKamera.Click += new System.EventHandler(this.BtnKameraClick);
			// 
			// _btnSonderformate
			// 
			this._btnSonderformate.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnSonderformate.Image = Properties.Resources.Sonderformate_48;
			this._btnSonderformate.Label = "Sonderformate";
			this._btnSonderformate.Location = new System.Drawing.Point(225, 13);
			this._btnSonderformate.Name = "_btnSonderformate";
			this._btnSonderformate.Size = new System.Drawing.Size(100, 100);
			this._btnSonderformate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this._btnSonderformate.TabIndex = 19;
			this._btnSonderformate.TabStop = false;
			this._btnSonderformate.Click += new System.EventHandler(this.BtnSonderformateClick);
			// 
			// _btnSichtbarkeitsgruppen
			// 
			this._btnSichtbarkeitsgruppen.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnSichtbarkeitsgruppen.Image = Properties.Resources.visibility_48;
			this._btnSichtbarkeitsgruppen.Label = "Sichtbarkeit";
			this._btnSichtbarkeitsgruppen.Location = new System.Drawing.Point(331, 13);
			this._btnSichtbarkeitsgruppen.Name = "_btnSichtbarkeitsgruppen";
			this._btnSichtbarkeitsgruppen.Size = new System.Drawing.Size(100, 100);
			this._btnSichtbarkeitsgruppen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this._btnSichtbarkeitsgruppen.TabIndex = 21;
			this._btnSichtbarkeitsgruppen.TabStop = false;
			this._btnSichtbarkeitsgruppen.Click += new System.EventHandler(this.BtnSichtbarkeitsgruppenClick);
			// 
			// _btnLink
			// 
			this._btnLink.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnLink.Image = Properties.Resources.Link_48;
			this._btnLink.Label = "Verknüpfungen";
			this._btnLink.Location = new System.Drawing.Point(13, 119);
			this._btnLink.Name = "_btnLink";
			this._btnLink.Size = new System.Drawing.Size(100, 100);
			this._btnLink.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this._btnLink.TabIndex = 22;
			this._btnLink.TabStop = false;
			this._btnLink.Click += new System.EventHandler(this.BtnLinkClick);
			// 
			// _btnWebserver
			// 
			this._btnWebserver.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnWebserver.Image = Properties.Resources.browser_48;
			this._btnWebserver.Label = "Webserver";
			this._btnWebserver.Location = new System.Drawing.Point(119, 119);
			this._btnWebserver.Name = "_btnWebserver";
			this._btnWebserver.Size = new System.Drawing.Size(100, 100);
			this._btnWebserver.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this._btnWebserver.TabIndex = 27;
			this._btnWebserver.TabStop = false;
			this._btnWebserver.Click += new System.EventHandler(this.BtnWebserverClick);
			// 
			// _btnLicenses
			// 
			this._btnLicenses.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnLicenses.Image = Properties.Resources.license_64;
			this._btnLicenses.Label = "Lizenzen";
			this._btnLicenses.Location = new System.Drawing.Point(225, 119);
			this._btnLicenses.Name = "_btnLicenses";
			this._btnLicenses.Size = new System.Drawing.Size(100, 100);
			this._btnLicenses.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this._btnLicenses.TabIndex = 4;
			this._btnLicenses.TabStop = false;
			this._btnLicenses.Text = "hallo";
			this._btnLicenses.Click += new System.EventHandler(this.BtnGotoLicensesClick);
			// 
			// _btnBackup
			// 
			this._btnBackup.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnBackup.Image = Properties.Resources.backup_48;
			this._btnBackup.Label = "Backup";
			this._btnBackup.Location = new System.Drawing.Point(331, 119);
			this._btnBackup.Name = "_btnBackup";
			this._btnBackup.Size = new System.Drawing.Size(100, 100);
			this._btnBackup.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this._btnBackup.TabIndex = 28;
			this._btnBackup.TabStop = false;
			this._btnBackup.Click += new System.EventHandler(this.BtnBackupClick);
			// 
			// _btnServiceManager
			// 
			this._btnServiceManager.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnServiceManager.Image = Properties.Resources.Configure_48;
			this._btnServiceManager.Label = "Service Manager";
			this._btnServiceManager.Location = new System.Drawing.Point(13, 225);
			this._btnServiceManager.Name = "_btnServiceManager";
			this._btnServiceManager.Size = new System.Drawing.Size(100, 100);
			this._btnServiceManager.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this._btnServiceManager.TabIndex = 29;
			this._btnServiceManager.TabStop = false;
			this._btnServiceManager.Click += new System.EventHandler(this.BtnServiceManagerClick);
			// 
			// DlgOverviewAdmin
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(461, 342);
			this.Controls.Add(this.flowLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgOverviewAdmin";
			this.Text = "dlgOption1";
			this.flowLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._btnUserManagement)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._btnKamera)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._btnSonderformate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._btnSichtbarkeitsgruppen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._btnLink)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._btnWebserver)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._btnLicenses)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._btnBackup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._btnServiceManager)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}

/*
 * A borderless panel that shows three clickable picture tiles in a flow layout, each tile
 * forwarding to another panel through DlgCfgManager.GotoDialog. The target name comes from
 * GetPanelName and a SettingPanel enum value. The constructor builds the controls, then calls Init
 * with this panel's identity and the current user, then registers tooltips. Every handler works
 * inside a tracer scope tied to the class logger. The panel holds no state of its own beyond its
 * controls.
 */
using System;
using System.Collections.Generic;

namespace com.mivenia.telvoBex.settingpanel.overview
{
    using com.mivenia.framework.common.logging;
    using com.mivenia.telvoBex.settingpanel.@base;
    using com.mivenia.settinginterface;
    using com.mivenia.framework.common.ui;

    /// <summary>
    /// Navigation hub only: it edits nothing and exposes no settings.
    /// </summary>
    public class DlgOverviewExtras : SettingPanelBase
    {
        /// <summary>
        /// A single logger is shared by all instances; each method opens a tracer scope on it.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgOverviewExtras));

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private XPictureBox _btnRadiusSearch;
        private XPictureBox _btnQuerySearch;
        private XPictureBox _btnAudit;
        /// <summary>
        /// Clears the base class's tooltip registrations first, then attaches one multi-line text
        /// to each of the three tiles, with the lines joined by Environment.NewLine.
        /// </summary>
        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                ClearToolTips();

                AdditionalToolTip(_btnRadiusSearch, "Wechsel zur Umkreissuche" + Environment.NewLine +
                    "Damit können Bilder mit Geokoordinaten zu einem Zentrum und" + Environment.NewLine +
                    "Umkreis gesucht und auf Google Maps dargestellt werden.");

                AdditionalToolTip(_btnQuerySearch, "Wechsel zur individuellen Umkreissuche" + Environment.NewLine +
                    "Damit können beliebige Suchen und Reports formuliert oder " + Environment.NewLine +
                    "heruntergeladen und ausgeführt werden.");

                AdditionalToolTip(_btnAudit, "Wechsel zum automatischen Datenbank-Audit" + Environment.NewLine +
                    "Damit wird die Datenqualität aller in der Datenbank verwalteten Objekte geprüft und" + Environment.NewLine +
                    "es werden außerdem Duplikate erkannt und entfernt, schlechte Kategorien, Orte, Schlagworte" + Environment.NewLine +
                    "aufgezeigt und entfernt. Außerdem werden Personen validiert und DSGVO sichergestellt.");
            }
        }
        public DlgOverviewExtras()
        {
            using (LogManager.GetTracer(Logger))
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();

                // Must run after InitializeComponent and before UpdateTooltips. The key string is
                // what distinguishes this panel from its sibling, which passes the same group and
                // title with a different key.
                Init("Extras_Overview", "mivenia-Classic", "Übersicht", DlgCfgManager.Instanz.CurrentUser);

                // Runs only after InitializeComponent has created the tile fields it passes to
                // AdditionalToolTip.
                UpdateTooltips();
            }
        }
        public override string ToString()
        {
            return "Overview Search";
        }

        /// <summary>
        /// The iterator body is only yield break, so callers always get an empty sequence, never
        /// null.
        /// </summary>
        public override IEnumerable<ISetting> Settings
        {
            get
            {
                yield break;
            }
        }

        /// <summary>
        /// The tile does no work itself. It resolves the registered name of the radius-search panel
        /// and hands navigation to DlgCfgManager.
        /// </summary>
        private void BtnRadiusSearchClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanelBase.SettingPanel.mivenia_radiussearch));
            }
        }

        private void BtnQuerySearcgClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanelBase.SettingPanel.mivenia_query));
            }
        }

        private void BtnAudit_Click(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanelBase.SettingPanel.mivenia_audit));
            }
        }

        #region Klassencode

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true; base.Dispose runs in
            // both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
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
            this._btnRadiusSearch = new com.mivenia.framework.common.ui.XPictureBox();
            this._btnQuerySearch = new com.mivenia.framework.common.ui.XPictureBox();
            this._btnAudit = new com.mivenia.framework.common.ui.XPictureBox();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._btnRadiusSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnQuerySearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnAudit)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this._btnRadiusSearch);
            this.flowLayoutPanel1.Controls.Add(this._btnQuerySearch);
            this.flowLayoutPanel1.Controls.Add(this._btnAudit);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(5);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(10);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(461, 256);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // _btnRadiusSearch
            // 
            this._btnRadiusSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnRadiusSearch.Image = com.mivenia.telvoBex.Properties.Resources.Umkreissuche_64;
            this._btnRadiusSearch.Label = "Umkreissuche";
            this._btnRadiusSearch.Location = new System.Drawing.Point(13, 13);
            this._btnRadiusSearch.Name = "_btnRadiusSearch";
            this._btnRadiusSearch.Size = new System.Drawing.Size(100, 100);
            this._btnRadiusSearch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._btnRadiusSearch.TabIndex = 6;
            this._btnRadiusSearch.TabStop = false;
            this._btnRadiusSearch.Click += new System.EventHandler(this.BtnRadiusSearchClick);
            // 
            // _btnQuerySearch
            // 
            this._btnQuerySearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnQuerySearch.Image = com.mivenia.telvoBex.Properties.Resources.query_48;
            this._btnQuerySearch.Label = "Individualsuche";
            this._btnQuerySearch.Location = new System.Drawing.Point(119, 13);
            this._btnQuerySearch.Name = "_btnQuerySearch";
            this._btnQuerySearch.Size = new System.Drawing.Size(100, 100);
            this._btnQuerySearch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._btnQuerySearch.TabIndex = 7;
            this._btnQuerySearch.TabStop = false;
            this._btnQuerySearch.Click += new System.EventHandler(this.BtnQuerySearcgClick);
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
            this._btnAudit.TabIndex = 8;
            this._btnAudit.TabStop = false;
            this._btnAudit.Click += new System.EventHandler(this.BtnAudit_Click);
            // 
            // DlgOverviewExtras
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(461, 256);
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgOverviewExtras";
            this.Text = "dlgOption1";
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._btnRadiusSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnQuerySearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnAudit)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}

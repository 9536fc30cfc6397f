/*
 * Designer setup for the overview settings page: InitializeComponent builds ten 100x100 image
 * tiles, each with an icon and a caption, places them in a flow panel that fills the form, and
 * wires each tile's Click to its navigation handler. Layout and ISupportInitialize are suspended
 * while properties are set, then resumed, so layout runs once.
 */
namespace com.mivenia.telvoBex.settingpanel.overview
{
    partial class DlgOverviewMiveniaClassic
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Tiles appear in the order they are added here. With 579 px width minus 10 px padding on
        /// each side, each 106 px slot fits five per row (5 × 106 = 530), so the sixth tile wraps
        /// to a second row.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;

        #region Allgemein

        com.mivenia.framework.common.ui.XPictureBox _btnAllgemein;
        com.mivenia.framework.common.ui.XPictureBox _btnPfade;
        com.mivenia.framework.common.ui.XPictureBox _btnProtokolle;
        com.mivenia.framework.common.ui.XPictureBox _btnImport;
        com.mivenia.framework.common.ui.XPictureBox _btnGfx;
        com.mivenia.framework.common.ui.XPictureBox _btnVideo;
        com.mivenia.framework.common.ui.XPictureBox _btnExport;
        com.mivenia.framework.common.ui.XPictureBox _btnSignatur;
        com.mivenia.framework.common.ui.XPictureBox _btnDubletten;
        com.mivenia.framework.common.ui.XPictureBox _btnSonderformate;

        #endregion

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

            // Must run even when disposing is false, so the base form still releases its own
            // resources.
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
            this._btnAllgemein = new com.mivenia.framework.common.ui.XPictureBox();
            this._btnPfade = new com.mivenia.framework.common.ui.XPictureBox();
            this._btnProtokolle = new com.mivenia.framework.common.ui.XPictureBox();
            this._btnImport = new com.mivenia.framework.common.ui.XPictureBox();
            this._btnExport = new com.mivenia.framework.common.ui.XPictureBox();
            this._btnDubletten = new com.mivenia.framework.common.ui.XPictureBox();
            this._btnSignatur = new com.mivenia.framework.common.ui.XPictureBox();
            this._btnSonderformate = new com.mivenia.framework.common.ui.XPictureBox();
            this._btnGfx = new com.mivenia.framework.common.ui.XPictureBox();
            this._btnVideo = new com.mivenia.framework.common.ui.XPictureBox();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._btnAllgemein)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnPfade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnProtokolle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnDubletten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnSignatur)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnSonderformate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnGfx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnVideo)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this._btnAllgemein);
            this.flowLayoutPanel1.Controls.Add(this._btnPfade);
            this.flowLayoutPanel1.Controls.Add(this._btnProtokolle);
            this.flowLayoutPanel1.Controls.Add(this._btnImport);
            this.flowLayoutPanel1.Controls.Add(this._btnExport);
            this.flowLayoutPanel1.Controls.Add(this._btnDubletten);
            this.flowLayoutPanel1.Controls.Add(this._btnSignatur);
            this.flowLayoutPanel1.Controls.Add(this._btnSonderformate);
            this.flowLayoutPanel1.Controls.Add(this._btnGfx);
            this.flowLayoutPanel1.Controls.Add(this._btnVideo);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(5);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(10);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(579, 527);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // _btnAllgemein
            // 
            this._btnAllgemein.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnAllgemein.Image = global::com.mivenia.telvoBex.Properties.Resources.lightbox_48;
            this._btnAllgemein.Label = "Allgemein";
            this._btnAllgemein.Location = new System.Drawing.Point(13, 13);
            this._btnAllgemein.Name = "_btnAllgemein";
            this._btnAllgemein.Size = new System.Drawing.Size(100, 100);
            this._btnAllgemein.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._btnAllgemein.TabIndex = 2;
            this._btnAllgemein.TabStop = false;
            this._btnAllgemein.Click += new System.EventHandler(this.BtnAllgemeinClick);
            // 
            // _btnPfade
            // 
            this._btnPfade.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnPfade.Image = global::com.mivenia.telvoBex.Properties.Resources.folder_48;
            this._btnPfade.Label = "Pfade";
            this._btnPfade.Location = new System.Drawing.Point(119, 13);
            this._btnPfade.Name = "_btnPfade";
            this._btnPfade.Size = new System.Drawing.Size(100, 100);
            this._btnPfade.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._btnPfade.TabIndex = 3;
            this._btnPfade.TabStop = false;
            this._btnPfade.Click += new System.EventHandler(this.BtnPfadeClick);
            // 
            // _btnProtokolle
            // 
            this._btnProtokolle.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnProtokolle.Image = global::com.mivenia.telvoBex.Properties.Resources.Diagnose_48;
            this._btnProtokolle.Label = "Protokolle";
            this._btnProtokolle.Location = new System.Drawing.Point(225, 13);
            this._btnProtokolle.Name = "_btnProtokolle";
            this._btnProtokolle.Size = new System.Drawing.Size(100, 100);
            this._btnProtokolle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._btnProtokolle.TabIndex = 4;
            this._btnProtokolle.TabStop = false;
            this._btnProtokolle.Click += new System.EventHandler(this.BtnProtokolleClick);
            // 
            // _btnImport
            // 
            this._btnImport.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnImport.Image = global::com.mivenia.telvoBex.Properties.Resources.download_48;
            this._btnImport.Label = "Import";
            this._btnImport.Location = new System.Drawing.Point(331, 13);
            this._btnImport.Name = "_btnImport";
            this._btnImport.Size = new System.Drawing.Size(100, 100);
            this._btnImport.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._btnImport.TabIndex = 5;
            this._btnImport.TabStop = false;
            this._btnImport.Click += new System.EventHandler(this.BtnImportClick);
            //
            // _btnExport
            //
            this._btnExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnExport.Image = global::com.mivenia.telvoBex.Properties.Resources.Export;
            this._btnExport.Label = "Export";
            this._btnExport.Location = new System.Drawing.Point(437, 13);
            this._btnExport.Name = "_btnExport";
            this._btnExport.Size = new System.Drawing.Size(100, 100);
            this._btnExport.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._btnExport.TabIndex = 15;
            this._btnExport.TabStop = false;
            this._btnExport.Click += new System.EventHandler(this.BtnExportClick);

            this._btnDubletten.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnDubletten.Image = global::com.mivenia.telvoBex.Properties.Resources.duplicate_48;
            this._btnDubletten.Label = "Dubletten";
            this._btnDubletten.Location = new System.Drawing.Point(13, 119);
            this._btnDubletten.Name = "_btnDubletten";
            this._btnDubletten.Size = new System.Drawing.Size(100, 100);
            this._btnDubletten.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._btnDubletten.TabIndex = 17;
            this._btnDubletten.TabStop = false;
            this._btnDubletten.Click += new System.EventHandler(this.BtnDublettenClick);
            // 
            // _btnSignatur
            //
            this._btnSignatur.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSignatur.Image = global::com.mivenia.telvoBex.Properties.Resources.Copyright_48;
            this._btnSignatur.Label = "Signatur";
            this._btnSignatur.Location = new System.Drawing.Point(119, 119);
            this._btnSignatur.Name = "_btnSignatur";
            this._btnSignatur.Size = new System.Drawing.Size(100, 100);
            this._btnSignatur.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._btnSignatur.TabIndex = 16;
            this._btnSignatur.TabStop = false;
            this._btnSignatur.Click += new System.EventHandler(this.BtnSignaturClick);
            // 
            // _btnSonderformate
            // 
            this._btnSonderformate.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSonderformate.Image = global::com.mivenia.telvoBex.Properties.Resources.Sonderformate_48;
            this._btnSonderformate.Label = "Sonderformate";
            this._btnSonderformate.Location = new System.Drawing.Point(225, 119);
            this._btnSonderformate.Name = "_btnSonderformate";
            this._btnSonderformate.Size = new System.Drawing.Size(100, 100);
            this._btnSonderformate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._btnSonderformate.TabIndex = 18;
            this._btnSonderformate.TabStop = false;
            this._btnSonderformate.Click += new System.EventHandler(this.BtnSonderformateClick);
            // 
            // _btnGfx
            // 
            this._btnGfx.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnGfx.Image = global::com.mivenia.telvoBex.Properties.Resources.gfx_48;
            this._btnGfx.Label = "GFX";
            this._btnGfx.Location = new System.Drawing.Point(331, 119);
            this._btnGfx.Name = "_btnGfx";
            this._btnGfx.Size = new System.Drawing.Size(100, 100);
            this._btnGfx.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._btnGfx.TabIndex = 8;
            this._btnGfx.TabStop = false;
            this._btnGfx.Click += new System.EventHandler(this.BtnGfxKernelClick);
            // 
            // _btnVideo
            // 
            this._btnVideo.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnVideo.Image = global::com.mivenia.telvoBex.Properties.Resources.video_48;
            this._btnVideo.Label = "Video";
            this._btnVideo.Location = new System.Drawing.Point(437, 119);
            this._btnVideo.Name = "_btnVideo";
            this._btnVideo.Size = new System.Drawing.Size(100, 100);
            this._btnVideo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._btnVideo.TabIndex = 11;
            this._btnVideo.TabStop = false;
            this._btnVideo.Click += new System.EventHandler(this.BtnVideoClick);
            // 
            // DlgOverviewMiveniaClassic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(579, 527);
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgOverviewMiveniaClassic";
            this.Text = "dlgOption1";
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._btnAllgemein)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnPfade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnProtokolle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnDubletten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnSignatur)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnSonderformate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnGfx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnVideo)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

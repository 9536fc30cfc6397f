namespace com.mivenia.telvoBex.settingpanel.options
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using com.mivenia.framework.common.ui;
    using com.mivenia.telvoBex.Properties;

    partial class DlgOptionClassicAutotagging
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private XGroupBox _groupAll;
        private GroupBox groupBox3;
        private CheckBox _chkTaggingEngineVerwenden;
        private LinkLabel _lblLizenzAnzeigen;
        private Label label1;
        private Label label2;
        private CheckBox _chkBeiVideosSzenenbilderanalysieren;
        private CheckBox _chkThumbnailsZurAnalyseVerwenden;
        private GroupBox groupBox2;
        private CheckBox _chkKategorienErzeugen;
        private CheckBox _chkSchlagworteErzeugen;
        private GroupBox _groupLinkLizenz;
        private Label _lblCurrentLicense;
        private TriStateTreeview _treeKI;
        private GroupBox groupBox4;
        private FramelessImageButton _btnReloadKIItems;
        private FramelessImageButton _btnUndo;
        private FramelessImageButton _btnSave;
        private Label _lblSaveWarning;
        private Label label3;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode(":KI-Stadt");
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode(":KI-Architektur", new System.Windows.Forms.TreeNode[] {
            treeNode19});
            System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode(":KI-Rede");
            System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode(":KI-Ereignis", new System.Windows.Forms.TreeNode[] {
            treeNode21});
            System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode(":Luftaufnahme");
            System.Windows.Forms.TreeNode treeNode24 = new System.Windows.Forms.TreeNode(":Fotografie", new System.Windows.Forms.TreeNode[] {
            treeNode23});
            System.Windows.Forms.TreeNode treeNode25 = new System.Windows.Forms.TreeNode(":Weinglas");
            System.Windows.Forms.TreeNode treeNode26 = new System.Windows.Forms.TreeNode(":KI-Gegenstand", new System.Windows.Forms.TreeNode[] {
            treeNode25});
            System.Windows.Forms.TreeNode treeNode27 = new System.Windows.Forms.TreeNode(":im Vordergrund");
            System.Windows.Forms.TreeNode treeNode28 = new System.Windows.Forms.TreeNode(":KI-Mensch", new System.Windows.Forms.TreeNode[] {
            treeNode27});
            System.Windows.Forms.TreeNode treeNode29 = new System.Windows.Forms.TreeNode(":Stofftextur");
            System.Windows.Forms.TreeNode treeNode30 = new System.Windows.Forms.TreeNode(":KI-Muster", new System.Windows.Forms.TreeNode[] {
            treeNode29});
            System.Windows.Forms.TreeNode treeNode31 = new System.Windows.Forms.TreeNode(":Schokolade");
            System.Windows.Forms.TreeNode treeNode32 = new System.Windows.Forms.TreeNode(":KI-Nahrung", new System.Windows.Forms.TreeNode[] {
            treeNode31});
            System.Windows.Forms.TreeNode treeNode33 = new System.Windows.Forms.TreeNode(":KI-Tier");
            System.Windows.Forms.TreeNode treeNode34 = new System.Windows.Forms.TreeNode(":KI-Natur", new System.Windows.Forms.TreeNode[] {
            treeNode33});
            System.Windows.Forms.TreeNode treeNode35 = new System.Windows.Forms.TreeNode(":Yoga");
            System.Windows.Forms.TreeNode treeNode36 = new System.Windows.Forms.TreeNode(":KI-Sport", new System.Windows.Forms.TreeNode[] {
            treeNode35});
            System.Windows.Forms.TreeNode treeNode37 = new System.Windows.Forms.TreeNode(":innen");
            System.Windows.Forms.TreeNode treeNode38 = new System.Windows.Forms.TreeNode(":KI-diverses", new System.Windows.Forms.TreeNode[] {
            treeNode37});
            this._groupAll = new com.mivenia.framework.common.ui.XGroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this._lblSaveWarning = new System.Windows.Forms.Label();
            this._btnReloadKIItems = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnUndo = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnSave = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._treeKI = new com.mivenia.framework.common.ui.TriStateTreeview();
            this._groupLinkLizenz = new System.Windows.Forms.GroupBox();
            this._lblCurrentLicense = new System.Windows.Forms.Label();
            this._lblLizenzAnzeigen = new System.Windows.Forms.LinkLabel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._chkKategorienErzeugen = new System.Windows.Forms.CheckBox();
            this._chkSchlagworteErzeugen = new System.Windows.Forms.CheckBox();
            this._chkThumbnailsZurAnalyseVerwenden = new System.Windows.Forms.CheckBox();
            this._chkBeiVideosSzenenbilderanalysieren = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this._txtMinimaleKonfidenz = new com.mivenia.framework.common.ui.XTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this._chkTaggingEngineVerwenden = new System.Windows.Forms.CheckBox();
            this._groupAll.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this._groupLinkLizenz.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // _groupAll
            // 
            this._groupAll.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._groupAll.Controls.Add(this.groupBox4);
            this._groupAll.Controls.Add(this._groupLinkLizenz);
            this._groupAll.Controls.Add(this.groupBox3);
            this._groupAll.Location = new System.Drawing.Point(0, 0);
            this._groupAll.MinimumSize = new System.Drawing.Size(522, 485);
            this._groupAll.Name = "_groupAll";
            this._groupAll.ParentForm = this;
            this._groupAll.Size = new System.Drawing.Size(522, 485);
            this._groupAll.TabIndex = 27;
            this._groupAll.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox4.Controls.Add(this._lblSaveWarning);
            this.groupBox4.Controls.Add(this._btnReloadKIItems);
            this.groupBox4.Controls.Add(this._btnUndo);
            this.groupBox4.Controls.Add(this._btnSave);
            this.groupBox4.Controls.Add(this._treeKI);
            this.groupBox4.Location = new System.Drawing.Point(12, 265);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(493, 207);
            this.groupBox4.TabIndex = 41;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "KI-Begriffe global aktivieren";
            // 
            // _lblSaveWarning
            // 
            this._lblSaveWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._lblSaveWarning.AutoSize = true;
            this._lblSaveWarning.Location = new System.Drawing.Point(208, 178);
            this._lblSaveWarning.Name = "_lblSaveWarning";
            this._lblSaveWarning.Size = new System.Drawing.Size(267, 13);
            this._lblSaveWarning.TabIndex = 52;
            this._lblSaveWarning.Text = "Zum Speichern von Änderungen fehlt die Berechtigung";
            this._lblSaveWarning.Visible = false;
            // 
            // _btnReloadKIItems
            // 
            this._btnReloadKIItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnReloadKIItems.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnReloadKIItems.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnReloadKIItems.FlatAppearance.BorderSize = 0;
            this._btnReloadKIItems.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnReloadKIItems.Image = global::com.mivenia.telvoBex.Properties.Resources.Refresh;
            this._btnReloadKIItems.Location = new System.Drawing.Point(455, 23);
            this._btnReloadKIItems.Name = "_btnReloadKIItems";
            this._btnReloadKIItems.Size = new System.Drawing.Size(20, 20);
            this._btnReloadKIItems.TabIndex = 43;
            this._btnReloadKIItems.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnReloadKIItems.UseVisualStyleBackColor = true;
            this._btnReloadKIItems.Click += new System.EventHandler(this.BtnReloadKiItemsClick);
            // 
            // _btnUndo
            // 
            this._btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnUndo.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnUndo.Enabled = false;
            this._btnUndo.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnUndo.FlatAppearance.BorderSize = 0;
            this._btnUndo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnUndo.Image = global::com.mivenia.telvoBex.Properties.Resources.undo;
            this._btnUndo.Location = new System.Drawing.Point(431, 24);
            this._btnUndo.Name = "_btnUndo";
            this._btnUndo.Size = new System.Drawing.Size(18, 18);
            this._btnUndo.TabIndex = 51;
            this._btnUndo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnUndo.UseVisualStyleBackColor = true;
            this._btnUndo.Click += new System.EventHandler(this.BtnUndoClick);
            // 
            // _btnSave
            // 
            this._btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSave.Enabled = false;
            this._btnSave.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnSave.FlatAppearance.BorderSize = 0;
            this._btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSave.Image = global::com.mivenia.telvoBex.Properties.Resources.Save;
            this._btnSave.Location = new System.Drawing.Point(405, 24);
            this._btnSave.Name = "_btnSave";
            this._btnSave.Size = new System.Drawing.Size(18, 18);
            this._btnSave.TabIndex = 50;
            this._btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnSave.UseVisualStyleBackColor = true;
            this._btnSave.Click += new System.EventHandler(this.BtnSaveClick);
            // 
            // _treeKI
            // 
            this._treeKI.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._treeKI.BackColor = System.Drawing.SystemColors.Control;
            this._treeKI.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._treeKI.CheckBoxes = true;
            this._treeKI.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this._treeKI.Enabled = false;
            this._treeKI.Location = new System.Drawing.Point(18, 24);
            this._treeKI.Name = "_treeKI";
            treeNode19.Name = "Knoten11";
            treeNode19.Text = ":KI-Stadt";
            treeNode20.Name = "Knoten0";
            treeNode20.Text = ":KI-Architektur";
            treeNode21.Name = "Knoten13";
            treeNode21.Text = ":KI-Rede";
            treeNode22.Name = "Knoten1";
            treeNode22.Text = ":KI-Ereignis";
            treeNode23.Name = "Knoten14";
            treeNode23.Text = ":Luftaufnahme";
            treeNode24.Name = "Knoten2";
            treeNode24.Text = ":Fotografie";
            treeNode25.Name = "Knoten15";
            treeNode25.Text = ":Weinglas";
            treeNode26.Name = "Knoten3";
            treeNode26.Text = ":KI-Gegenstand";
            treeNode27.Name = "Knoten17";
            treeNode27.Text = ":im Vordergrund";
            treeNode28.Name = "Knoten4";
            treeNode28.Text = ":KI-Mensch";
            treeNode29.Name = "Knoten18";
            treeNode29.Text = ":Stofftextur";
            treeNode30.Name = "Knoten5";
            treeNode30.Text = ":KI-Muster";
            treeNode31.Name = "Knoten19";
            treeNode31.Text = ":Schokolade";
            treeNode32.Name = "Knoten6";
            treeNode32.Text = ":KI-Nahrung";
            treeNode33.Name = "Knoten20";
            treeNode33.Text = ":KI-Tier";
            treeNode34.Name = "Knoten7";
            treeNode34.Text = ":KI-Natur";
            treeNode35.Name = "Knoten21";
            treeNode35.Text = ":Yoga";
            treeNode36.Name = "Knoten8";
            treeNode36.Text = ":KI-Sport";
            treeNode37.Name = "Knoten22";
            treeNode37.Text = ":innen";
            treeNode38.Name = "Knoten9";
            treeNode38.Text = ":KI-diverses";
            this._treeKI.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode20,
            treeNode22,
            treeNode24,
            treeNode26,
            treeNode28,
            treeNode30,
            treeNode32,
            treeNode34,
            treeNode36,
            treeNode38});
            this._treeKI.Size = new System.Drawing.Size(457, 167);
            this._treeKI.TabIndex = 42;
            // 
            // _groupLinkLizenz
            // 
            this._groupLinkLizenz.Controls.Add(this._lblCurrentLicense);
            this._groupLinkLizenz.Controls.Add(this._lblLizenzAnzeigen);
            this._groupLinkLizenz.Location = new System.Drawing.Point(12, 179);
            this._groupLinkLizenz.Name = "_groupLinkLizenz";
            this._groupLinkLizenz.Size = new System.Drawing.Size(493, 78);
            this._groupLinkLizenz.TabIndex = 28;
            this._groupLinkLizenz.TabStop = false;
            this._groupLinkLizenz.Text = "Lizenz";
            // 
            // _lblCurrentLicense
            // 
            this._lblCurrentLicense.AutoSize = true;
            this._lblCurrentLicense.Location = new System.Drawing.Point(231, 36);
            this._lblCurrentLicense.Name = "_lblCurrentLicense";
            this._lblCurrentLicense.Size = new System.Drawing.Size(16, 13);
            this._lblCurrentLicense.TabIndex = 40;
            this._lblCurrentLicense.Text = "...";
            // 
            // _lblLizenzAnzeigen
            // 
            this._lblLizenzAnzeigen.AutoSize = true;
            this._lblLizenzAnzeigen.Location = new System.Drawing.Point(20, 36);
            this._lblLizenzAnzeigen.Name = "_lblLizenzAnzeigen";
            this._lblLizenzAnzeigen.Size = new System.Drawing.Size(181, 13);
            this._lblLizenzAnzeigen.TabIndex = 37;
            this._lblLizenzAnzeigen.TabStop = true;
            this._lblLizenzAnzeigen.Text = "mivenia Autotagging Lizenz bearbeiten";
            this._lblLizenzAnzeigen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblLizenzAnzeigenLinkClicked);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.groupBox2);
            this.groupBox3.Controls.Add(this._chkThumbnailsZurAnalyseVerwenden);
            this.groupBox3.Controls.Add(this._chkBeiVideosSzenenbilderanalysieren);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this._txtMinimaleKonfidenz);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this._chkTaggingEngineVerwenden);
            this.groupBox3.Location = new System.Drawing.Point(12, 19);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(493, 152);
            this.groupBox3.TabIndex = 27;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Autotagging Optionen";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(180, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(234, 13);
            this.label3.TabIndex = 44;
            this.label3.Text = "(wird im Registrieren Dialog in Classic eingestellt)";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this._chkKategorienErzeugen);
            this.groupBox2.Controls.Add(this._chkSchlagworteErzeugen);
            this.groupBox2.Location = new System.Drawing.Point(18, 61);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(184, 77);
            this.groupBox2.TabIndex = 43;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Bei der Aktivierung...";
            // 
            // _chkKategorienErzeugen
            // 
            this._chkKategorienErzeugen.AutoSize = true;
            this._chkKategorienErzeugen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkKategorienErzeugen.Location = new System.Drawing.Point(19, 50);
            this._chkKategorienErzeugen.Name = "_chkKategorienErzeugen";
            this._chkKategorienErzeugen.Size = new System.Drawing.Size(121, 17);
            this._chkKategorienErzeugen.TabIndex = 44;
            this._chkKategorienErzeugen.Text = "Kategorien erzeugen";
            this._chkKategorienErzeugen.UseVisualStyleBackColor = true;
            // 
            // _chkSchlagworteErzeugen
            // 
            this._chkSchlagworteErzeugen.AutoSize = true;
            this._chkSchlagworteErzeugen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkSchlagworteErzeugen.Location = new System.Drawing.Point(19, 27);
            this._chkSchlagworteErzeugen.Name = "_chkSchlagworteErzeugen";
            this._chkSchlagworteErzeugen.Size = new System.Drawing.Size(129, 17);
            this._chkSchlagworteErzeugen.TabIndex = 43;
            this._chkSchlagworteErzeugen.Text = "Schlagworte erzeugen";
            this._chkSchlagworteErzeugen.UseVisualStyleBackColor = true;
            // 
            // _chkThumbnailsZurAnalyseVerwenden
            // 
            this._chkThumbnailsZurAnalyseVerwenden.AutoSize = true;
            this._chkThumbnailsZurAnalyseVerwenden.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkThumbnailsZurAnalyseVerwenden.Location = new System.Drawing.Point(236, 111);
            this._chkThumbnailsZurAnalyseVerwenden.Name = "_chkThumbnailsZurAnalyseVerwenden";
            this._chkThumbnailsZurAnalyseVerwenden.Size = new System.Drawing.Size(190, 17);
            this._chkThumbnailsZurAnalyseVerwenden.TabIndex = 42;
            this._chkThumbnailsZurAnalyseVerwenden.Text = "Thumbnails zur Analyse verwenden";
            this._chkThumbnailsZurAnalyseVerwenden.UseVisualStyleBackColor = true;
            // 
            // _chkBeiVideosSzenenbilderanalysieren
            // 
            this._chkBeiVideosSzenenbilderanalysieren.AutoSize = true;
            this._chkBeiVideosSzenenbilderanalysieren.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkBeiVideosSzenenbilderanalysieren.Location = new System.Drawing.Point(236, 88);
            this._chkBeiVideosSzenenbilderanalysieren.Name = "_chkBeiVideosSzenenbilderanalysieren";
            this._chkBeiVideosSzenenbilderanalysieren.Size = new System.Drawing.Size(193, 17);
            this._chkBeiVideosSzenenbilderanalysieren.TabIndex = 41;
            this._chkBeiVideosSzenenbilderanalysieren.Text = "Bei Videos Szenenbilder analysieren";
            this._chkBeiVideosSzenenbilderanalysieren.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(402, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 13);
            this.label2.TabIndex = 40;
            this.label2.Text = "[%]";
            // 
            // _txtMinimaleKonfidenz
            // 
            this._txtMinimaleKonfidenz.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtMinimaleKonfidenz.ElementName = null;
            this._txtMinimaleKonfidenz.Label = this.label1;
            this._txtMinimaleKonfidenz.Location = new System.Drawing.Point(340, 67);
            this._txtMinimaleKonfidenz.Name = "_txtMinimaleKonfidenz";
            this._txtMinimaleKonfidenz.Separator = ((char)(32));
            this._txtMinimaleKonfidenz.ShortcutsEnabled = false;
            this._txtMinimaleKonfidenz.Size = new System.Drawing.Size(56, 13);
            this._txtMinimaleKonfidenz.TabIndex = 39;
            this._txtMinimaleKonfidenz.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(233, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 38;
            this.label1.Text = "Minimale Konfidenz";
            // 
            // _chkTaggingEngineVerwenden
            // 
            this._chkTaggingEngineVerwenden.AutoSize = true;
            this._chkTaggingEngineVerwenden.Enabled = false;
            this._chkTaggingEngineVerwenden.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkTaggingEngineVerwenden.Location = new System.Drawing.Point(20, 27);
            this._chkTaggingEngineVerwenden.Name = "_chkTaggingEngineVerwenden";
            this._chkTaggingEngineVerwenden.Size = new System.Drawing.Size(154, 17);
            this._chkTaggingEngineVerwenden.TabIndex = 36;
            this._chkTaggingEngineVerwenden.Text = "Tagging Engine verwenden";
            this._chkTaggingEngineVerwenden.UseVisualStyleBackColor = true;
            // 
            // DlgOptionClassicAutotagging
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(543, 494);
            this.Controls.Add(this._groupAll);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgOptionClassicAutotagging";
            this.Text = "dlgOption1";
            this._groupAll.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this._groupLinkLizenz.ResumeLayout(false);
            this._groupLinkLizenz.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

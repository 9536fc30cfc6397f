#pragma warning disable 1591

namespace com.mivenia.telvoBex.settingpanel.options
{
    partial class DlgOptionClassicPfade
    {
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this._groupAll = new com.mivenia.framework.common.ui.XGroupBox();       
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._lblToolEmptyCache = new System.Windows.Forms.LinkLabel();
            this._lblToolEmptyTrash = new System.Windows.Forms.LinkLabel();
            this._lblToolAnzeigen = new System.Windows.Forms.LinkLabel();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this._chkArbeitsverzeichnisBeimBeendenLeeren = new System.Windows.Forms.CheckBox();
            this._chkPapierkorbDeaktivieren = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this._btnSelectBackupverzeichnisAssets = new com.mivenia.framework.common.ui.FramelessImageButton();
            this.label11 = new System.Windows.Forms.Label();
            this._txtBackupVerzeichnisAssets = new com.mivenia.framework.common.ui.XTextBox();
            this._txtZusatzdatei_Erweiterung_9 = new com.mivenia.framework.common.ui.XTextBox();
            this._btnActivateNext = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnActivatePrev = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnSelectZusatzdatei_SidePfad_9 = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnSelectZusatzdatei_SidePfad_8 = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnSelectZusatzdatei_SidePfad_7 = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._txtZusatzdatei_SidePfad_9 = new com.mivenia.framework.common.ui.XTextBox();
            this._txtZusatzdatei_Beschreibung_9 = new com.mivenia.framework.common.ui.XTextBox();
            this._txtZusatzdatei_Side_Erweiterung_9 = new com.mivenia.framework.common.ui.XTextBox();
            this._txtZusatzdatei_SidePfad_8 = new com.mivenia.framework.common.ui.XTextBox();
            this._txtZusatzdatei_Beschreibung_8 = new com.mivenia.framework.common.ui.XTextBox();
            this._txtZusatzdatei_Side_Erweiterung_8 = new com.mivenia.framework.common.ui.XTextBox();
            this._txtZusatzdatei_Erweiterung_8 = new com.mivenia.framework.common.ui.XTextBox();
            this._txtZusatzdatei_SidePfad_7 = new com.mivenia.framework.common.ui.XTextBox();
            this._txtZusatzdatei_Beschreibung_7 = new com.mivenia.framework.common.ui.XTextBox();
            this._txtZusatzdatei_Side_Erweiterung_7 = new com.mivenia.framework.common.ui.XTextBox();
            this._txtZusatzdatei_Erweiterung_7 = new com.mivenia.framework.common.ui.XTextBox();
            this._btnSelectZusatzdatei_SidePfad_6 = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnSelectZusatzdatei_SidePfad_5 = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnSelectZusatzdatei_SidePfad_4 = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._txtZusatzdatei_SidePfad_6 = new com.mivenia.framework.common.ui.XTextBox();
            this._txtZusatzdatei_Beschreibung_6 = new com.mivenia.framework.common.ui.XTextBox();
            this._txtZusatzdatei_Side_Erweiterung_6 = new com.mivenia.framework.common.ui.XTextBox();
            this._txtZusatzdatei_Erweiterung_6 = new com.mivenia.framework.common.ui.XTextBox();
            this._txtZusatzdatei_SidePfad_5 = new com.mivenia.framework.common.ui.XTextBox();
            this._txtZusatzdatei_Beschreibung_5 = new com.mivenia.framework.common.ui.XTextBox();
            this._txtZusatzdatei_Side_Erweiterung_5 = new com.mivenia.framework.common.ui.XTextBox();
            this._txtZusatzdatei_Erweiterung_5 = new com.mivenia.framework.common.ui.XTextBox();
            this._txtZusatzdatei_SidePfad_4 = new com.mivenia.framework.common.ui.XTextBox();
            this._txtZusatzdatei_Beschreibung_4 = new com.mivenia.framework.common.ui.XTextBox();
            this._txtZusatzdatei_Side_Erweiterung_4 = new com.mivenia.framework.common.ui.XTextBox();
            this._txtZusatzdatei_Erweiterung_4 = new com.mivenia.framework.common.ui.XTextBox();
            this._btnSelectAutoUpdateVerzeichnis = new com.mivenia.framework.common.ui.FramelessImageButton();
            this.label10 = new System.Windows.Forms.Label();
            this._txtAutoUpdateVerzeichnis = new com.mivenia.framework.common.ui.XTextBox();
            this._btnClearZusatzdateien = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnClearBildeditoren = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnSelectZusatzdatei_SidePfad_3 = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnSelectZusatzdatei_SidePfad_2 = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnSelectZusatzdatei_SidePfad_1 = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnSelectBildeditor_Pfad_3 = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnSelectBildeditor_Pfad_2 = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnSelectBildeditor_Pfad_1 = new com.mivenia.framework.common.ui.FramelessImageButton();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this._btnSelectEigeneAbfragenVerzeichnis = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnSelectBackupverzeichnis = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnSelectArbeitsverzeichnis = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnSelectPapierkorb = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._btnSelectDatenbankverzeichnis = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._txtZusatzdatei_SidePfad_3 = new com.mivenia.framework.common.ui.XTextBox();
            this._txtZusatzdatei_Beschreibung_3 = new com.mivenia.framework.common.ui.XTextBox();
            this._txtZusatzdatei_Side_Erweiterung_3 = new com.mivenia.framework.common.ui.XTextBox();
            this._txtZusatzdatei_Erweiterung_3 = new com.mivenia.framework.common.ui.XTextBox();
            this._txtZusatzdatei_SidePfad_2 = new com.mivenia.framework.common.ui.XTextBox();
            this._txtZusatzdatei_Beschreibung_2 = new com.mivenia.framework.common.ui.XTextBox();
            this._txtZusatzdatei_Side_Erweiterung_2 = new com.mivenia.framework.common.ui.XTextBox();
            this._txtZusatzdatei_Erweiterung_2 = new com.mivenia.framework.common.ui.XTextBox();
            this._txtZusatzdatei_SidePfad_1 = new com.mivenia.framework.common.ui.XTextBox();
            this._txtZusatzdatei_Beschreibung_1 = new com.mivenia.framework.common.ui.XTextBox();
            this._txtZusatzdatei_Side_Erweiterung_1 = new com.mivenia.framework.common.ui.XTextBox();
            this._txtZusatzdatei_Erweiterung_1 = new com.mivenia.framework.common.ui.XTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this._txtBildeditor_Pfad_3 = new com.mivenia.framework.common.ui.XTextBox();
            this._txtBildeditor_Erweiterung_3 = new com.mivenia.framework.common.ui.XTextBox();
            this._txtBildeditor_3 = new com.mivenia.framework.common.ui.XTextBox();
            this._txtBildeditor_Pfad_2 = new com.mivenia.framework.common.ui.XTextBox();
            this._txtBildeditor_Erweiterung_2 = new com.mivenia.framework.common.ui.XTextBox();
            this._txtBildeditor_2 = new com.mivenia.framework.common.ui.XTextBox();
            this._txtBildeditor_Pfad_1 = new com.mivenia.framework.common.ui.XTextBox();
            this._txtBildeditor_Erweiterung_1 = new com.mivenia.framework.common.ui.XTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this._txtBildeditor_1 = new com.mivenia.framework.common.ui.XTextBox();
            this._txtEigeneAbfragenVerzeichnis = new com.mivenia.framework.common.ui.XTextBox();
            this._txtBackupVerzeichnis = new com.mivenia.framework.common.ui.XTextBox();
            this._txtArbeitsverzeichnis = new com.mivenia.framework.common.ui.XTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this._txtPapierkorb = new com.mivenia.framework.common.ui.XTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this._txtDatenbankverzeichnis = new com.mivenia.framework.common.ui.XTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this._groupAll.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // _groupAll
            // 
            this._groupAll.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._groupAll.Controls.Add(this.groupBox2);
            this._groupAll.Controls.Add(this.groupBox7);
            this._groupAll.Controls.Add(this.groupBox3);
            this._groupAll.Location = new System.Drawing.Point(0, 0);
            this._groupAll.MinimumSize = new System.Drawing.Size(573, 631);
            this._groupAll.Name = "_groupAll";
            this._groupAll.ParentForm = this;
            this._groupAll.Size = new System.Drawing.Size(573, 657);
            this._groupAll.TabIndex = 31;
            this._groupAll.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this._lblToolEmptyCache);
            this.groupBox2.Controls.Add(this._lblToolEmptyTrash);
            this.groupBox2.Controls.Add(this._lblToolAnzeigen);
            this.groupBox2.Location = new System.Drawing.Point(12, 567);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(534, 78);
            this.groupBox2.TabIndex = 44;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Werkzeuge";
            // 
            // _lblToolEmptyCache
            // 
            this._lblToolEmptyCache.AutoSize = true;
            this._lblToolEmptyCache.Location = new System.Drawing.Point(228, 46);
            this._lblToolEmptyCache.Name = "_lblToolEmptyCache";
            this._lblToolEmptyCache.Size = new System.Drawing.Size(124, 13);
            this._lblToolEmptyCache.TabIndex = 39;
            this._lblToolEmptyCache.TabStop = true;
            this._lblToolEmptyCache.Text = "Arbeitsverzeichnis leeren";
            this._lblToolEmptyCache.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblToolEmptyCacheLinkClicked);
            // 
            // _lblToolEmptyTrash
            // 
            this._lblToolEmptyTrash.AutoSize = true;
            this._lblToolEmptyTrash.Location = new System.Drawing.Point(228, 30);
            this._lblToolEmptyTrash.Name = "_lblToolEmptyTrash";
            this._lblToolEmptyTrash.Size = new System.Drawing.Size(90, 13);
            this._lblToolEmptyTrash.TabIndex = 38;
            this._lblToolEmptyTrash.TabStop = true;
            this._lblToolEmptyTrash.Text = "Papierkorb leeren";
            this._lblToolEmptyTrash.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblToolEmptyTrashLinkClicked);
            // 
            // _lblToolAnzeigen
            // 
            this._lblToolAnzeigen.AutoSize = true;
            this._lblToolAnzeigen.Location = new System.Drawing.Point(15, 30);
            this._lblToolAnzeigen.Name = "_lblToolAnzeigen";
            this._lblToolAnzeigen.Size = new System.Drawing.Size(179, 13);
            this._lblToolAnzeigen.TabIndex = 37;
            this._lblToolAnzeigen.TabStop = true;
            this._lblToolAnzeigen.Text = "mivenia Ablageverwaltung verwenden";
            this._lblToolAnzeigen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblToolAnzeigenLinkClicked);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this._chkArbeitsverzeichnisBeimBeendenLeeren);
            this.groupBox7.Controls.Add(this._chkPapierkorbDeaktivieren);
            this.groupBox7.Location = new System.Drawing.Point(12, 511);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(534, 50);
            this.groupBox7.TabIndex = 32;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Optionen";
            // 
            // _chkArbeitsverzeichnisBeimBeendenLeeren
            // 
            this._chkArbeitsverzeichnisBeimBeendenLeeren.AutoSize = true;
            this._chkArbeitsverzeichnisBeimBeendenLeeren.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkArbeitsverzeichnisBeimBeendenLeeren.Location = new System.Drawing.Point(8, 21);
            this._chkArbeitsverzeichnisBeimBeendenLeeren.Name = "_chkArbeitsverzeichnisBeimBeendenLeeren";
            this._chkArbeitsverzeichnisBeimBeendenLeeren.Size = new System.Drawing.Size(211, 17);
            this._chkArbeitsverzeichnisBeimBeendenLeeren.TabIndex = 11;
            this._chkArbeitsverzeichnisBeimBeendenLeeren.Text = "Arbeitsverzeichnis beim Beenden leeren";
            this._chkArbeitsverzeichnisBeimBeendenLeeren.UseVisualStyleBackColor = true;
            // 
            // _chkPapierkorbDeaktivieren
            // 
            this._chkPapierkorbDeaktivieren.AutoSize = true;
            this._chkPapierkorbDeaktivieren.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkPapierkorbDeaktivieren.Location = new System.Drawing.Point(231, 21);
            this._chkPapierkorbDeaktivieren.Name = "_chkPapierkorbDeaktivieren";
            this._chkPapierkorbDeaktivieren.Size = new System.Drawing.Size(135, 17);
            this._chkPapierkorbDeaktivieren.TabIndex = 15;
            this._chkPapierkorbDeaktivieren.Text = "Papierkorb deaktivieren";
            this._chkPapierkorbDeaktivieren.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this._btnSelectBackupverzeichnisAssets);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this._txtBackupVerzeichnisAssets);
            this.groupBox3.Controls.Add(this._txtZusatzdatei_Erweiterung_9);
            this.groupBox3.Controls.Add(this._btnActivateNext);
            this.groupBox3.Controls.Add(this._btnActivatePrev);
            this.groupBox3.Controls.Add(this._btnSelectZusatzdatei_SidePfad_9);
            this.groupBox3.Controls.Add(this._btnSelectZusatzdatei_SidePfad_8);
            this.groupBox3.Controls.Add(this._btnSelectZusatzdatei_SidePfad_7);
            this.groupBox3.Controls.Add(this._txtZusatzdatei_SidePfad_9);
            this.groupBox3.Controls.Add(this._txtZusatzdatei_Beschreibung_9);
            this.groupBox3.Controls.Add(this._txtZusatzdatei_Side_Erweiterung_9);
            this.groupBox3.Controls.Add(this._txtZusatzdatei_SidePfad_8);
            this.groupBox3.Controls.Add(this._txtZusatzdatei_Beschreibung_8);
            this.groupBox3.Controls.Add(this._txtZusatzdatei_Side_Erweiterung_8);
            this.groupBox3.Controls.Add(this._txtZusatzdatei_Erweiterung_8);
            this.groupBox3.Controls.Add(this._txtZusatzdatei_SidePfad_7);
            this.groupBox3.Controls.Add(this._txtZusatzdatei_Beschreibung_7);
            this.groupBox3.Controls.Add(this._txtZusatzdatei_Side_Erweiterung_7);
            this.groupBox3.Controls.Add(this._txtZusatzdatei_Erweiterung_7);
            this.groupBox3.Controls.Add(this._btnSelectZusatzdatei_SidePfad_6);
            this.groupBox3.Controls.Add(this._btnSelectZusatzdatei_SidePfad_5);
            this.groupBox3.Controls.Add(this._btnSelectZusatzdatei_SidePfad_4);
            this.groupBox3.Controls.Add(this._txtZusatzdatei_SidePfad_6);
            this.groupBox3.Controls.Add(this._txtZusatzdatei_Beschreibung_6);
            this.groupBox3.Controls.Add(this._txtZusatzdatei_Side_Erweiterung_6);
            this.groupBox3.Controls.Add(this._txtZusatzdatei_Erweiterung_6);
            this.groupBox3.Controls.Add(this._txtZusatzdatei_SidePfad_5);
            this.groupBox3.Controls.Add(this._txtZusatzdatei_Beschreibung_5);
            this.groupBox3.Controls.Add(this._txtZusatzdatei_Side_Erweiterung_5);
            this.groupBox3.Controls.Add(this._txtZusatzdatei_Erweiterung_5);
            this.groupBox3.Controls.Add(this._txtZusatzdatei_SidePfad_4);
            this.groupBox3.Controls.Add(this._txtZusatzdatei_Beschreibung_4);
            this.groupBox3.Controls.Add(this._txtZusatzdatei_Side_Erweiterung_4);
            this.groupBox3.Controls.Add(this._txtZusatzdatei_Erweiterung_4);
            this.groupBox3.Controls.Add(this._btnSelectAutoUpdateVerzeichnis);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this._txtAutoUpdateVerzeichnis);
            this.groupBox3.Controls.Add(this._btnClearZusatzdateien);
            this.groupBox3.Controls.Add(this._btnClearBildeditoren);
            this.groupBox3.Controls.Add(this._btnSelectZusatzdatei_SidePfad_3);
            this.groupBox3.Controls.Add(this._btnSelectZusatzdatei_SidePfad_2);
            this.groupBox3.Controls.Add(this._btnSelectZusatzdatei_SidePfad_1);
            this.groupBox3.Controls.Add(this._btnSelectBildeditor_Pfad_3);
            this.groupBox3.Controls.Add(this._btnSelectBildeditor_Pfad_2);
            this.groupBox3.Controls.Add(this._btnSelectBildeditor_Pfad_1);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this._btnSelectEigeneAbfragenVerzeichnis);
            this.groupBox3.Controls.Add(this._btnSelectBackupverzeichnis);
            this.groupBox3.Controls.Add(this._btnSelectArbeitsverzeichnis);
            this.groupBox3.Controls.Add(this._btnSelectPapierkorb);
            this.groupBox3.Controls.Add(this._btnSelectDatenbankverzeichnis);
            this.groupBox3.Controls.Add(this._txtZusatzdatei_SidePfad_3);
            this.groupBox3.Controls.Add(this._txtZusatzdatei_Beschreibung_3);
            this.groupBox3.Controls.Add(this._txtZusatzdatei_Side_Erweiterung_3);
            this.groupBox3.Controls.Add(this._txtZusatzdatei_Erweiterung_3);
            this.groupBox3.Controls.Add(this._txtZusatzdatei_SidePfad_2);
            this.groupBox3.Controls.Add(this._txtZusatzdatei_Beschreibung_2);
            this.groupBox3.Controls.Add(this._txtZusatzdatei_Side_Erweiterung_2);
            this.groupBox3.Controls.Add(this._txtZusatzdatei_Erweiterung_2);
            this.groupBox3.Controls.Add(this._txtZusatzdatei_SidePfad_1);
            this.groupBox3.Controls.Add(this._txtZusatzdatei_Beschreibung_1);
            this.groupBox3.Controls.Add(this._txtZusatzdatei_Side_Erweiterung_1);
            this.groupBox3.Controls.Add(this._txtZusatzdatei_Erweiterung_1);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this._txtBildeditor_Pfad_3);
            this.groupBox3.Controls.Add(this._txtBildeditor_Erweiterung_3);
            this.groupBox3.Controls.Add(this._txtBildeditor_3);
            this.groupBox3.Controls.Add(this._txtBildeditor_Pfad_2);
            this.groupBox3.Controls.Add(this._txtBildeditor_Erweiterung_2);
            this.groupBox3.Controls.Add(this._txtBildeditor_2);
            this.groupBox3.Controls.Add(this._txtBildeditor_Pfad_1);
            this.groupBox3.Controls.Add(this._txtBildeditor_Erweiterung_1);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this._txtBildeditor_1);
            this.groupBox3.Controls.Add(this._txtEigeneAbfragenVerzeichnis);
            this.groupBox3.Controls.Add(this._txtBackupVerzeichnis);
            this.groupBox3.Controls.Add(this._txtArbeitsverzeichnis);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this._txtPapierkorb);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this._txtDatenbankverzeichnis);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new System.Drawing.Point(12, 19);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(549, 486);
            this.groupBox3.TabIndex = 31;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Verzeichnisse";
            // 
            // _btnSelectBackupverzeichnisAssets
            // 
            this._btnSelectBackupverzeichnisAssets.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSelectBackupverzeichnisAssets.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSelectBackupverzeichnisAssets.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))));
            this._btnSelectBackupverzeichnisAssets.FlatAppearance.BorderSize = 0;
            this._btnSelectBackupverzeichnisAssets.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectBackupverzeichnisAssets.Image = global::com.mivenia.telvoBex.Properties.Resources.folder_Select;
            this._btnSelectBackupverzeichnisAssets.Location = new System.Drawing.Point(513, 100);
            this._btnSelectBackupverzeichnisAssets.Name = "_btnSelectBackupverzeichnisAssets";
            this._btnSelectBackupverzeichnisAssets.Size = new System.Drawing.Size(18, 18);
            this._btnSelectBackupverzeichnisAssets.TabIndex = 86;
            this._btnSelectBackupverzeichnisAssets.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnSelectBackupverzeichnisAssets.UseVisualStyleBackColor = true;
            this._btnSelectBackupverzeichnisAssets.Click += new System.EventHandler(this.BtnSelectBackupverzeichnisAssetsClick);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(15, 103);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(137, 13);
            this.label11.TabIndex = 85;
            this.label11.Text = "Backupverzeichnis (Assets)";
            // 
            // _txtBackupVerzeichnisAssets
            // 
            this._txtBackupVerzeichnisAssets.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtBackupVerzeichnisAssets.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtBackupVerzeichnisAssets.ElementName = null;
            this._txtBackupVerzeichnisAssets.Label = this.label11;
            this._txtBackupVerzeichnisAssets.Location = new System.Drawing.Point(162, 103);
            this._txtBackupVerzeichnisAssets.Name = "_txtBackupVerzeichnisAssets";
            this._txtBackupVerzeichnisAssets.Separator = ' ';
            this._txtBackupVerzeichnisAssets.ShortcutsEnabled = false;
            this._txtBackupVerzeichnisAssets.Size = new System.Drawing.Size(345, 13);
            this._txtBackupVerzeichnisAssets.TabIndex = 8;
            // 
            // _txtZusatzdatei_Erweiterung_9
            // 
            this._txtZusatzdatei_Erweiterung_9.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtZusatzdatei_Erweiterung_9.ElementName = null;
            this._txtZusatzdatei_Erweiterung_9.Label = null;
            this._txtZusatzdatei_Erweiterung_9.Location = new System.Drawing.Point(15, 450);
            this._txtZusatzdatei_Erweiterung_9.Name = "_txtZusatzdatei_Erweiterung_9";
            this._txtZusatzdatei_Erweiterung_9.Separator = ' ';
            this._txtZusatzdatei_Erweiterung_9.ShortcutsEnabled = false;
            this._txtZusatzdatei_Erweiterung_9.Size = new System.Drawing.Size(46, 13);
            this._txtZusatzdatei_Erweiterung_9.TabIndex = 83;
            this._txtZusatzdatei_Erweiterung_9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // _btnActivateNext
            // 
            this._btnActivateNext.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnActivateNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnActivateNext.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))));
            this._btnActivateNext.FlatAppearance.BorderSize = 0;
            this._btnActivateNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnActivateNext.Image = global::com.mivenia.telvoBex.Properties.Resources.next;
            this._btnActivateNext.Location = new System.Drawing.Point(473, 256);
            this._btnActivateNext.Name = "_btnActivateNext";
            this._btnActivateNext.Size = new System.Drawing.Size(18, 18);
            this._btnActivateNext.TabIndex = 82;
            this._btnActivateNext.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnActivateNext.UseVisualStyleBackColor = true;
            this._btnActivateNext.Click += new System.EventHandler(this.BtnActivateNextClick);
            // 
            // _btnActivatePrev
            // 
            this._btnActivatePrev.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnActivatePrev.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnActivatePrev.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))));
            this._btnActivatePrev.FlatAppearance.BorderSize = 0;
            this._btnActivatePrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnActivatePrev.Image = global::com.mivenia.telvoBex.Properties.Resources.prev;
            this._btnActivatePrev.Location = new System.Drawing.Point(449, 256);
            this._btnActivatePrev.Name = "_btnActivatePrev";
            this._btnActivatePrev.Size = new System.Drawing.Size(18, 18);
            this._btnActivatePrev.TabIndex = 81;
            this._btnActivatePrev.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnActivatePrev.UseVisualStyleBackColor = true;
            this._btnActivatePrev.Click += new System.EventHandler(this.BtnActivatePrevClick);
            // 
            // _btnSelectZusatzdatei_SidePfad_9
            // 
            this._btnSelectZusatzdatei_SidePfad_9.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSelectZusatzdatei_SidePfad_9.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSelectZusatzdatei_SidePfad_9.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))));
            this._btnSelectZusatzdatei_SidePfad_9.FlatAppearance.BorderSize = 0;
            this._btnSelectZusatzdatei_SidePfad_9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectZusatzdatei_SidePfad_9.Image = global::com.mivenia.telvoBex.Properties.Resources.folder_Select;
            this._btnSelectZusatzdatei_SidePfad_9.Location = new System.Drawing.Point(513, 447);
            this._btnSelectZusatzdatei_SidePfad_9.Name = "_btnSelectZusatzdatei_SidePfad_9";
            this._btnSelectZusatzdatei_SidePfad_9.Size = new System.Drawing.Size(18, 18);
            this._btnSelectZusatzdatei_SidePfad_9.TabIndex = 80;
            this._btnSelectZusatzdatei_SidePfad_9.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnSelectZusatzdatei_SidePfad_9.UseVisualStyleBackColor = true;
            this._btnSelectZusatzdatei_SidePfad_9.Click += new System.EventHandler(this.BtnSelectZusatzdateiSidePfad9Click);
            // 
            // _btnSelectZusatzdatei_SidePfad_8
            // 
            this._btnSelectZusatzdatei_SidePfad_8.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSelectZusatzdatei_SidePfad_8.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSelectZusatzdatei_SidePfad_8.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))));
            this._btnSelectZusatzdatei_SidePfad_8.FlatAppearance.BorderSize = 0;
            this._btnSelectZusatzdatei_SidePfad_8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectZusatzdatei_SidePfad_8.Image = global::com.mivenia.telvoBex.Properties.Resources.folder_Select;
            this._btnSelectZusatzdatei_SidePfad_8.Location = new System.Drawing.Point(513, 426);
            this._btnSelectZusatzdatei_SidePfad_8.Name = "_btnSelectZusatzdatei_SidePfad_8";
            this._btnSelectZusatzdatei_SidePfad_8.Size = new System.Drawing.Size(18, 18);
            this._btnSelectZusatzdatei_SidePfad_8.TabIndex = 79;
            this._btnSelectZusatzdatei_SidePfad_8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnSelectZusatzdatei_SidePfad_8.UseVisualStyleBackColor = true;
            this._btnSelectZusatzdatei_SidePfad_8.Click += new System.EventHandler(this.BtnSelectZusatzdateiSidePfad8Click);
            // 
            // _btnSelectZusatzdatei_SidePfad_7
            // 
            this._btnSelectZusatzdatei_SidePfad_7.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSelectZusatzdatei_SidePfad_7.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSelectZusatzdatei_SidePfad_7.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))));
            this._btnSelectZusatzdatei_SidePfad_7.FlatAppearance.BorderSize = 0;
            this._btnSelectZusatzdatei_SidePfad_7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectZusatzdatei_SidePfad_7.Image = global::com.mivenia.telvoBex.Properties.Resources.folder_Select;
            this._btnSelectZusatzdatei_SidePfad_7.Location = new System.Drawing.Point(513, 405);
            this._btnSelectZusatzdatei_SidePfad_7.Name = "_btnSelectZusatzdatei_SidePfad_7";
            this._btnSelectZusatzdatei_SidePfad_7.Size = new System.Drawing.Size(18, 18);
            this._btnSelectZusatzdatei_SidePfad_7.TabIndex = 78;
            this._btnSelectZusatzdatei_SidePfad_7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnSelectZusatzdatei_SidePfad_7.UseVisualStyleBackColor = true;
            this._btnSelectZusatzdatei_SidePfad_7.Click += new System.EventHandler(this.BtnSelectZusatzdateiSidePfad7Click);
            // 
            // _txtZusatzdatei_SidePfad_9
            // 
            this._txtZusatzdatei_SidePfad_9.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtZusatzdatei_SidePfad_9.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtZusatzdatei_SidePfad_9.ElementName = null;
            this._txtZusatzdatei_SidePfad_9.Label = null;
            this._txtZusatzdatei_SidePfad_9.Location = new System.Drawing.Point(305, 450);
            this._txtZusatzdatei_SidePfad_9.Name = "_txtZusatzdatei_SidePfad_9";
            this._txtZusatzdatei_SidePfad_9.Separator = ' ';
            this._txtZusatzdatei_SidePfad_9.ShortcutsEnabled = false;
            this._txtZusatzdatei_SidePfad_9.Size = new System.Drawing.Size(202, 13);
            this._txtZusatzdatei_SidePfad_9.TabIndex = 77;
            // 
            // _txtZusatzdatei_Beschreibung_9
            // 
            this._txtZusatzdatei_Beschreibung_9.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtZusatzdatei_Beschreibung_9.ElementName = null;
            this._txtZusatzdatei_Beschreibung_9.Label = null;
            this._txtZusatzdatei_Beschreibung_9.Location = new System.Drawing.Point(113, 450);
            this._txtZusatzdatei_Beschreibung_9.Name = "_txtZusatzdatei_Beschreibung_9";
            this._txtZusatzdatei_Beschreibung_9.Separator = ' ';
            this._txtZusatzdatei_Beschreibung_9.ShortcutsEnabled = false;
            this._txtZusatzdatei_Beschreibung_9.Size = new System.Drawing.Size(186, 13);
            this._txtZusatzdatei_Beschreibung_9.TabIndex = 76;
            // 
            // _txtZusatzdatei_Side_Erweiterung_9
            // 
            this._txtZusatzdatei_Side_Erweiterung_9.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtZusatzdatei_Side_Erweiterung_9.ElementName = null;
            this._txtZusatzdatei_Side_Erweiterung_9.Label = null;
            this._txtZusatzdatei_Side_Erweiterung_9.Location = new System.Drawing.Point(67, 450);
            this._txtZusatzdatei_Side_Erweiterung_9.Name = "_txtZusatzdatei_Side_Erweiterung_9";
            this._txtZusatzdatei_Side_Erweiterung_9.Separator = ' ';
            this._txtZusatzdatei_Side_Erweiterung_9.ShortcutsEnabled = false;
            this._txtZusatzdatei_Side_Erweiterung_9.Size = new System.Drawing.Size(40, 13);
            this._txtZusatzdatei_Side_Erweiterung_9.TabIndex = 75;
            this._txtZusatzdatei_Side_Erweiterung_9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // _txtZusatzdatei_SidePfad_8
            // 
            this._txtZusatzdatei_SidePfad_8.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtZusatzdatei_SidePfad_8.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtZusatzdatei_SidePfad_8.ElementName = null;
            this._txtZusatzdatei_SidePfad_8.Label = null;
            this._txtZusatzdatei_SidePfad_8.Location = new System.Drawing.Point(305, 429);
            this._txtZusatzdatei_SidePfad_8.Name = "_txtZusatzdatei_SidePfad_8";
            this._txtZusatzdatei_SidePfad_8.Separator = ' ';
            this._txtZusatzdatei_SidePfad_8.ShortcutsEnabled = false;
            this._txtZusatzdatei_SidePfad_8.Size = new System.Drawing.Size(202, 13);
            this._txtZusatzdatei_SidePfad_8.TabIndex = 73;
            // 
            // _txtZusatzdatei_Beschreibung_8
            // 
            this._txtZusatzdatei_Beschreibung_8.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtZusatzdatei_Beschreibung_8.ElementName = null;
            this._txtZusatzdatei_Beschreibung_8.Label = null;
            this._txtZusatzdatei_Beschreibung_8.Location = new System.Drawing.Point(113, 429);
            this._txtZusatzdatei_Beschreibung_8.Name = "_txtZusatzdatei_Beschreibung_8";
            this._txtZusatzdatei_Beschreibung_8.Separator = ' ';
            this._txtZusatzdatei_Beschreibung_8.ShortcutsEnabled = false;
            this._txtZusatzdatei_Beschreibung_8.Size = new System.Drawing.Size(186, 13);
            this._txtZusatzdatei_Beschreibung_8.TabIndex = 72;
            // 
            // _txtZusatzdatei_Side_Erweiterung_8
            // 
            this._txtZusatzdatei_Side_Erweiterung_8.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtZusatzdatei_Side_Erweiterung_8.ElementName = null;
            this._txtZusatzdatei_Side_Erweiterung_8.Label = null;
            this._txtZusatzdatei_Side_Erweiterung_8.Location = new System.Drawing.Point(67, 429);
            this._txtZusatzdatei_Side_Erweiterung_8.Name = "_txtZusatzdatei_Side_Erweiterung_8";
            this._txtZusatzdatei_Side_Erweiterung_8.Separator = ' ';
            this._txtZusatzdatei_Side_Erweiterung_8.ShortcutsEnabled = false;
            this._txtZusatzdatei_Side_Erweiterung_8.Size = new System.Drawing.Size(40, 13);
            this._txtZusatzdatei_Side_Erweiterung_8.TabIndex = 71;
            this._txtZusatzdatei_Side_Erweiterung_8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // _txtZusatzdatei_Erweiterung_8
            // 
            this._txtZusatzdatei_Erweiterung_8.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtZusatzdatei_Erweiterung_8.ElementName = null;
            this._txtZusatzdatei_Erweiterung_8.Label = null;
            this._txtZusatzdatei_Erweiterung_8.Location = new System.Drawing.Point(15, 429);
            this._txtZusatzdatei_Erweiterung_8.Name = "_txtZusatzdatei_Erweiterung_8";
            this._txtZusatzdatei_Erweiterung_8.Separator = ' ';
            this._txtZusatzdatei_Erweiterung_8.ShortcutsEnabled = false;
            this._txtZusatzdatei_Erweiterung_8.Size = new System.Drawing.Size(46, 13);
            this._txtZusatzdatei_Erweiterung_8.TabIndex = 70;
            this._txtZusatzdatei_Erweiterung_8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // _txtZusatzdatei_SidePfad_7
            // 
            this._txtZusatzdatei_SidePfad_7.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtZusatzdatei_SidePfad_7.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtZusatzdatei_SidePfad_7.ElementName = null;
            this._txtZusatzdatei_SidePfad_7.Label = null;
            this._txtZusatzdatei_SidePfad_7.Location = new System.Drawing.Point(305, 408);
            this._txtZusatzdatei_SidePfad_7.Name = "_txtZusatzdatei_SidePfad_7";
            this._txtZusatzdatei_SidePfad_7.Separator = ' ';
            this._txtZusatzdatei_SidePfad_7.ShortcutsEnabled = false;
            this._txtZusatzdatei_SidePfad_7.Size = new System.Drawing.Size(202, 13);
            this._txtZusatzdatei_SidePfad_7.TabIndex = 69;
            // 
            // _txtZusatzdatei_Beschreibung_7
            // 
            this._txtZusatzdatei_Beschreibung_7.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtZusatzdatei_Beschreibung_7.ElementName = null;
            this._txtZusatzdatei_Beschreibung_7.Label = null;
            this._txtZusatzdatei_Beschreibung_7.Location = new System.Drawing.Point(113, 408);
            this._txtZusatzdatei_Beschreibung_7.Name = "_txtZusatzdatei_Beschreibung_7";
            this._txtZusatzdatei_Beschreibung_7.Separator = ' ';
            this._txtZusatzdatei_Beschreibung_7.ShortcutsEnabled = false;
            this._txtZusatzdatei_Beschreibung_7.Size = new System.Drawing.Size(186, 13);
            this._txtZusatzdatei_Beschreibung_7.TabIndex = 68;
            // 
            // _txtZusatzdatei_Side_Erweiterung_7
            // 
            this._txtZusatzdatei_Side_Erweiterung_7.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtZusatzdatei_Side_Erweiterung_7.ElementName = null;
            this._txtZusatzdatei_Side_Erweiterung_7.Label = null;
            this._txtZusatzdatei_Side_Erweiterung_7.Location = new System.Drawing.Point(67, 408);
            this._txtZusatzdatei_Side_Erweiterung_7.Name = "_txtZusatzdatei_Side_Erweiterung_7";
            this._txtZusatzdatei_Side_Erweiterung_7.Separator = ' ';
            this._txtZusatzdatei_Side_Erweiterung_7.ShortcutsEnabled = false;
            this._txtZusatzdatei_Side_Erweiterung_7.Size = new System.Drawing.Size(40, 13);
            this._txtZusatzdatei_Side_Erweiterung_7.TabIndex = 67;
            this._txtZusatzdatei_Side_Erweiterung_7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // _txtZusatzdatei_Erweiterung_7
            // 
            this._txtZusatzdatei_Erweiterung_7.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtZusatzdatei_Erweiterung_7.ElementName = null;
            this._txtZusatzdatei_Erweiterung_7.Label = null;
            this._txtZusatzdatei_Erweiterung_7.Location = new System.Drawing.Point(15, 408);
            this._txtZusatzdatei_Erweiterung_7.Name = "_txtZusatzdatei_Erweiterung_7";
            this._txtZusatzdatei_Erweiterung_7.Separator = ' ';
            this._txtZusatzdatei_Erweiterung_7.ShortcutsEnabled = false;
            this._txtZusatzdatei_Erweiterung_7.Size = new System.Drawing.Size(46, 13);
            this._txtZusatzdatei_Erweiterung_7.TabIndex = 66;
            this._txtZusatzdatei_Erweiterung_7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // _btnSelectZusatzdatei_SidePfad_6
            // 
            this._btnSelectZusatzdatei_SidePfad_6.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSelectZusatzdatei_SidePfad_6.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSelectZusatzdatei_SidePfad_6.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))));
            this._btnSelectZusatzdatei_SidePfad_6.FlatAppearance.BorderSize = 0;
            this._btnSelectZusatzdatei_SidePfad_6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectZusatzdatei_SidePfad_6.Image = global::com.mivenia.telvoBex.Properties.Resources.folder_Select;
            this._btnSelectZusatzdatei_SidePfad_6.Location = new System.Drawing.Point(513, 384);
            this._btnSelectZusatzdatei_SidePfad_6.Name = "_btnSelectZusatzdatei_SidePfad_6";
            this._btnSelectZusatzdatei_SidePfad_6.Size = new System.Drawing.Size(18, 18);
            this._btnSelectZusatzdatei_SidePfad_6.TabIndex = 65;
            this._btnSelectZusatzdatei_SidePfad_6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnSelectZusatzdatei_SidePfad_6.UseVisualStyleBackColor = true;
            this._btnSelectZusatzdatei_SidePfad_6.Click += new System.EventHandler(this.BtnSelectZusatzdateiSidePfad6Click);
            // 
            // _btnSelectZusatzdatei_SidePfad_5
            // 
            this._btnSelectZusatzdatei_SidePfad_5.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSelectZusatzdatei_SidePfad_5.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSelectZusatzdatei_SidePfad_5.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))));
            this._btnSelectZusatzdatei_SidePfad_5.FlatAppearance.BorderSize = 0;
            this._btnSelectZusatzdatei_SidePfad_5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectZusatzdatei_SidePfad_5.Image = global::com.mivenia.telvoBex.Properties.Resources.folder_Select;
            this._btnSelectZusatzdatei_SidePfad_5.Location = new System.Drawing.Point(513, 363);
            this._btnSelectZusatzdatei_SidePfad_5.Name = "_btnSelectZusatzdatei_SidePfad_5";
            this._btnSelectZusatzdatei_SidePfad_5.Size = new System.Drawing.Size(18, 18);
            this._btnSelectZusatzdatei_SidePfad_5.TabIndex = 64;
            this._btnSelectZusatzdatei_SidePfad_5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnSelectZusatzdatei_SidePfad_5.UseVisualStyleBackColor = true;
            this._btnSelectZusatzdatei_SidePfad_5.Click += new System.EventHandler(this.BtnSelectZusatzdateiSidePfad5Click);
            // 
            // _btnSelectZusatzdatei_SidePfad_4
            // 
            this._btnSelectZusatzdatei_SidePfad_4.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSelectZusatzdatei_SidePfad_4.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSelectZusatzdatei_SidePfad_4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))));
            this._btnSelectZusatzdatei_SidePfad_4.FlatAppearance.BorderSize = 0;
            this._btnSelectZusatzdatei_SidePfad_4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectZusatzdatei_SidePfad_4.Image = global::com.mivenia.telvoBex.Properties.Resources.folder_Select;
            this._btnSelectZusatzdatei_SidePfad_4.Location = new System.Drawing.Point(513, 342);
            this._btnSelectZusatzdatei_SidePfad_4.Name = "_btnSelectZusatzdatei_SidePfad_4";
            this._btnSelectZusatzdatei_SidePfad_4.Size = new System.Drawing.Size(18, 18);
            this._btnSelectZusatzdatei_SidePfad_4.TabIndex = 63;
            this._btnSelectZusatzdatei_SidePfad_4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnSelectZusatzdatei_SidePfad_4.UseVisualStyleBackColor = true;
            this._btnSelectZusatzdatei_SidePfad_4.Click += new System.EventHandler(this.BtnSelectZusatzdateiSidePfad4Click);
            // 
            // _txtZusatzdatei_SidePfad_6
            // 
            this._txtZusatzdatei_SidePfad_6.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtZusatzdatei_SidePfad_6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtZusatzdatei_SidePfad_6.ElementName = null;
            this._txtZusatzdatei_SidePfad_6.Label = null;
            this._txtZusatzdatei_SidePfad_6.Location = new System.Drawing.Point(305, 387);
            this._txtZusatzdatei_SidePfad_6.Name = "_txtZusatzdatei_SidePfad_6";
            this._txtZusatzdatei_SidePfad_6.Separator = ' ';
            this._txtZusatzdatei_SidePfad_6.ShortcutsEnabled = false;
            this._txtZusatzdatei_SidePfad_6.Size = new System.Drawing.Size(202, 13);
            this._txtZusatzdatei_SidePfad_6.TabIndex = 62;
            // 
            // _txtZusatzdatei_Beschreibung_6
            // 
            this._txtZusatzdatei_Beschreibung_6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtZusatzdatei_Beschreibung_6.ElementName = null;
            this._txtZusatzdatei_Beschreibung_6.Label = null;
            this._txtZusatzdatei_Beschreibung_6.Location = new System.Drawing.Point(113, 387);
            this._txtZusatzdatei_Beschreibung_6.Name = "_txtZusatzdatei_Beschreibung_6";
            this._txtZusatzdatei_Beschreibung_6.Separator = ' ';
            this._txtZusatzdatei_Beschreibung_6.ShortcutsEnabled = false;
            this._txtZusatzdatei_Beschreibung_6.Size = new System.Drawing.Size(186, 13);
            this._txtZusatzdatei_Beschreibung_6.TabIndex = 61;
            // 
            // _txtZusatzdatei_Side_Erweiterung_6
            // 
            this._txtZusatzdatei_Side_Erweiterung_6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtZusatzdatei_Side_Erweiterung_6.ElementName = null;
            this._txtZusatzdatei_Side_Erweiterung_6.Label = null;
            this._txtZusatzdatei_Side_Erweiterung_6.Location = new System.Drawing.Point(67, 387);
            this._txtZusatzdatei_Side_Erweiterung_6.Name = "_txtZusatzdatei_Side_Erweiterung_6";
            this._txtZusatzdatei_Side_Erweiterung_6.Separator = ' ';
            this._txtZusatzdatei_Side_Erweiterung_6.ShortcutsEnabled = false;
            this._txtZusatzdatei_Side_Erweiterung_6.Size = new System.Drawing.Size(40, 13);
            this._txtZusatzdatei_Side_Erweiterung_6.TabIndex = 60;
            this._txtZusatzdatei_Side_Erweiterung_6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // _txtZusatzdatei_Erweiterung_6
            // 
            this._txtZusatzdatei_Erweiterung_6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtZusatzdatei_Erweiterung_6.ElementName = null;
            this._txtZusatzdatei_Erweiterung_6.Label = null;
            this._txtZusatzdatei_Erweiterung_6.Location = new System.Drawing.Point(15, 387);
            this._txtZusatzdatei_Erweiterung_6.Name = "_txtZusatzdatei_Erweiterung_6";
            this._txtZusatzdatei_Erweiterung_6.Separator = ' ';
            this._txtZusatzdatei_Erweiterung_6.ShortcutsEnabled = false;
            this._txtZusatzdatei_Erweiterung_6.Size = new System.Drawing.Size(46, 13);
            this._txtZusatzdatei_Erweiterung_6.TabIndex = 59;
            this._txtZusatzdatei_Erweiterung_6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // _txtZusatzdatei_SidePfad_5
            // 
            this._txtZusatzdatei_SidePfad_5.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtZusatzdatei_SidePfad_5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtZusatzdatei_SidePfad_5.ElementName = null;
            this._txtZusatzdatei_SidePfad_5.Label = null;
            this._txtZusatzdatei_SidePfad_5.Location = new System.Drawing.Point(305, 366);
            this._txtZusatzdatei_SidePfad_5.Name = "_txtZusatzdatei_SidePfad_5";
            this._txtZusatzdatei_SidePfad_5.Separator = ' ';
            this._txtZusatzdatei_SidePfad_5.ShortcutsEnabled = false;
            this._txtZusatzdatei_SidePfad_5.Size = new System.Drawing.Size(202, 13);
            this._txtZusatzdatei_SidePfad_5.TabIndex = 58;
            // 
            // _txtZusatzdatei_Beschreibung_5
            // 
            this._txtZusatzdatei_Beschreibung_5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtZusatzdatei_Beschreibung_5.ElementName = null;
            this._txtZusatzdatei_Beschreibung_5.Label = null;
            this._txtZusatzdatei_Beschreibung_5.Location = new System.Drawing.Point(113, 366);
            this._txtZusatzdatei_Beschreibung_5.Name = "_txtZusatzdatei_Beschreibung_5";
            this._txtZusatzdatei_Beschreibung_5.Separator = ' ';
            this._txtZusatzdatei_Beschreibung_5.ShortcutsEnabled = false;
            this._txtZusatzdatei_Beschreibung_5.Size = new System.Drawing.Size(186, 13);
            this._txtZusatzdatei_Beschreibung_5.TabIndex = 57;
            // 
            // _txtZusatzdatei_Side_Erweiterung_5
            // 
            this._txtZusatzdatei_Side_Erweiterung_5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtZusatzdatei_Side_Erweiterung_5.ElementName = null;
            this._txtZusatzdatei_Side_Erweiterung_5.Label = null;
            this._txtZusatzdatei_Side_Erweiterung_5.Location = new System.Drawing.Point(67, 366);
            this._txtZusatzdatei_Side_Erweiterung_5.Name = "_txtZusatzdatei_Side_Erweiterung_5";
            this._txtZusatzdatei_Side_Erweiterung_5.Separator = ' ';
            this._txtZusatzdatei_Side_Erweiterung_5.ShortcutsEnabled = false;
            this._txtZusatzdatei_Side_Erweiterung_5.Size = new System.Drawing.Size(40, 13);
            this._txtZusatzdatei_Side_Erweiterung_5.TabIndex = 56;
            this._txtZusatzdatei_Side_Erweiterung_5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // _txtZusatzdatei_Erweiterung_5
            // 
            this._txtZusatzdatei_Erweiterung_5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtZusatzdatei_Erweiterung_5.ElementName = null;
            this._txtZusatzdatei_Erweiterung_5.Label = null;
            this._txtZusatzdatei_Erweiterung_5.Location = new System.Drawing.Point(15, 366);
            this._txtZusatzdatei_Erweiterung_5.Name = "_txtZusatzdatei_Erweiterung_5";
            this._txtZusatzdatei_Erweiterung_5.Separator = ' ';
            this._txtZusatzdatei_Erweiterung_5.ShortcutsEnabled = false;
            this._txtZusatzdatei_Erweiterung_5.Size = new System.Drawing.Size(46, 13);
            this._txtZusatzdatei_Erweiterung_5.TabIndex = 55;
            this._txtZusatzdatei_Erweiterung_5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // _txtZusatzdatei_SidePfad_4
            // 
            this._txtZusatzdatei_SidePfad_4.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtZusatzdatei_SidePfad_4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtZusatzdatei_SidePfad_4.ElementName = null;
            this._txtZusatzdatei_SidePfad_4.Label = null;
            this._txtZusatzdatei_SidePfad_4.Location = new System.Drawing.Point(305, 345);
            this._txtZusatzdatei_SidePfad_4.Name = "_txtZusatzdatei_SidePfad_4";
            this._txtZusatzdatei_SidePfad_4.Separator = ' ';
            this._txtZusatzdatei_SidePfad_4.ShortcutsEnabled = false;
            this._txtZusatzdatei_SidePfad_4.Size = new System.Drawing.Size(202, 13);
            this._txtZusatzdatei_SidePfad_4.TabIndex = 54;
            // 
            // _txtZusatzdatei_Beschreibung_4
            // 
            this._txtZusatzdatei_Beschreibung_4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtZusatzdatei_Beschreibung_4.ElementName = null;
            this._txtZusatzdatei_Beschreibung_4.Label = null;
            this._txtZusatzdatei_Beschreibung_4.Location = new System.Drawing.Point(113, 345);
            this._txtZusatzdatei_Beschreibung_4.Name = "_txtZusatzdatei_Beschreibung_4";
            this._txtZusatzdatei_Beschreibung_4.Separator = ' ';
            this._txtZusatzdatei_Beschreibung_4.ShortcutsEnabled = false;
            this._txtZusatzdatei_Beschreibung_4.Size = new System.Drawing.Size(186, 13);
            this._txtZusatzdatei_Beschreibung_4.TabIndex = 53;
            // 
            // _txtZusatzdatei_Side_Erweiterung_4
            // 
            this._txtZusatzdatei_Side_Erweiterung_4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtZusatzdatei_Side_Erweiterung_4.ElementName = null;
            this._txtZusatzdatei_Side_Erweiterung_4.Label = null;
            this._txtZusatzdatei_Side_Erweiterung_4.Location = new System.Drawing.Point(67, 345);
            this._txtZusatzdatei_Side_Erweiterung_4.Name = "_txtZusatzdatei_Side_Erweiterung_4";
            this._txtZusatzdatei_Side_Erweiterung_4.Separator = ' ';
            this._txtZusatzdatei_Side_Erweiterung_4.ShortcutsEnabled = false;
            this._txtZusatzdatei_Side_Erweiterung_4.Size = new System.Drawing.Size(40, 13);
            this._txtZusatzdatei_Side_Erweiterung_4.TabIndex = 52;
            this._txtZusatzdatei_Side_Erweiterung_4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // _txtZusatzdatei_Erweiterung_4
            // 
            this._txtZusatzdatei_Erweiterung_4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtZusatzdatei_Erweiterung_4.ElementName = null;
            this._txtZusatzdatei_Erweiterung_4.Label = null;
            this._txtZusatzdatei_Erweiterung_4.Location = new System.Drawing.Point(15, 345);
            this._txtZusatzdatei_Erweiterung_4.Name = "_txtZusatzdatei_Erweiterung_4";
            this._txtZusatzdatei_Erweiterung_4.Separator = ' ';
            this._txtZusatzdatei_Erweiterung_4.ShortcutsEnabled = false;
            this._txtZusatzdatei_Erweiterung_4.Size = new System.Drawing.Size(46, 13);
            this._txtZusatzdatei_Erweiterung_4.TabIndex = 51;
            this._txtZusatzdatei_Erweiterung_4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // _btnSelectAutoUpdateVerzeichnis
            // 
            this._btnSelectAutoUpdateVerzeichnis.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSelectAutoUpdateVerzeichnis.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSelectAutoUpdateVerzeichnis.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))));
            this._btnSelectAutoUpdateVerzeichnis.FlatAppearance.BorderSize = 0;
            this._btnSelectAutoUpdateVerzeichnis.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectAutoUpdateVerzeichnis.Image = global::com.mivenia.telvoBex.Properties.Resources.folder_Select;
            this._btnSelectAutoUpdateVerzeichnis.Location = new System.Drawing.Point(514, 142);
            this._btnSelectAutoUpdateVerzeichnis.Name = "_btnSelectAutoUpdateVerzeichnis";
            this._btnSelectAutoUpdateVerzeichnis.Size = new System.Drawing.Size(18, 18);
            this._btnSelectAutoUpdateVerzeichnis.TabIndex = 39;
            this._btnSelectAutoUpdateVerzeichnis.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnSelectAutoUpdateVerzeichnis.UseVisualStyleBackColor = true;
            this._btnSelectAutoUpdateVerzeichnis.Click += new System.EventHandler(this.BtnSelectAutoUpdateVerzeichnisClick);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(16, 145);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(124, 13);
            this.label10.TabIndex = 50;
            this.label10.Text = "Auto Update Verzeichnis";
            // 
            // _txtAutoUpdateVerzeichnis
            // 
            this._txtAutoUpdateVerzeichnis.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtAutoUpdateVerzeichnis.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtAutoUpdateVerzeichnis.ElementName = null;
            this._txtAutoUpdateVerzeichnis.Label = this.label10;
            this._txtAutoUpdateVerzeichnis.Location = new System.Drawing.Point(163, 145);
            this._txtAutoUpdateVerzeichnis.Name = "_txtAutoUpdateVerzeichnis";
            this._txtAutoUpdateVerzeichnis.Separator = ' ';
            this._txtAutoUpdateVerzeichnis.ShortcutsEnabled = false;
            this._txtAutoUpdateVerzeichnis.Size = new System.Drawing.Size(345, 13);
            this._txtAutoUpdateVerzeichnis.TabIndex = 10;
            // 
            // _btnClearZusatzdateien
            // 
            this._btnClearZusatzdateien.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnClearZusatzdateien.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnClearZusatzdateien.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))));
            this._btnClearZusatzdateien.FlatAppearance.BorderSize = 0;
            this._btnClearZusatzdateien.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnClearZusatzdateien.Image = global::com.mivenia.telvoBex.Properties.Resources.cancel;
            this._btnClearZusatzdateien.Location = new System.Drawing.Point(513, 256);
            this._btnClearZusatzdateien.Name = "_btnClearZusatzdateien";
            this._btnClearZusatzdateien.Size = new System.Drawing.Size(18, 18);
            this._btnClearZusatzdateien.TabIndex = 48;
            this._btnClearZusatzdateien.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnClearZusatzdateien.UseVisualStyleBackColor = true;
            this._btnClearZusatzdateien.Click += new System.EventHandler(this.BtnClearZusatzdateienClick);
            // 
            // _btnClearBildeditoren
            // 
            this._btnClearBildeditoren.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnClearBildeditoren.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnClearBildeditoren.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))));
            this._btnClearBildeditoren.FlatAppearance.BorderSize = 0;
            this._btnClearBildeditoren.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnClearBildeditoren.Image = global::com.mivenia.telvoBex.Properties.Resources.cancel;
            this._btnClearBildeditoren.Location = new System.Drawing.Point(513, 170);
            this._btnClearBildeditoren.Name = "_btnClearBildeditoren";
            this._btnClearBildeditoren.Size = new System.Drawing.Size(18, 18);
            this._btnClearBildeditoren.TabIndex = 47;
            this._btnClearBildeditoren.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnClearBildeditoren.UseVisualStyleBackColor = true;
            this._btnClearBildeditoren.Click += new System.EventHandler(this.BtnClearBildeditorenClick);
            // 
            // _btnSelectZusatzdatei_SidePfad_3
            // 
            this._btnSelectZusatzdatei_SidePfad_3.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSelectZusatzdatei_SidePfad_3.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSelectZusatzdatei_SidePfad_3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))));
            this._btnSelectZusatzdatei_SidePfad_3.FlatAppearance.BorderSize = 0;
            this._btnSelectZusatzdatei_SidePfad_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectZusatzdatei_SidePfad_3.Image = global::com.mivenia.telvoBex.Properties.Resources.folder_Select;
            this._btnSelectZusatzdatei_SidePfad_3.Location = new System.Drawing.Point(513, 321);
            this._btnSelectZusatzdatei_SidePfad_3.Name = "_btnSelectZusatzdatei_SidePfad_3";
            this._btnSelectZusatzdatei_SidePfad_3.Size = new System.Drawing.Size(18, 18);
            this._btnSelectZusatzdatei_SidePfad_3.TabIndex = 46;
            this._btnSelectZusatzdatei_SidePfad_3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnSelectZusatzdatei_SidePfad_3.UseVisualStyleBackColor = true;
            this._btnSelectZusatzdatei_SidePfad_3.Click += new System.EventHandler(this.BtnSelectZusatzdateiSidePfad3Click);
            // 
            // _btnSelectZusatzdatei_SidePfad_2
            // 
            this._btnSelectZusatzdatei_SidePfad_2.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSelectZusatzdatei_SidePfad_2.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSelectZusatzdatei_SidePfad_2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))));
            this._btnSelectZusatzdatei_SidePfad_2.FlatAppearance.BorderSize = 0;
            this._btnSelectZusatzdatei_SidePfad_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectZusatzdatei_SidePfad_2.Image = global::com.mivenia.telvoBex.Properties.Resources.folder_Select;
            this._btnSelectZusatzdatei_SidePfad_2.Location = new System.Drawing.Point(513, 300);
            this._btnSelectZusatzdatei_SidePfad_2.Name = "_btnSelectZusatzdatei_SidePfad_2";
            this._btnSelectZusatzdatei_SidePfad_2.Size = new System.Drawing.Size(18, 18);
            this._btnSelectZusatzdatei_SidePfad_2.TabIndex = 45;
            this._btnSelectZusatzdatei_SidePfad_2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnSelectZusatzdatei_SidePfad_2.UseVisualStyleBackColor = true;
            this._btnSelectZusatzdatei_SidePfad_2.Click += new System.EventHandler(this.BtnSelectZusatzdateiSidePfad2Click);
            // 
            // _btnSelectZusatzdatei_SidePfad_1
            // 
            this._btnSelectZusatzdatei_SidePfad_1.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSelectZusatzdatei_SidePfad_1.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSelectZusatzdatei_SidePfad_1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))));
            this._btnSelectZusatzdatei_SidePfad_1.FlatAppearance.BorderSize = 0;
            this._btnSelectZusatzdatei_SidePfad_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectZusatzdatei_SidePfad_1.Image = global::com.mivenia.telvoBex.Properties.Resources.folder_Select;
            this._btnSelectZusatzdatei_SidePfad_1.Location = new System.Drawing.Point(513, 279);
            this._btnSelectZusatzdatei_SidePfad_1.Name = "_btnSelectZusatzdatei_SidePfad_1";
            this._btnSelectZusatzdatei_SidePfad_1.Size = new System.Drawing.Size(18, 18);
            this._btnSelectZusatzdatei_SidePfad_1.TabIndex = 44;
            this._btnSelectZusatzdatei_SidePfad_1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnSelectZusatzdatei_SidePfad_1.UseVisualStyleBackColor = true;
            this._btnSelectZusatzdatei_SidePfad_1.Click += new System.EventHandler(this.BtnSelectZusatzdateiSidePfad1Click);
            // 
            // _btnSelectBildeditor_Pfad_3
            // 
            this._btnSelectBildeditor_Pfad_3.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSelectBildeditor_Pfad_3.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSelectBildeditor_Pfad_3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))));
            this._btnSelectBildeditor_Pfad_3.FlatAppearance.BorderSize = 0;
            this._btnSelectBildeditor_Pfad_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectBildeditor_Pfad_3.Image = global::com.mivenia.telvoBex.Properties.Resources.folder_Select;
            this._btnSelectBildeditor_Pfad_3.Location = new System.Drawing.Point(513, 228);
            this._btnSelectBildeditor_Pfad_3.Name = "_btnSelectBildeditor_Pfad_3";
            this._btnSelectBildeditor_Pfad_3.Size = new System.Drawing.Size(18, 18);
            this._btnSelectBildeditor_Pfad_3.TabIndex = 43;
            this._btnSelectBildeditor_Pfad_3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnSelectBildeditor_Pfad_3.UseVisualStyleBackColor = true;
            this._btnSelectBildeditor_Pfad_3.Click += new System.EventHandler(this.BtnSelectBildeditorPfad3Click);
            // 
            // _btnSelectBildeditor_Pfad_2
            // 
            this._btnSelectBildeditor_Pfad_2.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSelectBildeditor_Pfad_2.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSelectBildeditor_Pfad_2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))));
            this._btnSelectBildeditor_Pfad_2.FlatAppearance.BorderSize = 0;
            this._btnSelectBildeditor_Pfad_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectBildeditor_Pfad_2.Image = global::com.mivenia.telvoBex.Properties.Resources.folder_Select;
            this._btnSelectBildeditor_Pfad_2.Location = new System.Drawing.Point(513, 210);
            this._btnSelectBildeditor_Pfad_2.Name = "_btnSelectBildeditor_Pfad_2";
            this._btnSelectBildeditor_Pfad_2.Size = new System.Drawing.Size(18, 18);
            this._btnSelectBildeditor_Pfad_2.TabIndex = 42;
            this._btnSelectBildeditor_Pfad_2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnSelectBildeditor_Pfad_2.UseVisualStyleBackColor = true;
            this._btnSelectBildeditor_Pfad_2.Click += new System.EventHandler(this.BtnSelectBildeditorPfad2Click);
            // 
            // _btnSelectBildeditor_Pfad_1
            // 
            this._btnSelectBildeditor_Pfad_1.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSelectBildeditor_Pfad_1.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSelectBildeditor_Pfad_1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))));
            this._btnSelectBildeditor_Pfad_1.FlatAppearance.BorderSize = 0;
            this._btnSelectBildeditor_Pfad_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectBildeditor_Pfad_1.Image = global::com.mivenia.telvoBex.Properties.Resources.folder_Select;
            this._btnSelectBildeditor_Pfad_1.Location = new System.Drawing.Point(513, 192);
            this._btnSelectBildeditor_Pfad_1.Name = "_btnSelectBildeditor_Pfad_1";
            this._btnSelectBildeditor_Pfad_1.Size = new System.Drawing.Size(18, 18);
            this._btnSelectBildeditor_Pfad_1.TabIndex = 41;
            this._btnSelectBildeditor_Pfad_1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnSelectBildeditor_Pfad_1.UseVisualStyleBackColor = true;
            this._btnSelectBildeditor_Pfad_1.Click += new System.EventHandler(this.BtnSelectBildeditorPfad1Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(91, 259);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(353, 13);
            this.label9.TabIndex = 40;
            this.label9.Text = "(Bilderweiterung, Sidecar Erweiterung,  Beschreibung, Sidecar Editorpfad)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(91, 173);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(128, 13);
            this.label8.TabIndex = 39;
            this.label8.Text = "(Name, Erweiterung,Pfad)";
            // 
            // _btnSelectEigeneAbfragenVerzeichnis
            // 
            this._btnSelectEigeneAbfragenVerzeichnis.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSelectEigeneAbfragenVerzeichnis.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSelectEigeneAbfragenVerzeichnis.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))));
            this._btnSelectEigeneAbfragenVerzeichnis.FlatAppearance.BorderSize = 0;
            this._btnSelectEigeneAbfragenVerzeichnis.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectEigeneAbfragenVerzeichnis.Image = global::com.mivenia.telvoBex.Properties.Resources.folder_Select;
            this._btnSelectEigeneAbfragenVerzeichnis.Location = new System.Drawing.Point(513, 122);
            this._btnSelectEigeneAbfragenVerzeichnis.Name = "_btnSelectEigeneAbfragenVerzeichnis";
            this._btnSelectEigeneAbfragenVerzeichnis.Size = new System.Drawing.Size(18, 18);
            this._btnSelectEigeneAbfragenVerzeichnis.TabIndex = 38;
            this._btnSelectEigeneAbfragenVerzeichnis.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnSelectEigeneAbfragenVerzeichnis.UseVisualStyleBackColor = true;
            this._btnSelectEigeneAbfragenVerzeichnis.Click += new System.EventHandler(this.BtnSelectEigeneAbfragenVerzeichnisClick);
            // 
            // _btnSelectBackupverzeichnis
            // 
            this._btnSelectBackupverzeichnis.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSelectBackupverzeichnis.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSelectBackupverzeichnis.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))));
            this._btnSelectBackupverzeichnis.FlatAppearance.BorderSize = 0;
            this._btnSelectBackupverzeichnis.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectBackupverzeichnis.Image = global::com.mivenia.telvoBex.Properties.Resources.folder_Select;
            this._btnSelectBackupverzeichnis.Location = new System.Drawing.Point(513, 79);
            this._btnSelectBackupverzeichnis.Name = "_btnSelectBackupverzeichnis";
            this._btnSelectBackupverzeichnis.Size = new System.Drawing.Size(18, 18);
            this._btnSelectBackupverzeichnis.TabIndex = 37;
            this._btnSelectBackupverzeichnis.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnSelectBackupverzeichnis.UseVisualStyleBackColor = true;
            this._btnSelectBackupverzeichnis.Click += new System.EventHandler(this.BtnSelectbackupverzeichnisClick);
            // 
            // _btnSelectArbeitsverzeichnis
            // 
            this._btnSelectArbeitsverzeichnis.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSelectArbeitsverzeichnis.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSelectArbeitsverzeichnis.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))));
            this._btnSelectArbeitsverzeichnis.FlatAppearance.BorderSize = 0;
            this._btnSelectArbeitsverzeichnis.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectArbeitsverzeichnis.Image = global::com.mivenia.telvoBex.Properties.Resources.folder_Select;
            this._btnSelectArbeitsverzeichnis.Location = new System.Drawing.Point(513, 59);
            this._btnSelectArbeitsverzeichnis.Name = "_btnSelectArbeitsverzeichnis";
            this._btnSelectArbeitsverzeichnis.Size = new System.Drawing.Size(18, 18);
            this._btnSelectArbeitsverzeichnis.TabIndex = 36;
            this._btnSelectArbeitsverzeichnis.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnSelectArbeitsverzeichnis.UseVisualStyleBackColor = true;
            this._btnSelectArbeitsverzeichnis.Click += new System.EventHandler(this.BtnSelectArbeitsverzeichnisClick);
            // 
            // _btnSelectPapierkorb
            // 
            this._btnSelectPapierkorb.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSelectPapierkorb.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSelectPapierkorb.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))));
            this._btnSelectPapierkorb.FlatAppearance.BorderSize = 0;
            this._btnSelectPapierkorb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectPapierkorb.Image = global::com.mivenia.telvoBex.Properties.Resources.folder_Select;
            this._btnSelectPapierkorb.Location = new System.Drawing.Point(513, 39);
            this._btnSelectPapierkorb.Name = "_btnSelectPapierkorb";
            this._btnSelectPapierkorb.Size = new System.Drawing.Size(18, 18);
            this._btnSelectPapierkorb.TabIndex = 35;
            this._btnSelectPapierkorb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnSelectPapierkorb.UseVisualStyleBackColor = true;
            this._btnSelectPapierkorb.Click += new System.EventHandler(this.BtnSelectPapierkorbClick);
            // 
            // _btnSelectDatenbankverzeichnis
            // 
            this._btnSelectDatenbankverzeichnis.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSelectDatenbankverzeichnis.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSelectDatenbankverzeichnis.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))));
            this._btnSelectDatenbankverzeichnis.FlatAppearance.BorderSize = 0;
            this._btnSelectDatenbankverzeichnis.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectDatenbankverzeichnis.Image = global::com.mivenia.telvoBex.Properties.Resources.folder_Select;
            this._btnSelectDatenbankverzeichnis.Location = new System.Drawing.Point(513, 19);
            this._btnSelectDatenbankverzeichnis.Name = "_btnSelectDatenbankverzeichnis";
            this._btnSelectDatenbankverzeichnis.Size = new System.Drawing.Size(18, 18);
            this._btnSelectDatenbankverzeichnis.TabIndex = 34;
            this._btnSelectDatenbankverzeichnis.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnSelectDatenbankverzeichnis.UseVisualStyleBackColor = true;
            this._btnSelectDatenbankverzeichnis.Click += new System.EventHandler(this.BtnSelectDatenbankverzeichnisClick);
            // 
            // _txtZusatzdatei_SidePfad_3
            // 
            this._txtZusatzdatei_SidePfad_3.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtZusatzdatei_SidePfad_3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtZusatzdatei_SidePfad_3.ElementName = null;
            this._txtZusatzdatei_SidePfad_3.Label = null;
            this._txtZusatzdatei_SidePfad_3.Location = new System.Drawing.Point(305, 324);
            this._txtZusatzdatei_SidePfad_3.Name = "_txtZusatzdatei_SidePfad_3";
            this._txtZusatzdatei_SidePfad_3.Separator = ' ';
            this._txtZusatzdatei_SidePfad_3.ShortcutsEnabled = false;
            this._txtZusatzdatei_SidePfad_3.Size = new System.Drawing.Size(202, 13);
            this._txtZusatzdatei_SidePfad_3.TabIndex = 33;
            // 
            // _txtZusatzdatei_Beschreibung_3
            // 
            this._txtZusatzdatei_Beschreibung_3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtZusatzdatei_Beschreibung_3.ElementName = null;
            this._txtZusatzdatei_Beschreibung_3.Label = null;
            this._txtZusatzdatei_Beschreibung_3.Location = new System.Drawing.Point(113, 324);
            this._txtZusatzdatei_Beschreibung_3.Name = "_txtZusatzdatei_Beschreibung_3";
            this._txtZusatzdatei_Beschreibung_3.Separator = ' ';
            this._txtZusatzdatei_Beschreibung_3.ShortcutsEnabled = false;
            this._txtZusatzdatei_Beschreibung_3.Size = new System.Drawing.Size(186, 13);
            this._txtZusatzdatei_Beschreibung_3.TabIndex = 32;
            // 
            // _txtZusatzdatei_Side_Erweiterung_3
            // 
            this._txtZusatzdatei_Side_Erweiterung_3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtZusatzdatei_Side_Erweiterung_3.ElementName = null;
            this._txtZusatzdatei_Side_Erweiterung_3.Label = null;
            this._txtZusatzdatei_Side_Erweiterung_3.Location = new System.Drawing.Point(67, 324);
            this._txtZusatzdatei_Side_Erweiterung_3.Name = "_txtZusatzdatei_Side_Erweiterung_3";
            this._txtZusatzdatei_Side_Erweiterung_3.Separator = ' ';
            this._txtZusatzdatei_Side_Erweiterung_3.ShortcutsEnabled = false;
            this._txtZusatzdatei_Side_Erweiterung_3.Size = new System.Drawing.Size(40, 13);
            this._txtZusatzdatei_Side_Erweiterung_3.TabIndex = 31;
            this._txtZusatzdatei_Side_Erweiterung_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // _txtZusatzdatei_Erweiterung_3
            // 
            this._txtZusatzdatei_Erweiterung_3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtZusatzdatei_Erweiterung_3.ElementName = null;
            this._txtZusatzdatei_Erweiterung_3.Label = null;
            this._txtZusatzdatei_Erweiterung_3.Location = new System.Drawing.Point(15, 324);
            this._txtZusatzdatei_Erweiterung_3.Name = "_txtZusatzdatei_Erweiterung_3";
            this._txtZusatzdatei_Erweiterung_3.Separator = ' ';
            this._txtZusatzdatei_Erweiterung_3.ShortcutsEnabled = false;
            this._txtZusatzdatei_Erweiterung_3.Size = new System.Drawing.Size(46, 13);
            this._txtZusatzdatei_Erweiterung_3.TabIndex = 30;
            this._txtZusatzdatei_Erweiterung_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // _txtZusatzdatei_SidePfad_2
            // 
            this._txtZusatzdatei_SidePfad_2.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtZusatzdatei_SidePfad_2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtZusatzdatei_SidePfad_2.ElementName = null;
            this._txtZusatzdatei_SidePfad_2.Label = null;
            this._txtZusatzdatei_SidePfad_2.Location = new System.Drawing.Point(305, 303);
            this._txtZusatzdatei_SidePfad_2.Name = "_txtZusatzdatei_SidePfad_2";
            this._txtZusatzdatei_SidePfad_2.Separator = ' ';
            this._txtZusatzdatei_SidePfad_2.ShortcutsEnabled = false;
            this._txtZusatzdatei_SidePfad_2.Size = new System.Drawing.Size(202, 13);
            this._txtZusatzdatei_SidePfad_2.TabIndex = 29;
            // 
            // _txtZusatzdatei_Beschreibung_2
            // 
            this._txtZusatzdatei_Beschreibung_2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtZusatzdatei_Beschreibung_2.ElementName = null;
            this._txtZusatzdatei_Beschreibung_2.Label = null;
            this._txtZusatzdatei_Beschreibung_2.Location = new System.Drawing.Point(113, 303);
            this._txtZusatzdatei_Beschreibung_2.Name = "_txtZusatzdatei_Beschreibung_2";
            this._txtZusatzdatei_Beschreibung_2.Separator = ' ';
            this._txtZusatzdatei_Beschreibung_2.ShortcutsEnabled = false;
            this._txtZusatzdatei_Beschreibung_2.Size = new System.Drawing.Size(186, 13);
            this._txtZusatzdatei_Beschreibung_2.TabIndex = 28;
            // 
            // _txtZusatzdatei_Side_Erweiterung_2
            // 
            this._txtZusatzdatei_Side_Erweiterung_2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtZusatzdatei_Side_Erweiterung_2.ElementName = null;
            this._txtZusatzdatei_Side_Erweiterung_2.Label = null;
            this._txtZusatzdatei_Side_Erweiterung_2.Location = new System.Drawing.Point(67, 303);
            this._txtZusatzdatei_Side_Erweiterung_2.Name = "_txtZusatzdatei_Side_Erweiterung_2";
            this._txtZusatzdatei_Side_Erweiterung_2.Separator = ' ';
            this._txtZusatzdatei_Side_Erweiterung_2.ShortcutsEnabled = false;
            this._txtZusatzdatei_Side_Erweiterung_2.Size = new System.Drawing.Size(40, 13);
            this._txtZusatzdatei_Side_Erweiterung_2.TabIndex = 27;
            this._txtZusatzdatei_Side_Erweiterung_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // _txtZusatzdatei_Erweiterung_2
            // 
            this._txtZusatzdatei_Erweiterung_2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtZusatzdatei_Erweiterung_2.ElementName = null;
            this._txtZusatzdatei_Erweiterung_2.Label = null;
            this._txtZusatzdatei_Erweiterung_2.Location = new System.Drawing.Point(15, 303);
            this._txtZusatzdatei_Erweiterung_2.Name = "_txtZusatzdatei_Erweiterung_2";
            this._txtZusatzdatei_Erweiterung_2.Separator = ' ';
            this._txtZusatzdatei_Erweiterung_2.ShortcutsEnabled = false;
            this._txtZusatzdatei_Erweiterung_2.Size = new System.Drawing.Size(46, 13);
            this._txtZusatzdatei_Erweiterung_2.TabIndex = 26;
            this._txtZusatzdatei_Erweiterung_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // _txtZusatzdatei_SidePfad_1
            // 
            this._txtZusatzdatei_SidePfad_1.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtZusatzdatei_SidePfad_1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtZusatzdatei_SidePfad_1.ElementName = null;
            this._txtZusatzdatei_SidePfad_1.Label = null;
            this._txtZusatzdatei_SidePfad_1.Location = new System.Drawing.Point(305, 282);
            this._txtZusatzdatei_SidePfad_1.Name = "_txtZusatzdatei_SidePfad_1";
            this._txtZusatzdatei_SidePfad_1.Separator = ' ';
            this._txtZusatzdatei_SidePfad_1.ShortcutsEnabled = false;
            this._txtZusatzdatei_SidePfad_1.Size = new System.Drawing.Size(202, 13);
            this._txtZusatzdatei_SidePfad_1.TabIndex = 25;
            // 
            // _txtZusatzdatei_Beschreibung_1
            // 
            this._txtZusatzdatei_Beschreibung_1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtZusatzdatei_Beschreibung_1.ElementName = null;
            this._txtZusatzdatei_Beschreibung_1.Label = null;
            this._txtZusatzdatei_Beschreibung_1.Location = new System.Drawing.Point(113, 282);
            this._txtZusatzdatei_Beschreibung_1.Name = "_txtZusatzdatei_Beschreibung_1";
            this._txtZusatzdatei_Beschreibung_1.Separator = ' ';
            this._txtZusatzdatei_Beschreibung_1.ShortcutsEnabled = false;
            this._txtZusatzdatei_Beschreibung_1.Size = new System.Drawing.Size(186, 13);
            this._txtZusatzdatei_Beschreibung_1.TabIndex = 24;
            // 
            // _txtZusatzdatei_Side_Erweiterung_1
            // 
            this._txtZusatzdatei_Side_Erweiterung_1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtZusatzdatei_Side_Erweiterung_1.ElementName = null;
            this._txtZusatzdatei_Side_Erweiterung_1.Label = null;
            this._txtZusatzdatei_Side_Erweiterung_1.Location = new System.Drawing.Point(67, 282);
            this._txtZusatzdatei_Side_Erweiterung_1.Name = "_txtZusatzdatei_Side_Erweiterung_1";
            this._txtZusatzdatei_Side_Erweiterung_1.Separator = ' ';
            this._txtZusatzdatei_Side_Erweiterung_1.ShortcutsEnabled = false;
            this._txtZusatzdatei_Side_Erweiterung_1.Size = new System.Drawing.Size(40, 13);
            this._txtZusatzdatei_Side_Erweiterung_1.TabIndex = 23;
            this._txtZusatzdatei_Side_Erweiterung_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // _txtZusatzdatei_Erweiterung_1
            // 
            this._txtZusatzdatei_Erweiterung_1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtZusatzdatei_Erweiterung_1.ElementName = null;
            this._txtZusatzdatei_Erweiterung_1.Label = null;
            this._txtZusatzdatei_Erweiterung_1.Location = new System.Drawing.Point(15, 282);
            this._txtZusatzdatei_Erweiterung_1.Name = "_txtZusatzdatei_Erweiterung_1";
            this._txtZusatzdatei_Erweiterung_1.Separator = ' ';
            this._txtZusatzdatei_Erweiterung_1.ShortcutsEnabled = false;
            this._txtZusatzdatei_Erweiterung_1.Size = new System.Drawing.Size(46, 13);
            this._txtZusatzdatei_Erweiterung_1.TabIndex = 22;
            this._txtZusatzdatei_Erweiterung_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label7.Location = new System.Drawing.Point(15, 259);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 13);
            this.label7.TabIndex = 21;
            this.label7.Text = "Zusatzdateien";
            // 
            // _txtBildeditor_Pfad_3
            // 
            this._txtBildeditor_Pfad_3.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtBildeditor_Pfad_3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtBildeditor_Pfad_3.ElementName = null;
            this._txtBildeditor_Pfad_3.Label = null;
            this._txtBildeditor_Pfad_3.Location = new System.Drawing.Point(162, 231);
            this._txtBildeditor_Pfad_3.Name = "_txtBildeditor_Pfad_3";
            this._txtBildeditor_Pfad_3.Separator = ' ';
            this._txtBildeditor_Pfad_3.ShortcutsEnabled = false;
            this._txtBildeditor_Pfad_3.Size = new System.Drawing.Size(345, 13);
            this._txtBildeditor_Pfad_3.TabIndex = 20;
            // 
            // _txtBildeditor_Erweiterung_3
            // 
            this._txtBildeditor_Erweiterung_3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtBildeditor_Erweiterung_3.ElementName = null;
            this._txtBildeditor_Erweiterung_3.Label = null;
            this._txtBildeditor_Erweiterung_3.Location = new System.Drawing.Point(113, 231);
            this._txtBildeditor_Erweiterung_3.Name = "_txtBildeditor_Erweiterung_3";
            this._txtBildeditor_Erweiterung_3.Separator = ' ';
            this._txtBildeditor_Erweiterung_3.ShortcutsEnabled = false;
            this._txtBildeditor_Erweiterung_3.Size = new System.Drawing.Size(44, 13);
            this._txtBildeditor_Erweiterung_3.TabIndex = 19;
            this._txtBildeditor_Erweiterung_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // _txtBildeditor_3
            // 
            this._txtBildeditor_3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtBildeditor_3.ElementName = null;
            this._txtBildeditor_3.Label = null;
            this._txtBildeditor_3.Location = new System.Drawing.Point(15, 231);
            this._txtBildeditor_3.Name = "_txtBildeditor_3";
            this._txtBildeditor_3.Separator = ' ';
            this._txtBildeditor_3.ShortcutsEnabled = false;
            this._txtBildeditor_3.Size = new System.Drawing.Size(92, 13);
            this._txtBildeditor_3.TabIndex = 18;
            // 
            // _txtBildeditor_Pfad_2
            // 
            this._txtBildeditor_Pfad_2.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtBildeditor_Pfad_2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtBildeditor_Pfad_2.ElementName = null;
            this._txtBildeditor_Pfad_2.Label = null;
            this._txtBildeditor_Pfad_2.Location = new System.Drawing.Point(162, 213);
            this._txtBildeditor_Pfad_2.Name = "_txtBildeditor_Pfad_2";
            this._txtBildeditor_Pfad_2.Separator = ' ';
            this._txtBildeditor_Pfad_2.ShortcutsEnabled = false;
            this._txtBildeditor_Pfad_2.Size = new System.Drawing.Size(345, 13);
            this._txtBildeditor_Pfad_2.TabIndex = 17;
            // 
            // _txtBildeditor_Erweiterung_2
            // 
            this._txtBildeditor_Erweiterung_2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtBildeditor_Erweiterung_2.ElementName = null;
            this._txtBildeditor_Erweiterung_2.Label = null;
            this._txtBildeditor_Erweiterung_2.Location = new System.Drawing.Point(113, 213);
            this._txtBildeditor_Erweiterung_2.Name = "_txtBildeditor_Erweiterung_2";
            this._txtBildeditor_Erweiterung_2.Separator = ' ';
            this._txtBildeditor_Erweiterung_2.ShortcutsEnabled = false;
            this._txtBildeditor_Erweiterung_2.Size = new System.Drawing.Size(44, 13);
            this._txtBildeditor_Erweiterung_2.TabIndex = 16;
            this._txtBildeditor_Erweiterung_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // _txtBildeditor_2
            // 
            this._txtBildeditor_2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtBildeditor_2.ElementName = null;
            this._txtBildeditor_2.Label = null;
            this._txtBildeditor_2.Location = new System.Drawing.Point(15, 213);
            this._txtBildeditor_2.Name = "_txtBildeditor_2";
            this._txtBildeditor_2.Separator = ' ';
            this._txtBildeditor_2.ShortcutsEnabled = false;
            this._txtBildeditor_2.Size = new System.Drawing.Size(92, 13);
            this._txtBildeditor_2.TabIndex = 15;
            // 
            // _txtBildeditor_Pfad_1
            // 
            this._txtBildeditor_Pfad_1.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtBildeditor_Pfad_1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtBildeditor_Pfad_1.ElementName = null;
            this._txtBildeditor_Pfad_1.Label = null;
            this._txtBildeditor_Pfad_1.Location = new System.Drawing.Point(162, 195);
            this._txtBildeditor_Pfad_1.Name = "_txtBildeditor_Pfad_1";
            this._txtBildeditor_Pfad_1.Separator = ' ';
            this._txtBildeditor_Pfad_1.ShortcutsEnabled = false;
            this._txtBildeditor_Pfad_1.Size = new System.Drawing.Size(345, 13);
            this._txtBildeditor_Pfad_1.TabIndex = 14;
            // 
            // _txtBildeditor_Erweiterung_1
            // 
            this._txtBildeditor_Erweiterung_1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtBildeditor_Erweiterung_1.ElementName = null;
            this._txtBildeditor_Erweiterung_1.Label = null;
            this._txtBildeditor_Erweiterung_1.Location = new System.Drawing.Point(113, 195);
            this._txtBildeditor_Erweiterung_1.Name = "_txtBildeditor_Erweiterung_1";
            this._txtBildeditor_Erweiterung_1.Separator = ' ';
            this._txtBildeditor_Erweiterung_1.ShortcutsEnabled = false;
            this._txtBildeditor_Erweiterung_1.Size = new System.Drawing.Size(44, 13);
            this._txtBildeditor_Erweiterung_1.TabIndex = 13;
            this._txtBildeditor_Erweiterung_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label6.Location = new System.Drawing.Point(15, 173);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(62, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "Bildeditoren";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 125);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(143, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Eigene Abfragen Verzeichnis";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 82);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(122, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Backupverzeichnis (IXF)";
            // 
            // _txtBildeditor_1
            // 
            this._txtBildeditor_1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtBildeditor_1.ElementName = null;
            this._txtBildeditor_1.Label = null;
            this._txtBildeditor_1.Location = new System.Drawing.Point(15, 195);
            this._txtBildeditor_1.Name = "_txtBildeditor_1";
            this._txtBildeditor_1.Separator = ' ';
            this._txtBildeditor_1.ShortcutsEnabled = false;
            this._txtBildeditor_1.Size = new System.Drawing.Size(92, 13);
            this._txtBildeditor_1.TabIndex = 9;
            // 
            // _txtEigeneAbfragenVerzeichnis
            // 
            this._txtEigeneAbfragenVerzeichnis.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtEigeneAbfragenVerzeichnis.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtEigeneAbfragenVerzeichnis.ElementName = null;
            this._txtEigeneAbfragenVerzeichnis.Label = this.label5;
            this._txtEigeneAbfragenVerzeichnis.Location = new System.Drawing.Point(162, 125);
            this._txtEigeneAbfragenVerzeichnis.Name = "_txtEigeneAbfragenVerzeichnis";
            this._txtEigeneAbfragenVerzeichnis.Separator = ' ';
            this._txtEigeneAbfragenVerzeichnis.ShortcutsEnabled = false;
            this._txtEigeneAbfragenVerzeichnis.Size = new System.Drawing.Size(345, 13);
            this._txtEigeneAbfragenVerzeichnis.TabIndex = 9;
            // 
            // _txtBackupVerzeichnis
            // 
            this._txtBackupVerzeichnis.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtBackupVerzeichnis.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtBackupVerzeichnis.ElementName = null;
            this._txtBackupVerzeichnis.Label = this.label4;
            this._txtBackupVerzeichnis.Location = new System.Drawing.Point(162, 82);
            this._txtBackupVerzeichnis.Name = "_txtBackupVerzeichnis";
            this._txtBackupVerzeichnis.Separator = ' ';
            this._txtBackupVerzeichnis.ShortcutsEnabled = false;
            this._txtBackupVerzeichnis.Size = new System.Drawing.Size(345, 13);
            this._txtBackupVerzeichnis.TabIndex = 7;
            // 
            // _txtArbeitsverzeichnis
            // 
            this._txtArbeitsverzeichnis.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtArbeitsverzeichnis.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtArbeitsverzeichnis.ElementName = null;
            this._txtArbeitsverzeichnis.Label = this.label3;
            this._txtArbeitsverzeichnis.Location = new System.Drawing.Point(162, 62);
            this._txtArbeitsverzeichnis.Name = "_txtArbeitsverzeichnis";
            this._txtArbeitsverzeichnis.Separator = ' ';
            this._txtArbeitsverzeichnis.ShortcutsEnabled = false;
            this._txtArbeitsverzeichnis.Size = new System.Drawing.Size(345, 13);
            this._txtArbeitsverzeichnis.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Arbeitsverzeichnis";
            // 
            // _txtPapierkorb
            // 
            this._txtPapierkorb.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtPapierkorb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtPapierkorb.ElementName = null;
            this._txtPapierkorb.Label = this.label2;
            this._txtPapierkorb.Location = new System.Drawing.Point(162, 42);
            this._txtPapierkorb.Name = "_txtPapierkorb";
            this._txtPapierkorb.Separator = ' ';
            this._txtPapierkorb.ShortcutsEnabled = false;
            this._txtPapierkorb.Size = new System.Drawing.Size(345, 13);
            this._txtPapierkorb.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Papierkorb";
            // 
            // _txtDatenbankverzeichnis
            // 
            this._txtDatenbankverzeichnis.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtDatenbankverzeichnis.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtDatenbankverzeichnis.ElementName = null;
            this._txtDatenbankverzeichnis.Label = this.label1;
            this._txtDatenbankverzeichnis.Location = new System.Drawing.Point(162, 22);
            this._txtDatenbankverzeichnis.Name = "_txtDatenbankverzeichnis";
            this._txtDatenbankverzeichnis.Separator = ' ';
            this._txtDatenbankverzeichnis.ShortcutsEnabled = false;
            this._txtDatenbankverzeichnis.Size = new System.Drawing.Size(345, 13);
            this._txtDatenbankverzeichnis.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Datenbankverzeichnis";
            // 
            // DlgOptionClassicPfade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(585, 669);
            this.Controls.Add(this._groupAll);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgOptionClassicPfade";
            this.Text = "dlgOption1";
            this._groupAll.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
#pragma warning restore 1591

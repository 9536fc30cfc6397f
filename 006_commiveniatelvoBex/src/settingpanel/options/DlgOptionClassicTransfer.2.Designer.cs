namespace com.mivenia.telvoBex.settingpanel.options {
    using System;
    
    
    public partial class DlgOptionClassicTransfer : com.mivenia.telvoBex.settingpanel.@base.SettingPanelBase, com.mivenia.settinginterface.ISettingPanelTabBase {
        private void InitializeComponentPart3() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgOptionClassicTransfer));
            this.label86.Size = new System.Drawing.Size(51, 13);
            this.label86.TabIndex = 34;
            this.label86.Text = "Farbraum";
            this._cbFarbraumV7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._cbFarbraumV7.FormattingEnabled = true;
            this._cbFarbraumV7.Items.AddRange(new object[] {
                        "RGB",
                        "CMYK",
                        "Graustufen",
                        "Original"});
            this._cbFarbraumV7.Location = new System.Drawing.Point(102, 71);
            this._cbFarbraumV7.Name = "_cbFarbraumV7";
            this._cbFarbraumV7.Size = new System.Drawing.Size(127, 21);
            this._cbFarbraumV7.TabIndex = 35;
            this._cbFarbraumV7.Text = "Original";
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(16, 50);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(61, 13);
            this.label87.TabIndex = 32;
            this.label87.Text = "Dateiformat";
            // 
            // _cbDateiFormatV7
            // 
            this._cbDateiFormatV7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._cbDateiFormatV7.FormattingEnabled = true;
            this._cbDateiFormatV7.Items.AddRange(new object[] {
                        "JPG",
                        "TIF",
                        "PNG",
                        "Original"});
            this._cbDateiFormatV7.Location = new System.Drawing.Point(102, 46);
            this._cbDateiFormatV7.Name = "_cbDateiFormatV7";
            this._cbDateiFormatV7.Size = new System.Drawing.Size(127, 21);
            this._cbDateiFormatV7.TabIndex = 33;
            this._cbDateiFormatV7.Text = "Original";
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(16, 23);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(59, 13);
            this.label88.TabIndex = 30;
            this.label88.Text = "Dateigröße";
            // 
            // _cbDateiGroesseV7
            // 
            this._cbDateiGroesseV7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._cbDateiGroesseV7.FormattingEnabled = true;
            this._cbDateiGroesseV7.Items.AddRange(new object[] {
                        "klein",
                        "mittel",
                        "groß",
                        "Original"});
            this._cbDateiGroesseV7.Location = new System.Drawing.Point(102, 19);
            this._cbDateiGroesseV7.Name = "_cbDateiGroesseV7";
            this._cbDateiGroesseV7.Size = new System.Drawing.Size(127, 21);
            this._cbDateiGroesseV7.TabIndex = 31;
            this._cbDateiGroesseV7.Text = "Original";
            // 
            // _tabPageV8
            // 
            this._tabPageV8.BackColor = System.Drawing.SystemColors.Control;
            this._tabPageV8.Controls.Add(this.groupBox25);
            this._tabPageV8.Location = new System.Drawing.Point(4, 22);
            this._tabPageV8.Name = "_tabPageV8";
            this._tabPageV8.Padding = new System.Windows.Forms.Padding(3);
            this._tabPageV8.Size = new System.Drawing.Size(540, 116);
            this._tabPageV8.TabIndex = 7;
            this._tabPageV8.Text = "Variante 8";
            // 
            // groupBox25
            // 
            this.groupBox25.Controls.Add(this._btnSelectKeyWordV8);
            this.groupBox25.Controls.Add(this._btnSelectKategorieV8);
            this.groupBox25.Controls.Add(this.label89);
            this.groupBox25.Controls.Add(this._txtSchlagwortV8);
            this.groupBox25.Controls.Add(this.label90);
            this.groupBox25.Controls.Add(this._txtKategorieV8);
            this.groupBox25.Controls.Add(this.label91);
            this.groupBox25.Controls.Add(this._cbFarbraumV8);
            this.groupBox25.Controls.Add(this.label92);
            this.groupBox25.Controls.Add(this._cbDateiFormatV8);
            this.groupBox25.Controls.Add(this.label93);
            this.groupBox25.Controls.Add(this._cbDateiGroesseV8);
            this.groupBox25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox25.Location = new System.Drawing.Point(3, 3);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(534, 110);
            this.groupBox25.TabIndex = 38;
            this.groupBox25.TabStop = false;
            // 
            // _btnSelectKeyWordV8
            // 
            this._btnSelectKeyWordV8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSelectKeyWordV8.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSelectKeyWordV8.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnSelectKeyWordV8.FlatAppearance.BorderSize = 0;
            this._btnSelectKeyWordV8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectKeyWordV8.Image = global::com.mivenia.telvoBex.Properties.Resources.Ellipse;
            this._btnSelectKeyWordV8.Location = new System.Drawing.Point(470, 47);
            this._btnSelectKeyWordV8.Name = "_btnSelectKeyWordV8";
            this._btnSelectKeyWordV8.Size = new System.Drawing.Size(18, 18);
            this._btnSelectKeyWordV8.TabIndex = 49;
            this._btnSelectKeyWordV8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnSelectKeyWordV8.UseVisualStyleBackColor = true;
            this._btnSelectKeyWordV8.Click += new System.EventHandler(this.BtnSelectKeyWordV8Click);
            // 
            // _btnSelectKategorieV8
            // 
            this._btnSelectKategorieV8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSelectKategorieV8.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSelectKategorieV8.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnSelectKategorieV8.FlatAppearance.BorderSize = 0;
            this._btnSelectKategorieV8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectKategorieV8.Image = global::com.mivenia.telvoBex.Properties.Resources.Ellipse;
            this._btnSelectKategorieV8.Location = new System.Drawing.Point(470, 20);
            this._btnSelectKategorieV8.Name = "_btnSelectKategorieV8";
            this._btnSelectKategorieV8.Size = new System.Drawing.Size(18, 18);
            this._btnSelectKategorieV8.TabIndex = 48;
            this._btnSelectKategorieV8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnSelectKategorieV8.UseVisualStyleBackColor = true;
            this._btnSelectKategorieV8.Click += new System.EventHandler(this.BtnSelectKategorieV8Click);
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(244, 50);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(60, 13);
            this.label89.TabIndex = 39;
            this.label89.Text = "Schlagwort";
            // 
            // _txtSchlagwortV8
            // 
            this._txtSchlagwortV8.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtSchlagwortV8.ElementName = null;
            this._txtSchlagwortV8.Label = this.label89;
            this._txtSchlagwortV8.Location = new System.Drawing.Point(313, 50);
            this._txtSchlagwortV8.Name = "_txtSchlagwortV8";
            this._txtSchlagwortV8.Separator = ' ';
            this._txtSchlagwortV8.ShortcutsEnabled = false;
            this._txtSchlagwortV8.Size = new System.Drawing.Size(134, 13);
            this._txtSchlagwortV8.TabIndex = 38;
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(244, 23);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(52, 13);
            this.label90.TabIndex = 37;
            this.label90.Text = "Kategorie";
            // 
            // _txtKategorieV8
            // 
            this._txtKategorieV8.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtKategorieV8.ElementName = null;
            this._txtKategorieV8.Label = this.label90;
            this._txtKategorieV8.Location = new System.Drawing.Point(313, 23);
            this._txtKategorieV8.Name = "_txtKategorieV8";
            this._txtKategorieV8.Separator = ' ';
            this._txtKategorieV8.ShortcutsEnabled = false;
            this._txtKategorieV8.Size = new System.Drawing.Size(134, 13);
            this._txtKategorieV8.TabIndex = 36;
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(16, 75);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(51, 13);
            this.label91.TabIndex = 34;
            this.label91.Text = "Farbraum";
            // 
            // _cbFarbraumV8
            // 
            this._cbFarbraumV8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._cbFarbraumV8.FormattingEnabled = true;
            this._cbFarbraumV8.Items.AddRange(new object[] {
                        "RGB",
                        "CMYK",
                        "Graustufen",
                        "Original"});
            this._cbFarbraumV8.Location = new System.Drawing.Point(102, 71);
            this._cbFarbraumV8.Name = "_cbFarbraumV8";
            this._cbFarbraumV8.Size = new System.Drawing.Size(127, 21);
            this._cbFarbraumV8.TabIndex = 35;
            this._cbFarbraumV8.Text = "Original";
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(16, 50);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(61, 13);
            this.label92.TabIndex = 32;
            this.label92.Text = "Dateiformat";
            // 
            // _cbDateiFormatV8
            // 
            this._cbDateiFormatV8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._cbDateiFormatV8.FormattingEnabled = true;
            this._cbDateiFormatV8.Items.AddRange(new object[] {
                        "JPG",
                        "TIF",
                        "PNG",
                        "Original"});
            this._cbDateiFormatV8.Location = new System.Drawing.Point(102, 46);
            this._cbDateiFormatV8.Name = "_cbDateiFormatV8";
            this._cbDateiFormatV8.Size = new System.Drawing.Size(127, 21);
            this._cbDateiFormatV8.TabIndex = 33;
            this._cbDateiFormatV8.Text = "Original";
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(16, 23);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(59, 13);
            this.label93.TabIndex = 30;
            this.label93.Text = "Dateigröße";
            // 
            // _cbDateiGroesseV8
            // 
            this._cbDateiGroesseV8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._cbDateiGroesseV8.FormattingEnabled = true;
            this._cbDateiGroesseV8.Items.AddRange(new object[] {
                        "klein",
                        "mittel",
                        "groß",
                        "Original"});
            this._cbDateiGroesseV8.Location = new System.Drawing.Point(102, 19);
            this._cbDateiGroesseV8.Name = "_cbDateiGroesseV8";
            this._cbDateiGroesseV8.Size = new System.Drawing.Size(127, 21);
            this._cbDateiGroesseV8.TabIndex = 31;
            this._cbDateiGroesseV8.Text = "Original";
            // 
            // _btnRemoveVariante
            // 
            this._btnRemoveVariante.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnRemoveVariante.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnRemoveVariante.Enabled = false;
            this._btnRemoveVariante.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnRemoveVariante.FlatAppearance.BorderSize = 0;
            this._btnRemoveVariante.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnRemoveVariante.Image = global::com.mivenia.telvoBex.Properties.Resources.minus_32;
            this._btnRemoveVariante.Location = new System.Drawing.Point(534, 15);
            this._btnRemoveVariante.Name = "_btnRemoveVariante";
            this._btnRemoveVariante.Size = new System.Drawing.Size(20, 20);
            this._btnRemoveVariante.TabIndex = 41;
            this._btnRemoveVariante.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnRemoveVariante.UseVisualStyleBackColor = true;
            this._btnRemoveVariante.Click += new System.EventHandler(this.BtnRemoveVarianteClick);
            // 
            // _btnCreateVariante
            // 
            this._btnCreateVariante.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCreateVariante.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnCreateVariante.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnCreateVariante.FlatAppearance.BorderSize = 0;
            this._btnCreateVariante.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCreateVariante.Image = global::com.mivenia.telvoBex.Properties.Resources.plus_32;
            this._btnCreateVariante.Location = new System.Drawing.Point(508, 15);
            this._btnCreateVariante.Name = "_btnCreateVariante";
            this._btnCreateVariante.Size = new System.Drawing.Size(20, 20);
            this._btnCreateVariante.TabIndex = 40;
            this._btnCreateVariante.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnCreateVariante.UseVisualStyleBackColor = true;
            this._btnCreateVariante.Click += new System.EventHandler(this.BtnCreateVarianteClick);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this._chkVariantenGruppieren);
            this.groupBox10.Location = new System.Drawing.Point(298, 15);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(279, 71);
            this.groupBox10.TabIndex = 31;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Datenbank Optionen";
            // 
            // _chkVariantenGruppieren
            // 
            this._chkVariantenGruppieren.AutoSize = true;
            this._chkVariantenGruppieren.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkVariantenGruppieren.Location = new System.Drawing.Point(17, 23);
            this._chkVariantenGruppieren.Name = "_chkVariantenGruppieren";
            this._chkVariantenGruppieren.Size = new System.Drawing.Size(121, 17);
            this._chkVariantenGruppieren.TabIndex = 18;
            this._chkVariantenGruppieren.Text = "Varianten gruppieren";
            this._chkVariantenGruppieren.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this._btnSelectKeywordOrig);
            this.groupBox9.Controls.Add(this._btnSelectKategorieOrig);
            this.groupBox9.Controls.Add(this.label14);
            this.groupBox9.Controls.Add(this._txtSchlagwortOriginal);
            this.groupBox9.Controls.Add(this.label15);
            this.groupBox9.Controls.Add(this._txtKategorieOriginal);
            this.groupBox9.Location = new System.Drawing.Point(15, 15);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(279, 71);
            this.groupBox9.TabIndex = 30;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Beschriftung der Originale";
            // 
            // _btnSelectKeywordOrig
            // 
            this._btnSelectKeywordOrig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSelectKeywordOrig.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSelectKeywordOrig.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnSelectKeywordOrig.FlatAppearance.BorderSize = 0;
            this._btnSelectKeywordOrig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectKeywordOrig.Image = global::com.mivenia.telvoBex.Properties.Resources.Ellipse;
            this._btnSelectKeywordOrig.Location = new System.Drawing.Point(251, 41);
            this._btnSelectKeywordOrig.Name = "_btnSelectKeywordOrig";
            this._btnSelectKeywordOrig.Size = new System.Drawing.Size(18, 18);
            this._btnSelectKeywordOrig.TabIndex = 42;
            this._btnSelectKeywordOrig.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnSelectKeywordOrig.UseVisualStyleBackColor = true;
            this._btnSelectKeywordOrig.Click += new System.EventHandler(this.BtnSelectKeywordOrigClick);
            // 
            // _btnSelectKategorieOrig
            // 
            this._btnSelectKategorieOrig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSelectKategorieOrig.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSelectKategorieOrig.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnSelectKategorieOrig.FlatAppearance.BorderSize = 0;
            this._btnSelectKategorieOrig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectKategorieOrig.Image = global::com.mivenia.telvoBex.Properties.Resources.Ellipse;
            this._btnSelectKategorieOrig.Location = new System.Drawing.Point(251, 22);
            this._btnSelectKategorieOrig.Name = "_btnSelectKategorieOrig";
            this._btnSelectKategorieOrig.Size = new System.Drawing.Size(18, 18);
            this._btnSelectKategorieOrig.TabIndex = 41;
            this._btnSelectKategorieOrig.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnSelectKategorieOrig.UseVisualStyleBackColor = true;
            this._btnSelectKategorieOrig.Click += new System.EventHandler(this.BtnSelectKategorieOrigClick);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(11, 44);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(60, 13);
            this.label14.TabIndex = 39;
            this.label14.Text = "Schlagwort";
            // 
            // _txtSchlagwortOriginal
            // 
            this._txtSchlagwortOriginal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtSchlagwortOriginal.ElementName = null;
            this._txtSchlagwortOriginal.Label = this.label14;
            this._txtSchlagwortOriginal.Location = new System.Drawing.Point(80, 44);
            this._txtSchlagwortOriginal.Name = "_txtSchlagwortOriginal";
            this._txtSchlagwortOriginal.Separator = ' ';
            this._txtSchlagwortOriginal.ShortcutsEnabled = false;
            this._txtSchlagwortOriginal.Size = new System.Drawing.Size(164, 13);
            this._txtSchlagwortOriginal.TabIndex = 38;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(11, 25);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(52, 13);
            this.label15.TabIndex = 37;
            this.label15.Text = "Kategorie";
            // 
            // _txtKategorieOriginal
            // 
            this._txtKategorieOriginal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtKategorieOriginal.ElementName = null;
            this._txtKategorieOriginal.Label = this.label15;
            this._txtKategorieOriginal.Location = new System.Drawing.Point(80, 25);
            this._txtKategorieOriginal.Name = "_txtKategorieOriginal";
            this._txtKategorieOriginal.Separator = ' ';
            this._txtKategorieOriginal.ShortcutsEnabled = false;
            this._txtKategorieOriginal.Size = new System.Drawing.Size(164, 13);
            this._txtKategorieOriginal.TabIndex = 36;
            // 
            // _tabPageFilesystem
            // 
            this._tabPageFilesystem.BackColor = System.Drawing.SystemColors.Control;
            this._tabPageFilesystem.Controls.Add(this.groupBox16);
            this._tabPageFilesystem.Controls.Add(this.groupBox15);
            this._tabPageFilesystem.Controls.Add(this.groupBox14);
            this._tabPageFilesystem.Location = new System.Drawing.Point(4, 22);
            this._tabPageFilesystem.Name = "_tabPageFilesystem";
            this._tabPageFilesystem.Size = new System.Drawing.Size(522, 444);
            this._tabPageFilesystem.TabIndex = 2;
            this._tabPageFilesystem.Text = "Dateisystem";
            // 
            // groupBox16
            // 
            this.groupBox16.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox16.Controls.Add(this._txtExportverzeichnis);
            this.groupBox16.Controls.Add(this.label31);
            this.groupBox16.Controls.Add(this._btnSelectExportverzeichnis);
            this.groupBox16.Location = new System.Drawing.Point(15, 102);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(518, 63);
            this.groupBox16.TabIndex = 42;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "Export Verzeichnis";
            // 
            // _txtExportverzeichnis
            // 
            this._txtExportverzeichnis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._txtExportverzeichnis.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtExportverzeichnis.ElementName = null;
            this._txtExportverzeichnis.Label = this.label31;
            this._txtExportverzeichnis.Location = new System.Drawing.Point(104, 30);
            this._txtExportverzeichnis.Name = "_txtExportverzeichnis";
            this._txtExportverzeichnis.Separator = ' ';
            this._txtExportverzeichnis.ShortcutsEnabled = false;
            this._txtExportverzeichnis.Size = new System.Drawing.Size(372, 13);
            this._txtExportverzeichnis.TabIndex = 38;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(8, 30);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(90, 13);
            this.label31.TabIndex = 37;
            this.label31.Text = "Exportverzeichnis";
            // 
            // _btnSelectExportverzeichnis
            // 
            this._btnSelectExportverzeichnis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSelectExportverzeichnis.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSelectExportverzeichnis.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnSelectExportverzeichnis.FlatAppearance.BorderSize = 0;
            this._btnSelectExportverzeichnis.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectExportverzeichnis.Image = ((System.Drawing.Image)(resources.GetObject("_btnSelectExportverzeichnis.Image")));
            this._btnSelectExportverzeichnis.Location = new System.Drawing.Point(482, 27);
            this._btnSelectExportverzeichnis.Name = "_btnSelectExportverzeichnis";
            this._btnSelectExportverzeichnis.Size = new System.Drawing.Size(18, 18);
            this._btnSelectExportverzeichnis.TabIndex = 39;
            this._btnSelectExportverzeichnis.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._btnSelectExportverzeichnis.UseVisualStyleBackColor = true;
            this._btnSelectExportverzeichnis.Click += new System.EventHandler(this.BtnSelectExportverzeichnisClick);
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this._rdDatenbankExportPAI);
            this.groupBox15.Controls.Add(this._rdEinfacherDateiExport);
            this.groupBox15.Location = new System.Drawing.Point(247, 15);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(205, 78);
            this.groupBox15.TabIndex = 41;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Export Modus";
            // 
            // _rdDatenbankExportPAI
            // 
            this._rdDatenbankExportPAI.AutoSize = true;
            this._rdDatenbankExportPAI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._rdDatenbankExportPAI.Location = new System.Drawing.Point(17, 45);
            this._rdDatenbankExportPAI.Name = "_rdDatenbankExportPAI";
            this._rdDatenbankExportPAI.Size = new System.Drawing.Size(136, 17);
            this._rdDatenbankExportPAI.TabIndex = 37;
            this._rdDatenbankExportPAI.Text = "Datenbank Export (PAI)";
            this._rdDatenbankExportPAI.UseVisualStyleBackColor = true;
            // 
            // _rdEinfacherDateiExport
            // 
            this._rdEinfacherDateiExport.AutoSize = true;
            this._rdEinfacherDateiExport.Checked = true;
            this._rdEinfacherDateiExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._rdEinfacherDateiExport.Location = new System.Drawing.Point(17, 22);
            this._rdEinfacherDateiExport.Name = "_rdEinfacherDateiExport";
            this._rdEinfacherDateiExport.Size = new System.Drawing.Size(126, 17);
            this._rdEinfacherDateiExport.TabIndex = 36;
            this._rdEinfacherDateiExport.TabStop = true;
            this._rdEinfacherDateiExport.Text = "Einfacher Dateiexport";
            this._rdEinfacherDateiExport.UseVisualStyleBackColor = true;
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this._chkDateienUeberschreiben);
            this.groupBox14.Controls.Add(this._chkVerzeichnisVorDemExportLeeren);
            this.groupBox14.Location = new System.Drawing.Point(15, 15);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(224, 78);
            this.groupBox14.TabIndex = 40;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Dateisystem Export Optionen";
            // 
            // _chkDateienUeberschreiben
            // 
            this._chkDateienUeberschreiben.AutoSize = true;
            this._chkDateienUeberschreiben.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkDateienUeberschreiben.Location = new System.Drawing.Point(17, 46);
            this._chkDateienUeberschreiben.Name = "_chkDateienUeberschreiben";
            this._chkDateienUeberschreiben.Size = new System.Drawing.Size(130, 17);
            this._chkDateienUeberschreiben.TabIndex = 19;
            this._chkDateienUeberschreiben.Text = "Dateien überschreiben";
            this._chkDateienUeberschreiben.UseVisualStyleBackColor = true;
            // 
            // _chkVerzeichnisVorDemExportLeeren
            // 
            this._chkVerzeichnisVorDemExportLeeren.AutoSize = true;
            this._chkVerzeichnisVorDemExportLeeren.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkVerzeichnisVorDemExportLeeren.Location = new System.Drawing.Point(17, 23);
            this._chkVerzeichnisVorDemExportLeeren.Name = "_chkVerzeichnisVorDemExportLeeren";
            this._chkVerzeichnisVorDemExportLeeren.Size = new System.Drawing.Size(183, 17);
            this._chkVerzeichnisVorDemExportLeeren.TabIndex = 18;
            this._chkVerzeichnisVorDemExportLeeren.Text = "Verzeichnis vor dem Export leeren";
            this._chkVerzeichnisVorDemExportLeeren.UseVisualStyleBackColor = true;
            // 
            // _tabPageEmail
            // 
            this._tabPageEmail.BackColor = System.Drawing.SystemColors.Control;
            this._tabPageEmail.Controls.Add(this.groupBox21);
            this._tabPageEmail.Controls.Add(this.groupBox17);
            this._tabPageEmail.Location = new System.Drawing.Point(4, 22);
            this._tabPageEmail.Name = "_tabPageEmail";
            this._tabPageEmail.Size = new System.Drawing.Size(522, 444);
            this._tabPageEmail.TabIndex = 3;
            this._tabPageEmail.Text = "Email";
            // 
            // groupBox21
            // 
            this.groupBox21.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox21.Controls.Add(this._txtEmailAdresse);
            this.groupBox21.Controls.Add(this.label32);
            this.groupBox21.Controls.Add(this.label43);
            this.groupBox21.Controls.Add(this._txtEmailBenutzerName);
            this.groupBox21.Controls.Add(this._txtEmailFooter5);
            this.groupBox21.Controls.Add(this.label33);
            this.groupBox21.Controls.Add(this.label42);
            this.groupBox21.Controls.Add(this._txtEmailPasswort);
            this.groupBox21.Controls.Add(this._txtEmailFooter4);
            this.groupBox21.Controls.Add(this.label34);
            this.groupBox21.Controls.Add(this.label41);
            this.groupBox21.Controls.Add(this._txtPostausgangServer);
            this.groupBox21.Controls.Add(this._txtEmailFooter3);
            this.groupBox21.Controls.Add(this.label35);
            this.groupBox21.Controls.Add(this.label40);
            this.groupBox21.Controls.Add(this._txtAbsenderName);
            this.groupBox21.Controls.Add(this._txtEmailFooter2);
            this.groupBox21.Controls.Add(this.label36);
            this.groupBox21.Controls.Add(this.label39);
            this.groupBox21.Controls.Add(this._txtAnrede);
            this.groupBox21.Controls.Add(this._txtEmailFooter1);
            this.groupBox21.Controls.Add(this.label37);
            this.groupBox21.Controls.Add(this.label38);
            this.groupBox21.Controls.Add(this._txtGrussFloskel);
            this.groupBox21.Location = new System.Drawing.Point(15, 15);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(521, 249);
            this.groupBox21.TabIndex = 42;
            this.groupBox21.TabStop = false;
            this.groupBox21.Text = "Email Konfiguration";
            // 
            // _txtEmailAdresse
            // 
            this._txtEmailAdresse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._txtEmailAdresse.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtEmailAdresse.ElementName = null;
            this._txtEmailAdresse.Label = this.label32;
            this._txtEmailAdresse.Location = new System.Drawing.Point(133, 21);
            this._txtEmailAdresse.Name = "_txtEmailAdresse";
            this._txtEmailAdresse.Separator = ' ';
            this._txtEmailAdresse.ShortcutsEnabled = false;
            this._txtEmailAdresse.Size = new System.Drawing.Size(340, 13);
            this._txtEmailAdresse.TabIndex = 7;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(20, 21);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(73, 13);
            this.label32.TabIndex = 6;
            this.label32.Text = "Email Adresse";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(20, 218);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(100, 13);
            this.label43.TabIndex = 28;
            this.label43.Text = "Email Footer Zeile 5";
            // 
            // _txtEmailBenutzerName
            // 
            this._txtEmailBenutzerName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._txtEmailBenutzerName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtEmailBenutzerName.ElementName = null;
            this._txtEmailBenutzerName.Label = this.label33;
            this._txtEmailBenutzerName.Location = new System.Drawing.Point(133, 37);
            this._txtEmailBenutzerName.Name = "_txtEmailBenutzerName";
            this._txtEmailBenutzerName.Separator = ' ';
            this._txtEmailBenutzerName.ShortcutsEnabled = false;
            this._txtEmailBenutzerName.Size = new System.Drawing.Size(340, 13);
            this._txtEmailBenutzerName.TabIndex = 9;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(20, 37);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(103, 13);
            this.label33.TabIndex = 8;
            this.label33.Text = "Email Benutzername";
            // 
            // _txtEmailFooter5
            // 
            this._txtEmailFooter5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._txtEmailFooter5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtEmailFooter5.ElementName = null;
            this._txtEmailFooter5.Label = this.label43;
            this._txtEmailFooter5.Location = new System.Drawing.Point(133, 218);
            this._txtEmailFooter5.Name = "_txtEmailFooter5";
            this._txtEmailFooter5.Separator = ' ';
            this._txtEmailFooter5.ShortcutsEnabled = false;
            this._txtEmailFooter5.Size = new System.Drawing.Size(340, 13);
            this._txtEmailFooter5.TabIndex = 29;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(20, 202);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(100, 13);
            this.label42.TabIndex = 26;
            this.label42.Text = "Email Footer Zeile 4";
            // 
            // _txtEmailPasswort
            // 
            this._txtEmailPasswort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._txtEmailPasswort.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtEmailPasswort.ElementName = null;
            this._txtEmailPasswort.Label = this.label34;
            this._txtEmailPasswort.Location = new System.Drawing.Point(133, 53);
            this._txtEmailPasswort.Name = "_txtEmailPasswort";
            this._txtEmailPasswort.PasswordChar = '*';
            this._txtEmailPasswort.Separator = ' ';
            this._txtEmailPasswort.ShortcutsEnabled = false;
            this._txtEmailPasswort.Size = new System.Drawing.Size(340, 13);
            this._txtEmailPasswort.TabIndex = 11;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(20, 53);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(78, 13);
            this.label34.TabIndex = 10;
            this.label34.Text = "Email Passwort";
            // 
            // _txtEmailFooter4
            // 
            this._txtEmailFooter4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._txtEmailFooter4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtEmailFooter4.ElementName = null;
            this._txtEmailFooter4.Label = this.label42;
            this._txtEmailFooter4.Location = new System.Drawing.Point(133, 202);
            this._txtEmailFooter4.Name = "_txtEmailFooter4";
            this._txtEmailFooter4.Separator = ' ';
            this._txtEmailFooter4.ShortcutsEnabled = false;
            this._txtEmailFooter4.Size = new System.Drawing.Size(340, 13);
            this._txtEmailFooter4.TabIndex = 27;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(20, 186);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(100, 13);
            this.label41.TabIndex = 24;
            this.label41.Text = "Email Footer Zeile 3";
            // 
            // _txtPostausgangServer
            // 
            this._txtPostausgangServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._txtPostausgangServer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtPostausgangServer.ElementName = null;
            this._txtPostausgangServer.Label = this.label35;
            this._txtPostausgangServer.Location = new System.Drawing.Point(133, 75);
            this._txtPostausgangServer.Name = "_txtPostausgangServer";
            this._txtPostausgangServer.Separator = ' ';
            this._txtPostausgangServer.ShortcutsEnabled = false;
            this._txtPostausgangServer.Size = new System.Drawing.Size(340, 13);
            this._txtPostausgangServer.TabIndex = 13;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(20, 75);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(103, 13);
            this.label35.TabIndex = 12;
            this.label35.Text = "Postausgang Server";
            // 
            // _txtEmailFooter3
            // 
            this._txtEmailFooter3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._txtEmailFooter3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtEmailFooter3.ElementName = null;
            this._txtEmailFooter3.Label = this.label41;
            this._txtEmailFooter3.Location = new System.Drawing.Point(133, 186);
            this._txtEmailFooter3.Name = "_txtEmailFooter3";
            this._txtEmailFooter3.Separator = ' ';
            this._txtEmailFooter3.ShortcutsEnabled = false;
            this._txtEmailFooter3.Size = new System.Drawing.Size(340, 13);
            this._txtEmailFooter3.TabIndex = 25;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(20, 170);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(100, 13);
            this.label40.TabIndex = 22;
            this.label40.Text = "Email Footer Zeile 2";
            // 
            // _txtAbsenderName
            // 
            this._txtAbsenderName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._txtAbsenderName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtAbsenderName.ElementName = null;
            this._txtAbsenderName.Label = this.label36;
            this._txtAbsenderName.Location = new System.Drawing.Point(133, 97);
            this._txtAbsenderName.Name = "_txtAbsenderName";
            this._txtAbsenderName.Separator = ' ';
            this._txtAbsenderName.ShortcutsEnabled = false;
            this._txtAbsenderName.Size = new System.Drawing.Size(340, 13);
            this._txtAbsenderName.TabIndex = 15;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(20, 97);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(83, 13);
            this.label36.TabIndex = 14;
            this.label36.Text = "Absender Name";
            // 
            // _txtEmailFooter2
            // 
            this._txtEmailFooter2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._txtEmailFooter2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtEmailFooter2.ElementName = null;
            this._txtEmailFooter2.Label = this.label40;
            this._txtEmailFooter2.Location = new System.Drawing.Point(133, 170);
            this._txtEmailFooter2.Name = "_txtEmailFooter2";
            this._txtEmailFooter2.Separator = ' ';
            this._txtEmailFooter2.ShortcutsEnabled = false;
            this._txtEmailFooter2.Size = new System.Drawing.Size(340, 13);
            this._txtEmailFooter2.TabIndex = 23;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(20, 154);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(100, 13);
            this.label39.TabIndex = 20;
            this.label39.Text = "Email Footer Zeile 1";
            // 
            // _txtAnrede
            // 
            this._txtAnrede.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._txtAnrede.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtAnrede.ElementName = null;
            this._txtAnrede.Label = this.label37;
            this._txtAnrede.Location = new System.Drawing.Point(133, 113);
            this._txtAnrede.Name = "_txtAnrede";
            this._txtAnrede.Separator = ' ';
            this._txtAnrede.ShortcutsEnabled = false;
            this._txtAnrede.Size = new System.Drawing.Size(340, 13);
            this._txtAnrede.TabIndex = 17;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(20, 113);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(41, 13);
            this.label37.TabIndex = 16;
            this.label37.Text = "Anrede";
            // 
            // _txtEmailFooter1
            // 
            this._txtEmailFooter1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._txtEmailFooter1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtEmailFooter1.ElementName = null;
            this._txtEmailFooter1.Label = this.label39;
            this._txtEmailFooter1.Location = new System.Drawing.Point(133, 154);
            this._txtEmailFooter1.Name = "_txtEmailFooter1";
            this._txtEmailFooter1.Separator = ' ';
            this._txtEmailFooter1.ShortcutsEnabled = false;
            this._txtEmailFooter1.Size = new System.Drawing.Size(340, 13);
            this._txtEmailFooter1.TabIndex = 21;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(20, 129);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(60, 13);
            this.label38.TabIndex = 18;
            this.label38.Text = "Grußfloskel";
            // 
            // _txtGrussFloskel
            // 
            this._txtGrussFloskel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._txtGrussFloskel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtGrussFloskel.ElementName = null;
            this._txtGrussFloskel.Label = this.label38;
            this._txtGrussFloskel.Location = new System.Drawing.Point(133, 129);
            this._txtGrussFloskel.Name = "_txtGrussFloskel";
            this._txtGrussFloskel.Separator = ' ';
            this._txtGrussFloskel.ShortcutsEnabled = false;
            this._txtGrussFloskel.Size = new System.Drawing.Size(340, 13);
            this._txtGrussFloskel.TabIndex = 19;
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.label12);
            this.groupBox17.Controls.Add(this._txtPassPhraseZurVerschluesselung);
            this.groupBox17.Controls.Add(this.label46);
            this.groupBox17.Controls.Add(this._txtMaximaleGroesseDateiAnhang);
            this.groupBox17.Controls.Add(this.label45);
            this.groupBox17.Controls.Add(this._txtMaximaleAnzahlBilderProMail);
            this.groupBox17.Controls.Add(this.label44);
            this.groupBox17.Controls.Add(this._txtSslPort);
            this.groupBox17.Controls.Add(this._chkSslVerwenden);
            this.groupBox17.Controls.Add(this._chkExifMetaDatenAnzeigen);
            this.groupBox17.Controls.Add(this._chkDateiMetaDatenAnzeigen);
            this.groupBox17.Controls.Add(this._chkIptcDatenAnzeigen);
            this.groupBox17.Controls.Add(this._chkMiveniaMetadatenAnzeigen);
            this.groupBox17.Location = new System.Drawing.Point(15, 271);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(512, 123);
            this.groupBox17.TabIndex = 41;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "Email Optionen";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(204, 77);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(159, 13);
            this.label12.TabIndex = 30;
            this.label12.Text = "Passphrase zur Verschlüsselung";
            // 
            // _txtPassPhraseZurVerschluesselung
            // 
            this._txtPassPhraseZurVerschluesselung.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtPassPhraseZurVerschluesselung.ElementName = null;
            this._txtPassPhraseZurVerschluesselung.Label = this.label12;
            this._txtPassPhraseZurVerschluesselung.Location = new System.Drawing.Point(204, 93);
            this._txtPassPhraseZurVerschluesselung.Name = "_txtPassPhraseZurVerschluesselung";
            this._txtPassPhraseZurVerschluesselung.Separator = ' ';
            this._txtPassPhraseZurVerschluesselung.ShortcutsEnabled = false;
            this._txtPassPhraseZurVerschluesselung.Size = new System.Drawing.Size(266, 13);
            this._txtPassPhraseZurVerschluesselung.TabIndex = 31;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(204, 42);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(172, 13);
            this.label46.TabIndex = 28;
            this.label46.Text = "Maximale Größe Dateianhang [MB]";
            // 
            // _txtMaximaleGroesseDateiAnhang
            // 
            this._txtMaximaleGroesseDateiAnhang.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtMaximaleGroesseDateiAnhang.ElementName = null;
            this._txtMaximaleGroesseDateiAnhang.Label = this.label46;
            this._txtMaximaleGroesseDateiAnhang.Location = new System.Drawing.Point(381, 42);
            this._txtMaximaleGroesseDateiAnhang.Name = "_txtMaximaleGroesseDateiAnhang";
            this._txtMaximaleGroesseDateiAnhang.Separator = ' ';
            this._txtMaximaleGroesseDateiAnhang.ShortcutsEnabled = false;
            this._txtMaximaleGroesseDateiAnhang.Size = new System.Drawing.Size(92, 13);
            this._txtMaximaleGroesseDateiAnhang.TabIndex = 29;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(204, 25);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(155, 13);
            this.label45.TabIndex = 26;
            this.label45.Text = "Maximale Anzahl Bilder pro Mail";
            // 
            // _txtMaximaleAnzahlBilderProMail
            // 
            this._txtMaximaleAnzahlBilderProMail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtMaximaleAnzahlBilderProMail.ElementName = null;
            this._txtMaximaleAnzahlBilderProMail.Label = this.label45;
            this._txtMaximaleAnzahlBilderProMail.Location = new System.Drawing.Point(381, 25);
            this._txtMaximaleAnzahlBilderProMail.Name = "_txtMaximaleAnzahlBilderProMail";
            this._txtMaximaleAnzahlBilderProMail.Separator = ' ';
            this._txtMaximaleAnzahlBilderProMail.ShortcutsEnabled = false;
            this._txtMaximaleAnzahlBilderProMail.Size = new System.Drawing.Size(92, 13);
            this._txtMaximaleAnzahlBilderProMail.TabIndex = 27;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(204, 59);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(49, 13);
            this.label44.TabIndex = 24;
            this.label44.Text = "SSL Port";
            // 
            // _txtSslPort
            // 
            this._txtSslPort.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtSslPort.ElementName = null;
            this._txtSslPort.Label = this.label44;
            this._txtSslPort.Location = new System.Drawing.Point(381, 59);
            this._txtSslPort.Name = "_txtSslPort";
            this._txtSslPort.Separator = ' ';
            this._txtSslPort.ShortcutsEnabled = false;
            this._txtSslPort.Size = new System.Drawing.Size(92, 13);
            this._txtSslPort.TabIndex = 25;
            // 
            // _chkSslVerwenden
            // 
            this._chkSslVerwenden.AutoSize = true;
            this._chkSslVerwenden.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkSslVerwenden.Location = new System.Drawing.Point(17, 93);
            this._chkSslVerwenden.Name = "_chkSslVerwenden";
            this._chkSslVerwenden.Size = new System.Drawing.Size(99, 17);
            this._chkSslVerwenden.TabIndex = 23;
            this._chkSslVerwenden.Text = "SSL verwenden";
            this._chkSslVerwenden.UseVisualStyleBackColor = true;
            // 
            // _chkExifMetaDatenAnzeigen
            // 
            this._chkExifMetaDatenAnzeigen.AutoSize = true;
            this._chkExifMetaDatenAnzeigen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkExifMetaDatenAnzeigen.Location = new System.Drawing.Point(17, 74);
            this._chkExifMetaDatenAnzeigen.Name = "_chkExifMetaDatenAnzeigen";
            this._chkExifMetaDatenAnzeigen.Size = new System.Drawing.Size(146, 17);
            this._chkExifMetaDatenAnzeigen.TabIndex = 21;
            this._chkExifMetaDatenAnzeigen.Text = "EXIF Metadaten anzeigen";
            this._chkExifMetaDatenAnzeigen.UseVisualStyleBackColor = true;
            // 
            // _chkDateiMetaDatenAnzeigen
            // 
            this._chkDateiMetaDatenAnzeigen.AutoSize = true;
            this._chkDateiMetaDatenAnzeigen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkDateiMetaDatenAnzeigen.Location = new System.Drawing.Point(17, 57);
            this._chkDateiMetaDatenAnzeigen.Name = "_chkDateiMetaDatenAnzeigen";
            this._chkDateiMetaDatenAnzeigen.Size = new System.Drawing.Size(148, 17);
            this._chkDateiMetaDatenAnzeigen.TabIndex = 20;
            this._chkDateiMetaDatenAnzeigen.Text = "Datei Metadaten anzeigen";
            this._chkDateiMetaDatenAnzeigen.UseVisualStyleBackColor = true;
            // 
            // _chkIptcDatenAnzeigen
            // 
            this._chkIptcDatenAnzeigen.AutoSize = true;
            this._chkIptcDatenAnzeigen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkIptcDatenAnzeigen.Location = new System.Drawing.Point(17, 40);
            this._chkIptcDatenAnzeigen.Name = "_chkIptcDatenAnzeigen";
            this._chkIptcDatenAnzeigen.Size = new System.Drawing.Size(125, 17);
            this._chkIptcDatenAnzeigen.TabIndex = 19;
            this._chkIptcDatenAnzeigen.Text = "IPTC Daten anzeigen";
            this._chkIptcDatenAnzeigen.UseVisualStyleBackColor = true;
            // 
            // _chkMiveniaMetadatenAnzeigen
            // 
            this._chkMiveniaMetadatenAnzeigen.AutoSize = true;
            this._chkMiveniaMetadatenAnzeigen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._chkMiveniaMetadatenAnzeigen.Location = new System.Drawing.Point(17, 23);
            this._chkMiveniaMetadatenAnzeigen.Name = "_chkMiveniaMetadatenAnzeigen";
            this._chkMiveniaMetadatenAnzeigen.Size = new System.Drawing.Size(151, 17);
            this._chkMiveniaMetadatenAnzeigen.TabIndex = 18;
            this._chkMiveniaMetadatenAnzeigen.Text = "mivenia Metadaten anzeigen";
            this._chkMiveniaMetadatenAnzeigen.UseVisualStyleBackColor = true;
            // 
            // _tabPageFTP
            // 
            this._tabPageFTP.BackColor = System.Drawing.SystemColors.Control;
            this._tabPageFTP.Controls.Add(this.groupBox18);
            this._tabPageFTP.Location = new System.Drawing.Point(4, 22);
            this._tabPageFTP.Name = "_tabPageFTP";
            this._tabPageFTP.Size = new System.Drawing.Size(522, 444);
            this._tabPageFTP.TabIndex = 4;
            this._tabPageFTP.Text = "FTP";
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.label51);
            this.groupBox18.Controls.Add(this._txtTimeOut);
            this.groupBox18.Controls.Add(this.label50);
            this.groupBox18.Controls.Add(this._txtPasswort);
            this.groupBox18.Controls.Add(this.label47);
            this.groupBox18.Controls.Add(this._txtBenutzerName);
            this.groupBox18.Controls.Add(this.label48);
            this.groupBox18.Controls.Add(this._txtServerName);
            this.groupBox18.Controls.Add(this.label49);
            this.groupBox18.Controls.Add(this._txtPort);
            this.groupBox18.Controls.Add(this._chkBinaerModus);
            this.groupBox18.Location = new System.Drawing.Point(15, 15);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(455, 163);
            this.groupBox18.TabIndex = 42;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "FTP Optionen";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(15, 88);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(45, 13);
            this.label51.TabIndex = 32;
            this.label51.Text = "Timeout";
            // 
            // _txtTimeOut
            // 
            this._txtTimeOut.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtTimeOut.ElementName = null;
            this._txtTimeOut.Label = this.label51;
            this._txtTimeOut.Location = new System.Drawing.Point(117, 88);
            this._txtTimeOut.Name = "_txtTimeOut";
            this._txtTimeOut.Separator = ' ';
            this._txtTimeOut.ShortcutsEnabled = false;
            this._txtTimeOut.Size = new System.Drawing.Size(77, 13);
            this._txtTimeOut.TabIndex = 33;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(15, 67);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(50, 13);
            this.label50.TabIndex = 30;
            this.label50.Text = "Passwort";
            // 
            // _txtPasswort
            // 
            this._txtPasswort.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtPasswort.ElementName = null;
            this._txtPasswort.Label = this.label50;
            this._txtPasswort.Location = new System.Drawing.Point(117, 67);
            this._txtPasswort.Name = "_txtPasswort";
            this._txtPasswort.PasswordChar = '*';
            this._txtPasswort.Separator = ' ';
            this._txtPasswort.ShortcutsEnabled = false;
            this._txtPasswort.Size = new System.Drawing.Size(316, 13);
            this._txtPasswort.TabIndex = 31;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(15, 46);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(80, 13);
            this.label47.TabIndex = 28;
            this.label47.Text = "Benutzer Name";
            // 
            // _txtBenutzerName
            // 
            this._txtBenutzerName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtBenutzerName.ElementName = null;
            this._txtBenutzerName.Label = this.label47;
            this._txtBenutzerName.Location = new System.Drawing.Point(117, 46);
            this._txtBenutzerName.Name = "_txtBenutzerName";
            this._txtBenutzerName.Separator = ' ';
            this._txtBenutzerName.ShortcutsEnabled = false;
            this._txtBenutzerName.Size = new System.Drawing.Size(316, 13);
            this._txtBenutzerName.TabIndex = 29;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(15, 25);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(69, 13);
            this.label48.TabIndex = 26;
            this.label48.Text = "Server Name";
            // 
            // _txtServerName
            // 
            this._txtServerName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtServerName.ElementName = null;
            this._txtServerName.Label = this.label48;
            this._txtServerName.Location = new System.Drawing.Point(117, 25);
            this._txtServerName.Name = "_txtServerName";
            this._txtServerName.Separator = ' ';
            this._txtServerName.ShortcutsEnabled = false;
            this._txtServerName.Size = new System.Drawing.Size(316, 13);
            this._txtServerName.TabIndex = 27;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(15, 109);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(26, 13);
            this.label49.TabIndex = 24;
            this.label49.Text = "Port";
            // 
            // _txtPort
            // 
            this._txtPort.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtPort.ElementName = null;
            this._txtPort.Label = this.label49;
            this._txtPort.Location = new System.Drawing.Point(117, 109);
            this._txtPort.Name = "_txtPort";
        }
    }
}

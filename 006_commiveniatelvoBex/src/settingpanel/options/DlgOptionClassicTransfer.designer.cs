namespace com.mivenia.telvoBex.settingpanel.options {
    partial class DlgOptionClassicTransfer {

        private void InitializeComponentPart2() {
			this.groupBox8.Controls.Add(this._btnSelectKeyWordV1);
			this.groupBox8.Controls.Add(this._btnSelectKategorieV1);
			this.groupBox8.Controls.Add(this.label98);
			this.groupBox8.Controls.Add(this._txtSchlagwortV1);
			this.groupBox8.Controls.Add(this.label99);
			this.groupBox8.Controls.Add(this._txtKategorieV1);
			this.groupBox8.Controls.Add(this.label8);
			this.groupBox8.Controls.Add(this._cbFarbraumV1);
			this.groupBox8.Controls.Add(this.label10);
			this.groupBox8.Controls.Add(this._cbDateiFormatV1);
			this.groupBox8.Controls.Add(this.label11);
			this.groupBox8.Controls.Add(this._cbDateiGroesseV1);
			this.groupBox8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox8.Location = new System.Drawing.Point(3, 3);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(534, 110);
			this.groupBox8.TabIndex = 29;
			this.groupBox8.TabStop = false;
			// 
			// _btnSelectKeyWordV1
			// 
			this._btnSelectKeyWordV1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._btnSelectKeyWordV1.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnSelectKeyWordV1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._btnSelectKeyWordV1.FlatAppearance.BorderSize = 0;
			this._btnSelectKeyWordV1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._btnSelectKeyWordV1.Image = global::com.mivenia.telvoBex.Properties.Resources.Ellipse;
			this._btnSelectKeyWordV1.Location = new System.Drawing.Point(470, 47);
			this._btnSelectKeyWordV1.Name = "_btnSelectKeyWordV1";
			this._btnSelectKeyWordV1.Size = new System.Drawing.Size(18, 18);
			this._btnSelectKeyWordV1.TabIndex = 43;
			this._btnSelectKeyWordV1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._btnSelectKeyWordV1.UseVisualStyleBackColor = true;
			this._btnSelectKeyWordV1.Click += new System.EventHandler(this.BtnSelectKeyWordV1Click);
			// 
			// _btnSelectKategorieV1
			// 
			this._btnSelectKategorieV1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._btnSelectKategorieV1.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnSelectKategorieV1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._btnSelectKategorieV1.FlatAppearance.BorderSize = 0;
			this._btnSelectKategorieV1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._btnSelectKategorieV1.Image = global::com.mivenia.telvoBex.Properties.Resources.Ellipse;
			this._btnSelectKategorieV1.Location = new System.Drawing.Point(470, 20);
			this._btnSelectKategorieV1.Name = "_btnSelectKategorieV1";
			this._btnSelectKategorieV1.Size = new System.Drawing.Size(18, 18);
			this._btnSelectKategorieV1.TabIndex = 42;
			this._btnSelectKategorieV1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._btnSelectKategorieV1.UseVisualStyleBackColor = true;
			this._btnSelectKategorieV1.Click += new System.EventHandler(this.BtnSelectKategorieV1Click);
			// 
			// label98
			// 
			this.label98.AutoSize = true;
			this.label98.Location = new System.Drawing.Point(244, 50);
			this.label98.Name = "label98";
			this.label98.Size = new System.Drawing.Size(60, 13);
			this.label98.TabIndex = 39;
			this.label98.Text = "Schlagwort";
			// 
			// _txtSchlagwortV1
			// 
			this._txtSchlagwortV1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._txtSchlagwortV1.ElementName = null;
			this._txtSchlagwortV1.Label = this.label98;
			this._txtSchlagwortV1.Location = new System.Drawing.Point(313, 50);
			this._txtSchlagwortV1.Name = "_txtSchlagwortV1";
			this._txtSchlagwortV1.Separator = ' ';
			this._txtSchlagwortV1.ShortcutsEnabled = false;
			this._txtSchlagwortV1.Size = new System.Drawing.Size(134, 13);
			this._txtSchlagwortV1.TabIndex = 38;
			// 
			// label99
			// 
			this.label99.AutoSize = true;
			this.label99.Location = new System.Drawing.Point(244, 23);
			this.label99.Name = "label99";
			this.label99.Size = new System.Drawing.Size(52, 13);
			this.label99.TabIndex = 37;
			this.label99.Text = "Kategorie";
			// 
			// _txtKategorieV1
			// 
			this._txtKategorieV1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._txtKategorieV1.ElementName = null;
			this._txtKategorieV1.Label = this.label99;
			this._txtKategorieV1.Location = new System.Drawing.Point(313, 23);
			this._txtKategorieV1.Name = "_txtKategorieV1";
			this._txtKategorieV1.Separator = ' ';
			this._txtKategorieV1.ShortcutsEnabled = false;
			this._txtKategorieV1.Size = new System.Drawing.Size(134, 13);
			this._txtKategorieV1.TabIndex = 36;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(16, 75);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(51, 13);
			this.label8.TabIndex = 34;
			this.label8.Text = "Farbraum";
			// 
			// _cbFarbraumV1
			// 
			this._cbFarbraumV1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._cbFarbraumV1.FormattingEnabled = true;
			this._cbFarbraumV1.Items.AddRange(new object[] {
            "RGB",
            "CMYK",
            "Graustufen",
            "Original"});
			this._cbFarbraumV1.Location = new System.Drawing.Point(102, 71);
			this._cbFarbraumV1.Name = "_cbFarbraumV1";
			this._cbFarbraumV1.Size = new System.Drawing.Size(127, 21);
			this._cbFarbraumV1.TabIndex = 35;
			this._cbFarbraumV1.Text = "Original";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(16, 50);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(61, 13);
			this.label10.TabIndex = 32;
			this.label10.Text = "Dateiformat";
			// 
			// _cbDateiFormatV1
			// 
			this._cbDateiFormatV1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._cbDateiFormatV1.FormattingEnabled = true;
			this._cbDateiFormatV1.Items.AddRange(new object[] {
            "JPG",
            "TIF",
            "PNG",
            "Original"});
			this._cbDateiFormatV1.Location = new System.Drawing.Point(102, 46);
			this._cbDateiFormatV1.Name = "_cbDateiFormatV1";
			this._cbDateiFormatV1.Size = new System.Drawing.Size(127, 21);
			this._cbDateiFormatV1.TabIndex = 33;
			this._cbDateiFormatV1.Text = "Original";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(16, 23);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(59, 13);
			this.label11.TabIndex = 30;
			this.label11.Text = "Dateigröße";
			// 
			// _cbDateiGroesseV1
			// 
			this._cbDateiGroesseV1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._cbDateiGroesseV1.FormattingEnabled = true;
			this._cbDateiGroesseV1.Items.AddRange(new object[] {
            "klein",
            "mittel",
            "groß",
            "Original"});
			this._cbDateiGroesseV1.Location = new System.Drawing.Point(102, 19);
			this._cbDateiGroesseV1.Name = "_cbDateiGroesseV1";
			this._cbDateiGroesseV1.Size = new System.Drawing.Size(127, 21);
			this._cbDateiGroesseV1.TabIndex = 31;
			this._cbDateiGroesseV1.Text = "Original";
			// 
			// _tabPageV2
			// 
			this._tabPageV2.BackColor = System.Drawing.SystemColors.Control;
			this._tabPageV2.Controls.Add(this.groupBox11);
			this._tabPageV2.Location = new System.Drawing.Point(4, 22);
			this._tabPageV2.Name = "_tabPageV2";
			this._tabPageV2.Padding = new System.Windows.Forms.Padding(3);
			this._tabPageV2.Size = new System.Drawing.Size(540, 116);
			this._tabPageV2.TabIndex = 1;
			this._tabPageV2.Text = "Variante 2";
			// 
			// groupBox11
			// 
			this.groupBox11.Controls.Add(this._btnSelectKeyWordV2);
			this.groupBox11.Controls.Add(this._btnSelectKategorieV2);
			this.groupBox11.Controls.Add(this.label16);
			this.groupBox11.Controls.Add(this._txtSchlagwortV2);
			this.groupBox11.Controls.Add(this.label17);
			this.groupBox11.Controls.Add(this._txtKategorieV2);
			this.groupBox11.Controls.Add(this.label18);
			this.groupBox11.Controls.Add(this._cbFarbraumV2);
			this.groupBox11.Controls.Add(this.label19);
			this.groupBox11.Controls.Add(this._cbDateiFormatV2);
			this.groupBox11.Controls.Add(this.label20);
			this.groupBox11.Controls.Add(this._cbDateiGroesseV2);
			this.groupBox11.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox11.Location = new System.Drawing.Point(3, 3);
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.Size = new System.Drawing.Size(534, 110);
			this.groupBox11.TabIndex = 32;
			this.groupBox11.TabStop = false;
			// 
			// _btnSelectKeyWordV2
			// 
			this._btnSelectKeyWordV2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._btnSelectKeyWordV2.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnSelectKeyWordV2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._btnSelectKeyWordV2.FlatAppearance.BorderSize = 0;
			this._btnSelectKeyWordV2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._btnSelectKeyWordV2.Image = global::com.mivenia.telvoBex.Properties.Resources.Ellipse;
			this._btnSelectKeyWordV2.Location = new System.Drawing.Point(470, 47);
			this._btnSelectKeyWordV2.Name = "_btnSelectKeyWordV2";
			this._btnSelectKeyWordV2.Size = new System.Drawing.Size(18, 18);
			this._btnSelectKeyWordV2.TabIndex = 45;
			this._btnSelectKeyWordV2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._btnSelectKeyWordV2.UseVisualStyleBackColor = true;
			this._btnSelectKeyWordV2.Click += new System.EventHandler(this.BtnSelectKeyWordV2Click);
			// 
			// _btnSelectKategorieV2
			// 
			this._btnSelectKategorieV2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._btnSelectKategorieV2.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnSelectKategorieV2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._btnSelectKategorieV2.FlatAppearance.BorderSize = 0;
			this._btnSelectKategorieV2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._btnSelectKategorieV2.Image = global::com.mivenia.telvoBex.Properties.Resources.Ellipse;
			this._btnSelectKategorieV2.Location = new System.Drawing.Point(470, 20);
			this._btnSelectKategorieV2.Name = "_btnSelectKategorieV2";
			this._btnSelectKategorieV2.Size = new System.Drawing.Size(18, 18);
			this._btnSelectKategorieV2.TabIndex = 44;
			this._btnSelectKategorieV2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._btnSelectKategorieV2.UseVisualStyleBackColor = true;
			this._btnSelectKategorieV2.Click += new System.EventHandler(this.BtnSelectKategorieV2Click);
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(244, 50);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(60, 13);
			this.label16.TabIndex = 39;
			this.label16.Text = "Schlagwort";
			// 
			// _txtSchlagwortV2
			// 
			this._txtSchlagwortV2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._txtSchlagwortV2.ElementName = null;
			this._txtSchlagwortV2.Label = this.label16;
			this._txtSchlagwortV2.Location = new System.Drawing.Point(313, 50);
			this._txtSchlagwortV2.Name = "_txtSchlagwortV2";
			this._txtSchlagwortV2.Separator = ' ';
			this._txtSchlagwortV2.ShortcutsEnabled = false;
			this._txtSchlagwortV2.Size = new System.Drawing.Size(134, 13);
			this._txtSchlagwortV2.TabIndex = 38;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(244, 23);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(52, 13);
			this.label17.TabIndex = 37;
			this.label17.Text = "Kategorie";
			// 
			// _txtKategorieV2
			// 
			this._txtKategorieV2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._txtKategorieV2.ElementName = null;
			this._txtKategorieV2.Label = this.label17;
			this._txtKategorieV2.Location = new System.Drawing.Point(313, 23);
			this._txtKategorieV2.Name = "_txtKategorieV2";
			this._txtKategorieV2.Separator = ' ';
			this._txtKategorieV2.ShortcutsEnabled = false;
			this._txtKategorieV2.Size = new System.Drawing.Size(134, 13);
			this._txtKategorieV2.TabIndex = 36;
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(16, 75);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(51, 13);
			this.label18.TabIndex = 34;
			this.label18.Text = "Farbraum";
			// 
			// _cbFarbraumV2
			// 
			this._cbFarbraumV2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._cbFarbraumV2.FormattingEnabled = true;
			this._cbFarbraumV2.Items.AddRange(new object[] {
            "RGB",
            "CMYK",
            "Graustufen",
            "Original"});
			this._cbFarbraumV2.Location = new System.Drawing.Point(102, 71);
			this._cbFarbraumV2.Name = "_cbFarbraumV2";
			this._cbFarbraumV2.Size = new System.Drawing.Size(127, 21);
			this._cbFarbraumV2.TabIndex = 35;
			this._cbFarbraumV2.Text = "Original";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(16, 50);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(61, 13);
			this.label19.TabIndex = 32;
			this.label19.Text = "Dateiformat";
			// 
			// _cbDateiFormatV2
			// 
			this._cbDateiFormatV2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._cbDateiFormatV2.FormattingEnabled = true;
			this._cbDateiFormatV2.Items.AddRange(new object[] {
            "JPG",
            "TIF",
            "PNG",
            "Original"});
			this._cbDateiFormatV2.Location = new System.Drawing.Point(102, 46);
			this._cbDateiFormatV2.Name = "_cbDateiFormatV2";
			this._cbDateiFormatV2.Size = new System.Drawing.Size(127, 21);
			this._cbDateiFormatV2.TabIndex = 33;
			this._cbDateiFormatV2.Text = "Original";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(16, 23);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(59, 13);
			this.label20.TabIndex = 30;
			this.label20.Text = "Dateigröße";
			// 
			// _cbDateiGroesseV2
			// 
			this._cbDateiGroesseV2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._cbDateiGroesseV2.FormattingEnabled = true;
			this._cbDateiGroesseV2.Items.AddRange(new object[] {
            "klein",
            "mittel",
            "groß",
            "Original"});
			this._cbDateiGroesseV2.Location = new System.Drawing.Point(102, 19);
			this._cbDateiGroesseV2.Name = "_cbDateiGroesseV2";
			this._cbDateiGroesseV2.Size = new System.Drawing.Size(127, 21);
			this._cbDateiGroesseV2.TabIndex = 31;
			this._cbDateiGroesseV2.Text = "Original";
			// 
			// _tabPageV3
			// 
			this._tabPageV3.BackColor = System.Drawing.SystemColors.Control;
			this._tabPageV3.Controls.Add(this.groupBox12);
			this._tabPageV3.Location = new System.Drawing.Point(4, 22);
			this._tabPageV3.Name = "_tabPageV3";
			this._tabPageV3.Padding = new System.Windows.Forms.Padding(3);
			this._tabPageV3.Size = new System.Drawing.Size(540, 116);
			this._tabPageV3.TabIndex = 2;
			this._tabPageV3.Text = "Variante 3";
			// 
			// groupBox12
			// 
			this.groupBox12.Controls.Add(this._btnSelectKeyWordV3);
			this.groupBox12.Controls.Add(this._btnSelectKategorieV3);
			this.groupBox12.Controls.Add(this.label21);
			this.groupBox12.Controls.Add(this._txtSchlagwortV3);
			this.groupBox12.Controls.Add(this.label22);
			this.groupBox12.Controls.Add(this._txtKategorieV3);
			this.groupBox12.Controls.Add(this.label23);
			this.groupBox12.Controls.Add(this._cbFarbraumV3);
			this.groupBox12.Controls.Add(this.label24);
			this.groupBox12.Controls.Add(this._cbDateiFormatV3);
			this.groupBox12.Controls.Add(this.label25);
			this.groupBox12.Controls.Add(this._cbDateiGroesseV3);
			this.groupBox12.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox12.Location = new System.Drawing.Point(3, 3);
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.Size = new System.Drawing.Size(534, 110);
			this.groupBox12.TabIndex = 33;
			this.groupBox12.TabStop = false;
			// 
			// _btnSelectKeyWordV3
			// 
			this._btnSelectKeyWordV3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._btnSelectKeyWordV3.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnSelectKeyWordV3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._btnSelectKeyWordV3.FlatAppearance.BorderSize = 0;
			this._btnSelectKeyWordV3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._btnSelectKeyWordV3.Image = global::com.mivenia.telvoBex.Properties.Resources.Ellipse;
			this._btnSelectKeyWordV3.Location = new System.Drawing.Point(470, 47);
			this._btnSelectKeyWordV3.Name = "_btnSelectKeyWordV3";
			this._btnSelectKeyWordV3.Size = new System.Drawing.Size(18, 18);
			this._btnSelectKeyWordV3.TabIndex = 47;
			this._btnSelectKeyWordV3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._btnSelectKeyWordV3.UseVisualStyleBackColor = true;
			this._btnSelectKeyWordV3.Click += new System.EventHandler(this.BtnSelectKeyWordV3Click);
			// 
			// _btnSelectKategorieV3
			// 
			this._btnSelectKategorieV3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._btnSelectKategorieV3.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnSelectKategorieV3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._btnSelectKategorieV3.FlatAppearance.BorderSize = 0;
			this._btnSelectKategorieV3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._btnSelectKategorieV3.Image = global::com.mivenia.telvoBex.Properties.Resources.Ellipse;
			this._btnSelectKategorieV3.Location = new System.Drawing.Point(470, 20);
			this._btnSelectKategorieV3.Name = "_btnSelectKategorieV3";
			this._btnSelectKategorieV3.Size = new System.Drawing.Size(18, 18);
			this._btnSelectKategorieV3.TabIndex = 46;
			this._btnSelectKategorieV3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._btnSelectKategorieV3.UseVisualStyleBackColor = true;
			this._btnSelectKategorieV3.Click += new System.EventHandler(this.BtnSelectKategorieV3Click);
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(244, 50);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(60, 13);
			this.label21.TabIndex = 39;
			this.label21.Text = "Schlagwort";
			// 
			// _txtSchlagwortV3
			// 
			this._txtSchlagwortV3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._txtSchlagwortV3.ElementName = null;
			this._txtSchlagwortV3.Label = this.label21;
			this._txtSchlagwortV3.Location = new System.Drawing.Point(313, 50);
			this._txtSchlagwortV3.Name = "_txtSchlagwortV3";
			this._txtSchlagwortV3.Separator = ' ';
			this._txtSchlagwortV3.ShortcutsEnabled = false;
			this._txtSchlagwortV3.Size = new System.Drawing.Size(134, 13);
			this._txtSchlagwortV3.TabIndex = 38;
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(244, 23);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(52, 13);
			this.label22.TabIndex = 37;
			this.label22.Text = "Kategorie";
			// 
			// _txtKategorieV3
			// 
			this._txtKategorieV3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._txtKategorieV3.ElementName = null;
			this._txtKategorieV3.Label = this.label22;
			this._txtKategorieV3.Location = new System.Drawing.Point(313, 23);
			this._txtKategorieV3.Name = "_txtKategorieV3";
			this._txtKategorieV3.Separator = ' ';
			this._txtKategorieV3.ShortcutsEnabled = false;
			this._txtKategorieV3.Size = new System.Drawing.Size(134, 13);
			this._txtKategorieV3.TabIndex = 36;
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(16, 75);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(51, 13);
			this.label23.TabIndex = 34;
			this.label23.Text = "Farbraum";
			// 
			// _cbFarbraumV3
			// 
			this._cbFarbraumV3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._cbFarbraumV3.FormattingEnabled = true;
			this._cbFarbraumV3.Items.AddRange(new object[] {
            "RGB",
            "CMYK",
            "Graustufen",
            "Original"});
			this._cbFarbraumV3.Location = new System.Drawing.Point(102, 71);
			this._cbFarbraumV3.Name = "_cbFarbraumV3";
			this._cbFarbraumV3.Size = new System.Drawing.Size(127, 21);
			this._cbFarbraumV3.TabIndex = 35;
			this._cbFarbraumV3.Text = "Original";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(16, 50);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(61, 13);
			this.label24.TabIndex = 32;
			this.label24.Text = "Dateiformat";
			// 
			// _cbDateiFormatV3
			// 
			this._cbDateiFormatV3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._cbDateiFormatV3.FormattingEnabled = true;
			this._cbDateiFormatV3.Items.AddRange(new object[] {
            "JPG",
            "TIF",
            "PNG",
            "Original"});
			this._cbDateiFormatV3.Location = new System.Drawing.Point(102, 46);
			this._cbDateiFormatV3.Name = "_cbDateiFormatV3";
			this._cbDateiFormatV3.Size = new System.Drawing.Size(127, 21);
			this._cbDateiFormatV3.TabIndex = 33;
			this._cbDateiFormatV3.Text = "Original";
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(16, 23);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(59, 13);
			this.label25.TabIndex = 30;
			this.label25.Text = "Dateigröße";
			// 
			// _cbDateiGroesseV3
			// 
			this._cbDateiGroesseV3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._cbDateiGroesseV3.FormattingEnabled = true;
			this._cbDateiGroesseV3.Items.AddRange(new object[] {
            "klein",
            "mittel",
            "groß",
            "Original"});
			this._cbDateiGroesseV3.Location = new System.Drawing.Point(102, 19);
			this._cbDateiGroesseV3.Name = "_cbDateiGroesseV3";
			this._cbDateiGroesseV3.Size = new System.Drawing.Size(127, 21);
			this._cbDateiGroesseV3.TabIndex = 31;
			this._cbDateiGroesseV3.Text = "Original";
			// 
			// _tabPageV4
			// 
			this._tabPageV4.BackColor = System.Drawing.SystemColors.Control;
			this._tabPageV4.Controls.Add(this.groupBox13);
			this._tabPageV4.Location = new System.Drawing.Point(4, 22);
			this._tabPageV4.Name = "_tabPageV4";
			this._tabPageV4.Padding = new System.Windows.Forms.Padding(3);
			this._tabPageV4.Size = new System.Drawing.Size(540, 116);
			this._tabPageV4.TabIndex = 3;
			this._tabPageV4.Text = "Variante 4";
			// 
			// groupBox13
			// 
			this.groupBox13.Controls.Add(this._btnSelectKeyWordV4);
			this.groupBox13.Controls.Add(this._btnSelectKategorieV4);
			this.groupBox13.Controls.Add(this.label26);
			this.groupBox13.Controls.Add(this._txtSchlagwortV4);
			this.groupBox13.Controls.Add(this.label27);
			this.groupBox13.Controls.Add(this._txtKategorieV4);
			this.groupBox13.Controls.Add(this.label28);
			this.groupBox13.Controls.Add(this._cbFarbraumV4);
			this.groupBox13.Controls.Add(this.label29);
			this.groupBox13.Controls.Add(this._cbDateiFormatV4);
			this.groupBox13.Controls.Add(this.label30);
			this.groupBox13.Controls.Add(this._cbDateiGroesseV4);
			this.groupBox13.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox13.Location = new System.Drawing.Point(3, 3);
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.Size = new System.Drawing.Size(534, 110);
			this.groupBox13.TabIndex = 34;
			this.groupBox13.TabStop = false;
			// 
			// _btnSelectKeyWordV4
			// 
			this._btnSelectKeyWordV4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._btnSelectKeyWordV4.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnSelectKeyWordV4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._btnSelectKeyWordV4.FlatAppearance.BorderSize = 0;
			this._btnSelectKeyWordV4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._btnSelectKeyWordV4.Image = global::com.mivenia.telvoBex.Properties.Resources.Ellipse;
			this._btnSelectKeyWordV4.Location = new System.Drawing.Point(470, 47);
			this._btnSelectKeyWordV4.Name = "_btnSelectKeyWordV4";
			this._btnSelectKeyWordV4.Size = new System.Drawing.Size(18, 18);
			this._btnSelectKeyWordV4.TabIndex = 49;
			this._btnSelectKeyWordV4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._btnSelectKeyWordV4.UseVisualStyleBackColor = true;
			this._btnSelectKeyWordV4.Click += new System.EventHandler(this.BtnSelectKeyWordV4Click);
			// 
			// _btnSelectKategorieV4
			// 
			this._btnSelectKategorieV4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._btnSelectKategorieV4.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnSelectKategorieV4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._btnSelectKategorieV4.FlatAppearance.BorderSize = 0;
			this._btnSelectKategorieV4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._btnSelectKategorieV4.Image = global::com.mivenia.telvoBex.Properties.Resources.Ellipse;
			this._btnSelectKategorieV4.Location = new System.Drawing.Point(470, 20);
			this._btnSelectKategorieV4.Name = "_btnSelectKategorieV4";
			this._btnSelectKategorieV4.Size = new System.Drawing.Size(18, 18);
			this._btnSelectKategorieV4.TabIndex = 48;
			this._btnSelectKategorieV4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._btnSelectKategorieV4.UseVisualStyleBackColor = true;
			this._btnSelectKategorieV4.Click += new System.EventHandler(this.BtnSelectKategorieV4Click);
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(244, 50);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(60, 13);
			this.label26.TabIndex = 39;
			this.label26.Text = "Schlagwort";
			// 
			// _txtSchlagwortV4
			// 
			this._txtSchlagwortV4.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._txtSchlagwortV4.ElementName = null;
			this._txtSchlagwortV4.Label = this.label26;
			this._txtSchlagwortV4.Location = new System.Drawing.Point(313, 50);
			this._txtSchlagwortV4.Name = "_txtSchlagwortV4";
			this._txtSchlagwortV4.Separator = ' ';
			this._txtSchlagwortV4.ShortcutsEnabled = false;
			this._txtSchlagwortV4.Size = new System.Drawing.Size(134, 13);
			this._txtSchlagwortV4.TabIndex = 38;
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(244, 23);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(52, 13);
			this.label27.TabIndex = 37;
			this.label27.Text = "Kategorie";
			// 
			// _txtKategorieV4
			// 
			this._txtKategorieV4.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._txtKategorieV4.ElementName = null;
			this._txtKategorieV4.Label = this.label27;
			this._txtKategorieV4.Location = new System.Drawing.Point(313, 23);
			this._txtKategorieV4.Name = "_txtKategorieV4";
			this._txtKategorieV4.Separator = ' ';
			this._txtKategorieV4.ShortcutsEnabled = false;
			this._txtKategorieV4.Size = new System.Drawing.Size(134, 13);
			this._txtKategorieV4.TabIndex = 36;
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(16, 75);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(51, 13);
			this.label28.TabIndex = 34;
			this.label28.Text = "Farbraum";
			// 
			// _cbFarbraumV4
			// 
			this._cbFarbraumV4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._cbFarbraumV4.FormattingEnabled = true;
			this._cbFarbraumV4.Items.AddRange(new object[] {
            "RGB",
            "CMYK",
            "Graustufen",
            "Original"});
			this._cbFarbraumV4.Location = new System.Drawing.Point(102, 71);
			this._cbFarbraumV4.Name = "_cbFarbraumV4";
			this._cbFarbraumV4.Size = new System.Drawing.Size(127, 21);
			this._cbFarbraumV4.TabIndex = 35;
			this._cbFarbraumV4.Text = "Original";
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(16, 50);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(61, 13);
			this.label29.TabIndex = 32;
			this.label29.Text = "Dateiformat";
			// 
			// _cbDateiFormatV4
			// 
			this._cbDateiFormatV4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._cbDateiFormatV4.FormattingEnabled = true;
			this._cbDateiFormatV4.Items.AddRange(new object[] {
            "JPG",
            "TIF",
            "PNG",
            "Original"});
			this._cbDateiFormatV4.Location = new System.Drawing.Point(102, 46);
			this._cbDateiFormatV4.Name = "_cbDateiFormatV4";
			this._cbDateiFormatV4.Size = new System.Drawing.Size(127, 21);
			this._cbDateiFormatV4.TabIndex = 33;
			this._cbDateiFormatV4.Text = "Original";
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(16, 23);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(59, 13);
			this.label30.TabIndex = 30;
			this.label30.Text = "Dateigröße";
			// 
			// _cbDateiGroesseV4
			// 
			this._cbDateiGroesseV4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._cbDateiGroesseV4.FormattingEnabled = true;
			this._cbDateiGroesseV4.Items.AddRange(new object[] {
            "klein",
            "mittel",
            "groß",
            "Original"});
			this._cbDateiGroesseV4.Location = new System.Drawing.Point(102, 19);
			this._cbDateiGroesseV4.Name = "_cbDateiGroesseV4";
			this._cbDateiGroesseV4.Size = new System.Drawing.Size(127, 21);
			this._cbDateiGroesseV4.TabIndex = 31;
			this._cbDateiGroesseV4.Text = "Original";
			// 
			// _tabPageV5
			// 
			this._tabPageV5.BackColor = System.Drawing.SystemColors.Control;
			this._tabPageV5.Controls.Add(this.groupBox7);
			this._tabPageV5.Location = new System.Drawing.Point(4, 22);
			this._tabPageV5.Name = "_tabPageV5";
			this._tabPageV5.Padding = new System.Windows.Forms.Padding(3);
			this._tabPageV5.Size = new System.Drawing.Size(540, 116);
			this._tabPageV5.TabIndex = 4;
			this._tabPageV5.Text = "Variante 5";
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this._btnSelectKeyWordV5);
			this.groupBox7.Controls.Add(this._btnSelectKategorieV5);
			this.groupBox7.Controls.Add(this.label13);
			this.groupBox7.Controls.Add(this._txtSchlagwortV5);
			this.groupBox7.Controls.Add(this.label67);
			this.groupBox7.Controls.Add(this._txtKategorieV5);
			this.groupBox7.Controls.Add(this.label68);
			this.groupBox7.Controls.Add(this._cbFarbraumV5);
			this.groupBox7.Controls.Add(this.label69);
			this.groupBox7.Controls.Add(this._cbDateiFormatV5);
			this.groupBox7.Controls.Add(this.label70);
			this.groupBox7.Controls.Add(this._cbDateiGroesseV5);
			this.groupBox7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox7.Location = new System.Drawing.Point(3, 3);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(534, 110);
			this.groupBox7.TabIndex = 35;
			this.groupBox7.TabStop = false;
			// 
			// _btnSelectKeyWordV5
			// 
			this._btnSelectKeyWordV5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._btnSelectKeyWordV5.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnSelectKeyWordV5.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._btnSelectKeyWordV5.FlatAppearance.BorderSize = 0;
			this._btnSelectKeyWordV5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._btnSelectKeyWordV5.Image = global::com.mivenia.telvoBex.Properties.Resources.Ellipse;
			this._btnSelectKeyWordV5.Location = new System.Drawing.Point(470, 47);
			this._btnSelectKeyWordV5.Name = "_btnSelectKeyWordV5";
			this._btnSelectKeyWordV5.Size = new System.Drawing.Size(18, 18);
			this._btnSelectKeyWordV5.TabIndex = 49;
			this._btnSelectKeyWordV5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._btnSelectKeyWordV5.UseVisualStyleBackColor = true;
			this._btnSelectKeyWordV5.Click += new System.EventHandler(this.BtnSelectKeyWordV5Click);
			// 
			// _btnSelectKategorieV5
			// 
			this._btnSelectKategorieV5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._btnSelectKategorieV5.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnSelectKategorieV5.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._btnSelectKategorieV5.FlatAppearance.BorderSize = 0;
			this._btnSelectKategorieV5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._btnSelectKategorieV5.Image = global::com.mivenia.telvoBex.Properties.Resources.Ellipse;
			this._btnSelectKategorieV5.Location = new System.Drawing.Point(470, 20);
			this._btnSelectKategorieV5.Name = "_btnSelectKategorieV5";
			this._btnSelectKategorieV5.Size = new System.Drawing.Size(18, 18);
			this._btnSelectKategorieV5.TabIndex = 48;
			this._btnSelectKategorieV5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._btnSelectKategorieV5.UseVisualStyleBackColor = true;
			this._btnSelectKategorieV5.Click += new System.EventHandler(this.BtnSelectKategorieV5Click);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(244, 50);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(60, 13);
			this.label13.TabIndex = 39;
			this.label13.Text = "Schlagwort";
			// 
			// _txtSchlagwortV5
			// 
			this._txtSchlagwortV5.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._txtSchlagwortV5.ElementName = null;
			this._txtSchlagwortV5.Label = this.label13;
			this._txtSchlagwortV5.Location = new System.Drawing.Point(313, 50);
			this._txtSchlagwortV5.Name = "_txtSchlagwortV5";
			this._txtSchlagwortV5.Separator = ' ';
			this._txtSchlagwortV5.ShortcutsEnabled = false;
			this._txtSchlagwortV5.Size = new System.Drawing.Size(134, 13);
			this._txtSchlagwortV5.TabIndex = 38;
			// 
			// label67
			// 
			this.label67.AutoSize = true;
			this.label67.Location = new System.Drawing.Point(244, 23);
			this.label67.Name = "label67";
			this.label67.Size = new System.Drawing.Size(52, 13);
			this.label67.TabIndex = 37;
			this.label67.Text = "Kategorie";
			// 
			// _txtKategorieV5
			// 
			this._txtKategorieV5.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._txtKategorieV5.ElementName = null;
			this._txtKategorieV5.Label = this.label67;
			this._txtKategorieV5.Location = new System.Drawing.Point(313, 23);
			this._txtKategorieV5.Name = "_txtKategorieV5";
			this._txtKategorieV5.Separator = ' ';
			this._txtKategorieV5.ShortcutsEnabled = false;
			this._txtKategorieV5.Size = new System.Drawing.Size(134, 13);
			this._txtKategorieV5.TabIndex = 36;
			// 
			// label68
			// 
			this.label68.AutoSize = true;
			this.label68.Location = new System.Drawing.Point(16, 75);
			this.label68.Name = "label68";
			this.label68.Size = new System.Drawing.Size(51, 13);
			this.label68.TabIndex = 34;
			this.label68.Text = "Farbraum";
			// 
			// _cbFarbraumV5
			// 
			this._cbFarbraumV5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._cbFarbraumV5.FormattingEnabled = true;
			this._cbFarbraumV5.Items.AddRange(new object[] {
            "RGB",
            "CMYK",
            "Graustufen",
            "Original"});
			this._cbFarbraumV5.Location = new System.Drawing.Point(102, 71);
			this._cbFarbraumV5.Name = "_cbFarbraumV5";
			this._cbFarbraumV5.Size = new System.Drawing.Size(127, 21);
			this._cbFarbraumV5.TabIndex = 35;
			this._cbFarbraumV5.Text = "Original";
			// 
			// label69
			// 
			this.label69.AutoSize = true;
			this.label69.Location = new System.Drawing.Point(16, 50);
			this.label69.Name = "label69";
			this.label69.Size = new System.Drawing.Size(61, 13);
			this.label69.TabIndex = 32;
			this.label69.Text = "Dateiformat";
			// 
			// _cbDateiFormatV5
			// 
			this._cbDateiFormatV5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._cbDateiFormatV5.FormattingEnabled = true;
			this._cbDateiFormatV5.Items.AddRange(new object[] {
            "JPG",
            "TIF",
            "PNG",
            "Original"});
			this._cbDateiFormatV5.Location = new System.Drawing.Point(102, 46);
			this._cbDateiFormatV5.Name = "_cbDateiFormatV5";
			this._cbDateiFormatV5.Size = new System.Drawing.Size(127, 21);
			this._cbDateiFormatV5.TabIndex = 33;
			this._cbDateiFormatV5.Text = "Original";
			// 
			// label70
			// 
			this.label70.AutoSize = true;
			this.label70.Location = new System.Drawing.Point(16, 23);
			this.label70.Name = "label70";
			this.label70.Size = new System.Drawing.Size(59, 13);
			this.label70.TabIndex = 30;
			this.label70.Text = "Dateigröße";
			// 
			// _cbDateiGroesseV5
			// 
			this._cbDateiGroesseV5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._cbDateiGroesseV5.FormattingEnabled = true;
			this._cbDateiGroesseV5.Items.AddRange(new object[] {
            "klein",
            "mittel",
            "groß",
            "Original"});
			this._cbDateiGroesseV5.Location = new System.Drawing.Point(102, 19);
			this._cbDateiGroesseV5.Name = "_cbDateiGroesseV5";
			this._cbDateiGroesseV5.Size = new System.Drawing.Size(127, 21);
			this._cbDateiGroesseV5.TabIndex = 31;
			this._cbDateiGroesseV5.Text = "Original";
			// 
			// _tabPageV6
			// 
			this._tabPageV6.BackColor = System.Drawing.SystemColors.Control;
			this._tabPageV6.Controls.Add(this.groupBox23);
			this._tabPageV6.Location = new System.Drawing.Point(4, 22);
			this._tabPageV6.Name = "_tabPageV6";
			this._tabPageV6.Padding = new System.Windows.Forms.Padding(3);
			this._tabPageV6.Size = new System.Drawing.Size(540, 116);
			this._tabPageV6.TabIndex = 5;
			this._tabPageV6.Text = "Variante 6";
			// 
			// groupBox23
			// 
			this.groupBox23.Controls.Add(this._btnSelectKeyWordV6);
			this.groupBox23.Controls.Add(this._btnSelectKategorieV6);
			this.groupBox23.Controls.Add(this.label75);
			this.groupBox23.Controls.Add(this._txtSchlagwortV6);
			this.groupBox23.Controls.Add(this.label76);
			this.groupBox23.Controls.Add(this._txtKategorieV6);
			this.groupBox23.Controls.Add(this.label77);
			this.groupBox23.Controls.Add(this._cbFarbraumV6);
			this.groupBox23.Controls.Add(this.label82);
			this.groupBox23.Controls.Add(this._cbDateiFormatV6);
			this.groupBox23.Controls.Add(this.label83);
			this.groupBox23.Controls.Add(this._cbDateiGroesseV6);
			this.groupBox23.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox23.Location = new System.Drawing.Point(3, 3);
			this.groupBox23.Name = "groupBox23";
			this.groupBox23.Size = new System.Drawing.Size(534, 110);
			this.groupBox23.TabIndex = 36;
			this.groupBox23.TabStop = false;
			// 
			// _btnSelectKeyWordV6
			// 
			this._btnSelectKeyWordV6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._btnSelectKeyWordV6.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnSelectKeyWordV6.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._btnSelectKeyWordV6.FlatAppearance.BorderSize = 0;
			this._btnSelectKeyWordV6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._btnSelectKeyWordV6.Image = global::com.mivenia.telvoBex.Properties.Resources.Ellipse;
			this._btnSelectKeyWordV6.Location = new System.Drawing.Point(470, 47);
			this._btnSelectKeyWordV6.Name = "_btnSelectKeyWordV6";
			this._btnSelectKeyWordV6.Size = new System.Drawing.Size(18, 18);
			this._btnSelectKeyWordV6.TabIndex = 49;
			this._btnSelectKeyWordV6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._btnSelectKeyWordV6.UseVisualStyleBackColor = true;
			this._btnSelectKeyWordV6.Click += new System.EventHandler(this.BtnSelectKeyWordV6Click);
			// 
			// _btnSelectKategorieV6
			// 
			this._btnSelectKategorieV6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._btnSelectKategorieV6.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnSelectKategorieV6.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._btnSelectKategorieV6.FlatAppearance.BorderSize = 0;
			this._btnSelectKategorieV6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._btnSelectKategorieV6.Image = global::com.mivenia.telvoBex.Properties.Resources.Ellipse;
			this._btnSelectKategorieV6.Location = new System.Drawing.Point(470, 20);
			this._btnSelectKategorieV6.Name = "_btnSelectKategorieV6";
			this._btnSelectKategorieV6.Size = new System.Drawing.Size(18, 18);
			this._btnSelectKategorieV6.TabIndex = 48;
			this._btnSelectKategorieV6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._btnSelectKategorieV6.UseVisualStyleBackColor = true;
			this._btnSelectKategorieV6.Click += new System.EventHandler(this.BtnSelectKategorieV6Click);
			// 
			// label75
			// 
			this.label75.AutoSize = true;
			this.label75.Location = new System.Drawing.Point(244, 50);
			this.label75.Name = "label75";
			this.label75.Size = new System.Drawing.Size(60, 13);
			this.label75.TabIndex = 39;
			this.label75.Text = "Schlagwort";
			// 
			// _txtSchlagwortV6
			// 
			this._txtSchlagwortV6.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._txtSchlagwortV6.ElementName = null;
			this._txtSchlagwortV6.Label = this.label75;
			this._txtSchlagwortV6.Location = new System.Drawing.Point(313, 50);
			this._txtSchlagwortV6.Name = "_txtSchlagwortV6";
			this._txtSchlagwortV6.Separator = ' ';
			this._txtSchlagwortV6.ShortcutsEnabled = false;
			this._txtSchlagwortV6.Size = new System.Drawing.Size(134, 13);
			this._txtSchlagwortV6.TabIndex = 38;
			// 
			// label76
			// 
			this.label76.AutoSize = true;
			this.label76.Location = new System.Drawing.Point(244, 23);
			this.label76.Name = "label76";
			this.label76.Size = new System.Drawing.Size(52, 13);
			this.label76.TabIndex = 37;
			this.label76.Text = "Kategorie";
			// 
			// _txtKategorieV6
			// 
			this._txtKategorieV6.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._txtKategorieV6.ElementName = null;
			this._txtKategorieV6.Label = this.label76;
			this._txtKategorieV6.Location = new System.Drawing.Point(313, 23);
			this._txtKategorieV6.Name = "_txtKategorieV6";
			this._txtKategorieV6.Separator = ' ';
			this._txtKategorieV6.ShortcutsEnabled = false;
			this._txtKategorieV6.Size = new System.Drawing.Size(134, 13);
			this._txtKategorieV6.TabIndex = 36;
			// 
			// label77
			// 
			this.label77.AutoSize = true;
			this.label77.Location = new System.Drawing.Point(16, 75);
			this.label77.Name = "label77";
			this.label77.Size = new System.Drawing.Size(51, 13);
			this.label77.TabIndex = 34;
			this.label77.Text = "Farbraum";
			// 
			// _cbFarbraumV6
			// 
			this._cbFarbraumV6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._cbFarbraumV6.FormattingEnabled = true;
			this._cbFarbraumV6.Items.AddRange(new object[] {
            "RGB",
            "CMYK",
            "Graustufen",
            "Original"});
			this._cbFarbraumV6.Location = new System.Drawing.Point(102, 71);
			this._cbFarbraumV6.Name = "_cbFarbraumV6";
			this._cbFarbraumV6.Size = new System.Drawing.Size(127, 21);
			this._cbFarbraumV6.TabIndex = 35;
			this._cbFarbraumV6.Text = "Original";
			// 
			// label82
			// 
			this.label82.AutoSize = true;
			this.label82.Location = new System.Drawing.Point(16, 50);
			this.label82.Name = "label82";
			this.label82.Size = new System.Drawing.Size(61, 13);
			this.label82.TabIndex = 32;
			this.label82.Text = "Dateiformat";
			// 
			// _cbDateiFormatV6
			// 
			this._cbDateiFormatV6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._cbDateiFormatV6.FormattingEnabled = true;
			this._cbDateiFormatV6.Items.AddRange(new object[] {
            "JPG",
            "TIF",
            "PNG",
            "Original"});
			this._cbDateiFormatV6.Location = new System.Drawing.Point(102, 46);
			this._cbDateiFormatV6.Name = "_cbDateiFormatV6";
			this._cbDateiFormatV6.Size = new System.Drawing.Size(127, 21);
			this._cbDateiFormatV6.TabIndex = 33;
			this._cbDateiFormatV6.Text = "Original";
			// 
			// label83
			// 
			this.label83.AutoSize = true;
			this.label83.Location = new System.Drawing.Point(16, 23);
			this.label83.Name = "label83";
			this.label83.Size = new System.Drawing.Size(59, 13);
			this.label83.TabIndex = 30;
			this.label83.Text = "Dateigröße";
			// 
			// _cbDateiGroesseV6
			// 
			this._cbDateiGroesseV6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._cbDateiGroesseV6.FormattingEnabled = true;
			this._cbDateiGroesseV6.Items.AddRange(new object[] {
            "klein",
            "mittel",
            "groß",
            "Original"});
			this._cbDateiGroesseV6.Location = new System.Drawing.Point(102, 19);
			this._cbDateiGroesseV6.Name = "_cbDateiGroesseV6";
			this._cbDateiGroesseV6.Size = new System.Drawing.Size(127, 21);
			this._cbDateiGroesseV6.TabIndex = 31;
			this._cbDateiGroesseV6.Text = "Original";
			// 
			// _tabPageV7
			// 
			this._tabPageV7.BackColor = System.Drawing.SystemColors.Control;
			this._tabPageV7.Controls.Add(this.groupBox24);
			this._tabPageV7.Location = new System.Drawing.Point(4, 22);
			this._tabPageV7.Name = "_tabPageV7";
			this._tabPageV7.Padding = new System.Windows.Forms.Padding(3);
			this._tabPageV7.Size = new System.Drawing.Size(540, 116);
			this._tabPageV7.TabIndex = 6;
			this._tabPageV7.Text = "Variante 7";
			// 
			// groupBox24
			// 
			this.groupBox24.Controls.Add(this._btnSelectKeyWordV7);
			this.groupBox24.Controls.Add(this._btnSelectKategorieV7);
			this.groupBox24.Controls.Add(this.label84);
			this.groupBox24.Controls.Add(this._txtSchlagwortV7);
			this.groupBox24.Controls.Add(this.label85);
			this.groupBox24.Controls.Add(this._txtKategorieV7);
			this.groupBox24.Controls.Add(this.label86);
			this.groupBox24.Controls.Add(this._cbFarbraumV7);
			this.groupBox24.Controls.Add(this.label87);
			this.groupBox24.Controls.Add(this._cbDateiFormatV7);
			this.groupBox24.Controls.Add(this.label88);
			this.groupBox24.Controls.Add(this._cbDateiGroesseV7);
			this.groupBox24.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox24.Location = new System.Drawing.Point(3, 3);
			this.groupBox24.Name = "groupBox24";
			this.groupBox24.Size = new System.Drawing.Size(534, 110);
			this.groupBox24.TabIndex = 37;
			this.groupBox24.TabStop = false;
			// 
			// _btnSelectKeyWordV7
			// 
			this._btnSelectKeyWordV7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._btnSelectKeyWordV7.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnSelectKeyWordV7.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._btnSelectKeyWordV7.FlatAppearance.BorderSize = 0;
			this._btnSelectKeyWordV7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._btnSelectKeyWordV7.Image = global::com.mivenia.telvoBex.Properties.Resources.Ellipse;
			this._btnSelectKeyWordV7.Location = new System.Drawing.Point(470, 47);
			this._btnSelectKeyWordV7.Name = "_btnSelectKeyWordV7";
			this._btnSelectKeyWordV7.Size = new System.Drawing.Size(18, 18);
			this._btnSelectKeyWordV7.TabIndex = 49;
			this._btnSelectKeyWordV7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._btnSelectKeyWordV7.UseVisualStyleBackColor = true;
			this._btnSelectKeyWordV7.Click += new System.EventHandler(this.BtnSelectKeyWordV7Click);
			// 
			// _btnSelectKategorieV7
			// 
			this._btnSelectKategorieV7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._btnSelectKategorieV7.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnSelectKategorieV7.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._btnSelectKategorieV7.FlatAppearance.BorderSize = 0;
			this._btnSelectKategorieV7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._btnSelectKategorieV7.Image = global::com.mivenia.telvoBex.Properties.Resources.Ellipse;
			this._btnSelectKategorieV7.Location = new System.Drawing.Point(470, 20);
			this._btnSelectKategorieV7.Name = "_btnSelectKategorieV7";
			this._btnSelectKategorieV7.Size = new System.Drawing.Size(18, 18);
			this._btnSelectKategorieV7.TabIndex = 48;
			this._btnSelectKategorieV7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._btnSelectKategorieV7.UseVisualStyleBackColor = true;
			this._btnSelectKategorieV7.Click += new System.EventHandler(this.BtnSelectKategorieV7Click);
			// 
			// label84
			// 
			this.label84.AutoSize = true;
			this.label84.Location = new System.Drawing.Point(244, 50);
			this.label84.Name = "label84";
			this.label84.Size = new System.Drawing.Size(60, 13);
			this.label84.TabIndex = 39;
			this.label84.Text = "Schlagwort";
			// 
			// _txtSchlagwortV7
			// 
			this._txtSchlagwortV7.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._txtSchlagwortV7.ElementName = null;
			this._txtSchlagwortV7.Label = this.label84;
			this._txtSchlagwortV7.Location = new System.Drawing.Point(313, 50);
			this._txtSchlagwortV7.Name = "_txtSchlagwortV7";
			this._txtSchlagwortV7.Separator = ' ';
			this._txtSchlagwortV7.ShortcutsEnabled = false;
			this._txtSchlagwortV7.Size = new System.Drawing.Size(134, 13);
			this._txtSchlagwortV7.TabIndex = 38;
			// 
			// label85
			// 
			this.label85.AutoSize = true;
			this.label85.Location = new System.Drawing.Point(244, 23);
			this.label85.Name = "label85";
			this.label85.Size = new System.Drawing.Size(52, 13);
			this.label85.TabIndex = 37;
			this.label85.Text = "Kategorie";
			// 
			// _txtKategorieV7
			// 
			this._txtKategorieV7.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._txtKategorieV7.ElementName = null;
			this._txtKategorieV7.Label = this.label85;
			this._txtKategorieV7.Location = new System.Drawing.Point(313, 23);
			this._txtKategorieV7.Name = "_txtKategorieV7";
			this._txtKategorieV7.Separator = ' ';
			this._txtKategorieV7.ShortcutsEnabled = false;
			this._txtKategorieV7.Size = new System.Drawing.Size(134, 13);
			this._txtKategorieV7.TabIndex = 36;
			// 
			// label86
			// 
			this.label86.AutoSize = true;
			this.label86.Location = new System.Drawing.Point(16, 75);
			this.label86.Name = "label86";
    }
}
}

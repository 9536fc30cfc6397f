namespace com.mivenia.telvoBex.settingpanel.admin.tools.thesaurus.dialog
{
	partial class DlgSpellEngine
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgSpellEngine));
			this.txtBegriff = new System.Windows.Forms.TextBox();
			this._btnOK = new System.Windows.Forms.Button();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this._btnCancel = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.listBox2 = new System.Windows.Forms.ListBox();
			this.label4 = new System.Windows.Forms.Label();
			this.lstBoxSynonyme = new System.Windows.Forms.ListBox();
			this._lblAnnotation = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.listBox4 = new System.Windows.Forms.ListBox();
			this._btnNextPart = new System.Windows.Forms.PictureBox();
			this._btnAdd = new System.Windows.Forms.PictureBox();
			this._btnShowLexikon = new System.Windows.Forms.PictureBox();
			this._lblCorrectedString = new System.Windows.Forms.Label();
			this._lblKorrekt = new System.Windows.Forms.Label();
			this._btnRecherche = new System.Windows.Forms.PictureBox();
			this._panelAmpel = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this._btnNextPart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._btnAdd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._btnShowLexikon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._btnRecherche)).BeginInit();
			this.SuspendLayout();
			// 
			// txtBegriff
			// 
			this.txtBegriff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtBegriff.Location = new System.Drawing.Point(56, 13);
			this.txtBegriff.Name = "txtBegriff";
			this.txtBegriff.Size = new System.Drawing.Size(402, 20);
			this.txtBegriff.TabIndex = 0;
			this.txtBegriff.TextChanged += new System.EventHandler(this.TxtBegriffTextChanged);
			// 
			// _btnOK
			// 
			this._btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._btnOK.Location = new System.Drawing.Point(301, 357);
			this._btnOK.Name = "_btnOK";
			this._btnOK.Size = new System.Drawing.Size(75, 23);
			this._btnOK.TabIndex = 2;
			this._btnOK.Text = "OK";
			this._btnOK.UseVisualStyleBackColor = true;
			this._btnOK.Click += new System.EventHandler(this.BtnOkClick);
			// 
			// listBox1
			// 
			this.listBox1.FormattingEnabled = true;
			this.listBox1.Location = new System.Drawing.Point(12, 81);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(220, 121);
			this.listBox1.TabIndex = 1;
			this.listBox1.SelectedIndexChanged += new System.EventHandler(this.ListBox1SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(37, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "Begriff";
			// 
			// _btnCancel
			// 
			this._btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._btnCancel.Location = new System.Drawing.Point(383, 357);
			this._btnCancel.Name = "_btnCancel";
			this._btnCancel.Size = new System.Drawing.Size(75, 23);
			this._btnCancel.TabIndex = 3;
			this._btnCancel.Text = "Abbrechen";
			this._btnCancel.UseVisualStyleBackColor = true;
			this._btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 64);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 13);
			this.label2.TabIndex = 4;
			this.label2.Text = "Vorschlag";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(15, 209);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(59, 13);
			this.label3.TabIndex = 6;
			this.label3.Text = "Bedeutung";
			// 
			// listBox2
			// 
			this.listBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.listBox2.FormattingEnabled = true;
			this.listBox2.Location = new System.Drawing.Point(12, 225);
			this.listBox2.Name = "listBox2";
			this.listBox2.Size = new System.Drawing.Size(220, 121);
			this.listBox2.TabIndex = 5;
			this.listBox2.SelectedIndexChanged += new System.EventHandler(this.ListBox2SelectedIndexChanged);
			this.listBox2.DoubleClick += new System.EventHandler(this.ListBox2DoubleClick);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(236, 209);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(56, 13);
			this.label4.TabIndex = 8;
			this.label4.Text = "Synonyme";
			// 
			// lstBoxSynonyme
			// 
			this.lstBoxSynonyme.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lstBoxSynonyme.FormattingEnabled = true;
			this.lstBoxSynonyme.Location = new System.Drawing.Point(238, 225);
			this.lstBoxSynonyme.Name = "lstBoxSynonyme";
			this.lstBoxSynonyme.Size = new System.Drawing.Size(220, 121);
			this.lstBoxSynonyme.TabIndex = 7;
			this.lstBoxSynonyme.SelectedIndexChanged += new System.EventHandler(this.ListBox3SelectedIndexChanged);
			this.lstBoxSynonyme.DoubleClick += new System.EventHandler(this.ListBox3DoubleClick);
			// 
			// _lblAnnotation
			// 
			this._lblAnnotation.AutoSize = true;
			this._lblAnnotation.Location = new System.Drawing.Point(298, 209);
			this._lblAnnotation.Name = "_lblAnnotation";
			this._lblAnnotation.Size = new System.Drawing.Size(0, 13);
			this._lblAnnotation.TabIndex = 9;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(239, 64);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(60, 13);
			this.label5.TabIndex = 39;
			this.label5.Text = "Wortstamm";
			// 
			// listBox4
			// 
			this.listBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.listBox4.FormattingEnabled = true;
			this.listBox4.Location = new System.Drawing.Point(238, 81);
			this.listBox4.Name = "listBox4";
			this.listBox4.Size = new System.Drawing.Size(220, 121);
			this.listBox4.TabIndex = 38;
			this.listBox4.DoubleClick += new System.EventHandler(this.ListBox4DoubleClick);
			// 
			// _btnNextPart
			// 
			this._btnNextPart.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnNextPart.Image = global::com.mivenia.telvoBex.Properties.Resources.MoveNode;
			this._btnNextPart.Location = new System.Drawing.Point(56, 15);
			this._btnNextPart.Name = "_btnNextPart";
			this._btnNextPart.Size = new System.Drawing.Size(16, 16);
			this._btnNextPart.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this._btnNextPart.TabIndex = 41;
			this._btnNextPart.TabStop = false;
			this._btnNextPart.Visible = false;
			this._btnNextPart.Click += new System.EventHandler(this.BtnNextPartClick);
			// 
			// _btnAdd
			// 
			this._btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnAdd.Image = global::com.mivenia.telvoBex.Properties.Resources.SaveWord;
			this._btnAdd.Location = new System.Drawing.Point(442, 15);
			this._btnAdd.Name = "_btnAdd";
			this._btnAdd.Size = new System.Drawing.Size(16, 16);
			this._btnAdd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this._btnAdd.TabIndex = 40;
			this._btnAdd.TabStop = false;
			this._btnAdd.Visible = false;
			this._btnAdd.Click += new System.EventHandler(this.BtnAddClick);
			// 
			// _btnShowLexikon
			// 
			this._btnShowLexikon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._btnShowLexikon.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnShowLexikon.Image = global::com.mivenia.telvoBex.Properties.Resources.Ellipse;
			this._btnShowLexikon.Location = new System.Drawing.Point(12, 364);
			this._btnShowLexikon.Name = "_btnShowLexikon";
			this._btnShowLexikon.Size = new System.Drawing.Size(16, 16);
			this._btnShowLexikon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this._btnShowLexikon.TabIndex = 42;
			this._btnShowLexikon.TabStop = false;
			this._btnShowLexikon.Click += new System.EventHandler(this.BtnShowLexikonClick);
			// 
			// _lblCorrectedString
			// 
			this._lblCorrectedString.AutoSize = true;
			this._lblCorrectedString.Location = new System.Drawing.Point(53, 36);
			this._lblCorrectedString.Name = "_lblCorrectedString";
			this._lblCorrectedString.Size = new System.Drawing.Size(22, 13);
			this._lblCorrectedString.TabIndex = 43;
			this._lblCorrectedString.Text = "[...]";
			// 
			// _lblKorrekt
			// 
			this._lblKorrekt.AutoSize = true;
			this._lblKorrekt.Location = new System.Drawing.Point(12, 36);
			this._lblKorrekt.Name = "_lblKorrekt";
			this._lblKorrekt.Size = new System.Drawing.Size(43, 13);
			this._lblKorrekt.TabIndex = 44;
			this._lblKorrekt.Text = "korrekt:";
			// 
			// _btnRecherche
			// 
			this._btnRecherche.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._btnRecherche.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnRecherche.Image = global::com.mivenia.telvoBex.Properties.Resources.lookup;
			this._btnRecherche.Location = new System.Drawing.Point(39, 364);
			this._btnRecherche.Name = "_btnRecherche";
			this._btnRecherche.Size = new System.Drawing.Size(18, 18);
			this._btnRecherche.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this._btnRecherche.TabIndex = 45;
			this._btnRecherche.TabStop = false;
			this._btnRecherche.Click += new System.EventHandler(this.BtnRechercheClick);
			// 
			// _panelAmpel
			// 
			this._panelAmpel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this._panelAmpel.Location = new System.Drawing.Point(8, 16);
			this._panelAmpel.Name = "_panelAmpel";
			this._panelAmpel.Size = new System.Drawing.Size(5, 16);
			this._panelAmpel.TabIndex = 46;
			// 
			// DlgSpellEngine
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(479, 392);
			this.Controls.Add(this._panelAmpel);
			this.Controls.Add(this._btnRecherche);
			this.Controls.Add(this._lblKorrekt);
			this.Controls.Add(this._lblCorrectedString);
			this.Controls.Add(this._btnShowLexikon);
			this.Controls.Add(this._btnNextPart);
			this.Controls.Add(this._btnAdd);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.listBox4);
			this.Controls.Add(this._lblAnnotation);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.lstBoxSynonyme);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.listBox2);
			this.Controls.Add(this.label2);
			this.Controls.Add(this._btnCancel);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.listBox1);
			this.Controls.Add(this._btnOK);
			this.Controls.Add(this.txtBegriff);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(487, 391);
			this.Name = "DlgSpellEngine";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Synonyme anzeigen";
			this.Load += new System.EventHandler(this.DlgSynonymLoad);
			((System.ComponentModel.ISupportInitialize)(this._btnNextPart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._btnAdd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._btnShowLexikon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._btnRecherche)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.TextBox txtBegriff;
		private System.Windows.Forms.Button _btnOK;
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button _btnCancel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ListBox listBox2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ListBox lstBoxSynonyme;
		private System.Windows.Forms.Label _lblAnnotation;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ListBox listBox4;
		private System.Windows.Forms.PictureBox _btnAdd;
		private System.Windows.Forms.PictureBox _btnNextPart;
		private System.Windows.Forms.PictureBox _btnShowLexikon;
		private System.Windows.Forms.Label _lblCorrectedString;
		private System.Windows.Forms.Label _lblKorrekt;
		private System.Windows.Forms.PictureBox _btnRecherche;
		private System.Windows.Forms.Panel _panelAmpel;
	}
}

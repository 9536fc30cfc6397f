namespace com.mivenia.telvoBex.settingpanel.admin.licenses
{
    partial class DlgLicensesBase
    {
        /// <summary>
        ///Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this._grpLicense = new System.Windows.Forms.GroupBox();
            this._lblLoadData = new System.Windows.Forms.LinkLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._llUpdateAllComponents = new System.Windows.Forms.LinkLabel();
            this._txtKundenummer = new com.mivenia.framework.common.ui.XTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this._txtName = new com.mivenia.framework.common.ui.XTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this._txtVorname = new com.mivenia.framework.common.ui.XTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this._lblKontingent = new System.Windows.Forms.Label();
            this._lblLoadContingent = new System.Windows.Forms.LinkLabel();
            this._llCheckLicense = new System.Windows.Forms.LinkLabel();
            this._txtEdition = new System.Windows.Forms.Label();
            this._txtCode = new com.mivenia.framework.common.ui.XTextBox();
            this._grpLicense.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // _grpLicense
            // 
            this._grpLicense.Controls.Add(this._lblLoadData);
            this._grpLicense.Controls.Add(this.groupBox2);
            this._grpLicense.Controls.Add(this.groupBox3);
            this._grpLicense.Location = new System.Drawing.Point(12, 12);
            this._grpLicense.Name = "_grpLicense";
            this._grpLicense.Size = new System.Drawing.Size(583, 132);
            this._grpLicense.TabIndex = 39;
            this._grpLicense.TabStop = false;
            this._grpLicense.Text = "Edition und Lizenz";
            // 
            // _lblLoadData
            // 
            this._lblLoadData.AutoSize = true;
            this._lblLoadData.Location = new System.Drawing.Point(469, 13);
            this._lblLoadData.Name = "_lblLoadData";
            this._lblLoadData.Size = new System.Drawing.Size(102, 13);
            this._lblLoadData.TabIndex = 40;
            this._lblLoadData.TabStop = true;
            this._lblLoadData.Text = "Lizenzdatei einlesen";
            this._lblLoadData.Visible = false;
            this._lblLoadData.LinkClicked += LblLoadDataLinkClicked;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this._llUpdateAllComponents);
            this.groupBox2.Controls.Add(this._txtKundenummer);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this._txtName);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this._txtVorname);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(15, 29);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(263, 90);
            this.groupBox2.TabIndex = 27;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Lizenznehmer";
            // 
            // _llUpdateAllComponents
            // 
            this._llUpdateAllComponents.AutoSize = true;
            this._llUpdateAllComponents.Location = new System.Drawing.Point(83, -1);
            this._llUpdateAllComponents.Name = "_llUpdateAllComponents";
            this._llUpdateAllComponents.Size = new System.Drawing.Size(164, 13);
            this._llUpdateAllComponents.TabIndex = 44;
            this._llUpdateAllComponents.TabStop = true;
            this._llUpdateAllComponents.Text = "auf alle Komponenten übertragen";
            this._llUpdateAllComponents.Visible = false;
            this._llUpdateAllComponents.LinkClicked += OnUpdateAllComponentsLinkClicked;
            // 
            // _txtKundenummer
            // 
            this._txtKundenummer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._txtKundenummer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtKundenummer.ElementName = null;
            this._txtKundenummer.Label = null;
            this._txtKundenummer.Location = new System.Drawing.Point(106, 62);
            this._txtKundenummer.Name = "_txtKundenummer";
            this._txtKundenummer.Separator = ' ';
            this._txtKundenummer.ShortcutsEnabled = false;
            this._txtKundenummer.Size = new System.Drawing.Size(136, 13);
            this._txtKundenummer.TabIndex = 24;
            this._txtKundenummer.TextChanged += OnTxtKundenummerTextChanged;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 62);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(81, 13);
            this.label4.TabIndex = 23;
            this.label4.Text = "Kundennummer";
            // 
            // _txtName
            // 
            this._txtName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._txtName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtName.ElementName = null;
            this._txtName.Label = null;
            this._txtName.Location = new System.Drawing.Point(106, 43);
            this._txtName.Name = "_txtName";
            this._txtName.Separator = ' ';
            this._txtName.ShortcutsEnabled = false;
            this._txtName.Size = new System.Drawing.Size(136, 13);
            this._txtName.TabIndex = 22;
            this._txtName.TextChanged += OnTxtNameTextChanged;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 13);
            this.label3.TabIndex = 21;
            this.label3.Text = "Name";
            // 
            // _txtVorname
            // 
            this._txtVorname.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._txtVorname.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtVorname.ElementName = null;
            this._txtVorname.Label = null;
            this._txtVorname.Location = new System.Drawing.Point(106, 24);
            this._txtVorname.Name = "_txtVorname";
            this._txtVorname.Separator = ' ';
            this._txtVorname.ShortcutsEnabled = false;
            this._txtVorname.Size = new System.Drawing.Size(136, 13);
            this._txtVorname.TabIndex = 20;
            this._txtVorname.TextChanged += OnTxtVornameTextChanged;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 19;
            this.label1.Text = "Vorname";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this._lblKontingent);
            this.groupBox3.Controls.Add(this._lblLoadContingent);
            this.groupBox3.Controls.Add(this._llCheckLicense);
            this.groupBox3.Controls.Add(this._txtEdition);
            this.groupBox3.Controls.Add(this._txtCode);
            this.groupBox3.Location = new System.Drawing.Point(295, 29);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(276, 90);
            this.groupBox3.TabIndex = 26;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Freischalt Code";
            // 
            // _lblKontingent
            // 
            this._lblKontingent.AutoSize = true;
            this._lblKontingent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblKontingent.ForeColor = System.Drawing.Color.ForestGreen;
            this._lblKontingent.Location = new System.Drawing.Point(152, 43);
            this._lblKontingent.Name = "_lblKontingent";
            this._lblKontingent.Size = new System.Drawing.Size(100, 13);
            this._lblKontingent.TabIndex = 30;
            this._lblKontingent.Text = "Kontingent aktiv";
            this._lblKontingent.Visible = false;
            // 
            // _lblLoadContingent
            // 
            this._lblLoadContingent.AutoSize = true;
            this._lblLoadContingent.Location = new System.Drawing.Point(13, 62);
            this._lblLoadContingent.Name = "_lblLoadContingent";
            this._lblLoadContingent.Size = new System.Drawing.Size(96, 13);
            this._lblLoadContingent.TabIndex = 29;
            this._lblLoadContingent.TabStop = true;
            this._lblLoadContingent.Text = "Kontingent laden...";
            this._lblLoadContingent.Visible = false;
            this._lblLoadContingent.LinkClicked += OnLblLoadContingentLinkClicked;
            // 
            // _llCheckLicense
            // 
            this._llCheckLicense.AutoSize = true;
            this._llCheckLicense.Location = new System.Drawing.Point(185, 62);
            this._llCheckLicense.Name = "_llCheckLicense";
            this._llCheckLicense.Size = new System.Drawing.Size(70, 13);
            this._llCheckLicense.TabIndex = 28;
            this._llCheckLicense.TabStop = true;
            this._llCheckLicense.Text = "Lizenz prüfen";
            this._llCheckLicense.LinkClicked += OnLlCheckLicenseLinkClicked;
            // 
            // _txtEdition
            // 
            this._txtEdition.AutoSize = true;
            this._txtEdition.Location = new System.Drawing.Point(13, 43);
            this._txtEdition.Name = "_txtEdition";
            this._txtEdition.Size = new System.Drawing.Size(93, 13);
            this._txtEdition.TabIndex = 24;
            this._txtEdition.Text = "Community Edition";
            // 
            // _txtCode
            // 
            this._txtCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._txtCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtCode.ElementName = null;
            this._txtCode.Label = null;
            this._txtCode.Location = new System.Drawing.Point(16, 24);
            this._txtCode.Name = "_txtCode";
            this._txtCode.Separator = ' ';
            this._txtCode.ShortcutsEnabled = false;
            this._txtCode.Size = new System.Drawing.Size(236, 13);
            this._txtCode.TabIndex = 22;
            this._txtCode.TextChanged += OntxtCodeTextChanged;
            // 
            // DlgLicensesBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(755, 374);
            this.Controls.Add(this._grpLicense);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgLicensesBase";
            this.Text = "dlgOption1";
            this._grpLicense.ResumeLayout(false);
            this._grpLicense.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }



        #endregion

        private System.Windows.Forms.GroupBox _grpLicense;
        private System.Windows.Forms.GroupBox groupBox2;
        private com.mivenia.framework.common.ui.XTextBox _txtKundenummer;
        private System.Windows.Forms.Label label4;
        private com.mivenia.framework.common.ui.XTextBox _txtName;
        private System.Windows.Forms.Label label3;
        private com.mivenia.framework.common.ui.XTextBox _txtVorname;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.LinkLabel _llCheckLicense;
        protected System.Windows.Forms.Label _txtEdition;
        private com.mivenia.framework.common.ui.XTextBox _txtCode;
        private System.Windows.Forms.LinkLabel _lblLoadData;
        private System.Windows.Forms.LinkLabel _llUpdateAllComponents;
        private System.Windows.Forms.LinkLabel _lblLoadContingent;
        protected System.Windows.Forms.Label _lblKontingent;
    }
}

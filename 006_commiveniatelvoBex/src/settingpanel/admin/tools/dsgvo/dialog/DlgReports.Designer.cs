namespace com.mivenia.telvoBex.settingpanel.admin.tools.dsgvo.dialog
{
    partial class DlgReports
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button _btnHelp;
        private System.Windows.Forms.Button _btnClose;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton _rbReport4;
        private System.Windows.Forms.RadioButton _rbReport3;
        private System.Windows.Forms.RadioButton _rbReport2;
        private System.Windows.Forms.RadioButton _rbReport1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton _rdSuche4;
        private System.Windows.Forms.RadioButton _rdSuche7;
        private System.Windows.Forms.LinkLabel _llCreateReport;
        private System.Windows.Forms.RadioButton _rdSuche1;
        private System.Windows.Forms.DateTimePicker _dateFromFrom;
        private System.Windows.Forms.RadioButton _rdSuche5;
        private System.Windows.Forms.DateTimePicker _dateTofrom;
        private System.Windows.Forms.TextBox _txtUrheber;
        private System.Windows.Forms.LinkLabel _llImageSearch;
        private System.Windows.Forms.Button _btnSelectUrheber;
        private System.Windows.Forms.Button _btnDeleteUrheber;
        private System.Windows.Forms.RadioButton _rdSuche6;
        private System.Windows.Forms.Button _btnSelectBetroffenePerson;
        private System.Windows.Forms.TextBox _txtBetroffenePerson;
        private System.Windows.Forms.Button _btnDeleteBetroffenePerson;
        private System.Windows.Forms.RadioButton _rdSuche2;
        private System.Windows.Forms.TextBox _txtID;
        private System.Windows.Forms.RadioButton _rdSuche3;
        private System.Windows.Forms.RadioButton _rbReport5;
        private System.Windows.Forms.RadioButton _rbReport6;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox _txtHistoryID;
        private System.Windows.Forms.LinkLabel _llShowHistoryEve;
        private System.Windows.Forms.Button _btnClearHistoricID;
        private System.Windows.Forms.LinkLabel _llExport;
        private System.Windows.Forms.SaveFileDialog _saveFileDialog;
        private System.Windows.Forms.DateTimePicker _dateToTo;
        private System.Windows.Forms.DateTimePicker _dateFromTo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button _btnSelectBetroffenePersonReport;
        private System.Windows.Forms.TextBox _txtBetroffenePersonReport;
        private System.Windows.Forms.RadioButton _rbReport7;
        private System.Windows.Forms.Button _btnDeleteBetroffenePersonReport;
        private System.Windows.Forms.RadioButton _rbReport8;
        private System.Windows.Forms.RadioButton _rbReport9;
        private System.Windows.Forms.RadioButton _rdSuche8;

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
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgReports));
            this._btnHelp = new System.Windows.Forms.Button();
            this._btnClose = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._rbReport9 = new System.Windows.Forms.RadioButton();
            this._rbReport8 = new System.Windows.Forms.RadioButton();
            this._btnDeleteBetroffenePersonReport = new System.Windows.Forms.Button();
            this._btnSelectBetroffenePersonReport = new System.Windows.Forms.Button();
            this._txtBetroffenePersonReport = new System.Windows.Forms.TextBox();
            this._rbReport7 = new System.Windows.Forms.RadioButton();
            this._rbReport6 = new System.Windows.Forms.RadioButton();
            this._rbReport5 = new System.Windows.Forms.RadioButton();
            this._llCreateReport = new System.Windows.Forms.LinkLabel();
            this._rbReport4 = new System.Windows.Forms.RadioButton();
            this._rbReport3 = new System.Windows.Forms.RadioButton();
            this._rbReport2 = new System.Windows.Forms.RadioButton();
            this._rbReport1 = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._rdSuche8 = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this._dateFromTo = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this._dateToTo = new System.Windows.Forms.DateTimePicker();
            this._txtID = new System.Windows.Forms.TextBox();
            this._rdSuche3 = new System.Windows.Forms.RadioButton();
            this._btnSelectBetroffenePerson = new System.Windows.Forms.Button();
            this._txtBetroffenePerson = new System.Windows.Forms.TextBox();
            this._btnDeleteBetroffenePerson = new System.Windows.Forms.Button();
            this._rdSuche2 = new System.Windows.Forms.RadioButton();
            this._rdSuche6 = new System.Windows.Forms.RadioButton();
            this._llImageSearch = new System.Windows.Forms.LinkLabel();
            this._btnSelectUrheber = new System.Windows.Forms.Button();
            this._txtUrheber = new System.Windows.Forms.TextBox();
            this._btnDeleteUrheber = new System.Windows.Forms.Button();
            this._rdSuche1 = new System.Windows.Forms.RadioButton();
            this._dateFromFrom = new System.Windows.Forms.DateTimePicker();
            this._rdSuche5 = new System.Windows.Forms.RadioButton();
            this._dateTofrom = new System.Windows.Forms.DateTimePicker();
            this._rdSuche4 = new System.Windows.Forms.RadioButton();
            this._rdSuche7 = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this._btnClearHistoricID = new System.Windows.Forms.Button();
            this._llExport = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this._txtHistoryID = new System.Windows.Forms.TextBox();
            this._llShowHistoryEve = new System.Windows.Forms.LinkLabel();
            this._saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // _btnHelp
            // 
            this._btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnHelp.FlatAppearance.BorderSize = 0;
            this._btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnHelp.Image = global::com.mivenia.telvoBex.Properties.Resources.Help;
            this._btnHelp.Location = new System.Drawing.Point(12, 442);
            this._btnHelp.Name = "_btnHelp";
            this._btnHelp.Size = new System.Drawing.Size(20, 20);
            this._btnHelp.TabIndex = 28;
            this._btnHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnHelp.UseVisualStyleBackColor = true;
            this._btnHelp.Click += new System.EventHandler(this.BtnHelpClick);
            // 
            // _btnClose
            // 
            this._btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnClose.Location = new System.Drawing.Point(505, 441);
            this._btnClose.Name = "_btnClose";
            this._btnClose.Size = new System.Drawing.Size(75, 23);
            this._btnClose.TabIndex = 27;
            this._btnClose.Text = "Schließen";
            this._btnClose.UseVisualStyleBackColor = true;
            this._btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this._rbReport9);
            this.groupBox1.Controls.Add(this._rbReport8);
            this.groupBox1.Controls.Add(this._btnDeleteBetroffenePersonReport);
            this.groupBox1.Controls.Add(this._btnSelectBetroffenePersonReport);
            this.groupBox1.Controls.Add(this._txtBetroffenePersonReport);
            this.groupBox1.Controls.Add(this._rbReport7);
            this.groupBox1.Controls.Add(this._rbReport6);
            this.groupBox1.Controls.Add(this._rbReport5);
            this.groupBox1.Controls.Add(this._llCreateReport);
            this.groupBox1.Controls.Add(this._rbReport4);
            this.groupBox1.Controls.Add(this._rbReport3);
            this.groupBox1.Controls.Add(this._rbReport2);
            this.groupBox1.Controls.Add(this._rbReport1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(568, 182);
            this.groupBox1.TabIndex = 29;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Reports";
            // 
            // _rbReport9
            // 
            this._rbReport9.AutoSize = true;
            this._rbReport9.Location = new System.Drawing.Point(16, 104);
            this._rbReport9.Name = "_rbReport9";
            this._rbReport9.Size = new System.Drawing.Size(337, 17);
            this._rbReport9.TabIndex = 43;
            this._rbReport9.Text = "bereits abgelaufene Einverständniserklärungen (ohne Erneuerung)";
            this._rbReport9.UseVisualStyleBackColor = true;
            // 
            // _rbReport8
            // 
            this._rbReport8.AutoSize = true;
            this._rbReport8.Location = new System.Drawing.Point(16, 87);
            this._rbReport8.Name = "_rbReport8";
            this._rbReport8.Size = new System.Drawing.Size(246, 17);
            this._rbReport8.TabIndex = 42;
            this._rbReport8.Text = "bereits abgelaufene Einverständniserklärungen";
            this._rbReport8.UseVisualStyleBackColor = true;
            // 
            // _btnDeleteBetroffenePersonReport
            // 
            this._btnDeleteBetroffenePersonReport.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnDeleteBetroffenePersonReport.FlatAppearance.BorderSize = 0;
            this._btnDeleteBetroffenePersonReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnDeleteBetroffenePersonReport.Image = global::com.mivenia.telvoBex.Properties.Resources.cancel;
            this._btnDeleteBetroffenePersonReport.Location = new System.Drawing.Point(541, 51);
            this._btnDeleteBetroffenePersonReport.Name = "_btnDeleteBetroffenePersonReport";
            this._btnDeleteBetroffenePersonReport.Size = new System.Drawing.Size(20, 20);
            this._btnDeleteBetroffenePersonReport.TabIndex = 41;
            this._btnDeleteBetroffenePersonReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnDeleteBetroffenePersonReport.UseVisualStyleBackColor = true;
            this._btnDeleteBetroffenePersonReport.Visible = false;
            this._btnDeleteBetroffenePersonReport.Click += new System.EventHandler(this.BtnDeleteBetroffenePersonReportClick);
            // 
            // _btnSelectBetroffenePersonReport
            // 
            this._btnSelectBetroffenePersonReport.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSelectBetroffenePersonReport.FlatAppearance.BorderSize = 0;
            this._btnSelectBetroffenePersonReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectBetroffenePersonReport.Image = global::com.mivenia.telvoBex.Properties.Resources.BusinessCardStack_16;
            this._btnSelectBetroffenePersonReport.Location = new System.Drawing.Point(517, 51);
            this._btnSelectBetroffenePersonReport.Name = "_btnSelectBetroffenePersonReport";
            this._btnSelectBetroffenePersonReport.Size = new System.Drawing.Size(20, 20);
            this._btnSelectBetroffenePersonReport.TabIndex = 40;
            this._btnSelectBetroffenePersonReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnSelectBetroffenePersonReport.UseVisualStyleBackColor = true;
            this._btnSelectBetroffenePersonReport.Click += new System.EventHandler(this.BtnSelectBetroffenePersonReportClick);
            // 
            // _txtBetroffenePersonReport
            // 
            this._txtBetroffenePersonReport.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtBetroffenePersonReport.Location = new System.Drawing.Point(387, 55);
            this._txtBetroffenePersonReport.Name = "_txtBetroffenePersonReport";
            this._txtBetroffenePersonReport.Size = new System.Drawing.Size(125, 13);
            this._txtBetroffenePersonReport.TabIndex = 39;
            this._txtBetroffenePersonReport.TextChanged += new System.EventHandler(this.TxtBetroffenePersonReportChanged);
            // 
            // _rbReport7
            // 
            this._rbReport7.AutoSize = true;
            this._rbReport7.Location = new System.Drawing.Point(16, 53);
            this._rbReport7.Name = "_rbReport7";
            this._rbReport7.Size = new System.Drawing.Size(365, 17);
            this._rbReport7.TabIndex = 23;
            this._rbReport7.Text = "Einverständniserklärungen mit Gültigkeitsbereich und Urheber zu Person";
            this._rbReport7.UseVisualStyleBackColor = true;
            // 
            // _rbReport6
            // 
            this._rbReport6.AutoSize = true;
            this._rbReport6.Location = new System.Drawing.Point(16, 138);
            this._rbReport6.Name = "_rbReport6";
            this._rbReport6.Size = new System.Drawing.Size(305, 17);
            this._rbReport6.TabIndex = 22;
            this._rbReport6.Text = "Personen die Einverständniserklärungen abgegeben haben";
            this._rbReport6.UseVisualStyleBackColor = true;
            // 
            // _rbReport5
            // 
            this._rbReport5.AutoSize = true;
            this._rbReport5.Location = new System.Drawing.Point(16, 155);
            this._rbReport5.Name = "_rbReport5";
            this._rbReport5.Size = new System.Drawing.Size(309, 17);
            this._rbReport5.TabIndex = 21;
            this._rbReport5.Text = "historische Einverständniserklärungen (gelöschter Personen)";
            this._rbReport5.UseVisualStyleBackColor = true;
            // 
            // _llCreateReport
            // 
            this._llCreateReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._llCreateReport.AutoSize = true;
            this._llCreateReport.Location = new System.Drawing.Point(463, 159);
            this._llCreateReport.Name = "_llCreateReport";
            this._llCreateReport.Size = new System.Drawing.Size(81, 13);
            this._llCreateReport.TabIndex = 20;
            this._llCreateReport.TabStop = true;
            this._llCreateReport.Text = "Report erstellen";
            this._llCreateReport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlCreateReportClicked);
            // 
            // _rbReport4
            // 
            this._rbReport4.AutoSize = true;
            this._rbReport4.Location = new System.Drawing.Point(16, 121);
            this._rbReport4.Name = "_rbReport4";
            this._rbReport4.Size = new System.Drawing.Size(315, 17);
            this._rbReport4.TabIndex = 3;
            this._rbReport4.Text = "Bilder mit betroffenen Personen ohne Einverständniserklärung";
            this._rbReport4.UseVisualStyleBackColor = true;
            // 
            // _rbReport3
            // 
            this._rbReport3.AutoSize = true;
            this._rbReport3.Location = new System.Drawing.Point(16, 70);
            this._rbReport3.Name = "_rbReport3";
            this._rbReport3.Size = new System.Drawing.Size(254, 17);
            this._rbReport3.TabIndex = 2;
            this._rbReport3.Text = "zukünfitig ablaufende Einverständniserklärungen";
            this._rbReport3.UseVisualStyleBackColor = true;
            // 
            // _rbReport2
            // 
            this._rbReport2.AutoSize = true;
            this._rbReport2.Location = new System.Drawing.Point(16, 36);
            this._rbReport2.Name = "_rbReport2";
            this._rbReport2.Size = new System.Drawing.Size(408, 17);
            this._rbReport2.TabIndex = 1;
            this._rbReport2.Text = "Einverständniserklärungen mit Gültigkeitsbereich, Urheber und betroffener Person";
            this._rbReport2.UseVisualStyleBackColor = true;
            // 
            // _rbReport1
            // 
            this._rbReport1.AutoSize = true;
            this._rbReport1.Checked = true;
            this._rbReport1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._rbReport1.Location = new System.Drawing.Point(16, 19);
            this._rbReport1.Name = "_rbReport1";
            this._rbReport1.Size = new System.Drawing.Size(442, 17);
            this._rbReport1.TabIndex = 0;
            this._rbReport1.TabStop = true;
            this._rbReport1.Text = "Einverständniserklärungen mit betroffener Person, Bildanzahl und nächstem Ablaufd" +
                "atum";
            this._rbReport1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this._rdSuche8);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this._dateFromTo);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this._dateToTo);
            this.groupBox2.Controls.Add(this._txtID);
            this.groupBox2.Controls.Add(this._rdSuche3);
            this.groupBox2.Controls.Add(this._btnSelectBetroffenePerson);
            this.groupBox2.Controls.Add(this._txtBetroffenePerson);
            this.groupBox2.Controls.Add(this._btnDeleteBetroffenePerson);
            this.groupBox2.Controls.Add(this._rdSuche2);
            this.groupBox2.Controls.Add(this._rdSuche6);
            this.groupBox2.Controls.Add(this._llImageSearch);
            this.groupBox2.Controls.Add(this._btnSelectUrheber);
            this.groupBox2.Controls.Add(this._txtUrheber);
            this.groupBox2.Controls.Add(this._btnDeleteUrheber);
            this.groupBox2.Controls.Add(this._rdSuche1);
            this.groupBox2.Controls.Add(this._dateFromFrom);
            this.groupBox2.Controls.Add(this._rdSuche5);
            this.groupBox2.Controls.Add(this._dateTofrom);
            this.groupBox2.Controls.Add(this._rdSuche4);
            this.groupBox2.Controls.Add(this._rdSuche7);
            this.groupBox2.Location = new System.Drawing.Point(12, 264);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(568, 170);
            this.groupBox2.TabIndex = 30;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Bild- und Video- Suchen";
            // 
            // _rdSuche8
            // 
            this._rdSuche8.AutoSize = true;
            this._rdSuche8.Location = new System.Drawing.Point(16, 128);
            this._rdSuche8.Name = "_rdSuche8";
            this._rdSuche8.Size = new System.Drawing.Size(436, 17);
            this._rdSuche8.TabIndex = 47;
            this._rdSuche8.Text = "abgebildete Personen und abgelaufenen Einverständniserklärungen (ohne Erneuerung)" +
                "";
            this._rdSuche8.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(420, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 13);
            this.label2.TabIndex = 46;
            this.label2.Text = "und";
            // 
            // _dateFromTo
            // 
            this._dateFromTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._dateFromTo.Location = new System.Drawing.Point(445, 93);
            this._dateFromTo.Name = "_dateFromTo";
            this._dateFromTo.Size = new System.Drawing.Size(98, 20);
            this._dateFromTo.TabIndex = 45;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(420, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 13);
            this.label3.TabIndex = 44;
            this.label3.Text = "und";
            // 
            // _dateToTo
            // 
            this._dateToTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._dateToTo.Location = new System.Drawing.Point(445, 73);
            this._dateToTo.Name = "_dateToTo";
            this._dateToTo.Size = new System.Drawing.Size(98, 20);
            this._dateToTo.TabIndex = 41;
            // 
            // _txtID
            // 
            this._txtID.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtID.Location = new System.Drawing.Point(322, 55);
            this._txtID.Name = "_txtID";
            this._txtID.Size = new System.Drawing.Size(98, 13);
            this._txtID.TabIndex = 40;
            this._txtID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this._txtID.TextChanged += new System.EventHandler(this.TxtIdChanged);
            // 
            // _rdSuche3
            // 
            this._rdSuche3.AutoSize = true;
            this._rdSuche3.Location = new System.Drawing.Point(16, 53);
            this._rdSuche3.Name = "_rdSuche3";
            this._rdSuche3.Size = new System.Drawing.Size(168, 17);
            this._rdSuche3.TabIndex = 39;
            this._rdSuche3.Text = "Einverständniserklärung mit ID";
            this._rdSuche3.UseVisualStyleBackColor = true;
            // 
            // _btnSelectBetroffenePerson
            // 
            this._btnSelectBetroffenePerson.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSelectBetroffenePerson.FlatAppearance.BorderSize = 0;
            this._btnSelectBetroffenePerson.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectBetroffenePerson.Image = global::com.mivenia.telvoBex.Properties.Resources.BusinessCardStack_16;
            this._btnSelectBetroffenePerson.Location = new System.Drawing.Point(499, 34);
            this._btnSelectBetroffenePerson.Name = "_btnSelectBetroffenePerson";
            this._btnSelectBetroffenePerson.Size = new System.Drawing.Size(20, 20);
            this._btnSelectBetroffenePerson.TabIndex = 38;
            this._btnSelectBetroffenePerson.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnSelectBetroffenePerson.UseVisualStyleBackColor = true;
            this._btnSelectBetroffenePerson.Click += new System.EventHandler(this.BtnSelectBetroffenePersonClick);
            // 
            // _txtBetroffenePerson
            // 
            this._txtBetroffenePerson.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtBetroffenePerson.Location = new System.Drawing.Point(323, 38);
            this._txtBetroffenePerson.Name = "_txtBetroffenePerson";
            this._txtBetroffenePerson.Size = new System.Drawing.Size(171, 13);
            this._txtBetroffenePerson.TabIndex = 36;
            this._txtBetroffenePerson.TextChanged += new System.EventHandler(this.TxtBetroffenePersonChanged);
            // 
            // _btnDeleteBetroffenePerson
            // 
            this._btnDeleteBetroffenePerson.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnDeleteBetroffenePerson.FlatAppearance.BorderSize = 0;
            this._btnDeleteBetroffenePerson.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnDeleteBetroffenePerson.Image = global::com.mivenia.telvoBex.Properties.Resources.cancel;
            this._btnDeleteBetroffenePerson.Location = new System.Drawing.Point(523, 34);
            this._btnDeleteBetroffenePerson.Name = "_btnDeleteBetroffenePerson";
            this._btnDeleteBetroffenePerson.Size = new System.Drawing.Size(20, 20);
            this._btnDeleteBetroffenePerson.TabIndex = 37;
            this._btnDeleteBetroffenePerson.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnDeleteBetroffenePerson.UseVisualStyleBackColor = true;
            this._btnDeleteBetroffenePerson.Visible = false;
            this._btnDeleteBetroffenePerson.Click += new System.EventHandler(this.BtnDeleteBetroffenePersonClick);
            // 
            // _rdSuche2
            // 
            this._rdSuche2.AutoSize = true;
            this._rdSuche2.Location = new System.Drawing.Point(16, 36);
            this._rdSuche2.Name = "_rdSuche2";
            this._rdSuche2.Size = new System.Drawing.Size(254, 17);
            this._rdSuche2.TabIndex = 35;
            this._rdSuche2.Text = "Einverständniserklärungen zu betroffener Person";
            this._rdSuche2.UseVisualStyleBackColor = true;
            // 
            // _rdSuche6
            // 
            this._rdSuche6.AutoSize = true;
            this._rdSuche6.Location = new System.Drawing.Point(16, 111);
            this._rdSuche6.Name = "_rdSuche6";
            this._rdSuche6.Size = new System.Drawing.Size(347, 17);
            this._rdSuche6.TabIndex = 34;
            this._rdSuche6.Text = "Einverständniserklärungen aber keiner Freigabe zur Veröffentlichung";
            this._rdSuche6.UseVisualStyleBackColor = true;
            // 
            // _llImageSearch
            // 
            this._llImageSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._llImageSearch.AutoSize = true;
            this._llImageSearch.Location = new System.Drawing.Point(446, 147);
            this._llImageSearch.Name = "_llImageSearch";
            this._llImageSearch.Size = new System.Drawing.Size(98, 13);
            this._llImageSearch.TabIndex = 33;
            this._llImageSearch.TabStop = true;
            this._llImageSearch.Text = "Suche durchführen";
            this._llImageSearch.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlImageSearchClicked);
            // 
            // _btnSelectUrheber
            // 
            this._btnSelectUrheber.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnSelectUrheber.FlatAppearance.BorderSize = 0;
            this._btnSelectUrheber.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectUrheber.Image = global::com.mivenia.telvoBex.Properties.Resources.BusinessCardStack_16;
            this._btnSelectUrheber.Location = new System.Drawing.Point(499, 17);
            this._btnSelectUrheber.Name = "_btnSelectUrheber";
            this._btnSelectUrheber.Size = new System.Drawing.Size(20, 20);
            this._btnSelectUrheber.TabIndex = 32;
            this._btnSelectUrheber.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnSelectUrheber.UseVisualStyleBackColor = true;
            this._btnSelectUrheber.Click += new System.EventHandler(this.BtnSelectUrheberClick);
            // 
            // _txtUrheber
            // 
            this._txtUrheber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtUrheber.Location = new System.Drawing.Point(323, 21);
            this._txtUrheber.Name = "_txtUrheber";
            this._txtUrheber.Size = new System.Drawing.Size(171, 13);
            this._txtUrheber.TabIndex = 19;
            this._txtUrheber.TextChanged += new System.EventHandler(this.TxtUrheberChanged);
            // 
            // _btnDeleteUrheber
            // 
            this._btnDeleteUrheber.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnDeleteUrheber.FlatAppearance.BorderSize = 0;
            this._btnDeleteUrheber.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnDeleteUrheber.Image = global::com.mivenia.telvoBex.Properties.Resources.cancel;
            this._btnDeleteUrheber.Location = new System.Drawing.Point(523, 17);
            this._btnDeleteUrheber.Name = "_btnDeleteUrheber";
            this._btnDeleteUrheber.Size = new System.Drawing.Size(20, 20);
            this._btnDeleteUrheber.TabIndex = 31;
            this._btnDeleteUrheber.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnDeleteUrheber.UseVisualStyleBackColor = true;
            this._btnDeleteUrheber.Visible = false;
            this._btnDeleteUrheber.Click += new System.EventHandler(this.BtnDeleteUrheberClick);
            // 
            // _rdSuche1
            // 
            this._rdSuche1.AutoSize = true;
            this._rdSuche1.Checked = true;
            this._rdSuche1.Location = new System.Drawing.Point(16, 19);
            this._rdSuche1.Name = "_rdSuche1";
            this._rdSuche1.Size = new System.Drawing.Size(205, 17);
            this._rdSuche1.TabIndex = 18;
            this._rdSuche1.TabStop = true;
            this._rdSuche1.Text = "Einverständniserklärungen zu Urheber";
            this._rdSuche1.UseVisualStyleBackColor = true;
            // 
            // _dateFromFrom
            // 
            this._dateFromFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._dateFromFrom.Location = new System.Drawing.Point(322, 91);
            this._dateFromFrom.Name = "_dateFromFrom";
            this._dateFromFrom.Size = new System.Drawing.Size(98, 20);
            this._dateFromFrom.TabIndex = 17;
            this._dateFromFrom.ValueChanged += new System.EventHandler(this.DateFromChanged);
            // 
            // _rdSuche5
            // 
            this._rdSuche5.AutoSize = true;
            this._rdSuche5.Location = new System.Drawing.Point(16, 92);
            this._rdSuche5.Name = "_rdSuche5";
            this._rdSuche5.Size = new System.Drawing.Size(244, 17);
            this._rdSuche5.TabIndex = 16;
            this._rdSuche5.Text = "Einverständniserklärungen mit Erteilungsdatum";
            this._rdSuche5.UseVisualStyleBackColor = true;
            // 
            // _dateTofrom
            // 
            this._dateTofrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._dateTofrom.Location = new System.Drawing.Point(322, 73);
            this._dateTofrom.Name = "_dateTofrom";
            this._dateTofrom.Size = new System.Drawing.Size(98, 20);
            this._dateTofrom.TabIndex = 15;
            this._dateTofrom.ValueChanged += new System.EventHandler(this.DateToChanged);
            // 
            // _rdSuche4
            // 
            this._rdSuche4.AutoSize = true;
            this._rdSuche4.Location = new System.Drawing.Point(16, 75);
            this._rdSuche4.Name = "_rdSuche4";
            this._rdSuche4.Size = new System.Drawing.Size(275, 17);
            this._rdSuche4.TabIndex = 1;
            this._rdSuche4.Text = "Einverständniserklärungen mit Ablaufdatum zwischen";
            this._rdSuche4.UseVisualStyleBackColor = true;
            // 
            // _rdSuche7
            // 
            this._rdSuche7.AutoSize = true;
            this._rdSuche7.Location = new System.Drawing.Point(16, 145);
            this._rdSuche7.Name = "_rdSuche7";
            this._rdSuche7.Size = new System.Drawing.Size(283, 17);
            this._rdSuche7.TabIndex = 0;
            this._rdSuche7.Text = "abgebildete Personen ohne Einverständniserklärungen";
            this._rdSuche7.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this._btnClearHistoricID);
            this.groupBox3.Controls.Add(this._llExport);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this._txtHistoryID);
            this.groupBox3.Controls.Add(this._llShowHistoryEve);
            this.groupBox3.Location = new System.Drawing.Point(12, 200);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(568, 57);
            this.groupBox3.TabIndex = 31;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Einverständniserklärung anzeigen";
            // 
            // _btnClearHistoricID
            // 
            this._btnClearHistoricID.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnClearHistoricID.FlatAppearance.BorderSize = 0;
            this._btnClearHistoricID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnClearHistoricID.Image = global::com.mivenia.telvoBex.Properties.Resources.cancel;
            this._btnClearHistoricID.Location = new System.Drawing.Point(294, 24);
            this._btnClearHistoricID.Name = "_btnClearHistoricID";
            this._btnClearHistoricID.Size = new System.Drawing.Size(20, 20);
            this._btnClearHistoricID.TabIndex = 44;
            this._btnClearHistoricID.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnClearHistoricID.UseVisualStyleBackColor = true;
            this._btnClearHistoricID.Visible = false;
            this._btnClearHistoricID.Click += new System.EventHandler(this.BtnClearHistoricIdClick);
            // 
            // _llExport
            // 
            this._llExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._llExport.AutoSize = true;
            this._llExport.Enabled = false;
            this._llExport.Location = new System.Drawing.Point(458, 28);
            this._llExport.Name = "_llExport";
            this._llExport.Size = new System.Drawing.Size(86, 13);
            this._llExport.TabIndex = 43;
            this._llExport.TabStop = true;
            this._llExport.Text = "exportieren unter";
            this._llExport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlExportClicked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(205, 13);
            this.label1.TabIndex = 42;
            this.label1.Text = "Einverständniserklärung (historisiert) mit ID";
            // 
            // _txtHistoryID
            // 
            this._txtHistoryID.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtHistoryID.Location = new System.Drawing.Point(224, 28);
            this._txtHistoryID.Name = "_txtHistoryID";
            this._txtHistoryID.Size = new System.Drawing.Size(64, 13);
            this._txtHistoryID.TabIndex = 41;
            this._txtHistoryID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this._txtHistoryID.TextChanged += new System.EventHandler(this.TxtHistoryIdChanged);
            // 
            // _llShowHistoryEve
            // 
            this._llShowHistoryEve.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._llShowHistoryEve.AutoSize = true;
            this._llShowHistoryEve.Enabled = false;
            this._llShowHistoryEve.Location = new System.Drawing.Point(403, 28);
            this._llShowHistoryEve.Name = "_llShowHistoryEve";
            this._llShowHistoryEve.Size = new System.Drawing.Size(50, 13);
            this._llShowHistoryEve.TabIndex = 20;
            this._llShowHistoryEve.TabStop = true;
            this._llShowHistoryEve.Text = "anzeigen";
            this._llShowHistoryEve.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlShowHistoryEveClicked);
            // 
            // DlgReports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 474);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this._btnHelp);
            this.Controls.Add(this._btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgReports";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DSGVO - Reporting und Kontrolle";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

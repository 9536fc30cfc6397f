using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace com.mivenia.telvoBex.commondialog
{
    public partial class DlgDiagnose
    {
        // Die zum Designer-Stil gehörende Variable dient zum Speichern von Informationen.
        private System.ComponentModel.IContainer components    = null;

        // Die Methode Dispose überschreiben, um die vom Designer erstelle Liste zu bereinigen.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        #region "Vom Windows Form-Designer generierter Code"

        // Erforderliche Methode für die Designerunterstützung.
        // Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.

        private void InitializeComponent()
        {
            var resources                            = new System.ComponentModel.ComponentResourceManager(typeof(DlgDiagnose));
            tabControlDiagnoseDatenSenden            = new System.Windows.Forms.TabControl();
            tabInfos                                 = new System.Windows.Forms.TabPage();
            txtInfos                                 = new System.Windows.Forms.TextBox();
            tabErrors                                = new System.Windows.Forms.TabPage();
            txtFehler                                = new System.Windows.Forms.TextBox();
            tabWarnings                              = new System.Windows.Forms.TabPage();
            txtWarnungen                             = new System.Windows.Forms.TextBox();
            tabDebug                                 = new System.Windows.Forms.TabPage();
            txtDebug                                 = new System.Windows.Forms.TextBox();
            tabPageKontakt                           = new System.Windows.Forms.TabPage();
            groupBox2                                = new System.Windows.Forms.GroupBox();
            _chkBeiRueckfragenUndKorrekturenInformieren = new System.Windows.Forms.CheckBox();
            _txtEmail                                = new System.Windows.Forms.TextBox();
            _txtName                                 = new System.Windows.Forms.TextBox();
            label2                                   = new System.Windows.Forms.Label();
            label1                                   = new System.Windows.Forms.Label();
            tabPageErrorDescription                  = new System.Windows.Forms.TabPage();
            tableLayoutPanel2                        = new System.Windows.Forms.TableLayoutPanel();
            chkReproducable                          = new System.Windows.Forms.CheckBox();
            label4                                   = new System.Windows.Forms.Label();
            txtErwarteterAblauf                      = new System.Windows.Forms.TextBox();
            txtHinweiseZumFehler                     = new System.Windows.Forms.TextBox();
            label3                                   = new System.Windows.Forms.Label();
            tabPageDiagnoseData                      = new System.Windows.Forms.TabPage();
            tableLayoutPanel3                        = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel5                        = new System.Windows.Forms.TableLayoutPanel();
            btnDiagnosedatenBearbeiten               = new System.Windows.Forms.Button();
            label5                                   = new System.Windows.Forms.Label();
            btnSendData                              = new System.Windows.Forms.Button();
            txtDiagnosedaten                         = new System.Windows.Forms.TextBox();
            btnClose                                 = new System.Windows.Forms.Button();
            _folderBrowserDialog                     = new System.Windows.Forms.FolderBrowserDialog();
            tabControlDiagnoseDatenSenden.SuspendLayout();
            tabInfos.SuspendLayout();
            tabErrors.SuspendLayout();
            tabWarnings.SuspendLayout();
            tabDebug.SuspendLayout();
            tabPageKontakt.SuspendLayout();
            groupBox2.SuspendLayout();
            tabPageErrorDescription.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tabPageDiagnoseData.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlDiagnoseDatenSenden
            // 
            tabControlDiagnoseDatenSenden.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tabControlDiagnoseDatenSenden.Controls.Add(tabInfos);
            tabControlDiagnoseDatenSenden.Controls.Add(tabErrors);
            tabControlDiagnoseDatenSenden.Controls.Add(tabWarnings);
            tabControlDiagnoseDatenSenden.Controls.Add(tabDebug);
            tabControlDiagnoseDatenSenden.Controls.Add(tabPageKontakt);
            tabControlDiagnoseDatenSenden.Controls.Add(tabPageErrorDescription);
            tabControlDiagnoseDatenSenden.Controls.Add(tabPageDiagnoseData);
            tabControlDiagnoseDatenSenden.Location = new System.Drawing.Point(8, 8);
            tabControlDiagnoseDatenSenden.Name = "tabControlDiagnoseDatenSenden";
            tabControlDiagnoseDatenSenden.SelectedIndex = 0;
            tabControlDiagnoseDatenSenden.Size = new System.Drawing.Size(695, 440);
            tabControlDiagnoseDatenSenden.TabIndex = 16;
            // 
            // tabInfos
            // 
            tabInfos.Controls.Add(txtInfos);
            tabInfos.Location = new System.Drawing.Point(4, 22);
            tabInfos.Name = "tabInfos";
            tabInfos.Size = new System.Drawing.Size(687, 414);
            tabInfos.TabIndex = 5;
            tabInfos.Text = "Informationen";
            tabInfos.UseVisualStyleBackColor = true;
            // 
            // txtInfos
            // 
            txtInfos.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtInfos.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtInfos.Location = new System.Drawing.Point(3, 3);
            txtInfos.Multiline = true;
            txtInfos.Name = "txtInfos";
            txtInfos.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            txtInfos.Size = new System.Drawing.Size(681, 408);
            txtInfos.TabIndex = 3;
            txtInfos.WordWrap = false;
            // 
            // tabErrors
            // 
            tabErrors.Controls.Add(txtFehler);
            tabErrors.Location = new System.Drawing.Point(4, 22);
            tabErrors.Name = "tabErrors";
            tabErrors.Size = new System.Drawing.Size(687, 414);
            tabErrors.TabIndex = 3;
            tabErrors.Text = "Fehler";
            tabErrors.UseVisualStyleBackColor = true;
            // 
            // txtFehler
            // 
            txtFehler.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtFehler.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtFehler.Location = new System.Drawing.Point(3, 3);
            txtFehler.Multiline = true;
            txtFehler.Name = "txtFehler";
            txtFehler.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            txtFehler.Size = new System.Drawing.Size(681, 411);
            txtFehler.TabIndex = 3;
            txtFehler.WordWrap = false;
            // 
            // tabWarnings
            // 
            tabWarnings.Controls.Add(txtWarnungen);
            tabWarnings.Location = new System.Drawing.Point(4, 22);
            tabWarnings.Name = "tabWarnings";
            tabWarnings.Size = new System.Drawing.Size(687, 414);
            tabWarnings.TabIndex = 4;
            tabWarnings.Text = "Warnungen";
            tabWarnings.UseVisualStyleBackColor = true;
            // 
            // txtWarnungen
            // 
            txtWarnungen.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtWarnungen.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtWarnungen.Location = new System.Drawing.Point(3, 3);
            txtWarnungen.Multiline = true;
            txtWarnungen.Name = "txtWarnungen";
            txtWarnungen.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            txtWarnungen.Size = new System.Drawing.Size(681, 408);
            txtWarnungen.TabIndex = 3;
            txtWarnungen.WordWrap = false;
            // 
            // tabDebug
            // 
            tabDebug.Controls.Add(txtDebug);
            tabDebug.Location = new System.Drawing.Point(4, 22);
            tabDebug.Name = "tabDebug";
            tabDebug.Size = new System.Drawing.Size(687, 414);
            tabDebug.TabIndex = 6;
            tabDebug.Text = "Technisches Protokoll";
            tabDebug.UseVisualStyleBackColor = true;
            // 
            // txtDebug
            // 
            txtDebug.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtDebug.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtDebug.Location = new System.Drawing.Point(3, 3);
            txtDebug.Multiline = true;
            txtDebug.Name = "txtDebug";
            txtDebug.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            txtDebug.Size = new System.Drawing.Size(681, 408);
            txtDebug.TabIndex = 3;
            txtDebug.WordWrap = false;
            // 
            // tabPageKontakt
            // 
            tabPageKontakt.BackColor = System.Drawing.Color.Transparent;
            tabPageKontakt.Controls.Add(groupBox2);
            tabPageKontakt.Location = new System.Drawing.Point(4, 22);
            tabPageKontakt.Name = "tabPageKontakt";
            tabPageKontakt.Padding = new System.Windows.Forms.Padding(10);
            tabPageKontakt.Size = new System.Drawing.Size(687, 414);
            tabPageKontakt.TabIndex = 2;
            tabPageKontakt.Text = "Kontaktdaten";
            tabPageKontakt.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(_chkBeiRueckfragenUndKorrekturenInformieren);
            groupBox2.Controls.Add(_txtEmail);
            groupBox2.Controls.Add(_txtName);
            groupBox2.Controls.Add(label2);
            groupBox2.Controls.Add(label1);
            groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox2.Location = new System.Drawing.Point(10, 10);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(667, 394);
            groupBox2.TabIndex = 11;
            groupBox2.TabStop = false;
            groupBox2.Text = "Ihre Kontaktdaten ";
            // 
            // _chkBeiRueckfragenUndKorrekturenInformieren
            // 
            _chkBeiRueckfragenUndKorrekturenInformieren.AutoSize = true;
            _chkBeiRueckfragenUndKorrekturenInformieren.Checked = true;
            _chkBeiRueckfragenUndKorrekturenInformieren.CheckState = System.Windows.Forms.CheckState.Checked;
            _chkBeiRueckfragenUndKorrekturenInformieren.Location = new System.Drawing.Point(114, 71);
            _chkBeiRueckfragenUndKorrekturenInformieren.Name = "_chkBeiRueckfragenUndKorrekturenInformieren";
            _chkBeiRueckfragenUndKorrekturenInformieren.Size = new System.Drawing.Size(233, 17);
            _chkBeiRueckfragenUndKorrekturenInformieren.TabIndex = 11;
            _chkBeiRueckfragenUndKorrekturenInformieren.Text = "Bei Rückfragen und Korrekturen informieren";
            _chkBeiRueckfragenUndKorrekturenInformieren.UseVisualStyleBackColor = true;
            // 
            // _txtEmail
            // 
            _txtEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            _txtEmail.Location = new System.Drawing.Point(114, 45);
            _txtEmail.Name = "_txtEmail";
            _txtEmail.Size = new System.Drawing.Size(539, 20);
            _txtEmail.TabIndex = 10;
            // 
            // _txtName
            // 
            _txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            _txtName.Location = new System.Drawing.Point(114, 19);
            _txtName.Name = "_txtName";
            _txtName.Size = new System.Drawing.Size(539, 20);
            _txtName.TabIndex = 9;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(6, 48);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(90, 13);
            label2.TabIndex = 8;
            label2.Text = "Ihre Emailadresse";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(7, 22);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(50, 13);
            label1.TabIndex = 7;
            label1.Text = "Ihr Name";
            // 
            // tabPageErrorDescription
            // 
            tabPageErrorDescription.BackColor = System.Drawing.Color.Transparent;
            tabPageErrorDescription.Controls.Add(tableLayoutPanel2);
            tabPageErrorDescription.Location = new System.Drawing.Point(4, 22);
            tabPageErrorDescription.Name = "tabPageErrorDescription";
            tabPageErrorDescription.Padding = new System.Windows.Forms.Padding(3);
            tabPageErrorDescription.Size = new System.Drawing.Size(687, 414);
            tabPageErrorDescription.TabIndex = 1;
            tabPageErrorDescription.Text = "Fehlerbeschreibung";
            tabPageErrorDescription.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(chkReproducable, 0, 4);
            tableLayoutPanel2.Controls.Add(label4, 0, 0);
            tableLayoutPanel2.Controls.Add(txtErwarteterAblauf, 0, 3);
            tableLayoutPanel2.Controls.Add(txtHinweiseZumFehler, 0, 1);
            tableLayoutPanel2.Controls.Add(label3, 0, 2);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.Padding = new System.Windows.Forms.Padding(10);
            tableLayoutPanel2.RowCount = 5;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.19659F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 49.80341F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel2.Size = new System.Drawing.Size(681, 408);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // chkReproducable
            // 
            chkReproducable.AutoSize = true;
            chkReproducable.Location = new System.Drawing.Point(13, 380);
            chkReproducable.Name = "chkReproducable";
            chkReproducable.Size = new System.Drawing.Size(138, 15);
            chkReproducable.TabIndex = 15;
            chkReproducable.Text = "Fehler ist reproduzierbar";
            chkReproducable.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            label4.Location = new System.Drawing.Point(13, 10);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(655, 15);
            label4.TabIndex = 10;
            label4.Text = "Beobachtetes, fehlerhaftes Programmverhalten: Bitte  beschreiben Sie, was falsch verlief";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtErwarteterAblauf
            // 
            txtErwarteterAblauf.Dock = System.Windows.Forms.DockStyle.Fill;
            txtErwarteterAblauf.Location = new System.Drawing.Point(13, 217);
            txtErwarteterAblauf.Multiline = true;
            txtErwarteterAblauf.Name = "txtErwarteterAblauf";
            txtErwarteterAblauf.Size = new System.Drawing.Size(655, 157);
            txtErwarteterAblauf.TabIndex = 11;
            // 
            // txtHinweiseZumFehler
            // 
            txtHinweiseZumFehler.Dock = System.Windows.Forms.DockStyle.Fill;
            txtHinweiseZumFehler.Location = new System.Drawing.Point(13, 33);
            txtHinweiseZumFehler.Multiline = true;
            txtHinweiseZumFehler.Name = "txtHinweiseZumFehler";
            txtHinweiseZumFehler.Size = new System.Drawing.Size(655, 158);
            txtHinweiseZumFehler.TabIndex = 9;
            // 
            // label3
            // 
            label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            label3.Location = new System.Drawing.Point(13, 194);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(655, 15);
            label3.TabIndex = 10;
            label3.Text = "Erwartetes Programmverhalten";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPageDiagnoseData
            // 
            tabPageDiagnoseData.BackColor = System.Drawing.Color.Transparent;
            tabPageDiagnoseData.Controls.Add(tableLayoutPanel3);
            tabPageDiagnoseData.Location = new System.Drawing.Point(4, 22);
            tabPageDiagnoseData.Name = "tabPageDiagnoseData";
            tabPageDiagnoseData.Padding = new System.Windows.Forms.Padding(3);
            tabPageDiagnoseData.Size = new System.Drawing.Size(687, 414);
            tabPageDiagnoseData.TabIndex = 0;
            tabPageDiagnoseData.Text = "Diagnosedaten";
            tabPageDiagnoseData.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 1;
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel3.Controls.Add(tableLayoutPanel5, 0, 1);
            tableLayoutPanel3.Controls.Add(txtDiagnosedaten, 0, 0);
            tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 2;
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            tableLayoutPanel3.Size = new System.Drawing.Size(681, 408);
            tableLayoutPanel3.TabIndex = 11;
            // 
            // tableLayoutPanel5
            // 
            tableLayoutPanel5.ColumnCount = 3;
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 67.75862F));
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.24138F));
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 209F));
            tableLayoutPanel5.Controls.Add(btnDiagnosedatenBearbeiten, 0, 0);
            tableLayoutPanel5.Controls.Add(label5, 0, 0);
            tableLayoutPanel5.Controls.Add(btnSendData, 2, 0);
            tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel5.Location = new System.Drawing.Point(3, 369);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 1;
            tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel5.Size = new System.Drawing.Size(675, 36);
            tableLayoutPanel5.TabIndex = 10;
            // 
            // btnDiagnosedatenBearbeiten
            // 
            btnDiagnosedatenBearbeiten.Dock = System.Windows.Forms.DockStyle.Fill;
            btnDiagnosedatenBearbeiten.Location = new System.Drawing.Point(318, 3);
            btnDiagnosedatenBearbeiten.Name = "btnDiagnosedatenBearbeiten";
            btnDiagnosedatenBearbeiten.Size = new System.Drawing.Size(144, 31);
            btnDiagnosedatenBearbeiten.TabIndex = 11;
            btnDiagnosedatenBearbeiten.Text = "Diagnosedaten bearbeiten";
            btnDiagnosedatenBearbeiten.UseVisualStyleBackColor = true;
            btnDiagnosedatenBearbeiten.Click += new System.EventHandler(btnDiagnosedatenBearbeiten_Click);
            // 
            // label5
            // 
            label5.Dock = System.Windows.Forms.DockStyle.Fill;
            label5.Location = new System.Drawing.Point(3, 0);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(309, 37);
            label5.TabIndex = 9;
            label5.Text = "Die Diagnosedaten wurden im Progrmmlauf ermittelt. Diese werden zusammen mit Ihren Angaben an mivenia gesendet.";
            // 
            // btnSendData
            // 
            btnSendData.Dock = System.Windows.Forms.DockStyle.Fill;
            btnSendData.Location = new System.Drawing.Point(468, 3);
            btnSendData.Name = "btnSendData";
            btnSendData.Size = new System.Drawing.Size(204, 31);
            btnSendData.TabIndex = 10;
            btnSendData.Text = "Diagnosedaten an mivenia senden";
            btnSendData.UseVisualStyleBackColor = true;
            btnSendData.Click += new System.EventHandler(BtnSendDataClick);
            // 
            // txtDiagnosedaten
            // 
            txtDiagnosedaten.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtDiagnosedaten.BackColor = System.Drawing.SystemColors.Control;
            txtDiagnosedaten.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtDiagnosedaten.Location = new System.Drawing.Point(3, 3);
            txtDiagnosedaten.Multiline = true;
            txtDiagnosedaten.Name = "txtDiagnosedaten";
            txtDiagnosedaten.ReadOnly = true;
            txtDiagnosedaten.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            txtDiagnosedaten.Size = new System.Drawing.Size(675, 360);
            txtDiagnosedaten.TabIndex = 1;
            // 
            // btnClose
            // 
            btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnClose.Location = new System.Drawing.Point(622, 454);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(81, 23);
            btnClose.TabIndex = 17;
            btnClose.Text = "Schließen";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new System.EventHandler(BtnCloseClick);
            // 
            // DlgDiagnose
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(715, 483);
            this.Controls.Add(btnClose);
            this.Controls.Add(tabControlDiagnoseDatenSenden);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DlgDiagnose";
            this.Text = "mivenia CFG Manager - Diagnose";
            tabControlDiagnoseDatenSenden.ResumeLayout(false);
            tabInfos.ResumeLayout(false);
            tabInfos.PerformLayout();
            tabErrors.ResumeLayout(false);
            tabErrors.PerformLayout();
            tabWarnings.ResumeLayout(false);
            tabWarnings.PerformLayout();
            tabDebug.ResumeLayout(false);
            tabDebug.PerformLayout();
            tabPageKontakt.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            tabPageErrorDescription.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            tabPageDiagnoseData.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            tableLayoutPanel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        // ReSharper disable once InconsistentNaming
        private System.Windows.Forms.TabControl tabControlDiagnoseDatenSenden;
        private System.Windows.Forms.TabPage tabPageKontakt;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox _chkBeiRueckfragenUndKorrekturenInformieren;
        private System.Windows.Forms.TextBox _txtEmail;
        private System.Windows.Forms.TextBox _txtName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPageErrorDescription;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.CheckBox chkReproducable;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtErwarteterAblauf;
        private System.Windows.Forms.TextBox txtHinweiseZumFehler;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabPage tabPageDiagnoseData;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Button btnDiagnosedatenBearbeiten;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnSendData;
        private System.Windows.Forms.TextBox txtDiagnosedaten;
        private System.Windows.Forms.Button btnClose;
        private TabPage tabErrors;
        private TabPage tabWarnings;
        private TabPage tabInfos;
        private TabPage tabDebug;
        private TextBox txtInfos;
        private TextBox txtFehler;
        private TextBox txtWarnungen;
        private TextBox txtDebug;
        private FolderBrowserDialog _folderBrowserDialog;

        #endregion
    }
}

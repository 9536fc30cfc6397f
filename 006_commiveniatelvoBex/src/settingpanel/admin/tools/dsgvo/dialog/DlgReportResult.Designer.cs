namespace com.mivenia.telvoBex.settingpanel.admin.tools.dsgvo.dialog
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using com.mivenia.framework.common.ui;

    public partial class DlgReportResult
    {
        private IContainer components;
        private LinkLabel _llClose;
        private Button _btnHelp;
        private Button _btnCopyToClipboard;
        private Label _lblDescription;
        private HorizontalScrollSyncTextBox _lblCaption;
        private HorizontalScrollSyncTextBox _txtReport;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(DlgReportResult));
            this._llClose = new LinkLabel();
            this._btnCopyToClipboard = new Button();
            this._btnHelp = new Button();
            this._lblDescription = new Label();
            this._txtReport = new HorizontalScrollSyncTextBox();
            this._lblCaption = new HorizontalScrollSyncTextBox();
            this.SuspendLayout();
            // 
            // _llClose
            // 
            this._llClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this._llClose.AutoSize = true;
            this._llClose.Location = new System.Drawing.Point(628, 238);
            this._llClose.Name = "_llClose";
            this._llClose.Size = new System.Drawing.Size(54, 13);
            this._llClose.TabIndex = 41;
            this._llClose.TabStop = true;
            this._llClose.Text = "Schließen";
            this._llClose.LinkClicked += LlCloseClicked;
            //
            // _btnCopyToClipboard
            //
            this._btnCopyToClipboard.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this._btnCopyToClipboard.Cursor = Cursors.Hand;
            this._btnCopyToClipboard.FlatAppearance.BorderSize = 0;
            this._btnCopyToClipboard.FlatStyle = FlatStyle.Flat;
            this._btnCopyToClipboard.Image = Properties.Resources.Copy;
            this._btnCopyToClipboard.Location = new Point(38, 234);
            this._btnCopyToClipboard.Name = "_btnCopyToClipboard";
            this._btnCopyToClipboard.Size = new Size(20, 20);
            this._btnCopyToClipboard.TabIndex = 43;
            this._btnCopyToClipboard.TextImageRelation = TextImageRelation.ImageBeforeText;
            this._btnCopyToClipboard.UseVisualStyleBackColor = true;
            this._btnCopyToClipboard.Click += BtnCopyToClipboardClick;
            //
            // _btnHelp
            //
            this._btnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this._btnHelp.Cursor = Cursors.Hand;
            this._btnHelp.FlatAppearance.BorderSize = 0;
            this._btnHelp.FlatStyle = FlatStyle.Flat;
            this._btnHelp.Image = Properties.Resources.Help;
            this._btnHelp.Location = new Point(12, 232);
            this._btnHelp.Name = "_btnHelp";
            this._btnHelp.Size = new Size(20, 20);
            this._btnHelp.TabIndex = 42;
            this._btnHelp.TextImageRelation = TextImageRelation.ImageBeforeText;
            this._btnHelp.UseVisualStyleBackColor = true;
            this._btnHelp.Click += BtnHelpClick;
            // 
            // _lblDescription
            // 
            this._lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                                           | System.Windows.Forms.AnchorStyles.Right));
            this._lblDescription.AutoSize = true;
            this._lblDescription.BackColor = System.Drawing.Color.White;
            this._lblDescription.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblDescription.Location = new System.Drawing.Point(12, 9);
            this._lblDescription.Name = "_lblDescription";
            this._lblDescription.Size = new System.Drawing.Size(79, 32);
            this._lblDescription.TabIndex = 44;
            this._lblDescription.Text = "Description\r\nxxx";
            // 
            // _txtReport
            // 
            this._txtReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                                      | System.Windows.Forms.AnchorStyles.Left) 
                                      | System.Windows.Forms.AnchorStyles.Right)));
            this._txtReport.BorderStyle = System.Windows.Forms.BorderStyle.None;            
            this._txtReport.Buddy = null;
            this._txtReport.Font = new System.Drawing.Font("Courier New", 8.25F);
            this._txtReport.Location = new System.Drawing.Point(12, 91);
            this._txtReport.Name = "_txtReport";
            this._txtReport.Size = new System.Drawing.Size(670, 135);
            this._txtReport.TabIndex = 46;
            this._txtReport.Text = "";
            this._txtReport.WordWrap = false;
            // 
            // _lblCaption
            // 
            this._lblCaption.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._lblCaption.BackColor = System.Drawing.Color.White;
            this._lblCaption.BorderStyle = System.Windows.Forms.BorderStyle.None;            
            this._lblCaption.Buddy = null;
            this._lblCaption.Font = new System.Drawing.Font("Courier New", 8.25F);
            this._lblCaption.Location = new System.Drawing.Point(12, 50);
            this._lblCaption.Name = "_lblCaption";
            this._lblCaption.ReadOnly = true;
            this._lblCaption.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this._lblCaption.Size = new System.Drawing.Size(670, 35);
            this._lblCaption.TabIndex = 45;
            this._lblCaption.Text = "";
            this._lblCaption.WordWrap = false;
            // 
            // DlgReportResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(698, 262);
            this.Controls.Add(this._txtReport);
            this.Controls.Add(this._lblCaption);
            this.Controls.Add(this._lblDescription);
            this.Controls.Add(this._btnCopyToClipboard);
            this.Controls.Add(this._btnHelp);
            this.Controls.Add(this._llClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = (System.Drawing.Icon)(resources.GetObject("$this.Icon"));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgReportResult";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Report";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

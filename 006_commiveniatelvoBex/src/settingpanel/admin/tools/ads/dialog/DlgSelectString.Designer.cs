using System.ComponentModel;
using System.Windows.Forms;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.ads.dialog
{
    partial class DlgSelectString
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components = null;

        private CheckedListBox _lst;
        private Button _btnSelect;
        private Button _btnCancel;
        private Label _lblPleaseWait;
        private Button _btnCheckNone;
        private Button _btnCheckAll;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DlgSelectString));
            _lst = new System.Windows.Forms.CheckedListBox();
            _btnSelect = new System.Windows.Forms.Button();
            _btnCancel = new System.Windows.Forms.Button();
            _lblPleaseWait = new System.Windows.Forms.Label();
            _btnCheckNone = new System.Windows.Forms.Button();
            _btnCheckAll = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _lst
            // 
            _lst.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            _lst.BorderStyle = System.Windows.Forms.BorderStyle.None;
            _lst.FormattingEnabled = true;
            _lst.Location = new System.Drawing.Point(12, 12);
            _lst.Name = "_lst";
            _lst.Size = new System.Drawing.Size(322, 150);
            _lst.TabIndex = 0;
            _lst.SelectedIndexChanged += new System.EventHandler(LstSelectedIndexChanged);
            // 
            // _btnSelect
            // 
            _btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            _btnSelect.Enabled = false;
            _btnSelect.Location = new System.Drawing.Point(225, 176);
            _btnSelect.Name = "_btnSelect";
            _btnSelect.Size = new System.Drawing.Size(109, 23);
            _btnSelect.TabIndex = 1;
            _btnSelect.Text = "Auswählen";
            _btnSelect.UseVisualStyleBackColor = true;
            _btnSelect.Click += new System.EventHandler(BtnSelectClick);
            // 
            // _btnCancel
            // 
            _btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            _btnCancel.Location = new System.Drawing.Point(110, 176);
            _btnCancel.Name = "_btnCancel";
            _btnCancel.Size = new System.Drawing.Size(109, 23);
            _btnCancel.TabIndex = 2;
            _btnCancel.Text = "Abbrechen";
            _btnCancel.UseVisualStyleBackColor = true;
            _btnCancel.Click += new System.EventHandler(BtnCancelClick);
            // 
            // _lblPleaseWait
            // 
            _lblPleaseWait.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            _lblPleaseWait.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _lblPleaseWait.Location = new System.Drawing.Point(12, 64);
            _lblPleaseWait.Name = "_lblPleaseWait";
            _lblPleaseWait.Size = new System.Drawing.Size(322, 60);
            _lblPleaseWait.TabIndex = 3;
            _lblPleaseWait.Text = "Bitte warten...";
            _lblPleaseWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _btnCheckNone
            // 
            _btnCheckNone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            _btnCheckNone.Cursor = System.Windows.Forms.Cursors.Hand;
            _btnCheckNone.FlatAppearance.BorderSize = 0;
            _btnCheckNone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            _btnCheckNone.Image = global::com.mivenia.telvoBex.Properties.Resources.CheckNone;
            _btnCheckNone.Location = new System.Drawing.Point(38, 174);
            _btnCheckNone.Name = "_btnCheckNone";
            _btnCheckNone.Size = new System.Drawing.Size(20, 20);
            _btnCheckNone.TabIndex = 13;
            _btnCheckNone.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            _btnCheckNone.UseVisualStyleBackColor = true;
            _btnCheckNone.Click += new System.EventHandler(BtnCheckNoneClick);
            // 
            // _btnCheckAll
            // 
            _btnCheckAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            _btnCheckAll.Cursor = System.Windows.Forms.Cursors.Hand;
            _btnCheckAll.FlatAppearance.BorderSize = 0;
            _btnCheckAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            _btnCheckAll.Image = global::com.mivenia.telvoBex.Properties.Resources.CheckAll;
            _btnCheckAll.Location = new System.Drawing.Point(12, 174);
            _btnCheckAll.Name = "_btnCheckAll";
            _btnCheckAll.Size = new System.Drawing.Size(20, 20);
            _btnCheckAll.TabIndex = 12;
            _btnCheckAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            _btnCheckAll.UseVisualStyleBackColor = true;
            _btnCheckAll.Click += new System.EventHandler(BtnCheckAllClick);
            // 
            // DlgSelectString
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(346, 206);
            this.Controls.Add(_btnCheckNone);
            this.Controls.Add(_btnCheckAll);
            this.Controls.Add(_lblPleaseWait);
            this.Controls.Add(_btnCancel);
            this.Controls.Add(_btnSelect);
            this.Controls.Add(_lst);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(362, 244);
            this.Name = "DlgSelectString";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Auswählen";
            this.ResumeLayout(false);

        }

        #endregion
    }
}

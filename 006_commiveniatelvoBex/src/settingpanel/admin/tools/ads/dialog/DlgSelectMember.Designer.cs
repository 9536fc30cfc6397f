using System.Drawing;
using System.Windows.Forms;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.ads.dialog
{
    partial class DlgSelectMember
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox _txtMemberPrefix;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox _txtUsersGroupPrefix;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckedListBox _lstSelectedUser;
        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnCheckNone;
        private System.Windows.Forms.Button _btnCheckAll;
        private System.Windows.Forms.Button _btnReload;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgSelectMember));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._btnReload = new System.Windows.Forms.Button();
            this._txtMemberPrefix = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this._txtUsersGroupPrefix = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this._lstSelectedUser = new System.Windows.Forms.CheckedListBox();
            this._btnOK = new System.Windows.Forms.Button();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnCheckNone = new System.Windows.Forms.Button();
            this._btnCheckAll = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._btnReload);
            this.groupBox1.Controls.Add(this._txtMemberPrefix);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this._txtUsersGroupPrefix);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(379, 48);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Filter";
            // 
            // _btnReload
            // 
            this._btnReload.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnReload.FlatAppearance.BorderSize = 0;
            this._btnReload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnReload.Image = global::com.mivenia.telvoBex.Properties.Resources.Refresh;
            this._btnReload.Location = new System.Drawing.Point(342, 18);
            this._btnReload.Name = "_btnReload";
            this._btnReload.Size = new System.Drawing.Size(20, 20);
            this._btnReload.TabIndex = 12;
            this._btnReload.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnReload.UseVisualStyleBackColor = true;
            this._btnReload.Click += new System.EventHandler(this.BtnReloadClick);
            // 
            // _txtMemberPrefix
            // 
            this._txtMemberPrefix.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtMemberPrefix.Location = new System.Drawing.Point(226, 22);
            this._txtMemberPrefix.Name = "_txtMemberPrefix";
            this._txtMemberPrefix.Size = new System.Drawing.Size(107, 13);
            this._txtMemberPrefix.TabIndex = 53;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(177, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 13);
            this.label5.TabIndex = 52;
            this.label5.Text = "Mitglied";
            // 
            // _txtUsersGroupPrefix
            // 
            this._txtUsersGroupPrefix.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtUsersGroupPrefix.Location = new System.Drawing.Point(57, 22);
            this._txtUsersGroupPrefix.Name = "_txtUsersGroupPrefix";
            this._txtUsersGroupPrefix.Size = new System.Drawing.Size(107, 13);
            this._txtUsersGroupPrefix.TabIndex = 51;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 50;
            this.label2.Text = "Gruppe";
            // 
            // _lstSelectedUser
            // 
            this._lstSelectedUser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._lstSelectedUser.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._lstSelectedUser.FormattingEnabled = true;
            this._lstSelectedUser.Location = new System.Drawing.Point(12, 65);
            this._lstSelectedUser.Name = "_lstSelectedUser";
            this._lstSelectedUser.Size = new System.Drawing.Size(379, 135);
            this._lstSelectedUser.TabIndex = 1;
            this._lstSelectedUser.SelectedIndexChanged += new System.EventHandler(this.LstSelectedUserSelectedIndexChanged);
            this._lstSelectedUser.Click += new System.EventHandler(this.OnLstSelectedUserClicked);
            // 
            // _btnOK
            // 
            this._btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnOK.Enabled = false;
            this._btnOK.Location = new System.Drawing.Point(288, 209);
            this._btnOK.Name = "_btnOK";
            this._btnOK.Size = new System.Drawing.Size(103, 23);
            this._btnOK.TabIndex = 2;
            this._btnOK.Text = "Übernehmen";
            this._btnOK.UseVisualStyleBackColor = true;
            this._btnOK.Click += new System.EventHandler(this.BtnOkClick);
            // 
            // _btnCancel
            // 
            this._btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCancel.Location = new System.Drawing.Point(179, 209);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(103, 23);
            this._btnCancel.TabIndex = 3;
            this._btnCancel.Text = "Abbrechen";
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
            // 
            // _btnCheckNone
            // 
            this._btnCheckNone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnCheckNone.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnCheckNone.FlatAppearance.BorderSize = 0;
            this._btnCheckNone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCheckNone.Image = global::com.mivenia.telvoBex.Properties.Resources.CheckNone;
            this._btnCheckNone.Location = new System.Drawing.Point(38, 208);
            this._btnCheckNone.Name = "_btnCheckNone";
            this._btnCheckNone.Size = new System.Drawing.Size(20, 20);
            this._btnCheckNone.TabIndex = 11;
            this._btnCheckNone.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnCheckNone.UseVisualStyleBackColor = true;
            this._btnCheckNone.Click += new System.EventHandler(this.BtnCheckNoneClick);
            // 
            // _btnCheckAll
            // 
            this._btnCheckAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnCheckAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnCheckAll.FlatAppearance.BorderSize = 0;
            this._btnCheckAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCheckAll.Image = global::com.mivenia.telvoBex.Properties.Resources.CheckAll;
            this._btnCheckAll.Location = new System.Drawing.Point(12, 208);
            this._btnCheckAll.Name = "_btnCheckAll";
            this._btnCheckAll.Size = new System.Drawing.Size(20, 20);
            this._btnCheckAll.TabIndex = 10;
            this._btnCheckAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnCheckAll.UseVisualStyleBackColor = true;
            this._btnCheckAll.Click += new System.EventHandler(this.BtnCheckAllClick);
            // 
            // DlgSelectMember
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(410, 240);
            this.Controls.Add(this._btnCheckNone);
            this.Controls.Add(this._btnCheckAll);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._btnOK);
            this.Controls.Add(this._lstSelectedUser);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(426, 278);
            this.Name = "DlgSelectMember";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Mitglieder auswählen";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

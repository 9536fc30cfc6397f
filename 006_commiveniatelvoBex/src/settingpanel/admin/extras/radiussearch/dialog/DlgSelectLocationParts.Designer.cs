namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.dialog
{
    partial class DlgSelectLocationParts
    {
        /// <summary> 
        /// Required designer variable.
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgSelectLocationParts));
            this._gridLocationParts = new System.Windows.Forms.DataGridView();
            this._colTake = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this._colLocation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this._btnRestore = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this._gridLocationParts)).BeginInit();
            this.SuspendLayout();
            // 
            // _gridLocationParts
            // 
            this._gridLocationParts.AllowUserToAddRows = false;
            this._gridLocationParts.AllowUserToDeleteRows = false;
            this._gridLocationParts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._gridLocationParts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._gridLocationParts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._colTake,
            this._colLocation});
            this._gridLocationParts.Location = new System.Drawing.Point(12, 12);
            this._gridLocationParts.Name = "_gridLocationParts";
            this._gridLocationParts.Size = new System.Drawing.Size(593, 214);
            this._gridLocationParts.TabIndex = 0;
            // 
            // _colTake
            // 
            this._colTake.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this._colTake.HeaderText = "übernehmen ?";
            this._colTake.Name = "_colTake";
            this._colTake.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this._colTake.Width = 81;
            // 
            // _colLocation
            // 
            this._colLocation.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._colLocation.HeaderText = "Ortsangabe";
            this._colLocation.Name = "_colLocation";
            this._colLocation.ReadOnly = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(530, 232);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(449, 232);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // _btnRestore
            // 
            this._btnRestore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnRestore.Location = new System.Drawing.Point(12, 232);
            this._btnRestore.Name = "_btnRestore";
            this._btnRestore.Size = new System.Drawing.Size(150, 23);
            this._btnRestore.TabIndex = 3;
            this._btnRestore.Text = "Zurücksetzen";
            this._btnRestore.UseVisualStyleBackColor = true;
            this._btnRestore.Click += new System.EventHandler(this.BtnRestoreClick);
            // 
            // DlgSelectLocationParts
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(617, 267);
            this.Controls.Add(this._btnRestore);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this._gridLocationParts);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(473, 305);
            this.Name = "DlgSelectLocationParts";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Bitte wählen Sie die Ortsangaben zur Geokodierung";
            ((System.ComponentModel.ISupportInitialize)(this._gridLocationParts)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView _gridLocationParts;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.DataGridViewCheckBoxColumn _colTake;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colLocation;
        private System.Windows.Forms.Button _btnRestore;
    }
}

using com.mivenia.framework.common.ui;

namespace com.mivenia.telvoBex.settingpanel.admin
{
    partial class DlgUserStatistics
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._groupAll = new XGroupBox();
            this._cbStatistikTyp = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this._lblProgressInfo = new System.Windows.Forms.Label();
            this._progressBar = new System.Windows.Forms.ProgressBar();
            this._btnCancel = new FramelessImageButton();
            this._btnRefresh = new FramelessImageButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this._lblCountUser = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this._llUsersManagement = new System.Windows.Forms.LinkLabel();
            this._gridStatistic = new System.Windows.Forms.DataGridView();
            this.loginDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ImportObjects = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ImportCategories = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ImportKeywords = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ImportPersons = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ImportLocations = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UpdateObjects = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UpdateCategories = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UpdateKeywords = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UpdatePersons = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UpdateLocations = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeleteObjects = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeleteCategories = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeleteKeywords = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeletePersons = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeleteLocations = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clientDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lastActiveDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._groupAll.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gridStatistic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _groupAll
            // 
            this._groupAll.Controls.Add(this._cbStatistikTyp);
            this._groupAll.Controls.Add(this.label6);
            this._groupAll.Controls.Add(this._lblProgressInfo);
            this._groupAll.Controls.Add(this._progressBar);
            this._groupAll.Controls.Add(this._btnCancel);
            this._groupAll.Controls.Add(this._btnRefresh);
            this._groupAll.Controls.Add(this.groupBox3);
            this._groupAll.Location = new System.Drawing.Point(0, 0);
            this._groupAll.MinimumSize = new System.Drawing.Size(998, 268);
            this._groupAll.Name = "_groupAll";
            this._groupAll.ParentForm = this;
            this._groupAll.Size = new System.Drawing.Size(1039, 348);
            this._groupAll.TabIndex = 27;
            this._groupAll.TabStop = false;
            // 
            // _cbStatistikTyp
            // 
            this._cbStatistikTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbStatistikTyp.FormattingEnabled = true;
            this._cbStatistikTyp.Items.AddRange(new object[] {
            "Alles",
            "Bilder",
            "Kategorie",
            "Ort",
            "Schlagwort",
            "Person"});
            this._cbStatistikTyp.Location = new System.Drawing.Point(85, 14);
            this._cbStatistikTyp.Name = "_cbStatistikTyp";
            this._cbStatistikTyp.Size = new System.Drawing.Size(151, 21);
            this._cbStatistikTyp.TabIndex = 69;
            this._cbStatistikTyp.SelectedIndexChanged += new System.EventHandler(this.CbStatistikTypSelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 13);
            this.label6.TabIndex = 68;
            this.label6.Text = "Statistik-Typ";
            // 
            // _lblProgressInfo
            // 
            this._lblProgressInfo.AutoSize = true;
            this._lblProgressInfo.Location = new System.Drawing.Point(388, 18);
            this._lblProgressInfo.Name = "_lblProgressInfo";
            this._lblProgressInfo.Size = new System.Drawing.Size(80, 13);
            this._lblProgressInfo.TabIndex = 67;
            this._lblProgressInfo.Text = "ermittle Statistik";
            this._lblProgressInfo.Visible = false;
            // 
            // _progressBar
            // 
            this._progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._progressBar.Location = new System.Drawing.Point(504, 18);
            this._progressBar.Name = "_progressBar";
            this._progressBar.Size = new System.Drawing.Size(485, 13);
            this._progressBar.TabIndex = 66;
            this._progressBar.Visible = false;
            // 
            // _btnCancel
            // 
            this._btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnCancel.FlatAppearance.BorderSize = 0;
            this._btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCancel.Image = global::com.mivenia.telvoBex.Properties.Resources.cancel;
            this._btnCancel.Location = new System.Drawing.Point(474, 14);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(20, 20);
            this._btnCancel.TabIndex = 65;
            this._btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Visible = false;
            this._btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
            // 
            // _btnRefresh
            // 
            this._btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnRefresh.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnRefresh.FlatAppearance.BorderSize = 0;
            this._btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnRefresh.Image = global::com.mivenia.telvoBex.Properties.Resources.Refresh;
            this._btnRefresh.Location = new System.Drawing.Point(1007, 14);
            this._btnRefresh.Name = "_btnRefresh";
            this._btnRefresh.Size = new System.Drawing.Size(20, 20);
            this._btnRefresh.TabIndex = 29;
            this._btnRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnRefresh.UseVisualStyleBackColor = true;
            this._btnRefresh.Click += new System.EventHandler(this.BtnRefreshClick);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this._lblCountUser);
            this.groupBox3.Controls.Add(this.linkLabel1);
            this.groupBox3.Controls.Add(this._llUsersManagement);
            this.groupBox3.Controls.Add(this._gridStatistic);
            this.groupBox3.Location = new System.Drawing.Point(12, 39);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(1015, 297);
            this.groupBox3.TabIndex = 27;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Anwender Statistik";
            // 
            // _lblCountUser
            // 
            this._lblCountUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._lblCountUser.AutoSize = true;
            this._lblCountUser.Location = new System.Drawing.Point(6, 281);
            this._lblCountUser.Name = "_lblCountUser";
            this._lblCountUser.Size = new System.Drawing.Size(64, 13);
            this._lblCountUser.TabIndex = 63;
            this._lblCountUser.Text = "Anzahl User";
            // 
            // linkLabel1
            // 
            this.linkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(798, 281);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(82, 13);
            this.linkLabel1.TabIndex = 62;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Benutzer Online";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel1LinkClicked);
            // 
            // _llUsersManagement
            // 
            this._llUsersManagement.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._llUsersManagement.AutoSize = true;
            this._llUsersManagement.Location = new System.Drawing.Point(901, 281);
            this._llUsersManagement.Name = "_llUsersManagement";
            this._llUsersManagement.Size = new System.Drawing.Size(108, 13);
            this._llUsersManagement.TabIndex = 61;
            this._llUsersManagement.TabStop = true;
            this._llUsersManagement.Text = "Benutzer und Rechte";
            this._llUsersManagement.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlUsersManagementLinkClicked);
            // 
            // _gridStatistic
            // 
            this._gridStatistic.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._gridStatistic.AutoGenerateColumns = false;
            this._gridStatistic.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._gridStatistic.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.loginDataGridViewTextBoxColumn,
            this.ImportObjects,
            this.ImportCategories,
            this.ImportKeywords,
            this.ImportPersons,
            this.ImportLocations,
            this.UpdateObjects,
            this.UpdateCategories,
            this.UpdateKeywords,
            this.UpdatePersons,
            this.UpdateLocations,
            this.DeleteObjects,
            this.DeleteCategories,
            this.DeleteKeywords,
            this.DeletePersons,
            this.DeleteLocations,
            this.clientDataGridViewTextBoxColumn,
            this.lastActiveDataGridViewTextBoxColumn});
            this._gridStatistic.DataSource = this.bindingSource1;
            this._gridStatistic.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this._gridStatistic.Location = new System.Drawing.Point(6, 19);
            this._gridStatistic.Name = "_gridStatistic";
            this._gridStatistic.Size = new System.Drawing.Size(1003, 259);
            this._gridStatistic.TabIndex = 0;
            // 
            // loginDataGridViewTextBoxColumn
            // 
            this.loginDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.loginDataGridViewTextBoxColumn.DataPropertyName = "Login";
            this.loginDataGridViewTextBoxColumn.HeaderText = "User";
            this.loginDataGridViewTextBoxColumn.Name = "loginDataGridViewTextBoxColumn";
            this.loginDataGridViewTextBoxColumn.ToolTipText = "Login des Users / Webusers";
            // 
            // ImportObjects
            // 
            this.ImportObjects.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ImportObjects.DataPropertyName = "ImportObjects";
            this.ImportObjects.HeaderText = "B+";
            this.ImportObjects.Name = "ImportObjects";
            this.ImportObjects.ToolTipText = "Anzahl Bilder, Videos, ... importiert";
            this.ImportObjects.Width = 45;
            // 
            // ImportCategories
            // 
            this.ImportCategories.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ImportCategories.DataPropertyName = "ImportCategories";
            this.ImportCategories.HeaderText = "K+";
            this.ImportCategories.Name = "ImportCategories";
            this.ImportCategories.ToolTipText = "Anzahl Kategorie angelegt";
            this.ImportCategories.Width = 45;
            // 
            // ImportKeywords
            // 
            this.ImportKeywords.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ImportKeywords.DataPropertyName = "ImportKeywords";
            this.ImportKeywords.HeaderText = "W+";
            this.ImportKeywords.Name = "ImportKeywords";
            this.ImportKeywords.ToolTipText = "Anzahl Schlagwort angelegt";
            this.ImportKeywords.Width = 49;
            // 
            // ImportPersons
            // 
            this.ImportPersons.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ImportPersons.DataPropertyName = "ImportPersons";
            this.ImportPersons.HeaderText = "P+";
            this.ImportPersons.Name = "ImportPersons";
            this.ImportPersons.ToolTipText = "Anzahl Person angelegt";
            this.ImportPersons.Width = 45;
            // 
            // ImportLocations
            // 
            this.ImportLocations.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ImportLocations.DataPropertyName = "ImportLocations";
            this.ImportLocations.HeaderText = "O+";
            this.ImportLocations.Name = "ImportLocations";
            this.ImportLocations.ToolTipText = "Anzahl Ort angelegt";
            this.ImportLocations.Width = 46;
            // 
            // UpdateObjects
            // 
            this.UpdateObjects.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.UpdateObjects.DataPropertyName = "UpdateObjects";
            this.UpdateObjects.HeaderText = "B~";
            this.UpdateObjects.Name = "UpdateObjects";
            this.UpdateObjects.ToolTipText = "Anzahl Bilder, Videos, ... Beschriftung geändert";
            this.UpdateObjects.Width = 46;
            // 
            // UpdateCategories
            // 
            this.UpdateCategories.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.UpdateCategories.DataPropertyName = "UpdateCategories";
            this.UpdateCategories.HeaderText = "K~";
            this.UpdateCategories.Name = "UpdateCategories";
            this.UpdateCategories.ToolTipText = "Anzahl Kategorie geändert";
            this.UpdateCategories.Width = 46;
            // 
            // UpdateKeywords
            // 
            this.UpdateKeywords.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.UpdateKeywords.DataPropertyName = "UpdateKeywords";
            this.UpdateKeywords.HeaderText = "W~";
            this.UpdateKeywords.Name = "UpdateKeywords";
            this.UpdateKeywords.ToolTipText = "Anzahl Schlagwort geändert";
            this.UpdateKeywords.Width = 50;
            // 
            // UpdatePersons
            // 
            this.UpdatePersons.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.UpdatePersons.DataPropertyName = "UpdatePersons";
            this.UpdatePersons.HeaderText = "P~";
            this.UpdatePersons.Name = "UpdatePersons";
            this.UpdatePersons.ToolTipText = "Anzahl Person geändert";
            this.UpdatePersons.Width = 46;
            // 
            // UpdateLocations
            // 
            this.UpdateLocations.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.UpdateLocations.DataPropertyName = "UpdateLocations";
            this.UpdateLocations.HeaderText = "O~";
            this.UpdateLocations.Name = "UpdateLocations";
            this.UpdateLocations.ToolTipText = "Anzahl Ort geändert";
            this.UpdateLocations.Width = 47;
            // 
            // DeleteObjects
            // 
            this.DeleteObjects.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.DeleteObjects.DataPropertyName = "DeleteObjects";
            this.DeleteObjects.HeaderText = "B-";
            this.DeleteObjects.Name = "DeleteObjects";
            this.DeleteObjects.ToolTipText = "Anzahl Bilder, Videos, ... entfernt";
            this.DeleteObjects.Width = 42;
            // 
            // DeleteCategories
            // 
            this.DeleteCategories.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.DeleteCategories.DataPropertyName = "DeleteCategories";
            this.DeleteCategories.HeaderText = "K-";
            this.DeleteCategories.Name = "DeleteCategories";
            this.DeleteCategories.ToolTipText = "Anzahl Kategorie gelöscht";
            this.DeleteCategories.Width = 42;
            // 
            // DeleteKeywords
            // 
            this.DeleteKeywords.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.DeleteKeywords.DataPropertyName = "DeleteKeywords";
            this.DeleteKeywords.HeaderText = "W-";
            this.DeleteKeywords.Name = "DeleteKeywords";
            this.DeleteKeywords.ToolTipText = "Anzahl Schlagwort gelöscht";
            this.DeleteKeywords.Width = 46;
            // 
            // DeletePersons
            // 
            this.DeletePersons.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.DeletePersons.DataPropertyName = "DeletePersons";
            this.DeletePersons.HeaderText = "P-";
            this.DeletePersons.Name = "DeletePersons";
            this.DeletePersons.ToolTipText = "Anzahl Person gelöscht";
            this.DeletePersons.Width = 42;
            // 
            // DeleteLocations
            // 
            this.DeleteLocations.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.DeleteLocations.DataPropertyName = "DeleteLocations";
            this.DeleteLocations.HeaderText = "O-";
            this.DeleteLocations.Name = "DeleteLocations";
            this.DeleteLocations.ToolTipText = "Anzahl Ort gelöscht";
            this.DeleteLocations.Width = 43;
            // 
            // clientDataGridViewTextBoxColumn
            // 
            this.clientDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.clientDataGridViewTextBoxColumn.DataPropertyName = "Client";
            this.clientDataGridViewTextBoxColumn.HeaderText = "Client";
            this.clientDataGridViewTextBoxColumn.Name = "clientDataGridViewTextBoxColumn";
            this.clientDataGridViewTextBoxColumn.ToolTipText = "Client Typ Classic. Web, App";
            this.clientDataGridViewTextBoxColumn.Width = 58;
            // 
            // lastActiveDataGridViewTextBoxColumn
            // 
            this.lastActiveDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.lastActiveDataGridViewTextBoxColumn.DataPropertyName = "LastActive";
            this.lastActiveDataGridViewTextBoxColumn.HeaderText = "zuletzt aktiv";
            this.lastActiveDataGridViewTextBoxColumn.Name = "lastActiveDataGridViewTextBoxColumn";
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(TOUserStatistic);
            // 
            // DlgUserStatistics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1081, 374);
            this.Controls.Add(this._groupAll);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgUserStatistics";
            this.Text = "dlgOption1";
            this._groupAll.ResumeLayout(false);
            this._groupAll.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gridStatistic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private XGroupBox _groupAll;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DataGridView _gridStatistic;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.LinkLabel _llUsersManagement;
        private System.Windows.Forms.Label _lblCountUser;
        private FramelessImageButton _btnRefresh;
        private System.Windows.Forms.DataGridViewTextBoxColumn loginDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ImportObjects;
        private System.Windows.Forms.DataGridViewTextBoxColumn ImportCategories;
        private System.Windows.Forms.DataGridViewTextBoxColumn ImportKeywords;
        private System.Windows.Forms.DataGridViewTextBoxColumn ImportPersons;
        private System.Windows.Forms.DataGridViewTextBoxColumn ImportLocations;
        private System.Windows.Forms.DataGridViewTextBoxColumn UpdateObjects;
        private System.Windows.Forms.DataGridViewTextBoxColumn UpdateCategories;
        private System.Windows.Forms.DataGridViewTextBoxColumn UpdateKeywords;
        private System.Windows.Forms.DataGridViewTextBoxColumn UpdatePersons;
        private System.Windows.Forms.DataGridViewTextBoxColumn UpdateLocations;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeleteObjects;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeleteCategories;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeleteKeywords;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeletePersons;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeleteLocations;
        private System.Windows.Forms.DataGridViewTextBoxColumn clientDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lastActiveDataGridViewTextBoxColumn;
        private FramelessImageButton _btnCancel;
        private System.Windows.Forms.ProgressBar _progressBar;
        private System.Windows.Forms.Label _lblProgressInfo;
        private System.Windows.Forms.ComboBox _cbStatistikTyp;
        private System.Windows.Forms.Label label6;
    }
}

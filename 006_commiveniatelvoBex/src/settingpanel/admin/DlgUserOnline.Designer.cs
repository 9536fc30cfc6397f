namespace com.mivenia.telvoBex.settingpanel.admin
{
  partial class DlgUserOnline
  {
    private System.ComponentModel.IContainer components;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this._groupAll = new com.mivenia.framework.common.ui.XGroupBox();
      this._btnLogOffAllUsers = new com.mivenia.framework.common.ui.FramelessImageButton();
      this._btnUnLockAllUsers = new com.mivenia.framework.common.ui.FramelessImageButton();
      this._btnLockAllUsers = new com.mivenia.framework.common.ui.FramelessImageButton();
      this._btnClearMessage = new com.mivenia.framework.common.ui.FramelessImageButton();
      this.label1 = new System.Windows.Forms.Label();
      this._btnPostMessageAllUsers = new com.mivenia.framework.common.ui.FramelessImageButton();
      this._txtAlert = new System.Windows.Forms.TextBox();
      this._btnRefresh = new com.mivenia.framework.common.ui.FramelessImageButton();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.linkLabel1 = new System.Windows.Forms.LinkLabel();
      this._llUsersManagement = new System.Windows.Forms.LinkLabel();
      this._lblCountUser = new System.Windows.Forms.Label();
      this._gridUser = new System.Windows.Forms.DataGridView();
      this.clientTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.loginDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Shown = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Veto = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Answer = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.loggedInSinceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Locked = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.MustChangePWD = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
      this._btnFilterUsers = new com.mivenia.framework.common.ui.FramelessImageButton();
      this._btnFilterUsersActive = new com.mivenia.framework.common.ui.FramelessImageButton();
      this._contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
      this._ctxMnuNachrichtSenden = new System.Windows.Forms.ToolStripMenuItem();
      this._ctxMnuNachrichtLoeschen = new System.Windows.Forms.ToolStripMenuItem();
      this._ctxMnuCheckLastAction = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
      this._ctxMnuUserSperren = new System.Windows.Forms.ToolStripMenuItem();
      this._ctxMnuUserEntSperren = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
      this._ctxMnuUserPasswortAendern = new System.Windows.Forms.ToolStripMenuItem();
      this._ctxMnuUserPasswortreset = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
      this._ctxMnuAbmelden = new System.Windows.Forms.ToolStripMenuItem();
      this._ctxMnuEntfernen = new System.Windows.Forms.ToolStripMenuItem();
      this._groupAll.SuspendLayout();
      this.groupBox3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._gridUser)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
      this._contextMenu.SuspendLayout();
      this.SuspendLayout();
      // 
      // _groupAll
      // 
      this._groupAll.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this._groupAll.Controls.Add(this._btnLogOffAllUsers);
      this._groupAll.Controls.Add(this._btnUnLockAllUsers);
      this._groupAll.Controls.Add(this._btnLockAllUsers);
      this._groupAll.Controls.Add(this._btnClearMessage);
      this._groupAll.Controls.Add(this.label1);
      this._groupAll.Controls.Add(this._btnPostMessageAllUsers);
      this._groupAll.Controls.Add(this._txtAlert);
      this._groupAll.Controls.Add(this._btnRefresh);
      this._groupAll.Controls.Add(this.groupBox3);
      this._groupAll.Controls.Add(this._btnFilterUsers);
      this._groupAll.Controls.Add(this._btnFilterUsersActive);
      this._groupAll.Location = new System.Drawing.Point(0, 0);
      this._groupAll.MinimumSize = new System.Drawing.Size(632, 238);
      this._groupAll.Name = "_groupAll";
      this._groupAll.ParentForm = this;
      this._groupAll.Size = new System.Drawing.Size(684, 363);
      this._groupAll.TabIndex = 27;
      this._groupAll.TabStop = false;
      // 
      // _btnLogOffAllUsers
      // 
      this._btnLogOffAllUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this._btnLogOffAllUsers.Cursor = System.Windows.Forms.Cursors.Hand;
      this._btnLogOffAllUsers.Enabled = false;
      this._btnLogOffAllUsers.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
      this._btnLogOffAllUsers.FlatAppearance.BorderSize = 0;
      this._btnLogOffAllUsers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this._btnLogOffAllUsers.Image = global::com.mivenia.telvoBex.Properties.Resources.exitApp;
      this._btnLogOffAllUsers.Location = new System.Drawing.Point(578, 18);
      this._btnLogOffAllUsers.Name = "_btnLogOffAllUsers";
      this._btnLogOffAllUsers.Size = new System.Drawing.Size(20, 20);
      this._btnLogOffAllUsers.TabIndex = 62;
      this._btnLogOffAllUsers.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this._btnLogOffAllUsers.UseVisualStyleBackColor = true;
      this._btnLogOffAllUsers.Click += new System.EventHandler(this.BtnLogOffAllUsersClick);
      // 
      // _btnUnLockAllUsers
      // 
      this._btnUnLockAllUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this._btnUnLockAllUsers.Cursor = System.Windows.Forms.Cursors.Hand;
      this._btnUnLockAllUsers.Enabled = false;
      this._btnUnLockAllUsers.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
      this._btnUnLockAllUsers.FlatAppearance.BorderSize = 0;
      this._btnUnLockAllUsers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this._btnUnLockAllUsers.Image = global::com.mivenia.telvoBex.Properties.Resources.unlock;
      this._btnUnLockAllUsers.Location = new System.Drawing.Point(550, 18);
      this._btnUnLockAllUsers.Name = "_btnUnLockAllUsers";
      this._btnUnLockAllUsers.Size = new System.Drawing.Size(20, 20);
      this._btnUnLockAllUsers.TabIndex = 61;
      this._btnUnLockAllUsers.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this._btnUnLockAllUsers.UseVisualStyleBackColor = true;
      this._btnUnLockAllUsers.Click += new System.EventHandler(this.BtnUnLockAllUsersClick);
      // 
      // _btnLockAllUsers
      // 
      this._btnLockAllUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this._btnLockAllUsers.Cursor = System.Windows.Forms.Cursors.Hand;
      this._btnLockAllUsers.Enabled = false;
      this._btnLockAllUsers.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
      this._btnLockAllUsers.FlatAppearance.BorderSize = 0;
      this._btnLockAllUsers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this._btnLockAllUsers.Image = global::com.mivenia.telvoBex.Properties.Resources.lock2;
      this._btnLockAllUsers.Location = new System.Drawing.Point(522, 18);
      this._btnLockAllUsers.Name = "_btnLockAllUsers";
      this._btnLockAllUsers.Size = new System.Drawing.Size(20, 20);
      this._btnLockAllUsers.TabIndex = 60;
      this._btnLockAllUsers.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this._btnLockAllUsers.UseVisualStyleBackColor = true;
      this._btnLockAllUsers.Click += new System.EventHandler(this.BtnLockAllUsersClick);
      // 
      // _btnClearMessage
      // 
      this._btnClearMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this._btnClearMessage.Cursor = System.Windows.Forms.Cursors.Hand;
      this._btnClearMessage.Enabled = false;
      this._btnClearMessage.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
      this._btnClearMessage.FlatAppearance.BorderSize = 0;
      this._btnClearMessage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this._btnClearMessage.Image = global::com.mivenia.telvoBex.Properties.Resources.cancel;
      this._btnClearMessage.Location = new System.Drawing.Point(466, 18);
      this._btnClearMessage.Name = "_btnClearMessage";
      this._btnClearMessage.Size = new System.Drawing.Size(20, 20);
      this._btnClearMessage.TabIndex = 59;
      this._btnClearMessage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this._btnClearMessage.UseVisualStyleBackColor = true;
      this._btnClearMessage.Click += new System.EventHandler(this.BtnClearMessageClick);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(12, 22);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(53, 13);
      this.label1.TabIndex = 58;
      this.label1.Text = "Nachricht";
      // 
      // _btnPostMessageAllUsers
      // 
      this._btnPostMessageAllUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this._btnPostMessageAllUsers.Cursor = System.Windows.Forms.Cursors.Hand;
      this._btnPostMessageAllUsers.Enabled = false;
      this._btnPostMessageAllUsers.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
      this._btnPostMessageAllUsers.FlatAppearance.BorderSize = 0;
      this._btnPostMessageAllUsers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this._btnPostMessageAllUsers.Image = global::com.mivenia.telvoBex.Properties.Resources.message;
      this._btnPostMessageAllUsers.Location = new System.Drawing.Point(494, 18);
      this._btnPostMessageAllUsers.Name = "_btnPostMessageAllUsers";
      this._btnPostMessageAllUsers.Size = new System.Drawing.Size(20, 20);
      this._btnPostMessageAllUsers.TabIndex = 57;
      this._btnPostMessageAllUsers.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this._btnPostMessageAllUsers.UseVisualStyleBackColor = true;
      this._btnPostMessageAllUsers.Click += new System.EventHandler(this.BtnPostMessageAllUsersClick);
      // 
      // _txtAlert
      // 
      this._txtAlert.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this._txtAlert.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this._txtAlert.Location = new System.Drawing.Point(71, 22);
      this._txtAlert.Name = "_txtAlert";
      this._txtAlert.Size = new System.Drawing.Size(389, 13);
      this._txtAlert.TabIndex = 55;
      this._txtAlert.TextChanged += new System.EventHandler(this.TxtAlertTextChanged);
      // 
      // _btnRefresh
      // 
      this._btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this._btnRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
      this._btnRefresh.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
      this._btnRefresh.FlatAppearance.BorderSize = 0;
      this._btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this._btnRefresh.Image = global::com.mivenia.telvoBex.Properties.Resources.Refresh;
      this._btnRefresh.Location = new System.Drawing.Point(646, 18);
      this._btnRefresh.Name = "_btnRefresh";
      this._btnRefresh.Size = new System.Drawing.Size(20, 20);
      this._btnRefresh.TabIndex = 28;
      this._btnRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this._btnRefresh.UseVisualStyleBackColor = true;
      this._btnRefresh.Click += new System.EventHandler(this.BtnRefreshClick);
      // 
      // groupBox3
      // 
      this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox3.Controls.Add(this.linkLabel1);
      this.groupBox3.Controls.Add(this._llUsersManagement);
      this.groupBox3.Controls.Add(this._lblCountUser);
      this.groupBox3.Controls.Add(this._gridUser);
      this.groupBox3.Location = new System.Drawing.Point(12, 49);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new System.Drawing.Size(660, 301);
      this.groupBox3.TabIndex = 27;
      this.groupBox3.TabStop = false;
      this.groupBox3.Text = "Aktuelle Anwender";
      // 
      // linkLabel1
      // 
      this.linkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.linkLabel1.AutoSize = true;
      this.linkLabel1.Location = new System.Drawing.Point(441, 285);
      this.linkLabel1.Name = "linkLabel1";
      this.linkLabel1.Size = new System.Drawing.Size(89, 13);
      this.linkLabel1.TabIndex = 61;
      this.linkLabel1.TabStop = true;
      this.linkLabel1.Text = "Benutzer-Statistik";
      this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel1LinkClicked);
      // 
      // _llUsersManagement
      // 
      this._llUsersManagement.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this._llUsersManagement.AutoSize = true;
      this._llUsersManagement.Location = new System.Drawing.Point(546, 285);
      this._llUsersManagement.Name = "_llUsersManagement";
      this._llUsersManagement.Size = new System.Drawing.Size(108, 13);
      this._llUsersManagement.TabIndex = 60;
      this._llUsersManagement.TabStop = true;
      this._llUsersManagement.Text = "Benutzer und Rechte";
      this._llUsersManagement.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlUsersManagementLinkClicked);
      // 
      // _lblCountUser
      // 
      this._lblCountUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this._lblCountUser.AutoSize = true;
      this._lblCountUser.Location = new System.Drawing.Point(6, 285);
      this._lblCountUser.Name = "_lblCountUser";
      this._lblCountUser.Size = new System.Drawing.Size(97, 13);
      this._lblCountUser.TabIndex = 59;
      this._lblCountUser.Text = "Anzahl User Online";
      // 
      // _gridUser
      // 
      this._gridUser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this._gridUser.AutoGenerateColumns = false;
      this._gridUser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this._gridUser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clientTypeDataGridViewTextBoxColumn,
            this.loginDataGridViewTextBoxColumn,
            this.Shown,
            this.Veto,
            this.Answer,
            this.loggedInSinceDataGridViewTextBoxColumn,
            this.Locked,
            this.MustChangePWD});
      this._gridUser.DataSource = this.bindingSource1;
      this._gridUser.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
      this._gridUser.Location = new System.Drawing.Point(6, 19);
      this._gridUser.Name = "_gridUser";
      this._gridUser.Size = new System.Drawing.Size(648, 263);
      this._gridUser.TabIndex = 28;
      // 
      // clientTypeDataGridViewTextBoxColumn
      // 
      this.clientTypeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.clientTypeDataGridViewTextBoxColumn.DataPropertyName = "Client";
      this.clientTypeDataGridViewTextBoxColumn.HeaderText = "Client";
      this.clientTypeDataGridViewTextBoxColumn.Name = "clientTypeDataGridViewTextBoxColumn";
      this.clientTypeDataGridViewTextBoxColumn.Width = 58;
      // 
      // loginDataGridViewTextBoxColumn
      // 
      this.loginDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.loginDataGridViewTextBoxColumn.DataPropertyName = "Login";
      this.loginDataGridViewTextBoxColumn.HeaderText = "Login";
      this.loginDataGridViewTextBoxColumn.Name = "loginDataGridViewTextBoxColumn";
      this.loginDataGridViewTextBoxColumn.Width = 58;
      // 
      // Shown
      // 
      this.Shown.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.Shown.DataPropertyName = "IsShown";
      this.Shown.HeaderText = "gesehen";
      this.Shown.Name = "Shown";
      this.Shown.Width = 73;
      // 
      // Veto
      // 
      this.Veto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.Veto.DataPropertyName = "Veto";
      this.Veto.HeaderText = "Veto";
      this.Veto.Name = "Veto";
      this.Veto.Width = 54;
      // 
      // Answer
      // 
      this.Answer.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.Answer.DataPropertyName = "Answer";
      this.Answer.HeaderText = "Antwort";
      this.Answer.Name = "Answer";
      // 
      // loggedInSinceDataGridViewTextBoxColumn
      // 
      this.loggedInSinceDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.loggedInSinceDataGridViewTextBoxColumn.DataPropertyName = "Since";
      this.loggedInSinceDataGridViewTextBoxColumn.HeaderText = "angemeldet seit";
      this.loggedInSinceDataGridViewTextBoxColumn.MinimumWidth = 110;
      this.loggedInSinceDataGridViewTextBoxColumn.Name = "loggedInSinceDataGridViewTextBoxColumn";
      this.loggedInSinceDataGridViewTextBoxColumn.Width = 110;
      // 
      // Locked
      // 
      this.Locked.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.Locked.DataPropertyName = "Locked";
      this.Locked.HeaderText = "Sperre";
      this.Locked.Name = "Locked";
      this.Locked.Width = 63;
      // 
      // MustChangePWD
      // 
      this.MustChangePWD.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.MustChangePWD.DataPropertyName = "MustChangePWD";
      this.MustChangePWD.HeaderText = "Passwort";
      this.MustChangePWD.Name = "MustChangePWD";
      this.MustChangePWD.ToolTipText = "User muss bei der nächsten Anmeldung das Passwort ändern";
      this.MustChangePWD.Width = 75;
      // 
      // bindingSource1
      // 
      this.bindingSource1.DataSource = typeof(TOActiveUser);
      // 
      // _btnFilterUsers
      // 
      this._btnFilterUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this._btnFilterUsers.Cursor = System.Windows.Forms.Cursors.Hand;
      this._btnFilterUsers.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
      this._btnFilterUsers.FlatAppearance.BorderSize = 0;
      this._btnFilterUsers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this._btnFilterUsers.Image = global::com.mivenia.telvoBex.Properties.Resources.Filter;
      this._btnFilterUsers.Location = new System.Drawing.Point(620, 18);
      this._btnFilterUsers.Name = "_btnFilterUsers";
      this._btnFilterUsers.Size = new System.Drawing.Size(20, 20);
      this._btnFilterUsers.TabIndex = 63;
      this._btnFilterUsers.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this._btnFilterUsers.UseVisualStyleBackColor = true;
      this._btnFilterUsers.Click += new System.EventHandler(this.BtnFilterUsersClick);
      // 
      // _btnFilterUsersActive
      // 
      this._btnFilterUsersActive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this._btnFilterUsersActive.Cursor = System.Windows.Forms.Cursors.Hand;
      this._btnFilterUsersActive.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
      this._btnFilterUsersActive.FlatAppearance.BorderSize = 0;
      this._btnFilterUsersActive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this._btnFilterUsersActive.Image = global::com.mivenia.telvoBex.Properties.Resources.FilterAktiv;
      this._btnFilterUsersActive.Location = new System.Drawing.Point(620, 18);
      this._btnFilterUsersActive.Name = "_btnFilterUsersActive";
      this._btnFilterUsersActive.Size = new System.Drawing.Size(20, 20);
      this._btnFilterUsersActive.TabIndex = 64;
      this._btnFilterUsersActive.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this._btnFilterUsersActive.UseVisualStyleBackColor = true;
      this._btnFilterUsersActive.Visible = false;
      this._btnFilterUsersActive.Click += new System.EventHandler(this.BtnUnFilterUsersActiveClick);
      // 
      // _contextMenu
      // 
      this._contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._ctxMnuNachrichtSenden,
            this._ctxMnuNachrichtLoeschen,
            this._ctxMnuCheckLastAction,
            this.toolStripMenuItem1,
            this._ctxMnuUserSperren,
            this._ctxMnuUserEntSperren,
            this.toolStripMenuItem2,
            this._ctxMnuUserPasswortAendern,
            this._ctxMnuUserPasswortreset,
            this.toolStripMenuItem3,
            this._ctxMnuAbmelden,
            this._ctxMnuEntfernen});
      this._contextMenu.Name = "_contextMenu";
      this._contextMenu.Size = new System.Drawing.Size(194, 242);
      // 
      // _ctxMnuNachrichtSenden
      // 
      this._ctxMnuNachrichtSenden.Image = global::com.mivenia.telvoBex.Properties.Resources.message;
      this._ctxMnuNachrichtSenden.Name = "_ctxMnuNachrichtSenden";
      this._ctxMnuNachrichtSenden.Size = new System.Drawing.Size(193, 22);
      this._ctxMnuNachrichtSenden.Text = "Nachricht senden";
      this._ctxMnuNachrichtSenden.Click += new System.EventHandler(this.CtxMenuNachrichtSendenClick);
      // 
      // _ctxMnuNachrichtLoeschen
      // 
      this._ctxMnuNachrichtLoeschen.Image = global::com.mivenia.telvoBex.Properties.Resources.Delete;
      this._ctxMnuNachrichtLoeschen.Name = "_ctxMnuNachrichtLoeschen";
      this._ctxMnuNachrichtLoeschen.Size = new System.Drawing.Size(193, 22);
      this._ctxMnuNachrichtLoeschen.Text = "Nachricht löschen";
      this._ctxMnuNachrichtLoeschen.Click += new System.EventHandler(this.CtxMnuNachrichtLoeschenClick);
      // 
      // _ctxMnuCheckLastAction
      // 
      this._ctxMnuCheckLastAction.Image = global::com.mivenia.telvoBex.Properties.Resources.Tips;
      this._ctxMnuCheckLastAction.Name = "_ctxMnuCheckLastAction";
      this._ctxMnuCheckLastAction.Size = new System.Drawing.Size(193, 22);
      this._ctxMnuCheckLastAction.Text = "Letzte Aktion abfragen";
      this._ctxMnuCheckLastAction.Click += new System.EventHandler(this.OnCtxMnuCheckLastActionClick);
      // 
      // toolStripMenuItem1
      // 
      this.toolStripMenuItem1.Name = "toolStripMenuItem1";
      this.toolStripMenuItem1.Size = new System.Drawing.Size(190, 6);
      // 
      // _ctxMnuUserSperren
      // 
      this._ctxMnuUserSperren.Image = global::com.mivenia.telvoBex.Properties.Resources.lock2;
      this._ctxMnuUserSperren.Name = "_ctxMnuUserSperren";
      this._ctxMnuUserSperren.Size = new System.Drawing.Size(193, 22);
      this._ctxMnuUserSperren.Text = "Sperren";
      this._ctxMnuUserSperren.Click += new System.EventHandler(this.CtxMenuUserSperrenClick);
      // 
      // _ctxMnuUserEntSperren
      // 
      this._ctxMnuUserEntSperren.Image = global::com.mivenia.telvoBex.Properties.Resources.unlock;
      this._ctxMnuUserEntSperren.Name = "_ctxMnuUserEntSperren";
      this._ctxMnuUserEntSperren.Size = new System.Drawing.Size(193, 22);
      this._ctxMnuUserEntSperren.Text = "Entsperren";
      this._ctxMnuUserEntSperren.Click += new System.EventHandler(this.CtxMenuUserEntSperrenClick);
      // 
      // toolStripMenuItem2
      // 
      this.toolStripMenuItem2.Name = "toolStripMenuItem2";
      this.toolStripMenuItem2.Size = new System.Drawing.Size(190, 6);
      // 
      // _ctxMnuUserPasswortAendern
      // 
      this._ctxMnuUserPasswortAendern.Image = global::com.mivenia.telvoBex.Properties.Resources.Ellipse;
      this._ctxMnuUserPasswortAendern.Name = "_ctxMnuUserPasswortAendern";
      this._ctxMnuUserPasswortAendern.Size = new System.Drawing.Size(193, 22);
      this._ctxMnuUserPasswortAendern.Text = "Muss Passwort ändern";
      this._ctxMnuUserPasswortAendern.Click += new System.EventHandler(this.CtxMenuUserPasswortAendernClick);
      // 
      // _ctxMnuUserPasswortreset
      // 
      this._ctxMnuUserPasswortreset.Image = global::com.mivenia.telvoBex.Properties.Resources.key;
      this._ctxMnuUserPasswortreset.Name = "_ctxMnuUserPasswortreset";
      this._ctxMnuUserPasswortreset.Size = new System.Drawing.Size(193, 22);
      this._ctxMnuUserPasswortreset.Text = "Passwort zurücksetzen";
      this._ctxMnuUserPasswortreset.Click += new System.EventHandler(this.CtxMnuUserPasswortresetClick);
      // 
      // toolStripMenuItem3
      // 
      this.toolStripMenuItem3.Name = "toolStripMenuItem3";
      this.toolStripMenuItem3.Size = new System.Drawing.Size(190, 6);
      // 
      // _ctxMnuAbmelden
      // 
      this._ctxMnuAbmelden.Image = global::com.mivenia.telvoBex.Properties.Resources.exitApp;
      this._ctxMnuAbmelden.Name = "_ctxMnuAbmelden";
      this._ctxMnuAbmelden.Size = new System.Drawing.Size(193, 22);
      this._ctxMnuAbmelden.Text = "Abmelden";
      this._ctxMnuAbmelden.Click += new System.EventHandler(this.CtxMenuAbmeldenClick);
      // 
      // _ctxMnuEntfernen
      // 
      this._ctxMnuEntfernen.Image = global::com.mivenia.telvoBex.Properties.Resources.Delete;
      this._ctxMnuEntfernen.Name = "_ctxMnuEntfernen";
      this._ctxMnuEntfernen.Size = new System.Drawing.Size(193, 22);
      this._ctxMnuEntfernen.Text = "Entfernen";
      this._ctxMnuEntfernen.Click += new System.EventHandler(this.CtxMnuEntfernenClick);
      // 
      // DlgUserOnline
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(696, 375);
      this.Controls.Add(this._groupAll);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "DlgUserOnline";
      this.Text = "dlgOption1";
      this._groupAll.ResumeLayout(false);
      this._groupAll.PerformLayout();
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this._gridUser)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
      this._contextMenu.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    private com.mivenia.framework.common.ui.XGroupBox _groupAll;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.DataGridView _gridUser;
    private System.Windows.Forms.BindingSource bindingSource1;
    private com.mivenia.framework.common.ui.FramelessImageButton _btnRefresh;
    private System.Windows.Forms.TextBox _txtAlert;
    private com.mivenia.framework.common.ui.FramelessImageButton _btnPostMessageAllUsers;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label _lblCountUser;
    private System.Windows.Forms.ContextMenuStrip _contextMenu;
    private System.Windows.Forms.ToolStripMenuItem _ctxMnuAbmelden;
    private System.Windows.Forms.ToolStripMenuItem _ctxMnuNachrichtSenden;
    private System.Windows.Forms.ToolStripMenuItem _ctxMnuUserSperren;
    private System.Windows.Forms.ToolStripMenuItem _ctxMnuUserPasswortAendern;
    private System.Windows.Forms.ToolStripMenuItem _ctxMnuUserEntSperren;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
    private System.Windows.Forms.DataGridViewTextBoxColumn clientTypeDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn loginDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn Veto;
    private System.Windows.Forms.DataGridViewTextBoxColumn Answer;
    private System.Windows.Forms.DataGridViewTextBoxColumn loggedInSinceDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn Locked;
    private System.Windows.Forms.DataGridViewTextBoxColumn MustChangePWD;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
    private System.Windows.Forms.ToolStripMenuItem _ctxMnuNachrichtLoeschen;
    private com.mivenia.framework.common.ui.FramelessImageButton _btnLockAllUsers;
    private com.mivenia.framework.common.ui.FramelessImageButton _btnLogOffAllUsers;
    private com.mivenia.framework.common.ui.FramelessImageButton _btnUnLockAllUsers;
    private System.Windows.Forms.LinkLabel _llUsersManagement;
    private com.mivenia.framework.common.ui.FramelessImageButton _btnClearMessage;
    private System.Windows.Forms.LinkLabel linkLabel1;
    private System.Windows.Forms.ToolStripMenuItem _ctxMnuUserPasswortreset;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
    private System.Windows.Forms.DataGridViewTextBoxColumn Shown;
    private System.Windows.Forms.ToolStripMenuItem _ctxMnuCheckLastAction;
    private com.mivenia.framework.common.ui.FramelessImageButton _btnFilterUsers;
    private com.mivenia.framework.common.ui.FramelessImageButton _btnFilterUsersActive;
    private System.Windows.Forms.ToolStripMenuItem _ctxMnuEntfernen;
  }
}

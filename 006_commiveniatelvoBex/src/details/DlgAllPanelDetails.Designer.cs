using System.ComponentModel;
using System.Windows.Forms;
using com.mivenia.framework.common.ui;
using com.mivenia.telvoBex.Properties;
using com.mivenia.telvoBex.setting;

namespace com.mivenia.telvoBex.details
{
	partial class DlgAllPanelDetails
	{
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                GridFormatter.CheckBoxChanged -= GridCheckBoxChanged;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Vom Windows-Formular-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. Der Inhalt der 
		/// Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgAllPanelDetails));
            this._llClose = new System.Windows.Forms.LinkLabel();
            this._grid = new System.Windows.Forms.DataGridView();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chkOnlyChanged = new System.Windows.Forms.CheckBox();
            this._contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._ctxMnuGotoDialog = new System.Windows.Forms.ToolStripMenuItem();
            this._ctxMnuUndo = new System.Windows.Forms.ToolStripMenuItem();
            this._ctxMnuSetDefault = new System.Windows.Forms.ToolStripMenuItem();
            this._ctxMnuSpotlight = new System.Windows.Forms.ToolStripMenuItem();
            this._ctxMnuRemoveFromClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this._lblCountAll = new System.Windows.Forms.Label();
            this._lblSuche = new System.Windows.Forms.Label();
            this._btnFilter = new System.Windows.Forms.Button();
            this._btnCheckNone = new System.Windows.Forms.Button();
            this._btnCheckAll = new System.Windows.Forms.Button();
            this._splitContainer = new System.Windows.Forms.SplitContainer();
            this._grpFilter = new System.Windows.Forms.GroupBox();
            this._btnClearFilter = new System.Windows.Forms.Button();
            this._txtFilterEinstellung = new XTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._txtFilterDialogname = new XTextBox();
            this._txtFilterDokumentation = new XTextBox();
            this._btnRemoveChecked = new System.Windows.Forms.Button();
            this._llRemoveLocalPathes = new System.Windows.Forms.LinkLabel();
            this.IsSelected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Dialog = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Caption = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.currentValueAsStringDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.initialValueAsStringDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isProtectedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ToolTip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this._contextMenu.SuspendLayout();
            this._splitContainer.Panel1.SuspendLayout();
            this._splitContainer.Panel2.SuspendLayout();
            this._splitContainer.SuspendLayout();
            this._grpFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // _llClose
            // 
            this._llClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._llClose.AutoSize = true;
            this._llClose.Location = new System.Drawing.Point(753, 197);
            this._llClose.Name = "_llClose";
            this._llClose.Size = new System.Drawing.Size(54, 13);
            this._llClose.TabIndex = 1;
            this._llClose.TabStop = true;
            this._llClose.Text = "Schließen";
            this._llClose.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlCloseLinkClicked);
            // 
            // _grid
            // 
            this._grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._grid.AutoGenerateColumns = false;
            this._grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IsSelected,
            this.Dialog,
            this.Caption,
            this.currentValueAsStringDataGridViewTextBoxColumn,
            this.initialValueAsStringDataGridViewTextBoxColumn,
            this.isProtectedDataGridViewCheckBoxColumn,
            this.ToolTip});
            this._grid.DataSource = this.bindingSource1;
            this._grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this._grid.Location = new System.Drawing.Point(12, 3);
            this._grid.Name = "_grid";
            this._grid.Size = new System.Drawing.Size(821, 186);
            this._grid.TabIndex = 2;
            // 
            // IsSelected
            // 
            this.IsSelected.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.IsSelected.DataPropertyName = "IsSelected";
            this.IsSelected.HeaderText = "";
            this.IsSelected.Name = "IsSelected";
            this.IsSelected.Width = 5;
            // 
            // Dialog
            // 
            this.Dialog.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Dialog.DataPropertyName = "Dialogname";
            this.Dialog.HeaderText = "Dialog";
            this.Dialog.Name = "Dialog";
            this.Dialog.ReadOnly = true;
            this.Dialog.Width = 62;
            // 
            // Caption
            // 
            this.Caption.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Caption.DataPropertyName = "Caption";
            this.Caption.HeaderText = "Einstellung";
            this.Caption.Name = "Caption";
            this.Caption.ReadOnly = true;
            this.Caption.Width = 83;
            // 
            // currentValueAsStringDataGridViewTextBoxColumn
            // 
            this.currentValueAsStringDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.currentValueAsStringDataGridViewTextBoxColumn.DataPropertyName = "CurrentValueAsString";
            this.currentValueAsStringDataGridViewTextBoxColumn.HeaderText = "aktuell";
            this.currentValueAsStringDataGridViewTextBoxColumn.Name = "currentValueAsStringDataGridViewTextBoxColumn";
            this.currentValueAsStringDataGridViewTextBoxColumn.ReadOnly = true;
            this.currentValueAsStringDataGridViewTextBoxColumn.Width = 63;
            // 
            // initialValueAsStringDataGridViewTextBoxColumn
            // 
            this.initialValueAsStringDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.initialValueAsStringDataGridViewTextBoxColumn.DataPropertyName = "InitialValueAsString";
            this.initialValueAsStringDataGridViewTextBoxColumn.HeaderText = "initial";
            this.initialValueAsStringDataGridViewTextBoxColumn.Name = "initialValueAsStringDataGridViewTextBoxColumn";
            this.initialValueAsStringDataGridViewTextBoxColumn.ReadOnly = true;
            this.initialValueAsStringDataGridViewTextBoxColumn.Width = 55;
            // 
            // isProtectedDataGridViewCheckBoxColumn
            // 
            this.isProtectedDataGridViewCheckBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.isProtectedDataGridViewCheckBoxColumn.DataPropertyName = "IsProtected";
            this.isProtectedDataGridViewCheckBoxColumn.HeaderText = "geschützt";
            this.isProtectedDataGridViewCheckBoxColumn.Name = "isProtectedDataGridViewCheckBoxColumn";
            this.isProtectedDataGridViewCheckBoxColumn.ToolTipText = "kann nur vom Admin geändert werden";
            this.isProtectedDataGridViewCheckBoxColumn.Width = 59;
            // 
            // ToolTip
            // 
            this.ToolTip.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ToolTip.DataPropertyName = "ToolTip";
            this.ToolTip.HeaderText = "Dokumentation";
            this.ToolTip.Name = "ToolTip";
            this.ToolTip.ReadOnly = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(setting.Setting);
            // 
            // _chkOnlyChanged
            // 
            this._chkOnlyChanged.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._chkOnlyChanged.AutoSize = true;
            this._chkOnlyChanged.Checked = true;
            this._chkOnlyChanged.CheckState = System.Windows.Forms.CheckState.Checked;
            this._chkOnlyChanged.Location = new System.Drawing.Point(12, 195);
            this._chkOnlyChanged.Name = "_chkOnlyChanged";
            this._chkOnlyChanged.Size = new System.Drawing.Size(170, 17);
            this._chkOnlyChanged.TabIndex = 3;
            this._chkOnlyChanged.Text = "nur geänderte Daten anzeigen";
            this._chkOnlyChanged.UseVisualStyleBackColor = true;
            this._chkOnlyChanged.CheckedChanged += new System.EventHandler(this.ChkOnlyCheckedChanged);
            // 
            // _contextMenu
            // 
            this._contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._ctxMnuGotoDialog,
            this._ctxMnuUndo,
            this._ctxMnuSetDefault,
            this._ctxMnuSpotlight,
            this._ctxMnuRemoveFromClipboard});
            this._contextMenu.Name = "_contextMenu";
            this._contextMenu.Size = new System.Drawing.Size(237, 114);
            // 
            // _ctxMnuGotoDialog
            // 
            this._ctxMnuGotoDialog.Image = Resources.NextWindow_16;
            this._ctxMnuGotoDialog.Name = "_ctxMnuGotoDialog";
            this._ctxMnuGotoDialog.Size = new System.Drawing.Size(236, 22);
            this._ctxMnuGotoDialog.Text = "Gehe zu Dialog";
            this._ctxMnuGotoDialog.Click += new System.EventHandler(this.CtxMnuGotoDialogClick);
            // 
            // _ctxMnuUndo
            // 
            this._ctxMnuUndo.Image = Resources.undo;
            this._ctxMnuUndo.Name = "_ctxMnuUndo";
            this._ctxMnuUndo.Size = new System.Drawing.Size(236, 22);
            this._ctxMnuUndo.Text = "Änderungen verwerfen";
            this._ctxMnuUndo.Click += new System.EventHandler(this.CtxMnuUndoClick);
            // 
            // _ctxMnuSetDefault
            // 
            this._ctxMnuSetDefault.Image = Resources.defaults;
            this._ctxMnuSetDefault.Name = "_ctxMnuSetDefault";
            this._ctxMnuSetDefault.Size = new System.Drawing.Size(236, 22);
            this._ctxMnuSetDefault.Text = "Defaultwert verwenden";
            this._ctxMnuSetDefault.Click += new System.EventHandler(this.CtxMnuSetDefaultClick);
            // 
            // _ctxMnuSpotlight
            // 
            this._ctxMnuSpotlight.Image = Resources.Tips;
            this._ctxMnuSpotlight.Name = "_ctxMnuSpotlight";
            this._ctxMnuSpotlight.Size = new System.Drawing.Size(236, 22);
            this._ctxMnuSpotlight.Text = "Einstellung anzeigen";
            this._ctxMnuSpotlight.Click += new System.EventHandler(this.CtxMnuSpotlightClick);
            // 
            // _ctxMnuRemoveFromClipboard
            // 
            this._ctxMnuRemoveFromClipboard.Image = Resources.Delete;
            this._ctxMnuRemoveFromClipboard.Name = "_ctxMnuRemoveFromClipboard";
            this._ctxMnuRemoveFromClipboard.Size = new System.Drawing.Size(236, 22);
            this._ctxMnuRemoveFromClipboard.Text = "Aus Zwischenablage entfernen";
            this._ctxMnuRemoveFromClipboard.Click += new System.EventHandler(this.CtxMnuRemoveFromClipboardClick);
            // 
            // _lblCountAll
            // 
            this._lblCountAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._lblCountAll.AutoSize = true;
            this._lblCountAll.Location = new System.Drawing.Point(592, 197);
            this._lblCountAll.Name = "_lblCountAll";
            this._lblCountAll.Size = new System.Drawing.Size(83, 13);
            this._lblCountAll.TabIndex = 4;
            this._lblCountAll.Text = "xx Einstellungen";
            // 
            // _lblSuche
            // 
            this._lblSuche.AutoSize = true;
            this._lblSuche.Location = new System.Drawing.Point(25, 26);
            this._lblSuche.Name = "_lblSuche";
            this._lblSuche.Size = new System.Drawing.Size(37, 13);
            this._lblSuche.TabIndex = 17;
            this._lblSuche.Text = "Dialog";
            // 
            // _btnFilter
            // 
            this._btnFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)
            )));
            this._btnFilter.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnFilter.FlatAppearance.BorderSize = 0;
            this._btnFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnFilter.Image = Resources.Filter;
            this._btnFilter.Location = new System.Drawing.Point(813, 193);
            this._btnFilter.Name = "_btnFilter";
            this._btnFilter.Size = new System.Drawing.Size(20, 20);
            this._btnFilter.TabIndex = 19;
            this._btnFilter.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnFilter.UseVisualStyleBackColor = true;
            this._btnFilter.Click += new System.EventHandler(this.BtnFilterClick);
            // 
            // _btnCheckNone
            // 
            this._btnCheckNone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)
            )));
            this._btnCheckNone.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnCheckNone.FlatAppearance.BorderSize = 0;
            this._btnCheckNone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCheckNone.Image = Resources.CheckNone;
            this._btnCheckNone.Location = new System.Drawing.Point(702, 193);
            this._btnCheckNone.Name = "_btnCheckNone";
            this._btnCheckNone.Size = new System.Drawing.Size(20, 20);
            this._btnCheckNone.TabIndex = 16;
            this._btnCheckNone.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnCheckNone.UseVisualStyleBackColor = true;
            this._btnCheckNone.Click += new System.EventHandler(this.BtnCheckNoneClick);
            // 
            // _btnCheckAll
            // 
            this._btnCheckAll.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)
            )));
            this._btnCheckAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnCheckAll.FlatAppearance.BorderSize = 0;
            this._btnCheckAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCheckAll.Image = Resources.CheckAll;
            this._btnCheckAll.Location = new System.Drawing.Point(682, 193);
            this._btnCheckAll.Name = "_btnCheckAll";
            this._btnCheckAll.Size = new System.Drawing.Size(20, 20);
            this._btnCheckAll.TabIndex = 15;
            this._btnCheckAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnCheckAll.UseVisualStyleBackColor = true;
            this._btnCheckAll.Click += new System.EventHandler(this.BtnCheckAllClick);
            // 
            // _splitContainer
            // 
            this._splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this._splitContainer.IsSplitterFixed = true;
            this._splitContainer.Location = new System.Drawing.Point(0, 0);
            this._splitContainer.Name = "_splitContainer";
            this._splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // _splitContainer.Panel1
            // 
            this._splitContainer.Panel1.Controls.Add(this._grpFilter);
            // 
            // _splitContainer.Panel2
            // 
            this._splitContainer.Panel2.Controls.Add(this._btnRemoveChecked);
            this._splitContainer.Panel2.Controls.Add(this._llRemoveLocalPathes);
            this._splitContainer.Panel2.Controls.Add(this._grid);
            this._splitContainer.Panel2.Controls.Add(this._chkOnlyChanged);
            this._splitContainer.Panel2.Controls.Add(this._btnCheckAll);
            this._splitContainer.Panel2.Controls.Add(this._btnCheckNone);
            this._splitContainer.Panel2.Controls.Add(this._btnFilter);
            this._splitContainer.Panel2.Controls.Add(this._lblCountAll);
            this._splitContainer.Panel2.Controls.Add(this._llClose);
            this._splitContainer.Size = new System.Drawing.Size(845, 290);
            this._splitContainer.SplitterDistance = 69;
            this._splitContainer.TabIndex = 20;
            // 
            // _grpFilter
            // 
            this._grpFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._grpFilter.Controls.Add(this._btnClearFilter);
            this._grpFilter.Controls.Add(this._txtFilterEinstellung);
            this._grpFilter.Controls.Add(this.label2);
            this._grpFilter.Controls.Add(this._lblSuche);
            this._grpFilter.Controls.Add(this.label1);
            this._grpFilter.Controls.Add(this._txtFilterDialogname);
            this._grpFilter.Controls.Add(this._txtFilterDokumentation);
            this._grpFilter.Location = new System.Drawing.Point(12, 7);
            this._grpFilter.Name = "_grpFilter";
            this._grpFilter.Size = new System.Drawing.Size(821, 57);
            this._grpFilter.TabIndex = 23;
            this._grpFilter.TabStop = false;
            this._grpFilter.Text = "Filterkriterien";
            // 
            // _btnClearFilter
            // 
            this._btnClearFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnClearFilter.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnClearFilter.FlatAppearance.BorderSize = 0;
            this._btnClearFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnClearFilter.Image = Resources.cancel;
            this._btnClearFilter.Location = new System.Drawing.Point(794, 22);
            this._btnClearFilter.Name = "_btnClearFilter";
            this._btnClearFilter.Size = new System.Drawing.Size(20, 20);
            this._btnClearFilter.TabIndex = 23;
            this._btnClearFilter.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnClearFilter.UseVisualStyleBackColor = true;
            this._btnClearFilter.Click += new System.EventHandler(this.BtnClearFilterClick);
            // 
            // _txtFilterEinstellung
            // 
            this._txtFilterEinstellung.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtFilterEinstellung.ElementName = null;
            this._txtFilterEinstellung.Label = null;
            this._txtFilterEinstellung.Location = new System.Drawing.Point(291, 26);
            this._txtFilterEinstellung.Name = "_txtFilterEinstellung";
            this._txtFilterEinstellung.Separator = ' ';
            this._txtFilterEinstellung.ShortcutsEnabled = false;
            this._txtFilterEinstellung.Size = new System.Drawing.Size(123, 13);
            this._txtFilterEinstellung.TabIndex = 19;
            this._txtFilterEinstellung.TextChanged += new System.EventHandler(this.TxtFilterEinstellungTextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(448, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 13);
            this.label2.TabIndex = 22;
            this.label2.Text = "Dokumentation";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(225, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "Einstellung";
            // 
            // _txtFilterDialogname
            // 
            this._txtFilterDialogname.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtFilterDialogname.ElementName = null;
            this._txtFilterDialogname.Label = null;
            this._txtFilterDialogname.Location = new System.Drawing.Point(70, 26);
            this._txtFilterDialogname.Name = "_txtFilterDialogname";
            this._txtFilterDialogname.Separator = ' ';
            this._txtFilterDialogname.ShortcutsEnabled = false;
            this._txtFilterDialogname.Size = new System.Drawing.Size(123, 13);
            this._txtFilterDialogname.TabIndex = 18;
            this._txtFilterDialogname.TextChanged += new System.EventHandler(this.TxtFilterDialognameTextChanged);
            // 
            // _txtFilterDokumentation
            // 
            this._txtFilterDokumentation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtFilterDokumentation.ElementName = null;
            this._txtFilterDokumentation.Label = null;
            this._txtFilterDokumentation.Location = new System.Drawing.Point(533, 26);
            this._txtFilterDokumentation.Name = "_txtFilterDokumentation";
            this._txtFilterDokumentation.Separator = ' ';
            this._txtFilterDokumentation.ShortcutsEnabled = false;
            this._txtFilterDokumentation.Size = new System.Drawing.Size(123, 13);
            this._txtFilterDokumentation.TabIndex = 20;
            this._txtFilterDokumentation.TextChanged += new System.EventHandler(this.TxtFilterDokumentationTextChanged);
            // 
            // _btnRemoveChecked
            // 
            this._btnRemoveChecked.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)
            )));
            this._btnRemoveChecked.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnRemoveChecked.FlatAppearance.BorderSize = 0;
            this._btnRemoveChecked.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnRemoveChecked.Image = Resources.Delete;
            this._btnRemoveChecked.Location = new System.Drawing.Point(722, 193);
            this._btnRemoveChecked.Name = "_btnRemoveChecked";
            this._btnRemoveChecked.Size = new System.Drawing.Size(20, 20);
            this._btnRemoveChecked.TabIndex = 21;
            this._btnRemoveChecked.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnRemoveChecked.UseVisualStyleBackColor = true;
            this._btnRemoveChecked.Click += new System.EventHandler(this.BtnRemoveCheckedClick);
            // 
            // _llRemoveLocalPathes
            // 
            this._llRemoveLocalPathes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._llRemoveLocalPathes.AutoSize = true;
            this._llRemoveLocalPathes.Location = new System.Drawing.Point(465, 197);
            this._llRemoveLocalPathes.Name = "_llRemoveLocalPathes";
            this._llRemoveLocalPathes.Size = new System.Drawing.Size(114, 13);
            this._llRemoveLocalPathes.TabIndex = 20;
            this._llRemoveLocalPathes.TabStop = true;
            this._llRemoveLocalPathes.Text = "lokale Pfade entfernen";
            this._llRemoveLocalPathes.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnRemoveLocalPathesClicked);
            // 
            // DlgAllPanelDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(845, 290);
            this.Controls.Add(this._splitContainer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgAllPanelDetails";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Einstellungen Details (alle Komponenten)";
            ((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this._contextMenu.ResumeLayout(false);
            this._splitContainer.Panel1.ResumeLayout(false);
            this._splitContainer.Panel2.ResumeLayout(false);
            this._splitContainer.Panel2.PerformLayout();
            this._splitContainer.ResumeLayout(false);
            this._grpFilter.ResumeLayout(false);
            this._grpFilter.PerformLayout();
            this.ResumeLayout(false);

		}

#endregion

        private LinkLabel _llClose;
        private DataGridView _grid;
        private BindingSource bindingSource1;
        private CheckBox _chkOnlyChanged;
        private ContextMenuStrip _contextMenu;
        private ToolStripMenuItem _ctxMnuGotoDialog;
        private ToolStripMenuItem _ctxMnuUndo;
        private ToolStripMenuItem _ctxMnuSetDefault;
        private ToolStripMenuItem _ctxMnuSpotlight;
        private Label _lblCountAll;
        private Button _btnCheckNone;
        private Button _btnCheckAll;
        private Label _lblSuche;
        private XTextBox _txtFilterDialogname;
        private Button _btnFilter;
        private SplitContainer _splitContainer;
        private XTextBox _txtFilterDokumentation;
        private XTextBox _txtFilterEinstellung;
        private GroupBox _grpFilter;
        private Label label2;
        private Label label1;
        private Button _btnClearFilter;
        private ToolStripMenuItem _ctxMnuRemoveFromClipboard;
        private DataGridViewCheckBoxColumn IsSelected;
        private DataGridViewTextBoxColumn Dialog;
        private DataGridViewTextBoxColumn Caption;
        private DataGridViewTextBoxColumn currentValueAsStringDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn initialValueAsStringDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn isProtectedDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn ToolTip;
        private LinkLabel _llRemoveLocalPathes;
        private Button _btnRemoveChecked;
    }
}

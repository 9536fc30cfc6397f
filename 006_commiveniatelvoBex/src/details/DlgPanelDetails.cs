/*
 * A modal dialog that lists the settings of a SettingPanelBase in a grid, either only the changed
 * ones or all of them. The user can undo a change, reset a setting to its default, or jump to it
 * through a right-click menu, and superusers can toggle protection. OnLoad wires the events,
 * styles the grid, sets column visibility and binds. DataBind rebuilds the grid source from the
 * checkbox state each time it is called. A right-click stores the row's setting in
 * _settingInContext, which the menu handlers then act on. Protection edits arrive through the
 * static GridFormatter.CheckBoxChanged event, which is attached on load and detached on dispose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.telvoBex.setting;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.Properties;
using com.mivenia.settinginterface;

namespace com.mivenia.telvoBex.details
{
    public class DlgPanelDetails : Form
    {
        private readonly SettingPanelBase _dialog; 
        /// <summary>
        /// Holds the setting under the last right-click. It is reset to null on every mouse-up and
        /// set only when a row bound to an ISetting was hit, so the menu handlers rely on the menu
        /// only ever opening after it is set.
        /// </summary>
        private ISetting _settingInContext;
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgPanelDetails));

        private IContainer components;
        /// <summary>
        /// Column indexes follow the order of Columns.AddRange in InitializeComponent: 0 Caption, 1
        /// current, 2 initial, 3 default, 4 protected. Reordering the columns breaks both the
        /// visibility settings and the protection write-back.
        /// </summary>
        private const int ColumnNumberProtection = 4;
        private const int ColumnNumberStandardValue = 3;
        private readonly ToolTip _formToolTip = new ToolTip();
        private LinkLabel _llClose;
        private DataGridView _grid;
        private DataGridViewTextBoxColumn Caption;
        private BindingSource bindingSource1;
        private CheckBox _chkOnlyChanged;
        private ContextMenuStrip _contextMenu;
        private ToolStripMenuItem _ctxMnuUndo;
        private ToolStripMenuItem _ctxMnuSetDefault;
        private ToolStripMenuItem _ctxMnuSpotlight;
        private Button _btnCheckNone;
        private Button _btnCheckAll;
        private Label _lblCountAll;
        private DataGridViewTextBoxColumn currentValueAsStringDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn initialValueAsStringDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn defaultValueDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn isProtectedDataGridViewCheckBoxColumn;
        /// <summary>
        /// Set from the constructor's hideStandardCol, which EditSettingDetails fills with its
        /// hideInitial argument; when true, column 3 (default value) is hidden.
        /// </summary>
        private readonly bool _hideStandardValueColumn;
        /// <summary>
        /// When true, the dialog opens showing all settings instead of only the changed ones.
        /// </summary>
        private readonly bool _showUnchangedAsDefault;

   
        protected DlgPanelDetails(SettingPanelBase dialog, bool hideStandardCol, bool showUnchangedAsDefault)
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();
                _showUnchangedAsDefault = showUnchangedAsDefault;
                _hideStandardValueColumn = hideStandardCol;
                _dialog = dialog;
                // KeyPreview is set in the designer, so the form's KeyDown sees Escape before the
                // focused control does.
                Load += OnLoad;
                KeyDown += OnKeyDown;
            }
        }

        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                _formToolTip.ShowAlways = true;
                _formToolTip.RemoveAll();
                _formToolTip.SetToolTip(_btnCheckAll, "alle sichtbaren Einstellungen schützen");
                _formToolTip.SetToolTip(_btnCheckNone, "Schutz von allen sichtbaren Einstellungen entfernen");
                _formToolTip.SetToolTip(_llClose, "Fenster schließen");
            }
        }

        private void DataBind()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Each call wraps the current list in a new SortableBindingList, replacing the
                // designer's bindingSource1. The buttons and the count then depend on the
                // resulting row count. Example: with three changed settings and the box checked,
                // the label reads "3 Einstellungen", and the two buttons appear only for a
                // superuser.
                _grid.DataSource =
                    SortableBindingList<ISetting>.GetList(_chkOnlyChanged.Checked ? _dialog.ChangedSettings : _dialog.Settings);
                _btnCheckAll.Visible = DlgCfgManager.IsSuperuser && _grid.RowCount > 0;
                _btnCheckNone.Visible = DlgCfgManager.IsSuperuser && _grid.RowCount > 0;
                _lblCountAll.Text = $@"{_grid.RowCount} Einstellungen";
                _lblCountAll.Visible = _grid.RowCount > 0;
            }
        }

        private void GridDetailsMouseUp(object sender, MouseEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ShowContextMenuOnGrid(e, _grid, _contextMenu);
            }
        }

        private void ShowContextMenuOnGrid(MouseEventArgs e, DataGridView dataGridView, ToolStripDropDown menuStrip)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Cleared before any check, so a left-click or a click outside the rows never
                // leaves an older setting for the menu handlers.
                _settingInContext = null;

                if (e.Button != MouseButtons.Right || dataGridView == null)
                {
                    return;
                }
                var clickPoint = new Point(e.X, e.Y);

                // HitTest gives RowIndex -1 for headers and empty space; the range check keeps
                // such clicks from opening the menu.
                var rowIndex = dataGridView.HitTest(e.X, e.Y).RowIndex;
                if (rowIndex < 0 || rowIndex >= dataGridView.Rows.Count)
                {
                    return;
                }
                var row = dataGridView.Rows[rowIndex];

                var setting = row.DataBoundItem as ISetting;
                if (setting == null)
                {
                    return;
                }

                row.Selected = true;

                _settingInContext = setting;

                // Everything is re-enabled first and then narrowed down. An ISetting that is not a
                // Setting ends up with all three entries disabled.
                foreach (ToolStripItem mnu in menuStrip.Items)
                {
                    mnu.Enabled = true;
                }

                _ctxMnuSpotlight.Enabled = _settingInContext is Setting;

                _ctxMnuUndo.Enabled = _settingInContext is Setting && _settingInContext.IsChanged;

                // Example: a current value of "True" against a default of "true" counts as equal
                // because case is ignored, so "Defaultwert verwenden" stays disabled.
                _ctxMnuSetDefault.Enabled = _settingInContext is Setting &&
                                            !_settingInContext.CurrentValueAsString.Equals(_settingInContext.DefaultValue, StringComparison.OrdinalIgnoreCase);
                menuStrip.Show(dataGridView, clickPoint);
            }
        }

      
        private void GridCheckBoxChanged(DataGridView view, DataGridViewRow row, DataGridViewCell cell, bool newValue)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The event is static and fires for any grid styled through GridFormatter; this
                // check limits the handler to this dialog's grid.
                if (view != _grid) return;

                var setting = row.DataBoundItem as ISetting;
                // Only the protection column writes back into the setting; checkbox changes in any
                // other column are ignored.
                if (setting != null && cell.ColumnIndex == ColumnNumberProtection) 
                {
                    setting.IsProtected = newValue;
                }
            }
        }

        public static void EditSettingDetails(SettingPanelBase dialog, bool hideInitial = false, bool showUnchangedAsDefault = false)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Disposing the dialog here also detaches it from the static GridFormatter event.
                using (var dlg = new DlgPanelDetails(dialog, hideInitial, showUnchangedAsDefault))
                {
                    dlg.ShowDialog();
                }
            }
        }

        private void OnLoad(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                Text = @"Einstellungen im Detail [" + _dialog.AppName + @" " + _dialog.CompName + @"]";

                // Changing Checked away from the designer's default raises CheckedChanged, which
                // already calls DataBind; the DataBind at the end of this method binds in either
                // case.
                _chkOnlyChanged.Checked = !_showUnchangedAsDefault;
                _grid.MouseUp += GridDetailsMouseUp;

                GridFormatter.ApplyDefaultGridStyle(_grid);
                // Removing the handler before adding it ensures it is attached only once.
                GridFormatter.CheckBoxChanged -= GridCheckBoxChanged;
                GridFormatter.CheckBoxChanged += GridCheckBoxChanged;
                // These visibility settings rely on the fixed column indexes and must run after
                // the columns exist.
                _grid.Columns[ColumnNumberProtection].Visible = DlgCfgManager.IsSuperuser;
                _grid.Columns[ColumnNumberStandardValue].Visible = !_hideStandardValueColumn;

                UpdateTooltips();
                DataBind();
            }
        }

        private void LlCloseLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                Close();
            }
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
            }
        }

        private void ChkOnlyCheckedChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DataBind();
            }
        }

        private void CtxMnuUndoClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Acts on the setting from the last right-click. The grid is then reset and
                // repainted to show the new values.
                _settingInContext.UndoChanges();
                _grid.ResetBindings();
                _grid.Refresh();
            }
        }

        private void CtxMnuSetDefaultClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _settingInContext.SetDefault();
                _grid.ResetBindings();
                _grid.Refresh();
            }
        }


        private void CtxMnuSpotlightClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The dialog closes after Spotlight so the user sees the setting itself.
                _settingInContext.Spotlight();
                Close();
            }
        }

        private void BtnCheckAllClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Picks the same list DataBind shows, so exactly the listed settings are changed.
                // Rebinding afterwards redraws the checkboxes.
                var settingsToProtect = _chkOnlyChanged.Checked ? _dialog.ChangedSettings : _dialog.Settings;
                foreach (var setting in settingsToProtect)
                {
                    setting.IsProtected = true;
                }
                DataBind();
            }
        }

       

        private void BtnCheckNoneClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Mirrors BtnCheckAllClick but clears protection on the same listed settings.
                var settingsToProtect = _chkOnlyChanged.Checked ? _dialog.ChangedSettings : _dialog.Settings;
                foreach (var setting in settingsToProtect)
                {
                    setting.IsProtected = false;
                }
                DataBind();
            }
        }

       
        /// <summary> Clean up any resources being used. </summary>
        /// <param name="disposing"> true if managed resources should be disposed; otherwise, false. </param>
        protected override void Dispose(bool disposing)
        {
            // The static GridFormatter event would otherwise keep referencing this disposed form
            // and keep calling into it.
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

        #region Vom Windows Form-Designer generierter Code

        /// <summary> Required method for Designer support - do not modify the contents of this method with the code editor. </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgPanelDetails));
            this._llClose = new System.Windows.Forms.LinkLabel();
            this._grid = new System.Windows.Forms.DataGridView();
            this.Caption = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._chkOnlyChanged = new System.Windows.Forms.CheckBox();
            this._contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._ctxMnuUndo = new System.Windows.Forms.ToolStripMenuItem();
            this._ctxMnuSetDefault = new System.Windows.Forms.ToolStripMenuItem();
            this._ctxMnuSpotlight = new System.Windows.Forms.ToolStripMenuItem();
            this._btnCheckNone = new System.Windows.Forms.Button();
            this._btnCheckAll = new System.Windows.Forms.Button();
            this._lblCountAll = new System.Windows.Forms.Label();
            this.currentValueAsStringDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.initialValueAsStringDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.defaultValueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isProtectedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
            this._contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _llClose
            // 
            this._llClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._llClose.AutoSize = true;
            this._llClose.Location = new System.Drawing.Point(893, 241);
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
            this.Caption,
            this.currentValueAsStringDataGridViewTextBoxColumn,
            this.initialValueAsStringDataGridViewTextBoxColumn,
            this.defaultValueDataGridViewTextBoxColumn,
            this.isProtectedDataGridViewCheckBoxColumn});
            this._grid.DataSource = this.bindingSource1;
            this._grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this._grid.Location = new System.Drawing.Point(13, 6);
            this._grid.Name = "_grid";
            this._grid.Size = new System.Drawing.Size(935, 225);
            this._grid.TabIndex = 2;
            // 
            // Caption
            // 
            this.Caption.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Caption.DataPropertyName = "Caption";
            this.Caption.HeaderText = "Einstellung";
            this.Caption.Name = "Caption";
            this.Caption.ReadOnly = true;
            // 
            // _chkOnlyChanged
            // 
            this._chkOnlyChanged.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._chkOnlyChanged.AutoSize = true;
            this._chkOnlyChanged.Checked = true;
            this._chkOnlyChanged.CheckState = System.Windows.Forms.CheckState.Checked;
            this._chkOnlyChanged.Location = new System.Drawing.Point(13, 239);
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
            this._ctxMnuUndo,
            this._ctxMnuSetDefault,
            this._ctxMnuSpotlight});
            this._contextMenu.Name = "_contextMenu";
            this._contextMenu.Size = new System.Drawing.Size(197, 70);
            // 
            // _ctxMnuUndo
            // 
            this._ctxMnuUndo.Image = global::com.mivenia.telvoBex.Properties.Resources.undo;
            this._ctxMnuUndo.Name = "_ctxMnuUndo";
            this._ctxMnuUndo.Size = new System.Drawing.Size(196, 22);
            this._ctxMnuUndo.Text = "Änderungen verwerfen";
            this._ctxMnuUndo.Click += new System.EventHandler(this.CtxMnuUndoClick);
            // 
            // _ctxMnuSetDefault
            // 
            this._ctxMnuSetDefault.Image = global::com.mivenia.telvoBex.Properties.Resources.defaults;
            this._ctxMnuSetDefault.Name = "_ctxMnuSetDefault";
            this._ctxMnuSetDefault.Size = new System.Drawing.Size(196, 22);
            this._ctxMnuSetDefault.Text = "Defaultwert verwenden";
            this._ctxMnuSetDefault.Click += new System.EventHandler(this.CtxMnuSetDefaultClick);
            // 
            // _ctxMnuSpotlight
            // 
            this._ctxMnuSpotlight.Image = global::com.mivenia.telvoBex.Properties.Resources.Tips;
            this._ctxMnuSpotlight.Name = "_ctxMnuSpotlight";
            this._ctxMnuSpotlight.Size = new System.Drawing.Size(196, 22);
            this._ctxMnuSpotlight.Text = "Einstellung anzeigen";
            this._ctxMnuSpotlight.Click += new System.EventHandler(this.CtxMnuSpotlightClick);
            // 
            // _btnCheckNone
            // 
            this._btnCheckNone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCheckNone.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnCheckNone.FlatAppearance.BorderSize = 0;
            this._btnCheckNone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCheckNone.Image = global::com.mivenia.telvoBex.Properties.Resources.CheckNone;
            this._btnCheckNone.Location = new System.Drawing.Point(852, 237);
            this._btnCheckNone.Name = "_btnCheckNone";
            this._btnCheckNone.Size = new System.Drawing.Size(20, 20);
            this._btnCheckNone.TabIndex = 18;
            this._btnCheckNone.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnCheckNone.UseVisualStyleBackColor = true;
            this._btnCheckNone.Click += new System.EventHandler(this.BtnCheckNoneClick);
            // 
            // _btnCheckAll
            // 
            this._btnCheckAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCheckAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnCheckAll.FlatAppearance.BorderSize = 0;
            this._btnCheckAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCheckAll.Image = global::com.mivenia.telvoBex.Properties.Resources.CheckAll;
            this._btnCheckAll.Location = new System.Drawing.Point(832, 237);
            this._btnCheckAll.Name = "_btnCheckAll";
            this._btnCheckAll.Size = new System.Drawing.Size(20, 20);
            this._btnCheckAll.TabIndex = 17;
            this._btnCheckAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnCheckAll.UseVisualStyleBackColor = true;
            this._btnCheckAll.Click += new System.EventHandler(this.BtnCheckAllClick);
            // 
            // _lblCountAll
            // 
            this._lblCountAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._lblCountAll.AutoSize = true;
            this._lblCountAll.Location = new System.Drawing.Point(729, 241);
            this._lblCountAll.Name = "_lblCountAll";
            this._lblCountAll.Size = new System.Drawing.Size(83, 13);
            this._lblCountAll.TabIndex = 19;
            this._lblCountAll.Text = "xx Einstellungen";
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
            // defaultValueDataGridViewTextBoxColumn
            // 
            this.defaultValueDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.defaultValueDataGridViewTextBoxColumn.DataPropertyName = "DefaultValue";
            this.defaultValueDataGridViewTextBoxColumn.HeaderText = "standard";
            this.defaultValueDataGridViewTextBoxColumn.Name = "defaultValueDataGridViewTextBoxColumn";
            this.defaultValueDataGridViewTextBoxColumn.Width = 73;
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
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(com.mivenia.telvoBex.setting.Setting);
            // 
            // DlgPanelDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 262);
            this.Controls.Add(this._btnCheckNone);
            this.Controls.Add(this._lblCountAll);
            this.Controls.Add(this._btnCheckAll);
            this.Controls.Add(this._chkOnlyChanged);
            this.Controls.Add(this._grid);
            this.Controls.Add(this._llClose);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgPanelDetails";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Einstellungen im Detail";
            ((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
            this._contextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

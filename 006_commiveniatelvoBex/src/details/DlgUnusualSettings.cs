/*
 * Shows a modal grid of setting values that few users share and that differ from the registered
 * default, and lets the operator inspect, reset or edit them. QueryFromDatabase builds a grouped
 * SQL query over the setting table and keeps only rows whose value differs from the registry
 * default; DataBind then loads those rows into the grid. A right-click stores the clicked row in
 * _unusualSettingInContext, and the three context-menu handlers read it from there. GetUsers
 * resolves which logins hold a given value. The "only current user" checkbox narrows the query to
 * _parent.CurrentUserInScope and disables the menu actions that span several users.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.framework.common;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.settinginterface;
using com.mivenia.telvoBex.setting;
using com.mivenia.framework.common.logging;
using com.mivenia.telvoBex.Properties;

namespace com.mivenia.telvoBex.details
{
    public class DlgUnusualSettings : Form
    {
        /// <summary>
        /// Row under the last right-click. ShowContextMenuOnGrid clears it first and sets it only
        /// when it opens the menu, so the menu handlers see it as non-null.
        /// </summary>
        private TOUnusualSetting _unusualSettingInContext;
        private readonly DlgCfgManager _parent;
        private IContainer components;
        private LinkLabel _llClose;
        private DataGridView _grid;
        private BindingSource bindingSource1;
        private CheckBox _chkOnlyCurrentUser;
        private ContextMenuStrip _contextMenu;
        private ToolStripMenuItem _ctxMenuShowUsers;
        private ToolStripMenuItem _ctxMenuSetToDefault;
        private ToolStripMenuItem _ctxMenuSettingFuerAlleUserAnpassen;
        private Label _lblCountAll;
        private DataGridViewTextBoxColumn userPercentageDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn userCountDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn AppName;
        private DataGridViewTextBoxColumn ComponentName;
        private DataGridViewTextBoxColumn dataDataGridViewTextBoxColumn;
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgUnusualSettings));
        /// <summary>
        /// One ToolTip instance is reused. UpdateTooltips calls RemoveAll before assigning, so
        /// calling it again does not stack duplicate tips.
        /// </summary>
        private readonly ToolTip _formToolTip = new ToolTip();

        /// <summary>
        /// Protected, so outside code and subclasses open the dialog through
        /// EditUnusualSettingDetails, which checks the user count first.
        /// </summary>
        protected DlgUnusualSettings(DlgCfgManager parent)
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();
                _parent = parent;
                Load += OnLoad;
                KeyDown += OnKeyDown;
            }
        }

        /// <summary>
        /// Runs from OnLoad, so the checkbox caption shows the parent's CurrentUserInScope at the
        /// moment the dialog is shown.
        /// </summary>
        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                _formToolTip.ShowAlways = true;
                _formToolTip.RemoveAll();
                _formToolTip.SetToolTip(_llClose, "Fenster schließen");
                _chkOnlyCurrentUser.Text = "Einstellungen nur für den aktuellen User " + _parent.CurrentUserInScope + " anzeigen";
            }
        }
        
        private void DataBind()
        {
            using (LogManager.GetTracer(Logger))
            {   
                // Columns 0 and 1 are the percentage and count columns, by their order in
                // InitializeComponent. In single-user mode the query counts only that user's rows,
                // so both figures are hidden.
                _grid.Columns[0].Visible = !_chkOnlyCurrentUser.Checked;
                _grid.Columns[1].Visible = !_chkOnlyCurrentUser.Checked;
                // Each call re-runs the query and replaces the data source. The checkbox handler
                // and the reset action rely on this to refresh the grid.
                _grid.DataSource = SortableBindingList<TOUnusualSetting>.GetList(QueryFromDatabase());
                _lblCountAll.Text = string.Format("{0} Einstellungen", _grid.RowCount);    
                _lblCountAll.Visible = _grid.RowCount > 0;
            } 
        }

        /// <summary>
        /// Doubles each single quote so a value like O'Neil becomes O''Neil inside a quoted SQL
        /// literal; null passes through unchanged.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private IEnumerable<TOUnusualSetting> QueryFromDatabase()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Total user count. It sets the having threshold and is the divisor for the
                // percentage.
                var countUsersForAppSetting = EnumeratorHelper.Count(Core.ClassicUsers);
                var restrictToClauseUser = string.Empty;
                if (_chkOnlyCurrentUser.Checked)
                {
                    restrictToClauseUser = string.Format("where iduser in (select id from user where login='{0}') ", EscapeSqlLiteral(_parent.CurrentUserInScope));
                }
                var whatToSelect = "select count(daten) as anzahl, setting, app, component, daten ";
                var tableToSelect = "from setting ";
                var theGroupBy = "group by daten, setting, app, component ";
                // Keeps groups held by fewer than total-1 users. With 10 users this becomes
                // "having count(daten) < 9", so a value shared by 8 or fewer users is listed.
                var theHaving = "having count(daten) < " + (countUsersForAppSetting - 1).ToString(System.Globalization.CultureInfo.InvariantCulture);
                var theOrderBy = " order by anzahl asc";
                var sql = whatToSelect + tableToSelect + restrictToClauseUser + theGroupBy + theHaving + theOrderBy;

                var unusualSettings = new List<TOUnusualSetting>();
                // The result is read as five parallel string columns, in the select order: anzahl,
                // setting, app, component, daten.
                var result = Core.ExecuteQueryReport(0, 5, sql);
                if (result == null || result.Count != 5)
                {
                    Logger.ErrorFormat("unerwartetes Query-Ergebni");
                }
                else
                {
                    var i = 0;
                    // Index i walks the other four columns in step with column 0, so all five
                    // describe the same grouped row.
                    foreach (var userCountStr in result[0])
                    {
                        var unusualSetting = new TOUnusualSetting { UserCount = int.Parse(userCountStr.Trim()) };
                        // Integer percentage, truncated: 3 users out of 10 gives 3*100/10 = 30.
                        unusualSetting.UserPercentage = unusualSetting.UserCount *100/countUsersForAppSetting;
                        unusualSetting.Name = result[1][i].Trim();
                        unusualSetting.AppName = result[2][i].Trim();
                        unusualSetting.ComponentName = result[3][i].Trim();
                        unusualSetting.Data = result[4][i].Trim();
                        ISetting setting;
                        // Settings not found in the registry are dropped. A registered one is kept
                        // only if its stored value differs from DefaultValue, compared
                        // case-insensitively.
                        if (SettingRegistry.Instanz.TryGetSetting(unusualSetting.AppName, unusualSetting.ComponentName, unusualSetting.Name, out setting))
                        {
                            if (!setting.DefaultValue.Equals(unusualSetting.Data, StringComparison.InvariantCultureIgnoreCase))
                            {
                                unusualSettings.Add(unusualSetting);
                            }
                        }

                        i++;
                    }
                }

                return unusualSettings;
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
                _unusualSettingInContext = null;

                // Only a right-click on an actual data row opens the menu; clicks on headers or
                // empty space give RowIndex < 0 and return early.
                if (e.Button != MouseButtons.Right || dataGridView == null) { return; }

                var dp = new Point(e.X, e.Y);

                var hti = dataGridView.HitTest(e.X, e.Y);
                var ri = hti.RowIndex;
                if (ri < 0 || ri >= dataGridView.Rows.Count) { return; }

                var row = dataGridView.Rows[ri];
                var item = row.DataBoundItem as TOUnusualSetting;
                if (item == null) { return; }

                // Selecting the row shows the user which entry the menu actions will apply to.
                row.Selected = true;
                _unusualSettingInContext = item;

                foreach (var o in menuStrip.Items)
                {
                    ((ToolStripItem)o).Enabled = true;
                }
                // All items are enabled first, then the two actions that look up or edit across
                // users are disabled in single-user mode.
                _ctxMenuShowUsers.Enabled = !_chkOnlyCurrentUser.Checked;
                _ctxMenuSettingFuerAlleUserAnpassen.Enabled = !_chkOnlyCurrentUser.Checked;
                menuStrip.Show(dataGridView, dp);
            }
        }

        /// <summary>
        /// Returns the logins holding exactly this app/component/setting/value combination, joined
        /// by commas with no trailing comma, or "???" when nothing was collected.
        /// </summary>
        private static string GetUsers(string settingname, string app, string component, string data)
        {
            using (LogManager.GetTracer(Logger))
            {
                var restrictToClauseUser = string.Format("select login from user where id in (select iduser from setting where setting='{0}' and app='{1}' and component='{2}' and daten='{3}')", EscapeSqlLiteral(settingname), EscapeSqlLiteral(app), EscapeSqlLiteral(component), EscapeSqlLiteral(data));

                var users = new StringBuilder();
                var result = Core.ExecuteQueryReport(0, 1, restrictToClauseUser);
                if (result == null || result.Count != 1)
                {
                    Logger.ErrorFormat("unerwartetes Query-Ergebnis");
                }
                else
                {
                    foreach (var loginStr in result[0])
                    {
                        users.Append(loginStr);
                        users.Append(",");
                    }
                }
                // A non-empty result always ends with a comma, so the last character is cut off.
                // For "anna,bob," this gives "anna,bob".
                if (users.Length > 1)
                {
                    return users.ToString().Substring(0, users.Length - 1);
                }

                return "???";
            }
        }

        public static void EditUnusualSettingDetails(DlgCfgManager parent)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Requires at least 5 users. Below that, an explanation is shown and no dialog is
                // created.
                if (Core.CountClassicUsers < 5)   
                {
                    XMessageBox.Show("Die Anzeige von ungewöhnlichen Einstellungen einzelner Anwender" + Environment.NewLine +
                    "ist erst möglich, wenn mehr als 4 Anwender konfiguriert wurden." + Environment.NewLine + Environment.NewLine +
                    "Es weden dann die Einstellungen aufgelistet, die sich von der Mehrheit" + Environment.NewLine +
                    "der Anwender unterscheiden.",
                    "Ungewöhnliche Einstellungen", true, "cockpit.htm");

                    return;
                }
                var dlg = new DlgUnusualSettings(parent);
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Wiring MouseUp, styling, captions and the first query all happen when the form loads,
        /// before the user can interact with it.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _grid.MouseUp += GridDetailsMouseUp;
                GridFormatter.ApplyDefaultGridStyle(_grid);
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

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so the form receives Escape even while the
        /// grid has focus.
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                switch (e.KeyCode)
                {
                    case Keys.Escape: Close(); break;
                }
            }
        }

        /// <summary>
        /// Toggling the checkbox reloads the grid, because the query's where clause and the column
        /// visibility both depend on it.
        /// </summary>
        private void ChkOnlyCheckedChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {   
                DataBind();
            }
        }

        private void CtxMenuShowUsersClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The user list is looked up by the row's exact stored value, so it names only
                // users who hold this particular value.
                var setting = SettingRegistry.Instanz.GetSetting(_unusualSettingInContext.AppName, _unusualSettingInContext.ComponentName, _unusualSettingInContext.Name);
                XMessageBox.Show("Die Einstellung " + Environment.NewLine + Environment.NewLine +
                                 "Einstellung: " + setting.Caption + Environment.NewLine +
                                 "mit Belegung: '" + _unusualSettingInContext.Data + "'" + Environment.NewLine +
                                 "Standardwert: " + setting.DefaultValue + Environment.NewLine + Environment.NewLine +
                                 "wird von den folgenden Benutzern verwendet:" + Environment.NewLine + StringTools.SplitToLinesWithMaxLen(
                                    GetUsers(_unusualSettingInContext.Name, _unusualSettingInContext.AppName, _unusualSettingInContext.ComponentName, _unusualSettingInContext.Data), ',', 60),
                                    "Alle User mit dieser Einstellung");
            }
        }

        private void CtxMenuSetTpDefaultClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // In single-user mode the default is written only for CurrentUserInScope.
                // Otherwise it is written for every login GetUsers returns for this value.
                var setting = SettingRegistry.Instanz.GetSetting(_unusualSettingInContext.AppName, _unusualSettingInContext.ComponentName, _unusualSettingInContext.Name);
                if (_chkOnlyCurrentUser.Checked)
                {
                    Core.CfgUpdateSetting(_parent.CurrentUserInScope, setting.AppName, setting.ComponentName, setting.Name, setting.DefaultValue);
                }
                else
                {
                    var users = GetUsers(_unusualSettingInContext.Name, _unusualSettingInContext.AppName, _unusualSettingInContext.ComponentName, _unusualSettingInContext.Data).Split(',');
                    foreach (var user in users)
                    {
                        Core.CfgUpdateSetting(user, setting.AppName, setting.ComponentName, setting.Name, setting.DefaultValue);
                    }
                }
                // After the reset, the stored value equals the default, so the filter in
                // QueryFromDatabase drops the row on reload.
                DataBind();
            }
        }

        /// <summary>
        /// Hands the affected users to the parent dialog, opens the setting's panel there with
        /// setting.Spotlight, and then closes this dialog.
        /// </summary>
        private void CtxMenuSettingFuerAlleUserAnpassenClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ISetting setting;
                if (!SettingRegistry.Instanz.TryGetSetting(_unusualSettingInContext.AppName, _unusualSettingInContext.ComponentName, _unusualSettingInContext.Name, out setting))
                {
                    Logger.ErrorFormat("Setting nicht gefunden {0}, {1}, {2}", _unusualSettingInContext.AppName, _unusualSettingInContext.ComponentName, _unusualSettingInContext.Name);
                    return;
                }
                var userNames = GetUsers(_unusualSettingInContext.Name, _unusualSettingInContext.AppName, _unusualSettingInContext.ComponentName, _unusualSettingInContext.Data);
                if (string.IsNullOrEmpty(userNames))
                {
                    Logger.ErrorFormat("Keine User gefunden {0}, {1}, {2}, {3}", _unusualSettingInContext.AppName, _unusualSettingInContext.ComponentName, _unusualSettingInContext.Name, _unusualSettingInContext.Data);
                    return;
                }
                // The first login is passed on its own. When there are several logins, the full
                // list follows through ResetDestinationUsers.
                var firstUser = userNames.Contains(",") ? userNames.Split(',')[0] : userNames;
                _parent.ResetDestinationUser(firstUser);
                if (!userNames.Equals(firstUser) && userNames.Contains(","))
                {
                    _parent.ResetDestinationUsers(userNames.Split(','));
                }
                _parent.ShowSettingPanelDialog(setting.DialogKey, -1);
                setting.Spotlight();
                Close();
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns the context menu and binding source, before
        /// the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The order of columns in AddRange matters, because DataBind hides
        /// columns 0 and 1 by index.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(DlgUnusualSettings));
            _llClose = new LinkLabel();
            _grid = new DataGridView();
            AppName = new DataGridViewTextBoxColumn();
            ComponentName = new DataGridViewTextBoxColumn();
            _chkOnlyCurrentUser = new CheckBox();
            _contextMenu = new ContextMenuStrip(components);
            _ctxMenuShowUsers = new ToolStripMenuItem();
            _ctxMenuSetToDefault = new ToolStripMenuItem();
            _ctxMenuSettingFuerAlleUserAnpassen = new ToolStripMenuItem();
            _lblCountAll = new Label();
            userPercentageDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            userCountDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            nameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            dataDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            bindingSource1 = new BindingSource(components);
            ((ISupportInitialize)_grid).BeginInit();
            _contextMenu.SuspendLayout();
            ((ISupportInitialize)bindingSource1).BeginInit();
            SuspendLayout();
            // 
            // _llClose
            // 
            _llClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _llClose.AutoSize = true;
            _llClose.Location = new Point(865, 241);
            _llClose.Name = "_llClose";
            _llClose.Size = new Size(54, 13);
            _llClose.TabIndex = 1;
            _llClose.TabStop = true;
            _llClose.Text = "Schließen";
            _llClose.LinkClicked += LlCloseLinkClicked;
            // 
            // _grid
            // 
            _grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _grid.AutoGenerateColumns = false;
            _grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            _grid.Columns.AddRange(new DataGridViewColumn[] { userPercentageDataGridViewTextBoxColumn, userCountDataGridViewTextBoxColumn, nameDataGridViewTextBoxColumn, AppName, ComponentName, dataDataGridViewTextBoxColumn });
            _grid.DataSource = bindingSource1;
            _grid.EditMode = DataGridViewEditMode.EditProgrammatically;
            _grid.Location = new Point(13, 6);
            _grid.Name = "_grid";
            _grid.Size = new Size(907, 225);
            _grid.TabIndex = 2;
            // 
            // AppName
            // 
            AppName.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            AppName.DataPropertyName = "AppName";
            AppName.HeaderText = "App";
            AppName.Name = "AppName";
            AppName.Width = 51;
            // 
            // ComponentName
            // 
            ComponentName.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            ComponentName.DataPropertyName = "ComponentName";
            ComponentName.HeaderText = "Komponente";
            ComponentName.Name = "ComponentName";
            ComponentName.Width = 92;
            // 
            // _chkOnlyCurrentUser
            // 
            _chkOnlyCurrentUser.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            _chkOnlyCurrentUser.AutoSize = true;
            _chkOnlyCurrentUser.Location = new Point(13, 239);
            _chkOnlyCurrentUser.Name = "_chkOnlyCurrentUser";
            _chkOnlyCurrentUser.Size = new Size(249, 17);
            _chkOnlyCurrentUser.TabIndex = 3;
            _chkOnlyCurrentUser.Text = "nur Einstellungen des aktuellen Users anzeigen";
            _chkOnlyCurrentUser.UseVisualStyleBackColor = true;
            _chkOnlyCurrentUser.CheckedChanged += ChkOnlyCheckedChanged;
            // 
            // _contextMenu
            // 
            _contextMenu.Items.AddRange(new ToolStripItem[] { _ctxMenuShowUsers, _ctxMenuSetToDefault, _ctxMenuSettingFuerAlleUserAnpassen });
            _contextMenu.Name = "_contextMenu";
            _contextMenu.Size = new Size(206, 70);
            // 
            // _ctxMenuShowUsers
            // 
            _ctxMenuShowUsers.Image = Resources.ads;
            _ctxMenuShowUsers.Name = "_ctxMenuShowUsers";
            _ctxMenuShowUsers.Size = new Size(205, 22);
            _ctxMenuShowUsers.Text = "User anzeigen";
            _ctxMenuShowUsers.Click += CtxMenuShowUsersClick;
            // 
            // _ctxMenuSetToDefault
            // 
            _ctxMenuSetToDefault.Image = Resources.defaults;
            _ctxMenuSetToDefault.Name = "_ctxMenuSetToDefault";
            _ctxMenuSetToDefault.Size = new Size(205, 22);
            _ctxMenuSetToDefault.Text = "Auf Default zurücksetzen";
            _ctxMenuSetToDefault.Click += CtxMenuSetTpDefaultClick;
            // 
            // _ctxMenuSettingFuerAlleUserAnpassen
            // 
            _ctxMenuSettingFuerAlleUserAnpassen.Image = Resources.Edit_16;
            _ctxMenuSettingFuerAlleUserAnpassen.Name = "_ctxMenuSettingFuerAlleUserAnpassen";
            _ctxMenuSettingFuerAlleUserAnpassen.Size = new Size(205, 22);
            _ctxMenuSettingFuerAlleUserAnpassen.Text = "Anpassen";
            _ctxMenuSettingFuerAlleUserAnpassen.Click += CtxMenuSettingFuerAlleUserAnpassenClick;
            // 
            // _lblCountAll
            // 
            _lblCountAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _lblCountAll.AutoSize = true;
            _lblCountAll.Location = new Point(766, 241);
            _lblCountAll.Name = "_lblCountAll";
            _lblCountAll.Size = new Size(83, 13);
            _lblCountAll.TabIndex = 5;
            _lblCountAll.Text = "xx Einstellungen";
            // 
            // userPercentageDataGridViewTextBoxColumn
            // 
            userPercentageDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            userPercentageDataGridViewTextBoxColumn.DataPropertyName = "UserPercentage";
            userPercentageDataGridViewTextBoxColumn.HeaderText = "% aller User";
            userPercentageDataGridViewTextBoxColumn.Name = "userPercentageDataGridViewTextBoxColumn";
            userPercentageDataGridViewTextBoxColumn.Width = 87;
            // 
            // userCountDataGridViewTextBoxColumn
            // 
            userCountDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            userCountDataGridViewTextBoxColumn.DataPropertyName = "UserCount";
            userCountDataGridViewTextBoxColumn.HeaderText = "Anzahl User";
            userCountDataGridViewTextBoxColumn.Name = "userCountDataGridViewTextBoxColumn";
            userCountDataGridViewTextBoxColumn.Width = 89;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            nameDataGridViewTextBoxColumn.HeaderText = "Setting Name";
            nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            // 
            // dataDataGridViewTextBoxColumn
            // 
            dataDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataDataGridViewTextBoxColumn.DataPropertyName = "Data";
            dataDataGridViewTextBoxColumn.HeaderText = "Daten";
            dataDataGridViewTextBoxColumn.Name = "dataDataGridViewTextBoxColumn";
            // 
            // bindingSource1
            // 
            bindingSource1.DataSource = typeof(TOUnusualSetting);
            // 
            // DlgUnusualSettings
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(932, 262);
            Controls.Add(_chkOnlyCurrentUser);
            Controls.Add(_lblCountAll);
            Controls.Add(_grid);
            Controls.Add(_llClose);
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(682, 300);
            Name = "DlgUnusualSettings";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Ungewöhnliche Einstellungen";
            ((ISupportInitialize)_grid).EndInit();
            _contextMenu.ResumeLayout(false);
            ((ISupportInitialize)bindingSource1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using com.mivenia.core;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.telvoBex.Properties;

namespace com.mivenia.telvoBex.settingpanel.admin.matrix
{
    public class DlgVisibilityGroupMatrix : Form
    {
        private readonly ToolTip _formToolTip = new ToolTip();
        private TOUserVisibilityGroup _userInContext;
        private string _columnInContext;
        private int _rowInContext;

        private IContainer components;
        private BindingSource bindingSource1;
        private ContextMenuStrip _contextMenu;
        private ToolStripMenuItem allowAccess;
        private ToolStripMenuItem removeAccess;
        private LinkLabel _llClose;
        private DataGridView _gridUser;
        private DataGridViewTextBoxColumn loginDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn clientTypeDataGridViewTextBoxColumn;

        private const string ClientTypeClassic = "c";
        private const string ClientTypeWeb = "w";

        private const string FontSuffixEnlarge = "XXX";
        private const int WidthEnlarge = 20;
        private const int HeightEnlarge = 160;

        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgVisibilityGroupMatrix));

        public DlgVisibilityGroupMatrix()
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();

                KeyDown += OnKeyDown;
                Load += OnLoad;
                Shown += OnShown;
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

        private void OnShown(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Größe Tabelle anpassen
                int height = _gridUser.ColumnHeadersHeight + _gridUser.Rows.Cast<DataGridViewRow>().Sum(r => r.Height) + _gridUser.Top;
                int width = _gridUser.Columns.Cast<DataGridViewColumn>().Sum(r => r.Width) + _gridUser.Left;
                Width = width + WidthEnlarge;
                Height = height + HeightEnlarge;
            }
        }

        private void LlCloseLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                Close();
            }
        }

        private void OnLoad(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Check Box Event Handler
                GridFormatter.CheckBoxChanged -= GridCheckBoxChanged;
                GridFormatter.CheckBoxChanged += GridCheckBoxChanged;

                // Header-Höhe für Text-Rotation
                _gridUser.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
                _gridUser.ColumnHeadersHeight = 10;
                _gridUser.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
                _gridUser.CellPainting += OnCellPainting;
                // Column 1 is the Client column, holding only "c" or "w", so it is pinned to the
                // same narrow width as the group columns.
                _gridUser.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                _gridUser.Columns[1].Width = WidthEnlarge;

                // Sichtbarkeitsgruppen
                foreach (string group in Core.VisibilityGroups)
                {
                    DataGridViewCheckBoxColumn col = new DataGridViewCheckBoxColumn
                    {
                        AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                        DataPropertyName = group,
                        HeaderText = group,
                        Name = group,
                        Width = WidthEnlarge
                    };
                    _gridUser.Columns.Add(col);
                }

                GridFormatter.ApplyDefaultGridStyle(_gridUser);

                // Resizing is switched off only after the group columns exist; from here on only
                // OnCellPainting changes the header height.
                _gridUser.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                _gridUser.AllowUserToResizeRows = false;

                _gridUser.CellFormatting += OnCellFormatting;
                _gridUser.MouseUp += GridDetailsMouseUp;

                DataBind();

                UpdateTooltips();
            }
        }

        void GridCheckBoxChanged(DataGridView view, DataGridViewRow row, DataGridViewCell cell, bool newValue)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (view != _gridUser)
                {
                    return;
                }

                TOUserVisibilityGroup user = row.DataBoundItem as TOUserVisibilityGroup;
                if (user == null)
                {
                    return;
                }

                int index = cell.ColumnIndex;
                // The group name comes from HeaderText, which equals the group because OnLoad sets
                // Name, HeaderText and DataPropertyName alike.
                string group = _gridUser.Columns[index].HeaderText;
                // The local object is toggled before the store is written, and the new state is
                // read back from it; a failed write is only logged, so the checkbox can differ
                // from the stored value until the next DataBind.
                user.ToggleGroupAccess(group);

                // Any Client value other than "c" is handled as a web user.
                if (user.Client == ClientTypeClassic)
                {
                    if (!Core.SetClassicUserVisibilityGroup(user.Login, group, user.HasAccessToGroup(group)))
                    {
                        Logger.ErrorFormat("Konnte für Classic User {0} Zugriff auf Sichtbarkeittsgruppe {1} nicht setzen.", user.Login, group);
                    }
                }
                else
                {
                    if (!Core.SetWebuserVisibilityGroup(user.Login, group, user.HasAccessToGroup(group)))
                    {
                        Logger.ErrorFormat("Konnte für Web User {0} Zugriff auf Sichtbarkeittsgruppe {1} nicht setzen.", user.Login, group);
                    }
                }
            }
        }

        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Login and Client are bound directly; every other column is a group name and gets
                // its checkbox value from the user's group set.
                if (_gridUser.Rows[e.RowIndex].DataBoundItem != null && _gridUser.Columns[e.ColumnIndex].DataPropertyName != "Login" && _gridUser.Columns[e.ColumnIndex].DataPropertyName != "Client")
                {
                    e.Value = BindProperty(_gridUser.Rows[e.RowIndex].DataBoundItem, _gridUser.Columns[e.ColumnIndex].DataPropertyName);
                }
            }
        }

        private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only header cells of column 1 and beyond are drawn rotated; data cells and the Login
            // header keep default painting.
            if (e.RowIndex != -1 || e.ColumnIndex < 1) return;

            e.PaintBackground(e.ClipBounds, true);

            Rectangle r = _gridUser.GetColumnDisplayRectangle(e.ColumnIndex, true);

            // Additional spaces for max notation
            Size textSize = TextRenderer.MeasureText(e.Value?.ToString() + FontSuffixEnlarge, e.CellStyle.Font);
            if (_gridUser.ColumnHeadersHeight < textSize.Width)
            {
                _gridUser.ColumnHeadersHeight = textSize.Width;
            }

            // Shift down by the text length, then rotate -90 degrees, so the text reads bottom to
            // top; the two later calls undo this in reverse order so the next cell starts from an
            // untransformed Graphics.
            e.Graphics.TranslateTransform(0, textSize.Width);
            e.Graphics.RotateTransform(-90);
            // In rotated space X runs up the header and Y runs across it, so the column's Y and X
            // are swapped; subtracting the spare height keeps labels aligned when one header is
            // taller than this text.
            e.Graphics.DrawString(e.Value.ToString(), Font, Brushes.Black, new PointF(r.Y - (_gridUser.ColumnHeadersHeight - textSize.Width), r.X));
            e.Graphics.RotateTransform(90);
            e.Graphics.TranslateTransform(0, -textSize.Width);

            if (textSize.Width > _gridUser.ColumnHeadersHeight)
            {
                _gridUser.ColumnHeadersHeight = textSize.Width;
            }

            e.Handled = true;
        }

        private static bool BindProperty(object property, string propertyName)
        {
            using (LogManager.GetTracer(Logger))
            {
                // user, visibility group
                if (property is TOUserVisibilityGroup user)
                {
                    return user.HasAccessToGroup(propertyName);
                }

                return false;
            }
        }

        private void DataBind()
        {
            using (LogManager.GetTracer(Logger))
            {
                _gridUser.DataSource = SortableBindingList<TOUserVisibilityGroup>.GetList(QueryAllUser());
            }
        }

        /// <summary>
        /// Classic users come first, then web users; for each, access is queried per group, so the
        /// cost is users times groups store calls.
        /// </summary>
        private static IEnumerable<TOUserVisibilityGroup> QueryAllUser()
        {
            using (LogManager.GetTracer(Logger))
            {
                List<TOUserVisibilityGroup> all = new List<TOUserVisibilityGroup>();
                foreach (string login in Core.ClassicUsers)
                {
                    TOUserVisibilityGroup toUser = new TOUserVisibilityGroup { Login = login, Client = ClientTypeClassic };
                    foreach (string group in Core.VisibilityGroups)
                    {
                        bool access = Core.HasClassicUserVisibilityGroup(login, group);
                        if (access)
                        {
                            toUser.AddAccessToGroup(group);
                        }
                    }

                    all.Add(toUser);
                }

                foreach (string login in Core.WebUsers)
                {
                    TOUserVisibilityGroup toUser = new TOUserVisibilityGroup { Login = login, Client = ClientTypeWeb };
                    foreach (string group in Core.VisibilityGroups)
                    {
                        bool access = Core.HasWebuserVisibilityGroup(login, group);
                        if (access)
                        {
                            toUser.AddAccessToGroup(group);
                        }
                    }

                    all.Add(toUser);
                }

                return all;
            }
        }

        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                _formToolTip.ShowAlways = true;
                _formToolTip.RemoveAll();
            }
        }

        void GridDetailsMouseUp(object sender, MouseEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ShowContextMenuOnGrid(e, _gridUser, _contextMenu);
            }
        }

        void ShowContextMenuOnGrid(MouseEventArgs e, DataGridView dataGridView, ToolStripDropDown menuStrip)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Cleared on every mouse-up so a stale user is never left in context when the
                // click misses a row.
                _userInContext = null;

                // Show the context menu upon right-click
                if (e.Button != MouseButtons.Right || dataGridView == null)
                {
                    return;
                }

                Point mouseDownLocation = new Point(e.X, e.Y);

                // HitTest returns -1 outside cells; a right-click on a row header gives column -1,
                // which leaves no column in context.
                int rowIndex = dataGridView.HitTest(e.X, e.Y).RowIndex;
                int columnIndex = dataGridView.HitTest(e.X, e.Y).ColumnIndex;

                if (rowIndex >= 0 && rowIndex < dataGridView.Rows.Count)
                {
                    DataGridViewRow row = dataGridView.Rows[rowIndex];
                    TOUserVisibilityGroup user = row.DataBoundItem as TOUserVisibilityGroup;

                    if (user != null)
                    {
                        row.Selected = true;
                        _userInContext = user;
                        _columnInContext = columnIndex >= 0 ? _gridUser.Columns[columnIndex].HeaderText : null;
                        _rowInContext = rowIndex;

                        // All items start disabled; they are enabled only when the Login or Client
                        // cell was clicked, so clicking a group cell shows a menu with nothing
                        // active.
                        foreach (object item in menuStrip.Items)
                        {
                            ((ToolStripItem)item).Enabled = false;
                        }

                        if (_columnInContext == "Client" || _columnInContext == "Login")
                        {
                            // Allow is offered only if some group is missing and Remove only if
                            // some group is set; with no groups defined, both stay disabled.
                            allowAccess.Enabled = !user.HasAccessToAllGroups(Core.VisibilityGroups);
                            removeAccess.Enabled = !user.HasAccessToNoneGroups(Core.VisibilityGroups);
                        }

                        menuStrip.Show(dataGridView, mouseDownLocation);
                    }
                }
            }
        }

        private void AllowAccessClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Zugriff auf alle Gruppen erlauben
                if (_userInContext.Client == ClientTypeClassic)
                {
                    foreach (string group in Core.VisibilityGroups)
                    {
                        bool hasAccess = Core.SetClassicUserVisibilityGroup(_userInContext.Login, group, true);
                        if (!hasAccess)
                        {
                            Logger.ErrorFormat("Konnte für Classic User {0} Zugriff auf Sichtbarkeittsgruppe {1} nicht setzen.", _userInContext.Login, group);
                            return;
                        }
                    }
                }
                else
                {
                    foreach (string group in Core.VisibilityGroups)
                    {
                        bool hasAccess = Core.SetWebuserVisibilityGroup(_userInContext.Login, group, true);
                        if (!hasAccess)
                        {
                            Logger.ErrorFormat("Konnte für Web User {0} Zugriff auf Sichtbarkeittsgruppe {1} nicht setzen.", _userInContext.Login, group);
                            return;
                        }
                    }
                }

                // DataBind replaces the whole list, so the row is reselected by its old index;
                // this holds because the query order does not change.
                DataBind();
                _gridUser.Rows[_rowInContext].Selected = true;
            }
        }

        private void RemoveAccessClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Zugriff von allen Gruppen entfernen
                if (_userInContext.Client == ClientTypeClassic)
                {
                    foreach (string group in Core.VisibilityGroups)
                    {
                        bool hasAccess = Core.SetClassicUserVisibilityGroup(_userInContext.Login, group, false);
                        if (!hasAccess)
                        {
                            Logger.ErrorFormat("Konnte für Classic User {0} Zugriff auf Sichtbarkeittsgruppe {1} nicht entfernen.", _userInContext.Login, group);
                            return;
                        }
                    }
                }
                else
                {
                    foreach (string group in Core.VisibilityGroups)
                    {
                        bool hasAccess = Core.SetWebuserVisibilityGroup(_userInContext.Login, group, false);
                        if (!hasAccess)
                        {
                            Logger.ErrorFormat("Konnte für Web User {0} Zugriff auf Sichtbarkeittsgruppe {1} nicht entfernen.", _userInContext.Login, group);
                            return;
                        }
                    }
                }

                DataBind();
                _gridUser.Rows[_rowInContext].Selected = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DlgVisibilityGroupMatrix));
            _contextMenu = new ContextMenuStrip(components);
            allowAccess = new ToolStripMenuItem();
            removeAccess = new ToolStripMenuItem();
            _llClose = new LinkLabel();
            bindingSource1 = new BindingSource(components);
            _gridUser = new DataGridView();
            loginDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            clientTypeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            _contextMenu.SuspendLayout();
            ((ISupportInitialize)bindingSource1).BeginInit();
            ((ISupportInitialize)_gridUser).BeginInit();
            SuspendLayout();
            //
            // _contextMenu
            //
            _contextMenu.Items.AddRange(new ToolStripItem[] { allowAccess, removeAccess });
            _contextMenu.Name = "_contextMenu";
            _contextMenu.Size = new Size(265, 48);
            //
            // allowAccess
            //
            allowAccess.Image = Resources.CheckAll;
            allowAccess.Name = "allowAccess";
            allowAccess.Size = new Size(264, 22);
            allowAccess.Text = "Zugriff auf alle Gruppen erlauben";
            allowAccess.Click += AllowAccessClick;
            //
            // removeAccess
            //
            removeAccess.Image = Resources.CheckNone;
            removeAccess.Name = "removeAccess";
            removeAccess.Size = new Size(264, 22);
            removeAccess.Text = "Zugriff von allen Gruppen entfernen";
            removeAccess.Click += RemoveAccessClick;
            //
            // _llClose
            //
            _llClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _llClose.AutoSize = true;
            _llClose.Location = new Point(276, 226);
            _llClose.Name = "_llClose";
            _llClose.Size = new Size(54, 13);
            _llClose.TabIndex = 29;
            _llClose.TabStop = true;
            _llClose.Text = "Schließen";
            _llClose.LinkClicked += LlCloseLinkClicked;
            //
            // bindingSource1
            //
            bindingSource1.DataSource = typeof(TOUserVisibilityGroup);
            //
            // _gridUser
            //
            _gridUser.AllowUserToAddRows = false;
            _gridUser.AllowUserToDeleteRows = false;
            _gridUser.AllowUserToResizeColumns = false;
            _gridUser.AllowUserToResizeRows = false;
            _gridUser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _gridUser.AutoGenerateColumns = false;
            _gridUser.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            _gridUser.Columns.AddRange(new DataGridViewColumn[] { loginDataGridViewTextBoxColumn, clientTypeDataGridViewTextBoxColumn });
            _gridUser.DataSource = bindingSource1;
            _gridUser.EditMode = DataGridViewEditMode.EditProgrammatically;
            _gridUser.Location = new Point(10, 9);
            _gridUser.Name = "_gridUser";
            _gridUser.Size = new Size(325, 199);
            _gridUser.TabIndex = 30;
            //
            // loginDataGridViewTextBoxColumn
            //
            loginDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            loginDataGridViewTextBoxColumn.DataPropertyName = "Login";
            loginDataGridViewTextBoxColumn.HeaderText = "Login";
            loginDataGridViewTextBoxColumn.Name = "loginDataGridViewTextBoxColumn";
            loginDataGridViewTextBoxColumn.Width = 58;
            //
            // clientTypeDataGridViewTextBoxColumn
            //
            clientTypeDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            clientTypeDataGridViewTextBoxColumn.DataPropertyName = "Client";
            clientTypeDataGridViewTextBoxColumn.HeaderText = "Client";
            clientTypeDataGridViewTextBoxColumn.Name = "clientTypeDataGridViewTextBoxColumn";
            clientTypeDataGridViewTextBoxColumn.Width = 58;
            //
            // DlgVisibilityGroupMatrix
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(345, 248);
            Controls.Add(_gridUser);
            Controls.Add(_llClose);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(351, 272);
            Name = "DlgVisibilityGroupMatrix";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Sichtbarkeitsgruppen";
            _contextMenu.ResumeLayout(false);
            ((ISupportInitialize)bindingSource1).EndInit();
            ((ISupportInitialize)_gridUser).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }

    /// <summary>
    /// Holds one user's login, client type and the set of groups they can see; a duplicate add or
    /// removing an absent group changes nothing.
    /// </summary>
    public class TOUserVisibilityGroup
    {
        public string Login { get; set; }
        public string Client { get; set; }
        private readonly HashSet<string> _groups = new HashSet<string>();

        public void AddAccessToGroup(string group)
        {
            _groups.Add(group);
        }

        public void ReoveAccessFromGroup(string group)
        {
            _groups.Remove(group);
        }

        public void ToggleGroupAccess(string group)
        {
            if (HasAccessToGroup(group))
            {
                ReoveAccessFromGroup(group);
            }
            else
            {
                AddAccessToGroup(group);
            }
        }

        public bool HasAccessToGroup(string group)
        {
            return _groups.Contains(group);
        }

        /// <summary>
        /// An empty group list gives true here and also in HasAccessToNoneGroups.
        /// </summary>
        public bool HasAccessToAllGroups(IEnumerable<string> groups)
        {
            foreach (string group in groups)
            {
                if (!HasAccessToGroup(group))
                {
                    return false;
                }
            }

            return true;
        }

        public bool HasAccessToNoneGroups(IEnumerable<string> groups)
        {
            foreach (string group in groups)
            {
                if (HasAccessToGroup(group))
                {
                    return false;
                }
            }

            return true;
        }
    }
}

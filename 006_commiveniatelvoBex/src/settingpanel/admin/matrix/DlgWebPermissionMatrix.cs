/*
 * Shows each web user as a grid row with one checkbox column per web and app permission, and
 * writes every change to Core. On load the dialog adds the permission columns and binds rows built
 * from Core's current grants. It paints the permission headers as upward text, making the header
 * as tall as the longest name. A checkbox change, raised through GridFormatter's shared event,
 * toggles the row's TOUserPermissions and then stores the new state. A right-click in the Login
 * column offers granting or revoking all permissions at once, followed by a full reload, and the
 * two links close the dialog with OK or Retry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.core;
using com.mivenia.core.permission;

namespace com.mivenia.telvoBex.settingpanel.admin.matrix
{
  /// <summary>
  /// The row last right-clicked is kept in the context fields below, so the menu handlers know
  /// which user to change.
  /// </summary>
  public class DlgWebPermissionMatrix : Form
  {
    #region [Variable declarations]

    private static readonly ILog Logger = LogManager.GetLogger(typeof (DlgWebPermissionMatrix));

    /// <summary>The global tool tip component of this form</summary>
    private readonly ToolTip _formToolTip = new ToolTip();

    /// <summary>The user of the selected user matrix cell</summary>
    private TOUserPermissions _userInContext;

    /// <summary>The header name of the column of the selected user matrix cell</summary>
    private string _columnInContext;

    /// <summary>The header name of the row of the selected user matrix cell</summary>
    private int _rowInContext;

    /// <summary>
    /// Appended to a header's text before measuring, so the measured width, which becomes the
    /// header height, leaves room beyond the text itself.
    /// </summary>
    private const string FontSuffixEnlarge = "XXX";

    /// <summary>
    /// Extra width and height added in OnShown on top of the grid's content size when sizing the
    /// form.
    /// </summary>
    private const int WidthEnlarge = 30;
    private const int HeightEnlarge = 220;

    #endregion

    #region [Ctor]

    /// <summary>Initializes a new instance of the <see cref="DlgWebPermissionMatrix"/> class.</summary>
    public DlgWebPermissionMatrix()
    {
      using (LogManager.GetTracer(Logger))
      {
        InitializeComponent();
        // KeyPreview is set in InitializeComponent, so this handler sees Escape even while the
        // grid has focus.
        KeyDown += OnKeyDown;
        Load += OnLoad;
        Shown += OnShown;
      }
    }

    #endregion

    #region [Event handlers]

    private void OnKeyDown(object sender, KeyEventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        // Close current window with Escape Key:
        if (e.KeyCode == Keys.Escape)
        {
          Close();
        }
      }
    }

    /// <summary>
    /// Sizes the form to the grid's content when it is first shown: with a header 100 high, three
    /// rows of 22 and a grid top of 9, the height is 175 + 220 = 395.
    /// </summary>
    private void OnShown(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        var sumHeight = _gridUser.ColumnHeadersHeight + _gridUser.Rows.Cast<DataGridViewRow>().Sum(r => r.Height) + _gridUser.Top;
        var sumWidth = _gridUser.Columns.Cast<DataGridViewColumn>().Sum(r => r.Width) + _gridUser.Left;
        Width = sumWidth + WidthEnlarge;
        Height = sumHeight + HeightEnlarge;
      }
    }

    /// <summary>
    /// The DialogResult lets the caller tell this link from the classic-matrix link, which closes
    /// with Retry.
    /// </summary>
    private void LlCloseLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        DialogResult = DialogResult.OK;
        Close();
      }
    }

    private void LblClassicUserMatrixLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        DialogResult = DialogResult.Retry;
        Close();
      }
    }

    #endregion


    #region [Hilfsmethoden für die Tabellen]

    private void OnLoad(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        // Removing first keeps exactly one subscription of this form's handler on the shared
        // event, even if the load runs more than once.
        GridFormatter.CheckBoxChanged -= GridCheckBoxChanged;
        GridFormatter.CheckBoxChanged += GridCheckBoxChanged;
        // The header height must be settable from code; OnCellPainting grows it from this small
        // start until it fits the rotated names.
        this._gridUser.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
        this._gridUser.ColumnHeadersHeight = 10;
        this._gridUser.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
        this._gridUser.CellPainting += this.OnCellPainting;
        foreach (var webPermission in Permission.WebPermissions)
        {
          // Fixed 20-pixel checkbox column per web permission; AutoSizeMode None keeps the
          // grid-wide auto sizing from widening it. Name, header and DataPropertyName all carry
          // the permission name, which the change, formatting and context-menu code read back as
          // the permission key.
          var column = new DataGridViewCheckBoxColumn
          {
            AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
            DataPropertyName = webPermission,
            HeaderText = webPermission,
            Name = webPermission,
            Width = 20
          };
          _gridUser.Columns.Add(column);
        }

        // App permissions follow the web permissions, so the column order is Login, web
        // permissions, app permissions.
        foreach (var appPermission in Permission.AppPermissions)
        {
          var column = new DataGridViewCheckBoxColumn()
          {
            AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
            DataPropertyName = appPermission,
            HeaderText = appPermission,
            Name = appPermission,
            Width = 20
          };
          _gridUser.Columns.Add(column);
        }

        GridFormatter.ApplyDefaultGridStyle(_gridUser);
        // User resizing is switched off only after the columns exist; code can still change the
        // height in OnCellPainting.
        this._gridUser.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        this._gridUser.AllowUserToResizeRows = false;
        _gridUser.CellFormatting += OnCellFormatting;
        _gridUser.MouseUp += GridDetailsMouseUp;
        // Columns must exist before binding, since AutoGenerateColumns is off and rows only fill
        // the columns already present.
        DataBind();
        UpdateTooltips();
      }
    }

    private void GridCheckBoxChanged(DataGridView view, DataGridViewRow row, DataGridViewCell cell, bool newValue)
    {
      using (LogManager.GetTracer(Logger))
      {
        // The event is shared by every grid formatted through GridFormatter, so changes raised for
        // other grids are ignored here.
        if (!ReferenceEquals(view, _gridUser))
        {
          return;
        }

        var rowValue = row.DataBoundItem as TOUserPermissions;

        if (rowValue == null)
        {
          return;
        }

        // toggle core value
        var columnIndex = cell.ColumnIndex;
        var columnHeader = _gridUser.Columns[columnIndex].HeaderText;
        // The row is toggled first and the stored value is read back from it, so newValue is not
        // consulted. If Core rejects the write, only an error is logged and the row keeps its
        // toggled state.
        rowValue.TogglePermission(columnHeader);
        // Core.SetWebuserPermission changes the core persistent memory
        if (!Core.SetWebuserPermission(rowValue.Login, columnHeader, rowValue.HasPermission(columnHeader)))
        {
          Logger.ErrorFormat("Konnte für Web User {0} die Berechtigung {1} nicht gewähren.", rowValue.Login, columnHeader);
        }
      }
    }

    private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        if (this._gridUser.Rows[e.RowIndex].DataBoundItem == null)
        {
          return;
        }

        // Name ist vom Server schon vorgegeben:
        if(_gridUser.Columns[e.ColumnIndex].DataPropertyName == "Login")
        {
          return;
        }

        if (_gridUser.Columns[e.ColumnIndex].DataPropertyName == "Client")
        {
          return;
        }

        // All other columns show a bool from the row's permission set, since TOUserPermissions has
        // no property per permission to bind to; Login and Client keep their bound values.
        e.Value = BindProperty(this._gridUser.Rows[e.RowIndex].DataBoundItem, this._gridUser.Columns[e.ColumnIndex].DataPropertyName);
      }
    }

    /// <summary>
    /// Only header cells of columns after the first (Login) are drawn here; body cells, the
    /// row-header column and the Login header get default painting.
    /// </summary>
    private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
    {
      if (e.RowIndex != -1 || e.ColumnIndex<1)
      {
        return;
      }
      e.PaintBackground(e.ClipBounds, true);
      var rectangle = _gridUser.GetColumnDisplayRectangle(e.ColumnIndex, true);
      // Because the text is drawn vertically, its measured width, with the suffix, is the header
      // height it needs: a measured width of 95 raises a 10-pixel header to 95.
      var size = TextRenderer.MeasureText(e.Value?.ToString() + FontSuffixEnlarge, e.CellStyle.Font);
      if (_gridUser.ColumnHeadersHeight < size.Width)
      {
        _gridUser.ColumnHeadersHeight = size.Width;
      }

      // The shift down by the text width and the -90 degree turn make the drawing's x axis point
      // up, so the string starts near the bottom of the header at the column's left edge and reads
      // upward.
      e.Graphics.TranslateTransform(0.0F, size.Width);
      e.Graphics.RotateTransform(-90);
      e.Graphics.DrawString(e.Value.ToString(), this.Font, Brushes.Black, new PointF(rectangle.Y-(_gridUser.ColumnHeadersHeight-size.Width), rectangle.X));
      // Undoing both transforms in reverse order leaves the Graphics unchanged for the cells
      // painted after this one.
      e.Graphics.RotateTransform(90);
      e.Graphics.TranslateTransform(0.0F, -size.Width);
      if (size.Width > _gridUser.ColumnHeadersHeight) // set the height based on the rotated columns height
      {
        _gridUser.ColumnHeadersHeight = size.Width;
      }
      // Handled stops the grid from drawing its own horizontal header text over the rotated one.
      e.Handled = true;
    }

    /// <summary>Checks whether the given row object holds the named permission.</summary>
    /// <param name="property">The property in from the current object.</param>
    /// <param name="propertyName">The name of the desired property.</param>
    /// <returns><c>true</c> if the row object holds the permission; otherwise <c>false</c>.</returns>
    private static bool BindProperty(object property, string propertyName)
    {
      using (LogManager.GetTracer(Logger))
      {
        var rowValue = property as TOUserPermissions;
        return rowValue != null && rowValue.HasPermission(propertyName);
      }
    }

    /// <summary>Binds the data to the grid.</summary>
    private void DataBind()
    {
      using (LogManager.GetTracer(Logger))
      {
        // Assigning a new list replaces every row and drops the selection; callers that need the
        // selection set it again afterwards.
        this._gridUser.DataSource = SortableBindingList<TOUserPermissions>.GetList(QueryAllUser());
      }
    }

    /// <summary>Queries the core for all the web users and their permissions.</summary>
    /// <returns>An IEnumerable list with all users and their permissions</returns>
    private static IEnumerable<TOUserPermissions> QueryAllUser()
    {
      using (LogManager.GetTracer(Logger))
      {
        var userPermissions = new List<TOUserPermissions>();
        // One entry per login from Core.WebUsers, in that order. Web and app grants go into the
        // same set keyed by name, so a name in both lists is a single entry.
        foreach (var webUser in Core.WebUsers)
        {
          var userPermission = new TOUserPermissions { Login = webUser };
          foreach (var permission in Permission.WebPermissions)
          {
            if (Core.HasWebuserPermission(webUser, permission))
            {
              userPermission.AddPermission(permission);
            }
          }

          foreach (var appPermission in Permission.AppPermissions)
          {
            if (Core.HasAppuserPermission(webUser, appPermission))
            {
              userPermission.AddPermission(appPermission);
            }
          }
          userPermissions.Add(userPermission);
        }
         return userPermissions;
      }
    }

    /// <summary>Updates the tool tips.</summary>
    private void UpdateTooltips()
    {
      using (LogManager.GetTracer(Logger))
      {
        // Only clears all tool tips; none are added back.
        _formToolTip.ShowAlways = true;
        _formToolTip.RemoveAll();
      }
    }


    #region [Helferfunktionen interne Berechtigungsmatrix]

    private void GridDetailsMouseUp(object sender, MouseEventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        ShowContextMenuOnGrid(e, _gridUser, _contextMenu);
      }
    }

    private void ShowContextMenuOnGrid(MouseEventArgs e, DataGridView dataGridView, ToolStripDropDown menuStrip)
    {
      using (LogManager.GetTracer(Logger))
      {
        // Cleared on every mouse-up, so after another button or a click outside a bound row the
        // menu handlers have no user in context.
        _userInContext = null;
        if (e.Button != MouseButtons.Right)
        {
          return;
        }

        if (dataGridView == null)
        {
          return;
        }

        var pt = new Point(e.X, e.Y);
        // HitTest gives -1 for headers and empty space; a row index of -1 returns below without a
        // menu.
        var row = dataGridView.HitTest(e.X, e.Y).RowIndex;
        var col = dataGridView.HitTest(e.X, e.Y).ColumnIndex;

        if (row < 0 || row >= dataGridView.Rows.Count)
        {
          return;
        }

        var dataGridRow = dataGridView.Rows[row];
        var rowValue = dataGridRow.DataBoundItem as TOUserPermissions;
        if (rowValue == null)
        {
          return;
        }

        dataGridRow.Selected = true;
        _userInContext = rowValue;
        // A click in the row-header column leaves the column null, and the menu then opens with
        // all items disabled.
        _columnInContext = col >= 0 ? _gridUser.Columns[col].HeaderText : null;
        _rowInContext = row;

        // Every item starts disabled; only a click in the Login column enables any of them.
        foreach (var dt in menuStrip.Items)
        {
          ((ToolStripItem) dt).Enabled = false;
        }

        // Context menu for the user column - grant or revoke all access
        if (_columnInContext == "Login")
        {
          // Grant is offered unless the user holds every web permission, revoke unless the user
          // holds none; app permissions are not part of this check.
          allowAccess.Enabled = !rowValue.HasAllPermissions(Permission.WebPermissions);
          removeAccess.Enabled = !rowValue.HasNonePermissions(Permission.WebPermissions);
        }

        menuStrip.Show(dataGridView, pt);
      }
    }

    /// <summary>
    /// Writes a grant for every web and then every app permission to Core. The first failed write
    /// logs and returns, leaving earlier grants stored and the grid showing its old state. On
    /// success the grid is reloaded from Core and the row at the remembered index is selected
    /// again.
    /// </summary>
    private void AssignAllPermissions(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        foreach (var transactionType in Permission.WebPermissions)
        {
          // Datenbank wird hier gesetzt:
          if (!Core.SetWebuserPermission(_userInContext.Login, transactionType, true))
          {
            Logger.ErrorFormat("Konnte für Web User {0} Berechtigung {1} nicht gewähren.", _userInContext.Login, transactionType);
            return;
          }
        }
        foreach (var appPermission in Permission.AppPermissions)
        {
          if (!Core.SetWebuserPermission(_userInContext.Login, appPermission, true))
          {
            Logger.ErrorFormat("Konnte für App User {0} Berechtigung {1} nicht gewähren.", _userInContext.Login, appPermission);
            return;
          }
        }

        DataBind();
        _gridUser.Rows[_rowInContext].Selected = true;
      }
    }

    /// <summary>
    /// Same sequence as AssignAllPermissions, writing false instead of true.
    /// </summary>
    private void RevokeAllPermissions(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        foreach (var transactionType in Permission.WebPermissions)
        {
          // Datenbank wird hier gesetzt:
          if (!Core.SetWebuserPermission(_userInContext.Login, transactionType, false))
          {
            Logger.ErrorFormat("Konnte für Web User {0} Berechtigung {1} nicht entfernen.", _userInContext.Login, transactionType);
            return;
          }
        }
        foreach(var appPermission in Permission.AppPermissions)
        {
          if (!Core.SetWebuserPermission(_userInContext.Login, appPermission, false))
          {
            Logger.ErrorFormat("Konnte für App User {0} Berechtigung {1} nicht entfernen.", _userInContext.Login, appPermission);
            return;
          }
        }
        DataBind();
        _gridUser.Rows[_rowInContext].Selected = true;
      }
    }

    #endregion

    #endregion

    #region [Windows Form Designer generated code]

    /// <summary>Clean up any resources being used.</summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary> This method is required for Windows Forms designer support.</summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      var componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(DlgWebPermissionMatrix));
      this._contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.allowAccess = new System.Windows.Forms.ToolStripMenuItem();
      this.removeAccess = new System.Windows.Forms.ToolStripMenuItem();
      this._llClose = new System.Windows.Forms.LinkLabel();
      this._gridUser = new System.Windows.Forms.DataGridView();
      this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
      this._lblClassicUserMatrix = new System.Windows.Forms.LinkLabel();
      this.loginDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this._contextMenu.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._gridUser)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
      this.SuspendLayout();
      // 
      // _contextMenu
      // 
      this._contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allowAccess,
            this.removeAccess});
      this._contextMenu.Name = "_contextMenu";
      this._contextMenu.Size = new System.Drawing.Size(188, 48);
      // 
      // allowAccess
      // 
      this.allowAccess.Image = global::com.mivenia.telvoBex.Properties.Resources.CheckAll;
      this.allowAccess.Name = "allowAccess";
      this.allowAccess.Size = new System.Drawing.Size(187, 22);
      this.allowAccess.Text = "Alle Rechte zuordnen";
      this.allowAccess.Click += new System.EventHandler(this.AssignAllPermissions);
      // 
      // removeAccess
      // 
      this.removeAccess.Image = global::com.mivenia.telvoBex.Properties.Resources.CheckNone;
      this.removeAccess.Name = "removeAccess";
      this.removeAccess.Size = new System.Drawing.Size(187, 22);
      this.removeAccess.Text = "Alle Rechte entziehen";
      this.removeAccess.Click += new System.EventHandler(this.RevokeAllPermissions);
      // 
      // _llClose
      // 
      this._llClose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
      this._llClose.AutoSize = true;
      this._llClose.Location = new System.Drawing.Point(219, 227);
      this._llClose.Name = "_llClose";
      this._llClose.Size = new System.Drawing.Size(54, 13);
      this._llClose.TabIndex = 29;
      this._llClose.TabStop = true;
      this._llClose.Text = "Schließen";
      this._llClose.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlCloseLinkClicked);
      // 
      // _gridUser
      // 
      this._gridUser.AllowUserToAddRows = false;
      this._gridUser.AllowUserToDeleteRows = false;
      this._gridUser.AllowUserToResizeColumns = false;
      this._gridUser.AllowUserToResizeRows = false;
      this._gridUser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this._gridUser.AutoGenerateColumns = false;
      this._gridUser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this._gridUser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.loginDataGridViewTextBoxColumn});
      this._gridUser.DataSource = this.bindingSource1;
      this._gridUser.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
      this._gridUser.Location = new System.Drawing.Point(10, 9);
      this._gridUser.Name = "_gridUser";
      this._gridUser.Size = new System.Drawing.Size(268, 200);
      this._gridUser.TabIndex = 30;
      //
      // bindingSource1
      //
      this.bindingSource1.DataSource = typeof(com.mivenia.telvoBex.settingpanel.admin.matrix.TOUserPermissions);
      // 
      // _lblClassicUserMatrix
      // 
      this._lblClassicUserMatrix.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this._lblClassicUserMatrix.AutoSize = true;
      this._lblClassicUserMatrix.Location = new System.Drawing.Point(12, 227);
      this._lblClassicUserMatrix.Name = "_lblClassicUserMatrix";
      this._lblClassicUserMatrix.Size = new System.Drawing.Size(170, 13);
      this._lblClassicUserMatrix.TabIndex = 32;
      this._lblClassicUserMatrix.TabStop = true;
      this._lblClassicUserMatrix.Text = "Rechte der Classic User verwalten";
      this._lblClassicUserMatrix.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblClassicUserMatrixLinkClicked);
      // 
      // loginDataGridViewTextBoxColumn
      // 
      this.loginDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.loginDataGridViewTextBoxColumn.DataPropertyName = "Login";
      this.loginDataGridViewTextBoxColumn.HeaderText = "Login";
      this.loginDataGridViewTextBoxColumn.Name = "loginDataGridViewTextBoxColumn";
      this.loginDataGridViewTextBoxColumn.Width = 58;
      // 
      // DlgWebPermissionMatrix
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(288, 249);
      this.Controls.Add(this._lblClassicUserMatrix);
      this.Controls.Add(this._gridUser);
      this.Controls.Add(this._llClose);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Icon = ((System.Drawing.Icon)(componentResourceManager.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(294, 273);
      this.Name = "DlgWebPermissionMatrix";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Rechte Web User";
      this._contextMenu.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._gridUser)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Initial data source from the designer; DataBind replaces it with the loaded list.
    /// </summary>
    private System.Windows.Forms.BindingSource bindingSource1;
    private System.Windows.Forms.ContextMenuStrip _contextMenu;
    private System.Windows.Forms.ToolStripMenuItem allowAccess;
    private System.Windows.Forms.ToolStripMenuItem removeAccess;
    private System.Windows.Forms.LinkLabel _llClose;
    private System.Windows.Forms.DataGridView _gridUser;
    private System.Windows.Forms.LinkLabel _lblClassicUserMatrix;
    private System.Windows.Forms.DataGridViewTextBoxColumn loginDataGridViewTextBoxColumn;

    #endregion
  }
}

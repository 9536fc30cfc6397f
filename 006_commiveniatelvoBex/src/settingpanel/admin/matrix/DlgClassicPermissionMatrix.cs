/*
 * Shows a dialog listing every classic user as one grid row, with one narrow checkbox column per
 * permission name from Permission.Permissions, and writes each change straight through
 * Core.SetClassicUserPermission. OnLoad builds the permission columns, hooks formatting, painting
 * and mouse handlers, then binds rows that QueryAllUser builds from Core. A right click records
 * the user, column and row under the pointer. The context menu handlers read that recorded state
 * to grant all, revoke all or apply a role, then rebind and reselect the same row position. The
 * dialog result tells the caller whether the user closed it normally or asked for the web user
 * matrix.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.core.permission;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.telvoBex.Properties;

namespace com.mivenia.telvoBex.settingpanel.admin.matrix
{
    public class DlgClassicPermissionMatrix : Form
    {
        /// <summary>
        /// Is cleared by UpdateTooltips and never given any entries, so the form shows no tooltips.
        /// </summary>
        private readonly ToolTip _formToolTip = new ToolTip();

        /// <summary>
        /// Holds the state of the last right click. ShowContextMenuOnGrid sets it and the menu
        /// handlers read it, so it must be set before any menu item runs.
        /// </summary>
        private TOUserPermissions _userInContext;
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
        private LinkLabel _lblWebUserMatrix;
        private ToolStripMenuItem rolleZuweisenToolStripMenuItem;
        private ToolStripMenuItem ctxMnuRoleGast;
        private ToolStripMenuItem ctxMnuRoleRedakteur;
        private ToolStripMenuItem ctxMnuRoleArchivar;
        private ToolStripMenuItem ctxMnuRoleChefArchivar;
        private ToolStripMenuItem ctxMnuRoleAdmin;
        private ToolStripMenuItem ctxMnuRoleSuperuser;

        protected override void Dispose( bool disposing )
        {
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Pads the measured header text, so the rotated label and the header height it sets get a
        /// little extra room.
        /// </summary>
        const string FontSuffixEnlarge = "XXX";
        /// <summary>
        /// Margins that OnShown adds to the measured grid extent when it sizes the window.
        /// </summary>
        const int WidthEnlarge = 60;
        const int HeightEnlarge = 380;

        private static readonly ILog Logger = LogManager.GetLogger( typeof( DlgClassicPermissionMatrix ) );

        /// <summary>
        /// Event handlers are attached after InitializeComponent so the controls they use already
        /// exist.
        /// </summary>
        public DlgClassicPermissionMatrix()
        {
            using ( LogManager.GetTracer( Logger ) )
            {
                InitializeComponent();
                KeyDown += OnKeyDown;
                Load += OnLoad;
                Shown += OnShown;
            }
        }

        /// <summary>
        /// Builds the grid with only the Login column. The permission columns are added later in
        /// OnLoad. EditProgrammatically keeps the grid from starting edits on user input, so this
        /// form reacts to checkbox changes only through GridFormatter.CheckBoxChanged.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager( typeof( DlgClassicPermissionMatrix ) );
            _contextMenu = new ContextMenuStrip( components );
            allowAccess = new ToolStripMenuItem();
            removeAccess = new ToolStripMenuItem();
            _llClose = new LinkLabel();
            bindingSource1 = new BindingSource( components );
            _gridUser = new DataGridView();
            loginDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            _lblWebUserMatrix = new LinkLabel();
            rolleZuweisenToolStripMenuItem = new ToolStripMenuItem();
            ctxMnuRoleGast = new ToolStripMenuItem();
            ctxMnuRoleRedakteur = new ToolStripMenuItem();
            ctxMnuRoleArchivar = new ToolStripMenuItem();
            ctxMnuRoleChefArchivar = new ToolStripMenuItem();
            ctxMnuRoleAdmin = new ToolStripMenuItem();
            ctxMnuRoleSuperuser = new ToolStripMenuItem();
            _contextMenu.SuspendLayout();
            ( (ISupportInitialize)bindingSource1 ).BeginInit();
            ( (ISupportInitialize)_gridUser ).BeginInit();
            SuspendLayout();

            _contextMenu.Items.AddRange( new ToolStripItem[] { allowAccess , removeAccess , rolleZuweisenToolStripMenuItem } );
            _contextMenu.Name = "_contextMenu";
            _contextMenu.Size = new Size( 188 , 92 );

            allowAccess.Image = Resources.CheckAll;
            allowAccess.Name = "allowAccess";
            allowAccess.Size = new Size( 187 , 22 );
            allowAccess.Text = "Alle Rechte zuordnen";
            allowAccess.Click += AssignAllPermissions;

            removeAccess.Image = Resources.CheckNone;
            removeAccess.Name = "removeAccess";
            removeAccess.Size = new Size( 187 , 22 );
            removeAccess.Text = "Alle Rechte entziehen";
            removeAccess.Click += RevokeAllPermissions;

            _llClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _llClose.AutoSize = true;
            _llClose.Location = new Point( 248 , 198 );
            _llClose.Name = "_llClose";
            _llClose.Size = new Size( 54 , 13 );
            _llClose.TabIndex = 29;
            _llClose.TabStop = true;
            _llClose.Text = "Schließen";
            _llClose.LinkClicked += LlCloseLinkClicked;

            bindingSource1.DataSource = typeof( TOUserPermissions );

            _gridUser.AllowUserToAddRows = false;
            _gridUser.AllowUserToDeleteRows = false;
            _gridUser.AllowUserToResizeColumns = false;
            _gridUser.AllowUserToResizeRows = false;
            _gridUser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _gridUser.AutoGenerateColumns = false;
            _gridUser.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            _gridUser.Columns.AddRange( new DataGridViewColumn[] { loginDataGridViewTextBoxColumn } );
            _gridUser.DataSource = bindingSource1;
            _gridUser.EditMode = DataGridViewEditMode.EditProgrammatically;
            _gridUser.Location = new Point( 10 , 9 );
            _gridUser.Name = "_gridUser";
            _gridUser.Size = new Size( 297 , 171 );
            _gridUser.TabIndex = 30;

            loginDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            loginDataGridViewTextBoxColumn.DataPropertyName = "Login";
            loginDataGridViewTextBoxColumn.HeaderText = "Login";
            loginDataGridViewTextBoxColumn.Name = "loginDataGridViewTextBoxColumn";
            loginDataGridViewTextBoxColumn.Width = 58;

            _lblWebUserMatrix.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            _lblWebUserMatrix.AutoSize = true;
            _lblWebUserMatrix.Location = new Point( 12 , 198 );
            _lblWebUserMatrix.Name = "_lblWebUserMatrix";
            _lblWebUserMatrix.Size = new Size( 160 , 13 );
            _lblWebUserMatrix.TabIndex = 31;
            _lblWebUserMatrix.TabStop = true;
            _lblWebUserMatrix.Text = "Rechte der Web User verwalten";
            _lblWebUserMatrix.LinkClicked += LblWebUserMatrisLinkClicked;

            rolleZuweisenToolStripMenuItem.DropDownItems.AddRange( new ToolStripItem[] { ctxMnuRoleGast , ctxMnuRoleRedakteur , ctxMnuRoleArchivar , ctxMnuRoleChefArchivar , ctxMnuRoleAdmin , ctxMnuRoleSuperuser } );
            rolleZuweisenToolStripMenuItem.Name = "rolleZuweisenToolStripMenuItem";
            rolleZuweisenToolStripMenuItem.Size = new Size( 187 , 22 );
            rolleZuweisenToolStripMenuItem.Text = "Rolle zuweisen";

            ctxMnuRoleGast.Name = "ctxMnuRoleGast";
            ctxMnuRoleGast.Size = new Size( 152 , 22 );
            ctxMnuRoleGast.Text = "Gast";
            ctxMnuRoleGast.Click += CtxMnuRoleGastClick;

            ctxMnuRoleRedakteur.Name = "ctxMnuRoleRedakteur";
            ctxMnuRoleRedakteur.Size = new Size( 152 , 22 );
            ctxMnuRoleRedakteur.Text = "Redakteur";
            ctxMnuRoleRedakteur.Click += CtxMnuRoleRedakteurClick;

            ctxMnuRoleArchivar.Name = "ctxMnuRoleArchivar";
            ctxMnuRoleArchivar.Size = new Size( 152 , 22 );
            ctxMnuRoleArchivar.Text = "Archivar";
            ctxMnuRoleArchivar.Click += CtxMnuRoleArchivarClick;

            ctxMnuRoleChefArchivar.Name = "ctxMnuRoleChefArchivar";
            ctxMnuRoleChefArchivar.Size = new Size( 152 , 22 );
            ctxMnuRoleChefArchivar.Text = "Chef Archivar";
            ctxMnuRoleChefArchivar.Click += CtxMnuRoleChefArchivarClick;

            ctxMnuRoleAdmin.Name = "ctxMnuRoleAdmin";
            ctxMnuRoleAdmin.Size = new Size( 152 , 22 );
            ctxMnuRoleAdmin.Text = "Administrator";
            ctxMnuRoleAdmin.Click += CtxMnuRoleAdminClick;

            ctxMnuRoleSuperuser.Name = "ctxMnuRoleSuperuser";
            ctxMnuRoleSuperuser.Size = new Size( 152 , 22 );
            ctxMnuRoleSuperuser.Text = "Superuser";
            ctxMnuRoleSuperuser.Click += CtxMnuRoleSuperuserClick;

            AutoScaleDimensions = new SizeF( 6F , 13F );
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size( 317 , 220 );
            Controls.Add( _lblWebUserMatrix );
            Controls.Add( _gridUser );
            Controls.Add( _llClose );
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Icon = (Icon)resources.GetObject( "$this.Icon" );
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size( 323 , 244 );
            Name = "DlgClassicPermissionMatrix";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Rechte Classic User";
            _contextMenu.ResumeLayout( false );
            ( (ISupportInitialize)bindingSource1 ).EndInit();
            ( (ISupportInitialize)_gridUser ).EndInit();
            ResumeLayout( false );
            PerformLayout();
        }

        /// <summary>
        /// KeyPreview, set in InitializeComponent, lets this handler see Escape even while the grid
        /// has focus. Closing without setting DialogResult leaves the result as Cancel when the
        /// form is shown modally.
        /// </summary>
        private void OnKeyDown( object sender , KeyEventArgs e )
        {
            using ( LogManager.GetTracer( Logger ) )

                switch ( e.KeyCode )
                {
                    case Keys.Escape:
                        Close();
                        break;
                }
        }

        /// <summary>
        /// Sizes the window to the grid's content after the rows are bound and the headers painted.
        /// For example, a header of 120, five rows of 22 and a Top of 9 give 239, plus 380 gives
        /// 619. A Login column of 58, ten permission columns of 20 and a Left of 10 give 268, plus
        /// 60 gives 328.
        /// </summary>
        private void OnShown( object sender , EventArgs e )
        {
            using ( LogManager.GetTracer( Logger ) )
            {
                var gridHeight =
                    _gridUser.ColumnHeadersHeight
                    + _gridUser.Rows.Cast<DataGridViewRow>().Sum( r => r.Height )
                    + _gridUser.Top;
                var gridWidth =
                    _gridUser.Columns.Cast<DataGridViewColumn>().Sum( r => r.Width )
                    + _gridUser.Left;
                Width = gridWidth + WidthEnlarge;
                Height = gridHeight + HeightEnlarge;
            }
        }

        private void LlCloseLinkClicked( object sender , LinkLabelLinkClickedEventArgs e )
        {
            using ( LogManager.GetTracer( Logger ) )
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Retry is the signal to the caller to open the web user permission dialog instead.
        /// </summary>
        private void LblWebUserMatrisLinkClicked( object sender , LinkLabelLinkClickedEventArgs e )
        {
            using ( LogManager.GetTracer( Logger ) )
            {
                DialogResult = DialogResult.Retry;
                Close();
            }
        }

        private void OnLoad( object sender , EventArgs e )
        {
            using ( LogManager.GetTracer( Logger ) )
            {
                // The handler is removed before it is added, so a repeated load still leaves only
                // one subscription on the GridFormatter event.
                GridFormatter.CheckBoxChanged -= GridCheckBoxChanged;
                GridFormatter.CheckBoxChanged += GridCheckBoxChanged;

                // The header height can be set by hand only when the size mode is not AutoSize.
                // The value 10 is a floor that OnCellPainting raises to fit the rotated labels.
                _gridUser.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
                _gridUser.ColumnHeadersHeight = 10;
                _gridUser.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
                _gridUser.CellPainting += OnCellPainting;
                // Each permission name serves as the property name, the header text and the column
                // name. Other handlers rely on this: GridCheckBoxChanged reads HeaderText and
                // OnCellFormatting reads DataPropertyName as the permission.
                foreach (var p in Permission.Permissions)
                {
                    var col = new DataGridViewCheckBoxColumn
                    {
                        AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                        DataPropertyName = p,
                        HeaderText = p,
                        Name = p,
                        Width = 20,
                    };
                    _gridUser.Columns.Add( col );
                }
                // Runs after the permission columns are added, so the default style also covers
                // them.
                GridFormatter.ApplyDefaultGridStyle( _gridUser );
                _gridUser.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                _gridUser.AllowUserToResizeRows = false;
                _gridUser.CellFormatting += OnCellFormatting;
                _gridUser.MouseUp += GridDetailsMouseUp;

                DataBind();
                UpdateTooltips();
            }
        }

        /// <summary>
        /// Handles changes from every grid that GridFormatter serves, so it ignores any grid other
        /// than this one. The column's header text is the permission name. The item is toggled in
        /// memory first, and its new state is then what gets sent to Core. A failed write is only
        /// logged, and the row keeps the toggled value.
        /// </summary>
        private void GridCheckBoxChanged( DataGridView view , DataGridViewRow row , DataGridViewCell cell , bool newValue )
        {
            using ( LogManager.GetTracer( Logger ) )
            {
                if ( view != _gridUser )
                {
                    return;
                }
                var item = row.DataBoundItem as TOUserPermissions;
                if ( item == null )
                {
                    return;
                }
                    
                var columnIndex = cell.ColumnIndex;
                var newPermission = _gridUser.Columns[columnIndex].HeaderText;
                item.TogglePermission( newPermission );
                if ( !Core.SetClassicUserPermission( item.Login , newPermission , item.HasPermission( newPermission ) ) )
                {
                    Logger.ErrorFormat( "Konnte für Classic User {0} die Berechtigung {1} nicht gewähren." , item.Login , newPermission );
                }
            }
        }

        /// <summary>
        /// Permission columns have no real property on the item, so their checkbox value comes from
        /// HasPermission with the column's permission name. Login and Client cells keep their
        /// normal bound value.
        /// </summary>
        private void OnCellFormatting( object sender , DataGridViewCellFormattingEventArgs e )
        {
            using ( LogManager.GetTracer( Logger ) )
            {
                if ( _gridUser.Rows[e.RowIndex].DataBoundItem != null && _gridUser.Columns[e.ColumnIndex].DataPropertyName != "Login" && _gridUser.Columns[e.ColumnIndex].DataPropertyName != "Client" )
                {
                    e.Value = BindProperty( _gridUser.Rows[e.RowIndex].DataBoundItem , _gridUser.Columns[e.ColumnIndex].DataPropertyName );
                }
            }
        }

        /// <summary>
        /// Draws only the header cells of the permission columns. Row index -1 marks the header
        /// row, and column 0 is Login. The text is rotated so each 20-pixel column can show a long
        /// name. The header height only grows, to the widest padded name. For example, a name
        /// measuring 70 raises a height of 10 to 70.
        /// </summary>
        private void OnCellPainting( object sender , DataGridViewCellPaintingEventArgs e )
        {
            if ( e.RowIndex != -1 || e.ColumnIndex < 1 )
            {
                return;
            }
            e.PaintBackground( e.ClipBounds , true );
            Rectangle rect = this._gridUser.GetColumnDisplayRectangle( e.ColumnIndex , true );
            var textSizeEnlarge = TextRenderer.MeasureText( $"{e.Value}{FontSuffixEnlarge}" , e.CellStyle.Font );
            if ( _gridUser.ColumnHeadersHeight < textSizeEnlarge.Width )
            {
                _gridUser.ColumnHeadersHeight = textSizeEnlarge.Width;
            }
            // Graphics prepends transforms, so points are rotated first and then shifted down by
            // the text width. The rotated x axis points up, so the string reads bottom to top at
            // the column's left edge. The two calls after the draw undo these transforms in
            // reverse order for the rest of the painting.
            e.Graphics.TranslateTransform( 0 , textSizeEnlarge.Width );
            e.Graphics.RotateTransform( -90 );
            e.Graphics.DrawString( e.Value.ToString() , this.Font , Brushes.Black , new PointF( rect.Y - (_gridUser.ColumnHeadersHeight - textSizeEnlarge.Width) , rect.X ) );
            e.Graphics.RotateTransform( 90 );
            e.Graphics.TranslateTransform( 0 , -textSizeEnlarge.Width );


            if ( textSizeEnlarge.Width > this._gridUser.ColumnHeadersHeight )
            {
                _gridUser.ColumnHeadersHeight = textSizeEnlarge.Width;
            }

            e.Handled = true;
        }

        /// <summary>
        /// Returns false for anything that is not a TOUserPermissions, so non-matching rows show
        /// unchecked boxes.
        /// </summary>
        private static bool BindProperty( object property , string propertyName )
        {
            using ( LogManager.GetTracer( Logger ) )
            {
                var item = property as TOUserPermissions;
                return (item != null) && item.HasPermission( propertyName );
            }
        }

        private void DataBind()
        {
            using ( LogManager.GetTracer( Logger ) )
            {
                // Replaces the designer's bindingSource1 with a fresh list on each call. The grid
                // is rebuilt from Core, so it also picks up changes made elsewhere.
                _gridUser.DataSource = SortableBindingList<TOUserPermissions>.GetList( QueryAllUser() );
            }
        }

        /// <summary>
        /// Makes one call to Core for each user and permission pair. For example, 4 users and 12
        /// permissions make 48 HasClassicUserPermission calls.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<TOUserPermissions> QueryAllUser()
        {
            using ( LogManager.GetTracer( Logger ) )
            {
                var result = new System.Collections.Generic.List<TOUserPermissions>();
                foreach ( var userLogin in Core.ClassicUsers )
                {
                    var toUp = new TOUserPermissions
                    {
                        Login = userLogin
                    };
                    foreach ( var p in Permission.Permissions )
                    {
                        if ( Core.HasClassicUserPermission( userLogin , p ) )
                        {
                            toUp.AddPermission( p );
                        }
                    }
                    result.Add( toUp );
                }
                return result;
            }
        }

        private void UpdateTooltips()
        {
            using ( LogManager.GetTracer( Logger ) )
            {
                _formToolTip.ShowAlways = true;
                _formToolTip.RemoveAll();
            }
        }

        private void GridDetailsMouseUp( object sender , MouseEventArgs e )
        {
            using ( LogManager.GetTracer( Logger ) )
            {
                ShowContextMenuOnGrid( e , _gridUser , _contextMenu );
            }
        }

        /// <summary>
        /// The stored user is cleared first, so a right click that returns early leaves no user
        /// from an earlier click. Each check below returns without showing the menu.
        /// </summary>
        private void ShowContextMenuOnGrid( MouseEventArgs e , DataGridView dataGridView , ToolStripDropDown menuStrip )
        {
            using ( LogManager.GetTracer( Logger ) )
            {
                _userInContext = null;
                if ( e.Button != MouseButtons.Right || dataGridView == null )
                {
                    return;
                }

                var contextPoint = new Point(e.X, e.Y);
                var rowIndex = dataGridView.HitTest(e.X, e.Y).RowIndex;
                var columnIndex = dataGridView.HitTest(e.X, e.Y).ColumnIndex;
                if ( rowIndex < 0 || rowIndex >= dataGridView.Rows.Count || columnIndex < 0 )
                {
                    return;
                }

                var row = dataGridView.Rows[rowIndex];
                var cellObject = row.DataBoundItem;
                var item = cellObject as TOUserPermissions;
                if (item == null)
                {
                    return;
                }

                row.Selected = true;
                _userInContext = item;
                // A click outside all columns yields column index -1, which the indexer cannot
                // take. Such clicks return above without showing the menu.
                _columnInContext = _gridUser.Columns[columnIndex].HeaderText;
                _rowInContext = rowIndex;
                // Every item is enabled again first, so states from the last opening do not carry
                // over. Only a click on the Login column then disables grant all or revoke all
                // when they would change nothing.
                foreach ( var item1 in menuStrip.Items )
                {
                    ( (ToolStripItem)item1 ).Enabled = true;
                }
                if ( _columnInContext == "Login" )
                {
                    allowAccess.Enabled = !item.HasAllPermissions( Permission.Permissions );
                    removeAccess.Enabled = !item.HasNonePermissions( Permission.Permissions );
                }
                menuStrip.Show( dataGridView , contextPoint );
            }
        }

        /// <summary>
        /// Stops at the first permission Core fails to set and logs it. Permissions granted before
        /// that point stay granted.
        /// </summary>
        private void AssignAll()
        {
            using ( LogManager.GetTracer( Logger ) )
            {
                foreach ( var p in Permission.Permissions )
                {
                    if ( Core.SetClassicUserPermission( _userInContext.Login , p , true ) )
                    {
                        continue;
                    }
                    Logger.ErrorFormat( "Konnte für Classic User {0} Berechtigung {1} nicht gewähren." , _userInContext.Login , p );
                    break;
                }
            }
        }

        private void RevokeAll()
        {
            using ( LogManager.GetTracer( Logger ) )
            {
                foreach ( var p in Permission.Permissions )
                {
                    if ( Core.SetClassicUserPermission( _userInContext.Login , p , false ) )
                    {
                        continue;
                    }
                    Logger.ErrorFormat( "Konnte für Classic User {0} Berechtigung {1} nicht entfernen." , _userInContext.Login , p );
                    break;
                }
            }
        }

        /// <summary>
        /// Reselects by row position, not by user, after the rebind replaces all rows.
        /// </summary>
        private void BindKeepRow()
        {
            using ( LogManager.GetTracer( Logger ) )
            {
                DataBind();
                _gridUser.Rows[_rowInContext].Selected = true;
            }
        }

        private void AssignAllPermissions(object sender , EventArgs e)
        {
            using ( LogManager.GetTracer( Logger ) )
            {
                AssignAll();
                BindKeepRow();
            }
        }

        private void RevokeAllPermissions(object sender , EventArgs e)
        {
            using ( LogManager.GetTracer( Logger ) )
            {
                RevokeAll();
                BindKeepRow();
            }
        }

        /// <summary>
        /// Each role handler revokes everything, then grants the role's permissions. The return
        /// values of these grants are not checked. The role names passed are the lowercase keys
        /// Permission.GetPermissionsForRole receives.
        /// </summary>
        private void CtxMnuRoleGastClick(object sender , EventArgs e)
        {
            using ( LogManager.GetTracer( Logger ) )
            {
                RevokeAll();
                foreach ( var p in Permission.GetPermissionsForRole( "gast" ) )
                {
                    Core.SetClassicUserPermission( _userInContext.Login , p , true );
                }
                BindKeepRow();
            }
        }

        private void CtxMnuRoleRedakteurClick(object sender , EventArgs e)
        {
            using ( LogManager.GetTracer( Logger ) )
            {
                RevokeAll();
                foreach ( var p in Permission.GetPermissionsForRole( "redakteur" ) )
                {
                    Core.SetClassicUserPermission( _userInContext.Login , p , true );
                }
                BindKeepRow();
            }
        }

        private void CtxMnuRoleArchivarClick(object sender , EventArgs e)
        {
            using ( LogManager.GetTracer( Logger ) )
            {
                RevokeAll();
                foreach ( var p in Permission.GetPermissionsForRole( "archivar" ) )
                {
                    Core.SetClassicUserPermission( _userInContext.Login , p , true );
                }
                BindKeepRow();
            }
        }

        private void CtxMnuRoleChefArchivarClick(object sender , EventArgs e)
        {
            using ( LogManager.GetTracer( Logger ) )
            {
                RevokeAll();
                foreach ( var p in Permission.GetPermissionsForRole( "chefarchivar" ) )
                {
                    Core.SetClassicUserPermission( _userInContext.Login , p , true );
                }
                BindKeepRow();
            }
        }

        private void CtxMnuRoleAdminClick(object sender , EventArgs e)
        {
            using ( LogManager.GetTracer( Logger ) )
            {
                RevokeAll();
                foreach ( var p in Permission.GetPermissionsForRole( "admin" ) )
                {
                    Core.SetClassicUserPermission( _userInContext.Login , p , true );
                }
                BindKeepRow();
            }
        }

        /// <summary>
        /// Superuser applies no role list. It grants every permission in the same way as the
        /// grant-all menu item.
        /// </summary>
        private void CtxMnuRoleSuperuserClick(object sender , EventArgs e)
        {
            using ( LogManager.GetTracer( Logger ) )
            {
                AssignAll();
                BindKeepRow();
            }
        }
    }
}

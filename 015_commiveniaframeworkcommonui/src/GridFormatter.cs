/*
 * Gives WinForms DataGridView controls one fixed look and, when asked, hooks static handlers that
 * remember the sort column, sort direction and current cell in the grid's Tag as a
 * GridStatusInformation, then restore them after the data source changes. Checkbox clicks and
 * edits are published through the static CheckBoxChanged event, and ExecuteOperation publishes the
 * grid's selected or unselected objects through BusinessObjectOperationExcuted. RegisterSortMethod
 * uses reflection to hook a static SortEvent on a binding list type, and SortDispatcher sends each
 * comparison to a null-aware comparer chosen by property name. The registration tables and events
 * are static, so they are shared by every grid and list type in the process. ApplyDefaultGridStyle
 * with handleEvents true must run on a grid before its state tracking works, and
 * RegisterSortMethod must run before any sort that should use a custom comparer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

using com.mivenia.framework.common.logging;


namespace com.mivenia.framework.common.ui
{
    public class GridFormatter
    {
        /// <summary>
        /// Static and shared by every grid styled with handleEvents true, so a subscriber receives
        /// changes from all such grids and has to filter on the view argument.
        /// </summary>
        public static event ObjectCheckedEventHandler CheckBoxChanged;

        public delegate void ObjectCheckedEventHandler(DataGridView view, DataGridViewRow row, DataGridViewCell cell, bool newValue);

        /// <summary>
        /// Raised only from ExecuteOperation, once per call, even when the object array is empty.
        /// </summary>
        public static event ObjectOperationEventHandler BusinessObjectOperationExcuted;

        public delegate void ObjectOperationEventHandler(object[] businessObjects, string operation, object sender);

        private static void OnCheckBoxChanged(DataGridView view, DataGridViewRow row, DataGridViewCell cell, bool newValue)
        {
            // The delegate is copied to a local first, so a subscriber that detaches between the
            // null check and the call cannot leave the invoked reference null.
            ObjectCheckedEventHandler handler = CheckBoxChanged;

            if (handler != null)
            {
                handler(view, row, cell, newValue);
            }
        }

        private static void OnBusinessObjectOperationExcuted(object[] businessObjects, string operation, object sender)
        {
            ObjectOperationEventHandler handler = BusinessObjectOperationExcuted;

            if (handler != null)
            {
                handler(businessObjects, operation, sender);
            }
        }


        #region Logging

        /// <summary>
        /// Used for the tracing scopes around the public methods and for logging comparer and
        /// conversion failures.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(GridFormatter));

        #endregion

        #region Styling

        /// <summary>
        /// Same as calling the two-argument overload with handleEvents true.
        /// </summary>
        public static void ApplyDefaultGridStyle(DataGridView grid)
        {
            using (LogManager.GetTracer(Logger))
            {
                ApplyDefaultGridStyle(grid, true);
            }
        }

        /// <summary>
        /// Sets only properties on the grid and its existing columns. With handleEvents true it
        /// also attaches every handler below; calling it twice with true attaches each one twice,
        /// so each handler then runs twice per event.
        /// </summary>
        public static void ApplyDefaultGridStyle(DataGridView grid, bool handleEvents)
        {
            using (LogManager.GetTracer(Logger))
            {
                DataGridViewCellStyle alternatingStyle = new DataGridViewCellStyle();
                alternatingStyle.BackColor = System.Drawing.Color.WhiteSmoke;
                alternatingStyle.ForeColor = System.Drawing.SystemColors.ControlText;

                DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
                cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                cellStyle.BackColor = System.Drawing.SystemColors.Window;
                // A fixed font and size, which does not follow the system or form font.
                cellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
                cellStyle.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
                cellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
                cellStyle.WrapMode = DataGridViewTriState.True;

                // Only columns that exist at the time of the call are adjusted, so checkbox
                // columns added later keep their own sort mode and selection colour.
                foreach (DataGridViewColumn column in grid.Columns)
                {
                    DataGridViewCheckBoxColumn checkBoxColumn = column as DataGridViewCheckBoxColumn;
                    if (checkBoxColumn != null)
                    {
                        checkBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
                        checkBoxColumn.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.SteelBlue;
                    }
                }

                grid.AllowUserToAddRows = false;
                grid.AllowUserToDeleteRows = false;
                grid.AllowUserToResizeRows = false;
                grid.AlternatingRowsDefaultCellStyle = alternatingStyle;
                // With auto-generation off, columns must be defined on the grid before binding, or
                // a bound grid shows no data columns.
                grid.AutoGenerateColumns = false;
                grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                grid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
                grid.BackgroundColor = System.Drawing.SystemColors.Control;
                grid.BorderStyle = BorderStyle.None;
                grid.CellBorderStyle = DataGridViewCellBorderStyle.Single;
                grid.CausesValidation = false;
                grid.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
                grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                grid.DefaultCellStyle = cellStyle;
                // Because MultiSelect is false here, the multi-row branch in
                // UpdateDataSourceOnCheckBoxChange runs only if a caller turns MultiSelect on
                // afterwards.
                grid.MultiSelect = false;
                grid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                grid.RowHeadersVisible = false;
                grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                grid.ShowCellErrors = false;
                grid.ShowCellToolTips = false;
                grid.ShowEditingIcon = false;
                grid.ShowRowErrors = false;
                grid.ShowCellToolTips = true;

                // DataSourceChanged and Sorted work together: Sorted records the state, and
                // DataSourceChanged restores it after a rebind.
                if (handleEvents)
                {
                    grid.CellFormatting += GridView1CellFormatting;
                    // CellClick gets two handlers. GridCellClick was added first, so it runs
                    // before GridCurrentCellClick records the current cell.
                    grid.CellClick += GridCellClick;
                    grid.CellValueChanged += GridCellValueChanged;
                    grid.MouseWheel += MouseWheelHandler;
                    grid.Disposed += GridDisposed;
                    grid.Sorted += GridSorted;
                    grid.CellClick += GridCurrentCellClick;
                    grid.DataSourceChanged += GridDataSourceChanged;
                    grid.KeyUp += GridKeyUp;
                }                
            }
        }

        /// <summary>
        /// Selects every cell on key-up of A when Control is held and Shift is not. Other modifiers
        /// are not checked, so Ctrl+Alt+A also selects all.
        /// </summary>
        static void GridKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.A) return;
            if ((e.Modifiers & Keys.Control) == 0 || (e.Modifiers & Keys.Shift) != 0) return;
            var grid = sender as DataGridView;
            Assert.AssertNotNull(grid, "grid must not be null");

            grid?.SelectAll();
        }

        /// <summary>
        /// Saved in the grid's Tag. Each constructor fills only its own half. A status created by
        /// the sort constructor has indices 0 and 0, so the first cell becomes current on restore.
        /// A status created from a cell has Column null and Direction Ascending (the enum's zero
        /// value), so no sort is reapplied.
        /// </summary>
        private class GridStatusInformation
        {
            public GridStatusInformation(DataGridViewColumn column, ListSortDirection direction)
            {
                Column = column;
                Direction = direction;
            }

            public GridStatusInformation(DataGridViewCell currentCell)
            {
                CurrentRowIndex = currentCell.RowIndex;
                CurrentColumnIndex = currentCell.ColumnIndex;
            }

            public ListSortDirection Direction { get; set; }
            public DataGridViewColumn Column { get; set; }

            public int CurrentRowIndex { get; set; }
            public int CurrentColumnIndex { get; set; }
        }

        /// <summary>
        /// Runs after a new data source is bound. It reapplies the saved sort, then tries to make
        /// the saved cell current again.
        /// </summary>
        static void GridDataSourceChanged(object sender, EventArgs e)
        {
            var grid = sender as DataGridView;
            Assert.AssertNotNull(grid, "grid must not be null");

            var gridStatus = grid?.Tag as GridStatusInformation;
            // A grid whose Tag is null, or holds any other type, is left as the framework set it.
            if (gridStatus == null) return;

            if (gridStatus.Column != null)
            {
                // GridSorted is detached during this sort, so reapplying the saved sort does not
                // write back into the status it is reading from.
                grid.Sorted -= GridSorted;

                grid.Sort(gridStatus.Column, gridStatus.Direction);

                grid.Sorted += GridSorted;
            }

            // Restores the cell only if the saved position still exists. For example, a saved row
            // 5 is skipped when the new source has only 3 rows.
            if (gridStatus.CurrentRowIndex >= 0 && gridStatus.CurrentColumnIndex >= 0
                && grid.Rows.Count > gridStatus.CurrentRowIndex
                && grid.Rows[gridStatus.CurrentRowIndex].Cells.Count > gridStatus.CurrentColumnIndex)
            {
                // Any exception from setting CurrentCell is swallowed, so the rebind finishes with
                // whatever current cell the grid chose itself.
                try
                {
                    grid.CurrentCell =
                        grid.Rows[gridStatus.CurrentRowIndex].Cells[gridStatus.CurrentColumnIndex];
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Updates the existing status in place, or creates one. A new status replaces whatever
        /// object the Tag held before.
        /// </summary>
        private static void UpdateSortedTag(Control grid, DataGridViewColumn sortedColumn,
            ListSortDirection sortDirection)
        {
            var status = grid.Tag as GridStatusInformation;
            if (status != null)
            {
                status.Column = sortedColumn;
                status.Direction = sortDirection;
            }
            else
            {
                grid.Tag = new GridStatusInformation(sortedColumn, sortDirection);
            }
        }

        /// <summary>
        /// When the grid has no current cell, nothing is recorded: existing indices stay and no
        /// status is created.
        /// </summary>
        private static void UpdateCurrentCell(DataGridView grid)
        {
            var status = grid.Tag as GridStatusInformation;
            if (status != null)
            {
                if (grid.CurrentCell == null) return;
                status.CurrentRowIndex = grid.CurrentCell.RowIndex;
                status.CurrentColumnIndex = grid.CurrentCell.ColumnIndex;
            }
            else
            {
                if (grid.CurrentCell != null)
                {
                    grid.Tag = new GridStatusInformation(grid.CurrentCell);
                }
            }
        }

        /// <summary>
        /// Any SortOrder other than Ascending, including None, is recorded as Descending.
        /// </summary>
        private static void GridSorted(object sender, EventArgs e)
        {
            var grid = sender as DataGridView;
            Assert.AssertNotNull(grid, "grid must not be null");
            if (grid == null) return;
            UpdateSortedTag(grid, grid.SortedColumn,
                grid.SortOrder == SortOrder.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending);
        }

        /// <summary>
        /// Records the clicked cell's position so GridDataSourceChanged can restore it after a
        /// rebind.
        /// </summary>
        private static void GridCurrentCellClick(object sender, EventArgs e)
        {
            var grid = sender as DataGridView;
            if (grid != null)
                UpdateCurrentCell(grid);
        }

        /// <summary>
        /// Chooses which null-aware comparer SortDispatcher runs for a registered property.
        /// </summary>
        public enum CustomSortMethod
        {
            SortIntegers,
            SortLongs,
            SortStrings,
            SortDates
        }

        /// <summary>
        /// Keyed by property name alone and shared by all registered list types. Registering the
        /// same name for two types with different methods makes the last registration apply to
        /// both.
        /// </summary>
        private static readonly Dictionary<string, CustomSortMethod> PropertyName2SortType = new Dictionary<string, CustomSortMethod>();
        /// <summary>
        /// List types whose SortEvent already has SortDispatcher attached, so each type is hooked
        /// at most once.
        /// </summary>
        private static readonly List<Type> BindinglistTypeDispatchers = new List<Type>();
        /// <summary>
        /// Registers a comparer for one property of a sortable binding list type. The type may
        /// offer a public static AddCustomSortedColumn method, which is called with the name if
        /// present. It must declare a public SortEvent; otherwise GetEvent returns null and the
        /// AddEventHandler call throws.
        /// </summary>
        public static void RegisterSortMethod(Type bindingListTemplate, string propertyName, CustomSortMethod sortMethod)
        {
            using (LogManager.GetTracer(Logger))
            {
                var addMethod = bindingListTemplate.GetMethod("AddCustomSortedColumn");
                addMethod?.Invoke(null, new object[] { propertyName });

                // Written before the duplicate check, so registering again for an already hooked
                // type still changes that property's sort method.
                PropertyName2SortType[propertyName] = sortMethod;

                if (BindinglistTypeDispatchers.Contains(bindingListTemplate))
                {
                    return;
                }
                BindinglistTypeDispatchers.Add(bindingListTemplate);

                var evInfo = bindingListTemplate.GetEvent("SortEvent");
                // A null target attaches the handler to the static event, so it applies to every
                // list of this type.
                evInfo.AddEventHandler(null, new CustomSort(SortDispatcher));
            }
        }

        /// <summary>
        /// Called for each comparison the list raises. A ColumnName that was never registered makes
        /// the dictionary indexer throw KeyNotFoundException. An enum value outside the four cases
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        static void SortDispatcher(SortableBindingListSortCompareEventArgs args)
        {
            switch (PropertyName2SortType[args.ColumnName])
            {
                case CustomSortMethod.SortIntegers:
                    SortNullableIntegers(args, args.ColumnName);
                    break;
                case CustomSortMethod.SortLongs:
                    SortNullableLongs(args, args.ColumnName);
                    break;
                case CustomSortMethod.SortStrings:
                    SortNullableStrings(args, args.ColumnName);
                    break;
                case CustomSortMethod.SortDates:
                    SortNullableDates(args, args.ColumnName);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Detaches the cell formatting, GridCellClick and value-changed handlers from the disposed
        /// grid.
        /// </summary>
        private static void GridDisposed(object sender, EventArgs e)
        {
            var grid = sender as DataGridView;
            Assert.AssertNotNull(grid, "grid must not be null");
            if (grid == null) return;

            grid.CellFormatting -= GridView1CellFormatting;
            grid.CellClick -= GridCellClick;
            grid.CellValueChanged -= GridCellValueChanged;
        }

        /// <summary>
        /// Runs for every cell being painted. The current cell gets steel blue with white text when
        /// read-only, or pale green with blue text when editable. Every other cell is reset to the
        /// grid default, so the highlight does not stay on a cell after the current cell moves.
        /// </summary>
        private static void GridView1CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var grid = sender as DataGridView;
            if (grid == null || grid.CurrentCell == null) return;

            if (e.RowIndex == grid.CurrentCell.RowIndex &&
                e.ColumnIndex == grid.CurrentCell.ColumnIndex)
            {
                if (grid.CurrentCell.ReadOnly)
                {
                    e.CellStyle.SelectionBackColor = System.Drawing.Color.SteelBlue;
                    e.CellStyle.SelectionForeColor = System.Drawing.Color.White;
                }
                else
                {
                    e.CellStyle.SelectionBackColor = System.Drawing.Color.PaleGreen;
                    e.CellStyle.SelectionForeColor = System.Drawing.Color.Blue;
                }
            }
            else
            {
                e.CellStyle.SelectionBackColor = grid.DefaultCellStyle.SelectionBackColor;
                e.CellStyle.SelectionForeColor = grid.DefaultCellStyle.SelectionForeColor;
            }
        }

        /// <summary>
        /// The click path inverts the value it reads, reporting the state the checkbox is switching
        /// to.
        /// </summary>
        private static void GridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            UpdateDataSourceOnCheckBoxChange(sender, e, true);
        }

        /// <summary>
        /// The value-changed path reports the cell's edited value as it is.
        /// </summary>
        private static void GridCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            UpdateDataSourceOnCheckBoxChange(sender, e, false);
        }

        private static void UpdateDataSourceOnCheckBoxChange(object sender, DataGridViewCellEventArgs e, bool toggle)
        {
            // A row or column index of -1 (a header) is ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var grid = sender as DataGridView;
            Assert.AssertNotNull(grid, "grid must not be null");

            var cell = grid?.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (cell is DataGridViewCheckBoxCell)
            {
                var row = grid.Rows[cell.RowIndex];
                // Expects a two-state checkbox whose formatted value is a bool. Any other value,
                // such as null, makes this cast throw.
                var value = (bool)cell.EditedFormattedValue;
                var newValue=toggle ? !value : value;

                OnCheckBoxChanged(grid, row, cell, newValue);
                // With MultiSelect on, the event is raised for the clicked row and then again for
                // each selected row, so a clicked row that is also selected is reported twice.
                if (grid.MultiSelect)
                {
                    foreach (var selectedRow in grid.SelectedRows.Cast<DataGridViewRow>())
                    {
                        OnCheckBoxChanged(grid, selectedRow, cell, newValue);
                    }
                }
                // EndEdit commits the pending checkbox edit. If that changes the value,
                // CellValueChanged fires and GridCellValueChanged raises CheckBoxChanged again
                // with toggle false.
                if (toggle) grid.EndEdit();
            }
        }

        /// <summary>
        /// Publishes the grid's selected items with null entries dropped, passing the grid as
        /// sender. Subscribers decide what the operation string means.
        /// </summary>
        public static void ExecuteOperation(DataGridView grid, string operation)
        {
            var businessObjects = grid.SelectedItems().WhereNotNull().ToArray();
            OnBusinessObjectOperationExcuted(businessObjects, operation, grid);
        }

        /// <summary>
        /// With unselected true it publishes the items that are not selected; otherwise it behaves
        /// like the two-argument overload.
        /// </summary>
        public static void ExecuteOperation(DataGridView grid, string operation, bool unselected)
        {
            if (unselected)
            {
                var businessObjects = grid.UnSelectedItems().WhereNotNull().ToArray();
                OnBusinessObjectOperationExcuted(businessObjects, operation, grid);
            }
            else
            {
                ExecuteOperation(grid, operation);
            }
        }

        /// <summary>
        /// Scrolls by the system's wheel-scroll line count. For example, with first row 10 and 3
        /// lines, an upward turn shows row 7 first and a downward turn shows row 13. Upward
        /// scrolling stops at 0. A downward target past the last row makes the setter throw
        /// ArgumentOutOfRangeException, which is swallowed, so that turn does not scroll.
        /// </summary>
        private static void MouseWheelHandler(object sender, MouseEventArgs e)
        {
            var grid = sender as DataGridView;
            Assert.AssertNotNull(grid, "grid must not be null");
            if (grid == null) return;

            var curRowIndex = grid.FirstDisplayedScrollingRowIndex;

            // Get Mouse scroll settings and calculate difference
            var scrollLines = SystemInformation.MouseWheelScrollLines;

            try
            {
                if (e.Delta > 0)
                {
                    grid.FirstDisplayedScrollingRowIndex = Math.Max(0, curRowIndex - scrollLines);
                }
                else if (e.Delta < 0)
                {
                    grid.FirstDisplayedScrollingRowIndex = curRowIndex + scrollLines;
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region SortMethods

        /// <summary>
        /// Null objects, null values and values that cannot be converted become int.MaxValue when
        /// descending and int.MinValue when ascending, so they come first either way. The result is
        /// then negated when descending.
        /// </summary>
        private static void SortNullableIntegers(
            SortableBindingListSortCompareEventArgs args, string propertyName)
        {
            try
            {
                object a = args.Value1;
                object b = args.Value2;

                var aValue = args.Direction == ListSortDirection.Descending ? int.MaxValue : int.MinValue;
                var bValue = args.Direction == ListSortDirection.Descending ? int.MaxValue : int.MinValue;

                if (a != null)
                {
                    PropertyDescriptorCollection descriptorCollection = TypeDescriptor.GetProperties(a);
                    // Rebuilds the property lookup for each comparison. A propertyName the object
                    // lacks throws KeyNotFoundException, which is caught below, so SortResult and
                    // Handled are left unset.
                    var descriptorsDictionary = descriptorCollection.Cast<PropertyDescriptor>().ToDictionary(pr => pr.Name);
                    var valueObject = descriptorsDictionary[propertyName].GetValue(a);
                    if (valueObject != null)
                    {
                        // Unconvertible values get the same fallback as null, so they sort with
                        // the null entries.
                        aValue = ConvertToInteger(valueObject, args.Direction == ListSortDirection.Descending ? int.MaxValue : int.MinValue);
                    }
                }

                if (b != null)
                {
                    PropertyDescriptorCollection descriptorCollection = TypeDescriptor.GetProperties(b);
                    var descriptorsDictionary = descriptorCollection.Cast<PropertyDescriptor>().ToDictionary(pr => pr.Name);
                    var valueObject = descriptorsDictionary[propertyName].GetValue(b);
                    if (valueObject != null)
                    {
                        bValue = ConvertToInteger(valueObject, args.Direction == ListSortDirection.Descending ? int.MaxValue : int.MinValue);
                    }
                }


                // Example: descending with a=3 and b=null gives 3 against MaxValue, so -1, which is
                // negated to 1.
                var result = aValue > bValue ? 1 : aValue < bValue ? -1 : 0;

                if (args.Direction == ListSortDirection.Descending)
                {
                    result *= -1;
                }

                args.SortResult = result;
                args.Handled = true;
            }
            catch (Exception e)
            {
                // Only the exception message is logged, and the comparison stays unhandled.
                Logger.Error("Probem in SortNullableIntegers: " + e.Message);
            }
        }

        /// <summary>
        /// Same scheme as SortNullableIntegers, using long. For example, ascending with a=null and
        /// b=5 compares long.MinValue with 5, giving -1, so the null comes first.
        /// </summary>
        private static void SortNullableLongs(
            SortableBindingListSortCompareEventArgs args, string propertyName)
        {
            try
            {
                object a = args.Value1;
                object b = args.Value2;

                var aValue = args.Direction == ListSortDirection.Descending ? long.MaxValue : long.MinValue;
                var bValue = args.Direction == ListSortDirection.Descending ? long.MaxValue : long.MinValue;

                if (a != null)
                {
                    PropertyDescriptorCollection descriptorCollection = TypeDescriptor.GetProperties(a);
                    var descriptorsDictionary = descriptorCollection.Cast<PropertyDescriptor>().ToDictionary(pr => pr.Name);
                    var valueObject = descriptorsDictionary[propertyName].GetValue(a);
                    if (valueObject != null)
                    {
                        aValue = ConvertToLong(valueObject, args.Direction == ListSortDirection.Descending ? long.MaxValue : long.MinValue);
                    }
                }

                if (b != null)
                {
                    PropertyDescriptorCollection descriptorCollection = TypeDescriptor.GetProperties(b);
                    var descriptorsDictionary = descriptorCollection.Cast<PropertyDescriptor>().ToDictionary(pr => pr.Name);
                    var valueObject = descriptorsDictionary[propertyName].GetValue(b);
                    if (valueObject != null)
                    {
                        bValue = ConvertToLong(valueObject, args.Direction == ListSortDirection.Descending ? long.MaxValue : long.MinValue);
                    }
                }


                // Compared explicitly to -1, 0 or 1 rather than by subtraction, which could
                // overflow between long.MinValue and long.MaxValue.
                var result = aValue > bValue ? 1 : aValue < bValue ? -1 : 0;

                if (args.Direction == ListSortDirection.Descending)
                {
                    result *= -1;
                }

                args.SortResult = result;
                args.Handled = true;
            }
            catch (Exception e)
            {
                Logger.Error("Probem in SortNullableLongs: " + e.Message);
            }
        }

        const string AlphaMaxValue = "ZZZZZZZZZZ";
        const string AlphaMinValue = "";

        private static void SortNullableStrings(
            SortableBindingListSortCompareEventArgs args, string propertyName)
        {
            try
            {
                object a = args.Value1;
                object b = args.Value2;

                var aValue = args.Direction == ListSortDirection.Descending ? AlphaMaxValue : AlphaMinValue;
                var bValue = args.Direction == ListSortDirection.Descending ? AlphaMaxValue : AlphaMinValue;

                if (a != null)
                {
                    PropertyDescriptorCollection descriptorCollection = TypeDescriptor.GetProperties(a);
                    var descriptorsDictionary = descriptorCollection.Cast<PropertyDescriptor>().ToDictionary(pr => pr.Name);
                    var valueObject = descriptorsDictionary[propertyName].GetValue(a);

                    aValue = valueObject != null ? valueObject.ToString() : string.Empty;
                }

                if (b != null)
                {
                    PropertyDescriptorCollection descriptorCollection = TypeDescriptor.GetProperties(b);
                    var descriptorsDictionary = descriptorCollection.Cast<PropertyDescriptor>().ToDictionary(pr => pr.Name);
                    var valueObject = descriptorsDictionary[propertyName].GetValue(b);

                    bValue = valueObject != null ? valueObject.ToString() : string.Empty;
                }

                // Empty strings are treated like missing values, so they sort together with nulls.
                if (string.IsNullOrEmpty(aValue))
                    aValue = args.Direction == ListSortDirection.Descending ? AlphaMaxValue : AlphaMinValue;

                if (string.IsNullOrEmpty(bValue))
                    bValue = args.Direction == ListSortDirection.Descending ? AlphaMaxValue : AlphaMinValue;

                // String.Compare with two arguments uses the current culture. For example,
                // descending with a empty and b "Apple" compares AlphaMaxValue with "Apple" for 1,
                // which negation turns into -1, so the empty value comes first.
                var result = String.Compare(aValue, bValue);

                if (args.Direction == ListSortDirection.Descending)
                {
                    result *= -1;
                }

                args.SortResult = result;
                args.Handled = true;
            }
            catch (Exception e)
            {
                Logger.Error("Probem in SortNullableStrings: " + e.Message);
            }
        }

        /// <summary>
        /// Same scheme with DateTime.MaxValue and DateTime.MinValue as the fallbacks for missing or
        /// unparsable dates.
        /// </summary>
        private static void SortNullableDates(
            SortableBindingListSortCompareEventArgs args, string propertyName)
        {
            try
            {
                DateTime maxDate = DateTime.MaxValue;
                DateTime minDate = DateTime.MinValue;

                object a = args.Value1;
                object b = args.Value2;

                DateTime aValue = args.Direction == ListSortDirection.Descending ? maxDate : minDate;
                DateTime bValue = args.Direction == ListSortDirection.Descending ? maxDate : minDate;

                if (a != null)
                {
                    PropertyDescriptorCollection descriptorCollection = TypeDescriptor.GetProperties(a);
                    var descriptorsDictionary = descriptorCollection.Cast<PropertyDescriptor>().ToDictionary(pr => pr.Name);
                    var valueObject = descriptorsDictionary[propertyName].GetValue(a);
                    if (valueObject != null)
                    {
                        aValue = ConvertToDate(valueObject, args.Direction == ListSortDirection.Descending ? maxDate : minDate);
                    }
                }

                if (b != null)
                {
                    PropertyDescriptorCollection descriptorCollection = TypeDescriptor.GetProperties(b);
                    var descriptorsDictionary = descriptorCollection.Cast<PropertyDescriptor>().ToDictionary(pr => pr.Name);
                    var valueObject = descriptorsDictionary[propertyName].GetValue(b);
                    if (valueObject != null)
                    {
                        bValue = ConvertToDate(valueObject, args.Direction == ListSortDirection.Descending ? maxDate : minDate);
                    }
                }

                // The three-way result from DateTime.Compare is negated below when descending,
                // like the other comparers.
                var result = DateTime.Compare(aValue, bValue);

                if (args.Direction == ListSortDirection.Descending)
                {
                    result *= -1;
                }

                args.SortResult = result;
                args.Handled = true;
            }
            catch (Exception e)
            {
                Logger.Error("Probem in SortNullableDates: " + e.Message);
            }
        }

        /// <summary>
        /// A DateTime is returned as it is. Otherwise the text goes to DateInformation.TryParse,
        /// which prefers PreciseDate over ApproximatedDate. If that parse fails, or both dates are
        /// null, DateTime.TryParse with the current culture is tried, and the default is returned
        /// last.
        /// </summary>
        private static DateTime ConvertToDate(object value, DateTime defaultValue)
        {
            switch (value)
            {
                case DateTime time:
                    return time;
            }

            if (DateInformation.TryParse(value.ToString(), out DateInformation deleteTime))
            {
                if (deleteTime.PreciseDate.HasValue) return deleteTime.PreciseDate.Value;
                if (deleteTime.ApproximatedDate.HasValue) return deleteTime.ApproximatedDate.Value;
            }
            if (!DateTime.TryParse(value.ToString(), out DateTime date)) return defaultValue;
            return date;
        }

        /// <summary>
        /// An int is returned directly, and a numeric string is parsed. An empty string gives the
        /// default. Unparsable strings and every other type, a long included, go to
        /// Converter.ConvertFrom; if that throws, the failure is logged and the default is
        /// returned.
        /// </summary>
        private static int ConvertToInteger(object value, int defaultValue)
        {
            switch (value)
            {
                case int i:
                    return i;
                case string s:
                    if (string.IsNullOrEmpty(s)) return defaultValue;
                    if (int.TryParse(s, out var integer)) return integer;
                    break;
            }
            
            try
            {
                return Converter.ConvertFrom<int>(value);
            }
            catch (Exception e)
            {
                Logger.Error("ConvertToInteger mit " + value + " liefert: " + e.Message);
            }
            return defaultValue;
        }

        /// <summary>
        /// Mirrors ConvertToInteger for long. An int value is not matched by the long case and goes
        /// through Converter.ConvertFrom.
        /// </summary>
        private static long ConvertToLong(object value, long defaultValue)
        {
            switch (value)
            {
                case long l:
                    return l;
                case string s:
                    if (string.IsNullOrEmpty(s)) return defaultValue;
                    if (long.TryParse(s, out var integer)) return integer;
                    break;
            }

            try
            {
                return Converter.ConvertFrom<long>(value);
            }
            catch (Exception e)
            {
                Logger.Error("ConvertToLong mit " + value + " liefert: " + e.Message);
            }
            return defaultValue;
        }

        #endregion
    }
}

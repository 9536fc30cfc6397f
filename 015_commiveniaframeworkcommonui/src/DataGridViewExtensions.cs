/*
 * Extension helpers that map DataGridView rows back to the objects bound to them. They return the
 * selected, unselected or all items, the item under the mouse cursor, an alternating row color,
 * and a check-box cell toggled from a cell event. Each reads the grid's rows at call time, and
 * UnSelectedItems reads row selection lazily as it is enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace com.mivenia.framework.common.ui
{
    public static class DataGridViewExtensions
    {
        public static IEnumerable<object> SelectedItems(this DataGridView dataGridView)
        {
            // Rows with no bound object yield null entries rather than being skipped.
            return dataGridView.SelectedRows.OfType<DataGridViewRow>().Select( r => r.DataBoundItem);
        }

        public static IEnumerable<object> UnSelectedItems(this DataGridView dataGridView)
        {
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                if(row.Selected) continue;
                yield return row.DataBoundItem;
            }
        }

        public static IEnumerable<object> AllItems(this DataGridView dataGridView)
        {
            return dataGridView.Rows.OfType<DataGridViewRow>().Select(r => r.DataBoundItem);
        }

        public static Color Alternate(this DataGridViewRow row, Color pairColor, Color impairColor)
        {
            // Index 0 counts as even, so the first row gets pairColor and the second gets
            // impairColor.
            return (row.Index % 2 != 0 ? impairColor : pairColor);
        }

        public static object HoveredItem(this DataGridView dataGridView, int? upToColumnIndex)
        {
            Assert.AssertNotNull(dataGridView, "grid must not be null");
            if (dataGridView == null) return null;

            var hit = dataGridView.PointToClient(Cursor.Position);
            var hitPoint = dataGridView.HitTest(hit.X, hit.Y);
            // The screen cursor position is converted to grid coordinates, and only hits on a real
            // row count. Columns past upToColumnIndex are rejected, so an upToColumnIndex of 1
            // returns null while hovering over column 2.
            if (hitPoint.RowIndex < 0 || (upToColumnIndex.HasValue && hitPoint.ColumnIndex > upToColumnIndex.Value)) return null;
            return dataGridView.Rows[hitPoint.RowIndex].DataBoundItem;
        }

        public static object HoveredItem(this DataGridView dataGridView)
        {
            return dataGridView.HoveredItem(null);
        }

        public static bool ToggleCheckCell(this DataGridView dataGridView, DataGridViewCellEventArgs e, int columnIndex)
        {
            if (dataGridView == null || e.RowIndex < 0 || e.ColumnIndex != columnIndex) return false;

            var checkCell = dataGridView.Rows[e.RowIndex].Cells[columnIndex];
            if (checkCell == null) return false;

            var row = dataGridView.Rows[checkCell.RowIndex];

            // EditedFormattedValue holds the value still being edited, so the toggle flips what
            // the user currently sees rather than the committed value. The cast expects a boolean
            // check-box cell.
            var check = (bool)(checkCell.EditedFormattedValue);
            row.Cells[checkCell.ColumnIndex].Value = !check;
            return true;
        }
    }
}

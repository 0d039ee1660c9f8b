// Stands in for Syncfusion's WinForms data grid selection controller, written from this
// program's callers: only the types and members they use, built on Windows Forms.
using System;
using System.Windows.Forms;
using Syncfusion.WinForms.DataGrid.Enums;

namespace Syncfusion.WinForms.DataGrid.Interactivity
{
    /// <summary>
    /// Receives the key presses of an <see cref="SfDataGrid"/> and moves the current row or
    /// changes which rows are selected, following the grid's SelectionMode.
    /// </summary>
    public class RowSelectionController
    {
        private readonly SfDataGrid dataGrid;
        private int anchor = -1;

        public RowSelectionController(SfDataGrid dataGrid)
        {
            this.dataGrid = dataGrid ?? throw new ArgumentNullException(nameof(dataGrid));
        }

        internal void ProcessKey(KeyEventArgs e) => HandleKeyOperations(e);

        /// <summary>The row a Shift range starts from.</summary>
        internal void SetAnchor(int rowIndex) => anchor = rowIndex;

        /// <summary>
        /// Up, Down, Enter, PageUp, PageDown, Home and End move the current row. In Single mode,
        /// and in Extended mode without Ctrl, the selection follows it; Shift in Extended mode
        /// selects the range from the anchor. Space toggles the current row and Ctrl+A selects
        /// all rows. Handled keys are marked Handled.
        /// </summary>
        protected virtual void HandleKeyOperations(KeyEventArgs e)
        {
            int count = dataGrid.Rows.Count;
            if (count == 0)
                return;
            int current = dataGrid.CurrentCellAddress.Y;
            GridSelectionMode mode = dataGrid.SelectionMode;

            if (e.KeyCode == Keys.Space)
            {
                if (current >= 0)
                    dataGrid.ToggleRow(current);
                anchor = current;
                e.Handled = true;
                return;
            }
            if (e.KeyCode == Keys.A && e.Control)
            {
                if (mode != GridSelectionMode.Single)
                    dataGrid.SelectRows(0, count - 1);
                e.Handled = true;
                return;
            }

            int page = Math.Max(1, dataGrid.DisplayedRowCount(false));
            int target;
            switch (e.KeyCode)
            {
                case Keys.Up: target = current - 1; break;
                case Keys.Down:
                case Keys.Enter: target = current + 1; break;
                case Keys.PageUp: target = current - page; break;
                case Keys.PageDown: target = current + page; break;
                case Keys.Home: target = 0; break;
                case Keys.End: target = count - 1; break;
                default: return;
            }
            target = Math.Max(0, Math.Min(count - 1, target));
            dataGrid.MoveCurrentRow(target);

            if (mode == GridSelectionMode.Extended && e.Shift)
            {
                if (anchor < 0 || anchor >= count)
                    anchor = Math.Max(current, 0);
                dataGrid.SelectRows(anchor, target);
            }
            else if (mode == GridSelectionMode.Single || (mode == GridSelectionMode.Extended && !e.Control))
            {
                anchor = target;
                dataGrid.SelectRows(target, target);
            }
            e.Handled = true;
        }
    }
}

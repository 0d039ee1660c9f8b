// Stands in for Syncfusion's WinForms data grid columns, written from this program's callers:
// only the types and members they use, built on Windows Forms.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.WinForms.DataGrid
{
    public abstract class GridColumn
    {
        private string mappingName;
        private string headerText;
        private int width = 100;

        /// <summary>The grid whose Columns hold this column, if any.</summary>
        internal SfDataGrid Grid { get; set; }

        /// <summary>The name of the record property the column shows.</summary>
        public string MappingName
        {
            get => mappingName;
            set
            {
                mappingName = value;
                Grid?.RefreshColumns();
            }
        }

        public string HeaderText
        {
            get => headerText;
            set
            {
                headerText = value;
                Grid?.RefreshColumns();
            }
        }

        /// <summary>The shown width in pixels; 0 hides the column.</summary>
        public int Width
        {
            get => width;
            set
            {
                if (value < 0)
                    throw new ArgumentOutOfRangeException(nameof(value), "The width cannot be negative.");
                width = value;
                Grid?.ApplyWidth(this);
            }
        }

        internal void SetWidthFromView(int viewWidth) => width = viewWidth;

        internal DataGridViewColumn CreateViewColumn()
        {
            DataGridViewColumn column = CreateEmptyViewColumn();
            column.Name = MappingName;
            column.HeaderText = HeaderText ?? MappingName;
            column.MinimumWidth = 2;
            return column;
        }

        private protected abstract DataGridViewColumn CreateEmptyViewColumn();
    }

    public class GridTextColumn : GridColumn
    {
        // This grid has no filter or group UI.
        public bool AllowFiltering { get; set; }
        public bool AllowGrouping { get; set; }

        private protected override DataGridViewColumn CreateEmptyViewColumn() => new DataGridViewTextBoxColumn();
    }

    /// <summary>
    /// A check box per row that shows and toggles whether the row is selected, and, when
    /// <see cref="AllowCheckBoxOnHeader"/> is set, one in the header that selects all rows.
    /// </summary>
    public class GridCheckBoxSelectorColumn : GridColumn
    {
        public bool AllowCheckBoxOnHeader { get; set; }

        public Size CheckBoxSize { get; set; }

        // The grid paints the check boxes itself; the cells hold no value.
        private protected override DataGridViewColumn CreateEmptyViewColumn() =>
            new DataGridViewColumn(new DataGridViewTextBoxCell()) { SortMode = DataGridViewColumnSortMode.NotSortable };
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly SfDataGrid grid;

        internal GridColumnCollection(SfDataGrid grid)
        {
            this.grid = grid;
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, Attach(item));
            grid.RefreshColumns();
        }

        protected override void SetItem(int index, GridColumn item)
        {
            this[index].Grid = null;
            base.SetItem(index, Attach(item));
            grid.RefreshColumns();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Grid = null;
            base.RemoveItem(index);
            grid.RefreshColumns();
        }

        protected override void ClearItems()
        {
            foreach (GridColumn column in this)
                column.Grid = null;
            base.ClearItems();
            grid.RefreshColumns();
        }

        private GridColumn Attach(GridColumn column)
        {
            if (column == null)
                throw new ArgumentNullException(nameof(column));
            column.Grid = grid;
            return column;
        }
    }
}

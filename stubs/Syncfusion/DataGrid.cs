// Stands in for Syncfusion's WinForms data grid, written from this program's callers:
// only the types and members they use, built on the Windows Forms DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Syncfusion.WinForms.DataGrid.Enums;
using Syncfusion.WinForms.DataGrid.Events;
using Syncfusion.WinForms.DataGrid.Interactivity;

namespace Syncfusion.WinForms.DataGrid
{
    /// <summary>
    /// Shows the records of <see cref="DataSource"/> as rows and the entries of
    /// <see cref="Columns"/> as columns. Whole rows are selected; <see cref="SelectedItems"/>
    /// gives the selected records.
    /// </summary>
    public class SfDataGrid : DataGridView
    {
        private static readonly Size DefaultCheckBoxSize = new Size(14, 14);

        private object dataSource;
        private List<object> records = new List<object>();
        private GridSelectionMode selectionMode = GridSelectionMode.Single;
        private bool building;

        public SfDataGrid()
        {
            Columns = new GridColumnCollection(this);
            SelectionController = new RowSelectionController(this);
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            ReadOnly = true;
            RowHeadersVisible = false;
            base.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            BackgroundColor = SystemColors.Window;
        }

        /// <summary>
        /// The records to show: any IEnumerable. When it raises
        /// <see cref="INotifyCollectionChanged.CollectionChanged"/> the rows are rebuilt.
        /// </summary>
        public new object DataSource
        {
            get => dataSource;
            set
            {
                // Only an IEnumerable is accepted here, so a DataTable, which is not one, throws
                // in this stub. Syncfusion's grid accepts a DataTable as its data source.
                if (value != null && !(value is IEnumerable))
                    throw new ArgumentException("The data source must be an IEnumerable.", nameof(value));
                if (dataSource is INotifyCollectionChanged oldSource)
                    oldSource.CollectionChanged -= OnSourceCollectionChanged;
                dataSource = value;
                if (dataSource is INotifyCollectionChanged newSource)
                    newSource.CollectionChanged += OnSourceCollectionChanged;
                Reload(new HashSet<object>());
            }
        }

        public new GridColumnCollection Columns { get; }

        public new GridSelectionMode SelectionMode
        {
            get => selectionMode;
            set
            {
                selectionMode = value;
                MultiSelect = value != GridSelectionMode.Single;
            }
        }

        /// <summary>The selected records, in row order.</summary>
        public IReadOnlyList<object> SelectedItems =>
            Rows.Cast<DataGridViewRow>().Where(row => row.Selected).Select(row => row.Tag).ToList();

        public CollectionView View { get; } = new CollectionView();

        public DataGridStyle Style { get; } = new DataGridStyle();

        /// <summary>Receives the grid's key presses and moves or toggles the selection.</summary>
        public RowSelectionController SelectionController { get; set; }

        /// <summary>Raised for each cell shown; a TextColor set on its Style is used for the text.</summary>
        public event QueryCellStyleEventHandler QueryCellStyle;

#pragma warning disable CS0067 // Raised for image cells only, and this grid has no image columns.
        public event QueryImageCellStyleEventHandler QueryImageCellStyle;
#pragma warning restore CS0067

        public bool AllowResizingColumns
        {
            get => AllowUserToResizeColumns;
            set => AllowUserToResizeColumns = value;
        }

        public bool AllowDraggingColumns
        {
            get => AllowUserToOrderColumns;
            set => AllowUserToOrderColumns = value;
        }

        public bool AllowStandardTab
        {
            get => StandardTab;
            set => StandardTab = value;
        }

        // Set by the designer. The grid is read-only and has no filter, group, sort-state or
        // preview-row UI, so these have no effect here.
        public bool AllowEditing { get; set; }
        public bool AllowDeleting { get; set; }
        public bool AllowFiltering { get; set; }
        public bool AllowTriStateSorting { get; set; }
        public bool AllowResizingHiddenColumns { get; set; }
        public bool AllowSelectionOnMouseDown { get; set; }
        public bool AutoFitGroupDropAreaItem { get; set; }
        public bool AutoGenerateColumnsForCustomType { get; set; }
        public int PreviewRowHeight { get; set; }

        /// <summary>Called by <see cref="GridColumnCollection"/> and <see cref="GridColumn"/> on a change.</summary>
        internal void RefreshColumns()
        {
            if (!building)
                BuildView(new HashSet<object>(SelectedItems));
        }

        internal void ApplyWidth(GridColumn column)
        {
            int index = Columns.IndexOf(column);
            if (index < 0 || index >= base.Columns.Count)
                return;
            DataGridViewColumn viewColumn = base.Columns[index];
            viewColumn.Visible = column.Width > 0;
            if (column.Width > 0)
                viewColumn.Width = Math.Max(column.Width, viewColumn.MinimumWidth);
        }

        /// <summary>Makes <paramref name="rowIndex"/> the current row, keeping the selection.</summary>
        internal void MoveCurrentRow(int rowIndex)
        {
            DataGridViewColumn firstColumn = base.Columns.Cast<DataGridViewColumn>()
                .Where(column => column.Visible)
                .OrderBy(column => column.DisplayIndex)
                .FirstOrDefault();
            if (firstColumn == null)
                return;
            KeepingSelection(() => CurrentCell = Rows[rowIndex].Cells[firstColumn.Index]);
        }

        /// <summary>Selects the rows from <paramref name="from"/> to <paramref name="to"/>, and only those.</summary>
        internal void SelectRows(int from, int to)
        {
            ClearSelection();
            for (int i = Math.Min(from, to); i <= Math.Max(from, to); i++)
                Rows[i].Selected = true;
        }

        internal void ToggleRow(int rowIndex)
        {
            bool selected = Rows[rowIndex].Selected;
            if (!MultiSelect)
                ClearSelection();
            Rows[rowIndex].Selected = !selected;
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            SelectionController?.ProcessKey(e);
            return e.Handled || base.ProcessDataGridViewKey(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            HitTestInfo hit = HitTest(e.X, e.Y);
            GridColumn column = e.Button == MouseButtons.Left && hit.ColumnIndex >= 0 && hit.ColumnIndex < Columns.Count
                ? Columns[hit.ColumnIndex]
                : null;
            bool onSelector = column is GridCheckBoxSelectorColumn;

            if (hit.Type == DataGridViewHitTestType.ColumnHeader && onSelector
                && ((GridCheckBoxSelectorColumn)column).AllowCheckBoxOnHeader)
            {
                if (MultiSelect && Rows.Count > 0)
                {
                    if (AllRowsSelected())
                        ClearSelection();
                    else
                        SelectRows(0, Rows.Count - 1);
                }
                return;
            }

            if (hit.Type == DataGridViewHitTestType.Cell && column != null
                && (onSelector || selectionMode == GridSelectionMode.Multiple))
            {
                Focus();
                MoveCurrentRow(hit.RowIndex);
                ToggleRow(hit.RowIndex);
                SelectionController?.SetAnchor(hit.RowIndex);
                return;
            }

            base.OnMouseDown(e);
            if (hit.Type == DataGridViewHitTestType.Cell && (ModifierKeys & Keys.Shift) == 0)
                SelectionController?.SetAnchor(hit.RowIndex);
        }

        // Creating the handle, or a new binding context, makes the first cell current and selects
        // its row. This grid leaves the selection as it was: none at the start.
        protected override void OnHandleCreated(EventArgs e) => KeepingSelection(() => base.OnHandleCreated(e));

        protected override void OnBindingContextChanged(EventArgs e) => KeepingSelection(() => base.OnBindingContextChanged(e));

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            // The check boxes of the selector column, and its header, follow the selection.
            Invalidate();
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (QueryCellStyle == null || e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex >= Columns.Count)
                return;
            var args = new QueryCellStyleEventArgs(Columns[e.ColumnIndex], Convert.ToString(e.Value, CultureInfo.CurrentCulture));
            QueryCellStyle(this, args);
            if (!args.Style.TextColor.IsEmpty)
                e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = args.Style.TextColor;
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.Handled || e.ColumnIndex < 0 || e.ColumnIndex >= Columns.Count
                || !(Columns[e.ColumnIndex] is GridCheckBoxSelectorColumn selector)
                || (e.RowIndex < 0 && !selector.AllowCheckBoxOnHeader))
                return;

            bool isChecked = e.RowIndex >= 0 ? Rows[e.RowIndex].Selected : AllRowsSelected();
            e.PaintBackground(e.ClipBounds, e.RowIndex >= 0 && isChecked);
            Size size = selector.CheckBoxSize.IsEmpty ? DefaultCheckBoxSize : selector.CheckBoxSize;
            var box = new Rectangle(
                e.CellBounds.X + (e.CellBounds.Width - size.Width) / 2,
                e.CellBounds.Y + (e.CellBounds.Height - size.Height) / 2,
                size.Width, size.Height);
            ControlPaint.DrawCheckBox(e.Graphics, box, isChecked ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
            e.Handled = true;
        }

        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            // A column resized by the user keeps its width when the rows are rebuilt.
            if (!building && e.Column.Index < Columns.Count && e.Column.Visible)
                Columns[e.Column.Index].SetWidthFromView(e.Column.Width);
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            BackgroundColor = BackColor;
        }

        /// <summary>Runs <paramref name="action"/>, then restores the rows selected before it.</summary>
        private void KeepingSelection(Action action)
        {
            List<DataGridViewRow> selected = Rows.Cast<DataGridViewRow>().Where(row => row.Selected).ToList();
            action();
            ClearSelection();
            foreach (DataGridViewRow row in selected)
                row.Selected = true;
        }

        private bool AllRowsSelected() =>
            Rows.Count > 0 && Rows.Cast<DataGridViewRow>().All(row => row.Selected);

        private void OnSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) =>
            Reload(new HashSet<object>(SelectedItems));

        private void Reload(HashSet<object> keepSelected)
        {
            records = dataSource == null ? new List<object>() : ((IEnumerable)dataSource).Cast<object>().ToList();
            if (AutoGenerateColumns)
            {
                building = true;
                try
                {
                    GenerateColumns();
                }
                finally
                {
                    building = false;
                }
            }
            BuildView(keepSelected);
        }

        /// <summary>Adds a text column for each public property of the record type not yet mapped.</summary>
        private void GenerateColumns()
        {
            Type recordType = RecordType();
            if (recordType == null)
                return;
            var mapped = new HashSet<string>(Columns.Select(column => column.MappingName));
            IEnumerable<PropertyInfo> properties = recordType
                .GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(property => property.GetIndexParameters().Length == 0)
                .OrderBy(property => property.MetadataToken);
            foreach (PropertyInfo property in properties)
            {
                if (mapped.Add(property.Name))
                    Columns.Add(new GridTextColumn { MappingName = property.Name, HeaderText = property.Name });
            }
        }

        private Type RecordType()
        {
            Type elementType = dataSource?.GetType().GetInterfaces()
                .Where(type => type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                .Select(type => type.GetGenericArguments()[0])
                .FirstOrDefault(type => type != typeof(object));
            return elementType ?? records.FirstOrDefault(record => record != null)?.GetType();
        }

        private void BuildView(HashSet<object> keepSelected)
        {
            building = true;
            try
            {
                Rows.Clear();
                base.Columns.Clear();
                foreach (GridColumn column in Columns)
                {
                    base.Columns.Add(column.CreateViewColumn());
                    ApplyWidth(column);
                }
                if (base.Columns.Count > 0)
                {
                    PropertyAccessProvider provider = View.GetPropertyAccessProvider();
                    foreach (object record in records)
                    {
                        object[] values = Columns
                            .Select(column => column is GridTextColumn ? provider.GetValue(record, column.MappingName) : null)
                            .ToArray();
                        Rows[Rows.Add(values)].Tag = record;
                    }
                }
                ClearSelection();
                foreach (DataGridViewRow row in Rows)
                {
                    if (keepSelected.Contains(row.Tag))
                        row.Selected = true;
                }
            }
            finally
            {
                building = false;
            }
        }
    }

    /// <summary>The grid's view of its records; it reads their property values.</summary>
    public class CollectionView
    {
        private readonly PropertyAccessProvider provider = new PropertyAccessProvider();

        public PropertyAccessProvider GetPropertyAccessProvider() => provider;
    }

    public class PropertyAccessProvider
    {
        /// <summary>The value of the record's public property, or null when it has none of that name.</summary>
        public object GetValue(object record, string propertyName)
        {
            if (record == null || string.IsNullOrEmpty(propertyName))
                return null;
            PropertyInfo property = record.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
            return property != null && property.GetIndexParameters().Length == 0 ? property.GetValue(record) : null;
        }
    }

    public class DataGridStyle
    {
        public ProgressBarStyleInfo ProgressBarStyle { get; } = new ProgressBarStyleInfo();
    }

    /// <summary>Colours of progress bar cells. This grid has no progress bar columns.</summary>
    public class ProgressBarStyleInfo
    {
        public Color ForegroundColor { get; set; }
    }

    public class CellStyleInfo
    {
        public Color TextColor { get; set; }
    }
}

namespace Syncfusion.WinForms.DataGrid.Enums
{
    /// <summary>
    /// This stub has no None member. Syncfusion's GridSelectionMode also has None, which turns row
    /// selection off.
    /// </summary>
    public enum GridSelectionMode
    {
        /// <summary>One row at a time.</summary>
        Single,

        /// <summary>A click or the space bar toggles a row; the arrow keys move without selecting.</summary>
        Multiple,

        /// <summary>A click selects one row; Ctrl adds or removes rows and Shift selects a range.</summary>
        Extended,
    }
}

namespace Syncfusion.WinForms.DataGrid.Events
{
    public delegate void QueryCellStyleEventHandler(object sender, QueryCellStyleEventArgs e);

    public class QueryCellStyleEventArgs : EventArgs
    {
        public QueryCellStyleEventArgs(GridColumn column, string displayText)
        {
            Column = column;
            DisplayText = displayText;
        }

        public GridColumn Column { get; }

        public string DisplayText { get; }

        public CellStyleInfo Style { get; } = new CellStyleInfo();
    }

    public delegate void QueryImageCellStyleEventHandler(object sender, QueryImageCellStyleEventArgs e);

    public class QueryImageCellStyleEventArgs : EventArgs
    {
        public QueryImageCellStyleEventArgs(GridColumn column, object record, string displayText)
        {
            Column = column;
            Record = record;
            DisplayText = displayText;
        }

        public GridColumn Column { get; }

        public object Record { get; }

        public string DisplayText { get; set; }
    }
}

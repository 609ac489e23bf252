// Stand-in for the FarPoint Spread grid, written from the client's calls only. This file holds
// SheetView, the model of one sheet: rows, columns and cells, counts, binding to a DataTable
// (columns by DataField, AutoGenerateColumns), selections and the active cell, row insertion and
// removal, sorting, the auto filter, and clipboard copy / paste. The FpSpread control shows the
// active sheet and is told of every change.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    /// <summary>The auto filter state of a sheet.</summary>
    public class SheetRowFilter
    {
        private readonly SheetView sheet;
        private int[] unfilteredRows = new int[0];

        internal SheetRowFilter(SheetView sheet)
        {
            this.sheet = sheet;
        }

        /// <summary>Rows the filter never hides.</summary>
        public int[] UnfilteredRows
        {
            get { return unfilteredRows; }
            set { unfilteredRows = value ?? new int[0]; sheet.ApplyFilter(); }
        }

        /// <summary>Rows that pass every column's filter (and the rows the filter never hides).</summary>
        public int[] GetIntersectedFilteredInRows()
        {
            List<int> result = new List<int>();
            for (int i = 0; i < sheet.RowList.Count; i++)
            {
                if (!sheet.RowList[i].FilteredOut)
                {
                    result.Add(i);
                }
            }
            return result.ToArray();
        }
    }

    /// <summary>One sheet of the grid: its data, formatting and selection.</summary>
    public class SheetView : ISupportInitialize
    {
        internal static readonly GeneralCellType GeneralType = new GeneralCellType();
        internal const float DefaultRowHeight = 20f;
        internal const float DefaultColumnWidth = 64f;
        internal const int DefaultColumnCount = 26;
        internal const int DefaultRowCount = 0;

        internal FpSpread Owner;

        private readonly List<Row> rows = new List<Row>();
        private readonly List<Column> columns = new List<Column>();
        private readonly List<CellRange> selections = new List<CellRange>();
        private readonly Dictionary<Column, string> filters = new Dictionary<Column, string>();
        private readonly HashSet<DataRow> removedDataRows = new HashSet<DataRow>();

        private CellCollection cells;
        private ColumnCollection columnCollection;
        private RowCollection rowCollection;
        private SheetColumnHeader columnHeader;
        private SheetRowHeader rowHeader;
        private SheetColumnFooter columnFooter;
        private SheetFilterBar filterBar;
        private StyleInfo defaultStyle;
        private StyleInfo columnFooterSheetCornerStyle;
        private StyleInfo sheetCornerStyle;
        private StyleInfo filterBarHeaderStyle;
        private SheetRowFilter rowFilter;

        private object dataSource;
        private DataView boundView;
        private int activeRow;
        private int activeColumn;
        private OperationMode operationMode;
        private bool protect;
        private Color lockBackColor;
        private Color selectionBackColor;
        private int frozenColumnCount;
        private int sortColumn;
        private bool sortAscending;
        private int initDepth;
        private bool suspended;

        public SheetView()
        {
            Initialize();
        }

        private void Initialize()
        {
            suspended = true;
            UnhookView();
            dataSource = null;
            rows.Clear();
            columns.Clear();
            selections.Clear();
            filters.Clear();
            removedDataRows.Clear();
            cells = new CellCollection(this, false);
            columnCollection = new ColumnCollection(this, null);
            rowCollection = new RowCollection(this, null);
            columnHeader = new SheetColumnHeader(this);
            rowHeader = new SheetRowHeader(this);
            columnFooter = new SheetColumnFooter(this);
            filterBar = new SheetFilterBar();
            defaultStyle = new StyleInfo();
            defaultStyle.Changed = () => OnChanged(SheetChange.Content);
            columnFooterSheetCornerStyle = new StyleInfo();
            sheetCornerStyle = new StyleInfo();
            filterBarHeaderStyle = new StyleInfo();
            rowFilter = new SheetRowFilter(this);
            activeRow = 0;
            activeColumn = 0;
            operationMode = OperationMode.Normal;
            protect = true;
            lockBackColor = Color.Empty;
            selectionBackColor = Color.Empty;
            frozenColumnCount = 0;
            sortColumn = -1;
            AutoGenerateColumns = true;
            SelectionStyle = SelectionStyles.Both;
            AutoFilterMode = AutoFilterMode.None;
            for (int i = 0; i < DefaultColumnCount; i++)
            {
                columns.Add(new Column(this));
            }
            for (int i = 0; i < DefaultRowCount; i++)
            {
                rows.Add(new Row(this));
            }
            Reindex();
            suspended = false;
            OnChanged(SheetChange.Structure);
        }

        // ------------------------------------------------------------------ initialisation

        public void BeginInit()
        {
            initDepth++;
        }

        public void EndInit()
        {
            if (initDepth > 0)
            {
                initDepth--;
            }
            OnChanged(SheetChange.Structure);
        }

        /// <summary>Back to a fresh sheet (columns, rows, styles, binding, selection).</summary>
        public void Reset()
        {
            Initialize();
        }

        public string SheetName { get; set; }

        public string Name
        {
            get { return SheetName; }
            set { SheetName = value; }
        }

        public ReferenceStyle ReferenceStyle { get; set; }
        public SheetSkin ActiveSkin { get; set; }
        /// <summary>
        /// Binding in this stub never reads this switch; in Spread, when it is true, binding gives
        /// each column a cell type that matches its DataColumn's data type.
        /// </summary>
        public bool DataAutoCellTypes { get; set; }
        public bool DataAutoSizeColumns { get; set; }
        public bool DataAllowAddNew { get; set; }

        /// <summary>When true (the default), binding a DataTable makes one column per DataColumn.</summary>
        public bool AutoGenerateColumns { get; set; }

        // ------------------------------------------------------------------ parts

        public CellCollection Cells { get { return cells; } }
        public ColumnCollection Columns { get { return columnCollection; } }
        public RowCollection Rows { get { return rowCollection; } }
        public SheetColumnHeader ColumnHeader { get { return columnHeader; } }
        public SheetRowHeader RowHeader { get { return rowHeader; } }
        public SheetColumnFooter ColumnFooter { get { return columnFooter; } }
        public SheetFilterBar FilterBar { get { return filterBar; } }
        public StyleInfo DefaultStyle { get { return defaultStyle; } }
        public StyleInfo ColumnFooterSheetCornerStyle { get { return columnFooterSheetCornerStyle; } }
        public StyleInfo SheetCornerStyle { get { return sheetCornerStyle; } }
        public StyleInfo FilterBarHeaderStyle { get { return filterBarHeaderStyle; } }
        public SheetRowFilter RowFilter { get { return rowFilter; } }

        public bool ColumnHeaderVisible
        {
            get { return columnHeader.Visible; }
            set { columnHeader.Visible = value; }
        }

        public bool RowHeaderVisible
        {
            get { return rowHeader.Visible; }
            set { rowHeader.Visible = value; }
        }

        internal List<Row> RowList { get { return rows; } }
        internal List<Column> ColumnList { get { return columns; } }

        // ------------------------------------------------------------------ behaviour switches

        public OperationMode OperationMode
        {
            get { return operationMode; }
            set { operationMode = value; OnChanged(SheetChange.Content | SheetChange.Selection); }
        }

        /// <summary>While true (the default), locked cells cannot be edited.</summary>
        public bool Protect
        {
            get { return protect; }
            set { protect = value; OnChanged(SheetChange.Content); }
        }

        public Color LockBackColor
        {
            get { return lockBackColor; }
            set { lockBackColor = value; OnChanged(SheetChange.Content); }
        }

        public Color SelectionBackColor
        {
            get { return selectionBackColor; }
            set { selectionBackColor = value; OnChanged(SheetChange.Content); }
        }

        public SelectionStyles SelectionStyle { get; set; }

        public int FrozenColumnCount
        {
            get { return frozenColumnCount; }
            set { frozenColumnCount = Math.Max(0, value); OnChanged(SheetChange.Content); }
        }

        public AutoFilterMode AutoFilterMode { get; set; }

        /// <summary>Whether the sheet can be shown (always true here).</summary>
        public bool CanView { get { return true; } }

        /// <summary>Not null while the user has a cell editor open on this sheet.</summary>
        public SpreadEditorInfo ActiveEditorInfo
        {
            get { return Owner != null ? Owner.GetEditorInfo(this) : null; }
        }

        internal bool IsRowSelectionMode
        {
            get
            {
                return operationMode == OperationMode.RowMode || operationMode == OperationMode.SingleSelect
                    || operationMode == OperationMode.MultiSelect || operationMode == OperationMode.ExtendedSelect;
            }
        }

        internal bool IsEditMode
        {
            get { return operationMode == OperationMode.Normal || operationMode == OperationMode.RowMode; }
        }

        internal bool IsMultiSelect
        {
            get
            {
                return operationMode == OperationMode.Normal || operationMode == OperationMode.ReadOnly
                    || operationMode == OperationMode.MultiSelect || operationMode == OperationMode.ExtendedSelect;
            }
        }

        // ------------------------------------------------------------------ counts

        public int RowCount
        {
            get { return rows.Count; }
            set
            {
                int n = Math.Max(0, value);
                if (n < rows.Count)
                {
                    RemoveRows(n, rows.Count - n);
                }
                else if (n > rows.Count)
                {
                    AddRows(rows.Count, n - rows.Count);
                }
            }
        }

        public int ColumnCount
        {
            get { return columns.Count; }
            set
            {
                int n = Math.Max(0, value);
                if (n < columns.Count)
                {
                    RemoveColumns(n, columns.Count - n);
                }
                else if (n > columns.Count)
                {
                    AddColumns(columns.Count, n - columns.Count);
                }
            }
        }

        /// <summary>Inserts count rows before row index (a bound sheet inserts new DataRows into its table).</summary>
        public void AddRows(int index, int count)
        {
            if (count <= 0)
            {
                return;
            }
            index = Math.Max(0, Math.Min(index, rows.Count));
            if (boundView != null)
            {
                DataTable table = boundView.Table;
                int tableIndex = index < rows.Count && rows[index].DataRow != null
                    ? table.Rows.IndexOf(rows[index].DataRow)
                    : table.Rows.Count;
                if (tableIndex < 0)
                {
                    tableIndex = table.Rows.Count;
                }
                suspended = true;
                try
                {
                    for (int i = 0; i < count; i++)
                    {
                        table.Rows.InsertAt(table.NewRow(), tableIndex + i);
                    }
                }
                finally
                {
                    suspended = false;
                }
                RebuildBoundRows();
                return;
            }
            for (int i = 0; i < count; i++)
            {
                rows.Insert(index, new Row(this));
            }
            ShiftSelections(index, count);
            Reindex();
            ApplyFilter();
            OnChanged(SheetChange.Structure);
        }

        /// <summary>Removes count rows from index. On a bound sheet the rows leave the sheet; the
        /// DataRows stay in their table.</summary>
        public void RemoveRows(int index, int count)
        {
            if (index < 0 || index >= rows.Count || count <= 0)
            {
                return;
            }
            count = Math.Min(count, rows.Count - index);
            for (int i = index; i < index + count; i++)
            {
                if (rows[i].DataRow != null)
                {
                    removedDataRows.Add(rows[i].DataRow);
                }
            }
            rows.RemoveRange(index, count);
            ShiftSelections(index + count, -count);
            Reindex();
            ApplyFilter();
            OnChanged(SheetChange.Structure);
        }

        public void AddColumns(int index, int count)
        {
            if (count <= 0)
            {
                return;
            }
            index = Math.Max(0, Math.Min(index, columns.Count));
            for (int i = 0; i < count; i++)
            {
                columns.Insert(index, new Column(this));
            }
            Reindex();
            OnChanged(SheetChange.Structure);
        }

        public void RemoveColumns(int index, int count)
        {
            if (index < 0 || index >= columns.Count || count <= 0)
            {
                return;
            }
            count = Math.Min(count, columns.Count - index);
            List<Column> gone = columns.GetRange(index, count);
            columns.RemoveRange(index, count);
            foreach (Column c in gone)
            {
                filters.Remove(c);
                foreach (Row r in rows)
                {
                    r.ForgetColumn(c);
                }
            }
            Reindex();
            OnChanged(SheetChange.Structure);
        }

        public void SetColumnWidth(int column, int width)
        {
            GetColumn(column).Width = width;
        }

        public void SetRowHeight(int row, int height)
        {
            GetRow(row).Height = height;
        }

        /// <summary>Height that fits every cell's text of the row at the columns' widths.</summary>
        public float GetPreferredRowHeight(int row)
        {
            if (row < 0 || row >= rows.Count)
            {
                return DefaultRowHeight;
            }
            Font font = Owner != null ? Owner.Font : Control.DefaultFont;
            float best = DefaultRowHeight;
            foreach (Column c in columns)
            {
                if (!c.Visible || c.Width <= 0)
                {
                    continue;
                }
                string text = rows[row].GetCell(c).Text;
                if (string.IsNullOrEmpty(text))
                {
                    continue;
                }
                Size size = TextRenderer.MeasureText(text, font, new Size(Math.Max(1, (int)c.Width - 4), int.MaxValue),
                    TextFormatFlags.WordBreak);
                best = Math.Max(best, size.Height + 6);
            }
            return best;
        }

        // ------------------------------------------------------------------ cells and values

        internal Row GetRow(int index)
        {
            if (index >= 0 && index < rows.Count)
            {
                return rows[index];
            }
            return new Row(null) { IndexValue = index };
        }

        internal Column GetColumn(int index)
        {
            if (index >= 0 && index < columns.Count)
            {
                return columns[index];
            }
            return new Column(null) { IndexValue = index };
        }

        internal Cell GetCell(int row, int column)
        {
            if (row >= 0 && row < rows.Count && column >= 0 && column < columns.Count)
            {
                return rows[row].GetCell(columns[column]);
            }
            return new Cell(null, null, null, false);
        }

        internal Cell GetHeaderCell(int headerRow, int column)
        {
            if (headerRow >= 0 && column >= 0 && column < columns.Count)
            {
                return columns[column].HeaderCell(headerRow);
            }
            return new Cell(null, null, null, true);
        }

        public void SetValue(int row, int column, object value)
        {
            GetCell(row, column).Value = value;
        }

        /// <summary>The value of the column whose DataField is <paramref name="dataField"/> (or, on a
        /// bound row, the DataRow's field of that name).</summary>
        public object GetValue(int row, string dataField)
        {
            Column c = columns.FirstOrDefault(x => string.Equals(x.DataField, dataField, StringComparison.Ordinal))
                ?? columns.FirstOrDefault(x => string.Equals(x.Label, dataField, StringComparison.Ordinal));
            if (c != null)
            {
                return GetCell(row, c.IndexValue).Value;
            }
            if (row >= 0 && row < rows.Count && rows[row].DataRow != null
                && rows[row].DataRow.Table.Columns.Contains(dataField))
            {
                object v = rows[row].DataRow[dataField];
                return v is DBNull ? null : v;
            }
            return null;
        }

        /// <summary>The DataRow shown in a row of a bound sheet (null for an unbound row).</summary>
        public DataRow GetDataSourceRowItemArray(int row)
        {
            return row >= 0 && row < rows.Count ? rows[row].DataRow : null;
        }

        /// <summary>Clears the cells' own values (not bound DataRow fields) and, unless dataOnly, their
        /// own formatting, in the given block.</summary>
        public void ClearRange(int row, int column, int rowCount, int columnCount, bool dataOnly)
        {
            int r0 = Math.Max(0, row);
            int c0 = Math.Max(0, column);
            int r1 = rowCount < 0 ? rows.Count : Math.Min(rows.Count, row + rowCount);
            int c1 = columnCount < 0 ? columns.Count : Math.Min(columns.Count, column + columnCount);
            for (int r = r0; r < r1; r++)
            {
                for (int c = c0; c < c1; c++)
                {
                    Cell cell = rows[r].PeekCell(columns[c]);
                    if (cell != null)
                    {
                        cell.Clear(dataOnly);
                    }
                }
            }
            OnChanged(SheetChange.Content);
        }

        // ------------------------------------------------------------------ binding

        /// <summary>A DataTable (or DataView / DataSet) whose rows the sheet shows; null unbinds and
        /// empties the sheet.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                UnhookView();
                rows.Clear();
                removedDataRows.Clear();
                selections.Clear();
                sortColumn = -1;
                dataSource = value;
                DataView view = null;
                if (value is DataView)
                {
                    view = (DataView)value;
                }
                else if (value is DataTable)
                {
                    view = ((DataTable)value).DefaultView;
                }
                else if (value is DataSet && ((DataSet)value).Tables.Count > 0)
                {
                    view = ((DataSet)value).Tables[0].DefaultView;
                }
                if (view != null)
                {
                    boundView = view;
                    boundView.ListChanged += OnBoundListChanged;
                    if (AutoGenerateColumns)
                    {
                        GenerateColumns(view.Table);
                    }
                    RebuildBoundRows();
                }
                else
                {
                    Reindex();
                    OnChanged(SheetChange.Structure);
                }
            }
        }

        /// <summary>Binds column <paramref name="column"/> to the DataColumn named <paramref name="field"/>.</summary>
        public void BindDataColumn(int column, string field)
        {
            if (column >= columns.Count)
            {
                ColumnCount = column + 1;
            }
            GetColumn(column).DataField = field;
        }

        private void GenerateColumns(DataTable table)
        {
            suspended = true;
            try
            {
                ColumnCount = table.Columns.Count;
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    columns[i].DataField = table.Columns[i].ColumnName;
                    columns[i].HeaderCell(0).Value = table.Columns[i].Caption;
                }
            }
            finally
            {
                suspended = false;
            }
        }

        private void UnhookView()
        {
            if (boundView != null)
            {
                boundView.ListChanged -= OnBoundListChanged;
                boundView = null;
            }
        }

        private void OnBoundListChanged(object sender, ListChangedEventArgs e)
        {
            if (suspended)
            {
                return;
            }
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                OnChanged(SheetChange.Content);
                return;
            }
            RebuildBoundRows();
        }

        /// <summary>Rows follow the table's current rows (in table order, or the view's order when it
        /// sorts or filters); each DataRow keeps its Row object, so row settings survive.</summary>
        private void RebuildBoundRows()
        {
            if (boundView == null)
            {
                return;
            }
            Dictionary<DataRow, Row> existing = new Dictionary<DataRow, Row>();
            foreach (Row r in rows)
            {
                if (r.DataRow != null && !existing.ContainsKey(r.DataRow))
                {
                    existing.Add(r.DataRow, r);
                }
            }
            IEnumerable<DataRow> source;
            DataTable table = boundView.Table;
            if (string.IsNullOrEmpty(boundView.Sort) && string.IsNullOrEmpty(boundView.RowFilter)
                && boundView.RowStateFilter == DataViewRowState.CurrentRows)
            {
                source = table.Rows.Cast<DataRow>().Where(d => d.RowState != DataRowState.Deleted && d.RowState != DataRowState.Detached);
            }
            else
            {
                source = boundView.Cast<DataRowView>().Select(v => v.Row);
            }
            List<Row> list = new List<Row>();
            foreach (DataRow dr in source)
            {
                if (removedDataRows.Contains(dr))
                {
                    continue;
                }
                Row row;
                if (!existing.TryGetValue(dr, out row))
                {
                    row = new Row(this) { DataRow = dr };
                }
                list.Add(row);
            }
            rows.Clear();
            rows.AddRange(list);
            if (sortColumn >= 0 && sortColumn < columns.Count)
            {
                SortList(sortColumn, sortAscending);
            }
            Reindex();
            ApplyFilter();
            OnChanged(SheetChange.Structure);
        }

        /// <summary>Index of a row's DataRow in its table (bound), else the row itself.</summary>
        public int GetModelRowFromViewRow(int viewRow)
        {
            if (boundView != null && viewRow >= 0 && viewRow < rows.Count && rows[viewRow].DataRow != null)
            {
                return boundView.Table.Rows.IndexOf(rows[viewRow].DataRow);
            }
            return viewRow;
        }

        public int GetViewRowFromModelRow(int modelRow)
        {
            if (boundView != null && modelRow >= 0 && modelRow < boundView.Table.Rows.Count)
            {
                DataRow dr = boundView.Table.Rows[modelRow];
                return rows.FindIndex(r => r.DataRow == dr);
            }
            return modelRow;
        }

        // ------------------------------------------------------------------ active cell and selection

        /// <summary>Row of the active cell (-1 when the sheet has no rows).</summary>
        public int ActiveRowIndex
        {
            get { return rows.Count == 0 ? -1 : Math.Min(Math.Max(activeRow, 0), rows.Count - 1); }
            set { activeRow = value; OnChanged(SheetChange.Selection); }
        }

        public int ActiveColumnIndex
        {
            get { return columns.Count == 0 ? -1 : Math.Min(Math.Max(activeColumn, 0), columns.Count - 1); }
            set { activeColumn = value; OnChanged(SheetChange.Selection); }
        }

        public Cell ActiveCell
        {
            get { return GetCell(ActiveRowIndex, ActiveColumnIndex); }
        }

        public Row ActiveRow
        {
            get { return GetRow(ActiveRowIndex); }
        }

        public void SetActiveCell(int row, int column)
        {
            activeRow = row;
            activeColumn = column;
            OnChanged(SheetChange.Selection);
        }

        /// <summary>Moves the active cell; clearSelection drops the current selections.</summary>
        public void SetActiveCell(int row, int column, bool clearSelection)
        {
            if (clearSelection)
            {
                selections.Clear();
            }
            SetActiveCell(row, column);
        }

        public void SetActiveCell(int row, int column, UseFocusState focusState, bool clearSelection)
        {
            SetActiveCell(row, column, clearSelection);
        }

        /// <summary>Adds a block to the selections; column -1 / columnCount -1 select whole rows.</summary>
        public void AddSelection(int row, int column, int rowCount, int columnCount)
        {
            selections.Add(new CellRange(row, column, rowCount, columnCount));
            OnChanged(SheetChange.Selection);
        }

        public void ClearSelection()
        {
            selections.Clear();
            OnChanged(SheetChange.Selection);
        }

        public CellRange[] GetSelections()
        {
            return selections.ToArray();
        }

        /// <summary>Selection number <paramref name="index"/>, or null.</summary>
        public CellRange GetSelection(int index)
        {
            return index >= 0 && index < selections.Count ? selections[index] : null;
        }

        public int SelectionCount
        {
            get { return selections.Count; }
        }

        /// <summary>Called by the view after the user changed the active cell / selection.</summary>
        internal void SetFromView(int row, int column, IList<CellRange> ranges)
        {
            activeRow = row;
            activeColumn = column;
            selections.Clear();
            selections.AddRange(ranges);
        }

        internal bool IsSelected(int row, int column)
        {
            foreach (CellRange r in selections)
            {
                if (r.Contains(row, column))
                {
                    return true;
                }
            }
            return false;
        }

        private void ShiftSelections(int from, int delta)
        {
            for (int i = selections.Count - 1; i >= 0; i--)
            {
                CellRange r = selections[i];
                if (r.Row >= from && r.Row != -1)
                {
                    int nr = r.Row + delta;
                    if (nr < 0 || nr >= rows.Count)
                    {
                        selections.RemoveAt(i);
                    }
                    else
                    {
                        selections[i] = new CellRange(nr, r.Column, r.RowCount, r.ColumnCount);
                    }
                }
                else if (r.Row != -1 && r.Row >= rows.Count)
                {
                    selections.RemoveAt(i);
                }
            }
        }

        // ------------------------------------------------------------------ sorting and filtering

        /// <summary>Sorts the rows by a column's values (numbers and dates by value, text by the
        /// current culture) and shows the sort glyph on that column.</summary>
        internal void SortRows(int column, bool ascending)
        {
            if (column < 0 || column >= columns.Count)
            {
                return;
            }
            sortColumn = column;
            sortAscending = ascending;
            foreach (Column c in columns)
            {
                c.SortIndicator = SortIndicator.None;
            }
            columns[column].SortIndicator = ascending ? SortIndicator.Ascending : SortIndicator.Descending;
            SortList(column, ascending);
            selections.Clear();
            Reindex();
            ApplyFilter();
            OnChanged(SheetChange.Structure);
        }

        private void SortList(int column, bool ascending)
        {
            Column c = columns[column];
            List<KeyValuePair<int, Row>> keyed = rows.Select((r, i) => new KeyValuePair<int, Row>(i, r)).ToList();
            keyed.Sort((a, b) =>
            {
                int cmp = CompareValues(a.Value.GetCell(c).Value, b.Value.GetCell(c).Value);
                if (!ascending)
                {
                    cmp = -cmp;
                }
                return cmp != 0 ? cmp : a.Key.CompareTo(b.Key);
            });
            rows.Clear();
            rows.AddRange(keyed.Select(k => k.Value));
        }

        internal static int CompareValues(object a, object b)
        {
            bool an = a == null || a is DBNull || (a is string && ((string)a).Length == 0);
            bool bn = b == null || b is DBNull || (b is string && ((string)b).Length == 0);
            if (an || bn)
            {
                return an == bn ? 0 : (an ? -1 : 1);
            }
            decimal da, db;
            if (BaseCellType.TryNumber(a, out da) && BaseCellType.TryNumber(b, out db))
            {
                return da.CompareTo(db);
            }
            if (a is DateTime && b is DateTime)
            {
                return ((DateTime)a).CompareTo((DateTime)b);
            }
            if (a is bool && b is bool)
            {
                return ((bool)a).CompareTo((bool)b);
            }
            return string.Compare(BaseCellType.ValueText(a), BaseCellType.ValueText(b), StringComparison.CurrentCulture);
        }

        /// <summary>Keeps only the rows whose text in <paramref name="column"/> equals
        /// <paramref name="text"/> (null removes that column's filter).</summary>
        internal void SetColumnFilter(int column, string text)
        {
            if (column < 0 || column >= columns.Count)
            {
                return;
            }
            if (text == null)
            {
                filters.Remove(columns[column]);
            }
            else
            {
                filters[columns[column]] = text;
            }
            ApplyFilter();
            OnChanged(SheetChange.Content);
        }

        internal string GetColumnFilter(int column)
        {
            string text;
            if (column >= 0 && column < columns.Count && filters.TryGetValue(columns[column], out text))
            {
                return text;
            }
            return null;
        }

        /// <summary>Drops the auto filter of one column and shows the rows it hid.</summary>
        public void AutoFilterReset(int column)
        {
            SetColumnFilter(column, null);
        }

        internal void ApplyFilter()
        {
            HashSet<int> keep = new HashSet<int>(rowFilter != null ? rowFilter.UnfilteredRows : new int[0]);
            for (int i = 0; i < rows.Count; i++)
            {
                bool pass = true;
                foreach (KeyValuePair<Column, string> f in filters)
                {
                    if (!string.Equals(rows[i].GetCell(f.Key).Text, f.Value, StringComparison.CurrentCulture))
                    {
                        pass = false;
                        break;
                    }
                }
                rows[i].FilteredOut = !pass && !keep.Contains(i);
            }
            OnChanged(SheetChange.Content);
        }

        // ------------------------------------------------------------------ clipboard

        /// <summary>Copies the selected cells (or the active cell) as tab-separated text.</summary>
        public void ClipboardCopy(ClipboardCopyOptions options)
        {
            string text = GetSelectionText(options == ClipboardCopyOptions.IncludeHeadersAll, false);
            SetClipboardText(text);
        }

        /// <summary>Pastes tab-separated clipboard text from the active cell on, into cells that are
        /// not locked.</summary>
        public void ClipboardPaste(ClipboardPasteOptions options)
        {
            // The options argument is never read here, so a paste always writes plain clipboard
            // text into cell Text; in Spread, ClipboardPasteOptions chooses what is pasted, such
            // as values only or formatting only.
            string text = null;
            try
            {
                text = Clipboard.GetText();
            }
            catch (Exception)
            {
            }
            PasteText(text, false);
        }

        internal static void SetClipboardText(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            try
            {
                Clipboard.SetText(text);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>Tab-separated text of the selected block(s): every row touched by a selection,
        /// the columns from the leftmost to the rightmost selected one.</summary>
        internal string GetSelectionText(bool includeHeaders, bool skipHidden)
        {
            List<CellRange> ranges = new List<CellRange>(selections);
            if (ranges.Count == 0 && rows.Count > 0 && columns.Count > 0)
            {
                ranges.Add(new CellRange(ActiveRowIndex, ActiveColumnIndex, 1, 1));
            }
            if (ranges.Count == 0)
            {
                return string.Empty;
            }
            SortedSet<int> rowSet = new SortedSet<int>();
            int c0 = int.MaxValue;
            int c1 = -1;
            foreach (CellRange r in ranges)
            {
                int rs = r.Row < 0 ? 0 : r.Row;
                int re = r.Row < 0 || r.RowCount < 0 ? rows.Count : Math.Min(rows.Count, r.Row + r.RowCount);
                for (int i = rs; i < re; i++)
                {
                    rowSet.Add(i);
                }
                int cs = r.Column < 0 ? 0 : r.Column;
                int ce = r.Column < 0 || r.ColumnCount < 0 ? columns.Count : Math.Min(columns.Count, r.Column + r.ColumnCount);
                c0 = Math.Min(c0, cs);
                c1 = Math.Max(c1, ce);
            }
            List<int> cols = new List<int>();
            for (int c = c0; c < c1; c++)
            {
                if (!skipHidden || (columns[c].Visible && columns[c].Width > 0))
                {
                    cols.Add(c);
                }
            }
            StringBuilder sb = new StringBuilder();
            if (includeHeaders)
            {
                sb.Append(string.Join("\t", cols.Select(c => columns[c].Label)));
                sb.Append("\r\n");
            }
            foreach (int r in rowSet)
            {
                if (skipHidden && (!rows[r].Visible || rows[r].FilteredOut))
                {
                    continue;
                }
                sb.Append(string.Join("\t", cols.Select(c => (rows[r].GetCell(columns[c]).Text ?? string.Empty).Replace("\t", " ").Replace("\r\n", " ").Replace("\n", " "))));
                sb.Append("\r\n");
            }
            return sb.ToString();
        }

        /// <summary>Writes tab-separated text from the active cell on; returns the cells written.</summary>
        internal List<Cell> PasteText(string text, bool skipHidden)
        {
            List<Cell> written = new List<Cell>();
            if (string.IsNullOrEmpty(text) || rows.Count == 0 || columns.Count == 0)
            {
                return written;
            }
            string[] lines = text.Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
            int r = ActiveRowIndex;
            foreach (string line in lines)
            {
                while (r < rows.Count && skipHidden && (!rows[r].Visible || rows[r].FilteredOut))
                {
                    r++;
                }
                if (r >= rows.Count)
                {
                    break;
                }
                int c = ActiveColumnIndex;
                foreach (string part in line.Split('\t'))
                {
                    while (c < columns.Count && skipHidden && (!columns[c].Visible || columns[c].Width <= 0))
                    {
                        c++;
                    }
                    if (c >= columns.Count)
                    {
                        break;
                    }
                    Cell cell = rows[r].GetCell(columns[c]);
                    if (!(protect && cell.Locked))
                    {
                        cell.Text = part;
                        written.Add(cell);
                    }
                    c++;
                }
                r++;
            }
            return written;
        }

        // ------------------------------------------------------------------ helpers

        /// <summary>Header text shown when none is set: A, B, ... (A1 style) or 1, 2, ... (R1C1).</summary>
        internal string DefaultLabel(Column column)
        {
            int n = column.IndexValue;
            if (n < 0)
            {
                return string.Empty;
            }
            if (ReferenceStyle == ReferenceStyle.R1C1)
            {
                return (n + 1).ToString(CultureInfo.InvariantCulture);
            }
            string s = string.Empty;
            n++;
            while (n > 0)
            {
                int m = (n - 1) % 26;
                s = (char)('A' + m) + s;
                n = (n - 1) / 26;
            }
            return s;
        }

        internal float PreferredWidth(Column column)
        {
            Font font = Owner != null ? Owner.Font : Control.DefaultFont;
            int best = TextRenderer.MeasureText(column.Label ?? string.Empty, font).Width + 8;
            foreach (Row r in rows)
            {
                Cell cell = r.PeekCell(column);
                string text = cell != null ? cell.Text : r.GetCell(column).Text;
                if (!string.IsNullOrEmpty(text))
                {
                    best = Math.Max(best, TextRenderer.MeasureText(text, font).Width + 8);
                }
            }
            return best;
        }

        private void Reindex()
        {
            for (int i = 0; i < rows.Count; i++)
            {
                rows[i].IndexValue = i;
            }
            for (int i = 0; i < columns.Count; i++)
            {
                columns[i].IndexValue = i;
            }
        }

        internal void OnChanged(SheetChange change)
        {
            if (suspended || initDepth > 0 || Owner == null)
            {
                return;
            }
            Owner.OnSheetChanged(this, change);
        }
    }

    /// <summary>The sheets of a control.</summary>
    public class SheetViewCollection : IEnumerable<SheetView>, System.Collections.IEnumerable
    {
        private readonly FpSpread owner;
        private readonly List<SheetView> list = new List<SheetView>();

        internal SheetViewCollection(FpSpread owner)
        {
            this.owner = owner;
        }

        public int Count { get { return list.Count; } }

        public SheetView this[int index] { get { return list[index]; } }

        public void Add(SheetView sheet)
        {
            if (sheet == null)
            {
                return;
            }
            sheet.Owner = owner;
            list.Add(sheet);
            owner.OnSheetsChanged();
        }

        public void AddRange(SheetView[] sheets)
        {
            if (sheets == null)
            {
                return;
            }
            foreach (SheetView s in sheets)
            {
                if (s != null)
                {
                    s.Owner = owner;
                    list.Add(s);
                }
            }
            owner.OnSheetsChanged();
        }

        public IEnumerator<SheetView> GetEnumerator() { return list.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }
}

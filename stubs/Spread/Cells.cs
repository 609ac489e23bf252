// Stand-in for the FarPoint Spread grid, written from the client's calls only. This file holds the
// sheet's cells, rows and columns, their collections, and the header / footer / filter-bar objects.
// A cell of a row bound to a DataRow reads and writes the DataRow field named by its column's
// DataField; every other cell keeps its own value. Unset formatting (cell type, colours, lock,
// alignment) falls back from cell to row to column to the sheet's default style.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;

namespace FarPoint.Win.Spread
{
    /// <summary>What changed in a sheet, so the control knows how much of its view to refresh.</summary>
    [Flags]
    internal enum SheetChange
    {
        None = 0,
        Content = 1,
        Structure = 2,
        Selection = 4,
    }

    /// <summary>One cell of the sheet, or of the column header.</summary>
    public class Cell
    {
        private readonly SheetView sheet;
        private readonly Row row;
        private readonly Column column;
        private readonly bool header;

        private object value;
        private ICellType cellType;
        private bool? locked;
        private Color backColor = Color.Empty;
        private Color foreColor = Color.Empty;
        private Color lockBackColor = Color.Empty;
        private CellHorizontalAlignment? horizontalAlignment;
        private CellVerticalAlignment? verticalAlignment;
        private int columnSpan = 1;
        private int rowSpan = 1;
        private ImeMode imeMode = ImeMode.NoControl;
        private CellPadding cellPadding;
        private Font font;
        private string note;

        internal Cell(SheetView sheet, Row row, Column column, bool header)
        {
            this.sheet = sheet;
            this.row = row;
            this.column = column;
            this.header = header;
        }

        internal Row OwnerRow { get { return row; } }
        internal Column OwnerColumn { get { return column; } }
        internal bool IsHeader { get { return header; } }

        /// <summary>The value; for a bound row and column, the DataRow's field (DBNull reads as null).</summary>
        public object Value
        {
            get
            {
                DataRow dr;
                string field;
                if (TryBinding(out dr, out field))
                {
                    object v = dr[field];
                    return v is DBNull ? null : v;
                }
                return value;
            }
            set
            {
                DataRow dr;
                string field;
                if (TryBinding(out dr, out field))
                {
                    try
                    {
                        dr[field] = value ?? DBNull.Value;
                        Notify(SheetChange.Content);
                        return;
                    }
                    catch (Exception)
                    {
                        // A value the DataColumn cannot take stays on the cell itself.
                    }
                }
                this.value = value;
                Notify(SheetChange.Content);
            }
        }

        /// <summary>The value as the cell's type shows it; setting it parses the text through the
        /// cell type into Value.</summary>
        public string Text
        {
            get
            {
                if (header)
                {
                    return BaseCellType.ValueText(value);
                }
                return EffectiveType.Format(Value);
            }
            set
            {
                if (header)
                {
                    Value = value;
                    return;
                }
                Value = EffectiveType.Parse(value, Value);
            }
        }

        public object Tag { get; set; }

        public string Note
        {
            get { return note; }
            set { note = value; }
        }

        /// <summary>The cell type in force: the cell's own, else its row's, else its column's (null
        /// when none is set).</summary>
        public ICellType CellType
        {
            get
            {
                if (cellType != null) return cellType;
                if (row != null && row.CellType != null) return row.CellType;
                if (!header && column != null && column.CellType != null) return column.CellType;
                return null;
            }
            set
            {
                cellType = value;
                Notify(SheetChange.Content);
            }
        }

        internal BaseCellType EffectiveType
        {
            get { return (CellType as BaseCellType) ?? SheetView.GeneralType; }
        }

        /// <summary>Locked: the cell's own flag, else its row's, else its column's, else the sheet
        /// default style's. Locked cells cannot be edited while the sheet is protected.</summary>
        public bool Locked
        {
            get
            {
                if (locked.HasValue) return locked.Value;
                if (row != null && row.LockedFlag.HasValue) return row.LockedFlag.Value;
                if (column != null && column.LockedFlag.HasValue) return column.LockedFlag.Value;
                return sheet != null && sheet.DefaultStyle.Locked;
            }
            set
            {
                locked = value;
                Notify(SheetChange.Content);
            }
        }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; Notify(SheetChange.Content); }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; Notify(SheetChange.Content); }
        }

        /// <summary>Background used while the cell is locked in a protected sheet.</summary>
        public Color LockBackColor
        {
            get { return lockBackColor; }
            set { lockBackColor = value; Notify(SheetChange.Content); }
        }

        public Font Font
        {
            get { return font; }
            set { font = value; Notify(SheetChange.Content); }
        }

        public CellHorizontalAlignment HorizontalAlignment
        {
            get
            {
                if (horizontalAlignment.HasValue) return horizontalAlignment.Value;
                if (!header && column != null) return column.HorizontalAlignment;
                return CellHorizontalAlignment.General;
            }
            set { horizontalAlignment = value; Notify(SheetChange.Content); }
        }

        public CellVerticalAlignment VerticalAlignment
        {
            get { return verticalAlignment ?? CellVerticalAlignment.General; }
            set { verticalAlignment = value; Notify(SheetChange.Content); }
        }

        /// <summary>Columns this cell spans (stored; the view draws cells unmerged).</summary>
        public int ColumnSpan
        {
            get { return columnSpan; }
            set { columnSpan = Math.Max(1, value); Notify(SheetChange.Content); }
        }

        public int RowSpan
        {
            get { return rowSpan; }
            set { rowSpan = Math.Max(1, value); Notify(SheetChange.Content); }
        }

        /// <summary>IME mode of the editor; NoControl falls back to the column's.</summary>
        public ImeMode ImeMode
        {
            get { return imeMode == ImeMode.NoControl && column != null ? column.ImeMode : imeMode; }
            set { imeMode = value; }
        }

        public CellPadding CellPadding
        {
            get { return cellPadding ?? new CellPadding(); }
            set { cellPadding = value; Notify(SheetChange.Content); }
        }

        public void ResetBackColor()
        {
            BackColor = Color.Empty;
        }

        /// <summary>Clears the cell's own value (not a bound DataRow field) and, unless dataOnly, its
        /// own formatting.</summary>
        internal void Clear(bool dataOnly)
        {
            value = null;
            if (!dataOnly)
            {
                cellType = null;
                locked = null;
                backColor = Color.Empty;
                foreColor = Color.Empty;
                lockBackColor = Color.Empty;
                horizontalAlignment = null;
                verticalAlignment = null;
                columnSpan = 1;
                rowSpan = 1;
                imeMode = ImeMode.NoControl;
                cellPadding = null;
                font = null;
                note = null;
                Tag = null;
            }
        }

        private bool TryBinding(out DataRow dr, out string field)
        {
            dr = null;
            field = null;
            if (header || row == null || column == null || row.DataRow == null)
            {
                return false;
            }
            field = column.DataField;
            if (string.IsNullOrEmpty(field))
            {
                return false;
            }
            dr = row.DataRow;
            if (dr.RowState == DataRowState.Deleted || dr.RowState == DataRowState.Detached || dr.Table == null
                || !dr.Table.Columns.Contains(field))
            {
                return false;
            }
            return true;
        }

        private void Notify(SheetChange change)
        {
            if (sheet != null)
            {
                sheet.OnChanged(change);
            }
        }
    }

    /// <summary>A row of the sheet (or of a header).</summary>
    public class Row
    {
        private readonly SheetView sheet;
        private readonly Dictionary<Column, Cell> cells = new Dictionary<Column, Cell>();
        private bool visible = true;
        private float height = SheetView.DefaultRowHeight;
        private Color backColor = Color.Empty;
        private Color foreColor = Color.Empty;
        private bool? locked;
        private ICellType cellType;

        internal Row(SheetView sheet)
        {
            this.sheet = sheet;
            Resizable = true;
        }

        internal int IndexValue = -1;
        internal DataRow DataRow;
        /// <summary>Hidden by the auto filter (apart from Visible).</summary>
        internal bool FilteredOut;
        internal bool? LockedFlag { get { return locked; } }

        public int Index { get { return IndexValue; } }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Notify(); }
        }

        public float Height
        {
            get { return height; }
            set { height = value; Notify(); }
        }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; Notify(); }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; Notify(); }
        }

        public bool Locked
        {
            get { return locked ?? (sheet != null && sheet.DefaultStyle.Locked); }
            set { locked = value; Notify(); }
        }

        public ICellType CellType
        {
            get { return cellType; }
            set { cellType = value; Notify(); }
        }

        public bool Resizable { get; set; }
        public FarPoint.Win.VisualStyles VisualStyles { get; set; }
        public object Tag { get; set; }

        internal Cell GetCell(Column column)
        {
            Cell cell;
            if (!cells.TryGetValue(column, out cell))
            {
                cell = new Cell(sheet, this, column, false);
                cells.Add(column, cell);
            }
            return cell;
        }

        internal Cell PeekCell(Column column)
        {
            Cell cell;
            cells.TryGetValue(column, out cell);
            return cell;
        }

        internal void ForgetColumn(Column column)
        {
            cells.Remove(column);
        }

        private void Notify()
        {
            if (sheet != null)
            {
                sheet.OnChanged(SheetChange.Content);
            }
        }
    }

    /// <summary>A column of the sheet (or of the row header).</summary>
    public class Column
    {
        private readonly SheetView sheet;
        private readonly List<Cell> headerCells = new List<Cell>();
        private float width = SheetView.DefaultColumnWidth;
        private bool visible = true;
        private ICellType cellType;
        private bool? locked;
        private string dataField;
        private CellHorizontalAlignment horizontalAlignment;
        private Color foreColor = Color.Empty;
        private Color backColor = Color.Empty;
        private Color lockBackColor = Color.Empty;
        private Color lockForeColor = Color.Empty;
        private Model.SortIndicator sortIndicator;
        private readonly StyleInfo headerStyle = new StyleInfo();

        internal Column(SheetView sheet)
        {
            this.sheet = sheet;
            Resizable = true;
            TabStop = true;
            ImeMode = ImeMode.NoControl;
            headerStyle.Changed = Notify;
        }

        internal int IndexValue = -1;
        internal bool? LockedFlag { get { return locked; } }

        public int Index { get { return IndexValue; } }

        /// <summary>Width in pixels; 0 keeps the column out of sight.</summary>
        public float Width
        {
            get { return width; }
            set { width = Math.Max(0, value); Notify(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Notify(); }
        }

        public ICellType CellType
        {
            get { return cellType; }
            set { cellType = value; Notify(); }
        }

        public bool Locked
        {
            get { return locked ?? (sheet != null && sheet.DefaultStyle.Locked); }
            set { locked = value; Notify(); }
        }

        /// <summary>Name of the DataTable column this column shows when the sheet is bound.</summary>
        public string DataField
        {
            get { return dataField; }
            set { dataField = value; Notify(); }
        }

        /// <summary>Header text (the last column-header row).</summary>
        public string Label
        {
            get
            {
                string s = HeaderCell(Math.Max(0, HeaderRowCount - 1)).Text;
                return string.IsNullOrEmpty(s) && sheet != null ? sheet.DefaultLabel(this) : s;
            }
            set { HeaderCell(Math.Max(0, HeaderRowCount - 1)).Value = value; }
        }

        public bool AllowAutoFilter { get; set; }

        public CellHorizontalAlignment HorizontalAlignment
        {
            get { return horizontalAlignment; }
            set { horizontalAlignment = value; Notify(); }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; Notify(); }
        }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; Notify(); }
        }

        public Color LockBackColor
        {
            get { return lockBackColor; }
            set { lockBackColor = value; Notify(); }
        }

        public Color LockForeColor
        {
            get { return lockForeColor; }
            set { lockForeColor = value; Notify(); }
        }

        /// <summary>Style of this column's header cells (colours used by the view).</summary>
        public StyleInfo HeaderStyle { get { return headerStyle; } }

        public ImeMode ImeMode { get; set; }
        public bool Resizable { get; set; }
        public bool TabStop { get; set; }
        public FarPoint.Win.VisualStyles VisualStyles { get; set; }
        public object Tag { get; set; }

        /// <summary>Sort glyph shown in the header.</summary>
        public Model.SortIndicator SortIndicator
        {
            get { return sortIndicator; }
            set { sortIndicator = value; Notify(); }
        }

        /// <summary>Width that fits the header text and every cell's text.</summary>
        public float GetPreferredWidth()
        {
            return sheet != null ? sheet.PreferredWidth(this) : width;
        }

        internal int HeaderRowCount
        {
            get { return sheet != null ? sheet.ColumnHeader.RowCount : 1; }
        }

        internal Cell HeaderCell(int headerRow)
        {
            while (headerCells.Count <= headerRow)
            {
                headerCells.Add(new Cell(sheet, null, this, true));
            }
            return headerCells[headerRow];
        }

        private void Notify()
        {
            if (sheet != null)
            {
                sheet.OnChanged(SheetChange.Content);
            }
        }
    }

    /// <summary>Cells of the sheet or of a header, addressed [row, column].</summary>
    public class CellCollection
    {
        private readonly SheetView sheet;
        private readonly bool header;

        internal CellCollection(SheetView sheet, bool header)
        {
            this.sheet = sheet;
            this.header = header;
        }

        public Cell this[int row, int column]
        {
            get { return Get(row, column); }
        }

        /// <summary>The cell at (row, column). Outside the sheet a detached cell is returned: it
        /// keeps what is set on it but belongs to no row.</summary>
        public Cell Get(int row, int column)
        {
            return header ? sheet.GetHeaderCell(row, column) : sheet.GetCell(row, column);
        }
    }

    /// <summary>The rows or columns of the sheet, or a header's own list of them (own is not null).</summary>
    public abstract class LineCollection<T> : IEnumerable<T>, IEnumerable
    {
        protected readonly SheetView sheet;
        protected readonly List<T> own;

        internal LineCollection(SheetView sheet, List<T> own)
        {
            this.sheet = sheet;
            this.own = own;
        }

        /// <summary>The sheet's own lines.</summary>
        internal abstract List<T> SheetList { get; }

        /// <summary>The sheet's line at index (a detached one outside the sheet).</summary>
        internal abstract T SheetLine(int index);

        /// <summary>Sets the sheet's number of lines.</summary>
        internal abstract void SetSheetCount(int count);

        /// <summary>A new line numbered index (for a header's own list).</summary>
        internal abstract T NewLine(int index);

        protected List<T> List { get { return own ?? SheetList; } }

        public T this[int index]
        {
            get
            {
                if (own != null)
                {
                    while (own.Count <= index)
                    {
                        own.Add(NewLine(own.Count));
                    }
                    return own[index];
                }
                return SheetLine(index);
            }
        }

        public int Count
        {
            get { return List.Count; }
            set
            {
                if (own != null)
                {
                    while (own.Count > value) own.RemoveAt(own.Count - 1);
                    while (own.Count < value) own.Add(NewLine(own.Count));
                }
                else
                {
                    SetSheetCount(value);
                }
            }
        }

        public IEnumerator<T> GetEnumerator() { return new List<T>(List).GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>The columns of the sheet (also reached as ColumnHeader.Columns), or of the row header.</summary>
    public class ColumnCollection : LineCollection<Column>
    {
        private readonly Column defaultColumn = new Column(null);

        internal ColumnCollection(SheetView sheet, List<Column> own) : base(sheet, own)
        {
        }

        internal override List<Column> SheetList { get { return sheet.ColumnList; } }
        internal override Column SheetLine(int index) { return sheet.GetColumn(index); }
        internal override void SetSheetCount(int count) { sheet.ColumnCount = count; }
        internal override Column NewLine(int index) { return new Column(null) { IndexValue = index }; }

        /// <summary>Defaults for new columns (stored).</summary>
        public Column Default { get { return defaultColumn; } }
    }

    /// <summary>The rows of the sheet (also reached as RowHeader.Rows), or of the column header.</summary>
    public class RowCollection : LineCollection<Row>
    {
        private readonly Row defaultRow = new Row(null);

        internal RowCollection(SheetView sheet, List<Row> own) : base(sheet, own)
        {
        }

        internal override List<Row> SheetList { get { return sheet.RowList; } }
        internal override Row SheetLine(int index) { return sheet.GetRow(index); }
        internal override void SetSheetCount(int count) { sheet.RowCount = count; }
        internal override Row NewLine(int index) { return new Row(null) { IndexValue = index }; }

        /// <summary>Defaults for new rows (stored).</summary>
        public Row Default { get { return defaultRow; } }

        /// <summary>Inserts count rows at index.</summary>
        public void Add(int index, int count)
        {
            if (own != null)
            {
                for (int i = 0; i < count; i++) own.Insert(Math.Min(index, own.Count), new Row(null));
                return;
            }
            sheet.AddRows(index, count);
        }

        /// <summary>Removes every row.</summary>
        public void Clear()
        {
            Count = 0;
        }
    }

    /// <summary>The column header of a sheet: one header row by default; its Columns are the
    /// sheet's columns.</summary>
    public class SheetColumnHeader
    {
        private readonly SheetView sheet;
        private readonly List<Row> rows = new List<Row>();
        private readonly StyleInfo defaultStyle = new StyleInfo();
        private readonly CellCollection cells;
        private readonly RowCollection rowCollection;
        private bool visible = true;

        internal SheetColumnHeader(SheetView sheet)
        {
            this.sheet = sheet;
            cells = new CellCollection(sheet, true);
            rows.Add(new Row(null) { IndexValue = 0 });
            rowCollection = new RowCollection(sheet, rows);
            defaultStyle.Changed = () => sheet.OnChanged(SheetChange.Content);
        }

        public CellCollection Cells { get { return cells; } }
        public ColumnCollection Columns { get { return sheet.Columns; } }
        public RowCollection Rows { get { return rowCollection; } }
        public StyleInfo DefaultStyle { get { return defaultStyle; } }

        public int RowCount
        {
            get { return rows.Count; }
            set { rowCollection.Count = Math.Max(0, value); sheet.OnChanged(SheetChange.Content); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; sheet.OnChanged(SheetChange.Content); }
        }
    }

    /// <summary>The row header of a sheet (row numbers); its Rows are the sheet's rows.</summary>
    public class SheetRowHeader
    {
        private readonly SheetView sheet;
        private readonly List<Column> columns = new List<Column>();
        private readonly StyleInfo defaultStyle = new StyleInfo();
        private readonly ColumnCollection columnCollection;
        private bool visible = true;

        internal SheetRowHeader(SheetView sheet)
        {
            this.sheet = sheet;
            columns.Add(new Column(null) { IndexValue = 0, Width = 40 });
            columnCollection = new ColumnCollection(sheet, columns);
            defaultStyle.Changed = () => sheet.OnChanged(SheetChange.Content);
        }

        public ColumnCollection Columns { get { return columnCollection; } }
        public RowCollection Rows { get { return sheet.Rows; } }
        public StyleInfo DefaultStyle { get { return defaultStyle; } }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; sheet.OnChanged(SheetChange.Content); }
        }
    }

    /// <summary>The column footer of a sheet (not shown by the view; stored).</summary>
    public class SheetColumnFooter
    {
        private readonly SheetView sheet;
        private readonly List<Row> rows = new List<Row>();
        private readonly StyleInfo defaultStyle = new StyleInfo();
        private readonly RowCollection rowCollection;

        internal SheetColumnFooter(SheetView sheet)
        {
            this.sheet = sheet;
            rows.Add(new Row(null) { IndexValue = 0 });
            rowCollection = new RowCollection(sheet, rows);
        }

        public ColumnCollection Columns { get { return sheet.Columns; } }
        public RowCollection Rows { get { return rowCollection; } }
        public StyleInfo DefaultStyle { get { return defaultStyle; } }
        public bool Visible { get; set; }
    }

    /// <summary>The filter bar of a sheet (stored; filtering goes through the header menu).</summary>
    public class SheetFilterBar
    {
        private readonly StyleInfo defaultStyle = new StyleInfo();

        public StyleInfo DefaultStyle { get { return defaultStyle; } }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using DrawingManagementCommon.Zokusei;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// The product's spreadsheet control: the FarPoint grid (stand-in in stubs/Spread) with the
    /// switches the screens set. UseSort sorts by a clicked column header (except the columns in
    /// NoSortColumnIndex); UseClipboardCopy copies the selected cells as tab-separated text on
    /// Ctrl+C. The other switches (UseFrozen, UseOutputCsv, UseOutputExcel, UsePreviewKeyDown,
    /// DisplayControled, PerpetuationSerialId) are kept as set; no screen turns them on.
    /// </summary>
    public class DmsSpread : FpSpread
    {
        private int[] noSortColumnIndex = new int[0];

        public DmsSpread()
        {
            KeyHook = OnSpreadKey;
            ColumnHeaderClickHook = OnColumnHeaderClick;
        }

        /// <summary>Whether the screen has already laid the control out (kept as set).</summary>
        public bool DisplayControled { get; set; }

        /// <summary>Columns a header click must not sort.</summary>
        public int[] NoSortColumnIndex
        {
            get { return noSortColumnIndex; }
            set { noSortColumnIndex = value ?? new int[0]; }
        }

        /// <summary>Key under which the layout would be kept between runs (kept as set).</summary>
        public string PerpetuationSerialId { get; set; }

        /// <summary>Ctrl+C copies the selected cells (hidden ones skipped) as tab-separated text.</summary>
        public bool UseClipboardCopy { get; set; }

        public bool UseFrozen { get; set; }
        public bool UseOutputCsv { get; set; }
        public bool UseOutputExcel { get; set; }
        public bool UsePreviewKeyDown { get; set; }

        /// <summary>A left click on a column header sorts the rows by that column, ascending first,
        /// then alternating.</summary>
        public bool UseSort { get; set; }

        /// <summary>No touch layout on this platform.</summary>
        public bool IsTouchLayoutEnabled
        {
            get { return false; }
        }

        /// <summary>How many cells the user may select, from the active sheet's operation mode.</summary>
        public SelectionPolicy SelectionPolicy
        {
            get
            {
                switch (ActiveSheet.OperationMode)
                {
                    case OperationMode.RowMode:
                    case OperationMode.SingleSelect:
                        return SelectionPolicy.Single;
                    default:
                        return SelectionPolicy.MultiRange;
                }
            }
        }

        /// <summary>
        /// Brings the control to a plain list: a sheet exists, unbound, no rows, columns not
        /// generated from data, one header row, no selection or sort, rows selected whole.
        /// </summary>
        public void InitializeSpread()
        {
            SheetView sheet = ActiveSheet;
            sheet.DataSource = null;
            sheet.AutoGenerateColumns = false;
            sheet.RowCount = 0;
            sheet.ClearSelection();
            sheet.ColumnHeader.RowCount = 1;
            foreach (Column column in sheet.Columns)
            {
                column.SortIndicator = SortIndicator.None;
            }
            sheet.OperationMode = OperationMode.ExtendedSelect;
        }

        /// <summary>Sets the column header's height so every visible header text fits (wrapped) in
        /// its column's width.</summary>
        public void SetHeaderHeightFit()
        {
            SheetView sheet = ActiveSheet;
            int best = 20;
            foreach (Column column in sheet.Columns)
            {
                if (!column.Visible || column.Width <= 0)
                {
                    continue;
                }
                string label = column.Label;
                if (string.IsNullOrEmpty(label))
                {
                    continue;
                }
                Size size = TextRenderer.MeasureText(label, Font, new Size(Math.Max(1, (int)column.Width - 6), int.MaxValue),
                    TextFormatFlags.WordBreak);
                best = Math.Max(best, size.Height + 8);
            }
            sheet.ColumnHeader.Rows[sheet.ColumnHeader.RowCount - 1].Height = best;
        }

        /// <summary>
        /// Appends one column per attribute item, in list order: bound to the item's data column
        /// (BindColumnName), headed by its name, shown through its display cell type, as wide as its
        /// WIDTH (0 hides it), not editable.
        /// </summary>
        public void addZokuseiColumn(List<ZokuseiKomoku> cols)
        {
            if (cols == null)
            {
                return;
            }
            SheetView sheet = ActiveSheet;
            int start = sheet.ColumnCount;
            sheet.ColumnCount = start + cols.Count;
            for (int i = 0; i < cols.Count; i++)
            {
                ZokuseiKomoku item = cols[i];
                Column column = sheet.Columns[start + i];
                column.DataField = item.BindColumnName();
                column.Label = item.ColumnHeaderName();
                column.CellType = item.createZokuseiCellType();
                column.Width = Math.Max(0, item.WIDTH);
                column.Visible = item.WIDTH > 0;
                column.Locked = true;
            }
        }

        /// <summary>Puts a hidden column bound to <paramref name="dataField"/> at <paramref name="column"/>.</summary>
        public void addHiddenColumn(int column, string dataField)
        {
            SheetView sheet = ActiveSheet;
            if (sheet.ColumnCount <= column)
            {
                sheet.ColumnCount = column + 1;
            }
            Column c = sheet.Columns[column];
            c.DataField = dataField;
            c.Label = dataField;
            c.Visible = false;
            c.Locked = true;
        }

        private bool OnSpreadKey(Keys keys)
        {
            if (UseClipboardCopy && keys == (Keys.Control | Keys.C))
            {
                SheetView.SetClipboardText(ActiveSheet.GetSelectionText(false, true));
                return true;
            }
            return false;
        }

        private bool OnColumnHeaderClick(int column, MouseButtons button)
        {
            if (!UseSort || button != MouseButtons.Left || NoSortColumnIndex.Contains(column))
            {
                return false;
            }
            SheetView sheet = ActiveSheet;
            if (column < 0 || column >= sheet.ColumnCount)
            {
                return false;
            }
            bool ascending = sheet.Columns[column].SortIndicator != SortIndicator.Ascending;
            sheet.SortRows(column, ascending);
            return true;
        }
    }

    /// <summary>Spread helpers the screens call on a sheet.</summary>
    public static class DmsSpreadExtensions
    {
        /// <summary>The DmsSpread showing this sheet (null when it is not on one).</summary>
        public static DmsSpread GetParentSpreadControl(this SheetView sheet)
        {
            return sheet == null ? null : sheet.Owner as DmsSpread;
        }
    }
}

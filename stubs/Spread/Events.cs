// Stand-in for the FarPoint Spread grid, written from the client's calls only. This file holds the
// event argument classes and delegates the forms subscribe to; FpSpread raises them from the user's
// clicks, edits and keys on the grid.
using System;
using System.Windows.Forms;

namespace FarPoint.Win.Spread
{
    /// <summary>A mouse click (or double click) on a data cell, a column header or a row header.
    /// Row / Column are -1 where the click is on the other header.</summary>
    public class CellClickEventArgs : EventArgs
    {
        public CellClickEventArgs(SpreadView view, int row, int column, int x, int y, MouseButtons button,
            bool columnHeader, bool rowHeader, bool columnFooter)
        {
            View = view;
            Row = row;
            Column = column;
            X = x;
            Y = y;
            Button = button;
            ColumnHeader = columnHeader;
            RowHeader = rowHeader;
            ColumnFooter = columnFooter;
        }

        public SpreadView View { get; private set; }
        public int Row { get; private set; }
        public int Column { get; private set; }
        /// <summary>Position relative to the spread control.</summary>
        public int X { get; private set; }
        public int Y { get; private set; }
        public MouseButtons Button { get; private set; }
        public bool ColumnHeader { get; private set; }
        public bool RowHeader { get; private set; }
        public bool ColumnFooter { get; private set; }
        /// <summary>Set by a handler to stop the default reaction (for a double click: the editor).</summary>
        public bool Cancel { get; set; }
    }

    public delegate void CellClickEventHandler(object sender, CellClickEventArgs e);

    /// <summary>Something happened in a cell's editor: a button / check box / link was pressed, a
    /// combo list dropped down or changed, the text was typed.</summary>
    public class EditorNotifyEventArgs : EventArgs
    {
        public EditorNotifyEventArgs(SpreadView view, Control editingControl, int row, int column)
        {
            View = view;
            EditingControl = editingControl;
            Row = row;
            Column = column;
        }

        public SpreadView View { get; private set; }
        public Control EditingControl { get; private set; }
        public int Row { get; private set; }
        public int Column { get; private set; }
    }

    public delegate void EditorNotifyEventHandler(object sender, EditorNotifyEventArgs e);

    /// <summary>A cell's value was changed by the user (written to the sheet before this is raised).</summary>
    public class ChangeEventArgs : EventArgs
    {
        public ChangeEventArgs(SpreadView view, int row, int column)
        {
            View = view;
            Row = row;
            Column = column;
        }

        public SpreadView View { get; private set; }
        public int Row { get; private set; }
        public int Column { get; private set; }
    }

    public delegate void ChangeEventHandler(object sender, ChangeEventArgs e);

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(SpreadView view, SheetView sheet, Model.CellRange range)
        {
            View = view;
            Sheet = sheet;
            Range = range;
        }

        public SpreadView View { get; private set; }
        public SheetView Sheet { get; private set; }
        public Model.CellRange Range { get; private set; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    /// <summary>The active cell is about to move from (Row, Column) to (NewRow, NewColumn).</summary>
    public class LeaveCellEventArgs : EventArgs
    {
        public LeaveCellEventArgs(SpreadView view, int row, int column, int newRow, int newColumn)
        {
            View = view;
            Row = row;
            Column = column;
            NewRow = newRow;
            NewColumn = newColumn;
        }

        public SpreadView View { get; private set; }
        public int Row { get; private set; }
        public int Column { get; private set; }
        public int NewRow { get; private set; }
        public int NewColumn { get; private set; }
        /// <summary>Set by a handler to keep the active cell where it is.</summary>
        public bool Cancel { get; set; }
    }

    public delegate void LeaveCellEventHandler(object sender, LeaveCellEventArgs e);

    /// <summary>One run of columns whose width the user changed.</summary>
    public class ColumnWidthChangeExtents
    {
        public ColumnWidthChangeExtents(int firstColumn, int lastColumn)
        {
            FirstColumn = firstColumn;
            LastColumn = lastColumn;
        }

        public int FirstColumn { get; private set; }
        public int LastColumn { get; private set; }
    }

    public class ColumnWidthChangedEventArgs : EventArgs
    {
        public ColumnWidthChangedEventArgs(ColumnWidthChangeExtents[] columnList)
        {
            ColumnList = columnList;
        }

        public ColumnWidthChangeExtents[] ColumnList { get; private set; }
    }

    public delegate void ColumnWidthChangedEventHandler(object sender, ColumnWidthChangedEventArgs e);

    /// <summary>The user dragged Count rows from FromIndex and dropped them at ToIndex.</summary>
    public class DragMoveCompletedEventArgs : EventArgs
    {
        public DragMoveCompletedEventArgs(int fromIndex, int toIndex, int count)
        {
            FromIndex = fromIndex;
            ToIndex = toIndex;
            Count = count;
        }

        public int FromIndex { get; private set; }
        public int ToIndex { get; private set; }
        public int Count { get; private set; }
    }

    public delegate void DragMoveCompletedEventHandler(object sender, DragMoveCompletedEventArgs e);

    /// <summary>The user chose a filter value for a column from its header menu.</summary>
    public class AutoFilteredColumnEventArgs : EventArgs
    {
        public AutoFilteredColumnEventArgs(int column)
        {
            Column = column;
        }

        public int Column { get; private set; }
    }

    public delegate void AutoFilteredColumnEventHandler(object sender, AutoFilteredColumnEventArgs e);

    /// <summary>An edit the grid refuses (e.g. typing into a locked cell of a protected sheet).</summary>
    public class ErrorEventArgs : EventArgs
    {
        public ErrorEventArgs(EditError editError, int row, int column)
        {
            EditError = editError;
            Row = row;
            Column = column;
        }

        public EditError EditError { get; private set; }
        public int Row { get; private set; }
        public int Column { get; private set; }
        public bool Cancel { get; set; }
    }

    public delegate void ErrorEventHandler(object sender, ErrorEventArgs e);
}

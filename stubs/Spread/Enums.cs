// Stand-in for the FarPoint Spread grid (FarPoint.Win.Spread and sub-namespaces), written from the
// client's calls only: no vendor package is served. This file holds the enumerations and the small
// static "skin" holders the client names. Only the members the client uses are given, plus the few
// the stand-in itself needs to work.
namespace FarPoint.Win
{
    /// <summary>Visual style switch of the grid parts (stored only).</summary>
    public enum VisualStyles
    {
        Auto,
        On,
        Off,
    }

    /// <summary>Horizontal placement of a picture inside a cell.</summary>
    public enum HorizontalAlignment
    {
        Left,
        Center,
        Right,
    }

    /// <summary>Focus rectangle of a check-box cell (stored only).</summary>
    public enum FocusRectangle
    {
        None,
        HorizontalLight,
    }
}

namespace FarPoint.Win.Spread
{
    /// <summary>Actions an <see cref="InputMap"/> binds to key strokes.</summary>
    public enum SpreadActions
    {
        None,
        CancelEditing,
        ClearCell,
        ClipboardCopy,
        ClipboardCopyAsStringSkipHidden,
        ClipboardCut,
        ClipboardCutAsStringSkipHidden,
        ClipboardPasteAll,
        ClipboardPasteAsStringSkipHidden,
        ComboShowList,
        DateTimeNow,
        ExtendToFirstCell,
        ExtendToFirstColumn,
        ExtendToLastCell,
        ExtendToLastColumn,
        ExtendToNextColumnVisual,
        ExtendToNextPageOfColumns,
        ExtendToNextPageOfRows,
        ExtendToNextRow,
        ExtendToPreviousColumnVisual,
        ExtendToPreviousPageOfColumns,
        ExtendToPreviousPageOfRows,
        ExtendToPreviousRow,
        MoveToFirstCell,
        MoveToFirstColumn,
        MoveToLastCell,
        MoveToLastColumn,
        MoveToNextColumnVisual,
        MoveToNextColumnWrap,
        MoveToNextPageOfColumns,
        MoveToNextPageOfRows,
        MoveToNextRow,
        MoveToPreviousColumnVisual,
        MoveToPreviousColumnWrap,
        MoveToPreviousPageOfColumns,
        MoveToPreviousPageOfRows,
        MoveToPreviousRow,
        Redo,
        SelectColumn,
        SelectRow,
        SelectSheet,
        ShowSubEditor,
        StartEditing,
        StartEditingFormula,
        StopEditing,
        Undo,
    }

    public enum InputMapMode
    {
        WhenFocused,
        WhenAncestorOfFocused,
    }

    /// <summary>How the user may select and edit: Normal (cells, editable), ReadOnly (cells, no edit),
    /// RowMode (whole rows, editable), SingleSelect (one row, no edit), MultiSelect / ExtendedSelect
    /// (several rows, no edit).</summary>
    public enum OperationMode
    {
        Normal,
        ReadOnly,
        RowMode,
        SingleSelect,
        MultiSelect,
        ExtendedSelect,
    }

    public enum CellHorizontalAlignment
    {
        General,
        Left,
        Center,
        Right,
    }

    public enum CellVerticalAlignment
    {
        General,
        Top,
        Center,
        Bottom,
    }

    public enum SplitBoxPolicy
    {
        AsNeeded,
        Never,
        Always,
    }

    public enum ScrollBarPolicy
    {
        AsNeeded,
        Never,
        Always,
    }

    [System.Flags]
    public enum SelectionBlockOptions
    {
        None = 0,
        Cells = 1,
        Rows = 2,
        Columns = 4,
        Sheet = 8,
    }

    public enum SelectionStyles
    {
        None,
        SelectionColors,
        SelectionRenderer,
        Both,
    }

    public enum VerticalPosition
    {
        Top,
        Center,
        Bottom,
        Nearest,
    }

    public enum HorizontalPosition
    {
        Left,
        Center,
        Right,
        Nearest,
    }

    public enum CursorType
    {
        Normal,
    }

    [System.Flags]
    public enum ClipboardOptions
    {
        NoHeaders = 0,
        AllHeaders = 1,
    }

    public enum ClipboardCopyOptions
    {
        None,
        IncludeHeadersAll,
    }

    public enum ClipboardPasteOptions
    {
        All,
        Values,
    }

    public enum AutoFilterMode
    {
        None,
        EnhancedContextMenu,
    }

    public enum EditError
    {
        IsReadOnly,
        InvalidValue,
    }

    public enum UseFocusState
    {
        None,
        Focused,
    }

    /// <summary>Look of the whole control (stored only).</summary>
    public sealed class SpreadSkin
    {
        internal SpreadSkin(string name) { Name = name; }
        public string Name { get; private set; }
    }

    public static class DefaultSpreadSkins
    {
        public static readonly SpreadSkin Classic = new SpreadSkin("Classic");
    }

    /// <summary>Look of one sheet (stored only).</summary>
    public sealed class SheetSkin
    {
        internal SheetSkin(string name) { Name = name; }
        public string Name { get; private set; }
    }

    public static class DefaultSkins
    {
        public static readonly SheetSkin Default = new SheetSkin("Default");
    }
}

namespace FarPoint.Win.Spread.CellType
{
    public enum DateTimeFormat
    {
        ShortDate,
        LongDate,
        ShortDateWithTime,
        TimeOnly,
        UserDefined,
    }

    /// <summary>What a combo cell stores as its value: the item index, the item text, or the
    /// parallel ItemData entry.</summary>
    public enum EditorValue
    {
        Index,
        String,
        ItemData,
    }

    public enum CurrencyPositiveFormat
    {
        SymbolNumber,
        NumberSymbol,
        SymbolNSpaceAndNumber,
        NumberNSpaceSymbol,
    }

    public enum CurrencyNegativeFormat
    {
        MinusSymbolNumber,
        MinusNumberSymbol,
        SymbolNSpaceAndNumber,
        NumberNSpaceSymbol,
    }
}

namespace FarPoint.Win.Spread.Model
{
    public enum ReferenceStyle
    {
        A1,
        R1C1,
    }

    public enum SortIndicator
    {
        None,
        Ascending,
        Descending,
    }

    public enum SelectionPolicy
    {
        Single,
        Range,
        MultiRange,
    }
}

// Stand-in for the FarPoint Spread grid, written from the client's calls only. This file holds
// FpSpread, the control. It keeps the sheets (SheetView, the model) and shows the active one through
// a Windows Forms DataGridView filling the control: column headers from the column labels, row
// numbers, values formatted by cell type (check boxes, combos, buttons, links, images), locked cells
// read-only, colours. The user's clicks, edits and keys on that grid are turned into the Spread
// events the forms subscribe to (CellClick, CellDoubleClick, LeaveCell, SelectionChanged,
// EditModeOn / EditChange / EditModeOff / Change, ButtonClicked, ComboDropDown / ComboSelChange,
// ColumnWidthChanged, RowDragMoveCompleted, AutoFilteredColumn, Error), after the model has been
// updated. Changes made to the model in code are gathered and shown when the UI next handles its messages.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    /// <summary>The spreadsheet control.</summary>
    public class FpSpread : Control, ISupportInitialize
    {
        private readonly SheetViewCollection sheets;
        private readonly SpreadGrid grid;
        private readonly SpreadView rootView;
        private readonly SpreadScrollBar horizontalScrollBar = new SpreadScrollBar();
        private readonly SpreadScrollBar verticalScrollBar = new SpreadScrollBar();
        private readonly NamedStyleCollection namedStyles = new NamedStyleCollection();
        private readonly Dictionary<string, InputMap> inputMaps = new Dictionary<string, InputMap>();

        private SheetChange dirty = SheetChange.Structure | SheetChange.Selection;
        private bool syncScheduled;
        private bool syncing;
        private int initDepth;
        private SheetView shownSheet;
        private bool showActivePending;
        private VerticalPosition showVertical;
        private ScrollBarPolicy horizontalScrollBarPolicy;
        private ScrollBarPolicy verticalScrollBarPolicy;
        private Control editingControl;
        private int dragFromRow = -1;
        private int inputDepth;
        private bool selectionPending;
        private bool editorArmed;
        private bool editRequested;

        /// <summary>Key handler added by a subclass (true = handled).</summary>
        internal Func<Keys, bool> KeyHook;
        /// <summary>Column-header click handler added by a subclass (true = handled).</summary>
        internal Func<int, MouseButtons, bool> ColumnHeaderClickHook;

        public FpSpread()
        {
            sheets = new SheetViewCollection(this);
            rootView = new SpreadView(this);
            AutoClipboard = true;
            PaintSelectionHeader = true;
            grid = new SpreadGrid(this);
            grid.Dock = DockStyle.Fill;
            Controls.Add(grid);
            grid.CurrentCellChanged += Grid_CurrentCellChanged;
            grid.SelectionChanged += Grid_SelectionChanged;
            grid.CellBeginEdit += Grid_CellBeginEdit;
            grid.EditingControlShowing += Grid_EditingControlShowing;
            grid.CellEndEdit += Grid_CellEndEdit;
            grid.CellMouseClick += Grid_CellMouseClick;
            grid.ColumnWidthChanged += Grid_ColumnWidthChanged;
            grid.DataError += Grid_DataError;
            grid.CellPainting += Grid_CellPainting;
        }

        // ------------------------------------------------------------------ events

        public event CellClickEventHandler CellClick;
        public event CellClickEventHandler CellDoubleClick;
        public event EditorNotifyEventHandler ButtonClicked;
        public event EditorNotifyEventHandler ComboDropDown;
        public event EditorNotifyEventHandler ComboSelChange;
        public event EditorNotifyEventHandler EditChange;
        public event EventHandler EditModeOn;
        public event EventHandler EditModeOff;
        public event ChangeEventHandler Change;
        public event SelectionChangedEventHandler SelectionChanged;
        public event LeaveCellEventHandler LeaveCell;
        public event ColumnWidthChangedEventHandler ColumnWidthChanged;
        public event DragMoveCompletedEventHandler RowDragMoveCompleted;
        public event AutoFilteredColumnEventHandler AutoFilteredColumn;
        public event ErrorEventHandler Error;

        // ------------------------------------------------------------------ sheets

        public SheetViewCollection Sheets { get { return sheets; } }

        /// <summary>The sheet shown (the first one; a blank sheet is added if there is none).</summary>
        public SheetView ActiveSheet
        {
            get
            {
                if (sheets.Count == 0)
                {
                    sheets.Add(new SheetView());
                }
                // This stub always shows and returns the first sheet, and its getter adds a blank
                // sheet when there is none; OnSheetChanged and SyncNow also read sheet 0 only. In
                // Spread, the active sheet is the one at ActiveSheetIndex, so it need not be the
                // first.
                return sheets[0];
            }
        }

        /// <summary>The active sheet's data source.</summary>
        public object DataSource
        {
            get { return ActiveSheet.DataSource; }
            set { ActiveSheet.DataSource = value; }
        }

        public SpreadView GetRootWorkbook()
        {
            return rootView;
        }

        // ------------------------------------------------------------------ settings

        public SpreadScrollBar HorizontalScrollBar { get { return horizontalScrollBar; } }
        public SpreadScrollBar VerticalScrollBar { get { return verticalScrollBar; } }

        public ScrollBarPolicy HorizontalScrollBarPolicy
        {
            get { return horizontalScrollBarPolicy; }
            set { horizontalScrollBarPolicy = value; ApplyScrollBars(); }
        }

        public ScrollBarPolicy VerticalScrollBarPolicy
        {
            get { return verticalScrollBarPolicy; }
            set { verticalScrollBarPolicy = value; ApplyScrollBars(); }
        }

        /// <summary>
        /// ColumnSplitBoxPolicy, RowSplitBoxPolicy, FocusRenderer, Skin, VisualStyles,
        /// AllowUserZoom, AllowUndo, AllowRowMoveMultiple, PaintSelectionHeader and
        /// SelectionBlockOptions are only stored in this stub and change nothing on screen or in
        /// the keys. In Spread they govern split boxes, focus painting, skins, zooming, undo,
        /// multi-row moves, header highlighting and block selection.
        /// </summary>
        public SplitBoxPolicy ColumnSplitBoxPolicy { get; set; }
        public SplitBoxPolicy RowSplitBoxPolicy { get; set; }
        public IFocusIndicatorRenderer FocusRenderer { get; set; }
        public SpreadSkin Skin { get; set; }
        public NamedStyleCollection NamedStyles { get { return namedStyles; } }
        public FarPoint.Win.VisualStyles VisualStyles { get; set; }
        public bool AllowUserZoom { get; set; }
        public bool AllowUndo { get; set; }
        /// <summary>Lets the user drag a row by its header to another place (RowDragMoveCompleted).</summary>
        public bool AllowRowMove { get; set; }
        public bool AllowRowMoveMultiple { get; set; }
        /// <summary>Clipboard keys of the input maps act on the system clipboard (default true).</summary>
        public bool AutoClipboard { get; set; }
        public bool PaintSelectionHeader { get; set; }
        public bool PaintActiveCellInSelection { get; set; }
        public ClipboardOptions ClipboardOptions { get; set; }
        public SelectionBlockOptions SelectionBlockOptions { get; set; }

        public override bool AllowDrop
        {
            get { return base.AllowDrop; }
            set
            {
                base.AllowDrop = value;
                if (grid != null)
                {
                    grid.AllowDrop = value;
                }
            }
        }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            grid.ContextMenuStrip = ContextMenuStrip;
        }

        public InputMap GetInputMap(InputMapMode mode)
        {
            return GetInputMap(mode, sheets.Count > 0 ? ActiveSheet.OperationMode : OperationMode.Normal);
        }

        internal InputMap GetInputMap(InputMapMode mode, OperationMode operationMode)
        {
            string key = mode + "/" + operationMode;
            InputMap map;
            if (!inputMaps.TryGetValue(key, out map))
            {
                // A map asked for the first time starts empty here, while Spread's input maps come
                // filled with its default key bindings. Keys that no map binds fall through to the
                // DataGridView's own navigation and editing. Move and extend actions are not
                // carried out by this stub even when they are mapped (GridCommandKey handles only
                // None, editing, list and clipboard actions).
                map = new InputMap();
                inputMaps[key] = map;
            }
            return map;
        }

        public void SetInputMap(InputMapMode mode, OperationMode operationMode, InputMap map)
        {
            inputMaps[mode + "/" + operationMode] = map ?? new InputMap();
        }

        /// <summary>Cursor over the cells.</summary>
        public void SetCursor(CursorType type, Cursor cursor)
        {
            // The CursorType argument is ignored, so the one cursor covers the whole grid.
            // Spread's SetCursor sets the cursor only for the area the type names.
            grid.Cursor = cursor ?? Cursors.Default;
        }

        /// <summary>Scrolls the active cell into view.</summary>
        public void ShowActiveCell(VerticalPosition vertical, HorizontalPosition horizontal)
        {
            // Only rows are scrolled: the horizontal position is ignored, and Nearest is handled
            // like Top (see ScrollToActive). Spread scrolls in both directions and moves as little
            // as needed for Nearest.
            showActivePending = true;
            showVertical = vertical;
            ScheduleSync();
        }

        /// <summary>The data cell under (x, y) in control coordinates, or (-1, -1, -1, -1).</summary>
        public CellRange GetCellFromPixel(int rowViewportIndex, int columnViewportIndex, int x, int y)
        {
            SyncNow();
            // Both viewport indices are ignored and the point is tested against the single grid,
            // whereas Spread measures the point within the given viewport of a split view.
            DataGridView.HitTestInfo hit = grid.HitTest(x - grid.Left, y - grid.Top);
            if (hit.Type == DataGridViewHitTestType.Cell && hit.RowIndex >= 0 && hit.ColumnIndex >= 0)
            {
                return new CellRange(hit.RowIndex, hit.ColumnIndex, 1, 1);
            }
            return new CellRange(-1, -1, -1, -1);
        }

        internal CellRange HitTestColumnHeader(int x, int y)
        {
            SyncNow();
            DataGridView.HitTestInfo hit = grid.HitTest(x - grid.Left, y - grid.Top);
            if (hit.Type == DataGridViewHitTestType.ColumnHeader && hit.ColumnIndex >= 0)
            {
                return new CellRange(0, hit.ColumnIndex, 1, 1);
            }
            return new CellRange(-1, -1, -1, -1);
        }

        internal SpreadEditorInfo GetEditorInfo(SheetView sheet)
        {
            if (sheet == shownSheet && grid.IsCurrentCellInEditMode && grid.CurrentCell != null)
            {
                return new SpreadEditorInfo(grid.CurrentCell.RowIndex, grid.CurrentCell.ColumnIndex, grid.EditingControl);
            }
            return null;
        }

        /// <summary>The inner grid (for the subclass in the common library).</summary>
        internal DataGridView Grid { get { return grid; } }

        // ------------------------------------------------------------------ ISupportInitialize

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
            if (initDepth == 0)
            {
                dirty |= SheetChange.Structure | SheetChange.Selection;
                ScheduleSync();
            }
        }

        // ------------------------------------------------------------------ model -> view

        internal void OnSheetsChanged()
        {
            dirty |= SheetChange.Structure | SheetChange.Selection;
            ScheduleSync();
        }

        internal void OnSheetChanged(SheetView sheet, SheetChange change)
        {
            if (sheets.Count == 0 || sheet != sheets[0])
            {
                return;
            }
            dirty |= change;
            ScheduleSync();
        }

        private void ScheduleSync()
        {
            if (syncScheduled || IsDisposed)
            {
                return;
            }
            if (IsHandleCreated && InvokeRequired)
            {
                // Changes made on another thread are shown by the UI thread.
                BeginInvoke(new MethodInvoker(ScheduleSync));
                return;
            }
            syncScheduled = true;
            if (IsHandleCreated)
            {
                // Posted to the control's queue, so that every message loop shows it: Mono raises
                // Application.Idle in Application.Run's loop only, not in Application.DoEvents.
                BeginInvoke(new EventHandler(RunScheduledSync), this, EventArgs.Empty);
                return;
            }
            Application.Idle += RunScheduledSync;
        }

        private void RunScheduledSync(object sender, EventArgs e)
        {
            Application.Idle -= RunScheduledSync;
            syncScheduled = false;
            if (!IsDisposed)
            {
                SyncNow();
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            dirty |= SheetChange.Structure | SheetChange.Selection;
            // also ends a sync that waited for Application.Idle
            RunScheduledSync(this, EventArgs.Empty);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                SyncNow();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (syncScheduled)
            {
                Application.Idle -= RunScheduledSync;
                syncScheduled = false;
            }
            base.Dispose(disposing);
        }

        /// <summary>Brings the grid up to date with the active sheet now.</summary>
        internal void SyncNow()
        {
            if (syncing || initDepth > 0 || IsDisposed)
            {
                return;
            }
            SheetView sheet = sheets.Count > 0 ? sheets[0] : null;
            if (sheet != shownSheet)
            {
                dirty |= SheetChange.Structure | SheetChange.Selection;
                shownSheet = sheet;
            }
            if (dirty == SheetChange.None && !showActivePending)
            {
                return;
            }
            SheetChange todo = dirty;
            dirty = SheetChange.None;
            syncing = true;
            try
            {
                if (sheet == null)
                {
                    grid.Rows.Clear();
                    grid.Columns.Clear();
                    return;
                }
                if ((todo & SheetChange.Structure) != 0 && grid.IsCurrentCellInEditMode)
                {
                    grid.CancelEdit();
                    grid.EndEdit();
                }
                SyncColumns(sheet);
                SyncRows(sheet);
                if ((todo & (SheetChange.Selection | SheetChange.Structure)) != 0)
                {
                    SyncSelection(sheet);
                }
                if (showActivePending)
                {
                    showActivePending = false;
                    ScrollToActive(sheet);
                }
            }
            finally
            {
                syncing = false;
            }
        }

        private void ApplyScrollBars()
        {
            if (grid == null)
            {
                return;
            }
            bool h = horizontalScrollBarPolicy != ScrollBarPolicy.Never;
            bool v = verticalScrollBarPolicy != ScrollBarPolicy.Never;
            // AsNeeded and Always map to the same DataGridView setting, which shows a bar only
            // when the content overflows. So Always does not force a bar to stay visible here as
            // it does in Spread; only Never hides one.
            grid.ScrollBars = h && v ? ScrollBars.Both : h ? ScrollBars.Horizontal : v ? ScrollBars.Vertical : ScrollBars.None;
        }

        private void SyncColumns(SheetView sheet)
        {
            List<Column> cols = sheet.ColumnList;
            while (grid.Columns.Count > cols.Count)
            {
                grid.Columns.RemoveAt(grid.Columns.Count - 1);
            }
            while (grid.Columns.Count < cols.Count)
            {
                DataGridViewTextBoxColumn gc = new DataGridViewTextBoxColumn();
                gc.SortMode = DataGridViewColumnSortMode.Programmatic;
                gc.MinimumWidth = 2;
                grid.Columns.Add(gc);
            }
            EnhancedColumnHeaderRenderer renderer = sheet.ColumnHeader.DefaultStyle.Renderer as EnhancedColumnHeaderRenderer;
            bool wrap = renderer == null || renderer.WordWrap;
            Color headerBack = sheet.ColumnHeader.DefaultStyle.BackColor;
            Color headerFore = sheet.ColumnHeader.DefaultStyle.ForeColor;
            grid.EnableHeadersVisualStyles = false;
            DataGridViewCellStyle hs = grid.ColumnHeadersDefaultCellStyle;
            DataGridViewTriState wrapMode = wrap ? DataGridViewTriState.True : DataGridViewTriState.False;
            if (hs.WrapMode != wrapMode) hs.WrapMode = wrapMode;
            Color hb = headerBack.IsEmpty ? SystemColors.Control : headerBack;
            if (hs.BackColor != hb) hs.BackColor = hb;
            Color hf = headerFore.IsEmpty ? SystemColors.ControlText : headerFore;
            if (hs.ForeColor != hf) hs.ForeColor = hf;

            int frozen = Math.Min(sheet.FrozenColumnCount, cols.Count);
            for (int c = 0; c < cols.Count; c++)
            {
                Column col = cols[c];
                DataGridViewColumn gc = grid.Columns[c];
                string label = col.Label ?? string.Empty;
                if (gc.HeaderText != label) gc.HeaderText = label;
                int width = (int)Math.Round(col.Width);
                bool visible = col.Visible && width > 0;
                if (gc.Visible != visible) gc.Visible = visible;
                if (visible && gc.Width != Math.Max(gc.MinimumWidth, width)) gc.Width = Math.Max(gc.MinimumWidth, width);
                bool isFrozen = c < frozen;
                if (gc.Frozen != isFrozen) gc.Frozen = isFrozen;
                DataGridViewTriState resizable = col.Resizable ? DataGridViewTriState.True : DataGridViewTriState.False;
                if (gc.Resizable != resizable) gc.Resizable = resizable;
                SortOrder glyph = col.SortIndicator == SortIndicator.Ascending ? SortOrder.Ascending
                    : col.SortIndicator == SortIndicator.Descending ? SortOrder.Descending : SortOrder.None;
                if (gc.HeaderCell.SortGlyphDirection != glyph) gc.HeaderCell.SortGlyphDirection = glyph;
                Cell head = col.HeaderCell(0);
                DataGridViewContentAlignment ha = ToAlignment(head.HorizontalAlignment, head.VerticalAlignment, false);
                if (gc.HeaderCell.Style.Alignment != ha) gc.HeaderCell.Style.Alignment = ha;
                Color cf = col.HeaderStyle.ForeColor;
                if (gc.HeaderCell.Style.ForeColor != cf) gc.HeaderCell.Style.ForeColor = cf;
                Color cb = col.HeaderStyle.BackColor;
                if (gc.HeaderCell.Style.BackColor != cb) gc.HeaderCell.Style.BackColor = cb;
                string filter = sheet.GetColumnFilter(c);
                string tip = filter != null ? "= " + filter : null;
                if (gc.HeaderCell.ToolTipText != (tip ?? string.Empty)) gc.HeaderCell.ToolTipText = tip ?? string.Empty;
            }

            bool showHeader = sheet.ColumnHeader.Visible;
            if (grid.ColumnHeadersVisible != showHeader) grid.ColumnHeadersVisible = showHeader;
            if (showHeader)
            {
                // All column-header rows are drawn as one DataGridView header here, their heights
                // added together and only the column label shown, with at least 20 pixels; Spread
                // draws each header row separately. For example, two header rows of 18.4 and 18.6
                // round to 18 and 19, giving a 37-pixel header.
                int h = 0;
                for (int i = 0; i < sheet.ColumnHeader.RowCount; i++)
                {
                    h += (int)Math.Round(sheet.ColumnHeader.Rows[i].Height);
                }
                h = Math.Max(h, 20);
                if (grid.ColumnHeadersHeightSizeMode != DataGridViewColumnHeadersHeightSizeMode.DisableResizing)
                {
                    grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                }
                if (grid.ColumnHeadersHeight != h) grid.ColumnHeadersHeight = h;
            }
            bool showRowHeader = sheet.RowHeader.Visible;
            if (grid.RowHeadersVisible != showRowHeader) grid.RowHeadersVisible = showRowHeader;
            if (showRowHeader)
            {
                int w = Math.Max(20, (int)Math.Round(sheet.RowHeader.Columns[0].Width));
                if (grid.RowHeadersWidth != w) grid.RowHeadersWidth = w;
            }
            if (!sheet.SelectionBackColor.IsEmpty && grid.DefaultCellStyle.SelectionBackColor != sheet.SelectionBackColor)
            {
                grid.DefaultCellStyle.SelectionBackColor = sheet.SelectionBackColor;
                grid.DefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
            }
        }

        private void SyncRows(SheetView sheet)
        {
            List<Row> rows = sheet.RowList;
            List<Column> cols = sheet.ColumnList;
            if (grid.Rows.Count > rows.Count)
            {
                if (rows.Count == 0)
                {
                    grid.Rows.Clear();
                }
                else
                {
                    while (grid.Rows.Count > rows.Count)
                    {
                        grid.Rows.RemoveAt(grid.Rows.Count - 1);
                    }
                }
            }
            if (grid.Rows.Count < rows.Count && cols.Count > 0)
            {
                grid.Rows.Add(rows.Count - grid.Rows.Count);
            }
            if (cols.Count == 0)
            {
                return;
            }
            bool rowMode = sheet.IsRowSelectionMode;
            for (int r = 0; r < rows.Count && r < grid.Rows.Count; r++)
            {
                Row row = rows[r];
                DataGridViewRow gr = grid.Rows[r];
                bool visible = row.Visible && !row.FilteredOut;
                if (gr.Visible != visible)
                {
                    try
                    {
                        gr.Visible = visible;
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
                int height = Math.Max(2, (int)Math.Round(row.Height));
                if (gr.Height != height) gr.Height = height;
                // The header shows the 1-based row position, refreshed on every sync, so any text
                // set for the row header in the model is not shown here, unlike Spread. After
                // MoveRowFromView, the numbers therefore follow the new order.
                string number = (r + 1).ToString();
                if (!Equals(gr.HeaderCell.Value, number)) gr.HeaderCell.Value = number;
                for (int c = 0; c < cols.Count; c++)
                {
                    SyncCell(sheet, gr, row, cols[c], c);
                }
            }
            grid.MultiSelect = sheet.IsMultiSelect;
            DataGridViewSelectionMode mode = rowMode ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.RowHeaderSelect;
            if (grid.SelectionMode != mode)
            {
                grid.SelectionMode = mode;
            }
        }

        /// <summary>What a custom-painted check-box cell shows.</summary>
        private sealed class CheckPaint
        {
            public bool Checked;
            public string Caption;
            public Image Image;
            public int PaddingLeft;
        }

        private void SyncCell(SheetView sheet, DataGridViewRow gr, Row row, Column col, int c)
        {
            Cell cell = row.GetCell(col);
            BaseCellType type = cell.EffectiveType;
            object value = cell.Value;
            CellKind kind = type.Kind;
            CheckBoxCellType check = type as CheckBoxCellType;
            bool customCheck = check != null && (check.HasPicture || !string.IsNullOrEmpty(check.Caption));

            DataGridViewCell gc = gr.Cells[c];
            Type want;
            switch (kind)
            {
                case CellKind.CheckBox: want = customCheck ? typeof(DataGridViewTextBoxCell) : typeof(DataGridViewCheckBoxCell); break;
                case CellKind.Combo: want = typeof(DataGridViewComboBoxCell); break;
                case CellKind.Button: want = typeof(DataGridViewButtonCell); break;
                case CellKind.Link: want = typeof(DataGridViewLinkCell); break;
                case CellKind.Image: want = typeof(DataGridViewImageCell); break;
                default: want = typeof(DataGridViewTextBoxCell); break;
            }
            if (gc.GetType() != want)
            {
                if (grid.IsCurrentCellInEditMode && grid.CurrentCell == gc)
                {
                    grid.CancelEdit();
                    grid.EndEdit();
                }
                DataGridViewCell fresh = (DataGridViewCell)Activator.CreateInstance(want);
                if (fresh is DataGridViewImageCell)
                {
                    fresh.Style.NullValue = null;
                }
                int count = gr.Cells.Count;
                gr.Cells[c] = fresh;
                if (gr.Cells.Count > count)
                {
                    // Mono's indexer inserts rather than replaces: drop the old cell behind it.
                    gr.Cells.RemoveAt(c + 1);
                }
                gc = gr.Cells[c];
            }

            if (!customCheck && gc.Tag is CheckPaint)
            {
                gc.Tag = null;
            }

            bool editing = grid.IsCurrentCellInEditMode && grid.CurrentCell == gc;
            if (!editing)
            {
                object shown;
                switch (kind)
                {
                    case CellKind.CheckBox:
                        if (customCheck)
                        {
                            bool on = CheckBoxCellType.IsChecked(value);
                            CheckPaint paint = gc.Tag as CheckPaint ?? new CheckPaint();
                            paint.Checked = on;
                            paint.Caption = check.Caption;
                            paint.Image = on ? check.Picture.True : check.Picture.False;
                            paint.PaddingLeft = cell.CellPadding != null ? cell.CellPadding.Left : 0;
                            gc.Tag = paint;
                            shown = check.Caption ?? string.Empty;
                        }
                        else
                        {
                            shown = CheckBoxCellType.IsChecked(value);
                        }
                        break;
                    case CellKind.Combo:
                        {
                            ComboBoxCellType combo = (ComboBoxCellType)type;
                            string text = combo.Format(value);
                            DataGridViewComboBoxCell cc = (DataGridViewComboBoxCell)gc;
                            string[] items = combo.Items ?? new string[0];
                            bool same = cc.Items.Count >= items.Length;
                            for (int i = 0; same && i < items.Length; i++)
                            {
                                same = Equals(cc.Items[i], items[i] ?? string.Empty);
                            }
                            if (!same || cc.Items.Count > items.Length + 1)
                            {
                                cc.Items.Clear();
                                foreach (string it in items)
                                {
                                    cc.Items.Add(it ?? string.Empty);
                                }
                            }
                            if (!cc.Items.Contains(text))
                            {
                                while (cc.Items.Count > items.Length)
                                {
                                    cc.Items.RemoveAt(cc.Items.Count - 1);
                                }
                                cc.Items.Add(text);
                            }
                            if (combo.ListWidth > 0 && cc.DropDownWidth != combo.ListWidth)
                            {
                                cc.DropDownWidth = combo.ListWidth;
                            }
                            shown = text;
                        }
                        break;
                    case CellKind.Image:
                        {
                            Image img = value as Image;
                            HyperLinkCellType link = type as HyperLinkCellType;
                            if (img == null && link != null && link.BackgroundImage != null)
                            {
                                img = link.BackgroundImage.Image;
                            }
                            shown = img;
                        }
                        break;
                    default:
                        shown = type.Format(value);
                        break;
                }
                if (!Equals(gc.Value, shown))
                {
                    gc.Value = shown;
                }
            }

            bool canEdit = CanEdit(sheet, cell, type);
            bool readOnly = !canEdit;
            if (gc.ReadOnly != readOnly)
            {
                gc.ReadOnly = readOnly;
            }

            TextCellType textType = type as TextCellType;
            if (textType != null && gc is DataGridViewTextBoxCell)
            {
                int max = textType.MaxLength > 0 ? textType.MaxLength : 32767;
                DataGridViewTextBoxCell tc = (DataGridViewTextBoxCell)gc;
                if (tc.MaxInputLength != max) tc.MaxInputLength = max;
            }

            // style
            bool locked = sheet.Protect && cell.Locked;
            Color back = cell.BackColor;
            if (back.IsEmpty && locked)
            {
                back = !cell.LockBackColor.IsEmpty ? cell.LockBackColor : !col.LockBackColor.IsEmpty ? col.LockBackColor : sheet.LockBackColor;
            }
            if (back.IsEmpty) back = row.BackColor;
            if (back.IsEmpty) back = col.BackColor;
            if (back.IsEmpty) back = sheet.DefaultStyle.BackColor;
            Color fore = cell.ForeColor;
            if (fore.IsEmpty && locked) fore = col.LockForeColor;
            if (fore.IsEmpty) fore = row.ForeColor;
            if (fore.IsEmpty) fore = col.ForeColor;
            if (fore.IsEmpty) fore = sheet.DefaultStyle.ForeColor;
            CellHorizontalAlignment h = cell.HorizontalAlignment;
            if (h == CellHorizontalAlignment.General) h = sheet.DefaultStyle.HorizontalAlignment;
            CellVerticalAlignment v = cell.VerticalAlignment;
            if (v == CellVerticalAlignment.General) v = sheet.DefaultStyle.VerticalAlignment;
            decimal dummy;
            bool numeric = !(value is string) && BaseCellType.TryNumber(value, out dummy);
            DataGridViewContentAlignment align = kind == CellKind.CheckBox && !customCheck && h == CellHorizontalAlignment.General
                ? DataGridViewContentAlignment.MiddleCenter
                : ToAlignment(h, v, numeric);
            DataGridViewTriState wrap = textType != null && textType.Multiline ? DataGridViewTriState.True : DataGridViewTriState.NotSet;
            Padding pad = cell.CellPadding != null && !customCheck
                ? new Padding(cell.CellPadding.Left, cell.CellPadding.Top, cell.CellPadding.Right, cell.CellPadding.Bottom)
                : Padding.Empty;
            bool hasStyle = gc.HasStyle;
            if (hasStyle || !back.IsEmpty || !fore.IsEmpty || align != DataGridViewContentAlignment.MiddleLeft
                || wrap != DataGridViewTriState.NotSet || pad != Padding.Empty || cell.Font != null)
            {
                DataGridViewCellStyle st = gc.Style;
                if (st.BackColor != back) st.BackColor = back;
                if (st.ForeColor != fore) st.ForeColor = fore;
                if (st.Alignment != align) st.Alignment = align;
                if (st.WrapMode != wrap) st.WrapMode = wrap;
                if (st.Padding != pad) st.Padding = pad;
                if (st.Font != cell.Font) st.Font = cell.Font;
                Color selBack = PaintActiveCellInSelection || sheet.SelectionBackColor.IsEmpty ? Color.Empty : sheet.SelectionBackColor;
                if (st.SelectionBackColor != selBack) st.SelectionBackColor = selBack;
            }
            string note = cell.Note ?? string.Empty;
            if (gc.ToolTipText != note) gc.ToolTipText = note;
        }

        private static bool CanEdit(SheetView sheet, Cell cell, BaseCellType type)
        {
            return sheet.IsEditMode && !(sheet.Protect && cell.Locked) && type.AllowsTyping;
        }

        private static DataGridViewContentAlignment ToAlignment(CellHorizontalAlignment h, CellVerticalAlignment v, bool numeric)
        {
            int col;
            switch (h)
            {
                case CellHorizontalAlignment.Left: col = 0; break;
                case CellHorizontalAlignment.Center: col = 1; break;
                case CellHorizontalAlignment.Right: col = 2; break;
                default: col = numeric ? 2 : 0; break;
            }
            int rowPart;
            switch (v)
            {
                case CellVerticalAlignment.Top: rowPart = 0; break;
                case CellVerticalAlignment.Bottom: rowPart = 2; break;
                default: rowPart = 1; break;
            }
            DataGridViewContentAlignment[,] table =
            {
                { DataGridViewContentAlignment.TopLeft, DataGridViewContentAlignment.TopCenter, DataGridViewContentAlignment.TopRight },
                { DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleCenter, DataGridViewContentAlignment.MiddleRight },
                { DataGridViewContentAlignment.BottomLeft, DataGridViewContentAlignment.BottomCenter, DataGridViewContentAlignment.BottomRight },
            };
            return table[rowPart, col];
        }

        private void SyncSelection(SheetView sheet)
        {
            int r = sheet.ActiveRowIndex;
            int c = sheet.ActiveColumnIndex;
            if (r >= 0 && c >= 0 && r < grid.Rows.Count && c < grid.Columns.Count
                && grid.Rows[r].Visible && grid.Columns[c].Visible)
            {
                if (grid.CurrentCell == null || grid.CurrentCell.RowIndex != r || grid.CurrentCell.ColumnIndex != c)
                {
                    try
                    {
                        grid.CurrentCell = grid[c, r];
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
            }
            CellRange[] ranges = sheet.GetSelections();
            grid.ClearSelection();
            if (ranges.Length == 0)
            {
                if (grid.CurrentCell != null)
                {
                    if (grid.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                    {
                        grid.Rows[grid.CurrentCell.RowIndex].Selected = true;
                    }
                    else
                    {
                        grid.CurrentCell.Selected = true;
                    }
                }
                return;
            }
            foreach (CellRange range in ranges)
            {
                int r0 = Math.Max(0, range.Row);
                int r1 = range.Row < 0 || range.RowCount < 0 ? grid.Rows.Count : Math.Min(grid.Rows.Count, range.Row + range.RowCount);
                int c0 = Math.Max(0, range.Column);
                int c1 = range.Column < 0 || range.ColumnCount < 0 ? grid.Columns.Count : Math.Min(grid.Columns.Count, range.Column + range.ColumnCount);
                for (int i = r0; i < r1; i++)
                {
                    if (!grid.Rows[i].Visible)
                    {
                        continue;
                    }
                    if (grid.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                    {
                        grid.Rows[i].Selected = true;
                        continue;
                    }
                    for (int j = c0; j < c1; j++)
                    {
                        if (grid.Columns[j].Visible)
                        {
                            grid[j, i].Selected = true;
                        }
                    }
                }
            }
        }

        private void ScrollToActive(SheetView sheet)
        {
            int r = sheet.ActiveRowIndex;
            if (r < 0 || r >= grid.Rows.Count || !grid.Rows[r].Visible)
            {
                return;
            }
            int shown = Math.Max(1, grid.DisplayedRowCount(false));
            int first = r;
            if (showVertical == VerticalPosition.Center)
            {
                first = r - shown / 2;
            }
            else if (showVertical == VerticalPosition.Bottom)
            {
                first = r - shown + 1;
            }
            first = Math.Max(0, Math.Min(first, grid.Rows.Count - 1));
            while (first < r && !grid.Rows[first].Visible)
            {
                first++;
            }
            try
            {
                grid.FirstDisplayedScrollingRowIndex = first;
            }
            catch (InvalidOperationException)
            {
            }
        }

        // ------------------------------------------------------------------ view -> model

        private SheetView Shown
        {
            get { return shownSheet; }
        }

        private bool Quiet
        {
            get { return syncing || shownSheet == null; }
        }

        private void Grid_CurrentCellChanged(object sender, EventArgs e)
        {
            // Read once the user's action is over (EndInput); changes the grid makes on its own are
            // not the user's and are not reported.
        }

        private void Grid_SelectionChanged(object sender, EventArgs e)
        {
            if (!Quiet && inputDepth > 0)
            {
                selectionPending = true;
            }
        }

        /// <summary>A user action (mouse or key) on the grid starts.</summary>
        internal void BeginInput()
        {
            if (inputDepth++ == 0)
            {
                selectionPending = false;
            }
        }

        /// <summary>A user action ends: the moved active cell (LeaveCell, which may cancel it) and the
        /// new selection (SelectionChanged) reach the model and the forms, once per action.</summary>
        internal void EndInput()
        {
            if (inputDepth > 0)
            {
                inputDepth--;
            }
            if (inputDepth > 0 || Quiet)
            {
                return;
            }
            SheetView sheet = Shown;
            int oldRow = sheet.ActiveRowIndex;
            int oldColumn = sheet.ActiveColumnIndex;
            int newRow = grid.CurrentCell != null ? grid.CurrentCell.RowIndex : oldRow;
            int newColumn = grid.CurrentCell != null ? grid.CurrentCell.ColumnIndex : oldColumn;
            bool moved = newRow != oldRow || newColumn != oldColumn;
            if (!moved && !selectionPending)
            {
                return;
            }
            selectionPending = false;
            if (moved && LeaveCell != null)
            {
                // Here the DataGridView has already moved its current cell when LeaveCell is
                // raised. Cancel is honoured by marking the selection dirty and syncing, which
                // puts the grid back on the model's active cell. In Spread the active cell has not
                // moved yet at this point.
                LeaveCellEventArgs args = new LeaveCellEventArgs(rootView, oldRow, oldColumn, newRow, newColumn);
                LeaveCell(this, args);
                if (args.Cancel)
                {
                    dirty |= SheetChange.Selection;
                    SyncNow();
                    return;
                }
            }
            List<CellRange> ranges = ReadGridSelection(sheet);
            sheet.SetFromView(newRow, newColumn, ranges);
            if (SelectionChanged != null)
            {
                SelectionChanged(this, new SelectionChangedEventArgs(rootView, sheet, ranges.Count > 0 ? ranges[ranges.Count - 1] : null));
            }
        }

        /// <summary>The grid's selected cells as ranges: whole rows (column -1) where every shown
        /// column of a row is selected, else runs of columns; equal runs on adjacent rows merge.</summary>
        private List<CellRange> ReadGridSelection(SheetView sheet)
        {
            SortedDictionary<int, SortedSet<int>> byRow = new SortedDictionary<int, SortedSet<int>>();
            foreach (DataGridViewCell gc in grid.SelectedCells)
            {
                SortedSet<int> set;
                if (!byRow.TryGetValue(gc.RowIndex, out set))
                {
                    set = new SortedSet<int>();
                    byRow.Add(gc.RowIndex, set);
                }
                set.Add(gc.ColumnIndex);
            }
            int shownColumns = grid.Columns.Cast<DataGridViewColumn>().Count(x => x.Visible);
            bool fullRows = grid.SelectionMode == DataGridViewSelectionMode.FullRowSelect;
            List<CellRange> result = new List<CellRange>();
            CellRange open = null;
            foreach (KeyValuePair<int, SortedSet<int>> kv in byRow)
            {
                List<CellRange> runs = new List<CellRange>();
                if (fullRows || kv.Value.Count >= shownColumns)
                {
                    runs.Add(new CellRange(kv.Key, -1, 1, -1));
                }
                else
                {
                    int start = -1;
                    int prev = -2;
                    foreach (int col in kv.Value)
                    {
                        if (col != prev + 1)
                        {
                            if (start >= 0) runs.Add(new CellRange(kv.Key, start, 1, prev - start + 1));
                            start = col;
                        }
                        prev = col;
                    }
                    if (start >= 0) runs.Add(new CellRange(kv.Key, start, 1, prev - start + 1));
                }
                if (open != null && runs.Count == 1 && open.Row + open.RowCount == kv.Key
                    && open.Column == runs[0].Column && open.ColumnCount == runs[0].ColumnCount)
                {
                    open = new CellRange(open.Row, open.Column, open.RowCount + 1, open.ColumnCount);
                    result[result.Count - 1] = open;
                    continue;
                }
                result.AddRange(runs);
                open = runs.Count == 1 ? runs[0] : null;
            }
            return result;
        }

        private void Grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (Quiet)
            {
                return;
            }
            // Only the control opens editors (the grid would also open one on a click on the
            // current cell).
            if (!editRequested)
            {
                e.Cancel = true;
                return;
            }
            Cell cell = Shown.GetCell(e.RowIndex, e.ColumnIndex);
            if (!CanEdit(Shown, cell, cell.EffectiveType))
            {
                e.Cancel = true;
                RaiseError(EditError.IsReadOnly, e.RowIndex, e.ColumnIndex);
            }
        }

        private void Grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (Quiet)
            {
                return;
            }
            UnhookEditor();
            editingControl = e.Control;
            int r = grid.CurrentCell.RowIndex;
            int c = grid.CurrentCell.ColumnIndex;
            Cell cell = Shown.GetCell(r, c);
            TextBox tb = e.Control as TextBox;
            if (tb != null)
            {
                TextCellType tt = cell.EffectiveType as TextCellType;
                tb.MaxLength = tt != null && tt.MaxLength > 0 ? tt.MaxLength : 32767;
                tb.Multiline = tt != null && tt.Multiline;
            }
            if (cell.ImeMode != ImeMode.NoControl)
            {
                e.Control.ImeMode = cell.ImeMode;
            }
            e.Control.TextChanged += Editor_TextChanged;
            ComboBox cb = e.Control as ComboBox;
            editorArmed = false;
            if (cb != null)
            {
                cb.SelectedIndexChanged += Editor_SelectedIndexChanged;
                cb.DropDown += Editor_DropDown;
                cb.KeyDown += Editor_KeyDown;
                cb.MouseDown += Editor_MouseDown;
            }
            if (EditModeOn != null)
            {
                EditModeOn(this, EventArgs.Empty);
            }
        }

        private void UnhookEditor()
        {
            if (editingControl == null)
            {
                return;
            }
            editingControl.TextChanged -= Editor_TextChanged;
            ComboBox cb = editingControl as ComboBox;
            if (cb != null)
            {
                cb.SelectedIndexChanged -= Editor_SelectedIndexChanged;
                cb.DropDown -= Editor_DropDown;
                cb.KeyDown -= Editor_KeyDown;
                cb.MouseDown -= Editor_MouseDown;
            }
            editingControl = null;
            editorArmed = false;
        }

        private void Editor_TextChanged(object sender, EventArgs e)
        {
            if (Quiet || grid.CurrentCell == null || EditChange == null)
            {
                return;
            }
            EditChange(this, new EditorNotifyEventArgs(rootView, (Control)sender, grid.CurrentCell.RowIndex, grid.CurrentCell.ColumnIndex));
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            editorArmed = true;
        }

        private void Editor_MouseDown(object sender, MouseEventArgs e)
        {
            editorArmed = true;
        }

        private void Editor_DropDown(object sender, EventArgs e)
        {
            editorArmed = true;
            if (Quiet || grid.CurrentCell == null || ComboDropDown == null)
            {
                return;
            }
            ComboDropDown(this, new EditorNotifyEventArgs(rootView, (Control)sender, grid.CurrentCell.RowIndex, grid.CurrentCell.ColumnIndex));
        }

        private void Editor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Quiet || grid.CurrentCell == null)
            {
                return;
            }
            ComboBox cb = (ComboBox)sender;
            if (!editorArmed || cb.SelectedIndex < 0)
            {
                return;
            }
            int r = grid.CurrentCell.RowIndex;
            int c = grid.CurrentCell.ColumnIndex;
            if (ComboSelChange != null)
            {
                ComboSelChange(this, new EditorNotifyEventArgs(rootView, cb, r, c));
            }
            Cell cell = Shown.GetCell(r, c);
            ComboBoxCellType combo = cell.EffectiveType as ComboBoxCellType;
            if (combo != null && cb.SelectedIndex >= 0)
            {
                CommitFromView(r, c, combo.Parse(cb.SelectedItem as string ?? cb.Text, cell.Value));
            }
        }

        private void Grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Control editor = editingControl;
            UnhookEditor();
            if (Quiet)
            {
                return;
            }
            if (EditModeOff != null)
            {
                EditModeOff(this, EventArgs.Empty);
            }
            Cell cell = Shown.GetCell(e.RowIndex, e.ColumnIndex);
            object shown = grid[e.ColumnIndex, e.RowIndex].Value;
            string text = shown == null ? string.Empty : Convert.ToString(shown);
            CommitFromView(e.RowIndex, e.ColumnIndex, cell.EffectiveType.Parse(text, cell.Value));
        }

        /// <summary>Writes a value the user entered into the model and raises Change when it differs.</summary>
        private void CommitFromView(int row, int column, object value)
        {
            Cell cell = Shown.GetCell(row, column);
            object old = cell.Value;
            if (BaseCellType.ValueText(old) == BaseCellType.ValueText(value))
            {
                return;
            }
            cell.Value = value;
            RaiseChange(row, column);
        }

        private void RaiseChange(int row, int column)
        {
            if (Change != null)
            {
                Change(this, new ChangeEventArgs(rootView, row, column));
            }
        }

        private void RaiseError(EditError error, int row, int column)
        {
            if (Error != null)
            {
                Error(this, new ErrorEventArgs(error, row, column));
            }
        }

        private void Grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (Quiet || e.Button != MouseButtons.Left || e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            PressCell(e.RowIndex, e.ColumnIndex);
        }

        /// <summary>The user pressed a check box, button or link cell (click or space key).</summary>
        internal bool PressCell(int row, int column)
        {
            SheetView sheet = Shown;
            if (sheet == null || row < 0 || column < 0 || row >= sheet.RowCount || column >= sheet.ColumnCount)
            {
                return false;
            }
            Cell cell = sheet.GetCell(row, column);
            BaseCellType type = cell.EffectiveType;
            switch (type.Kind)
            {
                case CellKind.CheckBox:
                    {
                        if (!sheet.IsEditMode || (sheet.Protect && cell.Locked))
                        {
                            return false;
                        }
                        object now = CheckBoxCellType.Toggled(cell.Value);
                        cell.Value = now;
                        SyncNow();
                        FarPoint.Win.FpCheckBox box = new FarPoint.Win.FpCheckBox();
                        box.Checked = CheckBoxCellType.IsChecked(now);
                        box.Text = ((CheckBoxCellType)type).Caption ?? string.Empty;
                        if (ButtonClicked != null)
                        {
                            ButtonClicked(this, new EditorNotifyEventArgs(rootView, box, row, column));
                        }
                        RaiseChange(row, column);
                        return true;
                    }
                case CellKind.Button:
                    {
                        Button button = new Button();
                        button.Text = type.Format(cell.Value);
                        if (ButtonClicked != null)
                        {
                            ButtonClicked(this, new EditorNotifyEventArgs(rootView, button, row, column));
                        }
                        return true;
                    }
                case CellKind.Link:
                case CellKind.Image:
                    {
                        if (!(type is HyperLinkCellType))
                        {
                            return false;
                        }
                        LinkLabel link = new LinkLabel();
                        link.Text = type.Format(cell.Value);
                        if (ButtonClicked != null)
                        {
                            ButtonClicked(this, new EditorNotifyEventArgs(rootView, link, row, column));
                        }
                        return true;
                    }
            }
            return false;
        }

        private void Grid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (Quiet)
            {
                return;
            }
            int c = e.Column.Index;
            if (c < 0 || c >= Shown.ColumnCount)
            {
                return;
            }
            Shown.ColumnList[c].Width = e.Column.Width;
            if (ColumnWidthChanged != null)
            {
                ColumnWidthChanged(this, new ColumnWidthChangedEventArgs(new[] { new ColumnWidthChangeExtents(c, c) }));
            }
        }

        private void Grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        private void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            CheckPaint paint = grid[e.ColumnIndex, e.RowIndex].Tag as CheckPaint;
            if (paint == null || !(grid[e.ColumnIndex, e.RowIndex] is DataGridViewTextBoxCell))
            {
                return;
            }
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            using (Brush back = new SolidBrush(selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor))
            {
                e.Graphics.FillRectangle(back, e.CellBounds);
            }
            using (Pen line = new Pen(grid.GridColor))
            {
                e.Graphics.DrawLine(line, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                e.Graphics.DrawLine(line, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
            }
            int x = e.CellBounds.Left + 2 + paint.PaddingLeft;
            int size = Math.Min(13, e.CellBounds.Height - 4);
            int y = e.CellBounds.Top + (e.CellBounds.Height - size) / 2;
            if (paint.Image != null)
            {
                e.Graphics.DrawImage(paint.Image, new Rectangle(x, y, size, size));
            }
            else
            {
                ControlPaint.DrawCheckBox(e.Graphics, new Rectangle(x, y, size, size), paint.Checked ? ButtonState.Checked : ButtonState.Normal);
            }
            if (!string.IsNullOrEmpty(paint.Caption))
            {
                Rectangle textRect = new Rectangle(x + size + 3, e.CellBounds.Top, Math.Max(0, e.CellBounds.Right - x - size - 5), e.CellBounds.Height);
                TextRenderer.DrawText(e.Graphics, paint.Caption, e.CellStyle.Font ?? Font, textRect,
                    selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }
            e.Handled = true;
        }

        // ------------------------------------------------------------------ mouse and keys from the grid

        private Point ToSpread(MouseEventArgs e)
        {
            return new Point(e.X + grid.Left, e.Y + grid.Top);
        }

        internal void GridMouseDown(DataGridView.HitTestInfo hit, MouseEventArgs e)
        {
            Point p = ToSpread(e);
            OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta));
            if (Quiet)
            {
                return;
            }
            dragFromRow = -1;
            CellClickEventArgs args = ClickArgs(hit, e.Button, p);
            if (args == null)
            {
                return;
            }
            if (AllowRowMove && e.Button == MouseButtons.Left && hit.Type == DataGridViewHitTestType.RowHeader && hit.RowIndex >= 0)
            {
                dragFromRow = hit.RowIndex;
            }
            if (CellClick != null)
            {
                CellClick(this, args);
            }
            if (hit.Type == DataGridViewHitTestType.Cell && e.Button == MouseButtons.Left && !args.Cancel
                && grid.CurrentCell != null && grid.CurrentCell.RowIndex == hit.RowIndex && grid.CurrentCell.ColumnIndex == hit.ColumnIndex
                && grid.CurrentCell is DataGridViewComboBoxCell)
            {
                Rectangle bounds = grid.GetCellDisplayRectangle(hit.ColumnIndex, hit.RowIndex, false);
                if (e.X >= bounds.Right - 20)
                {
                    StartEditor(null, true);
                }
            }
            if (hit.Type == DataGridViewHitTestType.ColumnHeader && hit.ColumnIndex >= 0 && !args.Cancel)
            {
                ColumnHeaderClicked(hit.ColumnIndex, e.Button, p);
            }
        }

        internal void GridMouseUp(DataGridView.HitTestInfo hit, MouseEventArgs e)
        {
            Point p = ToSpread(e);
            if (!Quiet && dragFromRow >= 0 && e.Button == MouseButtons.Left
                && (hit.Type == DataGridViewHitTestType.Cell || hit.Type == DataGridViewHitTestType.RowHeader)
                && hit.RowIndex >= 0 && hit.RowIndex != dragFromRow)
            {
                MoveRowFromView(dragFromRow, hit.RowIndex);
            }
            dragFromRow = -1;
            OnMouseUp(new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta));
        }

        internal void GridMouseMove(MouseEventArgs e)
        {
            Point p = ToSpread(e);
            OnMouseMove(new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta));
        }

        /// <summary>Raises CellDoubleClick; false when a handler cancelled it.</summary>
        internal bool GridDoubleClick(DataGridView.HitTestInfo hit, MouseEventArgs e)
        {
            if (Quiet)
            {
                return true;
            }
            Point p = ToSpread(e);
            CellClickEventArgs args = ClickArgs(hit, e.Button, p);
            if (args == null)
            {
                return true;
            }
            if (CellDoubleClick != null)
            {
                CellDoubleClick(this, args);
            }
            if (args.Cancel)
            {
                return false;
            }
            if (hit.Type == DataGridViewHitTestType.Cell && e.Button == MouseButtons.Left && !grid.IsCurrentCellInEditMode)
            {
                Cell cell = Shown.GetCell(hit.RowIndex, hit.ColumnIndex);
                if (CanEdit(Shown, cell, cell.EffectiveType) && grid.CurrentCell != null
                    && grid.CurrentCell.RowIndex == hit.RowIndex && grid.CurrentCell.ColumnIndex == hit.ColumnIndex)
                {
                    BeginGridEdit(true);
                }
            }
            return true;
        }

        private CellClickEventArgs ClickArgs(DataGridView.HitTestInfo hit, MouseButtons button, Point p)
        {
            switch (hit.Type)
            {
                case DataGridViewHitTestType.Cell:
                    return new CellClickEventArgs(rootView, hit.RowIndex, hit.ColumnIndex, p.X, p.Y, button, false, false, false);
                case DataGridViewHitTestType.ColumnHeader:
                    return new CellClickEventArgs(rootView, 0, hit.ColumnIndex, p.X, p.Y, button, true, false, false);
                case DataGridViewHitTestType.RowHeader:
                    return new CellClickEventArgs(rootView, hit.RowIndex, 0, p.X, p.Y, button, false, true, false);
                case DataGridViewHitTestType.TopLeftHeader:
                    return new CellClickEventArgs(rootView, -1, -1, p.X, p.Y, button, true, true, false);
                default:
                    return null;
            }
        }

        /// <summary>Column header click: the subclass hook (sorting), else the auto-filter menu.</summary>
        private void ColumnHeaderClicked(int column, MouseButtons button, Point p)
        {
            SheetView sheet = Shown;
            if (button == MouseButtons.Left && sheet.AutoFilterMode != AutoFilterMode.None
                && column < sheet.ColumnCount && sheet.ColumnList[column].AllowAutoFilter)
            {
                ShowFilterMenu(sheet, column, p);
                return;
            }
            if (ColumnHeaderClickHook != null)
            {
                ColumnHeaderClickHook(column, button);
            }
        }

        private void ShowFilterMenu(SheetView sheet, int column, Point p)
        {
            List<string> values = sheet.RowList.Select(r => r.GetCell(sheet.ColumnList[column]).Text ?? string.Empty)
                .Distinct().OrderBy(s => s, StringComparer.CurrentCulture).ToList();
            ContextMenuStrip menu = new ContextMenuStrip();
            string current = sheet.GetColumnFilter(column);
            ToolStripMenuItem all = new ToolStripMenuItem("(All)");
            all.Checked = current == null;
            all.Click += (s, e) => ApplyFilterFromView(sheet, column, null);
            menu.Items.Add(all);
            foreach (string v in values)
            {
                string value = v;
                ToolStripMenuItem item = new ToolStripMenuItem(value.Length == 0 ? "(Blanks)" : value);
                item.Checked = value == current;
                item.Click += (s, e) => ApplyFilterFromView(sheet, column, value);
                menu.Items.Add(item);
            }
            menu.Show(this, p);
        }

        /// <summary>The user picked a filter value: filter the sheet, then raise AutoFilteredColumn.</summary>
        internal void ApplyFilterFromView(SheetView sheet, int column, string value)
        {
            sheet.SetColumnFilter(column, value);
            SyncNow();
            if (AutoFilteredColumn != null)
            {
                AutoFilteredColumn(this, new AutoFilteredColumnEventArgs(column));
            }
        }

        private void MoveRowFromView(int from, int to)
        {
            SheetView sheet = Shown;
            List<Row> rows = sheet.RowList;
            if (from < 0 || from >= rows.Count || to < 0 || to >= rows.Count)
            {
                return;
            }
            Row moving = rows[from];
            rows.RemoveAt(from);
            rows.Insert(to, moving);
            for (int i = 0; i < rows.Count; i++)
            {
                rows[i].IndexValue = i;
            }
            sheet.SetFromView(to, sheet.ActiveColumnIndex, new[] { new CellRange(to, -1, 1, -1) });
            sheet.OnChanged(SheetChange.Structure | SheetChange.Selection);
            SyncNow();
            if (RowDragMoveCompleted != null)
            {
                // Only the one dragged row is moved and Count is always 1 here, whatever
                // AllowRowMoveMultiple says. In Spread, with multiple moves allowed, the selected
                // rows move together.
                RowDragMoveCompleted(this, new DragMoveCompletedEventArgs(from, to, 1));
            }
        }

        /// <summary>Keys reaching the grid outside an editor: input-map clipboard actions, the
        /// subclass hook, keys mapped to None. True = handled.</summary>
        internal bool GridCommandKey(Keys keyData)
        {
            if (Quiet)
            {
                return false;
            }
            Keystroke ks = new Keystroke(keyData & Keys.KeyCode, keyData & Keys.Modifiers);
            OperationMode mode = Shown.OperationMode;
            object focused = GetInputMap(InputMapMode.WhenFocused, mode).Get(ks);
            object ancestor = GetInputMap(InputMapMode.WhenAncestorOfFocused, mode).Get(ks);
            if (grid.IsCurrentCellInEditMode)
            {
                return EditorCommandKey(keyData, ancestor as SpreadActions? ?? (focused as SpreadActions?));
            }
            if (KeyHook != null && KeyHook(keyData))
            {
                return true;
            }
            object action = focused ?? ancestor;
            if (action == null && keyData == Keys.F2)
            {
                action = SpreadActions.StartEditing;
            }
            if (action == null && (keyData == (Keys.Alt | Keys.Down) || keyData == Keys.F4))
            {
                action = SpreadActions.ComboShowList;
            }
            if (!(action is SpreadActions))
            {
                return false;
            }
            switch ((SpreadActions)action)
            {
                case SpreadActions.None:
                    return true;
                case SpreadActions.StartEditing:
                    return StartEditor(null, false);
                case SpreadActions.ComboShowList:
                case SpreadActions.ShowSubEditor:
                    return StartEditor(null, true);
                case SpreadActions.ClipboardCopy:
                case SpreadActions.ClipboardCopyAsStringSkipHidden:
                    if (!AutoClipboard) return false;
                    SheetView.SetClipboardText(Shown.GetSelectionText(ClipboardOptions == ClipboardOptions.AllHeaders,
                        (SpreadActions)action == SpreadActions.ClipboardCopyAsStringSkipHidden));
                    return true;
                case SpreadActions.ClipboardCut:
                case SpreadActions.ClipboardCutAsStringSkipHidden:
                    if (!AutoClipboard || !Shown.IsEditMode) return false;
                    SheetView.SetClipboardText(Shown.GetSelectionText(false, (SpreadActions)action == SpreadActions.ClipboardCutAsStringSkipHidden));
                    ClearSelectedFromView();
                    return true;
                case SpreadActions.ClipboardPasteAll:
                case SpreadActions.ClipboardPasteAsStringSkipHidden:
                    if (!AutoClipboard || !Shown.IsEditMode) return false;
                    string text = null;
                    try
                    {
                        // Only the clipboard's plain text is read, so ClipboardPasteAll pastes
                        // values as text, like the SkipHidden action apart from hidden cells. In
                        // Spread, pasting all also brings formatting and formulas.
                        text = Clipboard.GetText();
                    }
                    catch (Exception)
                    {
                    }
                    PasteFromView(text, (SpreadActions)action == SpreadActions.ClipboardPasteAsStringSkipHidden);
                    return true;
            }
            return false;
        }

        /// <summary>Keys while an editor is open: StopEditing commits and stays, CancelEditing drops
        /// the edit, ComboShowList opens the list.</summary>
        private bool EditorCommandKey(Keys keyData, SpreadActions? action)
        {
            ComboBox cb = grid.EditingControl as ComboBox;
            if (cb != null && (keyData == (Keys.Alt | Keys.Down) || keyData == (Keys.Alt | Keys.Up) || keyData == Keys.F4))
            {
                editorArmed = true;
                cb.DroppedDown = !cb.DroppedDown;
                return true;
            }
            if (action == SpreadActions.StopEditing && keyData == Keys.Return)
            {
                if (cb != null && cb.DroppedDown)
                {
                    cb.DroppedDown = false;
                }
                grid.EndEdit();
                return true;
            }
            if (action == SpreadActions.CancelEditing && keyData == Keys.Escape)
            {
                grid.CancelEdit();
                grid.EndEdit();
                return true;
            }
            return false;
        }

        /// <summary>Opens the editor on the active cell when it can be edited: with
        /// <paramref name="typed"/> as its new text, or, for a combo, with its list dropped.</summary>
        private bool StartEditor(string typed, bool dropList)
        {
            if (grid.CurrentCell == null || grid.IsCurrentCellInEditMode)
            {
                return false;
            }
            int r = grid.CurrentCell.RowIndex;
            int c = grid.CurrentCell.ColumnIndex;
            Cell cell = Shown.GetCell(r, c);
            if (!CanEdit(Shown, cell, cell.EffectiveType))
            {
                RaiseError(EditError.IsReadOnly, r, c);
                return false;
            }
            if (!BeginGridEdit(typed == null))
            {
                return false;
            }
            TextBox tb = grid.EditingControl as TextBox;
            if (typed != null && tb != null)
            {
                tb.Text = typed;
                tb.SelectionStart = tb.Text.Length;
            }
            ComboBox cb = grid.EditingControl as ComboBox;
            if (cb != null && dropList)
            {
                editorArmed = true;
                cb.DroppedDown = true;
            }
            return true;
        }

        private bool BeginGridEdit(bool selectAll)
        {
            editRequested = true;
            try
            {
                return grid.BeginEdit(selectAll);
            }
            finally
            {
                editRequested = false;
            }
        }

        internal void PasteFromView(string text, bool skipHidden)
        {
            foreach (Cell cell in Shown.PasteText(text, skipHidden))
            {
                RaiseChange(cell.OwnerRow.Index, cell.OwnerColumn.Index);
            }
            SyncNow();
        }

        private void ClearSelectedFromView()
        {
            SheetView sheet = Shown;
            foreach (DataGridViewCell gc in grid.SelectedCells)
            {
                Cell cell = sheet.GetCell(gc.RowIndex, gc.ColumnIndex);
                if (!(sheet.Protect && cell.Locked) && cell.Value != null)
                {
                    cell.Value = null;
                    RaiseChange(gc.RowIndex, gc.ColumnIndex);
                }
            }
            SyncNow();
        }

        internal void GridKeyDown(KeyEventArgs e)
        {
            OnKeyDown(e);
            if (e.Handled || Quiet || grid.IsCurrentCellInEditMode || grid.CurrentCell == null)
            {
                return;
            }
            if (e.KeyCode == Keys.Space && e.Modifiers == Keys.None)
            {
                if (PressCell(grid.CurrentCell.RowIndex, grid.CurrentCell.ColumnIndex))
                {
                    e.Handled = true;
                }
            }
        }

        internal void GridKeyPress(KeyPressEventArgs e)
        {
            OnKeyPress(e);
            if (e.Handled || Quiet || grid.IsCurrentCellInEditMode || grid.CurrentCell == null || char.IsControl(e.KeyChar))
            {
                return;
            }
            Cell cell = Shown.GetCell(grid.CurrentCell.RowIndex, grid.CurrentCell.ColumnIndex);
            if (!Shown.IsEditMode)
            {
                return;
            }
            if (Shown.Protect && cell.Locked)
            {
                if (cell.EffectiveType.AllowsTyping)
                {
                    RaiseError(EditError.IsReadOnly, grid.CurrentCell.RowIndex, grid.CurrentCell.ColumnIndex);
                }
                return;
            }
            if (cell.EffectiveType.AllowsTyping && cell.EffectiveType.Kind == CellKind.Text)
            {
                // Typing on a cell starts its editor with the typed character.
                if (StartEditor(e.KeyChar.ToString(), false))
                {
                    e.Handled = true;
                }
            }
        }

        internal void GridKeyUp(KeyEventArgs e)
        {
            OnKeyUp(e);
        }

        internal void GridDrag(int kind, DragEventArgs e)
        {
            switch (kind)
            {
                case 0: OnDragEnter(e); break;
                case 1: OnDragOver(e); break;
                case 2: OnDragDrop(e); break;
            }
        }

        internal void GridDragLeave(EventArgs e)
        {
            OnDragLeave(e);
        }
    }

    /// <summary>The DataGridView inside FpSpread: passes mouse, key and drag input to the control.</summary>
    internal sealed class SpreadGrid : DataGridView
    {
        private readonly FpSpread owner;

        public SpreadGrid(FpSpread owner)
        {
            this.owner = owner;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToOrderColumns = false;
            AllowUserToResizeRows = false;
            AutoGenerateColumns = false;
            // The control starts the editor itself (double click, typing, F2, the input maps).
            EditMode = DataGridViewEditMode.EditProgrammatically;
            RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            BackgroundColor = SystemColors.AppWorkspace;
            RowTemplate.Height = (int)SheetView.DefaultRowHeight;
            ShowCellToolTips = true;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            HitTestInfo hit = HitTest(e.X, e.Y);
            owner.BeginInput();
            try
            {
                // A right click leaves the active cell where it is.
                if (e.Button != MouseButtons.Right)
                {
                    base.OnMouseDown(e);
                }
            }
            finally
            {
                owner.EndInput();
            }
            owner.GridMouseDown(hit, e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            HitTestInfo hit = HitTest(e.X, e.Y);
            owner.BeginInput();
            try
            {
                base.OnMouseUp(e);
            }
            finally
            {
                owner.EndInput();
            }
            owner.GridMouseUp(hit, e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            owner.GridMouseMove(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            HitTestInfo hit = HitTest(e.X, e.Y);
            if (owner.GridDoubleClick(hit, e))
            {
                base.OnMouseDoubleClick(e);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            owner.BeginInput();
            try
            {
                if (owner.GridCommandKey(keyData))
                {
                    return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            finally
            {
                owner.EndInput();
            }
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            owner.BeginInput();
            try
            {
                return base.ProcessDialogKey(keyData);
            }
            finally
            {
                owner.EndInput();
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            owner.BeginInput();
            try
            {
                owner.GridKeyDown(e);
                if (!e.Handled)
                {
                    base.OnKeyDown(e);
                }
            }
            finally
            {
                owner.EndInput();
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            owner.GridKeyPress(e);
            if (!e.Handled)
            {
                base.OnKeyPress(e);
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            owner.GridKeyUp(e);
            if (!e.Handled)
            {
                base.OnKeyUp(e);
            }
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);
            owner.GridDrag(0, e);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            owner.GridDrag(1, e);
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            owner.GridDrag(2, e);
        }

        protected override void OnDragLeave(EventArgs e)
        {
            base.OnDragLeave(e);
            owner.GridDragLeave(e);
        }
    }
}

namespace DrawingManagement.Window
{
    partial class G0005_SaibanToroku
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.Pnl_GroupSelect = new System.Windows.Forms.FlowLayoutPanel();
            this.Lbl_ZokuseiGroup = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Cmb_ZokuseiGroup = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Spd_SaibanList = new DrawingManagementCommon.FormControl.DmsSpread();
            this.Spd_SaibanList_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.Pnl_Lump = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_CheckinAll = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_UploadAll = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_SaibanAll = new DrawingManagementCommon.FormControl.DmsButton();
            this.Pnl_Display = new System.Windows.Forms.TableLayoutPanel();
            this.Pnl_RowControl = new System.Windows.Forms.FlowLayoutPanel();
            this.Lbl_RowAddDel = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Btn_AddRow = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_DelLastRow = new DrawingManagementCommon.FormControl.DmsButton();
            FarPoint.Win.Spread.InputMap inputMap1 = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.InputMap inputMap2 = new FarPoint.Win.Spread.InputMap();
            this.panel.SuspendLayout();
            this.Pnl_GroupSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_SaibanList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_SaibanList_Sheet1)).BeginInit();
            this.Pnl_Lump.SuspendLayout();
            this.Pnl_Display.SuspendLayout();
            this.Pnl_RowControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.Pnl_Display);
            this.panel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel.Size = new System.Drawing.Size(914, 413);
            // 
            // Pnl_GroupSelect
            // 
            this.Pnl_GroupSelect.AutoSize = true;
            this.Pnl_GroupSelect.Controls.Add(this.Lbl_ZokuseiGroup);
            this.Pnl_GroupSelect.Controls.Add(this.Cmb_ZokuseiGroup);
            this.Pnl_GroupSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_GroupSelect.Location = new System.Drawing.Point(3, 3);
            this.Pnl_GroupSelect.MinimumSize = new System.Drawing.Size(160, 0);
            this.Pnl_GroupSelect.Name = "Pnl_GroupSelect";
            this.Pnl_GroupSelect.Size = new System.Drawing.Size(603, 34);
            this.Pnl_GroupSelect.TabIndex = 0;
            // 
            // Lbl_ZokuseiGroup
            // 
            this.Lbl_ZokuseiGroup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ZokuseiGroup.AutoSize = true;
            this.Lbl_ZokuseiGroup.LabelTypeId = DrawingManagementCommon.Lang.LabelId.G0005_LBL_ZOKUSEIGROUP;
            this.Lbl_ZokuseiGroup.Location = new System.Drawing.Point(3, 7);
            this.Lbl_ZokuseiGroup.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_ZokuseiGroup.Name = "Lbl_ZokuseiGroup";
            this.Lbl_ZokuseiGroup.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ZokuseiGroup.TabIndex = 1;
            // 
            // Cmb_ZokuseiGroup
            // 
            this.Cmb_ZokuseiGroup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Cmb_ZokuseiGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ZokuseiGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ZokuseiGroup.FormattingEnabled = true;
            this.Cmb_ZokuseiGroup.Location = new System.Drawing.Point(9, 3);
            this.Cmb_ZokuseiGroup.Name = "Cmb_ZokuseiGroup";
            this.Cmb_ZokuseiGroup.Size = new System.Drawing.Size(150, 26);
            this.Cmb_ZokuseiGroup.TabIndex = 0;
            this.Cmb_ZokuseiGroup.SelectedIndexChanged += new System.EventHandler(this.Cmb_ZokuseiGroup_SelectedIndexChanged);
            // 
            // Spd_SaibanList
            // 
            this.Spd_SaibanList.AccessibleDescription = "";
            this.Spd_SaibanList.AllowDrop = true;
            this.Spd_SaibanList.AllowUserZoom = false;
            this.Spd_SaibanList.AutoClipboard = false;
            this.Pnl_Display.SetColumnSpan(this.Spd_SaibanList, 2);
            this.Spd_SaibanList.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spd_SaibanList.DisplayControled = false;
            this.Spd_SaibanList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Spd_SaibanList.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.Spd_SaibanList.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spd_SaibanList.HorizontalScrollBar.Name = "";
            this.Spd_SaibanList.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.Spd_SaibanList.Location = new System.Drawing.Point(3, 43);
            this.Spd_SaibanList.Name = "Spd_SaibanList";
            this.Spd_SaibanList.NoSortColumnIndex = new int[0];
            this.Spd_SaibanList.PerpetuationSerialId = null;
            this.Spd_SaibanList.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spd_SaibanList.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spd_SaibanList_Sheet1});
            this.Spd_SaibanList.Size = new System.Drawing.Size(908, 327);
            this.Spd_SaibanList.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spd_SaibanList.TabIndex = 0;
            this.Spd_SaibanList.UseClipboardCopy = false;
            this.Spd_SaibanList.UseFrozen = false;
            this.Spd_SaibanList.UseOutputCsv = false;
            this.Spd_SaibanList.UseOutputExcel = false;
            this.Spd_SaibanList.UsePreviewKeyDown = false;
            this.Spd_SaibanList.UseSort = false;
            this.Spd_SaibanList.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spd_SaibanList.VerticalScrollBar.Name = "";
            this.Spd_SaibanList.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
            this.Spd_SaibanList.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.Spd_SaibanList.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(this.Spd_SaibanList_SelectionChanged);
            this.Spd_SaibanList.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.Spd_SaibanList_CellClick);
            this.Spd_SaibanList.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.Spd_SaibanList_ButtonClicked);
            this.Spd_SaibanList.ComboDropDown += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.Spd_SaibanList_ComboDropDown);
            this.Spd_SaibanList.DragDrop += new System.Windows.Forms.DragEventHandler(this.Spd_SaibanList_DragDrop);
            this.Spd_SaibanList.DragOver += new System.Windows.Forms.DragEventHandler(this.Spd_SaibanList_DragOver);
            // 
            // Spd_SaibanList.InputMap
            // 
            inputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            inputMap1.Parent = new FarPoint.Win.Spread.InputMap();
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Back, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke('='), FarPoint.Win.Spread.SpreadActions.StartEditingFormula);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.SelectRow);
            this.Spd_SaibanList.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap1);
            // 
            // Spd_SaibanList.ActiveSheetInputMap
            // 
            inputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            inputMap2.Parent = new FarPoint.Win.Spread.InputMap();
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToFirstColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToLastColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToFirstCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToLastCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToFirstColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToLastColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToFirstCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToLastCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectSheet);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.CancelEditing);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StopEditing);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnWrap);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnWrap);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F2, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ClearCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F3, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.DateTimeNow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            this.Spd_SaibanList.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap2);
            // 
            // Spd_SaibanList_Sheet1
            // 
            this.Spd_SaibanList_Sheet1.Reset();
            this.Spd_SaibanList_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.Spd_SaibanList_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.Spd_SaibanList_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Default;
            this.Spd_SaibanList_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spd_SaibanList_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spd_SaibanList_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_SaibanList_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.Spd_SaibanList_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.Spd_SaibanList_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_SaibanList_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.Spd_SaibanList_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spd_SaibanList_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_SaibanList_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.Spd_SaibanList_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spd_SaibanList_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_SaibanList_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spd_SaibanList_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spd_SaibanList_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_SaibanList_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.Spd_SaibanList_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.Spd_SaibanList_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_SaibanList_Sheet1.DataAutoCellTypes = false;
            this.Spd_SaibanList_Sheet1.DataAutoSizeColumns = false;
            this.Spd_SaibanList_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spd_SaibanList_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spd_SaibanList_Sheet1.DefaultStyle.Locked = false;
            this.Spd_SaibanList_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.Spd_SaibanList_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spd_SaibanList_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spd_SaibanList_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_SaibanList_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.Spd_SaibanList_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spd_SaibanList_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_SaibanList_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.Spd_SaibanList_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spd_SaibanList_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_SaibanList_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.Spd_SaibanList_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spd_SaibanList_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_SaibanList_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spd_SaibanList_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spd_SaibanList_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_SaibanList_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.Spd_SaibanList_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spd_SaibanList_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_SaibanList_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.Spd_SaibanList_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spd_SaibanList_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_SaibanList_Sheet1.SheetCornerStyle.Locked = false;
            this.Spd_SaibanList_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spd_SaibanList_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_SaibanList_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // Pnl_Lump
            // 
            this.Pnl_Lump.AutoSize = true;
            this.Pnl_Display.SetColumnSpan(this.Pnl_Lump, 2);
            this.Pnl_Lump.Controls.Add(this.Btn_CheckinAll);
            this.Pnl_Lump.Controls.Add(this.Btn_UploadAll);
            this.Pnl_Lump.Controls.Add(this.Btn_SaibanAll);
            this.Pnl_Lump.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Lump.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.Pnl_Lump.Location = new System.Drawing.Point(3, 376);
            this.Pnl_Lump.Name = "Pnl_Lump";
            this.Pnl_Lump.Size = new System.Drawing.Size(908, 34);
            this.Pnl_Lump.TabIndex = 2;
            // 
            // Btn_CheckinAll
            // 
            this.Btn_CheckinAll.LabelTypeId = DrawingManagementCommon.Lang.LabelId.BTN_CHECKINALL;
            this.Btn_CheckinAll.Location = new System.Drawing.Point(775, 3);
            this.Btn_CheckinAll.Name = "Btn_CheckinAll";
            this.Btn_CheckinAll.Size = new System.Drawing.Size(130, 28);
            this.Btn_CheckinAll.TabIndex = 3;
            this.Btn_CheckinAll.Click += new System.EventHandler(this.Btn_CheckinAll_Click);
            // 
            // Btn_UploadAll
            // 
            this.Btn_UploadAll.LabelTypeId = DrawingManagementCommon.Lang.LabelId.G0005_UPLOADALL;
            this.Btn_UploadAll.Location = new System.Drawing.Point(639, 3);
            this.Btn_UploadAll.Name = "Btn_UploadAll";
            this.Btn_UploadAll.Size = new System.Drawing.Size(130, 28);
            this.Btn_UploadAll.TabIndex = 2;
            this.Btn_UploadAll.Click += new System.EventHandler(this.Btn_UploadAll_Click);
            // 
            // Btn_SaibanAll
            // 
            this.Btn_SaibanAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_SaibanAll.LabelTypeId = DrawingManagementCommon.Lang.LabelId.BTN_SAIBANALL;
            this.Btn_SaibanAll.Location = new System.Drawing.Point(503, 3);
            this.Btn_SaibanAll.Name = "Btn_SaibanAll";
            this.Btn_SaibanAll.Size = new System.Drawing.Size(130, 28);
            this.Btn_SaibanAll.TabIndex = 1;
            this.Btn_SaibanAll.Click += new System.EventHandler(this.Btn_SaibanAll_Click);
            // 
            // Pnl_Display
            // 
            this.Pnl_Display.ColumnCount = 2;
            this.Pnl_Display.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this.Pnl_Display.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.Pnl_Display.Controls.Add(this.Pnl_GroupSelect, 0, 0);
            this.Pnl_Display.Controls.Add(this.Spd_SaibanList, 0, 1);
            this.Pnl_Display.Controls.Add(this.Pnl_RowControl, 1, 0);
            this.Pnl_Display.Controls.Add(this.Pnl_Lump, 0, 2);
            this.Pnl_Display.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Display.Location = new System.Drawing.Point(0, 0);
            this.Pnl_Display.Name = "Pnl_Display";
            this.Pnl_Display.RowCount = 3;
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Display.Size = new System.Drawing.Size(914, 413);
            this.Pnl_Display.TabIndex = 3;
            // 
            // Pnl_RowControl
            // 
            this.Pnl_RowControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Pnl_RowControl.AutoSize = true;
            this.Pnl_RowControl.Controls.Add(this.Lbl_RowAddDel);
            this.Pnl_RowControl.Controls.Add(this.Btn_AddRow);
            this.Pnl_RowControl.Controls.Add(this.Btn_DelLastRow);
            this.Pnl_RowControl.Location = new System.Drawing.Point(823, 3);
            this.Pnl_RowControl.Name = "Pnl_RowControl";
            this.Pnl_RowControl.Size = new System.Drawing.Size(88, 34);
            this.Pnl_RowControl.TabIndex = 3;
            // 
            // Lbl_RowAddDel
            // 
            this.Lbl_RowAddDel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_RowAddDel.AutoSize = true;
            this.Lbl_RowAddDel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.G0005_ROWADDDEL;
            this.Lbl_RowAddDel.Location = new System.Drawing.Point(3, 8);
            this.Lbl_RowAddDel.MinimumSize = new System.Drawing.Size(10, 0);
            this.Lbl_RowAddDel.Name = "Lbl_RowAddDel";
            this.Lbl_RowAddDel.Size = new System.Drawing.Size(10, 18);
            this.Lbl_RowAddDel.TabIndex = 2;
            // 
            // Btn_AddRow
            // 
            this.Btn_AddRow.Location = new System.Drawing.Point(19, 3);
            this.Btn_AddRow.Name = "Btn_AddRow";
            this.Btn_AddRow.Size = new System.Drawing.Size(30, 28);
            this.Btn_AddRow.TabIndex = 0;
            this.Btn_AddRow.Text = "+";
            this.Btn_AddRow.Click += new System.EventHandler(this.Btn_AddRow_Click);
            // 
            // Btn_DelLastRow
            // 
            this.Btn_DelLastRow.Location = new System.Drawing.Point(55, 3);
            this.Btn_DelLastRow.Name = "Btn_DelLastRow";
            this.Btn_DelLastRow.Size = new System.Drawing.Size(30, 28);
            this.Btn_DelLastRow.TabIndex = 1;
            this.Btn_DelLastRow.Text = "－";
            this.Btn_DelLastRow.Click += new System.EventHandler(this.Btn_DelLastRow_Click);
            // 
            // G0005_SaibanToroku
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(914, 438);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.G0005_SaibanToroku;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "G0005_SaibanToroku";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.G0005_SaibanToroku_FormClosed);
            this.Load += new System.EventHandler(this.G0005_SaibanToroku_Load);
            this.Shown += new System.EventHandler(this.G0005_SaibanToroku_Shown);
            this.panel.ResumeLayout(false);
            this.Pnl_GroupSelect.ResumeLayout(false);
            this.Pnl_GroupSelect.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_SaibanList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_SaibanList_Sheet1)).EndInit();
            this.Pnl_Lump.ResumeLayout(false);
            this.Pnl_Display.ResumeLayout(false);
            this.Pnl_Display.PerformLayout();
            this.Pnl_RowControl.ResumeLayout(false);
            this.Pnl_RowControl.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}

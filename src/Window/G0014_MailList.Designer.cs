namespace DrawingManagement.Window
{
    partial class G0014_MailList
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle1 = new FarPoint.Win.Spread.NamedStyle("ColumnHeaders", "ColumnHeaderEnhanced");
            FarPoint.Win.Spread.NamedStyle namedStyle2 = new FarPoint.Win.Spread.NamedStyle("RowHeaders", "RowHeaderEnhanced");
            FarPoint.Win.Spread.NamedStyle namedStyle3 = new FarPoint.Win.Spread.NamedStyle("CornerHeaders", "CornerEnhanced");
            FarPoint.Win.Spread.NamedStyle namedStyle4 = new FarPoint.Win.Spread.NamedStyle("Default", "DataAreaDefault");
            FarPoint.Win.Spread.EnhancedScrollBarRenderer enhancedScrollBarRenderer1 = new FarPoint.Win.Spread.EnhancedScrollBarRenderer();
            this.Spr_MailNotice = new DrawingManagementCommon.FormControl.DmsSpread();
            this.Spr_MailNotice_Sheet1 = new FarPoint.Win.Spread.SheetView();
            FarPoint.Win.Spread.InputMap inputMap1 = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.InputMap inputMap2 = new FarPoint.Win.Spread.InputMap();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_MailNotice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_MailNotice_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.Spr_MailNotice);
            this.panel.Size = new System.Drawing.Size(854, 336);
            // 
            // Spr_MailNotice
            // 
            this.Spr_MailNotice.AccessibleDescription = "";
            this.Spr_MailNotice.AllowUserZoom = false;
            this.Spr_MailNotice.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spr_MailNotice.DisplayControled = false;
            this.Spr_MailNotice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Spr_MailNotice.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.Spr_MailNotice.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_MailNotice.HorizontalScrollBar.Name = "";
            this.Spr_MailNotice.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.Spr_MailNotice.Location = new System.Drawing.Point(0, 0);
            this.Spr_MailNotice.Name = "Spr_MailNotice";
            namedStyle1.BackColor = System.Drawing.Color.Empty;
            namedStyle1.ForeColor = System.Drawing.Color.Empty;
            namedStyle1.Parent = "ColumnHeaderEnhanced";
            namedStyle2.BackColor = System.Drawing.Color.Empty;
            namedStyle2.ForeColor = System.Drawing.Color.Empty;
            namedStyle2.Parent = "RowHeaderEnhanced";
            namedStyle3.BackColor = System.Drawing.Color.Empty;
            namedStyle3.ForeColor = System.Drawing.Color.Empty;
            namedStyle3.Parent = "CornerEnhanced";
            namedStyle4.BackColor = System.Drawing.Color.Empty;
            namedStyle4.ForeColor = System.Drawing.Color.Empty;
            namedStyle4.Parent = "DataAreaDefault";
            this.Spr_MailNotice.NoSortColumnIndex = new int[0];
            this.Spr_MailNotice.PerpetuationSerialId = null;
            this.Spr_MailNotice.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spr_MailNotice.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spr_MailNotice_Sheet1});
            this.Spr_MailNotice.Size = new System.Drawing.Size(854, 336);
            this.Spr_MailNotice.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spr_MailNotice.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
            namedStyle1,
            namedStyle2,
            namedStyle3,
            namedStyle4});
            this.Spr_MailNotice.TabIndex = 0;
            this.Spr_MailNotice.UseClipboardCopy = false;
            this.Spr_MailNotice.UseFrozen = false;
            this.Spr_MailNotice.UseOutputCsv = false;
            this.Spr_MailNotice.UseOutputExcel = false;
            this.Spr_MailNotice.UsePreviewKeyDown = false;
            this.Spr_MailNotice.UseSort = false;
            this.Spr_MailNotice.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_MailNotice.VerticalScrollBar.Name = "";
            this.Spr_MailNotice.VerticalScrollBar.Renderer = enhancedScrollBarRenderer1;
            this.Spr_MailNotice.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.Spr_MailNotice.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.sprMailNotice_CellClick);
            this.Spr_MailNotice.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.sprMailNotice_CellDoubleClick);
            inputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            inputMap1.Parent = new FarPoint.Win.Spread.InputMap();
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Back, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke('='), FarPoint.Win.Spread.SpreadActions.StartEditingFormula);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.C, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopy);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.V, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAll);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.X, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCut);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopy);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Delete, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardCut);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAll);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.SelectRow);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Z, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Undo);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Y, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Redo);
            this.Spr_MailNotice.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap1);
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
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToFirstColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToLastColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToFirstCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToLastCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToFirstColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToLastColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToFirstCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToLastCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.SelectSheet);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.CancelEditing);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StopEditing);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnWrap);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnWrap);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F2, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ClearCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F3, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.DateTimeNow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            this.Spr_MailNotice.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap2);
            // 
            // Spr_MailNotice_Sheet1
            // 
            this.Spr_MailNotice_Sheet1.Reset();
            this.Spr_MailNotice_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.Spr_MailNotice_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.Spr_MailNotice_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Default;
            this.Spr_MailNotice_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_MailNotice_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_MailNotice_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_MailNotice_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.Spr_MailNotice_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_MailNotice_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_MailNotice_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_MailNotice_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_MailNotice_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_MailNotice_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.Spr_MailNotice_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_MailNotice_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_MailNotice_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_MailNotice_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_MailNotice_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_MailNotice_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.Spr_MailNotice_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_MailNotice_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_MailNotice_Sheet1.DataAutoCellTypes = false;
            this.Spr_MailNotice_Sheet1.DataAutoSizeColumns = false;
            this.Spr_MailNotice_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_MailNotice_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_MailNotice_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_MailNotice_Sheet1.DefaultStyle.Locked = false;
            this.Spr_MailNotice_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.Spr_MailNotice_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_MailNotice_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_MailNotice_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_MailNotice_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_MailNotice_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.Spr_MailNotice_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spr_MailNotice_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_MailNotice_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_MailNotice_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_MailNotice_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_MailNotice_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.Spr_MailNotice_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spr_MailNotice_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_MailNotice_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_MailNotice_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_MailNotice_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_MailNotice_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.Spr_MailNotice_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spr_MailNotice_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_MailNotice_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_MailNotice_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_MailNotice_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_MailNotice_Sheet1.SheetCornerStyle.Locked = false;
            this.Spr_MailNotice_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_MailNotice_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_MailNotice_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // G0014_MailList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(854, 361);
            this.Font = new System.Drawing.Font("メイリオ", 8F);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.G0014;
            this.Name = "G0014_MailList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.G0014_MailList_Load);
            this.Shown += new System.EventHandler(this.G0014_MailList_Shown);
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Spr_MailNotice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_MailNotice_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected DrawingManagementCommon.FormControl.DmsSpread Spr_MailNotice;
        protected FarPoint.Win.Spread.SheetView Spr_MailNotice_Sheet1;
    }
}

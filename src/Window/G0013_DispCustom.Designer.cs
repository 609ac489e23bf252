namespace DrawingManagement.Window
{
    partial class G0013_DispCustom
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.InputMap inputMap1;
            FarPoint.Win.Spread.InputMap inputMap2;
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer3 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer4 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.PnlRegistCancel = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_Cancel = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Regist = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_ReuseCommon = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Add = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lbl_Folder = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_FilterPass = new DrawingManagementCommon.FormControl.DmsLabel();
            this.PnlRight = new System.Windows.Forms.TableLayoutPanel();
            this.Spr_Order = new DrawingManagementCommon.FormControl.DmsSpread();
            this.Spr_Order_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.PnlDelUpDown = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_Del = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Up = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Down = new DrawingManagementCommon.FormControl.DmsButton();
            this.PnlScreen = new System.Windows.Forms.TableLayoutPanel();
            this.PnlLeft = new System.Windows.Forms.TableLayoutPanel();
            this.ucKomokuSelect1 = new DrawingManagement.Form.UcKomokuSelect();
            this.Lbl_Order = new DrawingManagementCommon.FormControl.DmsLabel();
            this.grp_Preview = new System.Windows.Forms.GroupBox();
            this.Spr_Preview = new DrawingManagementCommon.FormControl.DmsSpread();
            this.Spr_Preview_Sheet1 = new FarPoint.Win.Spread.SheetView();
            inputMap1 = new FarPoint.Win.Spread.InputMap();
            inputMap2 = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.InputMap inputMap3 = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.InputMap inputMap4 = new FarPoint.Win.Spread.InputMap();
            this.panel.SuspendLayout();
            this.PnlRegistCancel.SuspendLayout();
            this.PnlRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Order)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Order_Sheet1)).BeginInit();
            this.PnlDelUpDown.SuspendLayout();
            this.PnlScreen.SuspendLayout();
            this.PnlLeft.SuspendLayout();
            this.grp_Preview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Preview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Preview_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.BackColor = System.Drawing.SystemColors.Control;
            this.panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel.Controls.Add(this.PnlScreen);
            this.panel.Controls.Add(this.menuStrip1);
            this.panel.Size = new System.Drawing.Size(1049, 638);
            this.panel.TabIndex = 0;
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1047, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // PnlRegistCancel
            // 
            this.PnlRegistCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlRegistCancel.Controls.Add(this.Btn_Cancel);
            this.PnlRegistCancel.Controls.Add(this.Btn_Regist);
            this.PnlRegistCancel.Controls.Add(this.Btn_ReuseCommon);
            this.PnlRegistCancel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.PnlRegistCancel.Location = new System.Drawing.Point(719, 559);
            this.PnlRegistCancel.Name = "PnlRegistCancel";
            this.PnlRegistCancel.Size = new System.Drawing.Size(327, 44);
            this.PnlRegistCancel.TabIndex = 6;
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.GUID_UI_0041;
            this.Btn_Cancel.Location = new System.Drawing.Point(244, 3);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(80, 28);
            this.Btn_Cancel.TabIndex = 2;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // Btn_Regist
            // 
            this.Btn_Regist.LabelTypeId = DrawingManagementCommon.Lang.LabelId.GUID_UI_00de;
            this.Btn_Regist.Location = new System.Drawing.Point(158, 3);
            this.Btn_Regist.Name = "Btn_Regist";
            this.Btn_Regist.Size = new System.Drawing.Size(80, 28);
            this.Btn_Regist.TabIndex = 1;
            this.Btn_Regist.Click += new System.EventHandler(this.Btn_Regist_Click);
            // 
            // Btn_ReuseCommon
            // 
            this.Btn_ReuseCommon.LabelTypeId = DrawingManagementCommon.Lang.LabelId.GUID_UI_025f;
            this.Btn_ReuseCommon.Location = new System.Drawing.Point(72, 3);
            this.Btn_ReuseCommon.Name = "Btn_ReuseCommon";
            this.Btn_ReuseCommon.Size = new System.Drawing.Size(80, 28);
            this.Btn_ReuseCommon.TabIndex = 0;
            this.Btn_ReuseCommon.Click += new System.EventHandler(this.Btn_ReuseCommon_Click);
            // 
            // Btn_Add
            // 
            this.Btn_Add.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Btn_Add.LabelTypeId = DrawingManagementCommon.Lang.LabelId.GUID_UI_002b;
            this.Btn_Add.Location = new System.Drawing.Point(631, 258);
            this.Btn_Add.Margin = new System.Windows.Forms.Padding(3, 22, 3, 3);
            this.Btn_Add.Name = "Btn_Add";
            this.PnlScreen.SetRowSpan(this.Btn_Add, 2);
            this.Btn_Add.Size = new System.Drawing.Size(80, 28);
            this.Btn_Add.TabIndex = 3;
            this.Btn_Add.Click += new System.EventHandler(this.Btn_Add_Click);
            // 
            // Lbl_Folder
            // 
            this.Lbl_Folder.AutoEllipsis = true;
            this.Lbl_Folder.AutoSize = true;
            this.Lbl_Folder.Location = new System.Drawing.Point(13, 0);
            this.Lbl_Folder.Name = "Lbl_Folder";
            this.Lbl_Folder.Size = new System.Drawing.Size(0, 20);
            this.Lbl_Folder.TabIndex = 0;
            // 
            // Lbl_FilterPass
            // 
            this.Lbl_FilterPass.AutoEllipsis = true;
            this.Lbl_FilterPass.AutoSize = true;
            this.Lbl_FilterPass.Location = new System.Drawing.Point(13, 20);
            this.Lbl_FilterPass.Name = "Lbl_FilterPass";
            this.Lbl_FilterPass.Size = new System.Drawing.Size(0, 20);
            this.Lbl_FilterPass.TabIndex = 1;
            // 
            // PnlRight
            // 
            this.PnlRight.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlRight.AutoSize = true;
            this.PnlRight.ColumnCount = 1;
            this.PnlRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.PnlRight.Controls.Add(this.Spr_Order, 0, 0);
            this.PnlRight.Controls.Add(this.PnlDelUpDown, 0, 1);
            this.PnlRight.Location = new System.Drawing.Point(719, 83);
            this.PnlRight.Name = "PnlRight";
            this.PnlRight.RowCount = 2;
            this.PnlRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.PnlRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.PnlRight.Size = new System.Drawing.Size(327, 380);
            this.PnlRight.TabIndex = 5;
            // 
            // Spr_Order
            // 
            this.Spr_Order.AccessibleDescription = "";
            this.Spr_Order.AllowUserZoom = false;
            this.Spr_Order.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Spr_Order.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
            this.Spr_Order.DisplayControled = false;
            this.Spr_Order.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.Spr_Order.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_Order.HorizontalScrollBar.Name = "";
            this.Spr_Order.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.Spr_Order.Location = new System.Drawing.Point(3, 8);
            this.Spr_Order.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.Spr_Order.Name = "Spr_Order";
            this.Spr_Order.NoSortColumnIndex = new int[0];
            this.Spr_Order.PerpetuationSerialId = null;
            this.Spr_Order.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
            this.Spr_Order.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spr_Order_Sheet1});
            this.Spr_Order.Size = new System.Drawing.Size(321, 324);
            this.Spr_Order.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spr_Order.TabIndex = 0;
            this.Spr_Order.TabStop = false;
            this.Spr_Order.UseClipboardCopy = false;
            this.Spr_Order.UseFrozen = false;
            this.Spr_Order.UseOutputCsv = false;
            this.Spr_Order.UseOutputExcel = false;
            this.Spr_Order.UsePreviewKeyDown = false;
            this.Spr_Order.UseSort = false;
            this.Spr_Order.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_Order.VerticalScrollBar.Name = "";
            this.Spr_Order.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
            this.Spr_Order.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.Spr_Order.RowDragMoveCompleted += new FarPoint.Win.Spread.DragMoveCompletedEventHandler(this.Spr_Order_RowDragMoveCompleted);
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
            this.Spr_Order.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap1);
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
            this.Spr_Order.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap2);
            // 
            // Spr_Order_Sheet1
            // 
            this.Spr_Order_Sheet1.Reset();
            this.Spr_Order_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.Spr_Order_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.Spr_Order_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Default;
            this.Spr_Order_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_Order_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_Order_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Order_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.Spr_Order_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_Order_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Order_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_Order_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_Order_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Order_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.Spr_Order_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_Order_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Order_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_Order_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_Order_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Order_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.Spr_Order_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_Order_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Order_Sheet1.DataAutoCellTypes = false;
            this.Spr_Order_Sheet1.DataAutoSizeColumns = false;
            this.Spr_Order_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_Order_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_Order_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Order_Sheet1.DefaultStyle.Locked = false;
            this.Spr_Order_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.Spr_Order_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Order_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_Order_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_Order_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Order_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.Spr_Order_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spr_Order_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Order_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_Order_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_Order_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Order_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.Spr_Order_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spr_Order_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Order_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_Order_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_Order_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Order_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.Spr_Order_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spr_Order_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Order_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_Order_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_Order_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Order_Sheet1.SheetCornerStyle.Locked = false;
            this.Spr_Order_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_Order_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Order_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // PnlDelUpDown
            // 
            this.PnlDelUpDown.AutoSize = true;
            this.PnlDelUpDown.Controls.Add(this.Btn_Del);
            this.PnlDelUpDown.Controls.Add(this.Btn_Up);
            this.PnlDelUpDown.Controls.Add(this.Btn_Down);
            this.PnlDelUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlDelUpDown.Location = new System.Drawing.Point(3, 338);
            this.PnlDelUpDown.Name = "PnlDelUpDown";
            this.PnlDelUpDown.Size = new System.Drawing.Size(321, 39);
            this.PnlDelUpDown.TabIndex = 1;
            // 
            // Btn_Del
            // 
            this.Btn_Del.LabelTypeId = DrawingManagementCommon.Lang.LabelId.GUID_UI_005e;
            this.Btn_Del.Location = new System.Drawing.Point(3, 3);
            this.Btn_Del.Name = "Btn_Del";
            this.Btn_Del.Size = new System.Drawing.Size(80, 28);
            this.Btn_Del.TabIndex = 0;
            this.Btn_Del.Click += new System.EventHandler(this.Btn_Del_Click);
            // 
            // Btn_Up
            // 
            this.Btn_Up.LabelTypeId = DrawingManagementCommon.Lang.LabelId.GUID_UI_002a;
            this.Btn_Up.Location = new System.Drawing.Point(89, 3);
            this.Btn_Up.Name = "Btn_Up";
            this.Btn_Up.Size = new System.Drawing.Size(80, 28);
            this.Btn_Up.TabIndex = 1;
            this.Btn_Up.Click += new System.EventHandler(this.Btn_Up_Click);
            // 
            // Btn_Down
            // 
            this.Btn_Down.LabelTypeId = DrawingManagementCommon.Lang.LabelId.GUID_UI_0036;
            this.Btn_Down.Location = new System.Drawing.Point(175, 3);
            this.Btn_Down.Name = "Btn_Down";
            this.Btn_Down.Size = new System.Drawing.Size(80, 28);
            this.Btn_Down.TabIndex = 2;
            this.Btn_Down.Click += new System.EventHandler(this.Btn_Down_Click);
            // 
            // PnlScreen
            // 
            this.PnlScreen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlScreen.AutoSize = true;
            this.PnlScreen.ColumnCount = 4;
            this.PnlScreen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.PnlScreen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.PnlScreen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.PnlScreen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.PnlScreen.Controls.Add(this.PnlRight, 3, 4);
            this.PnlScreen.Controls.Add(this.Lbl_Folder, 1, 0);
            this.PnlScreen.Controls.Add(this.Btn_Add, 2, 3);
            this.PnlScreen.Controls.Add(this.PnlRegistCancel, 3, 6);
            this.PnlScreen.Controls.Add(this.PnlLeft, 1, 3);
            this.PnlScreen.Controls.Add(this.Lbl_FilterPass, 1, 1);
            this.PnlScreen.Controls.Add(this.Lbl_Order, 3, 3);
            this.PnlScreen.Controls.Add(this.grp_Preview, 1, 5);
            this.PnlScreen.Location = new System.Drawing.Point(-1, 27);
            this.PnlScreen.Name = "PnlScreen";
            this.PnlScreen.RowCount = 7;
            this.PnlScreen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.PnlScreen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.PnlScreen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.PnlScreen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.PnlScreen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.PnlScreen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.PnlScreen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.PnlScreen.Size = new System.Drawing.Size(1049, 606);
            this.PnlScreen.TabIndex = 1;
            // 
            // PnlLeft
            // 
            this.PnlLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlLeft.ColumnCount = 1;
            this.PnlLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.PnlLeft.Controls.Add(this.ucKomokuSelect1, 0, 0);
            this.PnlLeft.Location = new System.Drawing.Point(13, 63);
            this.PnlLeft.Name = "PnlLeft";
            this.PnlLeft.RowCount = 1;
            this.PnlScreen.SetRowSpan(this.PnlLeft, 2);
            this.PnlLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.PnlLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.PnlLeft.Size = new System.Drawing.Size(610, 400);
            this.PnlLeft.TabIndex = 2;
            // 
            // ucKomokuSelect1
            // 
            this.ucKomokuSelect1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucKomokuSelect1.AutoSize = true;
            this.ucKomokuSelect1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucKomokuSelect1.Location = new System.Drawing.Point(3, 3);
            this.ucKomokuSelect1.Name = "ucKomokuSelect1";
            this.ucKomokuSelect1.Size = new System.Drawing.Size(604, 394);
            this.ucKomokuSelect1.TabIndex = 0;
            this.ucKomokuSelect1.OnSpreadTextChanged += new DrawingManagement.Form.UcKomokuSelect.Spr_Komoku_TextChangedHandler(this.ucKomokuSelect1_OnSpreadTextChanged);
            // 
            // Lbl_Order
            // 
            this.Lbl_Order.AutoSize = true;
            this.Lbl_Order.LabelTypeId = DrawingManagementCommon.Lang.LabelId.GUID_UI_0241;
            this.Lbl_Order.Location = new System.Drawing.Point(719, 65);
            this.Lbl_Order.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.Lbl_Order.Name = "Lbl_Order";
            this.Lbl_Order.Size = new System.Drawing.Size(0, 15);
            this.Lbl_Order.TabIndex = 4;
            // 
            // grp_Preview
            // 
            this.PnlScreen.SetColumnSpan(this.grp_Preview, 3);
            this.grp_Preview.Controls.Add(this.Spr_Preview);
            this.grp_Preview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grp_Preview.Location = new System.Drawing.Point(13, 469);
            this.grp_Preview.Name = "grp_Preview";
            this.grp_Preview.Size = new System.Drawing.Size(1033, 84);
            this.grp_Preview.TabIndex = 7;
            this.grp_Preview.TabStop = false;
            this.grp_Preview.Text = "groupBox1";
            // 
            // Spr_Preview
            // 
            this.Spr_Preview.AccessibleDescription = "";
            this.Spr_Preview.AllowUserZoom = false;
            this.Spr_Preview.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
            this.Spr_Preview.DisplayControled = false;
            this.Spr_Preview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Spr_Preview.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.Spr_Preview.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_Preview.HorizontalScrollBar.Name = "";
            this.Spr_Preview.HorizontalScrollBar.Renderer = defaultScrollBarRenderer3;
            this.Spr_Preview.Location = new System.Drawing.Point(3, 23);
            this.Spr_Preview.Name = "Spr_Preview";
            this.Spr_Preview.NoSortColumnIndex = new int[0];
            this.Spr_Preview.PerpetuationSerialId = null;
            this.Spr_Preview.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
            this.Spr_Preview.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spr_Preview_Sheet1});
            this.Spr_Preview.Size = new System.Drawing.Size(1027, 58);
            this.Spr_Preview.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spr_Preview.TabIndex = 0;
            this.Spr_Preview.UseClipboardCopy = false;
            this.Spr_Preview.UseFrozen = false;
            this.Spr_Preview.UseOutputCsv = false;
            this.Spr_Preview.UseOutputExcel = false;
            this.Spr_Preview.UsePreviewKeyDown = false;
            this.Spr_Preview.UseSort = false;
            this.Spr_Preview.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_Preview.VerticalScrollBar.Name = "";
            this.Spr_Preview.VerticalScrollBar.Renderer = defaultScrollBarRenderer4;
            this.Spr_Preview.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.Spr_Preview.ColumnWidthChanged += new FarPoint.Win.Spread.ColumnWidthChangedEventHandler(this.Spr_Preview_ColumnWidthChanged);
            inputMap3.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            inputMap3.Parent = new FarPoint.Win.Spread.InputMap();
            inputMap3.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Back, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            inputMap3.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            inputMap3.Parent.Put(new FarPoint.Win.Spread.Keystroke('='), FarPoint.Win.Spread.SpreadActions.StartEditingFormula);
            inputMap3.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.C, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopy);
            inputMap3.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.V, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAll);
            inputMap3.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.X, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCut);
            inputMap3.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopy);
            inputMap3.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Delete, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardCut);
            inputMap3.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAll);
            inputMap3.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            inputMap3.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.SelectRow);
            inputMap3.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Z, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Undo);
            inputMap3.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Y, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Redo);
            this.Spr_Preview.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap3);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            inputMap4.Parent = new FarPoint.Win.Spread.InputMap();
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfRows);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfRows);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfColumns);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfColumns);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfRows);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfRows);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfColumns);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfColumns);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToFirstColumn);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToLastColumn);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToFirstCell);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToLastCell);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToFirstColumn);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToLastColumn);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToFirstCell);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToLastCell);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectColumn);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.SelectSheet);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.CancelEditing);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StopEditing);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnWrap);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnWrap);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F2, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ClearCell);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F3, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.DateTimeNow);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            this.Spr_Preview.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap4);
            // 
            // Spr_Preview_Sheet1
            // 
            this.Spr_Preview_Sheet1.Reset();
            this.Spr_Preview_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.Spr_Preview_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.Spr_Preview_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Default;
            this.Spr_Preview_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_Preview_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_Preview_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Preview_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.Spr_Preview_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_Preview_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Preview_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_Preview_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_Preview_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Preview_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.Spr_Preview_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_Preview_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Preview_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_Preview_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_Preview_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Preview_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.Spr_Preview_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_Preview_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Preview_Sheet1.DataAutoCellTypes = false;
            this.Spr_Preview_Sheet1.DataAutoSizeColumns = false;
            this.Spr_Preview_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_Preview_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_Preview_Sheet1.DefaultStyle.Locked = false;
            this.Spr_Preview_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.Spr_Preview_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_Preview_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_Preview_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Preview_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.Spr_Preview_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spr_Preview_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Preview_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_Preview_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_Preview_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Preview_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.Spr_Preview_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spr_Preview_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Preview_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_Preview_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_Preview_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Preview_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.Spr_Preview_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spr_Preview_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Preview_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_Preview_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_Preview_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Preview_Sheet1.SheetCornerStyle.Locked = false;
            this.Spr_Preview_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_Preview_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Preview_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // G0013_DispCustom
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(1049, 663);
            this.Font = new System.Drawing.Font("メイリオ", 8F);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.G0013;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "G0013_DispCustom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusMessage = "";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.G0013_DispCustom_FormClosed);
            this.Load += new System.EventHandler(this.G0013_DispCustom_Load);
            this.Shown += new System.EventHandler(this.G0013_DispCustom_Shown);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.PnlRegistCancel.ResumeLayout(false);
            this.PnlRight.ResumeLayout(false);
            this.PnlRight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Order)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Order_Sheet1)).EndInit();
            this.PnlDelUpDown.ResumeLayout(false);
            this.PnlScreen.ResumeLayout(false);
            this.PnlScreen.PerformLayout();
            this.PnlLeft.ResumeLayout(false);
            this.PnlLeft.PerformLayout();
            this.grp_Preview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Preview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Preview_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.MenuStrip menuStrip1;
        protected System.Windows.Forms.TableLayoutPanel PnlScreen;
        protected System.Windows.Forms.TableLayoutPanel PnlRight;
        protected DrawingManagementCommon.FormControl.DmsSpread Spr_Order;
        protected FarPoint.Win.Spread.SheetView Spr_Order_Sheet1;
        protected System.Windows.Forms.FlowLayoutPanel PnlDelUpDown;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_Del;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_Up;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_Down;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_FilterPass;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_Folder;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_Add;
        protected System.Windows.Forms.FlowLayoutPanel PnlRegistCancel;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_Cancel;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_Regist;
        protected System.Windows.Forms.TableLayoutPanel PnlLeft;
        protected DrawingManagement.Form.UcKomokuSelect ucKomokuSelect1;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_Order;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_ReuseCommon;
        protected System.Windows.Forms.GroupBox grp_Preview;
        protected DrawingManagementCommon.FormControl.DmsSpread Spr_Preview;
        protected FarPoint.Win.Spread.SheetView Spr_Preview_Sheet1;
    }
}

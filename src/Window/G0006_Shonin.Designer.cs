namespace DrawingManagement.Window
{
  partial class G0006_Shonin
  {
    protected DrawingManagementCommon.FormControl.DmsLabel Lbl_SearchJoken;
    protected DrawingManagementCommon.FormControl.DmsLabel Lbl_ShoninStatus;
    protected DrawingManagementCommon.FormControl.DmsLabel Lbl_ShoninIraiName;
    protected DrawingManagementCommon.FormControl.DmsButton Btn_Search;
    protected FarPoint.Win.Spread.SheetView Spr_Result_Sheet1;
    protected DrawingManagementCommon.FormControl.DmsSpread Spr_Result;
    protected DrawingManagementCommon.FormControl.DmsDate Date_ShoninDtTo;
    protected DrawingManagementCommon.FormControl.DmsLabel Lbl_FromTo2;
    protected DrawingManagementCommon.FormControl.DmsDate Date_ShoninDtFrom;
    protected DrawingManagementCommon.FormControl.DmsTextBox Txt_ShoninTantoName;
    protected DrawingManagementCommon.FormControl.DmsLabel Lbl_ShoninIraiDate;
    protected DrawingManagementCommon.FormControl.DmsLabel Lbl_ShoninDate;
    protected DrawingManagementCommon.FormControl.DmsLabel Lbl_ShoninTantoName;
    protected DrawingManagementCommon.FormControl.DmsTextBox Txt_ShoninIraiName;
    protected System.Windows.Forms.FlowLayoutPanel Panel_ShoninIraiDt;
    protected DrawingManagementCommon.FormControl.DmsDate Date_ShoninIraiDtFrom;
    protected DrawingManagementCommon.FormControl.DmsLabel Lbl_FromTo;
    protected DrawingManagementCommon.FormControl.DmsDate Date_ShoninIraiDtTo;
    protected System.Windows.Forms.FlowLayoutPanel Panel_ShoninDt;
    protected DrawingManagementCommon.FormControl.DmsLabel Lbl_RequestId;
    protected DrawingManagementCommon.FormControl.DmsTextBox Txt_RequestId;
    protected System.Windows.Forms.TableLayoutPanel Pnl_Layout;
    protected DrawingManagementCommon.FormControl.DmsLabel Lbl_Target;
    protected System.Windows.Forms.FlowLayoutPanel Pnl_SearchTarget;
    protected DrawingManagementCommon.FormControl.DmsRadioButton Rad_RequestUserMe;
    protected DrawingManagementCommon.FormControl.DmsRadioButton Rad_ShoninUserMe;
    protected DrawingManagementCommon.FormControl.DmsRadioButton Rad_Etc;
    protected System.Windows.Forms.FlowLayoutPanel Pnl_SearchStatus;
    protected DrawingManagementCommon.FormControl.DmsCheckbox Chk_Approving;
    protected DrawingManagementCommon.FormControl.DmsCheckbox Chk_Approved;
    protected DrawingManagementCommon.FormControl.DmsCheckbox Chk_Remanded;

    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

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
      this.Lbl_SearchJoken = new DrawingManagementCommon.FormControl.DmsLabel();
      this.Lbl_ShoninStatus = new DrawingManagementCommon.FormControl.DmsLabel();
      this.Lbl_ShoninIraiName = new DrawingManagementCommon.FormControl.DmsLabel();
      this.Btn_Search = new DrawingManagementCommon.FormControl.DmsButton();
      this.Spr_Result_Sheet1 = new FarPoint.Win.Spread.SheetView();
      this.Spr_Result = new DrawingManagementCommon.FormControl.DmsSpread();
      this.Date_ShoninDtTo = new DrawingManagementCommon.FormControl.DmsDate();
      this.Lbl_FromTo2 = new DrawingManagementCommon.FormControl.DmsLabel();
      this.Date_ShoninDtFrom = new DrawingManagementCommon.FormControl.DmsDate();
      this.Lbl_ShoninIraiDate = new DrawingManagementCommon.FormControl.DmsLabel();
      this.Txt_ShoninIraiName = new DrawingManagementCommon.FormControl.DmsTextBox();
      this.Txt_ShoninTantoName = new DrawingManagementCommon.FormControl.DmsTextBox();
      this.Lbl_ShoninDate = new DrawingManagementCommon.FormControl.DmsLabel();
      this.Lbl_ShoninTantoName = new DrawingManagementCommon.FormControl.DmsLabel();
      this.Panel_ShoninIraiDt = new System.Windows.Forms.FlowLayoutPanel();
      this.Date_ShoninIraiDtFrom = new DrawingManagementCommon.FormControl.DmsDate();
      this.Lbl_FromTo = new DrawingManagementCommon.FormControl.DmsLabel();
      this.Date_ShoninIraiDtTo = new DrawingManagementCommon.FormControl.DmsDate();
      this.Panel_ShoninDt = new System.Windows.Forms.FlowLayoutPanel();
      this.Lbl_RequestId = new DrawingManagementCommon.FormControl.DmsLabel();
      this.Txt_RequestId = new DrawingManagementCommon.FormControl.DmsTextBox();
      this.Pnl_Layout = new System.Windows.Forms.TableLayoutPanel();
      this.Lbl_Target = new DrawingManagementCommon.FormControl.DmsLabel();
      this.Pnl_SearchTarget = new System.Windows.Forms.FlowLayoutPanel();
      this.Rad_RequestUserMe = new DrawingManagementCommon.FormControl.DmsRadioButton();
      this.Rad_ShoninUserMe = new DrawingManagementCommon.FormControl.DmsRadioButton();
      this.Rad_Etc = new DrawingManagementCommon.FormControl.DmsRadioButton();
      this.Pnl_SearchStatus = new System.Windows.Forms.FlowLayoutPanel();
      this.Chk_Approving = new DrawingManagementCommon.FormControl.DmsCheckbox();
      this.Chk_Approved = new DrawingManagementCommon.FormControl.DmsCheckbox();
      this.Chk_Remanded = new DrawingManagementCommon.FormControl.DmsCheckbox();
      FarPoint.Win.Spread.InputMap inputMap1 = new FarPoint.Win.Spread.InputMap();
      FarPoint.Win.Spread.InputMap inputMap2 = new FarPoint.Win.Spread.InputMap();
      this.panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.Spr_Result_Sheet1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.Spr_Result)).BeginInit();
      this.Panel_ShoninIraiDt.SuspendLayout();
      this.Panel_ShoninDt.SuspendLayout();
      this.Pnl_Layout.SuspendLayout();
      this.Pnl_SearchTarget.SuspendLayout();
      this.Pnl_SearchStatus.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel
      // 
      this.panel.Controls.Add(this.Pnl_Layout);
      this.panel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.panel.Size = new System.Drawing.Size(1104, 576);
      this.panel.TabIndex = 0;
      // 
      // Lbl_SearchJoken
      // 
      this.Lbl_SearchJoken.AutoSize = true;
      this.Lbl_SearchJoken.BackColor = System.Drawing.SystemColors.Control;
      this.Lbl_SearchJoken.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label_226;
      this.Lbl_SearchJoken.Location = new System.Drawing.Point(15, 15);
      this.Lbl_SearchJoken.Margin = new System.Windows.Forms.Padding(15, 15, 3, 10);
      this.Lbl_SearchJoken.MinimumSize = new System.Drawing.Size(30, 0);
      this.Lbl_SearchJoken.Name = "Lbl_SearchJoken";
      this.Lbl_SearchJoken.Size = new System.Drawing.Size(30, 17);
      this.Lbl_SearchJoken.TabIndex = 0;
      // 
      // Lbl_ShoninStatus
      // 
      this.Lbl_ShoninStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.Lbl_ShoninStatus.AutoSize = true;
      this.Lbl_ShoninStatus.BackColor = System.Drawing.SystemColors.Control;
      this.Lbl_ShoninStatus.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label_459;
      this.Lbl_ShoninStatus.Location = new System.Drawing.Point(25, 85);
      this.Lbl_ShoninStatus.Margin = new System.Windows.Forms.Padding(25, 0, 3, 0);
      this.Lbl_ShoninStatus.MinimumSize = new System.Drawing.Size(30, 0);
      this.Lbl_ShoninStatus.Name = "Lbl_ShoninStatus";
      this.Lbl_ShoninStatus.Size = new System.Drawing.Size(30, 17);
      this.Lbl_ShoninStatus.TabIndex = 0;
      // 
      // Lbl_ShoninIraiName
      // 
      this.Lbl_ShoninIraiName.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.Lbl_ShoninIraiName.AutoSize = true;
      this.Lbl_ShoninIraiName.BackColor = System.Drawing.SystemColors.Control;
      this.Lbl_ShoninIraiName.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label_253;
      this.Lbl_ShoninIraiName.Location = new System.Drawing.Point(303, 6);
      this.Lbl_ShoninIraiName.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
      this.Lbl_ShoninIraiName.MinimumSize = new System.Drawing.Size(30, 0);
      this.Lbl_ShoninIraiName.Name = "Lbl_ShoninIraiName";
      this.Lbl_ShoninIraiName.Size = new System.Drawing.Size(30, 17);
      this.Lbl_ShoninIraiName.TabIndex = 2;
      // 
      // Btn_Search
      // 
      this.Pnl_Layout.SetColumnSpan(this.Btn_Search, 6);
      this.Btn_Search.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label_297;
      this.Btn_Search.Location = new System.Drawing.Point(903, 148);
      this.Btn_Search.Margin = new System.Windows.Forms.Padding(903, 3, 3, 3);
      this.Btn_Search.Name = "Btn_Search";
      this.Btn_Search.Size = new System.Drawing.Size(100, 28);
      this.Btn_Search.TabIndex = 2;
      this.Btn_Search.Click += new System.EventHandler(this.searchShoninStatusList);
      // 
      // Spr_Result_Sheet1
      // 
      this.Spr_Result_Sheet1.Reset();
      this.Spr_Result_Sheet1.SheetName = "Sheet1";
      this.Spr_Result_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
      this.Spr_Result_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Default;
      this.Spr_Result_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
      this.Spr_Result_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
      this.Spr_Result_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
      this.Spr_Result_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
      this.Spr_Result_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
      this.Spr_Result_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
      this.Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
      this.Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
      this.Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
      this.Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
      this.Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
      this.Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
      this.Spr_Result_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
      this.Spr_Result_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
      this.Spr_Result_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
      this.Spr_Result_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
      this.Spr_Result_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
      this.Spr_Result_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
      this.Spr_Result_Sheet1.DataAutoCellTypes = false;
      this.Spr_Result_Sheet1.DataAutoSizeColumns = false;
      this.Spr_Result_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.Empty;
      this.Spr_Result_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
      this.Spr_Result_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
      this.Spr_Result_Sheet1.DefaultStyle.Locked = false;
      this.Spr_Result_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
      this.Spr_Result_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
      this.Spr_Result_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
      this.Spr_Result_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
      this.Spr_Result_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
      this.Spr_Result_Sheet1.FilterBar.DefaultStyle.Locked = false;
      this.Spr_Result_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
      this.Spr_Result_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
      this.Spr_Result_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
      this.Spr_Result_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
      this.Spr_Result_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
      this.Spr_Result_Sheet1.FilterBarHeaderStyle.Locked = false;
      this.Spr_Result_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
      this.Spr_Result_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
      this.Spr_Result_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
      this.Spr_Result_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
      this.Spr_Result_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
      this.Spr_Result_Sheet1.RowHeader.DefaultStyle.Locked = false;
      this.Spr_Result_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
      this.Spr_Result_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
      this.Spr_Result_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
      this.Spr_Result_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
      this.Spr_Result_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
      this.Spr_Result_Sheet1.SheetCornerStyle.Locked = false;
      this.Spr_Result_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
      this.Spr_Result_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
      this.Spr_Result_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
      // 
      // Spr_Result
      // 
      this.Spr_Result.AccessibleDescription = "sprResultw, Sheet1, Row 0, Column 0, ";
      this.Spr_Result.AllowUserZoom = false;
      this.Pnl_Layout.SetColumnSpan(this.Spr_Result, 6);
      this.Spr_Result.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
      this.Spr_Result.DisplayControled = false;
      this.Spr_Result.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Spr_Result.FocusRenderer = defaultFocusIndicatorRenderer1;
      this.Spr_Result.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
      this.Spr_Result.HorizontalScrollBar.Name = "";
      this.Spr_Result.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
      this.Spr_Result.Location = new System.Drawing.Point(15, 182);
      this.Spr_Result.Margin = new System.Windows.Forms.Padding(15, 3, 15, 3);
      this.Spr_Result.Name = "Spr_Result";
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
      this.Spr_Result.NoSortColumnIndex = new int[0];
      this.Spr_Result.PerpetuationSerialId = null;
      this.Spr_Result.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
      this.Spr_Result.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spr_Result_Sheet1});
      this.Spr_Result.Size = new System.Drawing.Size(1074, 391);
      this.Spr_Result.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
      this.Spr_Result.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
            namedStyle1,
            namedStyle2,
            namedStyle3,
            namedStyle4});
      this.Spr_Result.TabIndex = 3;
      this.Spr_Result.TabStop = false;
      this.Spr_Result.UseClipboardCopy = false;
      this.Spr_Result.UseFrozen = false;
      this.Spr_Result.UseOutputCsv = false;
      this.Spr_Result.UseOutputExcel = false;
      this.Spr_Result.UsePreviewKeyDown = false;
      this.Spr_Result.UseSort = false;
      this.Spr_Result.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
      this.Spr_Result.VerticalScrollBar.Name = "";
      this.Spr_Result.VerticalScrollBar.Renderer = enhancedScrollBarRenderer1;
      this.Spr_Result.VisualStyles = FarPoint.Win.VisualStyles.Off;
      this.Spr_Result.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.Spr_Result_CellClick);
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
      this.Spr_Result.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap1);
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
      this.Spr_Result.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap2);
      // 
      // Date_ShoninDtTo
      // 
      this.Date_ShoninDtTo.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.Date_ShoninDtTo.CustomFormat = "yyyy/MM/dd";
      this.Date_ShoninDtTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.Date_ShoninDtTo.Location = new System.Drawing.Point(126, 3);
      this.Date_ShoninDtTo.Name = "Date_ShoninDtTo";
      this.Date_ShoninDtTo.Size = new System.Drawing.Size(92, 23);
      this.Date_ShoninDtTo.TabIndex = 2;
      this.Date_ShoninDtTo.Value = null;
      this.Date_ShoninDtTo.WordWrap = false;
      // 
      // Lbl_FromTo2
      // 
      this.Lbl_FromTo2.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.Lbl_FromTo2.AutoSize = true;
      this.Lbl_FromTo2.Location = new System.Drawing.Point(101, 6);
      this.Lbl_FromTo2.Name = "Lbl_FromTo2";
      this.Lbl_FromTo2.Size = new System.Drawing.Size(19, 17);
      this.Lbl_FromTo2.TabIndex = 1;
      this.Lbl_FromTo2.Text = "～";
      // 
      // Date_ShoninDtFrom
      // 
      this.Date_ShoninDtFrom.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.Date_ShoninDtFrom.CustomFormat = "yyyy/MM/dd";
      this.Date_ShoninDtFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.Date_ShoninDtFrom.Location = new System.Drawing.Point(3, 3);
      this.Date_ShoninDtFrom.Name = "Date_ShoninDtFrom";
      this.Date_ShoninDtFrom.Size = new System.Drawing.Size(92, 23);
      this.Date_ShoninDtFrom.TabIndex = 0;
      this.Date_ShoninDtFrom.Value = null;
      this.Date_ShoninDtFrom.WordWrap = false;
      // 
      // Lbl_ShoninIraiDate
      // 
      this.Lbl_ShoninIraiDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.Lbl_ShoninIraiDate.AutoSize = true;
      this.Lbl_ShoninIraiDate.BackColor = System.Drawing.SystemColors.Control;
      this.Lbl_ShoninIraiDate.Font = new System.Drawing.Font("メイリオ", 8F);
      this.Lbl_ShoninIraiDate.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label_251;
      this.Lbl_ShoninIraiDate.Location = new System.Drawing.Point(25, 119);
      this.Lbl_ShoninIraiDate.Margin = new System.Windows.Forms.Padding(25, 0, 3, 0);
      this.Lbl_ShoninIraiDate.MinimumSize = new System.Drawing.Size(30, 0);
      this.Lbl_ShoninIraiDate.Name = "Lbl_ShoninIraiDate";
      this.Lbl_ShoninIraiDate.Size = new System.Drawing.Size(30, 17);
      this.Lbl_ShoninIraiDate.TabIndex = 7;
      // 
      // Txt_ShoninIraiName
      // 
      this.Txt_ShoninIraiName.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.Txt_ShoninIraiName.Location = new System.Drawing.Point(339, 3);
      this.Txt_ShoninIraiName.MaxLength = 256;
      this.Txt_ShoninIraiName.Name = "Txt_ShoninIraiName";
      this.Txt_ShoninIraiName.Size = new System.Drawing.Size(100, 23);
      this.Txt_ShoninIraiName.TabIndex = 3;
      this.Txt_ShoninIraiName.WordWrap = false;
      this.Txt_ShoninIraiName.TextChanged += new System.EventHandler(this.Txt_ShoninIraiName_TextChanged);
      // 
      // Txt_ShoninTantoName
      // 
      this.Txt_ShoninTantoName.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.Txt_ShoninTantoName.Location = new System.Drawing.Point(481, 3);
      this.Txt_ShoninTantoName.MaxLength = 256;
      this.Txt_ShoninTantoName.Name = "Txt_ShoninTantoName";
      this.Txt_ShoninTantoName.Size = new System.Drawing.Size(100, 23);
      this.Txt_ShoninTantoName.TabIndex = 5;
      this.Txt_ShoninTantoName.WordWrap = false;
      this.Txt_ShoninTantoName.TextChanged += new System.EventHandler(this.Txt_ShoninTantoName_TextChanged);
      // 
      // Lbl_ShoninDate
      // 
      this.Lbl_ShoninDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.Lbl_ShoninDate.AutoSize = true;
      this.Lbl_ShoninDate.BackColor = System.Drawing.SystemColors.Control;
      this.Lbl_ShoninDate.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label_249;
      this.Lbl_ShoninDate.Location = new System.Drawing.Point(482, 119);
      this.Lbl_ShoninDate.MinimumSize = new System.Drawing.Size(30, 0);
      this.Lbl_ShoninDate.Name = "Lbl_ShoninDate";
      this.Lbl_ShoninDate.Size = new System.Drawing.Size(30, 17);
      this.Lbl_ShoninDate.TabIndex = 9;
      // 
      // Lbl_ShoninTantoName
      // 
      this.Lbl_ShoninTantoName.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.Lbl_ShoninTantoName.AutoSize = true;
      this.Lbl_ShoninTantoName.BackColor = System.Drawing.SystemColors.Control;
      this.Lbl_ShoninTantoName.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label_252;
      this.Lbl_ShoninTantoName.Location = new System.Drawing.Point(445, 6);
      this.Lbl_ShoninTantoName.MinimumSize = new System.Drawing.Size(30, 0);
      this.Lbl_ShoninTantoName.Name = "Lbl_ShoninTantoName";
      this.Lbl_ShoninTantoName.Size = new System.Drawing.Size(30, 17);
      this.Lbl_ShoninTantoName.TabIndex = 4;
      // 
      // Panel_ShoninIraiDt
      // 
      this.Panel_ShoninIraiDt.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.Panel_ShoninIraiDt.AutoSize = true;
      this.Panel_ShoninIraiDt.Controls.Add(this.Date_ShoninIraiDtFrom);
      this.Panel_ShoninIraiDt.Controls.Add(this.Lbl_FromTo);
      this.Panel_ShoninIraiDt.Controls.Add(this.Date_ShoninIraiDtTo);
      this.Panel_ShoninIraiDt.Location = new System.Drawing.Point(58, 113);
      this.Panel_ShoninIraiDt.Margin = new System.Windows.Forms.Padding(0);
      this.Panel_ShoninIraiDt.Name = "Panel_ShoninIraiDt";
      this.Panel_ShoninIraiDt.Size = new System.Drawing.Size(221, 29);
      this.Panel_ShoninIraiDt.TabIndex = 8;
      this.Panel_ShoninIraiDt.WrapContents = false;
      // 
      // Date_ShoninIraiDtFrom
      // 
      this.Date_ShoninIraiDtFrom.AllowFullWithCharacter = false;
      this.Date_ShoninIraiDtFrom.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.Date_ShoninIraiDtFrom.CustomFormat = "yyyy/MM/dd";
      this.Date_ShoninIraiDtFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.Date_ShoninIraiDtFrom.Location = new System.Drawing.Point(3, 3);
      this.Date_ShoninIraiDtFrom.Name = "Date_ShoninIraiDtFrom";
      this.Date_ShoninIraiDtFrom.Size = new System.Drawing.Size(92, 23);
      this.Date_ShoninIraiDtFrom.TabIndex = 0;
      this.Date_ShoninIraiDtFrom.Value = null;
      this.Date_ShoninIraiDtFrom.WordWrap = false;
      // 
      // Lbl_FromTo
      // 
      this.Lbl_FromTo.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.Lbl_FromTo.AutoSize = true;
      this.Lbl_FromTo.Location = new System.Drawing.Point(101, 6);
      this.Lbl_FromTo.Name = "Lbl_FromTo";
      this.Lbl_FromTo.Size = new System.Drawing.Size(19, 17);
      this.Lbl_FromTo.TabIndex = 1;
      this.Lbl_FromTo.Text = "～";
      // 
      // Date_ShoninIraiDtTo
      // 
      this.Date_ShoninIraiDtTo.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.Date_ShoninIraiDtTo.CustomFormat = "yyyy/MM/dd";
      this.Date_ShoninIraiDtTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.Date_ShoninIraiDtTo.Location = new System.Drawing.Point(126, 3);
      this.Date_ShoninIraiDtTo.Name = "Date_ShoninIraiDtTo";
      this.Date_ShoninIraiDtTo.Size = new System.Drawing.Size(92, 23);
      this.Date_ShoninIraiDtTo.TabIndex = 2;
      this.Date_ShoninIraiDtTo.Value = null;
      this.Date_ShoninIraiDtTo.WordWrap = false;
      // 
      // Panel_ShoninDt
      // 
      this.Panel_ShoninDt.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.Panel_ShoninDt.AutoSize = true;
      this.Panel_ShoninDt.Controls.Add(this.Date_ShoninDtFrom);
      this.Panel_ShoninDt.Controls.Add(this.Lbl_FromTo2);
      this.Panel_ShoninDt.Controls.Add(this.Date_ShoninDtTo);
      this.Panel_ShoninDt.Location = new System.Drawing.Point(518, 113);
      this.Panel_ShoninDt.Name = "Panel_ShoninDt";
      this.Panel_ShoninDt.Size = new System.Drawing.Size(221, 29);
      this.Panel_ShoninDt.TabIndex = 10;
      this.Panel_ShoninDt.WrapContents = false;
      // 
      // Lbl_RequestId
      // 
      this.Lbl_RequestId.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.Lbl_RequestId.AutoSize = true;
      this.Lbl_RequestId.BackColor = System.Drawing.SystemColors.Control;
      this.Lbl_RequestId.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label_643;
      this.Lbl_RequestId.Location = new System.Drawing.Point(482, 85);
      this.Lbl_RequestId.MinimumSize = new System.Drawing.Size(30, 0);
      this.Lbl_RequestId.Name = "Lbl_RequestId";
      this.Lbl_RequestId.Size = new System.Drawing.Size(30, 17);
      this.Lbl_RequestId.TabIndex = 6;
      // 
      // Txt_RequestId
      // 
      this.Txt_RequestId.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.Txt_RequestId.ImeMode = System.Windows.Forms.ImeMode.Disable;
      this.Txt_RequestId.Location = new System.Drawing.Point(521, 82);
      this.Txt_RequestId.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
      this.Txt_RequestId.MaxLength = 10;
      this.Txt_RequestId.Name = "Txt_RequestId";
      this.Txt_RequestId.Size = new System.Drawing.Size(100, 23);
      this.Txt_RequestId.TabIndex = 7;
      this.Txt_RequestId.WordWrap = false;
      // 
      // Pnl_Layout
      // 
      this.Pnl_Layout.AutoSize = true;
      this.Pnl_Layout.ColumnCount = 6;
      this.Pnl_Layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.Pnl_Layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.Pnl_Layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
      this.Pnl_Layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.Pnl_Layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.Pnl_Layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.Pnl_Layout.Controls.Add(this.Txt_RequestId, 4, 2);
      this.Pnl_Layout.Controls.Add(this.Lbl_RequestId, 3, 2);
      this.Pnl_Layout.Controls.Add(this.Lbl_ShoninStatus, 0, 2);
      this.Pnl_Layout.Controls.Add(this.Lbl_ShoninIraiDate, 0, 3);
      this.Pnl_Layout.Controls.Add(this.Lbl_SearchJoken, 0, 0);
      this.Pnl_Layout.Controls.Add(this.Lbl_Target, 0, 1);
      this.Pnl_Layout.Controls.Add(this.Panel_ShoninIraiDt, 1, 3);
      this.Pnl_Layout.Controls.Add(this.Lbl_ShoninDate, 3, 3);
      this.Pnl_Layout.Controls.Add(this.Panel_ShoninDt, 4, 3);
      this.Pnl_Layout.Controls.Add(this.Pnl_SearchTarget, 1, 1);
      this.Pnl_Layout.Controls.Add(this.Pnl_SearchStatus, 1, 2);
      this.Pnl_Layout.Controls.Add(this.Btn_Search, 0, 4);
      this.Pnl_Layout.Controls.Add(this.Spr_Result, 0, 5);
      this.Pnl_Layout.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Pnl_Layout.Location = new System.Drawing.Point(0, 0);
      this.Pnl_Layout.Name = "Pnl_Layout";
      this.Pnl_Layout.RowCount = 6;
      this.Pnl_Layout.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.Pnl_Layout.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.Pnl_Layout.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.Pnl_Layout.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.Pnl_Layout.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.Pnl_Layout.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.Pnl_Layout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.Pnl_Layout.Size = new System.Drawing.Size(1104, 576);
      this.Pnl_Layout.TabIndex = 4;
      // 
      // Lbl_Target
      // 
      this.Lbl_Target.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.Lbl_Target.AutoSize = true;
      this.Lbl_Target.BackColor = System.Drawing.SystemColors.Control;
      this.Lbl_Target.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label_649;
      this.Lbl_Target.Location = new System.Drawing.Point(25, 51);
      this.Lbl_Target.Margin = new System.Windows.Forms.Padding(25, 0, 3, 0);
      this.Lbl_Target.MinimumSize = new System.Drawing.Size(30, 0);
      this.Lbl_Target.Name = "Lbl_Target";
      this.Lbl_Target.Size = new System.Drawing.Size(30, 17);
      this.Lbl_Target.TabIndex = 1;
      // 
      // Pnl_SearchTarget
      // 
      this.Pnl_SearchTarget.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.Pnl_SearchTarget.AutoSize = true;
      this.Pnl_Layout.SetColumnSpan(this.Pnl_SearchTarget, 4);
      this.Pnl_SearchTarget.Controls.Add(this.Rad_RequestUserMe);
      this.Pnl_SearchTarget.Controls.Add(this.Rad_ShoninUserMe);
      this.Pnl_SearchTarget.Controls.Add(this.Rad_Etc);
      this.Pnl_SearchTarget.Controls.Add(this.Lbl_ShoninIraiName);
      this.Pnl_SearchTarget.Controls.Add(this.Txt_ShoninIraiName);
      this.Pnl_SearchTarget.Controls.Add(this.Lbl_ShoninTantoName);
      this.Pnl_SearchTarget.Controls.Add(this.Txt_ShoninTantoName);
      this.Pnl_SearchTarget.Location = new System.Drawing.Point(61, 45);
      this.Pnl_SearchTarget.Name = "Pnl_SearchTarget";
      this.Pnl_SearchTarget.Size = new System.Drawing.Size(584, 29);
      this.Pnl_SearchTarget.TabIndex = 11;
      this.Pnl_SearchTarget.WrapContents = false;
      // 
      // Rad_RequestUserMe
      // 
      this.Rad_RequestUserMe.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.Rad_RequestUserMe.AutoSize = true;
      this.Rad_RequestUserMe.Checked = true;
      this.Rad_RequestUserMe.Location = new System.Drawing.Point(3, 4);
      this.Rad_RequestUserMe.Name = "Rad_RequestUserMe";
      this.Rad_RequestUserMe.Size = new System.Drawing.Size(92, 21);
      this.Rad_RequestUserMe.TabIndex = 0;
      this.Rad_RequestUserMe.TabStop = true;
      this.Rad_RequestUserMe.Text = "自分が申請者";
      this.Rad_RequestUserMe.UseVisualStyleBackColor = true;
      // 
      // Rad_ShoninUserMe
      // 
      this.Rad_ShoninUserMe.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.Rad_ShoninUserMe.AutoSize = true;
      this.Rad_ShoninUserMe.Location = new System.Drawing.Point(106, 4);
      this.Rad_ShoninUserMe.Margin = new System.Windows.Forms.Padding(8, 3, 3, 3);
      this.Rad_ShoninUserMe.Name = "Rad_ShoninUserMe";
      this.Rad_ShoninUserMe.Size = new System.Drawing.Size(114, 21);
      this.Rad_ShoninUserMe.TabIndex = 1;
      this.Rad_ShoninUserMe.Text = "自分が承認担当者";
      this.Rad_ShoninUserMe.UseVisualStyleBackColor = true;
      // 
      // Rad_Etc
      // 
      this.Rad_Etc.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.Rad_Etc.AutoSize = true;
      this.Rad_Etc.Location = new System.Drawing.Point(231, 4);
      this.Rad_Etc.Margin = new System.Windows.Forms.Padding(8, 3, 0, 3);
      this.Rad_Etc.Name = "Rad_Etc";
      this.Rad_Etc.Size = new System.Drawing.Size(72, 21);
      this.Rad_Etc.TabIndex = 2;
      this.Rad_Etc.Text = "その他 : ";
      this.Rad_Etc.UseVisualStyleBackColor = true;
      this.Rad_Etc.CheckedChanged += new System.EventHandler(this.Rad_Etc_CheckedChanged);
      // 
      // Pnl_SearchStatus
      // 
      this.Pnl_SearchStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.Pnl_SearchStatus.AutoSize = true;
      this.Pnl_SearchStatus.Controls.Add(this.Chk_Approving);
      this.Pnl_SearchStatus.Controls.Add(this.Chk_Approved);
      this.Pnl_SearchStatus.Controls.Add(this.Chk_Remanded);
      this.Pnl_SearchStatus.Location = new System.Drawing.Point(61, 80);
      this.Pnl_SearchStatus.Name = "Pnl_SearchStatus";
      this.Pnl_SearchStatus.Size = new System.Drawing.Size(209, 27);
      this.Pnl_SearchStatus.TabIndex = 12;
      this.Pnl_SearchStatus.WrapContents = false;
      // 
      // Chk_Approving
      // 
      this.Chk_Approving.AutoSize = true;
      this.Chk_Approving.Checked = true;
      this.Chk_Approving.CheckState = System.Windows.Forms.CheckState.Checked;
      this.Chk_Approving.Location = new System.Drawing.Point(3, 3);
      this.Chk_Approving.Name = "Chk_Approving";
      this.Chk_Approving.Size = new System.Drawing.Size(60, 21);
      this.Chk_Approving.TabIndex = 0;
      this.Chk_Approving.Text = "承認中";
      this.Chk_Approving.UseVisualStyleBackColor = true;
      // 
      // Chk_Approved
      // 
      this.Chk_Approved.AutoSize = true;
      this.Chk_Approved.Location = new System.Drawing.Point(69, 3);
      this.Chk_Approved.Name = "Chk_Approved";
      this.Chk_Approved.Size = new System.Drawing.Size(71, 21);
      this.Chk_Approved.TabIndex = 1;
      this.Chk_Approved.Text = "承認済み";
      this.Chk_Approved.UseVisualStyleBackColor = true;
      // 
      // Chk_Remanded
      // 
      this.Chk_Remanded.AutoSize = true;
      this.Chk_Remanded.Location = new System.Drawing.Point(146, 3);
      this.Chk_Remanded.Name = "Chk_Remanded";
      this.Chk_Remanded.Size = new System.Drawing.Size(60, 21);
      this.Chk_Remanded.TabIndex = 2;
      this.Chk_Remanded.Text = "差戻し";
      this.Chk_Remanded.UseVisualStyleBackColor = true;
      // 
      // G0006_Shonin
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.BeforeLoadControlDisable = true;
      this.ClientSize = new System.Drawing.Size(1104, 614);
      this.Font = new System.Drawing.Font("メイリオ", 8F);
      this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.SYONIN_FORM;
      this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.MinimumSize = new System.Drawing.Size(1120, 300);
      this.Name = "G0006_Shonin";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.G0006_Shonin_FormClosed);
      this.Load += new System.EventHandler(this.G0006_Shonin_Load);
      this.Shown += new System.EventHandler(this.G0006_Shonin_Shown);
      this.panel.ResumeLayout(false);
      this.panel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.Spr_Result_Sheet1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.Spr_Result)).EndInit();
      this.Panel_ShoninIraiDt.ResumeLayout(false);
      this.Panel_ShoninIraiDt.PerformLayout();
      this.Panel_ShoninDt.ResumeLayout(false);
      this.Panel_ShoninDt.PerformLayout();
      this.Pnl_Layout.ResumeLayout(false);
      this.Pnl_Layout.PerformLayout();
      this.Pnl_SearchTarget.ResumeLayout(false);
      this.Pnl_SearchTarget.PerformLayout();
      this.Pnl_SearchStatus.ResumeLayout(false);
      this.Pnl_SearchStatus.PerformLayout();
      this.ResumeLayout(false);

    }
  }
}

using System.Windows.Forms;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.Validation;

namespace DrawingManagement.Window
{
    partial class G0008_Indicater
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.InputMap inputMap1 = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.InputMap inputMap2 = new FarPoint.Win.Spread.InputMap();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_TonyuDate = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_SearchCond = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ExeProgram = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Cmb_ExeProgram = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Lbl_Status = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Panel_Status = new System.Windows.Forms.FlowLayoutPanel();
            this.Chk_WaitProcess = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_Running = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_Complete = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_OutOfScope = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_Error = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Btn_Search = new DrawingManagementCommon.FormControl.DmsButton();
            this.Pnl_FromTo = new System.Windows.Forms.FlowLayoutPanel();
            this.Dat_TonyuDateFrom = new DrawingManagementCommon.FormControl.DmsDate();
            this.dmsLabel3 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Dat_TonyuDateTo = new DrawingManagementCommon.FormControl.DmsDate();
            this.Spr_Result = new DrawingManagementCommon.FormControl.DmsSpread();
            this.dmsSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.panel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.Panel_Status.SuspendLayout();
            this.Pnl_FromTo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Result)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dmsSpread1_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.tableLayoutPanel1);
            this.panel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panel.Size = new System.Drawing.Size(949, 480);
            this.panel.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.Spr_Result, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 11);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(925, 457);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 6;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.Lbl_TonyuDate, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.Lbl_SearchCond, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.Lbl_ExeProgram, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.Cmb_ExeProgram, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.Lbl_Status, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.Panel_Status, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.Btn_Search, 5, 2);
            this.tableLayoutPanel2.Controls.Add(this.Pnl_FromTo, 1, 2);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 41.93548F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 58.06452F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(915, 94);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // Lbl_TonyuDate
            // 
            this.Lbl_TonyuDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_TonyuDate.AutoSize = true;
            this.Lbl_TonyuDate.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LLABEL_00310;
            this.Lbl_TonyuDate.Location = new System.Drawing.Point(3, 68);
            this.Lbl_TonyuDate.Name = "Lbl_TonyuDate";
            this.Lbl_TonyuDate.Size = new System.Drawing.Size(0, 18);
            this.Lbl_TonyuDate.TabIndex = 6;
            // 
            // Lbl_SearchCond
            // 
            this.Lbl_SearchCond.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_SearchCond.AutoSize = true;
            this.Lbl_SearchCond.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LLABEL_00226;
            this.Lbl_SearchCond.Location = new System.Drawing.Point(3, 3);
            this.Lbl_SearchCond.Name = "Lbl_SearchCond";
            this.Lbl_SearchCond.Size = new System.Drawing.Size(0, 18);
            this.Lbl_SearchCond.TabIndex = 0;
            // 
            // Lbl_ExeProgram
            // 
            this.Lbl_ExeProgram.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ExeProgram.AutoSize = true;
            this.Lbl_ExeProgram.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LLABEL_00107;
            this.Lbl_ExeProgram.Location = new System.Drawing.Point(3, 33);
            this.Lbl_ExeProgram.Name = "Lbl_ExeProgram";
            this.Lbl_ExeProgram.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ExeProgram.TabIndex = 1;
            // 
            // Cmb_ExeProgram
            // 
            this.Cmb_ExeProgram.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Cmb_ExeProgram.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ExeProgram.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ExeProgram.FormattingEnabled = true;
            this.Cmb_ExeProgram.Location = new System.Drawing.Point(9, 29);
            this.Cmb_ExeProgram.Name = "Cmb_ExeProgram";
            this.Cmb_ExeProgram.Size = new System.Drawing.Size(122, 26);
            this.Cmb_ExeProgram.TabIndex = 2;
            // 
            // Lbl_Status
            // 
            this.Lbl_Status.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Status.AutoSize = true;
            this.Lbl_Status.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LLABEL_00289;
            this.Lbl_Status.Location = new System.Drawing.Point(241, 33);
            this.Lbl_Status.Name = "Lbl_Status";
            this.Lbl_Status.Size = new System.Drawing.Size(0, 18);
            this.Lbl_Status.TabIndex = 3;
            // 
            // Panel_Status
            // 
            this.Panel_Status.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Panel_Status.Controls.Add(this.Chk_WaitProcess);
            this.Panel_Status.Controls.Add(this.Chk_Running);
            this.Panel_Status.Controls.Add(this.Chk_Complete);
            this.Panel_Status.Controls.Add(this.Chk_OutOfScope);
            this.Panel_Status.Controls.Add(this.Chk_Error);
            this.Panel_Status.Location = new System.Drawing.Point(247, 31);
            this.Panel_Status.Name = "Panel_Status";
            this.Panel_Status.Size = new System.Drawing.Size(426, 23);
            this.Panel_Status.TabIndex = 4;
            // 
            // Chk_WaitProcess
            // 
            this.Chk_WaitProcess.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Chk_WaitProcess.Location = new System.Drawing.Point(3, 3);
            this.Chk_WaitProcess.Name = "Chk_WaitProcess";
            this.Chk_WaitProcess.Size = new System.Drawing.Size(79, 18);
            this.Chk_WaitProcess.TabIndex = 0;
            this.Chk_WaitProcess.UseVisualStyleBackColor = true;
            // 
            // Chk_Running
            // 
            this.Chk_Running.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Chk_Running.Location = new System.Drawing.Point(88, 3);
            this.Chk_Running.Name = "Chk_Running";
            this.Chk_Running.Size = new System.Drawing.Size(79, 18);
            this.Chk_Running.TabIndex = 1;
            this.Chk_Running.UseVisualStyleBackColor = true;
            // 
            // Chk_Complete
            // 
            this.Chk_Complete.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Chk_Complete.Location = new System.Drawing.Point(173, 3);
            this.Chk_Complete.Name = "Chk_Complete";
            this.Chk_Complete.Size = new System.Drawing.Size(79, 18);
            this.Chk_Complete.TabIndex = 2;
            this.Chk_Complete.UseVisualStyleBackColor = true;
            // 
            // Chk_OutOfScope
            // 
            this.Chk_OutOfScope.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Chk_OutOfScope.Location = new System.Drawing.Point(258, 3);
            this.Chk_OutOfScope.Name = "Chk_OutOfScope";
            this.Chk_OutOfScope.Size = new System.Drawing.Size(79, 18);
            this.Chk_OutOfScope.TabIndex = 3;
            this.Chk_OutOfScope.UseVisualStyleBackColor = true;
            // 
            // Chk_Error
            // 
            this.Chk_Error.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Chk_Error.Location = new System.Drawing.Point(343, 3);
            this.Chk_Error.Name = "Chk_Error";
            this.Chk_Error.Size = new System.Drawing.Size(79, 18);
            this.Chk_Error.TabIndex = 4;
            this.Chk_Error.UseVisualStyleBackColor = true;
            // 
            // Btn_Search
            // 
            this.Btn_Search.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_Search.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LLABEL_00297;
            this.Btn_Search.Location = new System.Drawing.Point(679, 63);
            this.Btn_Search.Name = "Btn_Search";
            this.Btn_Search.Size = new System.Drawing.Size(100, 28);
            this.Btn_Search.TabIndex = 7;
            this.Btn_Search.Click += new System.EventHandler(this.searchIndicater);
            // 
            // Pnl_FromTo
            // 
            this.Pnl_FromTo.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.Pnl_FromTo, 3);
            this.Pnl_FromTo.Controls.Add(this.Dat_TonyuDateFrom);
            this.Pnl_FromTo.Controls.Add(this.dmsLabel3);
            this.Pnl_FromTo.Controls.Add(this.Dat_TonyuDateTo);
            this.Pnl_FromTo.Location = new System.Drawing.Point(6, 63);
            this.Pnl_FromTo.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.Pnl_FromTo.Name = "Pnl_FromTo";
            this.Pnl_FromTo.Size = new System.Drawing.Size(238, 28);
            this.Pnl_FromTo.TabIndex = 5;
            // 
            // Dat_TonyuDateFrom
            // 
            this.Dat_TonyuDateFrom.CustomFormat = "yyyy/MM/dd";
            this.Dat_TonyuDateFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Dat_TonyuDateFrom.Location = new System.Drawing.Point(3, 3);
            this.Dat_TonyuDateFrom.Name = "Dat_TonyuDateFrom";
            this.Dat_TonyuDateFrom.Size = new System.Drawing.Size(100, 23);
            this.Dat_TonyuDateFrom.TabIndex = 0;
            this.Dat_TonyuDateFrom.Value = null;
            this.Dat_TonyuDateFrom.WordWrap = false;
            // 
            // dmsLabel3
            // 
            this.dmsLabel3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dmsLabel3.AutoSize = true;
            this.dmsLabel3.Location = new System.Drawing.Point(109, 5);
            this.dmsLabel3.Name = "dmsLabel3";
            this.dmsLabel3.Size = new System.Drawing.Size(20, 18);
            this.dmsLabel3.TabIndex = 1;
            this.dmsLabel3.Text = "～";
            // 
            // Dat_TonyuDateTo
            // 
            this.Dat_TonyuDateTo.CustomFormat = "yyyy/MM/dd";
            this.Dat_TonyuDateTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Dat_TonyuDateTo.Location = new System.Drawing.Point(135, 3);
            this.Dat_TonyuDateTo.Name = "Dat_TonyuDateTo";
            this.Dat_TonyuDateTo.Size = new System.Drawing.Size(100, 23);
            this.Dat_TonyuDateTo.TabIndex = 2;
            this.Dat_TonyuDateTo.Value = null;
            this.Dat_TonyuDateTo.WordWrap = false;
            // 
            // Spr_Result
            // 
            this.Spr_Result.AccessibleDescription = "";
            this.Spr_Result.AllowUserZoom = false;
            this.Spr_Result.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Spr_Result.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spr_Result.DisplayControled = false;
            this.Spr_Result.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.Spr_Result.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_Result.HorizontalScrollBar.Name = "";
            this.Spr_Result.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.Spr_Result.Location = new System.Drawing.Point(3, 103);
            this.Spr_Result.Name = "Spr_Result";
            this.Spr_Result.NoSortColumnIndex = new int[0];
            this.Spr_Result.PerpetuationSerialId = null;
            this.Spr_Result.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spr_Result.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.dmsSpread1_Sheet1});
            this.Spr_Result.Size = new System.Drawing.Size(919, 351);
            this.Spr_Result.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spr_Result.TabIndex = 1;
            this.Spr_Result.UseClipboardCopy = false;
            this.Spr_Result.UseFrozen = false;
            this.Spr_Result.UseOutputCsv = false;
            this.Spr_Result.UseOutputExcel = false;
            this.Spr_Result.UsePreviewKeyDown = false;
            this.Spr_Result.UseSort = false;
            this.Spr_Result.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_Result.VerticalScrollBar.Name = "";
            this.Spr_Result.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
            this.Spr_Result.VisualStyles = FarPoint.Win.VisualStyles.Off;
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
            // dmsSpread1_Sheet1
            // 
            this.dmsSpread1_Sheet1.Reset();
            this.dmsSpread1_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.dmsSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.dmsSpread1_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Default;
            this.dmsSpread1_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.dmsSpread1_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.dmsSpread1_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.dmsSpread1_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.dmsSpread1_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.dmsSpread1_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.dmsSpread1_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.dmsSpread1_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.dmsSpread1_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.dmsSpread1_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.dmsSpread1_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.dmsSpread1_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.dmsSpread1_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.dmsSpread1_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.dmsSpread1_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.dmsSpread1_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.dmsSpread1_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.dmsSpread1_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.dmsSpread1_Sheet1.DataAutoCellTypes = false;
            this.dmsSpread1_Sheet1.DataAutoSizeColumns = false;
            this.dmsSpread1_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.dmsSpread1_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.dmsSpread1_Sheet1.DefaultStyle.Locked = false;
            this.dmsSpread1_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.dmsSpread1_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.dmsSpread1_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.dmsSpread1_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.dmsSpread1_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.dmsSpread1_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.dmsSpread1_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.dmsSpread1_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.dmsSpread1_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.dmsSpread1_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.dmsSpread1_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.dmsSpread1_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.dmsSpread1_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.dmsSpread1_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.dmsSpread1_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.dmsSpread1_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.dmsSpread1_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.dmsSpread1_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.dmsSpread1_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.dmsSpread1_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.dmsSpread1_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.dmsSpread1_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.dmsSpread1_Sheet1.SheetCornerStyle.Locked = false;
            this.dmsSpread1_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.dmsSpread1_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.dmsSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // G0008_Indicater
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(949, 518);
            this.Font = new System.Drawing.Font("メイリオ", 9F);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.GAMEN8;
            this.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.MinimumSize = new System.Drawing.Size(965, 250);
            this.Name = "G0008_Indicater";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.G0008_Indicater_Load);
            this.Shown += new System.EventHandler(this.G0008_Indicater_Shown);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.Panel_Status.ResumeLayout(false);
            this.Pnl_FromTo.ResumeLayout(false);
            this.Pnl_FromTo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Result)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dmsSpread1_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_SearchCond;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_ExeProgram;
        protected DrawingManagementCommon.FormControl.DmsComboBox Cmb_ExeProgram;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_TonyuDate;
        protected DrawingManagementCommon.FormControl.DmsLabel dmsLabel3;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_Status;
        protected System.Windows.Forms.FlowLayoutPanel Panel_Status;
        protected DrawingManagementCommon.FormControl.DmsCheckbox Chk_WaitProcess;
        protected DrawingManagementCommon.FormControl.DmsCheckbox Chk_Running;
        protected DrawingManagementCommon.FormControl.DmsCheckbox Chk_Complete;
        protected DrawingManagementCommon.FormControl.DmsCheckbox Chk_OutOfScope;
        protected DrawingManagementCommon.FormControl.DmsCheckbox Chk_Error;
        protected DrawingManagementCommon.FormControl.DmsSpread Spr_Result;
        protected FarPoint.Win.Spread.SheetView dmsSpread1_Sheet1;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_Search;
        protected DrawingManagementCommon.FormControl.DmsDate Dat_TonyuDateFrom;
        protected DrawingManagementCommon.FormControl.DmsDate Dat_TonyuDateTo;
        protected System.Windows.Forms.FlowLayoutPanel Pnl_FromTo;
    }
}

namespace DrawingManagement.Window
{
    partial class G0009_SeiTenkai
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

        #region Windows Form Designer generated code

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.Pnl_Cancel = new DrawingManagementCommon.FormControl.DmsPanel();
            this.Lbl_Cancel = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Btn_Cancel = new DrawingManagementCommon.FormControl.DmsButton();
            this.Spr_Result_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.Spr_Result = new DrawingManagementCommon.FormControl.DmsSpread();
            this.Lbl_Filter = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_setUseFilter = new DrawingManagementCommon.FormControl.DmsLabel();
            this.dmsLabel1 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_SeiTenkai = new DrawingManagementCommon.FormControl.DmsLabel();
            this.panel.SuspendLayout();
            this.Pnl_Cancel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Result_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Result)).BeginInit();
            this.SuspendLayout();
            //
            // panel
            //
            this.panel.Controls.Add(this.Lbl_SeiTenkai);
            this.panel.Controls.Add(this.dmsLabel1);
            this.panel.Controls.Add(this.Lbl_setUseFilter);
            this.panel.Controls.Add(this.Lbl_Filter);
            this.panel.Controls.Add(this.Pnl_Cancel);
            this.panel.Controls.Add(this.Spr_Result);
            this.panel.Size = new System.Drawing.Size(704, 336);
            //
            // Pnl_Cancel
            //
            this.Pnl_Cancel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_Cancel.Controls.Add(this.Lbl_Cancel);
            this.Pnl_Cancel.Controls.Add(this.Btn_Cancel);
            this.Pnl_Cancel.Location = new System.Drawing.Point(216, 123);
            this.Pnl_Cancel.Name = "Pnl_Cancel";
            this.Pnl_Cancel.Size = new System.Drawing.Size(231, 100);
            this.Pnl_Cancel.TabIndex = 5;
            this.Pnl_Cancel.Visible = false;
            //
            // Lbl_Cancel
            //
            this.Lbl_Cancel.Font = new System.Drawing.Font("メイリオ", 9F);
            this.Lbl_Cancel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Lbl_Proc;
            this.Lbl_Cancel.Location = new System.Drawing.Point(3, 20);
            this.Lbl_Cancel.Name = "Lbl_Cancel";
            this.Lbl_Cancel.Size = new System.Drawing.Size(194, 25);
            this.Lbl_Cancel.TabIndex = 3;
            this.Lbl_Cancel.Visible = false;
            //
            // Btn_Cancel
            //
            this.Btn_Cancel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Btn_Cancel;
            this.Btn_Cancel.Location = new System.Drawing.Point(137, 48);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(80, 28);
            this.Btn_Cancel.TabIndex = 2;
            this.Btn_Cancel.Visible = false;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            //
            // Spr_Result_Sheet1
            //
            this.Spr_Result_Sheet1.Reset();
            this.Spr_Result_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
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
            this.Spr_Result.AccessibleDescription = "Spr_Result, Sheet1, Row 0, Column 0, ";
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
            this.Spr_Result.Location = new System.Drawing.Point(0, 53);
            this.Spr_Result.Name = "Spr_Result";
            this.Spr_Result.NoSortColumnIndex = new int[0];
            this.Spr_Result.PerpetuationSerialId = null;
            this.Spr_Result.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spr_Result.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spr_Result_Sheet1});
            this.Spr_Result.Size = new System.Drawing.Size(704, 283);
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
            this.Spr_Result.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.Spr_Result_CellClick);
            this.Spr_Result.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.Spr_Result_CellDoubleClick);
            this.Spr_Result.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.sprResult_ButtonClicked);
            this.Spr_Result.Error += new FarPoint.Win.Spread.ErrorEventHandler(this.sprResult_Error);
            this.Spr_Result.AutoFilteredColumn += new FarPoint.Win.Spread.AutoFilteredColumnEventHandler(this.sprResult_AutoFilteredColumn);
            this.Spr_Result.MouseDown += new System.Windows.Forms.MouseEventHandler(this.sprResult_MouseDown);
            this.Spr_Result.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Spr_Result_MouseMove);
            FarPoint.Win.Spread.InputMap inputMap1 = new FarPoint.Win.Spread.InputMap();
            inputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            this.Spr_Result.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap1);
            FarPoint.Win.Spread.InputMap inputMap2 = new FarPoint.Win.Spread.InputMap();
            inputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            this.Spr_Result.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap2);
            //
            // Lbl_Filter
            //
            this.Lbl_Filter.Location = new System.Drawing.Point(3, 25);
            this.Lbl_Filter.Name = "Lbl_Filter";
            this.Lbl_Filter.Padding = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.Lbl_Filter.Size = new System.Drawing.Size(129, 25);
            this.Lbl_Filter.TabIndex = 7;
            this.Lbl_Filter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // Lbl_setUseFilter
            //
            this.Lbl_setUseFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Lbl_setUseFilter.Location = new System.Drawing.Point(157, 25);
            this.Lbl_setUseFilter.Name = "Lbl_setUseFilter";
            this.Lbl_setUseFilter.Size = new System.Drawing.Size(544, 25);
            this.Lbl_setUseFilter.TabIndex = 8;
            this.Lbl_setUseFilter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // dmsLabel1
            //
            this.dmsLabel1.CausesValidation = false;
            this.dmsLabel1.Location = new System.Drawing.Point(138, 25);
            this.dmsLabel1.Name = "dmsLabel1";
            this.dmsLabel1.Size = new System.Drawing.Size(18, 25);
            this.dmsLabel1.TabIndex = 9;
            this.dmsLabel1.Text = ":";
            this.dmsLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // Lbl_SeiTenkai
            //
            this.Lbl_SeiTenkai.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Lbl_SeiTenkai.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.Lbl_SeiTenkai.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Lbl_SeiTenkai;
            this.Lbl_SeiTenkai.Location = new System.Drawing.Point(3, 0);
            this.Lbl_SeiTenkai.Name = "Lbl_SeiTenkai";
            this.Lbl_SeiTenkai.Padding = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.Lbl_SeiTenkai.Size = new System.Drawing.Size(701, 25);
            this.Lbl_SeiTenkai.TabIndex = 10;
            this.Lbl_SeiTenkai.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // G0009_SeiTenkai
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(704, 361);
            this.Font = new System.Drawing.Font("メイリオ", 8F);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.SEI_TENKAI;
            this.Name = "G0009_SeiTenkai";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.G0009_SeiTenkai_Load);
            this.Shown += new System.EventHandler(this.G0009_SeiTenkai_Shown);
            this.panel.ResumeLayout(false);
            this.Pnl_Cancel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Result_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Result)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected FarPoint.Win.Spread.SheetView Spr_Result_Sheet1;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_Filter;
        protected DrawingManagementCommon.FormControl.DmsPanel Pnl_Cancel;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_Cancel;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_Cancel;
        protected DrawingManagementCommon.FormControl.DmsSpread Spr_Result;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_setUseFilter;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_SeiTenkai;
        protected DrawingManagementCommon.FormControl.DmsLabel dmsLabel1;

    }
}

using DrawingManagementCommon.Lang;
using FarPoint.Win.Spread.CellType;
namespace DrawingManagement.Window {
    partial class G0003_Dialog {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer focusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.Pnl_Gamen = new System.Windows.Forms.TableLayoutPanel();
            this.spread = new DrawingManagementCommon.FormControl.DmsSpread();
            this.spread_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.Lbl_ZokuseiKomoku = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ZokuseiKomokuName = new DrawingManagementCommon.FormControl.DmsLabel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_Select = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Cancel = new DrawingManagementCommon.FormControl.DmsButton();
            FarPoint.Win.Spread.InputMap inputMap1 = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.InputMap inputMap2 = new FarPoint.Win.Spread.InputMap();
            this.panel.SuspendLayout();
            this.Pnl_Gamen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spread_Sheet1)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.Pnl_Gamen);
            this.panel.Size = new System.Drawing.Size(349, 259);
            // 
            // Pnl_Gamen
            // 
            this.Pnl_Gamen.ColumnCount = 2;
            this.Pnl_Gamen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_Gamen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_Gamen.Controls.Add(this.spread, 0, 1);
            this.Pnl_Gamen.Controls.Add(this.Lbl_ZokuseiKomoku, 0, 0);
            this.Pnl_Gamen.Controls.Add(this.Lbl_ZokuseiKomokuName, 1, 0);
            this.Pnl_Gamen.Controls.Add(this.flowLayoutPanel1, 0, 2);
            this.Pnl_Gamen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Gamen.Location = new System.Drawing.Point(0, 0);
            this.Pnl_Gamen.Name = "Pnl_Gamen";
            this.Pnl_Gamen.RowCount = 3;
            this.Pnl_Gamen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Gamen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_Gamen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Gamen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Gamen.Size = new System.Drawing.Size(349, 259);
            this.Pnl_Gamen.TabIndex = 0;
            // 
            // spread
            // 
            this.spread.AccessibleDescription = "";
            this.spread.AllowUserZoom = false;
            this.Pnl_Gamen.SetColumnSpan(this.spread, 2);
            this.spread.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.spread.DisplayControled = false;
            this.spread.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spread.FocusRenderer = focusIndicatorRenderer1;
            this.spread.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.spread.HorizontalScrollBar.Name = "";
            this.spread.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.spread.Location = new System.Drawing.Point(3, 31);
            this.spread.Name = "spread";
            this.spread.NoSortColumnIndex = new int[0];
            this.spread.PerpetuationSerialId = null;
            this.spread.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.spread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.spread_Sheet1});
            this.spread.Size = new System.Drawing.Size(343, 185);
            this.spread.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.spread.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
            new FarPoint.Win.Spread.NamedStyle("ColumnHeaders", "ColumnHeaderEnhanced"),
            new FarPoint.Win.Spread.NamedStyle("RowHeaders", "RowHeaderEnhanced"),
            new FarPoint.Win.Spread.NamedStyle("CornerHeaders", "CornerEnhanced"),
            new FarPoint.Win.Spread.NamedStyle("Default", "DataAreaDefault")});
            this.spread.TabIndex = 2;
            this.spread.UseClipboardCopy = false;
            this.spread.UseFrozen = false;
            this.spread.UseOutputCsv = false;
            this.spread.UseOutputExcel = false;
            this.spread.UsePreviewKeyDown = false;
            this.spread.UseSort = false;
            this.spread.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.spread.VerticalScrollBar.Name = "";
            this.spread.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
            this.spread.VisualStyles = FarPoint.Win.VisualStyles.Off;
            inputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            this.spread.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap1);
            inputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            this.spread.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap2);
            // 
            // spread_Sheet1
            // 
            this.spread_Sheet1.Reset();
            this.spread_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.spread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.spread_Sheet1.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.spread_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.spread_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.spread_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.spread_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.spread_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.spread_Sheet1.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.spread_Sheet1.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.spread_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.spread_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.spread_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.spread_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.spread_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.spread_Sheet1.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.spread_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.spread_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.spread_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.spread_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.spread_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.spread_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.spread_Sheet1.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.spread_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.spread_Sheet1.DataAutoCellTypes = false;
            this.spread_Sheet1.DataAutoSizeColumns = false;
            this.spread_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.spread_Sheet1.DefaultStyle.Locked = false;
            this.spread_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.spread_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.spread_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.spread_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.spread_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.spread_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.spread_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.spread_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.spread_Sheet1.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.spread_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.spread_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.spread_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.spread_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.spread_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.spread_Sheet1.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.spread_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.spread_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.spread_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.spread_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.spread_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.spread_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.spread_Sheet1.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.spread_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.spread_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.spread_Sheet1.SheetCornerStyle.Locked = false;
            this.spread_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.spread_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.spread_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.spread_Sheet1.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.spread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // Lbl_ZokuseiKomoku
            // 
            this.Lbl_ZokuseiKomoku.AutoSize = true;
            this.Lbl_ZokuseiKomoku.Font = new System.Drawing.Font("メイリオ", 9F);
            this.Lbl_ZokuseiKomoku.Location = new System.Drawing.Point(3, 10);
            this.Lbl_ZokuseiKomoku.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.Lbl_ZokuseiKomoku.Name = "Lbl_ZokuseiKomoku";
            this.Lbl_ZokuseiKomoku.Size = new System.Drawing.Size(68, 18);
            this.Lbl_ZokuseiKomoku.TabIndex = 0;
            this.Lbl_ZokuseiKomoku.Text = "属性項目：";
            // 
            // Lbl_ZokuseiKomokuName
            // 
            this.Lbl_ZokuseiKomokuName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Lbl_ZokuseiKomokuName.AutoEllipsis = true;
            this.Lbl_ZokuseiKomokuName.Font = new System.Drawing.Font("メイリオ", 9F);
            this.Lbl_ZokuseiKomokuName.Location = new System.Drawing.Point(77, 10);
            this.Lbl_ZokuseiKomokuName.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.Lbl_ZokuseiKomokuName.Name = "Lbl_ZokuseiKomokuName";
            this.Lbl_ZokuseiKomokuName.Size = new System.Drawing.Size(269, 18);
            this.Lbl_ZokuseiKomokuName.TabIndex = 1;
            this.Lbl_ZokuseiKomokuName.Text = "図面";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.AutoSize = true;
            this.Pnl_Gamen.SetColumnSpan(this.flowLayoutPanel1, 2);
            this.flowLayoutPanel1.Controls.Add(this.Btn_Select);
            this.flowLayoutPanel1.Controls.Add(this.Btn_Cancel);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(174, 222);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(172, 34);
            this.flowLayoutPanel1.TabIndex = 4;
            // 
            // Btn_Select
            // 
            this.Btn_Select.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Select.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Lbl0230;
            this.Btn_Select.Location = new System.Drawing.Point(3, 3);
            this.Btn_Select.Name = "Btn_Select";
            this.Btn_Select.Size = new System.Drawing.Size(80, 28);
            this.Btn_Select.TabIndex = 3;
            this.Btn_Select.Click += new System.EventHandler(this.Btn_Select_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Lbl0065;
            this.Btn_Cancel.Location = new System.Drawing.Point(89, 3);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(80, 28);
            this.Btn_Cancel.TabIndex = 4;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // G0003_Dialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(349, 284);
            this.Font = new System.Drawing.Font("メイリオ", 8F);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.G0003;
            this.Name = "G0003_Dialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.G0003_Dialog_Load);
            this.panel.ResumeLayout(false);
            this.Pnl_Gamen.ResumeLayout(false);
            this.Pnl_Gamen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spread_Sheet1)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel Pnl_Gamen;
        private FarPoint.Win.Spread.SheetView spread_Sheet1;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_ZokuseiKomoku;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_ZokuseiKomokuName;
        private DrawingManagementCommon.FormControl.DmsButton Btn_Select;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DrawingManagementCommon.FormControl.DmsButton Btn_Cancel;
        protected DrawingManagementCommon.FormControl.DmsSpread spread;
    }
}

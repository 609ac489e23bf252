namespace DrawingManagement.Form
{
    partial class UcKomokuSelect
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
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.Tree_Komoku = new DrawingManagementCommon.FormControl.DmsTreeView();
            this.Spr_Komoku = new DrawingManagementCommon.FormControl.DmsSpread();
            this.Spr_Komoku_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.Pnl_Button = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_Add = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Del = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Up = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Down = new DrawingManagementCommon.FormControl.DmsButton();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Komoku)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Komoku_Sheet1)).BeginInit();
            this.Pnl_Button.SuspendLayout();
            this.SuspendLayout();
            // 
            // Tree_Komoku
            // 
            this.Tree_Komoku.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.Tree_Komoku.HideSelection = false;
            this.Tree_Komoku.Location = new System.Drawing.Point(3, 3);
            this.Tree_Komoku.Name = "Tree_Komoku";
            this.Tree_Komoku.Size = new System.Drawing.Size(220, 314);
            this.Tree_Komoku.TabIndex = 0;
            this.Tree_Komoku.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.Tree_Komoku_NodeMouseDoubleClick);
            // 
            // Spr_Komoku
            // 
            this.Spr_Komoku.AccessibleDescription = "";
            this.Spr_Komoku.AllowUserZoom = false;
            this.Spr_Komoku.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Spr_Komoku.Location = new System.Drawing.Point(229, 3);
            this.Spr_Komoku.Name = "Spr_Komoku";
            this.Spr_Komoku.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spr_Komoku_Sheet1});
            this.Spr_Komoku.Size = new System.Drawing.Size(368, 314);
            this.Spr_Komoku.TabIndex = 1;
            this.Spr_Komoku.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.Spr_Komoku_Change);
            this.Spr_Komoku.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Spr_Komoku_MouseDown);
            this.Spr_Komoku.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Spr_Komoku_MouseMove);
            this.Spr_Komoku.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Spr_Komoku_MouseUp);
            // 
            // Spr_Komoku_Sheet1
            // 
            this.Spr_Komoku_Sheet1.Reset();
            this.Spr_Komoku_Sheet1.SheetName = "Sheet1";
            // 
            // Pnl_Button
            // 
            this.Pnl_Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Pnl_Button.AutoSize = true;
            this.Pnl_Button.Controls.Add(this.Btn_Add);
            this.Pnl_Button.Controls.Add(this.Btn_Del);
            this.Pnl_Button.Controls.Add(this.Btn_Up);
            this.Pnl_Button.Controls.Add(this.Btn_Down);
            this.Pnl_Button.Location = new System.Drawing.Point(253, 323);
            this.Pnl_Button.Name = "Pnl_Button";
            this.Pnl_Button.Size = new System.Drawing.Size(344, 34);
            this.Pnl_Button.TabIndex = 2;
            this.Pnl_Button.WrapContents = false;
            // 
            // Btn_Add
            // 
            this.Btn_Add.LabelTypeId = DrawingManagementCommon.Lang.LabelId.GUID_UI_002b;
            this.Btn_Add.Location = new System.Drawing.Point(3, 3);
            this.Btn_Add.Name = "Btn_Add";
            this.Btn_Add.Size = new System.Drawing.Size(80, 28);
            this.Btn_Add.TabIndex = 0;
            this.Btn_Add.Click += new System.EventHandler(this.Btn_Add_Click);
            // 
            // Btn_Del
            // 
            this.Btn_Del.LabelTypeId = DrawingManagementCommon.Lang.LabelId.GUID_UI_005e;
            this.Btn_Del.Location = new System.Drawing.Point(89, 3);
            this.Btn_Del.Name = "Btn_Del";
            this.Btn_Del.Size = new System.Drawing.Size(80, 28);
            this.Btn_Del.TabIndex = 1;
            this.Btn_Del.Click += new System.EventHandler(this.Btn_Del_Click);
            // 
            // Btn_Up
            // 
            this.Btn_Up.LabelTypeId = DrawingManagementCommon.Lang.LabelId.GUID_UI_002a;
            this.Btn_Up.Location = new System.Drawing.Point(175, 3);
            this.Btn_Up.Name = "Btn_Up";
            this.Btn_Up.Size = new System.Drawing.Size(80, 28);
            this.Btn_Up.TabIndex = 2;
            this.Btn_Up.Click += new System.EventHandler(this.Btn_Up_Click);
            // 
            // Btn_Down
            // 
            this.Btn_Down.LabelTypeId = DrawingManagementCommon.Lang.LabelId.GUID_UI_0036;
            this.Btn_Down.Location = new System.Drawing.Point(261, 3);
            this.Btn_Down.Name = "Btn_Down";
            this.Btn_Down.Size = new System.Drawing.Size(80, 28);
            this.Btn_Down.TabIndex = 3;
            this.Btn_Down.Click += new System.EventHandler(this.Btn_Down_Click);
            // 
            // UcKomokuSelect
            // 
            this.Controls.Add(this.Tree_Komoku);
            this.Controls.Add(this.Spr_Komoku);
            this.Controls.Add(this.Pnl_Button);
            this.Name = "UcKomokuSelect";
            this.Size = new System.Drawing.Size(600, 360);
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Komoku)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Komoku_Sheet1)).EndInit();
            this.Pnl_Button.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DrawingManagementCommon.FormControl.DmsTreeView Tree_Komoku;
        public DrawingManagementCommon.FormControl.DmsSpread Spr_Komoku;
        private FarPoint.Win.Spread.SheetView Spr_Komoku_Sheet1;
        private System.Windows.Forms.FlowLayoutPanel Pnl_Button;
        private DrawingManagementCommon.FormControl.DmsButton Btn_Add;
        public DrawingManagementCommon.FormControl.DmsButton Btn_Del;
        private DrawingManagementCommon.FormControl.DmsButton Btn_Up;
        private DrawingManagementCommon.FormControl.DmsButton Btn_Down;
    }
}

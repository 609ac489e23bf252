namespace DrawingManagement.Form
{
    partial class UcSearchCondition
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のすべてのリソースをクリーンアップします。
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
            this.Pnl_Main = new System.Windows.Forms.TableLayoutPanel();
            this.Pnl_Group = new System.Windows.Forms.FlowLayoutPanel();
            this.Lbl_ZokuseiGroup = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_ZokuseiGroup = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Btn_ZokuseiGroup = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_AddRow = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_DeleteRow = new DrawingManagementCommon.FormControl.DmsButton();
            this.Spr_Joken = new DrawingManagementCommon.FormControl.DmsSpread();
            this.Spr_Joken_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.Pnl_Button = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_Search = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_SaveAsNew = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Overwrite = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Reset = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_DispCustom = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Hide = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Cancel = new DrawingManagementCommon.FormControl.DmsButton();
            this.Pnl_Main.SuspendLayout();
            this.Pnl_Group.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Joken)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Joken_Sheet1)).BeginInit();
            this.Pnl_Button.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pnl_Main
            // 
            this.Pnl_Main.ColumnCount = 2;
            this.Pnl_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_Main.Controls.Add(this.Pnl_Group, 0, 0);
            this.Pnl_Main.Controls.Add(this.Spr_Joken, 0, 1);
            this.Pnl_Main.Controls.Add(this.Pnl_Button, 1, 0);
            this.Pnl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Main.Location = new System.Drawing.Point(0, 0);
            this.Pnl_Main.Name = "Pnl_Main";
            this.Pnl_Main.RowCount = 2;
            this.Pnl_Main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_Main.SetRowSpan(this.Pnl_Button, 2);
            this.Pnl_Main.Size = new System.Drawing.Size(931, 263);
            this.Pnl_Main.TabIndex = 0;
            // 
            // Pnl_Group
            // 
            this.Pnl_Group.AutoSize = true;
            this.Pnl_Group.Controls.Add(this.Lbl_ZokuseiGroup);
            this.Pnl_Group.Controls.Add(this.Txt_ZokuseiGroup);
            this.Pnl_Group.Controls.Add(this.Btn_ZokuseiGroup);
            this.Pnl_Group.Controls.Add(this.Btn_AddRow);
            this.Pnl_Group.Controls.Add(this.Btn_DeleteRow);
            this.Pnl_Group.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Group.Location = new System.Drawing.Point(3, 3);
            this.Pnl_Group.Name = "Pnl_Group";
            this.Pnl_Group.Size = new System.Drawing.Size(800, 34);
            this.Pnl_Group.TabIndex = 0;
            this.Pnl_Group.WrapContents = false;
            // 
            // Lbl_ZokuseiGroup
            // 
            this.Lbl_ZokuseiGroup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ZokuseiGroup.AutoSize = true;
            this.Lbl_ZokuseiGroup.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ZokuseiGroup;
            this.Lbl_ZokuseiGroup.Location = new System.Drawing.Point(3, 8);
            this.Lbl_ZokuseiGroup.Name = "Lbl_ZokuseiGroup";
            this.Lbl_ZokuseiGroup.Size = new System.Drawing.Size(80, 18);
            this.Lbl_ZokuseiGroup.TabIndex = 0;
            // 
            // Txt_ZokuseiGroup
            // 
            this.Txt_ZokuseiGroup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_ZokuseiGroup.Location = new System.Drawing.Point(89, 4);
            this.Txt_ZokuseiGroup.Name = "Txt_ZokuseiGroup";
            this.Txt_ZokuseiGroup.ReadOnly = true;
            this.Txt_ZokuseiGroup.Size = new System.Drawing.Size(360, 25);
            this.Txt_ZokuseiGroup.TabIndex = 1;
            this.Txt_ZokuseiGroup.TabStop = false;
            // 
            // Btn_ZokuseiGroup
            // 
            this.Btn_ZokuseiGroup.LabelTypeId = DrawingManagementCommon.Lang.LabelId.SELECT;
            this.Btn_ZokuseiGroup.Location = new System.Drawing.Point(455, 3);
            this.Btn_ZokuseiGroup.Name = "Btn_ZokuseiGroup";
            this.Btn_ZokuseiGroup.Size = new System.Drawing.Size(80, 28);
            this.Btn_ZokuseiGroup.TabIndex = 2;
            this.Btn_ZokuseiGroup.Click += new System.EventHandler(this.Btn_ZokuseiGroup_Click);
            // 
            // Btn_AddRow
            // 
            this.Btn_AddRow.LabelTypeId = DrawingManagementCommon.Lang.LabelId.AddRow;
            this.Btn_AddRow.Location = new System.Drawing.Point(541, 3);
            this.Btn_AddRow.Name = "Btn_AddRow";
            this.Btn_AddRow.Size = new System.Drawing.Size(100, 28);
            this.Btn_AddRow.TabIndex = 3;
            this.Btn_AddRow.Click += new System.EventHandler(this.Btn_AddRow_Click);
            // 
            // Btn_DeleteRow
            // 
            this.Btn_DeleteRow.LabelTypeId = DrawingManagementCommon.Lang.LabelId.DeleteRow;
            this.Btn_DeleteRow.Location = new System.Drawing.Point(647, 3);
            this.Btn_DeleteRow.Name = "Btn_DeleteRow";
            this.Btn_DeleteRow.Size = new System.Drawing.Size(100, 28);
            this.Btn_DeleteRow.TabIndex = 4;
            this.Btn_DeleteRow.Click += new System.EventHandler(this.Btn_DeleteRow_Click);
            // 
            // Spr_Joken
            // 
            this.Spr_Joken.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Spr_Joken.Location = new System.Drawing.Point(3, 43);
            this.Spr_Joken.Name = "Spr_Joken";
            this.Spr_Joken.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spr_Joken_Sheet1});
            this.Spr_Joken.Size = new System.Drawing.Size(800, 217);
            this.Spr_Joken.TabIndex = 1;
            this.Spr_Joken.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.Spr_Joken_ButtonClicked);
            this.Spr_Joken.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.Spr_Joken_Change);
            // 
            // Spr_Joken_Sheet1
            // 
            this.Spr_Joken_Sheet1.Reset();
            this.Spr_Joken_Sheet1.SheetName = "Sheet1";
            // 
            // Pnl_Button
            // 
            this.Pnl_Button.AutoSize = true;
            this.Pnl_Button.Controls.Add(this.Btn_Search);
            this.Pnl_Button.Controls.Add(this.Btn_SaveAsNew);
            this.Pnl_Button.Controls.Add(this.Btn_Overwrite);
            this.Pnl_Button.Controls.Add(this.Btn_Reset);
            this.Pnl_Button.Controls.Add(this.Btn_DispCustom);
            this.Pnl_Button.Controls.Add(this.Btn_Hide);
            this.Pnl_Button.Controls.Add(this.Btn_Cancel);
            this.Pnl_Button.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.Pnl_Button.Location = new System.Drawing.Point(809, 3);
            this.Pnl_Button.Name = "Pnl_Button";
            this.Pnl_Button.Size = new System.Drawing.Size(119, 238);
            this.Pnl_Button.TabIndex = 2;
            this.Pnl_Button.WrapContents = false;
            // 
            // Btn_Search
            // 
            this.Btn_Search.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Search;
            this.Btn_Search.Location = new System.Drawing.Point(3, 3);
            this.Btn_Search.Name = "Btn_Search";
            this.Btn_Search.Size = new System.Drawing.Size(113, 28);
            this.Btn_Search.TabIndex = 0;
            this.Btn_Search.Click += new System.EventHandler(this.Btn_Search_Click);
            // 
            // Btn_SaveAsNew
            // 
            this.Btn_SaveAsNew.LabelTypeId = DrawingManagementCommon.Lang.LabelId.btn_saveAs;
            this.Btn_SaveAsNew.Location = new System.Drawing.Point(3, 37);
            this.Btn_SaveAsNew.Name = "Btn_SaveAsNew";
            this.Btn_SaveAsNew.Size = new System.Drawing.Size(113, 28);
            this.Btn_SaveAsNew.TabIndex = 1;
            this.Btn_SaveAsNew.Click += new System.EventHandler(this.Btn_SaveAsNew_Click);
            // 
            // Btn_Overwrite
            // 
            this.Btn_Overwrite.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Overwrite;
            this.Btn_Overwrite.Location = new System.Drawing.Point(3, 71);
            this.Btn_Overwrite.Name = "Btn_Overwrite";
            this.Btn_Overwrite.Size = new System.Drawing.Size(113, 28);
            this.Btn_Overwrite.TabIndex = 2;
            this.Btn_Overwrite.Click += new System.EventHandler(this.Btn_Overwrite_Click);
            // 
            // Btn_Reset
            // 
            this.Btn_Reset.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Clear;
            this.Btn_Reset.Location = new System.Drawing.Point(3, 105);
            this.Btn_Reset.Name = "Btn_Reset";
            this.Btn_Reset.Size = new System.Drawing.Size(113, 28);
            this.Btn_Reset.TabIndex = 3;
            this.Btn_Reset.Click += new System.EventHandler(this.Btn_Reset_Click);
            // 
            // Btn_DispCustom
            // 
            this.Btn_DispCustom.LabelTypeId = DrawingManagementCommon.Lang.LabelId.DISP_CUSTOM;
            this.Btn_DispCustom.Location = new System.Drawing.Point(3, 139);
            this.Btn_DispCustom.Name = "Btn_DispCustom";
            this.Btn_DispCustom.Size = new System.Drawing.Size(113, 28);
            this.Btn_DispCustom.TabIndex = 4;
            this.Btn_DispCustom.Click += new System.EventHandler(this.Btn_DispCustom_Click);
            // 
            // Btn_Hide
            // 
            this.Btn_Hide.LabelTypeId = DrawingManagementCommon.Lang.LabelId.SEARCH_CLOSE;
            this.Btn_Hide.Location = new System.Drawing.Point(3, 173);
            this.Btn_Hide.Name = "Btn_Hide";
            this.Btn_Hide.Size = new System.Drawing.Size(113, 28);
            this.Btn_Hide.TabIndex = 5;
            this.Btn_Hide.Click += new System.EventHandler(this.Btn_Hide_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Close;
            this.Btn_Cancel.Location = new System.Drawing.Point(3, 207);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(113, 28);
            this.Btn_Cancel.TabIndex = 6;
            this.Btn_Cancel.Visible = false;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // UcSearchCondition
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.Pnl_Main);
            this.Name = "UcSearchCondition";
            this.Size = new System.Drawing.Size(931, 263);
            this.Pnl_Main.ResumeLayout(false);
            this.Pnl_Main.PerformLayout();
            this.Pnl_Group.ResumeLayout(false);
            this.Pnl_Group.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Joken)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Joken_Sheet1)).EndInit();
            this.Pnl_Button.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel Pnl_Main;
        private System.Windows.Forms.FlowLayoutPanel Pnl_Group;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_ZokuseiGroup;
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_ZokuseiGroup;
        private DrawingManagementCommon.FormControl.DmsButton Btn_ZokuseiGroup;
        private DrawingManagementCommon.FormControl.DmsButton Btn_AddRow;
        private DrawingManagementCommon.FormControl.DmsButton Btn_DeleteRow;
        private DrawingManagementCommon.FormControl.DmsSpread Spr_Joken;
        private FarPoint.Win.Spread.SheetView Spr_Joken_Sheet1;
        private System.Windows.Forms.FlowLayoutPanel Pnl_Button;
        private DrawingManagementCommon.FormControl.DmsButton Btn_Search;
        private DrawingManagementCommon.FormControl.DmsButton Btn_SaveAsNew;
        private DrawingManagementCommon.FormControl.DmsButton Btn_Overwrite;
        private DrawingManagementCommon.FormControl.DmsButton Btn_Reset;
        private DrawingManagementCommon.FormControl.DmsButton Btn_DispCustom;
        private DrawingManagementCommon.FormControl.DmsButton Btn_Hide;
        private DrawingManagementCommon.FormControl.DmsButton Btn_Cancel;
    }
}

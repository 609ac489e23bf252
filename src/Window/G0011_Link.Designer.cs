namespace DrawingManagement.Window
{
    partial class G0011_Link
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.Lbl_LinkFrom = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_SourceName = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_LinkTo = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lst_LinkTo = new System.Windows.Forms.ListView();
            this.Btn_Delete = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Clear = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Regist = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lay_main = new System.Windows.Forms.TableLayoutPanel();
            this.Lay_Delete = new System.Windows.Forms.FlowLayoutPanel();
            this.Lay_Regist = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_Cancel = new DrawingManagementCommon.FormControl.DmsButton();
            this.panel.SuspendLayout();
            this.Lay_main.SuspendLayout();
            this.Lay_Delete.SuspendLayout();
            this.Lay_Regist.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.Lay_main);
            this.panel.Size = new System.Drawing.Size(659, 440);
            // 
            // Lbl_LinkFrom
            // 
            this.Lbl_LinkFrom.AutoSize = true;
            this.Lbl_LinkFrom.Font = new System.Drawing.Font("メイリオ", 9F);
            this.Lbl_LinkFrom.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LinkFrom;
            this.Lbl_LinkFrom.Location = new System.Drawing.Point(3, 0);
            this.Lbl_LinkFrom.Name = "Lbl_LinkFrom";
            this.Lbl_LinkFrom.Size = new System.Drawing.Size(0, 20);
            this.Lbl_LinkFrom.TabIndex = 2;
            // 
            // Lbl_SourceName
            // 
            this.Lbl_SourceName.Font = new System.Drawing.Font("メイリオ", 9F);
            this.Lbl_SourceName.Location = new System.Drawing.Point(3, 20);
            this.Lbl_SourceName.Name = "Lbl_SourceName";
            this.Lbl_SourceName.Size = new System.Drawing.Size(294, 248);
            this.Lbl_SourceName.TabIndex = 4;
            // 
            // Lbl_LinkTo
            // 
            this.Lbl_LinkTo.AutoSize = true;
            this.Lbl_LinkTo.Font = new System.Drawing.Font("メイリオ", 9F);
            this.Lbl_LinkTo.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LinkTo;
            this.Lbl_LinkTo.Location = new System.Drawing.Point(303, 0);
            this.Lbl_LinkTo.Name = "Lbl_LinkTo";
            this.Lbl_LinkTo.Size = new System.Drawing.Size(0, 20);
            this.Lbl_LinkTo.TabIndex = 3;
            // 
            // Lst_LinkTo
            // 
            this.Lst_LinkTo.AllowDrop = true;
            this.Lst_LinkTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lst_LinkTo.Font = new System.Drawing.Font("メイリオ", 9F);
            this.Lst_LinkTo.HideSelection = false;
            this.Lst_LinkTo.Location = new System.Drawing.Point(303, 23);
            this.Lst_LinkTo.Name = "Lst_LinkTo";
            this.Lst_LinkTo.Size = new System.Drawing.Size(353, 334);
            this.Lst_LinkTo.TabIndex = 5;
            this.Lst_LinkTo.UseCompatibleStateImageBehavior = false;
            this.Lst_LinkTo.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.Lst_LinkTo_ItemSelectionChanged);
            this.Lst_LinkTo.Resize += new System.EventHandler(this.G0011_Link_Resize);
            // 
            // Btn_Delete
            // 
            this.Btn_Delete.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Delete;
            this.Btn_Delete.Location = new System.Drawing.Point(187, 3);
            this.Btn_Delete.Name = "Btn_Delete";
            this.Btn_Delete.Size = new System.Drawing.Size(80, 28);
            this.Btn_Delete.TabIndex = 7;
            this.Btn_Delete.Click += new System.EventHandler(this.Btn_Delete_Click);
            // 
            // Btn_Clear
            // 
            this.Btn_Clear.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Clear;
            this.Btn_Clear.Location = new System.Drawing.Point(273, 3);
            this.Btn_Clear.Name = "Btn_Clear";
            this.Btn_Clear.Size = new System.Drawing.Size(80, 28);
            this.Btn_Clear.TabIndex = 8;
            this.Btn_Clear.Click += new System.EventHandler(this.Btn_Clear_Click);
            // 
            // Btn_Regist
            // 
            this.Btn_Regist.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Regist;
            this.Btn_Regist.Location = new System.Drawing.Point(187, 3);
            this.Btn_Regist.Name = "Btn_Regist";
            this.Btn_Regist.Size = new System.Drawing.Size(80, 28);
            this.Btn_Regist.TabIndex = 10;
            this.Btn_Regist.Click += new System.EventHandler(this.Btn_Regist_Click);
            // 
            // Lay_main
            // 
            this.Lay_main.AutoSize = true;
            this.Lay_main.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Lay_main.ColumnCount = 2;
            this.Lay_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.Lay_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_main.Controls.Add(this.Lst_LinkTo, 1, 1);
            this.Lay_main.Controls.Add(this.Lbl_LinkTo, 1, 0);
            this.Lay_main.Controls.Add(this.Lay_Delete, 1, 2);
            this.Lay_main.Controls.Add(this.Lay_Regist, 1, 3);
            this.Lay_main.Controls.Add(this.Lbl_LinkFrom, 0, 0);
            this.Lay_main.Controls.Add(this.Lbl_SourceName, 0, 1);
            this.Lay_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_main.Location = new System.Drawing.Point(0, 0);
            this.Lay_main.Name = "Lay_main";
            this.Lay_main.RowCount = 4;
            this.Lay_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.Lay_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.Lay_main.Size = new System.Drawing.Size(659, 440);
            this.Lay_main.TabIndex = 1;
            // 
            // Lay_Delete
            // 
            this.Lay_Delete.Controls.Add(this.Btn_Clear);
            this.Lay_Delete.Controls.Add(this.Btn_Delete);
            this.Lay_Delete.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Delete.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.Lay_Delete.Location = new System.Drawing.Point(303, 363);
            this.Lay_Delete.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.Lay_Delete.Name = "Lay_Delete";
            this.Lay_Delete.Size = new System.Drawing.Size(356, 34);
            this.Lay_Delete.TabIndex = 6;
            // 
            // Lay_Regist
            // 
            this.Lay_Regist.Controls.Add(this.Btn_Cancel);
            this.Lay_Regist.Controls.Add(this.Btn_Regist);
            this.Lay_Regist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Regist.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.Lay_Regist.Location = new System.Drawing.Point(303, 403);
            this.Lay_Regist.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.Lay_Regist.Name = "Lay_Regist";
            this.Lay_Regist.Size = new System.Drawing.Size(356, 34);
            this.Lay_Regist.TabIndex = 9;
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Cancel;
            this.Btn_Cancel.Location = new System.Drawing.Point(273, 3);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(80, 28);
            this.Btn_Cancel.TabIndex = 11;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // G0011_Link
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(659, 465);
            this.Font = new System.Drawing.Font("メイリオ", 8F);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.G0011;
            this.Name = "G0011_Link";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.G0011_Link_FormClosing);
            this.Load += new System.EventHandler(this.G0011_Link_Load);
            this.Shown += new System.EventHandler(this.G0011_Link_Shown);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.Lay_main.ResumeLayout(false);
            this.Lay_main.PerformLayout();
            this.Lay_Delete.ResumeLayout(false);
            this.Lay_Regist.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_LinkFrom;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_SourceName;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_LinkTo;
        protected System.Windows.Forms.ListView Lst_LinkTo;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_Delete;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_Clear;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_Regist;
        protected System.Windows.Forms.TableLayoutPanel Lay_main;
        protected System.Windows.Forms.FlowLayoutPanel Lay_Delete;
        protected System.Windows.Forms.FlowLayoutPanel Lay_Regist;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_Cancel;
    }
}

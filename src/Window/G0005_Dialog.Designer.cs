namespace DrawingManagement.Window
{
    partial class G0005_Dialog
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

        private void InitializeComponent()
        {
            this.Num_RowCount = new System.Windows.Forms.NumericUpDown();
            this.Lbl_RowCount = new DrawingManagementCommon.FormControl.DmsLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.Btn_Ok = new DrawingManagementCommon.FormControl.DmsButton();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Num_RowCount)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.AutoSize = true;
            this.panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel.Controls.Add(this.tableLayoutPanel1);
            this.panel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel.Size = new System.Drawing.Size(237, 78);
            // 
            // Num_RowCount
            // 
            this.Num_RowCount.Location = new System.Drawing.Point(41, 3);
            this.Num_RowCount.Name = "Num_RowCount";
            this.Num_RowCount.Size = new System.Drawing.Size(120, 25);
            this.Num_RowCount.TabIndex = 0;
            // 
            // Lbl_RowCount
            // 
            this.Lbl_RowCount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_RowCount.AutoSize = true;
            this.Lbl_RowCount.Location = new System.Drawing.Point(3, 6);
            this.Lbl_RowCount.Name = "Lbl_RowCount";
            this.Lbl_RowCount.Size = new System.Drawing.Size(32, 18);
            this.Lbl_RowCount.TabIndex = 1;
            this.Lbl_RowCount.Text = "行数";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.Lbl_RowCount, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.Num_RowCount, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.Btn_Ok, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(237, 78);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // Btn_Ok
            // 
            this.Btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Ok.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LABEL_176;
            this.Btn_Ok.Location = new System.Drawing.Point(154, 34);
            this.Btn_Ok.Name = "Btn_Ok";
            this.Btn_Ok.Size = new System.Drawing.Size(80, 28);
            this.Btn_Ok.TabIndex = 2;
            this.Btn_Ok.Click += new System.EventHandler(this.Btn_Ok_Click);
            // 
            // G0005_Dialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(237, 116);
            this.Font = new System.Drawing.Font("メイリオ", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.G0005;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "G0005_Dialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Num_RowCount)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.NumericUpDown Num_RowCount;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_RowCount;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DrawingManagementCommon.FormControl.DmsButton Btn_Ok;
    }
}

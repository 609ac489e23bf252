namespace DrawingManagement.Popup
{
    partial class P0003_Language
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
            this.Lbl_Language = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Cmb_Language = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.Btn_Set = new DrawingManagementCommon.FormControl.DmsButton();
            this.panel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.tableLayoutPanel1);
            this.panel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel.Size = new System.Drawing.Size(387, 158);
            // 
            // Lbl_Language
            // 
            this.Lbl_Language.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Lbl_Language.AutoSize = true;
            this.Lbl_Language.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Language;
            this.Lbl_Language.Location = new System.Drawing.Point(165, 46);
            this.Lbl_Language.Margin = new System.Windows.Forms.Padding(20, 0, 3, 0);
            this.Lbl_Language.Name = "Lbl_Language";
            this.Lbl_Language.Size = new System.Drawing.Size(0, 18);
            this.Lbl_Language.TabIndex = 2;
            this.Lbl_Language.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Cmb_Language
            // 
            this.Cmb_Language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Language.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Language.FormattingEnabled = true;
            this.Cmb_Language.Location = new System.Drawing.Point(171, 43);
            this.Cmb_Language.Name = "Cmb_Language";
            this.Cmb_Language.Size = new System.Drawing.Size(121, 26);
            this.Cmb_Language.TabIndex = 5;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 58F));
            this.tableLayoutPanel1.Controls.Add(this.Cmb_Language, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.Lbl_Language, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.Btn_Set, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(40, 40, 40, 0);
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(387, 158);
            this.tableLayoutPanel1.TabIndex = 9;
            // 
            // Btn_Set
            // 
            this.Btn_Set.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Set;
            this.Btn_Set.Location = new System.Drawing.Point(168, 80);
            this.Btn_Set.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.Btn_Set.Name = "Btn_Set";
            this.Btn_Set.Size = new System.Drawing.Size(80, 28);
            this.Btn_Set.TabIndex = 6;
            this.Btn_Set.Click += new System.EventHandler(this.Btn_Set_Click);
            // 
            // P0003_Language
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.ClientSize = new System.Drawing.Size(387, 196);
            this.Font = new System.Drawing.Font("メイリオ", 9F);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.P0003_Language;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "P0003_Language";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.P0003_Language_Load);
            this.panel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DrawingManagementCommon.FormControl.DmsComboBox Cmb_Language;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_Language;
        private DrawingManagementCommon.FormControl.DmsButton Btn_Set;
    }
}

namespace DrawingManagement.Window
{
    partial class G0015_Dialog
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
            this.Pnl_Komoku = new System.Windows.Forms.TableLayoutPanel();
            this.ucKomokuSelect = new DrawingManagement.Form.UcKomokuSelect();
            this.Pnl_Regist = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_OK = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Cancel = new DrawingManagementCommon.FormControl.DmsButton();
            this.panel.SuspendLayout();
            this.Pnl_Komoku.SuspendLayout();
            this.Pnl_Regist.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.Pnl_Komoku);
            this.panel.Size = new System.Drawing.Size(628, 407);
            // 
            // Pnl_Komoku
            // 
            this.Pnl_Komoku.AutoSize = true;
            this.Pnl_Komoku.ColumnCount = 1;
            this.Pnl_Komoku.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_Komoku.Controls.Add(this.ucKomokuSelect, 0, 0);
            this.Pnl_Komoku.Controls.Add(this.Pnl_Regist, 0, 1);
            this.Pnl_Komoku.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Komoku.Location = new System.Drawing.Point(0, 0);
            this.Pnl_Komoku.Margin = new System.Windows.Forms.Padding(0);
            this.Pnl_Komoku.Name = "Pnl_Komoku";
            this.Pnl_Komoku.RowCount = 2;
            this.Pnl_Komoku.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_Komoku.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Komoku.Size = new System.Drawing.Size(628, 407);
            this.Pnl_Komoku.TabIndex = 4;
            // 
            // ucKomokuSelect
            // 
            this.ucKomokuSelect.CanDragDrop = false;
            this.ucKomokuSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucKomokuSelect.Location = new System.Drawing.Point(3, 3);
            this.ucKomokuSelect.Name = "ucKomokuSelect";
            this.ucKomokuSelect.Size = new System.Drawing.Size(625, 361);
            this.ucKomokuSelect.TabIndex = 1;
            // 
            // Pnl_Regist
            // 
            this.Pnl_Regist.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Pnl_Regist.AutoSize = true;
            this.Pnl_Regist.Controls.Add(this.Btn_OK);
            this.Pnl_Regist.Controls.Add(this.Btn_Cancel);
            this.Pnl_Regist.Location = new System.Drawing.Point(456, 370);
            this.Pnl_Regist.Name = "Pnl_Regist";
            this.Pnl_Regist.Size = new System.Drawing.Size(172, 34);
            this.Pnl_Regist.TabIndex = 2;
            this.Pnl_Regist.WrapContents = false;
            // 
            // Btn_OK
            // 
            this.Btn_OK.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LABEL_230;
            this.Btn_OK.Location = new System.Drawing.Point(3, 3);
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(80, 28);
            this.Btn_OK.TabIndex = 0;
            this.Btn_OK.Click += new System.EventHandler(this.Btn_OK_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LABEL_65;
            this.Btn_Cancel.Location = new System.Drawing.Point(89, 3);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(80, 28);
            this.Btn_Cancel.TabIndex = 1;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // G0015_Dialog
            // 
            this.ClientSize = new System.Drawing.Size(628, 432);
            this.Font = new System.Drawing.Font("メイリオ", 9F);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.G0015;
            this.Name = "G0015_Dialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.G0015_Dialog_FormClosing);
            this.Load += new System.EventHandler(this.G0015_Dialog_Load);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.Pnl_Komoku.ResumeLayout(false);
            this.Pnl_Komoku.PerformLayout();
            this.Pnl_Regist.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

namespace DrawingManagement.Window {
    partial class M0006_ConstValue {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            this.Lay_Main = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_ConstValue = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_ConstValue = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_Cancel = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Ok = new DrawingManagementCommon.FormControl.DmsButton();
            this.panel.SuspendLayout();
            this.Lay_Main.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.Lay_Main);
            this.panel.Size = new System.Drawing.Size(424, 114);
            // 
            // Lay_Main
            // 
            this.Lay_Main.ColumnCount = 2;
            this.Lay_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_Main.Controls.Add(this.Lbl_ConstValue, 0, 1);
            this.Lay_Main.Controls.Add(this.Txt_ConstValue, 1, 1);
            this.Lay_Main.Controls.Add(this.flowLayoutPanel1, 1, 2);
            this.Lay_Main.Location = new System.Drawing.Point(3, 0);
            this.Lay_Main.Name = "Lay_Main";
            this.Lay_Main.RowCount = 3;
            this.Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Main.Size = new System.Drawing.Size(417, 109);
            this.Lay_Main.TabIndex = 0;
            // 
            // Lbl_ConstValue
            // 
            this.Lbl_ConstValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.Lbl_ConstValue.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ID00088;
            this.Lbl_ConstValue.Location = new System.Drawing.Point(3, 30);
            this.Lbl_ConstValue.Name = "Lbl_ConstValue";
            this.Lbl_ConstValue.Size = new System.Drawing.Size(100, 35);
            this.Lbl_ConstValue.TabIndex = 0;
            this.Lbl_ConstValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Txt_ConstValue
            // 
            this.Txt_ConstValue.Location = new System.Drawing.Point(109, 33);
            this.Txt_ConstValue.Name = "Txt_ConstValue";
            this.Txt_ConstValue.Size = new System.Drawing.Size(286, 23);
            this.Txt_ConstValue.TabIndex = 1;
            this.Txt_ConstValue.WordWrap = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.Btn_Cancel);
            this.flowLayoutPanel1.Controls.Add(this.Btn_Ok);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(109, 68);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(304, 36);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ID00065;
            this.Btn_Cancel.Location = new System.Drawing.Point(221, 3);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(80, 28);
            this.Btn_Cancel.TabIndex = 3;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // Btn_Ok
            // 
            this.Btn_Ok.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ID00176;
            this.Btn_Ok.Location = new System.Drawing.Point(135, 3);
            this.Btn_Ok.Name = "Btn_Ok";
            this.Btn_Ok.Size = new System.Drawing.Size(80, 28);
            this.Btn_Ok.TabIndex = 2;
            this.Btn_Ok.Click += new System.EventHandler(this.Btn_Ok_Click);
            // 
            // M0006_ConstValue
            // 
            this.ClientSize = new System.Drawing.Size(424, 139);
            this.Font = new System.Drawing.Font("メイリオ", 9F);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.M0006;
            this.Name = "M0006_ConstValue";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.M0006_ConstValue_Load);
            this.panel.ResumeLayout(false);
            this.Lay_Main.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.TableLayoutPanel Lay_Main;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_ConstValue;
        protected DrawingManagementCommon.FormControl.DmsTextBox Txt_ConstValue;
        protected System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_Cancel;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_Ok;
    }
}

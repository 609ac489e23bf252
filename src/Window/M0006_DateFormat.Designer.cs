using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;

namespace DrawingManagement.Window
{
    partial class M0006_DateFormat
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            Lay_Main = new System.Windows.Forms.TableLayoutPanel();
            Lbl_Format = new DmsLabel();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            Btn_Cancel = new DmsButton();
            Btn_Ok = new DmsButton();
            Cmb_Format = new DmsComboBox();
            panel.SuspendLayout();
            Lay_Main.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // panel
            // 
            panel.Controls.Add(Lay_Main);
            panel.Size = new System.Drawing.Size(423, 114);
            // 
            // Lay_Main
            // 
            Lay_Main.ColumnCount = 2;
            Lay_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            Lay_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            Lay_Main.Controls.Add(Lbl_Format, 0, 1);
            Lay_Main.Controls.Add(flowLayoutPanel1, 1, 2);
            Lay_Main.Controls.Add(Cmb_Format, 1, 1);
            Lay_Main.Location = new System.Drawing.Point(3, 3);
            Lay_Main.Name = "Lay_Main";
            Lay_Main.RowCount = 3;
            Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            Lay_Main.Size = new System.Drawing.Size(417, 109);
            Lay_Main.TabIndex = 1;
            // 
            // Lbl_Format
            // 
            Lbl_Format.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            Lbl_Format.LabelTypeId = LabelId.M0006_LBL_FORMAT;
            Lbl_Format.Location = new System.Drawing.Point(3, 30);
            Lbl_Format.Name = "Lbl_Format";
            Lbl_Format.Size = new System.Drawing.Size(100, 35);
            Lbl_Format.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Controls.Add(Btn_Cancel);
            flowLayoutPanel1.Controls.Add(Btn_Ok);
            flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            flowLayoutPanel1.Location = new System.Drawing.Point(109, 68);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(304, 36);
            flowLayoutPanel1.TabIndex = 2;
            // 
            // Btn_Cancel
            // 
            Btn_Cancel.LabelTypeId = LabelId.BTN_CLOSE;
            Btn_Cancel.Location = new System.Drawing.Point(221, 3);
            Btn_Cancel.Name = "Btn_Cancel";
            Btn_Cancel.Size = new System.Drawing.Size(80, 28);
            Btn_Cancel.TabIndex = 3;
            Btn_Cancel.Click += Btn_Cancel_Click;
            // 
            // Btn_Ok
            // 
            Btn_Ok.LabelTypeId = LabelId.BTN_OK;
            Btn_Ok.Location = new System.Drawing.Point(135, 3);
            Btn_Ok.Name = "Btn_Ok";
            Btn_Ok.Size = new System.Drawing.Size(80, 28);
            Btn_Ok.TabIndex = 2;
            Btn_Ok.Click += Btn_Ok_Click;
            // 
            // Cmb_Format
            // 
            Cmb_Format.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            Cmb_Format.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Cmb_Format.Location = new System.Drawing.Point(109, 33);
            Cmb_Format.Name = "Cmb_Format";
            Cmb_Format.Size = new System.Drawing.Size(261, 26);
            Cmb_Format.TabIndex = 1;
            // 
            // M0006_DateFormat
            // 
            ClientSize = new System.Drawing.Size(423, 139);
            Font = new System.Drawing.Font("メイリオ", 9F);
            GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.FormId_M0006;
            Name = "M0006_DateFormat";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Load += M0006_DateFormat_Load;
            panel.ResumeLayout(false);
            Lay_Main.ResumeLayout(false);
            flowLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        protected System.Windows.Forms.TableLayoutPanel Lay_Main;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_Format;
        protected System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_Cancel;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_Ok;
        protected DmsComboBox Cmb_Format;
    }
}

using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Const;

namespace DrawingManagement.Window
{

    public partial class M0006_SaibanValue : DrawingManagementCommon.FormControl.DmsBaseForm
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.Lay_Main = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_IsCycle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_SuppressChar = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_AddValue = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_Keta = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_MaxValue = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_InitValue = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_InitValue = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_MaxValue = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Cmb_Keta = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Txt_AddValue = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_SuppressChar = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Chk_IsCycle = new DrawingManagementCommon.FormControl.DmsCheckbox();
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
            this.panel.Size = new System.Drawing.Size(284, 291);
            // 
            // Lay_Main
            // 
            this.Lay_Main.AutoSize = true;
            this.Lay_Main.ColumnCount = 2;
            this.Lay_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_Main.Controls.Add(this.Lbl_IsCycle, 0, 6);
            this.Lay_Main.Controls.Add(this.Lbl_SuppressChar, 0, 5);
            this.Lay_Main.Controls.Add(this.Lbl_AddValue, 0, 4);
            this.Lay_Main.Controls.Add(this.Lbl_Keta, 0, 3);
            this.Lay_Main.Controls.Add(this.Lbl_MaxValue, 0, 2);
            this.Lay_Main.Controls.Add(this.Lbl_InitValue, 0, 1);
            this.Lay_Main.Controls.Add(this.Txt_InitValue, 1, 1);
            this.Lay_Main.Controls.Add(this.Txt_MaxValue, 1, 2);
            this.Lay_Main.Controls.Add(this.Cmb_Keta, 1, 3);
            this.Lay_Main.Controls.Add(this.Txt_AddValue, 1, 4);
            this.Lay_Main.Controls.Add(this.Txt_SuppressChar, 1, 5);
            this.Lay_Main.Controls.Add(this.Chk_IsCycle, 1, 6);
            this.Lay_Main.Controls.Add(this.flowLayoutPanel1, 0, 7);
            this.Lay_Main.Location = new System.Drawing.Point(3, 3);
            this.Lay_Main.Name = "Lay_Main";
            this.Lay_Main.RowCount = 8;
            this.Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.Lay_Main.Size = new System.Drawing.Size(280, 283);
            this.Lay_Main.TabIndex = 0;
            // 
            // Lbl_IsCycle
            // 
            this.Lbl_IsCycle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.Lbl_IsCycle.LabelTypeId = LabelId.Cycle;
            this.Lbl_IsCycle.Location = new System.Drawing.Point(3, 205);
            this.Lbl_IsCycle.Name = "Lbl_IsCycle";
            this.Lbl_IsCycle.Size = new System.Drawing.Size(100, 35);
            this.Lbl_IsCycle.TabIndex = 4;
            this.Lbl_IsCycle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_SuppressChar
            // 
            this.Lbl_SuppressChar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.Lbl_SuppressChar.LabelTypeId = LabelId.SuppressChar;
            this.Lbl_SuppressChar.Location = new System.Drawing.Point(3, 170);
            this.Lbl_SuppressChar.Name = "Lbl_SuppressChar";
            this.Lbl_SuppressChar.Size = new System.Drawing.Size(100, 35);
            this.Lbl_SuppressChar.TabIndex = 4;
            this.Lbl_SuppressChar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_AddValue
            // 
            this.Lbl_AddValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.Lbl_AddValue.LabelTypeId = LabelId.AddValue;
            this.Lbl_AddValue.Location = new System.Drawing.Point(3, 135);
            this.Lbl_AddValue.Name = "Lbl_AddValue";
            this.Lbl_AddValue.Size = new System.Drawing.Size(100, 35);
            this.Lbl_AddValue.TabIndex = 4;
            this.Lbl_AddValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_Keta
            // 
            this.Lbl_Keta.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.Lbl_Keta.LabelTypeId = LabelId.Keta;
            this.Lbl_Keta.Location = new System.Drawing.Point(3, 100);
            this.Lbl_Keta.Name = "Lbl_Keta";
            this.Lbl_Keta.Size = new System.Drawing.Size(100, 35);
            this.Lbl_Keta.TabIndex = 4;
            this.Lbl_Keta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_MaxValue
            // 
            this.Lbl_MaxValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.Lbl_MaxValue.LabelTypeId = LabelId.MaxValue;
            this.Lbl_MaxValue.Location = new System.Drawing.Point(3, 65);
            this.Lbl_MaxValue.Name = "Lbl_MaxValue";
            this.Lbl_MaxValue.Size = new System.Drawing.Size(100, 35);
            this.Lbl_MaxValue.TabIndex = 3;
            this.Lbl_MaxValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_InitValue
            // 
            this.Lbl_InitValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.Lbl_InitValue.LabelTypeId = LabelId.InitValue;
            this.Lbl_InitValue.Location = new System.Drawing.Point(3, 30);
            this.Lbl_InitValue.Name = "Lbl_InitValue";
            this.Lbl_InitValue.Size = new System.Drawing.Size(100, 35);
            this.Lbl_InitValue.TabIndex = 0;
            this.Lbl_InitValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Txt_InitValue
            // 
            this.Txt_InitValue.Location = new System.Drawing.Point(109, 33);
            this.Txt_InitValue.MaxLength = 9;
            this.Txt_InitValue.Name = "Txt_InitValue";
            this.Txt_InitValue.Size = new System.Drawing.Size(100, 23);
            this.Txt_InitValue.TabIndex = 1;
            this.Txt_InitValue.WordWrap = false;
            // 
            // Txt_MaxValue
            // 
            this.Txt_MaxValue.Location = new System.Drawing.Point(109, 68);
            this.Txt_MaxValue.MaxLength = 9;
            this.Txt_MaxValue.Name = "Txt_MaxValue";
            this.Txt_MaxValue.Size = new System.Drawing.Size(100, 23);
            this.Txt_MaxValue.TabIndex = 2;
            this.Txt_MaxValue.WordWrap = false;
            this.Txt_MaxValue.Leave += new System.EventHandler(this.Txt_MaxValue_Leave);
            // 
            // Cmb_Keta
            // 
            this.Cmb_Keta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Keta.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Keta.FormattingEnabled = true;
            this.Cmb_Keta.Location = new System.Drawing.Point(109, 103);
            this.Cmb_Keta.Name = "Cmb_Keta";
            this.Cmb_Keta.Size = new System.Drawing.Size(57, 26);
            this.Cmb_Keta.TabIndex = 3;
            // 
            // Txt_AddValue
            // 
            this.Txt_AddValue.Location = new System.Drawing.Point(109, 138);
            this.Txt_AddValue.MaxLength = 9;
            this.Txt_AddValue.Name = "Txt_AddValue";
            this.Txt_AddValue.Size = new System.Drawing.Size(100, 23);
            this.Txt_AddValue.TabIndex = 4;
            this.Txt_AddValue.WordWrap = false;
            // 
            // Txt_SuppressChar
            // 
            this.Txt_SuppressChar.Location = new System.Drawing.Point(109, 173);
            this.Txt_SuppressChar.MaxLength = 1;
            this.Txt_SuppressChar.Name = "Txt_SuppressChar";
            this.Txt_SuppressChar.Size = new System.Drawing.Size(47, 23);
            this.Txt_SuppressChar.TabIndex = 5;
            this.Txt_SuppressChar.WordWrap = false;
            // 
            // Chk_IsCycle
            // 
            this.Chk_IsCycle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.Chk_IsCycle.Location = new System.Drawing.Point(109, 208);
            this.Chk_IsCycle.Name = "Chk_IsCycle";
            this.Chk_IsCycle.Size = new System.Drawing.Size(28, 29);
            this.Chk_IsCycle.TabIndex = 6;
            this.Chk_IsCycle.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel1
            // 
            this.Lay_Main.SetColumnSpan(this.flowLayoutPanel1, 2);
            this.flowLayoutPanel1.Controls.Add(this.Btn_Cancel);
            this.flowLayoutPanel1.Controls.Add(this.Btn_Ok);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 243);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(274, 36);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.LabelTypeId = LabelId.Cancel;
            this.Btn_Cancel.Location = new System.Drawing.Point(191, 3);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(80, 28);
            this.Btn_Cancel.TabIndex = 8;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // Btn_Ok
            // 
            this.Btn_Ok.LabelTypeId = LabelId.Ok;
            this.Btn_Ok.Location = new System.Drawing.Point(105, 3);
            this.Btn_Ok.Name = "Btn_Ok";
            this.Btn_Ok.Size = new System.Drawing.Size(80, 28);
            this.Btn_Ok.TabIndex = 7;
            this.Btn_Ok.Click += new System.EventHandler(this.Btn_Ok_Click);
            // 
            // M0006_SaibanValue
            // 
            this.ClientSize = new System.Drawing.Size(284, 316);
            this.Font = new System.Drawing.Font("メイリオ", 9F);
            this.GamenId = DmsCommonConstValue.FormId.M0006;
            this.Name = "M0006_SaibanValue";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.M0006_SaibanValue_Load);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.Lay_Main.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.TableLayoutPanel Lay_Main;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_InitValue;
        protected System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_Cancel;
        protected DrawingManagementCommon.FormControl.DmsComboBox Cmb_Keta;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_IsCycle;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_SuppressChar;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_AddValue;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_Keta;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_MaxValue;
        protected DrawingManagementCommon.FormControl.DmsTextBox Txt_InitValue;
        protected DrawingManagementCommon.FormControl.DmsTextBox Txt_MaxValue;
        protected DrawingManagementCommon.FormControl.DmsTextBox Txt_AddValue;
        protected DrawingManagementCommon.FormControl.DmsTextBox Txt_SuppressChar;
        protected DrawingManagementCommon.FormControl.DmsCheckbox Chk_IsCycle;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_Ok;
    }
}

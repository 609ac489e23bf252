namespace DrawingManagement.Window
{
    partial class G0001_Login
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
            this.Lbl_UserId = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_Password = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_Language = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_UserId = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_Password = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Cmb_Language = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Btn_Login = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Close = new DrawingManagementCommon.FormControl.DmsButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.tableLayoutPanel2);
            this.panel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel.Size = new System.Drawing.Size(437, 207);
            // 
            // Lbl_UserId
            // 
            this.Lbl_UserId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_UserId.AutoSize = true;
            this.Lbl_UserId.LabelTypeId = DrawingManagementCommon.Lang.LabelId.UserId;
            this.Lbl_UserId.Location = new System.Drawing.Point(8, 6);
            this.Lbl_UserId.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.Lbl_UserId.MinimumSize = new System.Drawing.Size(10, 0);
            this.Lbl_UserId.Name = "Lbl_UserId";
            this.Lbl_UserId.Size = new System.Drawing.Size(10, 17);
            this.Lbl_UserId.TabIndex = 0;
            this.Lbl_UserId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lbl_Password
            // 
            this.Lbl_Password.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Password.AutoSize = true;
            this.Lbl_Password.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Password;
            this.Lbl_Password.Location = new System.Drawing.Point(8, 36);
            this.Lbl_Password.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.Lbl_Password.MinimumSize = new System.Drawing.Size(10, 0);
            this.Lbl_Password.Name = "Lbl_Password";
            this.Lbl_Password.Size = new System.Drawing.Size(10, 17);
            this.Lbl_Password.TabIndex = 1;
            this.Lbl_Password.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lbl_Language
            // 
            this.Lbl_Language.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Language.AutoSize = true;
            this.Lbl_Language.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Language;
            this.Lbl_Language.Location = new System.Drawing.Point(8, 66);
            this.Lbl_Language.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.Lbl_Language.MinimumSize = new System.Drawing.Size(10, 0);
            this.Lbl_Language.Name = "Lbl_Language";
            this.Lbl_Language.Size = new System.Drawing.Size(10, 17);
            this.Lbl_Language.TabIndex = 2;
            this.Lbl_Language.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Txt_UserId
            // 
            this.Txt_UserId.Location = new System.Drawing.Point(128, 3);
            this.Txt_UserId.Name = "Txt_UserId";
            this.Txt_UserId.Placeholder = "";
            this.Txt_UserId.Size = new System.Drawing.Size(119, 22);
            this.Txt_UserId.TabIndex = 3;
            this.Txt_UserId.WordWrap = false;
            // 
            // Txt_Password
            // 
            this.Txt_Password.AllowFullWithCharacter = false;
            this.Txt_Password.Location = new System.Drawing.Point(128, 33);
            this.Txt_Password.Name = "Txt_Password";
            this.Txt_Password.PasswordChar = '*';
            this.Txt_Password.Placeholder = "";
            this.Txt_Password.Size = new System.Drawing.Size(119, 22);
            this.Txt_Password.TabIndex = 4;
            this.Txt_Password.WordWrap = false;
            // 
            // Cmb_Language
            // 
            this.Cmb_Language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Language.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Language.FormattingEnabled = true;
            this.Cmb_Language.Location = new System.Drawing.Point(128, 63);
            this.Cmb_Language.Name = "Cmb_Language";
            this.Cmb_Language.Size = new System.Drawing.Size(101, 25);
            this.Cmb_Language.TabIndex = 5;
            // 
            // Btn_Login
            // 
            this.Btn_Login.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Login.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Login;
            this.Btn_Login.Location = new System.Drawing.Point(15, 100);
            this.Btn_Login.Margin = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.Btn_Login.Name = "Btn_Login";
            this.Btn_Login.Size = new System.Drawing.Size(100, 27);
            this.Btn_Login.TabIndex = 6;
            this.Btn_Login.Click += new System.EventHandler(this.Btn_Login_Click);
            // 
            // Btn_Close
            // 
            this.Btn_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Close.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Close;
            this.Btn_Close.Location = new System.Drawing.Point(135, 100);
            this.Btn_Close.Margin = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.Btn_Close.Name = "Btn_Close";
            this.Btn_Close.Size = new System.Drawing.Size(100, 27);
            this.Btn_Close.TabIndex = 7;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.Lbl_UserId, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.Cmb_Language, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.Txt_Password, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.Txt_UserId, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.Lbl_Language, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.Lbl_Password, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.Btn_Login, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.Btn_Close, 1, 3);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(93, 40);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(250, 127);
            this.tableLayoutPanel1.TabIndex = 8;
            this.tableLayoutPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel1_Paint);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(437, 207);
            this.tableLayoutPanel2.TabIndex = 9;
            // 
            // G0001_Login
            // 
            this.AcceptButton = this.Btn_Login;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(437, 232);
            this.Font = new System.Drawing.Font("メイリオ", 8F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.G0001_Login;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "G0001_Login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.G0001_Login_Load);
            this.Shown += new System.EventHandler(this.G0001_Login_Shown);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_UserId;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_Password;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_Language;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_Close;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        protected DrawingManagementCommon.FormControl.DmsTextBox Txt_UserId;
        protected DrawingManagementCommon.FormControl.DmsTextBox Txt_Password;
        protected DrawingManagementCommon.FormControl.DmsComboBox Cmb_Language;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_Login;
    }
}

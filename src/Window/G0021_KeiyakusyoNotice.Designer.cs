namespace DrawingManagement.Window
{
    partial class G0021_KeiyakusyoNotice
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
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.Lay_KeiyakusyoNotice = new System.Windows.Forms.TableLayoutPanel();
            this.Grp_SendTermSetting = new System.Windows.Forms.GroupBox();
            this.Lay_SendTermSetting = new System.Windows.Forms.TableLayoutPanel();
            this.Cmb_SendDate8 = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Cmb_SendDate7 = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Cmb_SendDate6 = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Cmb_SendDate5 = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Cmb_SendDate4 = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Cmb_SendDate3 = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Cmb_SendDate2 = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Cmb_SendDate1 = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Chk_SendDate1 = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_SendDate8 = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_SendDate7 = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_SendDate6 = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_SendDate5 = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_SendDate4 = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_SendDate3 = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_SendDate2 = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Lbl_SendDate1 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_SendDate8 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_SendDate7 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_SendDate6 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_SendDate5 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_SendDate4 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_SendDate3 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_SendDate2 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_SendDate1 = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_SendDate8 = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_SendDate7 = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_SendDate6 = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_SendDate5 = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_SendDate4 = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_SendDate3 = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_SendDate2 = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Cmb_NoticeList = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Pnl_Regist = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_Cancel = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Regist = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_SetSentence = new DrawingManagementCommon.FormControl.DmsButton();
            this.Grp_Subject = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_Subject = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_Subject = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Grp_SendToAddress = new System.Windows.Forms.GroupBox();
            this.Spr_SendToAddress = new DrawingManagementCommon.FormControl.DmsSpread();
            this.Spr_SendToAddress_Sheet1 = new FarPoint.Win.Spread.SheetView();
            FarPoint.Win.Spread.InputMap inputMap1 = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.InputMap inputMap2 = new FarPoint.Win.Spread.InputMap();
            this.panel.SuspendLayout();
            this.Lay_KeiyakusyoNotice.SuspendLayout();
            this.Grp_SendTermSetting.SuspendLayout();
            this.Lay_SendTermSetting.SuspendLayout();
            this.Pnl_Regist.SuspendLayout();
            this.Grp_Subject.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.Grp_SendToAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_SendToAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_SendToAddress_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.Lay_KeiyakusyoNotice);
            this.panel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panel.Size = new System.Drawing.Size(658, 527);
            this.panel.TabIndex = 0;
            // 
            // Lay_KeiyakusyoNotice
            // 
            this.Lay_KeiyakusyoNotice.ColumnCount = 3;
            this.Lay_KeiyakusyoNotice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 48.80383F));
            this.Lay_KeiyakusyoNotice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.Lay_KeiyakusyoNotice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 51.19617F));
            this.Lay_KeiyakusyoNotice.Controls.Add(this.Grp_SendTermSetting, 2, 1);
            this.Lay_KeiyakusyoNotice.Controls.Add(this.Cmb_NoticeList, 0, 0);
            this.Lay_KeiyakusyoNotice.Controls.Add(this.Pnl_Regist, 2, 3);
            this.Lay_KeiyakusyoNotice.Controls.Add(this.Btn_SetSentence, 0, 3);
            this.Lay_KeiyakusyoNotice.Controls.Add(this.Grp_Subject, 0, 2);
            this.Lay_KeiyakusyoNotice.Controls.Add(this.Grp_SendToAddress, 0, 1);
            this.Lay_KeiyakusyoNotice.Location = new System.Drawing.Point(13, 13);
            this.Lay_KeiyakusyoNotice.Margin = new System.Windows.Forms.Padding(4);
            this.Lay_KeiyakusyoNotice.Name = "Lay_KeiyakusyoNotice";
            this.Lay_KeiyakusyoNotice.RowCount = 5;
            this.Lay_KeiyakusyoNotice.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_KeiyakusyoNotice.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_KeiyakusyoNotice.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_KeiyakusyoNotice.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_KeiyakusyoNotice.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_KeiyakusyoNotice.Size = new System.Drawing.Size(632, 513);
            this.Lay_KeiyakusyoNotice.TabIndex = 0;
            // 
            // Grp_SendTermSetting
            // 
            this.Grp_SendTermSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Grp_SendTermSetting.Controls.Add(this.Lay_SendTermSetting);
            this.Grp_SendTermSetting.Location = new System.Drawing.Point(314, 40);
            this.Grp_SendTermSetting.Name = "Grp_SendTermSetting";
            this.Grp_SendTermSetting.Size = new System.Drawing.Size(315, 316);
            this.Grp_SendTermSetting.TabIndex = 2;
            this.Grp_SendTermSetting.TabStop = false;
            this.Grp_SendTermSetting.Text = "groupBox2";
            // 
            // Lay_SendTermSetting
            // 
            this.Lay_SendTermSetting.ColumnCount = 4;
            this.Lay_SendTermSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.Lay_SendTermSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.Lay_SendTermSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.Lay_SendTermSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.Lay_SendTermSetting.Controls.Add(this.Cmb_SendDate8, 3, 7);
            this.Lay_SendTermSetting.Controls.Add(this.Cmb_SendDate7, 3, 6);
            this.Lay_SendTermSetting.Controls.Add(this.Cmb_SendDate6, 3, 5);
            this.Lay_SendTermSetting.Controls.Add(this.Cmb_SendDate5, 3, 4);
            this.Lay_SendTermSetting.Controls.Add(this.Cmb_SendDate4, 3, 3);
            this.Lay_SendTermSetting.Controls.Add(this.Cmb_SendDate3, 3, 2);
            this.Lay_SendTermSetting.Controls.Add(this.Cmb_SendDate2, 3, 1);
            this.Lay_SendTermSetting.Controls.Add(this.Cmb_SendDate1, 3, 0);
            this.Lay_SendTermSetting.Controls.Add(this.Chk_SendDate1, 0, 0);
            this.Lay_SendTermSetting.Controls.Add(this.Chk_SendDate8, 0, 7);
            this.Lay_SendTermSetting.Controls.Add(this.Chk_SendDate7, 0, 6);
            this.Lay_SendTermSetting.Controls.Add(this.Chk_SendDate6, 0, 5);
            this.Lay_SendTermSetting.Controls.Add(this.Chk_SendDate5, 0, 4);
            this.Lay_SendTermSetting.Controls.Add(this.Chk_SendDate4, 0, 3);
            this.Lay_SendTermSetting.Controls.Add(this.Chk_SendDate3, 0, 2);
            this.Lay_SendTermSetting.Controls.Add(this.Chk_SendDate2, 0, 1);
            this.Lay_SendTermSetting.Controls.Add(this.Lbl_SendDate1, 1, 0);
            this.Lay_SendTermSetting.Controls.Add(this.Lbl_SendDate8, 1, 7);
            this.Lay_SendTermSetting.Controls.Add(this.Lbl_SendDate7, 1, 6);
            this.Lay_SendTermSetting.Controls.Add(this.Lbl_SendDate6, 1, 5);
            this.Lay_SendTermSetting.Controls.Add(this.Lbl_SendDate5, 1, 4);
            this.Lay_SendTermSetting.Controls.Add(this.Lbl_SendDate4, 1, 3);
            this.Lay_SendTermSetting.Controls.Add(this.Lbl_SendDate3, 1, 2);
            this.Lay_SendTermSetting.Controls.Add(this.Lbl_SendDate2, 1, 1);
            this.Lay_SendTermSetting.Controls.Add(this.Txt_SendDate1, 2, 0);
            this.Lay_SendTermSetting.Controls.Add(this.Txt_SendDate8, 2, 7);
            this.Lay_SendTermSetting.Controls.Add(this.Txt_SendDate7, 2, 6);
            this.Lay_SendTermSetting.Controls.Add(this.Txt_SendDate6, 2, 5);
            this.Lay_SendTermSetting.Controls.Add(this.Txt_SendDate5, 2, 4);
            this.Lay_SendTermSetting.Controls.Add(this.Txt_SendDate4, 2, 3);
            this.Lay_SendTermSetting.Controls.Add(this.Txt_SendDate3, 2, 2);
            this.Lay_SendTermSetting.Controls.Add(this.Txt_SendDate2, 2, 1);
            this.Lay_SendTermSetting.Location = new System.Drawing.Point(6, 29);
            this.Lay_SendTermSetting.Name = "Lay_SendTermSetting";
            this.Lay_SendTermSetting.RowCount = 8;
            this.Lay_SendTermSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.Lay_SendTermSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.Lay_SendTermSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.Lay_SendTermSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.Lay_SendTermSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.Lay_SendTermSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.Lay_SendTermSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.Lay_SendTermSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.Lay_SendTermSetting.Size = new System.Drawing.Size(304, 287);
            this.Lay_SendTermSetting.TabIndex = 0;
            // 
            // Cmb_SendDate8
            // 
            this.Cmb_SendDate8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Cmb_SendDate8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_SendDate8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_SendDate8.FormattingEnabled = true;
            this.Cmb_SendDate8.Location = new System.Drawing.Point(184, 254);
            this.Cmb_SendDate8.Name = "Cmb_SendDate8";
            this.Cmb_SendDate8.Size = new System.Drawing.Size(117, 31);
            this.Cmb_SendDate8.TabIndex = 31;
            // 
            // Cmb_SendDate7
            // 
            this.Cmb_SendDate7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Cmb_SendDate7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_SendDate7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_SendDate7.FormattingEnabled = true;
            this.Cmb_SendDate7.Location = new System.Drawing.Point(184, 216);
            this.Cmb_SendDate7.Name = "Cmb_SendDate7";
            this.Cmb_SendDate7.Size = new System.Drawing.Size(117, 31);
            this.Cmb_SendDate7.TabIndex = 27;
            // 
            // Cmb_SendDate6
            // 
            this.Cmb_SendDate6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Cmb_SendDate6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_SendDate6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_SendDate6.FormattingEnabled = true;
            this.Cmb_SendDate6.Location = new System.Drawing.Point(184, 181);
            this.Cmb_SendDate6.Name = "Cmb_SendDate6";
            this.Cmb_SendDate6.Size = new System.Drawing.Size(117, 31);
            this.Cmb_SendDate6.TabIndex = 23;
            // 
            // Cmb_SendDate5
            // 
            this.Cmb_SendDate5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Cmb_SendDate5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_SendDate5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_SendDate5.FormattingEnabled = true;
            this.Cmb_SendDate5.Location = new System.Drawing.Point(184, 146);
            this.Cmb_SendDate5.Name = "Cmb_SendDate5";
            this.Cmb_SendDate5.Size = new System.Drawing.Size(117, 31);
            this.Cmb_SendDate5.TabIndex = 19;
            // 
            // Cmb_SendDate4
            // 
            this.Cmb_SendDate4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Cmb_SendDate4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_SendDate4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_SendDate4.FormattingEnabled = true;
            this.Cmb_SendDate4.Location = new System.Drawing.Point(184, 111);
            this.Cmb_SendDate4.Name = "Cmb_SendDate4";
            this.Cmb_SendDate4.Size = new System.Drawing.Size(117, 31);
            this.Cmb_SendDate4.TabIndex = 15;
            // 
            // Cmb_SendDate3
            // 
            this.Cmb_SendDate3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Cmb_SendDate3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_SendDate3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_SendDate3.FormattingEnabled = true;
            this.Cmb_SendDate3.Location = new System.Drawing.Point(184, 76);
            this.Cmb_SendDate3.Name = "Cmb_SendDate3";
            this.Cmb_SendDate3.Size = new System.Drawing.Size(117, 31);
            this.Cmb_SendDate3.TabIndex = 11;
            // 
            // Cmb_SendDate2
            // 
            this.Cmb_SendDate2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Cmb_SendDate2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_SendDate2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_SendDate2.FormattingEnabled = true;
            this.Cmb_SendDate2.Location = new System.Drawing.Point(184, 41);
            this.Cmb_SendDate2.Name = "Cmb_SendDate2";
            this.Cmb_SendDate2.Size = new System.Drawing.Size(117, 31);
            this.Cmb_SendDate2.TabIndex = 7;
            // 
            // Cmb_SendDate1
            // 
            this.Cmb_SendDate1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Cmb_SendDate1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_SendDate1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_SendDate1.FormattingEnabled = true;
            this.Cmb_SendDate1.Location = new System.Drawing.Point(184, 6);
            this.Cmb_SendDate1.Name = "Cmb_SendDate1";
            this.Cmb_SendDate1.Size = new System.Drawing.Size(117, 31);
            this.Cmb_SendDate1.TabIndex = 3;
            // 
            // Chk_SendDate1
            // 
            this.Chk_SendDate1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.Chk_SendDate1.Location = new System.Drawing.Point(3, 3);
            this.Chk_SendDate1.Name = "Chk_SendDate1";
            this.Chk_SendDate1.Size = new System.Drawing.Size(18, 29);
            this.Chk_SendDate1.TabIndex = 0;
            this.Chk_SendDate1.Text = "dmsCheckbox1";
            this.Chk_SendDate1.UseVisualStyleBackColor = true;
            this.Chk_SendDate1.CheckedChanged += new System.EventHandler(this.Chk_SendDate1_CheckedChanged);
            // 
            // Chk_SendDate8
            // 
            this.Chk_SendDate8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.Chk_SendDate8.Location = new System.Drawing.Point(3, 248);
            this.Chk_SendDate8.Name = "Chk_SendDate8";
            this.Chk_SendDate8.Size = new System.Drawing.Size(18, 36);
            this.Chk_SendDate8.TabIndex = 28;
            this.Chk_SendDate8.Text = "dmsCheckbox8";
            this.Chk_SendDate8.UseVisualStyleBackColor = true;
            this.Chk_SendDate8.CheckedChanged += new System.EventHandler(this.Chk_SendDate8_CheckedChanged);
            // 
            // Chk_SendDate7
            // 
            this.Chk_SendDate7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.Chk_SendDate7.Location = new System.Drawing.Point(3, 213);
            this.Chk_SendDate7.Name = "Chk_SendDate7";
            this.Chk_SendDate7.Size = new System.Drawing.Size(18, 29);
            this.Chk_SendDate7.TabIndex = 24;
            this.Chk_SendDate7.Text = "dmsCheckbox7";
            this.Chk_SendDate7.UseVisualStyleBackColor = true;
            this.Chk_SendDate7.CheckedChanged += new System.EventHandler(this.Chk_SendDate7_CheckedChanged);
            // 
            // Chk_SendDate6
            // 
            this.Chk_SendDate6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.Chk_SendDate6.Location = new System.Drawing.Point(3, 178);
            this.Chk_SendDate6.Name = "Chk_SendDate6";
            this.Chk_SendDate6.Size = new System.Drawing.Size(18, 29);
            this.Chk_SendDate6.TabIndex = 20;
            this.Chk_SendDate6.Text = "dmsCheckbox6";
            this.Chk_SendDate6.UseVisualStyleBackColor = true;
            this.Chk_SendDate6.CheckedChanged += new System.EventHandler(this.Chk_SendDate6_CheckedChanged);
            // 
            // Chk_SendDate5
            // 
            this.Chk_SendDate5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.Chk_SendDate5.Location = new System.Drawing.Point(3, 143);
            this.Chk_SendDate5.Name = "Chk_SendDate5";
            this.Chk_SendDate5.Size = new System.Drawing.Size(18, 29);
            this.Chk_SendDate5.TabIndex = 16;
            this.Chk_SendDate5.Text = "dmsCheckbox5";
            this.Chk_SendDate5.UseVisualStyleBackColor = true;
            this.Chk_SendDate5.CheckedChanged += new System.EventHandler(this.Chk_SendDate5_CheckedChanged);
            // 
            // Chk_SendDate4
            // 
            this.Chk_SendDate4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.Chk_SendDate4.Location = new System.Drawing.Point(3, 108);
            this.Chk_SendDate4.Name = "Chk_SendDate4";
            this.Chk_SendDate4.Size = new System.Drawing.Size(18, 29);
            this.Chk_SendDate4.TabIndex = 12;
            this.Chk_SendDate4.Text = "dmsCheckbox4";
            this.Chk_SendDate4.UseVisualStyleBackColor = true;
            this.Chk_SendDate4.CheckedChanged += new System.EventHandler(this.Chk_SendDate4_CheckedChanged);
            // 
            // Chk_SendDate3
            // 
            this.Chk_SendDate3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.Chk_SendDate3.Location = new System.Drawing.Point(3, 73);
            this.Chk_SendDate3.Name = "Chk_SendDate3";
            this.Chk_SendDate3.Size = new System.Drawing.Size(18, 29);
            this.Chk_SendDate3.TabIndex = 8;
            this.Chk_SendDate3.Text = "dmsCheckbox3";
            this.Chk_SendDate3.UseVisualStyleBackColor = true;
            this.Chk_SendDate3.CheckedChanged += new System.EventHandler(this.Chk_SendDate3_CheckedChanged);
            // 
            // Chk_SendDate2
            // 
            this.Chk_SendDate2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.Chk_SendDate2.Location = new System.Drawing.Point(3, 38);
            this.Chk_SendDate2.Name = "Chk_SendDate2";
            this.Chk_SendDate2.Size = new System.Drawing.Size(18, 29);
            this.Chk_SendDate2.TabIndex = 4;
            this.Chk_SendDate2.Text = "dmsCheckbox2";
            this.Chk_SendDate2.UseVisualStyleBackColor = true;
            this.Chk_SendDate2.CheckedChanged += new System.EventHandler(this.Chk_SendDate2_CheckedChanged);
            // 
            // Lbl_SendDate1
            // 
            this.Lbl_SendDate1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Lbl_SendDate1.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LabelId_775;
            this.Lbl_SendDate1.Location = new System.Drawing.Point(33, 5);
            this.Lbl_SendDate1.Name = "Lbl_SendDate1";
            this.Lbl_SendDate1.Size = new System.Drawing.Size(85, 25);
            this.Lbl_SendDate1.TabIndex = 1;
            this.Lbl_SendDate1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_SendDate8
            // 
            this.Lbl_SendDate8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Lbl_SendDate8.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LabelId_782;
            this.Lbl_SendDate8.Location = new System.Drawing.Point(33, 253);
            this.Lbl_SendDate8.Name = "Lbl_SendDate8";
            this.Lbl_SendDate8.Size = new System.Drawing.Size(85, 25);
            this.Lbl_SendDate8.TabIndex = 29;
            this.Lbl_SendDate8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_SendDate7
            // 
            this.Lbl_SendDate7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Lbl_SendDate7.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LabelId_781;
            this.Lbl_SendDate7.Location = new System.Drawing.Point(33, 215);
            this.Lbl_SendDate7.Name = "Lbl_SendDate7";
            this.Lbl_SendDate7.Size = new System.Drawing.Size(85, 25);
            this.Lbl_SendDate7.TabIndex = 25;
            this.Lbl_SendDate7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_SendDate6
            // 
            this.Lbl_SendDate6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Lbl_SendDate6.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LabelId_780;
            this.Lbl_SendDate6.Location = new System.Drawing.Point(33, 180);
            this.Lbl_SendDate6.Name = "Lbl_SendDate6";
            this.Lbl_SendDate6.Size = new System.Drawing.Size(85, 25);
            this.Lbl_SendDate6.TabIndex = 21;
            this.Lbl_SendDate6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_SendDate5
            // 
            this.Lbl_SendDate5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Lbl_SendDate5.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LabelId_779;
            this.Lbl_SendDate5.Location = new System.Drawing.Point(33, 145);
            this.Lbl_SendDate5.Name = "Lbl_SendDate5";
            this.Lbl_SendDate5.Size = new System.Drawing.Size(85, 25);
            this.Lbl_SendDate5.TabIndex = 17;
            this.Lbl_SendDate5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_SendDate4
            // 
            this.Lbl_SendDate4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Lbl_SendDate4.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LabelId_778;
            this.Lbl_SendDate4.Location = new System.Drawing.Point(33, 110);
            this.Lbl_SendDate4.Name = "Lbl_SendDate4";
            this.Lbl_SendDate4.Size = new System.Drawing.Size(85, 25);
            this.Lbl_SendDate4.TabIndex = 13;
            this.Lbl_SendDate4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_SendDate3
            // 
            this.Lbl_SendDate3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Lbl_SendDate3.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LabelId_777;
            this.Lbl_SendDate3.Location = new System.Drawing.Point(33, 75);
            this.Lbl_SendDate3.Name = "Lbl_SendDate3";
            this.Lbl_SendDate3.Size = new System.Drawing.Size(85, 25);
            this.Lbl_SendDate3.TabIndex = 9;
            this.Lbl_SendDate3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_SendDate2
            // 
            this.Lbl_SendDate2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Lbl_SendDate2.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LabelId_776;
            this.Lbl_SendDate2.Location = new System.Drawing.Point(33, 40);
            this.Lbl_SendDate2.Name = "Lbl_SendDate2";
            this.Lbl_SendDate2.Size = new System.Drawing.Size(85, 25);
            this.Lbl_SendDate2.TabIndex = 5;
            this.Lbl_SendDate2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Txt_SendDate1
            // 
            this.Txt_SendDate1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_SendDate1.Location = new System.Drawing.Point(124, 4);
            this.Txt_SendDate1.Name = "Txt_SendDate1";
            this.Txt_SendDate1.Size = new System.Drawing.Size(54, 27);
            this.Txt_SendDate1.TabIndex = 2;
            this.Txt_SendDate1.WordWrap = false;
            // 
            // Txt_SendDate8
            // 
            this.Txt_SendDate8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_SendDate8.Location = new System.Drawing.Point(124, 252);
            this.Txt_SendDate8.Name = "Txt_SendDate8";
            this.Txt_SendDate8.Size = new System.Drawing.Size(54, 27);
            this.Txt_SendDate8.TabIndex = 30;
            this.Txt_SendDate8.WordWrap = false;
            // 
            // Txt_SendDate7
            // 
            this.Txt_SendDate7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_SendDate7.Location = new System.Drawing.Point(124, 214);
            this.Txt_SendDate7.Name = "Txt_SendDate7";
            this.Txt_SendDate7.Size = new System.Drawing.Size(54, 27);
            this.Txt_SendDate7.TabIndex = 26;
            this.Txt_SendDate7.WordWrap = false;
            // 
            // Txt_SendDate6
            // 
            this.Txt_SendDate6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_SendDate6.Location = new System.Drawing.Point(124, 179);
            this.Txt_SendDate6.Name = "Txt_SendDate6";
            this.Txt_SendDate6.Size = new System.Drawing.Size(54, 27);
            this.Txt_SendDate6.TabIndex = 22;
            this.Txt_SendDate6.WordWrap = false;
            // 
            // Txt_SendDate5
            // 
            this.Txt_SendDate5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_SendDate5.Location = new System.Drawing.Point(124, 144);
            this.Txt_SendDate5.Name = "Txt_SendDate5";
            this.Txt_SendDate5.Size = new System.Drawing.Size(54, 27);
            this.Txt_SendDate5.TabIndex = 18;
            this.Txt_SendDate5.WordWrap = false;
            // 
            // Txt_SendDate4
            // 
            this.Txt_SendDate4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_SendDate4.Location = new System.Drawing.Point(124, 109);
            this.Txt_SendDate4.Name = "Txt_SendDate4";
            this.Txt_SendDate4.Size = new System.Drawing.Size(54, 27);
            this.Txt_SendDate4.TabIndex = 14;
            this.Txt_SendDate4.WordWrap = false;
            // 
            // Txt_SendDate3
            // 
            this.Txt_SendDate3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_SendDate3.Location = new System.Drawing.Point(124, 74);
            this.Txt_SendDate3.Name = "Txt_SendDate3";
            this.Txt_SendDate3.Size = new System.Drawing.Size(54, 27);
            this.Txt_SendDate3.TabIndex = 10;
            this.Txt_SendDate3.WordWrap = false;
            // 
            // Txt_SendDate2
            // 
            this.Txt_SendDate2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_SendDate2.Location = new System.Drawing.Point(124, 39);
            this.Txt_SendDate2.Name = "Txt_SendDate2";
            this.Txt_SendDate2.Size = new System.Drawing.Size(54, 27);
            this.Txt_SendDate2.TabIndex = 6;
            this.Txt_SendDate2.WordWrap = false;
            // 
            // Cmb_NoticeList
            // 
            this.Cmb_NoticeList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_NoticeList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_NoticeList.FormattingEnabled = true;
            this.Cmb_NoticeList.Location = new System.Drawing.Point(3, 3);
            this.Cmb_NoticeList.Name = "Cmb_NoticeList";
            this.Cmb_NoticeList.Size = new System.Drawing.Size(164, 31);
            this.Cmb_NoticeList.TabIndex = 0;
            this.Cmb_NoticeList.SelectedIndexChanged += new System.EventHandler(this.Cmb_NoticeList_SelectedIndexChanged);
            // 
            // Pnl_Regist
            // 
            this.Pnl_Regist.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Pnl_Regist.AutoSize = true;
            this.Pnl_Regist.Controls.Add(this.Btn_Cancel);
            this.Pnl_Regist.Controls.Add(this.Btn_Regist);
            this.Pnl_Regist.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.Pnl_Regist.Location = new System.Drawing.Point(460, 459);
            this.Pnl_Regist.Margin = new System.Windows.Forms.Padding(0);
            this.Pnl_Regist.Name = "Pnl_Regist";
            this.Pnl_Regist.Size = new System.Drawing.Size(172, 34);
            this.Pnl_Regist.TabIndex = 5;
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Btn_Cancel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LabelId_65;
            this.Btn_Cancel.Location = new System.Drawing.Point(89, 3);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(80, 28);
            this.Btn_Cancel.TabIndex = 1;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // Btn_Regist
            // 
            this.Btn_Regist.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Btn_Regist.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LabelId_199;
            this.Btn_Regist.Location = new System.Drawing.Point(3, 3);
            this.Btn_Regist.Name = "Btn_Regist";
            this.Btn_Regist.Size = new System.Drawing.Size(80, 28);
            this.Btn_Regist.TabIndex = 0;
            this.Btn_Regist.Click += new System.EventHandler(this.Btn_Regist_Click);
            // 
            // Btn_SetSentence
            // 
            this.Btn_SetSentence.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LabelId_771;
            this.Btn_SetSentence.Location = new System.Drawing.Point(3, 462);
            this.Btn_SetSentence.Name = "Btn_SetSentence";
            this.Btn_SetSentence.Size = new System.Drawing.Size(120, 28);
            this.Btn_SetSentence.TabIndex = 4;
            this.Btn_SetSentence.Click += new System.EventHandler(this.Btn_SetSentence_Click);
            // 
            // Grp_Subject
            // 
            this.Grp_Subject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Lay_KeiyakusyoNotice.SetColumnSpan(this.Grp_Subject, 3);
            this.Grp_Subject.Controls.Add(this.tableLayoutPanel2);
            this.Grp_Subject.Location = new System.Drawing.Point(3, 362);
            this.Grp_Subject.Name = "Grp_Subject";
            this.Grp_Subject.Size = new System.Drawing.Size(626, 94);
            this.Grp_Subject.TabIndex = 3;
            this.Grp_Subject.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.Lbl_Subject, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.Txt_Subject, 0, 1);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(6, 21);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(614, 67);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // Lbl_Subject
            // 
            this.Lbl_Subject.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LabelId_292;
            this.Lbl_Subject.Location = new System.Drawing.Point(3, 0);
            this.Lbl_Subject.Name = "Lbl_Subject";
            this.Lbl_Subject.Size = new System.Drawing.Size(71, 28);
            this.Lbl_Subject.TabIndex = 0;
            // 
            // Txt_Subject
            // 
            this.Txt_Subject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_Subject.Location = new System.Drawing.Point(3, 34);
            this.Txt_Subject.Name = "Txt_Subject";
            this.Txt_Subject.Size = new System.Drawing.Size(608, 27);
            this.Txt_Subject.TabIndex = 1;
            this.Txt_Subject.WordWrap = false;
            // 
            // Grp_SendToAddress
            // 
            this.Grp_SendToAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Grp_SendToAddress.Controls.Add(this.Spr_SendToAddress);
            this.Grp_SendToAddress.Location = new System.Drawing.Point(3, 40);
            this.Grp_SendToAddress.Name = "Grp_SendToAddress";
            this.Grp_SendToAddress.Size = new System.Drawing.Size(300, 316);
            this.Grp_SendToAddress.TabIndex = 1;
            this.Grp_SendToAddress.TabStop = false;
            this.Grp_SendToAddress.Text = "groupBox1";
            // 
            // Spr_SendToAddress
            // 
            this.Spr_SendToAddress.AccessibleDescription = "";
            this.Spr_SendToAddress.AllowUserZoom = false;
            this.Spr_SendToAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Spr_SendToAddress.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
            this.Spr_SendToAddress.DisplayControled = false;
            this.Spr_SendToAddress.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.Spr_SendToAddress.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_SendToAddress.HorizontalScrollBar.Name = "";
            this.Spr_SendToAddress.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.Spr_SendToAddress.Location = new System.Drawing.Point(9, 29);
            this.Spr_SendToAddress.Name = "Spr_SendToAddress";
            this.Spr_SendToAddress.NoSortColumnIndex = new int[0];
            this.Spr_SendToAddress.PerpetuationSerialId = null;
            this.Spr_SendToAddress.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
            this.Spr_SendToAddress.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spr_SendToAddress_Sheet1});
            this.Spr_SendToAddress.Size = new System.Drawing.Size(285, 281);
            this.Spr_SendToAddress.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spr_SendToAddress.TabIndex = 0;
            this.Spr_SendToAddress.UseClipboardCopy = false;
            this.Spr_SendToAddress.UseFrozen = false;
            this.Spr_SendToAddress.UseOutputCsv = false;
            this.Spr_SendToAddress.UseOutputExcel = false;
            this.Spr_SendToAddress.UsePreviewKeyDown = false;
            this.Spr_SendToAddress.UseSort = false;
            this.Spr_SendToAddress.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_SendToAddress.VerticalScrollBar.Name = "";
            this.Spr_SendToAddress.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
            this.Spr_SendToAddress.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.Spr_SendToAddress.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.Spr_SendToAddress_Change);
            inputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            inputMap1.Parent = new FarPoint.Win.Spread.InputMap();
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Back, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke('='), FarPoint.Win.Spread.SpreadActions.StartEditingFormula);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.C, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopy);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.V, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAll);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.X, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCut);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopy);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Delete, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardCut);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAll);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.SelectRow);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Z, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Undo);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Y, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Redo);
            this.Spr_SendToAddress.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap1);
            inputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            inputMap2.Parent = new FarPoint.Win.Spread.InputMap();
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToFirstColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToLastColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToFirstCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToLastCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToFirstColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToLastColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToFirstCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToLastCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.SelectSheet);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.CancelEditing);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StopEditing);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnWrap);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnWrap);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F2, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ClearCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F3, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.DateTimeNow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            this.Spr_SendToAddress.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap2);
            // 
            // Spr_SendToAddress_Sheet1
            // 
            this.Spr_SendToAddress_Sheet1.Reset();
            this.Spr_SendToAddress_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.Spr_SendToAddress_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.Spr_SendToAddress_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Default;
            this.Spr_SendToAddress_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_SendToAddress_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_SendToAddress_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_SendToAddress_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.Spr_SendToAddress_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_SendToAddress_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_SendToAddress_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_SendToAddress_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_SendToAddress_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_SendToAddress_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.Spr_SendToAddress_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_SendToAddress_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_SendToAddress_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_SendToAddress_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_SendToAddress_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_SendToAddress_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.Spr_SendToAddress_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_SendToAddress_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_SendToAddress_Sheet1.DataAutoCellTypes = false;
            this.Spr_SendToAddress_Sheet1.DataAutoSizeColumns = false;
            this.Spr_SendToAddress_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_SendToAddress_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_SendToAddress_Sheet1.DefaultStyle.Locked = false;
            this.Spr_SendToAddress_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.Spr_SendToAddress_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_SendToAddress_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_SendToAddress_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_SendToAddress_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.Spr_SendToAddress_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spr_SendToAddress_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_SendToAddress_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_SendToAddress_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_SendToAddress_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_SendToAddress_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.Spr_SendToAddress_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spr_SendToAddress_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_SendToAddress_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_SendToAddress_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_SendToAddress_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_SendToAddress_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.Spr_SendToAddress_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spr_SendToAddress_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_SendToAddress_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_SendToAddress_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_SendToAddress_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_SendToAddress_Sheet1.SheetCornerStyle.Locked = false;
            this.Spr_SendToAddress_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_SendToAddress_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_SendToAddress_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // G0021_KeiyakusyoNotice
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(658, 552);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.G0021;
            this.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.MaximizeBox = false;
            this.Name = "G0021_KeiyakusyoNotice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.G0021_KeiyakusyoNotice_FormClosing);
            this.Load += new System.EventHandler(this.G0021_KeiyakusyoNotice_Load);
            this.panel.ResumeLayout(false);
            this.Lay_KeiyakusyoNotice.ResumeLayout(false);
            this.Lay_KeiyakusyoNotice.PerformLayout();
            this.Grp_SendTermSetting.ResumeLayout(false);
            this.Lay_SendTermSetting.ResumeLayout(false);
            this.Pnl_Regist.ResumeLayout(false);
            this.Grp_Subject.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.Grp_SendToAddress.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Spr_SendToAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_SendToAddress_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.TableLayoutPanel Lay_KeiyakusyoNotice;
        protected DrawingManagementCommon.FormControl.DmsComboBox Cmb_NoticeList;
        protected System.Windows.Forms.FlowLayoutPanel Pnl_Regist;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_Cancel;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_Regist;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_SetSentence;
        protected DrawingManagementCommon.FormControl.DmsTextBox Txt_Subject;
        protected System.Windows.Forms.GroupBox Grp_Subject;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_Subject;
        protected System.Windows.Forms.GroupBox Grp_SendTermSetting;
        protected System.Windows.Forms.GroupBox Grp_SendToAddress;
        protected DrawingManagementCommon.FormControl.DmsSpread Spr_SendToAddress;
        protected FarPoint.Win.Spread.SheetView Spr_SendToAddress_Sheet1;
        protected System.Windows.Forms.TableLayoutPanel Lay_SendTermSetting;
        protected DrawingManagementCommon.FormControl.DmsCheckbox Chk_SendDate1;
        protected DrawingManagementCommon.FormControl.DmsCheckbox Chk_SendDate8;
        protected DrawingManagementCommon.FormControl.DmsCheckbox Chk_SendDate7;
        protected DrawingManagementCommon.FormControl.DmsCheckbox Chk_SendDate6;
        protected DrawingManagementCommon.FormControl.DmsCheckbox Chk_SendDate5;
        protected DrawingManagementCommon.FormControl.DmsCheckbox Chk_SendDate4;
        protected DrawingManagementCommon.FormControl.DmsCheckbox Chk_SendDate3;
        protected DrawingManagementCommon.FormControl.DmsCheckbox Chk_SendDate2;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_SendDate1;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_SendDate8;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_SendDate7;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_SendDate6;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_SendDate5;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_SendDate4;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_SendDate3;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_SendDate2;
        protected DrawingManagementCommon.FormControl.DmsTextBox Txt_SendDate1;
        protected DrawingManagementCommon.FormControl.DmsTextBox Txt_SendDate8;
        protected DrawingManagementCommon.FormControl.DmsTextBox Txt_SendDate7;
        protected DrawingManagementCommon.FormControl.DmsTextBox Txt_SendDate6;
        protected DrawingManagementCommon.FormControl.DmsTextBox Txt_SendDate5;
        protected DrawingManagementCommon.FormControl.DmsTextBox Txt_SendDate4;
        protected DrawingManagementCommon.FormControl.DmsTextBox Txt_SendDate3;
        protected DrawingManagementCommon.FormControl.DmsTextBox Txt_SendDate2;
        protected DrawingManagementCommon.FormControl.DmsComboBox Cmb_SendDate8;
        protected DrawingManagementCommon.FormControl.DmsComboBox Cmb_SendDate7;
        protected DrawingManagementCommon.FormControl.DmsComboBox Cmb_SendDate6;
        protected DrawingManagementCommon.FormControl.DmsComboBox Cmb_SendDate5;
        protected DrawingManagementCommon.FormControl.DmsComboBox Cmb_SendDate4;
        protected DrawingManagementCommon.FormControl.DmsComboBox Cmb_SendDate3;
        protected DrawingManagementCommon.FormControl.DmsComboBox Cmb_SendDate2;
        protected DrawingManagementCommon.FormControl.DmsComboBox Cmb_SendDate1;
    }
}

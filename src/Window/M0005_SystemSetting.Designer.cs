namespace DrawingManagement.Window
{
    partial class M0005_SystemSetting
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
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.Lbl_SecurityLevel = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_SecurityLevel = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Chk_RecordDelAdminOnly = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Lbl_General = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_SearchLimit = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_Search = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lay_Search = new System.Windows.Forms.TableLayoutPanel();
            this.Txt_SearchLimit = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_ThumbnailLimit = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_ThumbnailLimit = new DrawingManagementCommon.FormControl.DmsNumber();
            this.Lay_General = new System.Windows.Forms.TableLayoutPanel();
            this.Lay_Gamen = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_Save = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Cancel = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lbl_ThumbnailLimitNote = new DrawingManagementCommon.FormControl.DmsLabel();
            this.panel.SuspendLayout();
            this.Lay_Search.SuspendLayout();
            this.Lay_General.SuspendLayout();
            this.Lay_Gamen.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.AutoSize = true;
            this.panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel.Controls.Add(this.Lay_Gamen);
            this.panel.Margin = new System.Windows.Forms.Padding(4);
            this.panel.Size = new System.Drawing.Size(560, 258);
            this.panel.TabIndex = 0;
            // 
            // Lbl_SecurityLevel
            // 
            this.Lbl_SecurityLevel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_SecurityLevel.AutoSize = true;
            this.Lbl_SecurityLevel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.MasterMain_セキュリティレベル;
            this.Lbl_SecurityLevel.Location = new System.Drawing.Point(4, 59);
            this.Lbl_SecurityLevel.Margin = new System.Windows.Forms.Padding(4, 0, 39, 0);
            this.Lbl_SecurityLevel.Name = "Lbl_SecurityLevel";
            this.Lbl_SecurityLevel.Size = new System.Drawing.Size(0, 18);
            this.Lbl_SecurityLevel.TabIndex = 3;
            // 
            // Txt_SecurityLevel
            // 
            this.Txt_SecurityLevel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_SecurityLevel.Location = new System.Drawing.Point(102, 55);
            this.Txt_SecurityLevel.Margin = new System.Windows.Forms.Padding(4);
            this.Txt_SecurityLevel.Name = "Txt_SecurityLevel";
            this.Txt_SecurityLevel.Placeholder = "";
            this.Txt_SecurityLevel.Size = new System.Drawing.Size(127, 27);
            this.Txt_SecurityLevel.TabIndex = 4;
            this.Txt_SecurityLevel.WordWrap = false;
            // 
            // Chk_RecordDelAdminOnly
            // 
            this.Chk_RecordDelAdminOnly.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Chk_RecordDelAdminOnly.AutoSize = true;
            this.Lay_General.SetColumnSpan(this.Chk_RecordDelAdminOnly, 2);
            this.Chk_RecordDelAdminOnly.Location = new System.Drawing.Point(10, 33);
            this.Chk_RecordDelAdminOnly.Margin = new System.Windows.Forms.Padding(10, 4, 4, 4);
            this.Chk_RecordDelAdminOnly.Name = "Chk_RecordDelAdminOnly";
            this.Chk_RecordDelAdminOnly.Size = new System.Drawing.Size(15, 14);
            this.Chk_RecordDelAdminOnly.TabIndex = 1;
            this.Chk_RecordDelAdminOnly.UseVisualStyleBackColor = true;
            // 
            // Lbl_General
            // 
            this.Lbl_General.LabelTypeId = DrawingManagementCommon.Lang.LabelId.MasterMain_一般;
            this.Lbl_General.Location = new System.Drawing.Point(4, 0);
            this.Lbl_General.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_General.Name = "Lbl_General";
            this.Lbl_General.Size = new System.Drawing.Size(90, 29);
            this.Lbl_General.TabIndex = 0;
            // 
            // Lbl_SearchLimit
            // 
            this.Lbl_SearchLimit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_SearchLimit.AutoSize = true;
            this.Lbl_SearchLimit.LabelTypeId = DrawingManagementCommon.Lang.LabelId.MasterMain_検索結果最大表示件数;
            this.Lbl_SearchLimit.Location = new System.Drawing.Point(4, 37);
            this.Lbl_SearchLimit.Margin = new System.Windows.Forms.Padding(4, 0, 39, 0);
            this.Lbl_SearchLimit.Name = "Lbl_SearchLimit";
            this.Lbl_SearchLimit.Size = new System.Drawing.Size(0, 18);
            this.Lbl_SearchLimit.TabIndex = 1;
            // 
            // Lbl_Search
            // 
            this.Lbl_Search.LabelTypeId = DrawingManagementCommon.Lang.LabelId.MasterMain_検索;
            this.Lbl_Search.Location = new System.Drawing.Point(4, 0);
            this.Lbl_Search.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_Search.Name = "Lbl_Search";
            this.Lbl_Search.Size = new System.Drawing.Size(90, 29);
            this.Lbl_Search.TabIndex = 0;
            // 
            // Lay_Search
            // 
            this.Lay_Search.AutoSize = true;
            this.Lay_Search.BackColor = System.Drawing.SystemColors.Window;
            this.Lay_Search.ColumnCount = 3;
            this.Lay_Search.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_Search.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.Lay_Search.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_Search.Controls.Add(this.Lbl_Search, 0, 0);
            this.Lay_Search.Controls.Add(this.Txt_SearchLimit, 1, 1);
            this.Lay_Search.Controls.Add(this.Lbl_SearchLimit, 0, 1);
            this.Lay_Search.Controls.Add(this.Lbl_ThumbnailLimit, 0, 2);
            this.Lay_Search.Controls.Add(this.Lbl_ThumbnailLimitNote, 2, 2);
            this.Lay_Search.Controls.Add(this.Txt_ThumbnailLimit, 1, 2);
            this.Lay_Search.Location = new System.Drawing.Point(9, 111);
            this.Lay_Search.Margin = new System.Windows.Forms.Padding(4);
            this.Lay_Search.MinimumSize = new System.Drawing.Size(540, 0);
            this.Lay_Search.Name = "Lay_Search";
            this.Lay_Search.RowCount = 3;
            this.Lay_Search.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Search.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Search.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Search.Size = new System.Drawing.Size(540, 99);
            this.Lay_Search.TabIndex = 1;
            // 
            // Txt_SearchLimit
            // 
            this.Txt_SearchLimit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_SearchLimit.Location = new System.Drawing.Point(102, 33);
            this.Txt_SearchLimit.Margin = new System.Windows.Forms.Padding(4);
            this.Txt_SearchLimit.MaxLength = 4;
            this.Txt_SearchLimit.Name = "Txt_SearchLimit";
            this.Txt_SearchLimit.Placeholder = "";
            this.Txt_SearchLimit.Size = new System.Drawing.Size(122, 27);
            this.Txt_SearchLimit.TabIndex = 2;
            this.Txt_SearchLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Txt_SearchLimit.WordWrap = false;
            // 
            // Lbl_ThumbnailLimit
            // 
            this.Lbl_ThumbnailLimit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ThumbnailLimit.AutoSize = true;
            this.Lbl_ThumbnailLimit.LabelTypeId = DrawingManagementCommon.Lang.LabelId.MasterMain_グレー画像作成件数;
            this.Lbl_ThumbnailLimit.Location = new System.Drawing.Point(3, 72);
            this.Lbl_ThumbnailLimit.Name = "Lbl_ThumbnailLimit";
            this.Lbl_ThumbnailLimit.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ThumbnailLimit.TabIndex = 3;
            // 
            // Txt_ThumbnailLimit
            // 
            this.Txt_ThumbnailLimit.Location = new System.Drawing.Point(102, 68);
            this.Txt_ThumbnailLimit.Margin = new System.Windows.Forms.Padding(4);
            this.Txt_ThumbnailLimit.MaxLength = 4;
            this.Txt_ThumbnailLimit.Name = "Txt_ThumbnailLimit";
            this.Txt_ThumbnailLimit.Size = new System.Drawing.Size(122, 27);
            this.Txt_ThumbnailLimit.TabIndex = 4;
            this.Txt_ThumbnailLimit.WordWrap = false;
            // 
            // Lay_General
            // 
            this.Lay_General.AutoSize = true;
            this.Lay_General.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Lay_General.BackColor = System.Drawing.SystemColors.Window;
            this.Lay_General.ColumnCount = 2;
            this.Lay_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_General.Controls.Add(this.Lbl_General, 0, 0);
            this.Lay_General.Controls.Add(this.Chk_RecordDelAdminOnly, 0, 1);
            this.Lay_General.Controls.Add(this.Lbl_SecurityLevel, 0, 2);
            this.Lay_General.Controls.Add(this.Txt_SecurityLevel, 1, 2);
            this.Lay_General.Location = new System.Drawing.Point(9, 9);
            this.Lay_General.Margin = new System.Windows.Forms.Padding(4);
            this.Lay_General.MinimumSize = new System.Drawing.Size(540, 0);
            this.Lay_General.Name = "Lay_General";
            this.Lay_General.RowCount = 3;
            this.Lay_General.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_General.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_General.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_General.Size = new System.Drawing.Size(540, 86);
            this.Lay_General.TabIndex = 0;
            // 
            // Lay_Gamen
            // 
            this.Lay_Gamen.AutoSize = true;
            this.Lay_Gamen.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Lay_Gamen.ColumnCount = 1;
            this.Lay_Gamen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Gamen.Controls.Add(this.flowLayoutPanel1, 0, 3);
            this.Lay_Gamen.Controls.Add(this.Lay_General, 0, 0);
            this.Lay_Gamen.Controls.Add(this.Lay_Search, 0, 2);
            this.Lay_Gamen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Gamen.Location = new System.Drawing.Point(0, 0);
            this.Lay_Gamen.Name = "Lay_Gamen";
            this.Lay_Gamen.Padding = new System.Windows.Forms.Padding(5);
            this.Lay_Gamen.RowCount = 4;
            this.Lay_Gamen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Gamen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.Lay_Gamen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Gamen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Gamen.Size = new System.Drawing.Size(560, 258);
            this.Lay_Gamen.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.Btn_Save);
            this.flowLayoutPanel1.Controls.Add(this.Btn_Cancel);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(339, 214);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(216, 36);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // Btn_Save
            // 
            this.Btn_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Save.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Common_信頼度_進む_000;
            this.Btn_Save.Location = new System.Drawing.Point(4, 4);
            this.Btn_Save.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_Save.Name = "Btn_Save";
            this.Btn_Save.Size = new System.Drawing.Size(100, 28);
            this.Btn_Save.TabIndex = 0;
            this.Btn_Save.Click += new System.EventHandler(this.Btn_Save_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Common_キャンセル;
            this.Btn_Cancel.Location = new System.Drawing.Point(112, 4);
            this.Btn_Cancel.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(100, 28);
            this.Btn_Cancel.TabIndex = 1;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // Lbl_ThumbnailLimitNote
            // 
            this.Lbl_ThumbnailLimitNote.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ThumbnailLimitNote.AutoSize = true;
            this.Lbl_ThumbnailLimitNote.LabelTypeId = DrawingManagementCommon.Lang.LabelId.MasterMain_グレー画像作成件数注記;
            this.Lbl_ThumbnailLimitNote.Location = new System.Drawing.Point(231, 72);
            this.Lbl_ThumbnailLimitNote.Name = "Lbl_ThumbnailLimitNote";
            this.Lbl_ThumbnailLimitNote.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ThumbnailLimitNote.TabIndex = 5;
            // 
            // M0005_SystemSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(560, 283);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.M0005_SystemSetting;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "M0005_SystemSetting";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.M0005_SystemSetting_FormClosing);
            this.Load += new System.EventHandler(this.M0005_SystemSetting_Load);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.Lay_Search.ResumeLayout(false);
            this.Lay_Search.PerformLayout();
            this.Lay_General.ResumeLayout(false);
            this.Lay_General.PerformLayout();
            this.Lay_Gamen.ResumeLayout(false);
            this.Lay_Gamen.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_Search;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_General;
        protected DrawingManagementCommon.FormControl.DmsCheckbox Chk_RecordDelAdminOnly;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_SearchLimit;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_SecurityLevel;
        protected DrawingManagementCommon.FormControl.DmsTextBox Txt_SecurityLevel;
        protected System.Windows.Forms.TableLayoutPanel Lay_Search;
        protected DrawingManagementCommon.FormControl.DmsTextBox Txt_SearchLimit;
        protected System.Windows.Forms.TableLayoutPanel Lay_General;
        protected System.Windows.Forms.TableLayoutPanel Lay_Gamen;
        protected System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_Save;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_Cancel;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_ThumbnailLimit;
        protected DrawingManagementCommon.FormControl.DmsNumber Txt_ThumbnailLimit;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_ThumbnailLimitNote;
    }
}

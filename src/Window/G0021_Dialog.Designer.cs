using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;

namespace DrawingManagement.Window
{
    partial class G0021_Dialog
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.Lay_Dialog = new System.Windows.Forms.TableLayoutPanel();
            this.Pnl_Regist = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_Cancel = new DmsButton();
            this.Btn_Regist = new DmsButton();
            this.Grp_SentenceType = new DmsRadioGroup();
            this.Rad_Warning = new DmsRadioButton();
            this.Rad_AutoRenewNg = new DmsRadioButton();
            this.Rad_AutoRenew = new DmsRadioButton();
            this.Txt_Sentence = new DmsTextBox();
            this.panel.SuspendLayout();
            this.Lay_Dialog.SuspendLayout();
            this.Pnl_Regist.SuspendLayout();
            this.Grp_SentenceType.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.Lay_Dialog);
            this.panel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panel.Size = new System.Drawing.Size(422, 361);
            this.panel.TabIndex = 0;
            // 
            // Lay_Dialog
            // 
            this.Lay_Dialog.ColumnCount = 1;
            this.Lay_Dialog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Dialog.Controls.Add(this.Pnl_Regist, 0, 4);
            this.Lay_Dialog.Controls.Add(this.Grp_SentenceType, 0, 0);
            this.Lay_Dialog.Controls.Add(this.Txt_Sentence, 0, 3);
            this.Lay_Dialog.Location = new System.Drawing.Point(12, 3);
            this.Lay_Dialog.Name = "Lay_Dialog";
            this.Lay_Dialog.RowCount = 6;
            this.Lay_Dialog.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Dialog.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Dialog.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Dialog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Dialog.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Dialog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_Dialog.Size = new System.Drawing.Size(407, 373);
            this.Lay_Dialog.TabIndex = 0;
            // 
            // Pnl_Regist
            // 
            this.Pnl_Regist.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Pnl_Regist.AutoSize = true;
            this.Pnl_Regist.Controls.Add(this.Btn_Cancel);
            this.Pnl_Regist.Controls.Add(this.Btn_Regist);
            this.Pnl_Regist.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.Pnl_Regist.Location = new System.Drawing.Point(235, 319);
            this.Pnl_Regist.Margin = new System.Windows.Forms.Padding(0);
            this.Pnl_Regist.Name = "Pnl_Regist";
            this.Pnl_Regist.Size = new System.Drawing.Size(172, 34);
            this.Pnl_Regist.TabIndex = 2;
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Btn_Cancel.LabelTypeId = LabelId.D0065;
            this.Btn_Cancel.Location = new System.Drawing.Point(89, 3);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(80, 28);
            this.Btn_Cancel.TabIndex = 1;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // Btn_Regist
            // 
            this.Btn_Regist.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Btn_Regist.LabelTypeId = LabelId.D0199;
            this.Btn_Regist.Location = new System.Drawing.Point(3, 3);
            this.Btn_Regist.Name = "Btn_Regist";
            this.Btn_Regist.Size = new System.Drawing.Size(80, 28);
            this.Btn_Regist.TabIndex = 0;
            this.Btn_Regist.Click += new System.EventHandler(this.Btn_Regist_Click);
            // 
            // Grp_SentenceType
            // 
            this.Grp_SentenceType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Grp_SentenceType.Controls.Add(this.Rad_Warning);
            this.Grp_SentenceType.Controls.Add(this.Rad_AutoRenewNg);
            this.Grp_SentenceType.Controls.Add(this.Rad_AutoRenew);
            this.Grp_SentenceType.Location = new System.Drawing.Point(3, 3);
            this.Grp_SentenceType.Name = "Grp_SentenceType";
            this.Lay_Dialog.SetRowSpan(this.Grp_SentenceType, 3);
            this.Grp_SentenceType.Size = new System.Drawing.Size(401, 124);
            this.Grp_SentenceType.TabIndex = 0;
            this.Grp_SentenceType.TabStop = false;
            // 
            // Rad_Warning
            // 
            this.Rad_Warning.AutoSize = true;
            this.Rad_Warning.Location = new System.Drawing.Point(6, 84);
            this.Rad_Warning.Name = "Rad_Warning";
            this.Rad_Warning.Size = new System.Drawing.Size(106, 27);
            this.Rad_Warning.TabIndex = 2;
            this.Rad_Warning.TabStop = true;
            this.Rad_Warning.Text = "警告の場合";
            this.Rad_Warning.UseVisualStyleBackColor = true;
            this.Rad_Warning.CheckedChanged += new System.EventHandler(this.Rad_Warning_CheckedChanged);
            // 
            // Rad_AutoRenewNg
            // 
            this.Rad_AutoRenewNg.AutoSize = true;
            this.Rad_AutoRenewNg.Location = new System.Drawing.Point(6, 51);
            this.Rad_AutoRenewNg.Name = "Rad_AutoRenewNg";
            this.Rad_AutoRenewNg.Size = new System.Drawing.Size(166, 27);
            this.Rad_AutoRenewNg.TabIndex = 1;
            this.Rad_AutoRenewNg.TabStop = true;
            this.Rad_AutoRenewNg.Text = "自動更新しない場合";
            this.Rad_AutoRenewNg.UseVisualStyleBackColor = true;
            this.Rad_AutoRenewNg.CheckedChanged += new System.EventHandler(this.Rad_AutoRenewNg_CheckedChanged);
            // 
            // Rad_AutoRenew
            // 
            this.Rad_AutoRenew.AutoSize = true;
            this.Rad_AutoRenew.Location = new System.Drawing.Point(6, 18);
            this.Rad_AutoRenew.Name = "Rad_AutoRenew";
            this.Rad_AutoRenew.Size = new System.Drawing.Size(136, 27);
            this.Rad_AutoRenew.TabIndex = 0;
            this.Rad_AutoRenew.TabStop = true;
            this.Rad_AutoRenew.Text = "自動更新の場合";
            this.Rad_AutoRenew.UseVisualStyleBackColor = true;
            this.Rad_AutoRenew.CheckedChanged += new System.EventHandler(this.Rad_AutoRenew_CheckedChanged);
            // 
            // Txt_Sentence
            // 
            this.Txt_Sentence.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_Sentence.Location = new System.Drawing.Point(3, 133);
            this.Txt_Sentence.Multiline = true;
            this.Txt_Sentence.Name = "Txt_Sentence";
            this.Txt_Sentence.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.Txt_Sentence.Size = new System.Drawing.Size(401, 183);
            this.Txt_Sentence.TabIndex = 1;
            this.Txt_Sentence.WordWrap = false;
            // 
            // G0021_Dialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(422, 386);
            this.GamenId = DmsCommonConstValue.FormId.F0020;
            this.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.MaximizeBox = false;
            this.Name = "G0021_Dialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.G0021_Dialog_Load);
            this.panel.ResumeLayout(false);
            this.Lay_Dialog.ResumeLayout(false);
            this.Lay_Dialog.PerformLayout();
            this.Pnl_Regist.ResumeLayout(false);
            this.Grp_SentenceType.ResumeLayout(false);
            this.Grp_SentenceType.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.TableLayoutPanel Lay_Dialog;
        protected DmsRadioButton Rad_Warning;
        protected DmsRadioButton Rad_AutoRenewNg;
        protected DmsRadioButton Rad_AutoRenew;
        protected System.Windows.Forms.FlowLayoutPanel Pnl_Regist;
        protected DmsButton Btn_Cancel;
        protected DmsButton Btn_Regist;
        protected DmsRadioGroup Grp_SentenceType;
        protected DmsTextBox Txt_Sentence;
    }
}

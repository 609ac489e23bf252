using DrawingManagementCommon.Const;
using DrawingManagementCommon.Lang;


namespace DrawingManagement.Window
{
    partial class M0007_MailSmtp
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Txt_SmtpPortNo = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_requireSmtpAuth = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_requireSsl = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_passwordConfirm = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_passwordConfirm = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_password = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_password = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_userid = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_userid = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Chk_requireSmtpAuth = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_requireSsl = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Txt_notifierAddress = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_notifierAddress = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_SmtpPortNo = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_SmtpServerName = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_SmtpServerName = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_MailSetting = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Btn_save = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_cancel = new DrawingManagementCommon.FormControl.DmsButton();
            this.panel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.Btn_cancel);
            this.panel.Controls.Add(this.Btn_save);
            this.panel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panel.Size = new System.Drawing.Size(531, 396);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.Txt_SmtpPortNo);
            this.groupBox1.Controls.Add(this.Lbl_requireSmtpAuth);
            this.groupBox1.Controls.Add(this.Lbl_requireSsl);
            this.groupBox1.Controls.Add(this.Txt_passwordConfirm);
            this.groupBox1.Controls.Add(this.Lbl_passwordConfirm);
            this.groupBox1.Controls.Add(this.Txt_password);
            this.groupBox1.Controls.Add(this.Lbl_password);
            this.groupBox1.Controls.Add(this.Txt_userid);
            this.groupBox1.Controls.Add(this.Lbl_userid);
            this.groupBox1.Controls.Add(this.Chk_requireSmtpAuth);
            this.groupBox1.Controls.Add(this.Chk_requireSsl);
            this.groupBox1.Controls.Add(this.Txt_notifierAddress);
            this.groupBox1.Controls.Add(this.Lbl_notifierAddress);
            this.groupBox1.Controls.Add(this.Lbl_SmtpPortNo);
            this.groupBox1.Controls.Add(this.Txt_SmtpServerName);
            this.groupBox1.Controls.Add(this.Lbl_SmtpServerName);
            this.groupBox1.Controls.Add(this.Lbl_MailSetting);
            this.groupBox1.Location = new System.Drawing.Point(12, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(507, 348);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // Txt_SmtpPortNo
            // 
            this.Txt_SmtpPortNo.AllowFullWithCharacter = false;
            this.Txt_SmtpPortNo.Location = new System.Drawing.Point(205, 79);
            this.Txt_SmtpPortNo.MaxLength = 5;
            this.Txt_SmtpPortNo.Name = "Txt_SmtpPortNo";
            this.Txt_SmtpPortNo.Size = new System.Drawing.Size(78, 27);
            this.Txt_SmtpPortNo.TabIndex = 4;
            this.Txt_SmtpPortNo.WordWrap = false;
            // 
            // Lbl_requireSmtpAuth
            // 
            this.Lbl_requireSmtpAuth.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LBLID_SMTP_AUTH;
            this.Lbl_requireSmtpAuth.Location = new System.Drawing.Point(51, 189);
            this.Lbl_requireSmtpAuth.Name = "Lbl_requireSmtpAuth";
            this.Lbl_requireSmtpAuth.Size = new System.Drawing.Size(373, 26);
            this.Lbl_requireSmtpAuth.TabIndex = 10;
            // 
            // Lbl_requireSsl
            // 
            this.Lbl_requireSsl.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LBLID_SSL_FLAG;
            this.Lbl_requireSsl.Location = new System.Drawing.Point(51, 155);
            this.Lbl_requireSsl.Name = "Lbl_requireSsl";
            this.Lbl_requireSsl.Size = new System.Drawing.Size(373, 26);
            this.Lbl_requireSsl.TabIndex = 8;
            // 
            // Txt_passwordConfirm
            // 
            this.Txt_passwordConfirm.AllowFullWithCharacter = false;
            this.Txt_passwordConfirm.Location = new System.Drawing.Point(205, 293);
            this.Txt_passwordConfirm.Name = "Txt_passwordConfirm";
            this.Txt_passwordConfirm.PasswordChar = '*';
            this.Txt_passwordConfirm.Size = new System.Drawing.Size(219, 27);
            this.Txt_passwordConfirm.TabIndex = 16;
            this.Txt_passwordConfirm.WordWrap = false;
            // 
            // Lbl_passwordConfirm
            // 
            this.Lbl_passwordConfirm.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LBLID_CRATE_PASSWORD;
            this.Lbl_passwordConfirm.Location = new System.Drawing.Point(27, 296);
            this.Lbl_passwordConfirm.Name = "Lbl_passwordConfirm";
            this.Lbl_passwordConfirm.Size = new System.Drawing.Size(164, 26);
            this.Lbl_passwordConfirm.TabIndex = 15;
            // 
            // Txt_password
            // 
            this.Txt_password.AllowFullWithCharacter = false;
            this.Txt_password.Location = new System.Drawing.Point(205, 258);
            this.Txt_password.Name = "Txt_password";
            this.Txt_password.PasswordChar = '*';
            this.Txt_password.Size = new System.Drawing.Size(219, 27);
            this.Txt_password.TabIndex = 14;
            this.Txt_password.WordWrap = false;
            // 
            // Lbl_password
            // 
            this.Lbl_password.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LBLID_PASSWORD;
            this.Lbl_password.Location = new System.Drawing.Point(27, 261);
            this.Lbl_password.Name = "Lbl_password";
            this.Lbl_password.Size = new System.Drawing.Size(164, 26);
            this.Lbl_password.TabIndex = 13;
            // 
            // Txt_userid
            // 
            this.Txt_userid.AllowFullWithCharacter = false;
            this.Txt_userid.Location = new System.Drawing.Point(205, 223);
            this.Txt_userid.Name = "Txt_userid";
            this.Txt_userid.Size = new System.Drawing.Size(219, 27);
            this.Txt_userid.TabIndex = 12;
            this.Txt_userid.WordWrap = false;
            // 
            // Lbl_userid
            // 
            this.Lbl_userid.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LBLID_LOGIN_ID;
            this.Lbl_userid.Location = new System.Drawing.Point(27, 226);
            this.Lbl_userid.Name = "Lbl_userid";
            this.Lbl_userid.Size = new System.Drawing.Size(164, 26);
            this.Lbl_userid.TabIndex = 11;
            // 
            // Chk_requireSmtpAuth
            // 
            this.Chk_requireSmtpAuth.Location = new System.Drawing.Point(31, 187);
            this.Chk_requireSmtpAuth.Name = "Chk_requireSmtpAuth";
            this.Chk_requireSmtpAuth.Size = new System.Drawing.Size(36, 27);
            this.Chk_requireSmtpAuth.TabIndex = 9;
            this.Chk_requireSmtpAuth.UseVisualStyleBackColor = true;
            this.Chk_requireSmtpAuth.CheckedChanged += new System.EventHandler(this.Chk_requireSmtpAuth_CheckedChanged);
            // 
            // Chk_requireSsl
            // 
            this.Chk_requireSsl.Location = new System.Drawing.Point(31, 154);
            this.Chk_requireSsl.Name = "Chk_requireSsl";
            this.Chk_requireSsl.Size = new System.Drawing.Size(36, 27);
            this.Chk_requireSsl.TabIndex = 7;
            this.Chk_requireSsl.UseVisualStyleBackColor = true;
            // 
            // Txt_notifierAddress
            // 
            this.Txt_notifierAddress.AllowFullWithCharacter = false;
            this.Txt_notifierAddress.Location = new System.Drawing.Point(205, 117);
            this.Txt_notifierAddress.MaxLength = 256;
            this.Txt_notifierAddress.Name = "Txt_notifierAddress";
            this.Txt_notifierAddress.Size = new System.Drawing.Size(219, 27);
            this.Txt_notifierAddress.TabIndex = 6;
            this.Txt_notifierAddress.WordWrap = false;
            // 
            // Lbl_notifierAddress
            // 
            this.Lbl_notifierAddress.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LBLID_SUPPOT_NOTIFICATION_MAIL_ADDRESS;
            this.Lbl_notifierAddress.Location = new System.Drawing.Point(27, 120);
            this.Lbl_notifierAddress.Name = "Lbl_notifierAddress";
            this.Lbl_notifierAddress.Size = new System.Drawing.Size(164, 26);
            this.Lbl_notifierAddress.TabIndex = 5;
            // 
            // Lbl_SmtpPortNo
            // 
            this.Lbl_SmtpPortNo.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LBLID_SMTP_PORT_NO;
            this.Lbl_SmtpPortNo.Location = new System.Drawing.Point(27, 82);
            this.Lbl_SmtpPortNo.Name = "Lbl_SmtpPortNo";
            this.Lbl_SmtpPortNo.Size = new System.Drawing.Size(164, 26);
            this.Lbl_SmtpPortNo.TabIndex = 3;
            // 
            // Txt_SmtpServerName
            // 
            this.Txt_SmtpServerName.AllowFullWithCharacter = false;
            this.Txt_SmtpServerName.Location = new System.Drawing.Point(205, 44);
            this.Txt_SmtpServerName.MaxLength = 128;
            this.Txt_SmtpServerName.Name = "Txt_SmtpServerName";
            this.Txt_SmtpServerName.Size = new System.Drawing.Size(219, 27);
            this.Txt_SmtpServerName.TabIndex = 2;
            this.Txt_SmtpServerName.WordWrap = false;
            // 
            // Lbl_SmtpServerName
            // 
            this.Lbl_SmtpServerName.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LBLID_SMTP_SERVER_NAME;
            this.Lbl_SmtpServerName.Location = new System.Drawing.Point(27, 47);
            this.Lbl_SmtpServerName.Name = "Lbl_SmtpServerName";
            this.Lbl_SmtpServerName.Size = new System.Drawing.Size(164, 26);
            this.Lbl_SmtpServerName.TabIndex = 1;
            // 
            // Lbl_MailSetting
            // 
            this.Lbl_MailSetting.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LBLID_EXPORT_ENV_MAL;
            this.Lbl_MailSetting.Location = new System.Drawing.Point(2, 16);
            this.Lbl_MailSetting.Name = "Lbl_MailSetting";
            this.Lbl_MailSetting.Size = new System.Drawing.Size(216, 31);
            this.Lbl_MailSetting.TabIndex = 0;
            // 
            // Btn_save
            // 
            this.Btn_save.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LBLID_UI_DAT_INFO_1_BUTTON_SAVE;
            this.Btn_save.Location = new System.Drawing.Point(311, 354);
            this.Btn_save.Name = "Btn_save";
            this.Btn_save.Size = new System.Drawing.Size(100, 28);
            this.Btn_save.TabIndex = 0;
            this.Btn_save.Click += new System.EventHandler(this.Btn_save_Click);
            // 
            // Btn_cancel
            // 
            this.Btn_cancel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LBLID_CANCEL;
            this.Btn_cancel.Location = new System.Drawing.Point(418, 354);
            this.Btn_cancel.Name = "Btn_cancel";
            this.Btn_cancel.Size = new System.Drawing.Size(100, 28);
            this.Btn_cancel.TabIndex = 1;
            this.Btn_cancel.Click += new System.EventHandler(this.Btm_cancel_Click);
            // 
            // M0007_MailSmtp
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(531, 421);
            this.Controls.Add(this.groupBox1);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.M0007_MAILADDRESS_WINDOW;
            this.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "M0007_MailSmtp";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.M0007_MailSmtp_FormClosing);
            this.Load += new System.EventHandler(this.M0007_MailSmtp_Load);
            this.Shown += new System.EventHandler(this.M0007_MailSmtp_Shown);
            this.Controls.SetChildIndex(this.panel, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.panel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region コントロール
        /// <summary>変更内容の保存</summary>
        protected DrawingManagementCommon.FormControl.DmsButton Btn_save;

        /// <summary>閉じる</summary>
        protected DrawingManagementCommon.FormControl.DmsButton Btn_cancel;

        /// <summary>メールアドレス設定ラベル</summary>
        protected System.Windows.Forms.GroupBox groupBox1;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_MailSetting;

        /// <summary>ポート番号ラベル</summary>
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_SmtpPortNo;

        /// <summary>SMTPサーバ名</summary>
        protected DrawingManagementCommon.FormControl.DmsTextBox Txt_SmtpServerName;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_SmtpServerName;

        /// <summary>パスワード(確認)</summary>
        protected DrawingManagementCommon.FormControl.DmsTextBox Txt_passwordConfirm;

        /// <summary>パスワード</summary>
        protected DrawingManagementCommon.FormControl.DmsTextBox Txt_password;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_password;

        /// <summary>ユーザーID</summary>
        protected DrawingManagementCommon.FormControl.DmsTextBox Txt_userid;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_userid;

        /// <summary>SMTP認証チェック</summary>
        protected DrawingManagementCommon.FormControl.DmsCheckbox Chk_requireSmtpAuth;

        /// <summary>SSL通信チェック</summary>
        protected DrawingManagementCommon.FormControl.DmsCheckbox Chk_requireSsl;

        /// <summary>通知送信元メールアドレス</summary>
        protected DrawingManagementCommon.FormControl.DmsTextBox Txt_notifierAddress;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_notifierAddress;

        /// <summary>SMTP認証要ラベル</summary>
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_requireSmtpAuth;

        /// <summary>SSL要ラベル</summary>
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_requireSsl;

        /// <summary>パスワード(確認)ラベル</summary>
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_passwordConfirm;

        /// <summary>ポート番号</summary>
        protected DrawingManagementCommon.FormControl.DmsTextBox Txt_SmtpPortNo;
        #endregion

    }
}

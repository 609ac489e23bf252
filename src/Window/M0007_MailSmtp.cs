/*
 * Lets a user view and edit the SMTP settings used for notification mail: server, port, sender
 * address, SSL and SMTP-auth flags, and the auth user and password. On Load the controls are
 * cleared, write/delete access and the exclusive lock under key "M0007" decide which controls are
 * enabled, and the current settings are fetched from the web API into both the private fields and
 * the controls. The private fields keep the loaded values so that FormClosing can tell whether
 * anything was edited, and Shown closes the form when loading did not succeed. Save validates the
 * input and posts the control values back; on success the form is marked updated and closed, and
 * any close that is not cancelled releases the lock.
 */
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Lock;
using DrawingManagementCommon.Validation;
using Stec.Common.Exception;
using System.Windows.Forms;

namespace DrawingManagement.Window
{    /// <summary>
     /// SMTP情報入力
     /// </summary>
    public partial class M0007_MailSmtp : DrawingManagementCommon.FormControl.DmsBaseForm
    {
        //--------------------------------------------
        // 定数定義
        //--------------------------------------------
        #region 定数定義
        /// <summary>
        /// 排他キー
        /// </summary>
        private const string keyHaita = "M0007"; 
    
        /// <summary>整数値入力域</summary>
        private const int portNoMin = 0;
        /// <summary>
        /// The port box's five-character limit still admits values such as 70000, so this upper
        /// bound is the value the range check in inputCheck compares against.
        /// </summary>
        private const int portNoMax = 65535;
        #endregion

        //--------------------------------------------
        // メンバ変数
        //--------------------------------------------
        #region メンバ変数
        /// <summary>SMTPサーバ名</summary>
        private string smtpServerName = string.Empty;
        /// <summary>ポート番号</summary>
        private string smtpPortNo = string.Empty;
        /// <summary>通知送信元メールアドレス</summary>
        private string notifierAddress = string.Empty;
        /// <summary>Ssl通信要否フラグ</summary>
        private string requireSsl = "0";
        /// <summary>SMTP認証要否フラグ</summary>
        private string requireSmtpAuth = "0";
        /// <summary>ユーザID</summary>
        private string userid = string.Empty;
        /// <summary>パスワード</summary>
        private string password = string.Empty;
        /// <summary>パスワード（確認）</summary>
        private string passwordConfirm = string.Empty;
        /// <summary>更新不可</summary>
        private bool isUpdated = false;

        /// <summary>権限取得フラグ</summary>
        /// <remarks>権限を取得した後に表示する。Load後にClose()が呼ばれるとShownが発火しなくなり、FormClosingも発火できないためフラグ宣言</remarks>
        private bool isShow = false;
        #endregion

        //--------------------------------------------
        // コンストラクタ
        //--------------------------------------------
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public M0007_MailSmtp()
        {
            // Load, Shown and FormClosing handlers are wired in InitializeComponent, so nothing
            // else needs to be subscribed here.
            InitializeComponent();
        }
        #endregion

        //--------------------------------------------
        // private メソッド
        //--------------------------------------------
        #region private メソッド

        #region 初期表示

        #region コントロール権限設定
        /// <summary>
        /// コントロール入力可否設定
        /// </summary>
        private void setEnabledControl()
        {
            //ボタン活性化、非活性化制御
            this.SetEnabled(true, false);
            //登録更新処理権限無しの場合
            if (!this.isAccessWritable() && !this.isAccessDeletable())
            {
                // Without write or delete access the lock is never requested, and every input plus
                // the save button stays disabled for the life of the form.
                setAllDisableControl();
            }
            //登録更新処理権限有りの場合は排他チェックを行う
            else
            {
                // Only users who could save go on to request the lock, so read-only users never
                // take it.
                this.setHaita();
            }
        }

        /// <summary>
        /// 排他処理、排他モードによるActive/DeActive設定
        /// </summary>
        private void setHaita()
        {
            // 排他モード取得
            this.HaitaLock(HAITA.KAKUNIN, new string[] { keyHaita }, true);
            //非更新対象
            if (!this.isHaitaEditable())
            {
                // Another holder of the lock makes the form read-only even for a user with write
                // rights.
                setAllDisableControl();
            }
            else
            {
                // With both access and the lock, only the three auth fields depend on the
                // checkbox; the other inputs keep their designer default of enabled.
                setEnabledSmtpAuthControl();
            }
        }
        #endregion

        /// <summary>
        /// SMTP取得
        /// </summary>
        private void getMailSmtp()
        {
            // Any exception leaves isShow false, so after the error is shown the Shown handler
            // closes the form.
            try
            {
                //APIを実行
                using (DrawingManagementCommon.Trans.DmsWebRequest request = new DrawingManagementCommon.Trans.DmsWebRequest(this))
                {
                    //Webリクエスト
                    request.WebAPI = WebAPIDefine.GET_MAILSMTP;
                    //API-ID
                    request.ProcId = ProcDefine.PROC_ID_GET;
                    //言語設定
                    request.Language = SystemVariable.ApplicationLanguage;
                    //処理名
                    request.ProcName = DmsLanguage.GetText(LabelId.LBLID_GET_MAILSMTP);
                    // Blocks on the task's Result, so the fields below are filled before Load
                    // returns and before Shown checks isShow.
                    var result = request.DoPostAsync(true, "");
                    // isShow becomes true only when the post succeeds and no message id comes
                    // back. Both the password and its confirmation are loaded from SmtpPassword so
                    // that an untouched form compares equal in FormClosing. Setting the auth
                    // checkbox to true raises CheckedChanged, but when the stored flag is "0" the
                    // box stays unchecked with no event, so the explicit setEnabledSmtpAuthControl
                    // call is what disables the auth fields in that case.
                    if (result.Result)
                    {
                        //エラーが無い場合
                        if (string.IsNullOrWhiteSpace(request.ResMessageId))
                        {
                            //SMTPサーバ名
                            this.smtpServerName = request.ResJson["SmtpServer"].ToString();
                            //ポート番号
                            this.smtpPortNo = request.ResJson["SmtpPortNo"].ToString();
                            //ユーザID
                            this.userid = request.ResJson["SmtpUser"].ToString();
                            //パスワード
                            this.password= request.ResJson["SmtpPassword"].ToString();
                            //パスワード（確認）
                            this.passwordConfirm= request.ResJson["SmtpPassword"].ToString();
                            //通知送信元メールアドレス
                            this.notifierAddress= request.ResJson["FromAddress"].ToString();
                            //Ssl通信要否フラグ
                            this.requireSsl= request.ResJson["SslFlg"].ToString();
                            //SMTP認証要否フラグ
                            this.requireSmtpAuth= request.ResJson["SmtpAuthFlg"].ToString();

                            //SMTPサーバ名
                            Txt_SmtpServerName.Text = this.smtpServerName;
                            //ポート番号
                            Txt_SmtpPortNo.Text = this.smtpPortNo;
                            //通知送信元メールアドレス
                            Txt_notifierAddress.Text = this.notifierAddress;
                            //Ssl通信要否フラグ
                            Chk_requireSsl.Checked = (this.requireSsl == "1" ? true : false);
                            //SMTP認証要否フラグ
                            Chk_requireSmtpAuth.Checked =(this.requireSmtpAuth == "1" ? true : false);
                            //ユーザID
                            Txt_userid.Text = this.userid;
                            //パスワード
                            Txt_password.Text = this.password;
                            //パスワード（確認）
                            Txt_passwordConfirm.Text = this.passwordConfirm;

                            //使用可能な項目を設定
                            this.setEnabledSmtpAuthControl();

                            //表示可
                            this.isShow = true;
                        }

                    }
                }
            }
            catch (System.Exception ex)
            {
                // Reached on failure of the request or of reading a missing key from ResJson; the
                // fields keep whatever was assigned before the failure.
                this.ShowException(ex);
            }
        }

        #endregion

        #region 画面操作

        /// <summary>
        /// ロード処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント</param>
        private void M0007_MailSmtp_Load(object sender, System.EventArgs e)
        {
            // Clearing first means a failed fetch leaves blank controls that match the field
            // defaults, so closing does not ask about unsaved changes.
            try
            {
                //SMTPサーバ名
                Txt_SmtpServerName.Text = string.Empty;
                //ポート番号
                Txt_SmtpPortNo.Text = string.Empty;
                //通知送信元メールアドレス
                Txt_notifierAddress.Text = string.Empty;
                //Ssl通信要否フラグ
                Chk_requireSsl.Checked = false;
                //SMTP認証要否フラグ
                Chk_requireSmtpAuth.Checked = false;
                //ユーザID
                Txt_userid.Text = string.Empty;
                //パスワード
                Txt_password.Text = string.Empty;
                //パスワード（確認）
                Txt_passwordConfirm.Text = string.Empty;

                // Enabling must be decided before the fetch, because the checkbox change raised
                // during getMailSmtp calls setEnabledSmtpAuthControl, which relies on the access
                // and lock state.
                setEnabledControl();

                // Sets isShow only on success, and the Shown handler relies on that flag.
                this.getMailSmtp();
            }
            catch (System.Exception ex)
            {
                // A failure here skips the fetch, so isShow stays false and the form closes once
                // shown.
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// 権限を取得した後に画面を表示(CanAccess対応)
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント</param>
        /// <remarks>権限のない時にCloseしているがLoad内ではできないため表示の前にしている</remarks>
        private void M0007_MailSmtp_Shown(object sender, System.EventArgs e)
        {
            // Closing here rather than in Load lets the normal close path run, including
            // FormClosing and the lock release.
            try
            {
                //表示不可時
                if (!this.isShow)
                {
                    // Blank controls equal the default fields here ("0" for both flags against
                    // unchecked boxes), so FormClosing finds no edits and goes straight to the
                    // release.
                    this.Close();
                }
            }
            catch (System.Exception ex)
            {
                // Errors from Close or from the FormClosing path are shown rather than propagated.
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// SMTP認証チェック変更時のイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント</param>
        private void Chk_requireSmtpAuth_CheckedChanged(object sender, System.EventArgs e)
        {
            // Fires on user clicks and also when getMailSmtp sets the box to checked.
            try
            {
                // SMTP認証チェック時使用可能状態制御
                this.setEnabledSmtpAuthControl();
            }
            catch (System.Exception ex)
            {
                // The message is shown and the checkbox keeps its new state.
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// 保存ボタン押下時のイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント</param>
        private async void Btn_save_Click(object sender, System.EventArgs e)
        {
            // inputCheck throws on its first failed rule, so setMailSmtp runs only when every
            // check passes.
            try
            {
                // Clears earlier highlighting before a new round of checks; inputCheck repeats
                // these resets and also resets the port box.
                this.Txt_notifierAddress.ResetErrorColor();
                this.Txt_userid.ResetErrorColor();
                this.Txt_password.ResetErrorColor();
                this.Txt_passwordConfirm.ResetErrorColor();
                this.inputCheck();
                // Posts the values and, on success, sets isUpdated and closes the form.
                this.setMailSmtp();
            }
            catch (System.Exception ex)
            {
                // Validation failures (LogicException) and request errors both end here, and the
                // form stays open for correction.
                await DrawingManagementCommon.Error.DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 終了ボタン押下時イベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント</param>
        private void Btm_cancel_Click(object sender, System.EventArgs e)
        {
            // Closing goes through FormClosing, which may ask about unsaved edits and cancel.
            try
            {
                // After a successful save isUpdated is true, so this close skips the change check.
                this.Close();
            }
            catch (System.Exception ex)
            {
                // A failure while closing is shown and the form may stay open.
                this.ShowException(ex);
            }

        }

        /// <summary>
        /// 終了時イベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント</param>
        private void M0007_MailSmtp_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Runs for every close: cancel button, the title bar, a successful save, or Shown when
            // loading failed.
            try
            {
                //更新処理不可時
                if (this.isUpdated == false)
                {
                    //Ssl通信要否フラグチェック
                    var chkRequireSsl = (this.Chk_requireSsl.Checked ? "1" : "0");
                    //SMTP認証要否フラグチェック
                    var chkRequireSmtpAuth = (this.Chk_requireSmtpAuth.Checked ? "1" : "0");

                    //入力項目の変更が確認できた場合
                    if (this.Txt_SmtpServerName.Text != this.smtpServerName ||
                        this.Txt_SmtpPortNo.Text != this.smtpPortNo ||
                        this.Txt_notifierAddress.Text != this.notifierAddress ||
                        chkRequireSsl != this.requireSsl ||
                        chkRequireSmtpAuth != this.requireSmtpAuth ||
                        this.Txt_userid.Text != this.userid ||
                        this.Txt_password.Text != this.password ||
                        this.Txt_passwordConfirm.Text != this.passwordConfirm)
                    {
                        // Example: after loading port "25", editing the box to "587" makes the
                        // comparison differ, so the user is asked; answering No cancels the close
                        // and keeps the lock, any other answer closes and releases it.
                        if (DialogResult.No == DMSMessageBox.ShowMessage("Q0008"))
                        {
                            //閉じるをキャンセルする
                            e.Cancel = true;

                            // Only a cancelled close returns here and keeps the lock; a close that
                            // goes ahead (changes discarded) falls through to the release below.
                            return;
                        }
                    }
                }

                //保存中の排他解除
                this.HaitaRelese(HAITA.KAKUNIN, new string[] { keyHaita }, false);
            }
            catch (System.Exception ex)
            {
                // If release throws, the error is shown and the close still proceeds because
                // e.Cancel is unchanged.
                this.ShowException(ex);
            }
        }
        #endregion

        #region 共通処理

        #region 使用可否設定
        /// <summary>
        /// 全権限操作不能にする
        /// </summary>
        private void setAllDisableControl()
        {
            //SMTPサーバ名
            this.Txt_SmtpServerName.Enabled = false;
            //ポート番号
            this.Txt_SmtpPortNo.Enabled = false;
            //通知送信元メールアドレス
            this.Txt_notifierAddress.Enabled = false;
            //Ssl通信要否フラグ
            this.Chk_requireSsl.Enabled = false;
            //SMTP認証要否フラグ
            this.Chk_requireSmtpAuth.Enabled = false;
            //ユーザID
            this.Txt_userid.Enabled = false;
            //パスワード
            this.Txt_password.Enabled = false;
            //パスワード（確認）
            this.Txt_passwordConfirm.Enabled = false;
            //保存ボタン
            this.Btn_save.Enabled = false;
        }

        /// <summary>
        /// 権限に応じてSMTP認証チェック時使用可能状態制御を行う
        /// </summary>
        private void setEnabledSmtpAuthControl()
        {
            // Without access or the lock nothing is touched, so controls disabled by
            // setAllDisableControl stay disabled even when getMailSmtp checks the box.
            if (this.isAccessWritable() || this.isAccessDeletable())
            {
                // With both granted, the user ID and both password boxes follow the checkbox:
                // checked enables all three, unchecked disables them.
                if (this.isHaitaEditable())
                {
                    //ユーザID
                    this.Txt_userid.Enabled = this.Chk_requireSmtpAuth.Checked;
                    //パスワード
                    this.Txt_password.Enabled = this.Chk_requireSmtpAuth.Checked;
                    //パスワード（確認）
                    this.Txt_passwordConfirm.Enabled = this.Chk_requireSmtpAuth.Checked;
                }
            }
        }
        #endregion


        #region 入力チェック
        /// <summary>
        /// 入力チェック
        /// </summary>
        private void inputCheck()
        {
            // Reset all five boxes so that only the field failing in this run ends up highlighted.
            this.Txt_SmtpPortNo.ResetErrorColor();
            this.Txt_notifierAddress.ResetErrorColor();
            this.Txt_userid.ResetErrorColor();
            this.Txt_password.ResetErrorColor();
            this.Txt_passwordConfirm.ResetErrorColor();

            //ポート番号が入力されているかをチェック
            if (!string.IsNullOrEmpty(this.Txt_SmtpPortNo.Text))
            {
                // Runs only on non-empty text; an empty port still reaches the range check below.
                DrawingManagementCommon.Validation.Validator.ValidateInteger(DrawingManagementCommon.Lang.DmsLanguage.GetText(LabelId.LBLID_SMTP_PORT_NO), this.Txt_SmtpPortNo);
            }

            //ポート番号の範囲チェック
            Validator.ValidateIntegerRange(DmsLanguage.GetText(LabelId.LBLID_SMTP_PORT_NO), this.Txt_SmtpPortNo
                                            , portNoMin, portNoMax, true);
            //通知送信元メールアドレスが入力されているかをチェック
            if (!string.IsNullOrEmpty(this.Txt_notifierAddress.Text))
            {
                //メールアドレス形式チェック
                if (!System.Text.RegularExpressions.Regex.IsMatch(this.Txt_notifierAddress.Text, @"^(?("")("".+?(?<!\\)""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9][\-a-z0-9]{0,22}[a-z0-9]))$", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                {
                    //通知送信元メールアドレスのエラーカラー化
                    this.Txt_notifierAddress.SetErrorColor();
                    // Aborts validation; the exception propagates through Btn_save_Click so no
                    // request is sent.
                    throw new LogicException("E0067");
                }
            }

            //SMTP認証が必要な場合
            if (this.Chk_requireSmtpAuth.Checked)
            {
                //ユーザーIDが入力されているかをチェック
                DrawingManagementCommon.Validation.Validator.ValidateRequired(DrawingManagementCommon.Lang.DmsLanguage.GetText(LabelId.LBLID_LOGIN_ID), this.Txt_userid);
                //パスワードが入力されているかをチェック
                DrawingManagementCommon.Validation.Validator.ValidateRequired(DrawingManagementCommon.Lang.DmsLanguage.GetText(LabelId.LBLID_PASSWORD), this.Txt_password);
                //パスワード（確認）が入力されているかをチェック
                DrawingManagementCommon.Validation.Validator.ValidateRequired(DrawingManagementCommon.Lang.DmsLanguage.GetText(LabelId.LBLID_CRATE_PASSWORD), this.Txt_passwordConfirm);

                //パスワードとパスワード(確認)で一致するか確認
                if (this.Txt_password.Text != this.Txt_passwordConfirm.Text)
                {
                    //パスワード（確認）のエラーカラー化
                    this.Txt_passwordConfirm.SetErrorColor();
                    // Checked only when auth is on; with auth off a mismatch passes, and only
                    // Txt_password is sent on save.
                    throw new LogicException("E0119");
                }
            }

            //ユーザーIDの文字数チェック
            DrawingManagementCommon.Validation.Validator.ValidateLength(DrawingManagementCommon.Lang.DmsLanguage.GetText(LabelId.LBLID_LOGIN_ID), this.Txt_userid, 256);
            //パスワードの文字数チェック
            DrawingManagementCommon.Validation.Validator.ValidateLength(DrawingManagementCommon.Lang.DmsLanguage.GetText(LabelId.LBLID_PASSWORD), this.Txt_password, 256);
            //パスワード（確認）の文字数チェック
            DrawingManagementCommon.Validation.Validator.ValidateLength(DrawingManagementCommon.Lang.DmsLanguage.GetText(LabelId.LBLID_CRATE_PASSWORD), this.Txt_passwordConfirm, 256);
        }
        #endregion

        /// <summary>
        /// SMTP設定
        /// </summary>
        private void setMailSmtp()
        {
            //APIを実行
            using (DrawingManagementCommon.Trans.DmsWebRequest request = new DrawingManagementCommon.Trans.DmsWebRequest(this))
            {
                //Webリクエスト
                request.WebAPI = WebAPIDefine.GET_MAILSMTP;
                //API-ID
                request.ProcId = ProcDefine.PROC_ID_SET;
                //言語
                request.Language = SystemVariable.ApplicationLanguage;
                //処理名
                request.ProcName = DmsLanguage.GetText(LabelId.LBLID_SET_MAILSMTP);

                //パラメータ設定
                //SMTPサーバ名
                request.SetParams("SmtpServer", this.Txt_SmtpServerName.Text);
                //ポート番号
                request.SetParams("SmtpPortNo", this.Txt_SmtpPortNo.Text);
                //ユーザID
                request.SetParams("SmtpUser", this.Txt_userid.Text);
                //パスワード
                request.SetParams("SmtpPassword", this.Txt_password.Text);
                //通知送信元メールアドレス
                request.SetParams("FromAddress", this.Txt_notifierAddress.Text);
                //Ssl通信要否フラグ
                request.SetParams("SslFlg", this.Chk_requireSsl.Checked ? "1" : "0");
                //SMTP認証要否フラグ
                request.SetParams("SmtpAuthFlg", this.Chk_requireSmtpAuth.Checked ? "1" : "0");

                // Posts to the same WebAPI used for loading, told apart by PROC_ID_SET, and blocks
                // until the result is ready.
                var result = request.DoPostAsync(true, "");
                // Success is a blank message id or "I0001"; any other id leaves the form open with
                // isUpdated still false.
                if (result.Result)
                {
                    //エラーが無い場合
                    if (string.IsNullOrWhiteSpace(request.ResMessageId) || 
                        request.ResMessageId == "I0001")
                    {
                        //更新処理不可
                        this.isUpdated = true;
                        //メニュー画面に戻る
                        this.Close();

                    }
                }
            }
        }


        #endregion

        #endregion

    }
}

/*
 * Shows a dialog to create, edit or view one user record and returns the result to the caller. The
 * caller sets UserRow, RollList, AllUserId, isReadOnly and LoginUserEdit before showing it. Load
 * binds the role list to the combo box, treats an empty USER_ID as a new user, copies the row into
 * the controls and then enables or disables them by mode. In login-user edit mode, Load fetches
 * the signed-in user's row and the role list from the UserGroup web API, and Regist posts the
 * changes back to it directly. In every other mode, Regist validates the input and places an
 * edited copy of the row in EditedRow for the caller. Validation failures are raised as
 * LogicException and end in each handler's catch block, which passes them to
 * DmsSendException.doAsync.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Utility;
using DrawingManagementCommon.Validation;
using Stec.Common.Exception;
using StringUtility = DrawingManagementCommon.Utility.StringUtility;

namespace DrawingManagement.Window
{
    /// <summary>
    /// ユーザ登録ダイアログ
    /// </summary>
    public class M0004_Dialog : DmsBaseForm
    {
        #region 定数

        /// <summary>
        /// チェックボックス ラベル文言
        /// </summary>
        protected const string CHECKBOX_ADMIN_LABEL = "admin";

        /// <summary>
        /// 処理種別(ロード)
        /// </summary>
        protected const string PROC_TYPE_LOAD = "LOAD_USER";

        /// <summary>
        /// 処理種別(登録)
        /// </summary>
        protected const string PROC_TYPE_SAVE = "SAVE_USER";

        /// <summary>
        /// 処理種別(検索)
        /// </summary>
        protected const string PROC_TYPE_SERCH = PROC_TYPE_SAVE;

        #endregion

        #region 列挙体

        /// <summary>
        /// ロード要求パラメータ
        /// </summary>
        protected enum LOAD_REQ_PARAMS : int
        {
            /// <summary>
            /// Only the member names matter here: each name is sent as a request key through
            /// ToString(), so renaming a member changes the key the server receives.
            /// </summary>
            ProcType = 0,
            UserId = 1,
        }

        /// <summary>
        /// ロード応答パラメータ
        /// </summary>
        protected enum LOAD_RES_PARAMS : int
        {
            /// <summary>
            /// These names are the keys used to deserialize the Load response: UserInfo holds the
            /// user table, whose first row is used, and RollList holds the role table.
            /// </summary>
            UserInfo = 0,
            RollList = 1,
        }

        /// <summary>
        /// 登録要求パラメータ
        /// </summary>
        protected enum SAVE_REQ_PARAMS : int
        {
            /// <summary>
            /// ProcType is turned into a request key through ToString() in Regist, in the same way
            /// as the load keys.
            /// </summary>
            ProcType = 0,
            ProcName = 1,
        }

        #endregion

        #region コントロール

        protected DmsLabel Lbl_Roll;
        protected DmsTextBox Txt_Password;
        protected DmsLabel Lbl_MailAddress;
        protected DmsTextBox Txt_MailAddress;
        protected DmsLabel Lbl_UserName;
        protected DmsTextBox Txt_UserName;
        protected DmsLabel Lbl_UserId;
        protected DmsTextBox Txt_UserId;
        protected DmsButton Btn_Cancel;
        protected TableLayoutPanel Lay_Screen;
        protected FlowLayoutPanel Lay_Button;
        protected DmsButton Btn_Regist;
        protected DmsComboBox Cmb_Roll;
        protected DmsTextBox Txt_UserNameKana;
        protected DmsLabel Lbl_UserNameKana;
        protected FlowLayoutPanel Lay_UserNameKana;
        protected DmsLabel Lbl_UserNameKanaRule;
        /// <summary>
        /// Delete flag, sent and stored as "1" or "0". It is hidden for new users and in login-user
        /// edit mode, and when it is checked Regist first asks the server whether the user can be
        /// deleted.
        /// </summary>
        protected DmsCheckbox Chk_DelFlg;
        /// <summary>
        /// Hidden label that holds the stored password of the user being edited. editPassword
        /// returns its text whenever the password is left unchanged, is blank, or belongs to an
        /// SSO-linked user.
        /// </summary>
        protected DmsLabel Lbl_OriginalPassword;
        protected FlowLayoutPanel Lay_Password;
        protected DmsLabel Lbl_Password;
        protected DmsLabel Lbl_PasswordRule;
        /// <summary>
        /// Maps to PERMISSION_ADM as "1" (checked) or "0".
        /// </summary>
        protected DmsCheckbox Chk_Admin;
        protected FlowLayoutPanel Lay_Chk;

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region プロパティ

        /// <summary>
        /// ログインユーザの編集所欲かどうか判定するプロパティ
        /// </summary>
        [Browsable(true), Category("ElsaTro Drawing System"),
        Description("ログインユーザが自身のメールとパスワードのみを変更する場合はTrueを設定してください")]
        public bool LoginUserEdit
        {
            set
            {
                // When true, Load replaces the role list with the server's table and replaces the
                // user row with the first returned row, if one comes back. Regist then saves
                // through the server and never fills EditedRow.
                this.receiveLoginUserEdit = value;
            }
        }

        /// <summary>
        /// 全てのユーザのユーザID
        /// </summary>
        [Browsable(true), Category("ElsaTro Drawing System"),
        Description("ユーザID存在チェックを行うため既存ユーザID情報を設定してください")]
        public List<String> AllUserId
        {
            set
            {
                // This list is consulted only for new users in checkUserIdExists. List.Contains
                // compares exactly and case-sensitively, so "ABC" does not clash with "abc".
                this.receiveAllUserId = value;
            }
        }

        /// <summary>
        /// 表示対象のユーザ情報
        /// </summary>
        [Browsable(true), Category("ElsaTro Drawing System"),
        Description("ユーザグループマスタ画面で表示している行情報を設定してください")]
        public DataRow UserRow
        {
            set
            {
                // Must be set before Load unless login-user edit mode supplies the row. An empty
                // or whitespace USER_ID marks a new user. Its Table also serves as the template
                // for EditedRow, so that table needs every column Regist writes.
                this.receiveUser = value;
            }
        }

        /// <summary>
        /// ロール情報（TBM_ROLL）
        /// </summary>
        [Browsable(true), Category("ElsaTro Drawing System"),
        Description("ロール情報を設定してください")]
        public DataTable RollList
        {
            set
            {
                // Bound to Cmb_Roll with ROLL_NAME as the displayed text and ROLL_ID as the
                // selected value.
                this.receiveRollList = value;
            }
        }

        /// <summary>
        /// 参照のみを設定するか、編集可を設定するか
        /// </summary>
        [Browsable(true), Category("ElsaTro Drawing System"),
        Description("参照のみ(true)か編集可(false)を設定してください")]
        public bool isReadOnly
        {
            set
            {
                // Read only by setEnabledControl, and ignored in login-user edit mode because that
                // branch returns before the read-only check.
                this.isRead = value;
            }
        }

        /// <summary>
        /// 登録または編集を行ったユーザ情報
        /// </summary>
        [Browsable(true), Category("ElsaTro Drawing System"),
        Description("登録または編集したユーザ情報を返却します")]
        public DataRow EditedRow
        {
            get
            {
                // Null until Regist succeeds outside login-user edit mode. Cancel resets it to
                // null, so the caller can treat null as "nothing saved".
                return this.returnUser;
            }
        }

        /// <summary>
        /// SSO連携ユーザか
        /// </summary>
        protected bool isSSORelation;

        /// <summary>
        /// 新規登録か
        /// </summary>
        protected bool isNewUser = false;

        /// <summary>
        /// 全てのユーザID
        /// </summary>
        protected List<String> receiveAllUserId = new List<string>();

        /// <summary>
        /// 表示対象のユーザ情報(親画面から取得)
        /// </summary>
        protected DataRow receiveUser;
        /// <summary>
        /// ロール情報(親画面から取得)
        /// </summary>
        protected DataTable receiveRollList;

        /// <summary>
        /// 返却するユーザ情報
        /// </summary>
        protected DataRow returnUser = null;

        /// <summary>
        /// ログインユーザ編集フラグ
        /// </summary>
        protected bool receiveLoginUserEdit = false;

        /// <summary>
        /// 参照のみ画面を表示するか編集可能画面を表示するか
        /// </summary>
        protected bool isRead = false;
        #endregion
        
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public M0004_Dialog()
        {
            // Creates the controls and wires the Load, Regist and Cancel events; the data
            // properties are assigned by the caller afterwards.
            InitializeComponent();
        }
        #endregion

        #region イベントハンドラ

        //----------------------------------------------------------------------
        // Event : M0004_Dialog_Load
        // <summary>
        //      画面ロードイベント</summary>
        // <param name="sender">イベント事象オブジェクト</param>
        // <param name="e">イベントパラメータ</param>
        //----------------------------------------------------------------------
        protected virtual async void M0004_Dialog_Load(object sender, EventArgs e)
        {
            try
            {
                //// 各入力項目のエラーハイライト解除とステータスバーメッセージ削除は親画面で実効するため
                //// ここでしない

                // コンボボックスクリア
                this.initControl();

                // ログインユーザ編集業者
                if (this.receiveLoginUserEdit)
                {
                    // server通信
                    using (DmsWebRequest web = new DmsWebRequest(this))
                    {
                        // PROC_Q with ProcType LOAD_USER and the signed-in user's ID requests that
                        // user's row and the role list from the UserGroup API.
                        web.ProcId = ProcDefine.PROC_Q;
                        web.WebAPI = WebAPIDefine.UserGroup;
                        web.SetParams(LOAD_REQ_PARAMS.ProcType.ToString(), PROC_TYPE_LOAD);
                        web.SetParams(LOAD_REQ_PARAMS.UserId.ToString(), UserInfo.GetInstance().UserId);
                        System.Threading.Tasks.Task<bool> req = web.DoPostAsync(true, "");

                        // Reading Result waits for the post to finish before the response is
                        // examined.
                        if (req.Result)
                        {
                            // If the response message ID says processing cannot continue, the
                            // dialog closes before any control is filled, and EditedRow stays
                            // null.
                            if (!DmsMessage.IsCanContinu(web.ResMessageId))
                            {
                                this.Close();

                                return;
                            }

                            DataTable userInfo = web.DeserializeObject<DataTable>(LOAD_RES_PARAMS.UserInfo.ToString());

                            // If no row comes back, receiveUser keeps the row the caller assigned.
                            if (userInfo != null
                                && userInfo.Rows.Count > 0)
                            {
                                this.receiveUser = userInfo.Rows[0];
                            }

                            // The role table is replaced without any check, so a RollList set by
                            // the caller has no effect in this mode.
                            this.receiveRollList = web.DeserializeObject<DataTable>(LOAD_RES_PARAMS.RollList.ToString());
                        }
                        else
                        {
                            // A failed request also closes the dialog without filling any control.
                            this.Close();
                            return;
                        }
                    }
                }

                //コンボボックスの初期化
                this.Cmb_Roll.Items.Clear();

                ////ロールのセット
                this.Cmb_Roll.setDataTable(receiveRollList, TBM_ROLL.ROLL_NAME.ToString(), TBM_ROLL.ROLL_ID.ToString());

                // 新規
                if (string.IsNullOrWhiteSpace(this.receiveUser[TBM_USER.USER_ID.ToString()].ToString()))
                {
                    // A new user is never treated as SSO-linked, so its identity fields stay
                    // editable and editPassword encrypts whatever was typed.
                    this.isNewUser = true;
                    this.isSSORelation = false;
                }
                // 編集
                else
                {
                    this.isNewUser = false;
                    // Only the value "1" marks an SSO-linked user. Any other value counts as not
                    // linked, including DBNull, whose ToString() is empty.
                    this.isSSORelation = this.receiveUser[TBM_USER.SSO_RELATION.ToString()].ToString().Equals("1") ? true : false;

                    // setUserData sets isSSORelation again from the same column, so both
                    // assignments agree.
                    this.setUserData();
                }

                // The password rule label appears only when editing an existing user.
                this.Lbl_PasswordRule.Visible = !this.isNewUser;

                // Enablement depends on isNewUser and isSSORelation, so this call must come after
                // both are set above.
                setEnabledControl();
            }
            catch (Exception ex)
            {
                // Any exception from Load is reported with the signed-in user ID and the form
                // name; the dialog is not closed here.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        //----------------------------------------------------------------------
        // Method : Btn_Regist_Click
        // <summary>
        //     登録ボタンのクリックイベント</summary>
        // <param name="sender">イベント事象オブジェクト</param>
        // <param name="e">イベントパラメータ</param>
        //----------------------------------------------------------------------
        protected virtual async void Btn_Regist_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing highlights and the status text first means only the errors from this
                // attempt stay visible.
                this.resetErrorColor();
                this.resetStatusTxt();
                
                // 入力チェック
                if (!this.checkInput())
                {
                    // 入力チェックエラーの場合は処理を抜ける
                    return;
                }

                // ログインユーザ編集業者
                if (this.receiveLoginUserEdit)
                {
                    // server通信
                    using (DmsWebRequest web = new DmsWebRequest(this))
                    {
                        // Login-user edit mode saves straight to the server with PROC_S. The
                        // duplicate-ID and deletable checks further down are skipped in this mode.
                        web.ProcId = ProcDefine.PROC_S;
                        web.WebAPI = WebAPIDefine.UserGroup;
                        // The request carries a localized label text as its process name.
                        web.ProcName = DmsLanguage.GetText(LabelId.L0077.ToString());
                        web.SetParams(SAVE_REQ_PARAMS.ProcType.ToString()
                                     , PROC_TYPE_SAVE);

                        web.SetParams(TBM_USER.USER_ID.ToString(), this.Txt_UserId.Text);
                        web.SetParams(TBM_USER.USER_NM.ToString(), this.Txt_UserName.Text);
                        // editPassword decides whether the stored password or the encrypted new
                        // input is sent.
                        web.SetParams(TBM_USER.PASSWORD.ToString(), this.editPassword());
                        web.SetParams(TBM_USER.PERMISSION_ADM.ToString(), this.Chk_Admin.Checked ? "1" : "0");
                        web.SetParams(TBM_USER.EMAIL.ToString(), this.Txt_MailAddress.Text);
                        // SelectedValue is the ROLL_ID of the chosen role, because the combo is
                        // bound with ROLL_ID as its value member.
                        web.SetParams(TBM_USER.ROLL_ID.ToString(), this.Cmb_Roll.SelectedValue);
                        web.SetParams(TBM_USER.SSO_RELATION.ToString(), this.isSSORelation ? "1" : "0");
                        web.SetParams(TBM_USER.USER_NM_KANA.ToString(), this.Txt_UserNameKana.Text);
                        web.SetParams(COMMON.DEL_FLG.ToString(), this.Chk_DelFlg.Checked ? "1" : "0");
                        
                        System.Threading.Tasks.Task<bool> req = web.DoPostAsync(true, "");
                        
                        // Only message I0001 closes the dialog. Any other result leaves it open so
                        // the user can correct the input and try again.
                        if (req.Result)
                        {
                            // 結果メッセージIDにより処理制御
                            switch (web.ResMessageId)
                            {
                                case "I0001":
                                    // 処理を閉じる
                                    this.Close();
                                    break;

                                default:
                                    break;
                            }
                        }
                    }
                    
                    // Returning here means login-user edit mode never builds or returns EditedRow.
                    return;
                }

                // For new users, checkUserIdExists throws on a duplicate ID rather than returning
                // false, so the catch below handles that case.
                if (!this.checkUserIdExists(this.Txt_UserId.Text.ToString()))
                {
                    // ユーザが既に存在している場合は処理を中止し修正を促す
                    return;
                }

                // The deletable check is a server round trip, made only when the delete flag is
                // checked. It throws when the server answers anything other than I0001.
                if (this.Chk_DelFlg.Checked)
                {
                    if (!this.checkDeletableUser(this.Txt_UserId.Text.ToString()))
                    {
                        // 削除できないユーザの場合は処理を抜ける
                        return;
                    }
                }

                // NewRow creates a detached row with the source table's schema, and copying
                // ItemArray carries over every column not edited below. The row is not added to
                // the table here, so the caller decides what to do with it.
                this.returnUser = this.receiveUser.Table.NewRow();
                this.returnUser.ItemArray = this.receiveUser.ItemArray;

                this.returnUser[TBM_USER.USER_ID.ToString()] = this.Txt_UserId.Text;
                this.returnUser[TBM_USER.USER_NM.ToString()] = this.Txt_UserName.Text;
                // The member list reads the name under USER_NAME / USER_KANJI_NM and the kana under
                // USER_NAME_KANA, as the server's user rows carry them.
                this.returnUser[TBM_USER.USER_NAME.ToString()] = this.Txt_UserName.Text;
                this.returnUser[TBM_USER.USER_KANJI_NM.ToString()] = this.Txt_UserName.Text;
                this.returnUser[TBM_USER.USER_NAME_KANA.ToString()] = this.Txt_UserNameKana.Text;
                // For an existing user with stored value X, a blank box gives X and "abc" gives
                // Encryption("abc"). For a new user, "abc" always gives Encryption("abc").
                this.returnUser[TBM_USER.PASSWORD.ToString()] = this.editPassword();
                this.returnUser[TBM_USER.PERMISSION_ADM.ToString()] = this.Chk_Admin.Checked ? "1" : "0";
                this.returnUser[TBM_USER.EMAIL.ToString()] = this.Txt_MailAddress.Text;
                this.returnUser[TBM_USER.ROLL_ID.ToString()] = this.Cmb_Roll.SelectedValue;
                // The role name is taken from the combo's displayed text, so it stays consistent
                // with the ROLL_ID written just above.
                this.returnUser[TBM_ROLL.ROLL_NAME.ToString()] = this.Cmb_Roll.Text;
                this.returnUser[TBM_USER.SSO_RELATION.ToString()] = this.isSSORelation ? "1" : "0";
                this.returnUser[TBM_USER.USER_NM_KANA.ToString()] = this.Txt_UserNameKana.Text;
                // ADD_USER is set to "1" on every returned row, whether the user is new or edited.
                this.returnUser[M0004_User.COLUMNS_USER.ADD_USER.ToString()] = "1";
                this.returnUser[COMMON.DEL_FLG.ToString()] = this.Chk_DelFlg.Checked ? "1" : "0";

                // Closing with returnUser set is how the caller receives the edited row through
                // EditedRow.
                this.Close();
            }
            catch (Exception ex)
            {
                // Validation errors from checkInput, checkUserIdExists and checkDeletableUser
                // arrive here. The highlighted field keeps focus and the dialog stays open.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        //----------------------------------------------------------------------
        // Method : Btn_Cancel_Click
        // <summary>
        //     キャンセルボタンのクリックイベント</summary>
        // <param name="sender">イベント事象オブジェクト</param>
        // <param name="e">イベントパラメータ</param>
        //----------------------------------------------------------------------
        protected virtual async void Btn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing returnUser makes EditedRow null, which signals cancellation to the
                // caller.
                this.returnUser = null;

                // 画面を閉じる
                this.Close();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        #endregion

        /// <summary>
        /// 各コントロール初期化
        /// </summary>
        protected virtual void initControl()
        {
            // Clears the inputs before Load applies any user data, so a new user starts from empty
            // fields.
            this.Txt_UserId.Text = string.Empty;
            this.Txt_UserName.Text = string.Empty;
            this.Txt_MailAddress.Text = string.Empty;
            this.Txt_Password.Text = string.Empty;
            this.Txt_UserNameKana.Text = string.Empty;

            this.Chk_Admin.Checked = false;
            // The admin checkbox caption is looked up through DmsLanguage using the constant key.
            this.Chk_Admin.Text = DmsLanguage.GetText(CHECKBOX_ADMIN_LABEL);

            this.Chk_DelFlg.Checked = false;
            this.Chk_DelFlg.Text = DmsLanguage.GetText(LabelId.L0004);

            // Index -1 leaves no role selected, and Load clears the items afterwards in any case.
            this.Cmb_Roll.SelectedIndex = -1;
        }

        /// <summary>
        /// 各コントロールにユーザ情報をセット
        /// </summary>
        protected virtual void setUserData()
        {
            // Each column is read through ToString(), so DBNull values become empty strings
            // instead of throwing.
            this.Txt_UserId.Text = this.receiveUser[TBM_USER.USER_ID.ToString()].ToString();
            this.Txt_UserName.Text = this.receiveUser[TBM_USER.USER_NM.ToString()].ToString();
            this.Txt_MailAddress.Text = this.receiveUser[TBM_USER.EMAIL.ToString()].ToString();
            // The stored password goes into the hidden label, not the password box, so the box
            // starts empty; editPassword compares against this label.
            this.Lbl_OriginalPassword.Text = this.receiveUser[TBM_USER.PASSWORD.ToString()].ToString();
            this.Chk_Admin.Checked = this.receiveUser[TBM_USER.PERMISSION_ADM.ToString()].ToString().Equals("1") ? true : false;
            // Selects the role item whose ROLL_ID value matches the row's value.
            this.Cmb_Roll.SelectedValue = this.receiveUser[TBM_USER.ROLL_ID.ToString()].ToString();
            this.isSSORelation = this.receiveUser[TBM_USER.SSO_RELATION.ToString()].ToString().Equals("1") ? true : false;
            this.Txt_UserNameKana.Text = this.receiveUser[TBM_USER.USER_NM_KANA.ToString()].ToString();
            this.Chk_DelFlg.Checked = this.receiveUser[COMMON.DEL_FLG.ToString()].ToString().Equals("1") ? true : false;
        }

        /// <summary>
        /// コントロールの読み取り可不可設定を行う
        /// </summary>
        protected virtual void setEnabledControl()
        {
            //読み取り権限 ⇒ 編集権限
            base.SetEnabled(true, false);

            // ログインユーザ編集業者
            if (this.receiveLoginUserEdit)
            {
                // Login-user edit mode: only the mail address and password stay editable, and for
                // SSO-linked users even those and the Regist button are disabled.
                this.Txt_UserId.Enabled = false;
                this.Txt_UserName.Enabled = false;
                this.Txt_UserNameKana.Enabled = false;
                this.Chk_Admin.Enabled = false;
                this.Cmb_Roll.Enabled = false;
                this.Chk_DelFlg.Enabled = false;
                // Hidden as well as disabled, so the signed-in user cannot see or change their own
                // delete flag.
                this.Chk_DelFlg.Visible = false;

                if (this.isSSORelation)
                {
                    this.Txt_MailAddress.Enabled = false;
                    this.Txt_Password.Enabled = false;
                    this.Btn_Regist.Enabled = false;
                }

                // Returning early means the read-only and new-or-edit rules below never apply in
                // this mode.
                return;
            }

            //ユーザグループマスタ画面で参照専用ボタンを押下して遷移した場合
            if (this.isRead)
            {
                // Opened for viewing only: every input and Regist are disabled, while the delete
                // flag's visibility is still decided at the end of this method.
                this.Txt_UserId.Enabled = false;
                this.Txt_UserName.Enabled = false;
                this.Txt_UserNameKana.Enabled = false;
                this.Txt_MailAddress.Enabled = false;
                this.Txt_Password.Enabled = false;
                this.Chk_Admin.Enabled = false;
                this.Cmb_Roll.Enabled = false;
                this.Btn_Regist.Enabled = false;
                this.Chk_DelFlg.Enabled = false;
            }
            else
            {
                // SSO移行ユーザは下記のみを編集可とする
                // ・有効フラグ
                // ・管理者チェックボックス
                // ・ロール
                if (this.isSSORelation)
                {
                    this.Txt_UserId.Enabled = false;
                    this.Txt_UserName.Enabled = false;
                    this.Txt_UserNameKana.Enabled = false;
                    this.Txt_MailAddress.Enabled = false;
                    this.Txt_Password.Enabled = false;
                }

                //更新の場合
                if (!this.isNewUser)
                {
                    // Existing users cannot change their ID, which matches checkUserIdExists
                    // checking duplicates only for new users.
                    this.Txt_UserId.Enabled = false;
                }
            }

            // The delete flag is shown only for existing users, since there is nothing to delete
            // before registration.
            this.Chk_DelFlg.Visible = !this.isNewUser;
        }

        /// <summary>
        /// 各コントロールのエラーハイライトを解除
        /// </summary>
        protected virtual void resetErrorColor()
        {
            this.Txt_UserId.ResetErrorColor();
            this.Txt_UserName.ResetErrorColor();
            this.Txt_UserNameKana.ResetErrorColor();
            this.Txt_MailAddress.ResetErrorColor();
            this.Txt_Password.ResetErrorColor();
            this.Cmb_Roll.ResetErrorColor();
        }
        
        /// <summary>
        /// ステータスバーのメッセージを消す
        /// </summary>
        protected virtual void resetStatusTxt()
        {
            StatusMessage = string.Empty;
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>True:入力OK</returns>
        /// <exception cref="DrawingManagementCommon.FormControl.DmsControlRangeException">
        ///     指定したコントロールの取得範囲を超えた場合。
        /// </exception>
        /// <exception cref="DrawingManagementCommon.FormControl.DmsControlNullException">
        ///     指定したコントロールが null 参照である場合。
        /// </exception>
        /// <exception cref="DrawingManagementCommon.FormControl.DmsControlTypeException">
        ///     指定したコントロールが、想定した型ではない場合。
        /// </exception>
        /// <exception cref="Stec.Common.Exception.LogicException">論理エラー。</exception>
        protected virtual bool checkInput()
        {
            // ユーザID
            Validator.ValidateRequired(DmsLanguage.GetText(LabelId.L0131), this.Txt_UserId);
            // Each Validator call is documented to throw on failure, so checking stops at the
            // first bad field. The method returns true only when every check passes.
            Validator.ValidateLength(DmsLanguage.GetText(LabelId.L0131), this.Txt_UserId, 20);
            Validator.ValidateHalfsizeAlphanumeric(DmsLanguage.GetText(LabelId.L0131), this.Txt_UserId);
            // The ID is lower-cased before comparing, so "work", "Work" and "WORK" are all
            // rejected with E0142.
            if (this.Txt_UserId.Text.ToLower() == "work")
            {
                //入力項目をエラー色にする
                this.Txt_UserId.SetErrorColor();
                this.Txt_UserId.Focus();
                throw new LogicException("E0142", this.Txt_UserId.Text);
            }

            // ユーザ名
            Validator.ValidateRequired(DmsLanguage.GetText(LabelId.ShimeiKanji), this.Txt_UserName);
            // The limits are 20 characters for the ID, 256 for the name and mail address, 60 for
            // kana and 64 for the password.
            Validator.ValidateLength(DmsLanguage.GetText(LabelId.ShimeiKanji), this.Txt_UserName, 256);

            // ユーザ名カナ
            if (this.Txt_UserNameKana.Enabled)
            {
                // Kana is checked only while its box is enabled. It is disabled in login-user edit
                // mode and for SSO-linked users, so a stored value is not re-validated there.
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.HN_USER_NM_KANA), this.Txt_UserNameKana, 60);
                if (!this.Txt_UserNameKana.Text.Equals(string.Empty))
                {
                    // Allowed characters are space, ASCII letters and digits, and the half-width
                    // katakana range ｦ to ﾟ. Leading or trailing whitespace also fails, because
                    // the trimmed text must equal the input; "ﾀﾅｶ ﾀﾛｳ" passes but " ﾀﾅｶ" fails.
                    if (!StringUtility.IsMatch(this.Txt_UserNameKana.Text, "^[ 0-9A-Za-zｦ-ﾟ]+$")
                        || !this.Txt_UserNameKana.Text.Trim().Equals(this.Txt_UserNameKana.Text))
                    {
                        //入力項目をエラー色にする
                        this.Txt_UserNameKana.SetErrorColor();
                        this.Txt_UserNameKana.Focus();
                        throw new LogicException("E0095",
                                DmsLanguage.GetText(LabelId.HN_USER_NM_KANA));
                    }
                }
            }

            // メールアドレス
            Validator.ValidateLength(DmsLanguage.GetText(LabelId.mail), this.Txt_MailAddress, 256);

            // メールアドレスのバリデート処理
            if (!IsValidMailAddress(this.Txt_MailAddress.Text))
            {
                //入力項目をエラー色にする
                this.Txt_MailAddress.SetErrorColor();
                // Focusing the highlighted box before throwing puts the cursor on the field to
                // fix.
                this.Txt_MailAddress.Focus();
                throw new LogicException("E0067");
            }

            // パスワード
            if (this.isNewUser)
            {
                // A password is required only for new users; for existing users, a blank box keeps
                // the stored password through editPassword.
                Validator.ValidateRequired(DmsLanguage.GetText(LabelId.Password), this.Txt_Password);
            }

            Validator.ValidateLength(DmsLanguage.GetText(LabelId.Password), this.Txt_Password, 64);

            // ロール
            Validator.ValidateRequiredSelected(DmsLanguage.GetText(LabelId.roll), this.Cmb_Roll);

            return true;
        }

        /// <summary>
        /// メールアドレスのバリデート処理
        /// </summary>
        /// 入力テキストの正規表現チェック
        /// <param name="address">入力テキスト</param>
        private bool IsValidMailAddress(string address)
        {
            // メールアドレス非入力でもOK
            if (string.IsNullOrEmpty(address))
            {
                // An empty address counts as valid, which makes the mail address optional.
                return true;
            }

            // Matched case-insensitively with a 250 ms timeout. If matching runs longer, Regex
            // throws RegexMatchTimeoutException, which leaves checkInput and reaches the Regist
            // catch block.
            bool isValidMailAdrress = Regex.IsMatch(address, @"^(?(\"")(\"".+?(?<!\\)\""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9][\-a-z0-9]{0,22}[a-z0-9]))$", RegexOptions.IgnoreCase, new TimeSpan(0, 0, 0, 0, 250));
            return isValidMailAdrress;
        }

        /// <summary>
        /// ユーザIDがサーバ上に存在するかを確認する
        ///     一覧から取得した情報をもとに存在確認をする為サーバ通信なし
        /// </summary>
        /// <param name="UserId">ユーザID</param>
        /// <returns>True:ユーザ重複エラーではない(重複時は例外を送出する)</returns>
        protected virtual bool checkUserIdExists(string UserId)
        {
            // Edits skip this check, since the ID box is disabled for existing users and the ID
            // cannot change.
            if (isNewUser)
            {
                //新規作成場合はuserIdが被ってないかを確認する

                // ユーザが存在
                if (receiveAllUserId.Contains(UserId))
                {
                    //入力項目をエラー色にする
                    this.Txt_UserId.SetErrorColor();
                    this.Txt_UserId.Focus();
                    // E0009 is raised with the localized user ID label as its argument.
                    throw new LogicException("E0009", DmsLanguage.GetText(LabelId.L0131.ToString()));
                }
            }

            // Returns true whenever it does not throw, so the caller's false branch applies only
            // to overrides.
            return true;
        }

        /// <summary>
        /// パスワードを編集する、入力がされていない場合は旧パスワードをそのまま使用する
        /// </summary>
        /// <returns>暗号化した入力パスワード、または旧パスワード</returns>
        protected virtual string editPassword()
        {
            //新規の場合はスルー
            if (isNewUser)
            {
            }
            //更新の場合
            else
            {
                // SSO連携ユーザーの場合は処理を行わない
                if (isSSORelation)
                {
                    // SSO-linked users keep their stored password whatever the box contains.
                    return this.Lbl_OriginalPassword.Text;
                }
                else if (this.Lbl_OriginalPassword.Text.Equals(this.Txt_Password.Text))
                {
                    // Input identical to the stored value is returned as-is, so a value already
                    // stored is not encrypted again.
                    return this.Lbl_OriginalPassword.Text;
                }
                else
                {
                    // 空白の場合は旧パスワードを使用する
                    if (string.IsNullOrWhiteSpace(this.Txt_Password.Text))
                    {
                        // A blank or whitespace-only box keeps the stored password, so editing
                        // other fields does not require re-entering it.
                        return this.Lbl_OriginalPassword.Text;
                    }
                }
            }
            //ユーザが入力した値を暗号化してセット
            return DrawingManagementCommon.Utility.StringUtility.Encryption(this.Txt_Password.Text);
        }


        /// <summary>
        /// ユーザ IDのチェックを行う。
        /// </summary>
        /// <param name="userId">ユーザ ID。</param>
        /// <returns>True:チェックOK，False:チェックNG</returns>
        protected virtual bool checkDeletableUser(string userId)
        {
            // Starts as false, so a failed post returns false and Regist stops without building
            // EditedRow and without raising a message here.
            bool result = false;

            using (DmsWebRequest web = new DmsWebRequest(this))
            {
                // PROC_P with the user ID asks the UserGroup API whether this user may be deleted.
                web.ProcId = ProcDefine.PROC_P;
                web.WebAPI = WebAPIDefine.UserGroup;
                web.SetParams(TBM_USER.USER_ID.ToString(), userId);

                System.Threading.Tasks.Task<bool> cmnDlg = web.DoPostAsync(false, "");

                if (cmnDlg.Result)
                {

                    switch (web.ResMessageId)
                    {
                        case "I0001":
                            result = true;
                            break;
                        default:
                            // Any answer other than I0001 becomes a LogicException carrying the
                            // server's message ID and arguments, which Regist's catch block
                            // reports.
                            throw new LogicException(web.ResMessageId, web.ResMessageArgs);
                    }
                }

            }

            return result;
        }

        private void Lay_Chk_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the controls are released through the
            // base form's disposal.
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
        protected virtual void InitializeComponent()
        {
            this.Lbl_Roll = new DmsLabel();
            this.Txt_Password = new DmsTextBox();
            this.Lbl_MailAddress = new DmsLabel();
            this.Txt_MailAddress = new DmsTextBox();
            this.Lbl_UserName = new DmsLabel();
            this.Txt_UserName = new DmsTextBox();
            this.Lbl_UserId = new DmsLabel();
            this.Txt_UserId = new DmsTextBox();
            this.Btn_Cancel = new DmsButton();
            this.Lay_Screen = new TableLayoutPanel();
            this.Lay_Chk = new FlowLayoutPanel();
            this.Chk_Admin = new DmsCheckbox();
            this.Lay_Button = new FlowLayoutPanel();
            this.Btn_Regist = new DmsButton();
            this.Cmb_Roll = new DmsComboBox();
            this.Txt_UserNameKana = new DmsTextBox();
            this.Lay_UserNameKana = new FlowLayoutPanel();
            this.Lbl_UserNameKana = new DmsLabel();
            this.Lbl_UserNameKanaRule = new DmsLabel();
            this.Lay_Password = new FlowLayoutPanel();
            this.Lbl_Password = new DmsLabel();
            this.Lbl_PasswordRule = new DmsLabel();
            this.Chk_DelFlg = new DmsCheckbox();
            this.Lbl_OriginalPassword = new DmsLabel();
            this.panel.SuspendLayout();
            this.Lay_Screen.SuspendLayout();
            this.Lay_Chk.SuspendLayout();
            this.Lay_Button.SuspendLayout();
            this.Lay_UserNameKana.SuspendLayout();
            this.Lay_Password.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.Lay_Screen);
            this.panel.Margin = new Padding(3, 4, 3, 4);
            this.panel.Size = new System.Drawing.Size(389, 503);
            // 
            // Lbl_Roll
            // 
            this.Lbl_Roll.LabelTypeId = LabelId.roll;
            this.Lbl_Roll.Location = new System.Drawing.Point(13, 288);
            this.Lbl_Roll.Name = "Lbl_Roll";
            this.Lbl_Roll.Size = new System.Drawing.Size(198, 15);
            this.Lbl_Roll.TabIndex = 19;
            // 
            // Txt_Password
            // 
            this.Txt_Password.AllowFullWithCharacter = false;
            this.Txt_Password.Dock = DockStyle.Fill;
            this.Txt_Password.ImeMode = ImeMode.Off;
            this.Txt_Password.Location = new System.Drawing.Point(13, 237);
            this.Txt_Password.Name = "Txt_Password";
            this.Txt_Password.PasswordChar = '*';
            this.Txt_Password.Placeholder = "";
            this.Txt_Password.Size = new System.Drawing.Size(363, 25);
            this.Txt_Password.TabIndex = 5;
            this.Txt_Password.WordWrap = false;
            // 
            // Lbl_MailAddress
            // 
            this.Lbl_MailAddress.LabelTypeId = LabelId.mail;
            this.Lbl_MailAddress.Location = new System.Drawing.Point(13, 163);
            this.Lbl_MailAddress.Name = "Lbl_MailAddress";
            this.Lbl_MailAddress.Size = new System.Drawing.Size(198, 15);
            this.Lbl_MailAddress.TabIndex = 15;
            // 
            // Txt_MailAddress
            // 
            this.Txt_MailAddress.AllowFullWithCharacter = false;
            this.Txt_MailAddress.Dock = DockStyle.Fill;
            this.Txt_MailAddress.ImeMode = ImeMode.Off;
            this.Txt_MailAddress.Location = new System.Drawing.Point(13, 186);
            this.Txt_MailAddress.Name = "Txt_MailAddress";
            this.Txt_MailAddress.Placeholder = "";
            this.Txt_MailAddress.Size = new System.Drawing.Size(363, 25);
            this.Txt_MailAddress.TabIndex = 4;
            this.Txt_MailAddress.WordWrap = false;
            // 
            // Lbl_UserName
            // 
            this.Lbl_UserName.LabelTypeId = LabelId.ShimeiKanji;
            this.Lbl_UserName.Location = new System.Drawing.Point(13, 61);
            this.Lbl_UserName.Name = "Lbl_UserName";
            this.Lbl_UserName.Size = new System.Drawing.Size(198, 15);
            this.Lbl_UserName.TabIndex = 13;
            // 
            // Txt_UserName
            // 
            this.Txt_UserName.Dock = DockStyle.Fill;
            this.Txt_UserName.ImeMode = ImeMode.On;
            this.Txt_UserName.Location = new System.Drawing.Point(13, 84);
            this.Txt_UserName.Name = "Txt_UserName";
            this.Txt_UserName.Placeholder = "";
            this.Txt_UserName.Size = new System.Drawing.Size(363, 25);
            this.Txt_UserName.TabIndex = 2;
            this.Txt_UserName.WordWrap = false;
            // 
            // Lbl_UserId
            // 
            this.Lbl_UserId.LabelTypeId = LabelId.L0131;
            this.Lbl_UserId.Location = new System.Drawing.Point(13, 10);
            this.Lbl_UserId.Name = "Lbl_UserId";
            this.Lbl_UserId.Size = new System.Drawing.Size(198, 15);
            this.Lbl_UserId.TabIndex = 11;
            // 
            // Txt_UserId
            // 
            this.Txt_UserId.AllowFullWithCharacter = false;
            this.Txt_UserId.Dock = DockStyle.Fill;
            this.Txt_UserId.ImeMode = ImeMode.Disable;
            this.Txt_UserId.Location = new System.Drawing.Point(13, 33);
            this.Txt_UserId.Name = "Txt_UserId";
            this.Txt_UserId.Placeholder = "";
            this.Txt_UserId.Size = new System.Drawing.Size(363, 25);
            this.Txt_UserId.TabIndex = 1;
            this.Txt_UserId.WordWrap = false;
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Btn_Cancel.LabelTypeId = LabelId.Cancel;
            this.Btn_Cancel.Location = new System.Drawing.Point(89, 3);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(80, 28);
            this.Btn_Cancel.TabIndex = 1;
            this.Btn_Cancel.Click += new EventHandler(this.Btn_Cancel_Click);
            // 
            // Lay_Screen
            // 
            this.Lay_Screen.AutoSize = true;
            this.Lay_Screen.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Lay_Screen.ColumnCount = 1;
            this.Lay_Screen.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.Lay_Screen.Controls.Add(this.Lay_Chk, 0, 10);
            this.Lay_Screen.Controls.Add(this.Lbl_UserId, 0, 0);
            this.Lay_Screen.Controls.Add(this.Lbl_UserName, 0, 2);
            this.Lay_Screen.Controls.Add(this.Txt_UserName, 0, 3);
            this.Lay_Screen.Controls.Add(this.Txt_UserId, 0, 1);
            this.Lay_Screen.Controls.Add(this.Lbl_MailAddress, 0, 6);
            this.Lay_Screen.Controls.Add(this.Txt_MailAddress, 0, 7);
            this.Lay_Screen.Controls.Add(this.Txt_Password, 0, 9);
            this.Lay_Screen.Controls.Add(this.Lbl_Roll, 0, 11);
            this.Lay_Screen.Controls.Add(this.Lay_Button, 0, 15);
            this.Lay_Screen.Controls.Add(this.Cmb_Roll, 0, 12);
            this.Lay_Screen.Controls.Add(this.Txt_UserNameKana, 0, 5);
            this.Lay_Screen.Controls.Add(this.Lay_UserNameKana, 0, 4);
            this.Lay_Screen.Controls.Add(this.Lay_Password, 0, 8);
            this.Lay_Screen.Controls.Add(this.Chk_DelFlg, 0, 13);
            this.Lay_Screen.Controls.Add(this.Lbl_OriginalPassword, 0, 14);
            this.Lay_Screen.Dock = DockStyle.Fill;
            this.Lay_Screen.Location = new System.Drawing.Point(0, 0);
            this.Lay_Screen.Name = "Lay_Screen";
            this.Lay_Screen.Padding = new Padding(10);
            this.Lay_Screen.RowCount = 16;
            this.Lay_Screen.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.Lay_Screen.RowStyles.Add(new RowStyle(SizeType.Absolute, 31F));
            this.Lay_Screen.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.Lay_Screen.RowStyles.Add(new RowStyle(SizeType.Absolute, 31F));
            this.Lay_Screen.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.Lay_Screen.RowStyles.Add(new RowStyle(SizeType.Absolute, 31F));
            this.Lay_Screen.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.Lay_Screen.RowStyles.Add(new RowStyle(SizeType.Absolute, 31F));
            this.Lay_Screen.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.Lay_Screen.RowStyles.Add(new RowStyle(SizeType.Absolute, 31F));
            this.Lay_Screen.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            this.Lay_Screen.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            this.Lay_Screen.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            this.Lay_Screen.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            this.Lay_Screen.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.Lay_Screen.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.Lay_Screen.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.Lay_Screen.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.Lay_Screen.Size = new System.Drawing.Size(389, 503);
            this.Lay_Screen.TabIndex = 8;
            // 
            // Lay_Chk
            // 
            this.Lay_Chk.Controls.Add(this.Chk_Admin);
            this.Lay_Chk.Dock = DockStyle.Fill;
            this.Lay_Chk.Location = new System.Drawing.Point(10, 265);
            this.Lay_Chk.Margin = new Padding(0);
            this.Lay_Chk.Name = "Lay_Chk";
            this.Lay_Chk.Size = new System.Drawing.Size(369, 23);
            this.Lay_Chk.TabIndex = 28;
            this.Lay_Chk.Paint += new PaintEventHandler(this.Lay_Chk_Paint);
            // 
            // Chk_Admin
            // 
            this.Chk_Admin.Location = new System.Drawing.Point(3, 3);
            this.Chk_Admin.Name = "Chk_Admin";
            this.Chk_Admin.RightToLeft = RightToLeft.Yes;
            this.Chk_Admin.Size = new System.Drawing.Size(118, 18);
            this.Chk_Admin.TabIndex = 0;
            this.Chk_Admin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Chk_Admin.UseVisualStyleBackColor = true;
            // 
            // Lay_Button
            // 
            this.Lay_Button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Lay_Button.AutoSize = true;
            this.Lay_Button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Lay_Button.Controls.Add(this.Btn_Regist);
            this.Lay_Button.Controls.Add(this.Btn_Cancel);
            this.Lay_Button.Location = new System.Drawing.Point(204, 398);
            this.Lay_Button.Name = "Lay_Button";
            this.Lay_Button.Size = new System.Drawing.Size(172, 34);
            this.Lay_Button.TabIndex = 9;
            // 
            // Btn_Regist
            // 
            this.Btn_Regist.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Btn_Regist.LabelTypeId = LabelId.Regist;
            this.Btn_Regist.Location = new System.Drawing.Point(3, 3);
            this.Btn_Regist.Name = "Btn_Regist";
            this.Btn_Regist.Size = new System.Drawing.Size(80, 28);
            this.Btn_Regist.TabIndex = 0;
            this.Btn_Regist.Click += new EventHandler(this.Btn_Regist_Click);
            // 
            // Cmb_Roll
            // 
            this.Cmb_Roll.Dock = DockStyle.Fill;
            this.Cmb_Roll.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cmb_Roll.FlatStyle = FlatStyle.Flat;
            this.Cmb_Roll.FormattingEnabled = true;
            this.Cmb_Roll.Location = new System.Drawing.Point(13, 314);
            this.Cmb_Roll.Name = "Cmb_Roll";
            this.Cmb_Roll.Size = new System.Drawing.Size(363, 26);
            this.Cmb_Roll.TabIndex = 7;
            // 
            // Txt_UserNameKana
            // 
            this.Txt_UserNameKana.Dock = DockStyle.Fill;
            this.Txt_UserNameKana.ImeMode = ImeMode.On;
            this.Txt_UserNameKana.Location = new System.Drawing.Point(13, 135);
            this.Txt_UserNameKana.Name = "Txt_UserNameKana";
            this.Txt_UserNameKana.Placeholder = "";
            this.Txt_UserNameKana.Size = new System.Drawing.Size(363, 25);
            this.Txt_UserNameKana.TabIndex = 3;
            this.Txt_UserNameKana.WordWrap = false;
            // 
            // Lay_UserNameKana
            // 
            this.Lay_UserNameKana.Controls.Add(this.Lbl_UserNameKana);
            this.Lay_UserNameKana.Controls.Add(this.Lbl_UserNameKanaRule);
            this.Lay_UserNameKana.Dock = DockStyle.Fill;
            this.Lay_UserNameKana.Location = new System.Drawing.Point(10, 112);
            this.Lay_UserNameKana.Margin = new Padding(0);
            this.Lay_UserNameKana.Name = "Lay_UserNameKana";
            this.Lay_UserNameKana.Size = new System.Drawing.Size(369, 20);
            this.Lay_UserNameKana.TabIndex = 24;
            // 
            // Lbl_UserNameKana
            // 
            this.Lbl_UserNameKana.AutoSize = true;
            this.Lbl_UserNameKana.LabelTypeId = LabelId.HN_USER_NM_KANA;
            this.Lbl_UserNameKana.Location = new System.Drawing.Point(3, 0);
            this.Lbl_UserNameKana.Name = "Lbl_UserNameKana";
            this.Lbl_UserNameKana.Size = new System.Drawing.Size(0, 18);
            this.Lbl_UserNameKana.TabIndex = 23;
            // 
            // Lbl_UserNameKanaRule
            // 
            this.Lbl_UserNameKanaRule.AutoSize = true;
            this.Lbl_UserNameKanaRule.LabelTypeId = LabelId.HN_USER_NM_KANA_RULE;
            this.Lbl_UserNameKanaRule.Location = new System.Drawing.Point(9, 0);
            this.Lbl_UserNameKanaRule.Name = "Lbl_UserNameKanaRule";
            this.Lbl_UserNameKanaRule.Size = new System.Drawing.Size(0, 18);
            this.Lbl_UserNameKanaRule.TabIndex = 24;
            // 
            // Lay_Password
            // 
            this.Lay_Password.Controls.Add(this.Lbl_Password);
            this.Lay_Password.Controls.Add(this.Lbl_PasswordRule);
            this.Lay_Password.Dock = DockStyle.Fill;
            this.Lay_Password.Location = new System.Drawing.Point(10, 214);
            this.Lay_Password.Margin = new Padding(0);
            this.Lay_Password.Name = "Lay_Password";
            this.Lay_Password.Size = new System.Drawing.Size(369, 20);
            this.Lay_Password.TabIndex = 25;
            // 
            // Lbl_Password
            // 
            this.Lbl_Password.AutoSize = true;
            this.Lbl_Password.LabelTypeId = LabelId.Password;
            this.Lbl_Password.Location = new System.Drawing.Point(3, 0);
            this.Lbl_Password.Name = "Lbl_Password";
            this.Lbl_Password.Size = new System.Drawing.Size(0, 18);
            this.Lbl_Password.TabIndex = 17;
            // 
            // Lbl_PasswordRule
            // 
            this.Lbl_PasswordRule.AutoSize = true;
            this.Lbl_PasswordRule.LabelTypeId = LabelId.PasswordRule;
            this.Lbl_PasswordRule.Location = new System.Drawing.Point(9, 0);
            this.Lbl_PasswordRule.Name = "Lbl_PasswordRule";
            this.Lbl_PasswordRule.Size = new System.Drawing.Size(0, 18);
            this.Lbl_PasswordRule.TabIndex = 18;
            // 
            // Chk_DelFlg
            // 
            this.Chk_DelFlg.Location = new System.Drawing.Point(13, 348);
            this.Chk_DelFlg.Name = "Chk_DelFlg";
            this.Chk_DelFlg.RightToLeft = RightToLeft.Yes;
            this.Chk_DelFlg.Size = new System.Drawing.Size(118, 18);
            this.Chk_DelFlg.TabIndex = 6;
            this.Chk_DelFlg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Chk_DelFlg.UseVisualStyleBackColor = true;
            // 
            // Lbl_OriginalPassword
            // 
            this.Lbl_OriginalPassword.AutoSize = true;
            this.Lbl_OriginalPassword.Location = new System.Drawing.Point(13, 369);
            this.Lbl_OriginalPassword.Name = "Lbl_OriginalPassword";
            this.Lbl_OriginalPassword.Size = new System.Drawing.Size(131, 18);
            this.Lbl_OriginalPassword.TabIndex = 26;
            this.Lbl_OriginalPassword.Text = "Lbl_OriginalPassword";
            this.Lbl_OriginalPassword.Visible = false;
            // 
            // M0004_Dialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.ClientSize = new System.Drawing.Size(389, 528);
            this.GamenId = DmsCommonConstValue.FormId.M0004_Dialog;
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "M0004_Dialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.M0004_Dialog_Load);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.Lay_Screen.ResumeLayout(false);
            this.Lay_Screen.PerformLayout();
            this.Lay_Chk.ResumeLayout(false);
            this.Lay_Button.ResumeLayout(false);
            this.Lay_UserNameKana.ResumeLayout(false);
            this.Lay_UserNameKana.PerformLayout();
            this.Lay_Password.ResumeLayout(false);
            this.Lay_Password.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

/*
 * Holds the enums of the M0004_User form and its closing handler. Enum member names double as
 * string keys: ProcType names the load request's parameter, and the LOAD_RES_PARAMS names select
 * the tables read from the load reply. When the form closes with unsaved edits, the handler
 * cancels the close and asks the user. On Yes it re-posts the load request, rebuilds the group
 * tree, role data and user ID list from the reply, re-applies control states and clicks the filter
 * button, so the form stays open with reloaded data. Without edits the close goes ahead after
 * formClosingFlg is set to true.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Window;
using System.Collections.Generic;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Message;

namespace DrawingManagement.Window
{
    public partial class M0004_User : DmsBaseForm
    {
        #region enum
        /// <summary>
        /// Members take the implicit values 0 to 4 in the order declared, so inserting or
        /// reordering members shifts any index taken from them.
        /// </summary>
        public enum COLUMNS_USER
        {
            ///<summary>追加グループ</summary>
            ADD_GROUP_ID
            ///<summary>削除グループ</summary>
            , DEL_GROUP_ID
            ///<summary>現在グループ</summary>
            , NOW_GROUP_ID
            ///<summary>追加ユーザー</summary>
            , ADD_USER
            ///<summary>削除ユーザー</summary>
            , DEL_USER
        }

        /// <summary>
        /// Implicit values run 0 to 2 in declared order; adding members at the end keeps the
        /// existing values unchanged.
        /// </summary>
        public enum COLUMNS_ROLLPG
        {
            ///<summary>追加ロールID</summary>
            ADD_ROLL_ID
            ///<summary>更新ロールID</summary>
            , MOD_ROLL_ID
            ///<summary>削除ロールID</summary>
            , DEL_ROLL_ID
        }

        /// <summary>
        /// リストのコンフィグ設定用
        /// </summary>
        public enum listConfIdx
        {
            /// <summary>ラベルID</summary>
            LIST_LABEL_ID,
            /// <summary>BindID</summary>
            LIST_BIND_ID,
            /// <summary>幅</summary>
            LIST_WIDTH,
            /// <summary>表示</summary>
            LIST_VISIBLE
        }
        #endregion

        #region 変数
        /// <summary>
        /// 初期表示メソッドReq
        /// </summary>
        protected enum LOAD_REQ_PARAMS
        {
            /// <summary>
            /// 処理タイプ
            /// </summary>
            ProcType
        }

        /// <summary>
        /// 初期表示メソッドRes
        /// </summary>
        protected enum LOAD_RES_PARAMS
        {
            /// <summary>
            /// Group情報
            /// </summary>
            GroupTree,
            /// <summary>
            /// User情報
            /// </summary>
            SelectUserList,
            /// <summary>
            /// Access権限情報
            /// </summary>
            RollList,
            /// <summary>
            /// Access権限情報
            /// </summary>
            AccessList,            
            /// <summary>
            /// 機能情報
            /// </summary>
            FunctionList,
            /// <summary>
            /// Access権限機能紐づけ情報
            /// </summary>
            RollPgList
        }
        /// <summary>
        /// 保存メソッドReq
        /// </summary>
        protected enum SAVE_REQ_PARAMS
        {
            /// <summary>
            /// 処理タイプ
            /// </summary>
            ProcType
            /// <summary>
            /// 処理の名称
            /// </summary>
            ,ProcName
            /// <summary>
            /// Group追加
            /// </summary>
            ,AddGroup
            /// <summary>
            /// Group削除
            /// </summary>
            ,DelGroup 
            /// <summary>
            /// Member追加
            /// </summary>
            ,AddMember
            /// <summary>
            /// Member削除
            /// </summary>
            ,DelMember
            /// <summary>
            /// ユーザー追加
            /// </summary>
            ,AddUser
            /// <summary>
            /// ユーザー削除
            /// </summary>
            ,DelUser
            /// <summary>
            /// 追加Access権限
            /// </summary>
            ,AddRoll
            /// <summary>
            /// 更新Access権限
            /// </summary>
            ,ModRoll
            /// <summary>
            /// 削除Access権限
            /// </summary>
            ,DelRoll
            /// <summary>
            /// 追加Access権限機能紐づけ
            /// </summary>
            ,AddRollPg 
            /// <summary>
            /// 更新Access権限機能紐づけ
            /// </summary>
            ,ModRollPg
            /// <summary>
            /// 削除Access権限機能紐づけ
            /// </summary>
            ,DelRollPg 
        }

        #endregion

        #region Events

        /// <summary>
        /// e.Cancel is set before the prompt and is never reset, so whenever isChange is true the
        /// form does not close; answering Yes discards the edits by reloading from the server
        /// instead. As an async void handler it has no caller to pass exceptions to, so everything
        /// is caught and reported below.
        /// </summary>
        private async void M0004_User_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (isChange)
                {
                    // 変更中の場合
                    // 破棄確認メッセージ出力
                    e.Cancel = true;
                    // Any answer other than Yes leaves the close cancelled and the pending edits
                    // as they are.
                    if (DialogResult.Yes != DMSMessageBox.ShowMessage("Q0008"))
                    {
                        return;
                    }

                    // はいの場合、リロード
                    isChange = false;
                    // isChange is cleared before SetCSVControlEnable runs, so that call already
                    // sees the form as unchanged.
                    SetCSVControlEnable();
                    using (DmsWebRequest request = new DmsWebRequest(this))
                    {
                        request.ProcId = ProcDefine.PROC_03;
                        request.WebAPI = WebAPIDefine.LoadT02Reference;
                        // The parameter key is the enum member's name, "ProcType", and its value
                        // is PROC_TYPE_LOAD.
                        request.SetParams(LOAD_REQ_PARAMS.ProcType.ToString(), PROC_TYPE_LOAD);
                        // Reading Result waits for the post to finish, so the reload completes
                        // inside the handler; a false result skips the reload, but the filter
                        // click at the end still runs.
                        var result = request.DoPostAsync(true);
                        if (result.Result)
                        {
                            //Message区分判断
                            if (!DmsMessage.IsCanContinu(request.ResMessageId))
                            {
                                // Returning here also skips the filter click below.
                                return;
                            }
                            // Tables are rebuilt only when the reply carries no message id; a
                            // message that allows continuing falls through to the filter click
                            // without loading new data.
                            if (string.IsNullOrWhiteSpace(request.ResMessageId))
                            {
                                //CloseFormから遷移された場合可視非可視対応します。
                                formClosingFlg = true;
                                // フラグ初期化
                                editingRollList = new DataTable();
                                // Together with editingRollList above, the edit buffers and the
                                // user and deleted-group lists are replaced with empty ones, so
                                // nothing from the discarded edits survives the reload.
                                editingRollPgList = new DataTable();
                                userIdList = new List<string>();
                                delGroupIdList = new List<string>();

                                // Groupの設定
                                this.Tree_Group.Nodes.Clear();

                                // Each table is looked up by the name of a LOAD_RES_PARAMS member,
                                // so these names must match the keys in the server's reply.
                                this.receiveGroupList = request.DeserializeObject<DataTable>(LOAD_RES_PARAMS.GroupTree.ToString());
                                this.receiveUserList = request.DeserializeObject<DataTable>(LOAD_RES_PARAMS.SelectUserList.ToString());
                                var rollList = request.DeserializeObject<DataTable>(LOAD_RES_PARAMS.RollList.ToString());
                                this.receiveAccessList = request.DeserializeObject<DataTable>(LOAD_RES_PARAMS.AccessList.ToString());
                                var functionList = request.DeserializeObject<DataTable>(LOAD_RES_PARAMS.FunctionList.ToString());
                                this.receiveRollPgList = request.DeserializeObject<DataTable>(LOAD_RES_PARAMS.RollPgList.ToString());
                                // Groupの設定
                                this.initForm(this.receiveGroupList.Copy());


                                // Builds the editable role data from the function, role,
                                // role-program and access tables; rollList and functionList are
                                // used only here and are set to null once the rebuild is done.
                                MakeEditRollData(functionList, rollList, this.receiveRollPgList, this.receiveAccessList);

                                // ユーザのチェックを検索で付与
                                foreach (DataRow dataRow in this.receiveUserList.Rows)
                                {
                                    // Collects USER_ID from every row of the received user list,
                                    // reading the column by the name of TBM_USER.USER_ID.
                                    userIdList.Add(dataRow[Enum.GetName(typeof(TBM_USER), TBM_USER.USER_ID)].ToString());
                                }
                                //CloseFormから遷移された場合可視非可視対応します。
                                formClosingFlg = false;

                                // 画面ロード時または読込時ロールが存在しない場合　
                                // 画面の変更不可／可視を設定
                                if (isReadOnly)
                                {
                                    // 選択不可ボタンで選択不可にさせる
                                    this.setAllDisableControl();
                                }
                                else
                                {
                                    // 選択可ボタンで選択可にさせる
                                    this.setEnabledControl();
                                }
                                // ボタンの設定
                                this.setButtonControl();

                                // データ解放
                                rollList = null;
                                functionList = null;
                            }

                        }
                    }
                    // Runs the filter button's click handler after the reload; it is reached on
                    // the Yes path unless the message check above returned early.
                    this.Btn_Filter.PerformClick();
                }
                else
                {
                    // formClosingFlg初期化
                    formClosingFlg = true;
                }
            }
            catch (Exception ex)
            {
                // Sends the exception together with the current user's ID and this form's name;
                // the handler does not rethrow, so e.Cancel keeps whatever value it had when the
                // exception occurred.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        #endregion
    }


}

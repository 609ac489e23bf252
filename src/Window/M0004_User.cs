/*
 * Loads the user maintenance screen. It first decides whether the screen is read-only from the
 * user's access and an exclusive lock on this screen ID. It then fetches the group, user, role,
 * access, function and role-program tables in one load request. With those tables it builds the
 * form and the role editing data, collects user IDs and sets which controls are enabled. Any
 * exception is reported rather than thrown.
 */
using System;
using System.Data;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Lock;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;

namespace DrawingManagement.Window
{
    public partial class M0004_User : DmsBaseForm
    {
        #region イベント

        /// <summary>
        /// Form_Load処理
        /// </summary>
        /// <param name="sender">送信元の「System.Object」</param>
        /// <param name="e">イベント データを格納している「System.EventArgs」</param>
        private async void M0004_User_Load(object sender, EventArgs e)
        {
            // The designer has no server or session, so loading is skipped there.
            if (this.DesignMode == true)
                return;

            try
            {
                this.isReadOnly = false;
                this.Chk_outputAllMember.Text = DmsLanguage.GetText(LabelId.OUTPUT_ALL_MEMBER.ToString());
                this.Chk_outputWithDelUser.Text = DmsLanguage.GetText(LabelId.OUTPUT_WITH_DEL_USER.ToString());

                // ユーザー単位で編集禁止か判定する
                if (this.isAccessReadOnly() == true)
                {
                    this.isReadOnly = true;
                }
                else
                {
                    // 排他を行うロックIDをリストで設定しておく
                    this.HaitaLock(HAITA.MODIFY, new string[] { this.GamenId.ToString() }, true);
                    // The lock is tried only when access allows editing, so a read-only user never
                    // takes the lock; if isHaitaEditable does not return true, the screen stays
                    // viewable but read-only.
                    if (this.isHaitaEditable() != true)
                    {
                        this.isReadOnly = true;
                    }
                }

                // 通信クラスのインスタンス生成
                using (DmsWebRequest dmsWebRequest = new DmsWebRequest(this))
                {
                    dmsWebRequest.ProcId = ProcDefine.PROC_ID_LOAD;
                    dmsWebRequest.WebAPI = WebAPIDefine.USER;

                    // The only parameter sent is the process type, set to the load constant.
                    dmsWebRequest.SetParams(LOAD_REQ_PARAMS.ProcType.ToString(), PROC_TYPE_LOAD);

                    // 通信開始
                    var doTask = dmsWebRequest.DoPostAsync(true, "");
                    if (doTask.Result == true)
                    {
                        // ユーザー操作可否判定
                        if (DmsMessage.IsCanContinu(dmsWebRequest.ResMessageId))
                        {
                            // ユーザ情報取得
                            this.receiveGroupList = dmsWebRequest.DeserializeObject<DataTable>(LOAD_RES_PARAMS.GroupTree.ToString());
                            // initForm gets a copy of the group table made with DataTable.Copy, so
                            // receiveGroupList stays as it was received.
                            this.receiveUserList = dmsWebRequest.DeserializeObject<DataTable>(LOAD_RES_PARAMS.SelectUserList.ToString());
                            var rollTableData = dmsWebRequest.DeserializeObject<DataTable>(LOAD_RES_PARAMS.RollList.ToString());
                            this.receiveAccessList = dmsWebRequest.DeserializeObject<DataTable>(LOAD_RES_PARAMS.AccessList.ToString());
                            var functionList = dmsWebRequest.DeserializeObject<DataTable>(LOAD_RES_PARAMS.FunctionList.ToString());
                            this.receiveRollPgList = dmsWebRequest.DeserializeObject<DataTable>(LOAD_RES_PARAMS.RollPgList.ToString());

                            // 画面初期表示
                            this.initForm(this.receiveGroupList.Copy());

                            // ロール管理に使うデータを生成
                            this.MakeEditRollData(functionList, rollTableData, this.receiveRollPgList, this.receiveAccessList);

                            // Each received USER_ID is appended to userIdList, which is not
                            // cleared here; three user rows add three IDs.
                            foreach (DataRow rowUser in this.receiveUserList.Rows)
                            {
                                this.userIdList.Add(rowUser[TBM_USER.USER_ID.ToString()].ToString());
                            }

                            this.JugdeVisible();
                        }
                        else
                        {
                            // When the response message does not allow continuing, the form closes
                            // and returns before any control setup runs.
                            this.Close();
                            return;
                        }
                    }
                    else
                    {
                        this.Close();
                    }
                }

                if (this.isReadOnly)
                {
                    this.setAllDisableControl();
                }
                else
                {
                    this.setEnabledControl();
                }

                // Button states are set in both modes, after the other controls.
                this.setButtonControl();
            }
            catch (Exception ex)
            {
                // The exception is sent with the current user ID and form name and is not
                // rethrown, so the load ends quietly.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        #endregion
    }
}

/*
 * Saves the user-management screen. The save handler compares the edited group tree, the user
 * grid, the role list and the role-page access grid against lists received earlier. It then builds
 * separate DataTables of additions, changes and deletions and posts them all in one request. Group
 * nodes keep their data in a string dictionary on TreeNode.Tag, while the grids mark pending
 * actions in flag columns that are read row by row. The fields receiveGroupList,
 * receiveRollPgList, delGroupIdList, editingRollList and editingRollPgList are filled elsewhere in
 * the class and must be current before saving; a reply with message I0001 closes the form, and the
 * cancel handler only closes it.
 */
using System;
using Stec.Common.Log;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Option;
using DrawingManagementCommon;
using DrawingManagementCommon.FormControl;
using System.Data;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace DrawingManagement.Window
{
    /// <summary>ユーザ登録の変更履歴画面クラス</summary>
    /// <remarks>ユーザ登録の変更履歴画面クラス</remarks>
    public partial class M0004_User : DmsBaseForm
    {
        /// <summary>
        /// Runs in one pass: groups, then members and users, then roles, then role-page access, and
        /// only then the POST. Any exception drops to the outer catch and nothing is sent. This
        /// includes an empty tree at Nodes[0] or a Tag that is not a string dictionary. Because the
        /// handler is async void, that catch is the only place failures are reported.
        /// </summary>
        private async void Btn_Regist_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode root_node = Tree_Group.Nodes[0];
                var groupInfo = (IDictionary<string, string>)root_node.Tag;
                // The root's sort key is set to ROOT_SORT_KEY before resetSortKey(root_node) is
                // called, so that call finds the root value already in place.
                groupInfo[TBM_USER_GROUP.SORT_KEY.ToString()] = ROOT_SORT_KEY.ToString();
                resetSortKey(root_node);

                // 追加されたグループ情報
                DataTable addGroup = new DataTable();
                // addGroup carries both new groups and existing groups whose parent, sort key or
                // name changed; no separate table for changed groups is built.
                addGroup.Columns.Add(TBM_USER_GROUP.GROUP_ID.ToString());
                addGroup.Columns.Add(TBM_USER_GROUP.PARENT_GROUP_ID.ToString());
                addGroup.Columns.Add(TBM_USER_GROUP.SORT_KEY.ToString());
                addGroup.Columns.Add(TBM_USER_GROUP.GROUP_NAME.ToString());

                // 削除されたグループ情報
                DataTable delGroup = new DataTable();
                delGroup.Columns.Add(TBM_USER_GROUP.GROUP_ID.ToString());

                // 全ノードのなかで追加ノードと変更ノードを作成する
                List<TreeNode> allNodes = getAllNodes(Tree_Group.Nodes);

                // Each node returned by getAllNodes is sorted into one of three cases: new,
                // changed or unchanged.
                foreach (TreeNode node in allNodes)
                {
                    var info = (IDictionary<string, string>)node.Tag;

                    // IDs beginning with NEW_STRING mark groups created on this screen and not yet
                    // stored, so they go straight to addGroup with the node text as the group
                    // name.
                    if (info[TBM_USER_GROUP.GROUP_ID.ToString()].ToString().StartsWith(NEW_STRING))
                    {
                        DataRow row = addGroup.NewRow();

                        row[TBM_USER_GROUP.GROUP_ID.ToString()] = info[TBM_USER_GROUP.GROUP_ID.ToString()];
                        row[TBM_USER_GROUP.PARENT_GROUP_ID.ToString()] = info[TBM_USER_GROUP.PARENT_GROUP_ID.ToString()];
                        row[TBM_USER_GROUP.SORT_KEY.ToString()] = info[TBM_USER_GROUP.SORT_KEY.ToString()];
                        row[TBM_USER_GROUP.GROUP_NAME.ToString()] = node.Text;

                        addGroup.Rows.Add(row);
                        row = null;
                    }
                    else
                    {
                        // Existing groups are looked up in receiveGroupList by ID with a
                        // DataTable.Select expression; the ID is wrapped in single quotes so it
                        // compares as a string.
                        string filter = TBM_USER_GROUP.GROUP_ID.ToString() + " = '" + info[TBM_USER_GROUP.GROUP_ID.ToString()] + "'";
                        DataRow[] rows = receiveGroupList.Select(filter);

                        // When no received row matches, the node is neither added nor compared and
                        // produces no output.
                        if (rows.Length > 0)
                        {
                            // A node counts as unchanged only if parent ID, sort key and name all
                            // match the received row. node.Text.Equals takes the cell as an
                            // object, so a DBNull name never matches and the group is sent again.
                            if (info[TBM_USER_GROUP.PARENT_GROUP_ID.ToString()].ToString().Equals(rows[0][TBM_USER_GROUP.PARENT_GROUP_ID.ToString()].ToString()) &&
                                info[TBM_USER_GROUP.SORT_KEY.ToString()].ToString().Equals(rows[0][TBM_USER_GROUP.SORT_KEY.ToString()].ToString()) &&
                                node.Text.Equals(rows[0][TBM_USER_GROUP.GROUP_NAME.ToString()]))
                            {
                                continue;
                            }

                            DataRow row = addGroup.NewRow();

                            row[TBM_USER_GROUP.GROUP_ID.ToString()] = info[TBM_USER_GROUP.GROUP_ID.ToString()];
                            row[TBM_USER_GROUP.PARENT_GROUP_ID.ToString()] = info[TBM_USER_GROUP.PARENT_GROUP_ID.ToString()];
                            row[TBM_USER_GROUP.SORT_KEY.ToString()] = info[TBM_USER_GROUP.SORT_KEY.ToString()];
                            row[TBM_USER_GROUP.GROUP_NAME.ToString()] = node.Text;

                            addGroup.Rows.Add(row);
                            row = null;
                        }
                    }
                }

                // Deleted groups come from delGroupIdList rather than from the tree; each ID
                // becomes one row, so a repeated ID yields a repeated row.
                foreach (string groupId in delGroupIdList)
                {
                    DataRow row = delGroup.NewRow();

                    row[TBM_USER_GROUP.GROUP_ID.ToString()] = groupId;

                    delGroup.Rows.Add(row);
                    row = null;
                }

                // 追加されたユーザ・メンバー情報
                DataTable addMember = new DataTable();
                addMember.Columns.Add(TBM_USER_MEMBER.GROUP_ID.ToString());
                addMember.Columns.Add(TBM_USER_MEMBER.USER_ID.ToString());

                // 削除されたユーザ・メンバー情報
                DataTable delMember = new DataTable();
                delMember.Columns.Add(TBM_USER_MEMBER.GROUP_ID.ToString());
                delMember.Columns.Add(TBM_USER_MEMBER.USER_ID.ToString());

                // ユーザ
                DataTable addUser = new DataTable();
                addUser.Columns.Add(TBM_USER.USER_ID.ToString());
                addUser.Columns.Add(TBM_USER.USER_NM.ToString());
                addUser.Columns.Add(TBM_USER.PASSWORD.ToString());
                addUser.Columns.Add(TBM_USER.ROLL_ID.ToString());
                addUser.Columns.Add(TBM_USER.PERMISSION_ADM.ToString());
                addUser.Columns.Add(TBM_USER.SSO_RELATION.ToString());
                addUser.Columns.Add(TBM_USER.USER_NM_KANA.ToString());
                addUser.Columns.Add(TBM_USER.EMAIL.ToString());
                addUser.Columns.Add(COMMON.DEL_FLG.ToString());
                addUser.Columns.Add(COMMON.UPDATE_INDEX.ToString());

                // 削除されたユーザ情報
                DataTable delUser = new DataTable();
                delUser.Columns.Add(TBM_USER.USER_ID.ToString());

                // ユーザ情報反映部
                foreach (DataRow dtmpRow in ((DataTable)Spr_User.DataSource).Rows)
                {
                    // Addグループ
                    if (!string.IsNullOrWhiteSpace(dtmpRow[(COLUMNS_USER.ADD_GROUP_ID.ToString())].ToString()))
                    {
                        // ADD_GROUP_ID holds group IDs joined by SEPARATE_CHARS, and a DBNull or
                        // blank cell is skipped by the check above. RemoveEmptyEntries drops empty
                        // pieces, so IDs A and B joined with a trailing separator give exactly two
                        // addMember rows, each paired with this row's USER_ID.
                        string[] aryGroup = dtmpRow[(COLUMNS_USER.ADD_GROUP_ID.ToString())].ToString().Split(new string[] { SEPARATE_CHARS }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string group in aryGroup)
                        {
                            DataRow row = addMember.NewRow();
                            row[TBM_USER_MEMBER.GROUP_ID.ToString()] = group;
                            row[TBM_USER_MEMBER.USER_ID.ToString()] = dtmpRow[TBM_USER.USER_ID.ToString()];

                            addMember.Rows.Add(row);
                            row = null;
                        }
                    }
                    // Delグループ
                    if (!string.IsNullOrWhiteSpace(dtmpRow[(COLUMNS_USER.DEL_GROUP_ID.ToString())].ToString()))
                    {
                        // DEL_GROUP_ID is split the same way into delMember rows; when both
                        // columns are filled, a user can appear in both addMember and delMember.
                        string[] aryGroup = dtmpRow[(COLUMNS_USER.DEL_GROUP_ID.ToString())].ToString().Split(new string[] { SEPARATE_CHARS }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string group in aryGroup)
                        {
                            DataRow row = delMember.NewRow();
                            row[TBM_USER_MEMBER.GROUP_ID.ToString()] = group;
                            row[TBM_USER_MEMBER.USER_ID.ToString()] = dtmpRow[TBM_USER.USER_ID.ToString()];

                            delMember.Rows.Add(row);
                            row = null;
                        }
                    }
                    // 新規ユーザ登録
                    if (!string.IsNullOrWhiteSpace(dtmpRow[(COLUMNS_USER.ADD_USER.ToString())].ToString()))
                    {
                        // Any non-blank ADD_USER marks the row as a new user, and all ten columns,
                        // including PASSWORD, DEL_FLG and UPDATE_INDEX, are copied as they stand
                        // in the grid. The ADD_USER and DEL_USER checks are independent, so one
                        // row can land in both addUser and delUser.
                        DataRow row = addUser.NewRow();
                        row[TBM_USER.USER_ID.ToString()] = dtmpRow[TBM_USER.USER_ID.ToString()];
                        row[TBM_USER.USER_NM.ToString()] = dtmpRow[TBM_USER.USER_NM.ToString()];
                        row[TBM_USER.PASSWORD.ToString()] = dtmpRow[TBM_USER.PASSWORD.ToString()];
                        row[TBM_USER.ROLL_ID.ToString()] = dtmpRow[TBM_USER.ROLL_ID.ToString()];
                        row[TBM_USER.PERMISSION_ADM.ToString()] = dtmpRow[TBM_USER.PERMISSION_ADM.ToString()];
                        row[TBM_USER.SSO_RELATION.ToString()] = dtmpRow[TBM_USER.SSO_RELATION.ToString()];
                        row[TBM_USER.USER_NM_KANA.ToString()] = dtmpRow[TBM_USER.USER_NM_KANA.ToString()];
                        row[TBM_USER.EMAIL.ToString()] = dtmpRow[TBM_USER.EMAIL.ToString()];
                        row[COMMON.DEL_FLG.ToString()] = dtmpRow[COMMON.DEL_FLG.ToString()];
                        row[COMMON.UPDATE_INDEX.ToString()] = dtmpRow[COMMON.UPDATE_INDEX.ToString()];

                        addUser.Rows.Add(row);
                        row = null;
                    }
                    // ユーザ削除
                    if (!string.IsNullOrWhiteSpace(dtmpRow[(COLUMNS_USER.DEL_USER.ToString())].ToString()))
                    {
                        // Only the user ID is sent for a deletion.
                        DataRow row = delUser.NewRow();
                        row[TBM_USER.USER_ID.ToString()] = dtmpRow[TBM_USER.USER_ID.ToString()];

                        delUser.Rows.Add(row);
                        row = null;
                    }
                }

                // ロール一覧情報(権限一覧タブ)
                // ロール追加
                DataTable addRoll = new DataTable();
                addRoll.Columns.Add(TBM_ROLL.ROLL_ID.ToString());
                addRoll.Columns.Add(TBM_ROLL.ROLL_NAME.ToString());

                // ロール変更
                DataTable modRoll = new DataTable();
                modRoll.Columns.Add(TBM_ROLL.ROLL_ID.ToString());
                modRoll.Columns.Add(TBM_ROLL.ROLL_NAME.ToString());

                // ロール削除
                DataTable delRoll = new DataTable();
                delRoll.Columns.Add(TBM_ROLL.ROLL_ID.ToString());

                // ロール情報を反映
                foreach (DataRow rollRow in editingRollList.Rows)
                {
                    // A role flag counts only when its text is exactly "1". The three checks do
                    // not exclude each other, so a row flagged for both add and delete appears in
                    // both addRoll and delRoll.
                    if (rollRow[COLUMNS_ROLLPG.ADD_ROLL_ID.ToString()].ToString().Equals("1"))
                    {
                        DataRow newRow = addRoll.NewRow();
                        newRow[TBM_ROLL.ROLL_ID.ToString()] = rollRow[TBM_ROLL.ROLL_ID.ToString()];
                        newRow[TBM_ROLL.ROLL_NAME.ToString()] = rollRow[TBM_ROLL.ROLL_NAME.ToString()];
                        addRoll.Rows.Add(newRow);
                        newRow = null;
                    }

                    // ロール変更
                    if (rollRow[COLUMNS_ROLLPG.MOD_ROLL_ID.ToString()].ToString().Equals("1"))
                    {
                        DataRow newRow = modRoll.NewRow();
                        newRow[TBM_ROLL.ROLL_ID.ToString()] = rollRow[TBM_ROLL.ROLL_ID.ToString()];
                        newRow[TBM_ROLL.ROLL_NAME.ToString()] = rollRow[TBM_ROLL.ROLL_NAME.ToString()];
                        modRoll.Rows.Add(newRow);
                        newRow = null;
                    }

                    // ロール削除
                    if (rollRow[COLUMNS_ROLLPG.DEL_ROLL_ID.ToString()].ToString().Equals("1"))
                    {
                        DataRow newRow = delRoll.NewRow();
                        newRow[TBM_ROLL.ROLL_ID.ToString()] = rollRow[TBM_ROLL.ROLL_ID.ToString()];

                        delRoll.Rows.Add(newRow);
                        newRow = null;
                    }
                }

                // 追加、変更、削除されたロールページ情報(権限一覧タブ)
                DataTable addRollPg = new DataTable();
                // The three role-page tables share the role ID column; delRollPg holds only
                // ROLL_ID, one row per deleted role.
                addRollPg.Columns.Add(TBM_ROLL_PG.ROLL_ID.ToString());
                addRollPg.Columns.Add(TBM_ROLL_PG.PG_ID.ToString());
                addRollPg.Columns.Add(TBM_ROLL_PG.ACCESS_FLAG.ToString());
                DataTable modRollPg = new DataTable();
                modRollPg.Columns.Add(TBM_ROLL_PG.ROLL_ID.ToString());
                modRollPg.Columns.Add(TBM_ROLL_PG.PG_ID.ToString());
                modRollPg.Columns.Add(TBM_ROLL_PG.ACCESS_FLAG.ToString());
                DataTable delRollPg = new DataTable();
                delRollPg.Columns.Add(TBM_ROLL_PG.ROLL_ID.ToString());

                // ロールページ情報反映部(権限一覧タブ)
                foreach (DataRow rowRollPg in editingRollPgList.Rows)
                {
                    // 新規ロール追加時
                    if (rowRollPg[COLUMNS_ROLLPG.ADD_ROLL_ID.ToString()].ToString().Equals("1"))
                    {
                        // Columns before index listConfAry_RollPg.GetLength(0) are skipped; each
                        // later column is one program, with its column name as PG_ID and its cell
                        // as the access flag. For example, with a first dimension of 4 and 7
                        // columns in total, columns 4 to 6 give three addRollPg rows for a new
                        // role.
                        for (int i = listConfAry_RollPg.GetLength(0); i < editingRollPgList.Columns.Count; i++)
                        {
                            DataRow newRow = addRollPg.NewRow();
                            newRow[TBM_ROLL_PG.ROLL_ID.ToString()] = rowRollPg[TBM_ROLL_PG.ROLL_ID.ToString()];
                            newRow[TBM_ROLL_PG.PG_ID.ToString()] = editingRollPgList.Columns[i].ColumnName;
                            newRow[TBM_ROLL_PG.ACCESS_FLAG.ToString()] = rowRollPg[i];
                            addRollPg.Rows.Add(newRow);
                        }
                        // A new role has nothing stored to compare against, so its rows skip the
                        // delete and modify checks. Here an add flag therefore wins over a delete
                        // flag, unlike in the role tables above.
                        continue;
                    }

                    // ロール削除時
                    if (rowRollPg[COLUMNS_ROLLPG.DEL_ROLL_ID.ToString()].ToString().Equals("1"))
                    {
                        // A deleted role sends one row with just its ID, and its access cells are
                        // not read.
                        DataRow newRow = delRollPg.NewRow();
                        newRow[TBM_ROLL_PG.ROLL_ID.ToString()] = rowRollPg[TBM_ROLL_PG.ROLL_ID.ToString()];
                        delRollPg.Rows.Add(newRow);
                        newRow = null;
                        continue;
                    }

                    for (int i = listConfAry_RollPg.GetLength(0); i < editingRollPgList.Columns.Count; i++)
                    {
                        // For an existing role, each program cell is matched in receiveRollPgList
                        // by both role ID and program ID.
                        string filter = TBM_ROLL_PG.ROLL_ID.ToString() + " = '" +
                        rowRollPg[TBM_ROLL_PG.ROLL_ID.ToString()] + "' and " +
                        TBM_ROLL_PG.PG_ID.ToString() + " = '" +
                        editingRollPgList.Columns[i].ColumnName + "'";
                        DataRow[] rows = receiveRollPgList.Select(filter);
                        if (rows.Length > 0)
                        {
                            // The grid cell's text is compared with the stored ACCESS_FLAG value
                            // taken as an object; only a difference adds a modRollPg row.
                            if (!rowRollPg[i].ToString().Equals(rows[0][TBM_ROLL_PG.ACCESS_FLAG.ToString()]))
                            {
                                DataRow newRow = modRollPg.NewRow();
                                newRow[TBM_ROLL_PG.ROLL_ID.ToString()] = rowRollPg[TBM_ROLL_PG.ROLL_ID.ToString()];
                                newRow[TBM_ROLL_PG.PG_ID.ToString()] = editingRollPgList.Columns[i].ColumnName;
                                newRow[TBM_ROLL_PG.ACCESS_FLAG.ToString()] = rowRollPg[i];
                                modRollPg.Rows.Add(newRow);
                                newRow = null;
                            }
                        }
                        else
                        {
                            // When there is no stored row for this role and program, the access
                            // entry is new and goes to addRollPg, even though the role itself
                            // already exists.
                            DataRow newRow = addRollPg.NewRow();
                            newRow[TBM_ROLL_PG.ROLL_ID.ToString()] = rowRollPg[TBM_ROLL_PG.ROLL_ID.ToString()];
                            newRow[TBM_ROLL_PG.PG_ID.ToString()] = editingRollPgList.Columns[i].ColumnName;
                            newRow[TBM_ROLL_PG.ACCESS_FLAG.ToString()] = rowRollPg[i];
                            addRollPg.Rows.Add(newRow);
                            newRow = null;
                        }
                    }
                }

                // The request object is created before the inner try and disposed in its finally,
                // whether the POST succeeds, returns false or throws.
                DmsWebRequest dwr = new DmsWebRequest(this);

                try
                {
                    // 登録処理
                    dwr.ProcId = ProcDefine.M0004;
                    dwr.WebAPI = WebAPIDefine.M0004DoProc;
                    dwr.ProcName = DmsLanguage.GetText(LabelId.ProcessHistory.ToString());

                    // POSTするデータを登録する
                    dwr.SetParams(SAVE_REQ_PARAMS.ProcType.ToString(), PROC_TYPE_SAVE);
                    dwr.SetParams(SAVE_REQ_PARAMS.AddGroup.ToString(), addGroup);
                    dwr.SetParams(SAVE_REQ_PARAMS.DelGroup.ToString(), delGroup);
                    dwr.SetParams(SAVE_REQ_PARAMS.AddMember.ToString(), addMember);
                    dwr.SetParams(SAVE_REQ_PARAMS.DelMember.ToString(), delMember);
                    dwr.SetParams(SAVE_REQ_PARAMS.AddUser.ToString(), addUser);
                    dwr.SetParams(SAVE_REQ_PARAMS.DelUser.ToString(), delUser);
                    dwr.SetParams(SAVE_REQ_PARAMS.AddRoll.ToString(), addRoll);
                    dwr.SetParams(SAVE_REQ_PARAMS.ModRoll.ToString(), modRoll);
                    dwr.SetParams(SAVE_REQ_PARAMS.DelRoll.ToString(), delRoll);
                    dwr.SetParams(SAVE_REQ_PARAMS.AddRollPg.ToString(), addRollPg);
                    dwr.SetParams(SAVE_REQ_PARAMS.ModRollPg.ToString(), modRollPg);
                    dwr.SetParams(SAVE_REQ_PARAMS.DelRollPg.ToString(), delRollPg);

                    // DoPostAsync(true) reports whether the post succeeded; on false nothing more
                    // happens here and the form stays open.
                    bool res = await dwr.DoPostAsync(true);

                    if (res)
                    {
                        // Without license management, the reply is judged by its message ID alone.
                        // Only I0001 clears isChange before closing the form; any other ID leaves
                        // the form open with its edits.
                        if (!OptionSettings.IsLicenseManagement())
                        {
                            // メッセージ
                            switch (dwr.ResMessageId)
                            {
                                case "I0001":
                                    this.isChange = false;
                                    this.Close();
                                    break;
                            }
                        }
                        else
                        {
                            // With license management on, the reply JSON must carry CheckLicense.
                            // The value "1" means the check passed, and the same I0001 handling
                            // applies.
                            string CheckLicense = dwr.ResJson["CheckLicense"].ToString();
                            if (CheckLicense == "1")
                            {
                                // メッセージ
                                switch (dwr.ResMessageId)
                                {
                                    case "I0001":
                                        this.isChange = false;
                                        this.Close();
                                        break;
                                }
                            }
                            else
                            {
                                // Any other CheckLicense value is treated as a license failure.
                                // All four fields below must be present in ResJson and LastErrCode
                                // must convert to Int32, or the outer catch reports the exception.
                                string ErrorFeatureName = dwr.ResJson["FeatureName"].ToString();
                                string LoginVersion = dwr.ResJson["LoginVersion"].ToString();
                                int LastErrCode = (Int32)dwr.ResJson["LastErrCode"];
                                string LastErrMsg = dwr.ResJson["LastErrMsg"].ToString();

                                // This log line records the error code held by UserInfo, not
                                // LastErrCode from this reply.
                                StecLogger.InfoFormat("License Error :" + UserInfo.GetInstance().LicenseErrorCode);
                                // Codes 5001 and 5002 each have their own message, C0033 and
                                // C0034, shown with no parameters.
                                if (LastErrCode == 5001)
                                {
                                    DMSMessageBox.ShowMessage("C0033");
                                }
                                else if (LastErrCode == 5002)
                                {
                                    DMSMessageBox.ShowMessage("C0034");
                                }
                                else
                                {
                                    StecLogger.InfoFormat("FeatureName:" + ErrorFeatureName);
                                    StecLogger.InfoFormat("LoginVersion :" + LoginVersion);
                                    // When LicenseData.ErrorMessage returns a text for the code,
                                    // that text goes into message C0021 as the fourth of five
                                    // parameters; otherwise C0035 is shown with the four raw
                                    // values.
                                    if (LicenseData.ErrorMessage(LastErrCode) != null)
                                    {
                                        string[] msg = new string[5] 
                                        { 
                                            ErrorFeatureName, 
                                            LoginVersion,
                                            LastErrCode.ToString(),
                                            LicenseData.ErrorMessage(LastErrCode),
                                            LastErrMsg
                                        };
                                        DMSMessageBox.ShowMessage("C0021", msg);

                                        // The owning window is taken from Owner, or from OwnerForm
                                        // when Owner is null; if it is a G0002_Main, its status
                                        // message is cleared after the dialog.
                                        System.Windows.Forms.Form frm = this.Owner ?? this.OwnerForm;

                                        if (frm is G0002_Main)
                                        {
                                            ((G0002_Main)frm).StatusMessage = "";
                                        }
                                    }
                                    else
                                    {
                                        string[] msg = new string[4] 
                                        { 
                                            ErrorFeatureName, 
                                            LoginVersion,
                                            LastErrCode.ToString(),
                                            LastErrMsg 
                                        };
                                        DMSMessageBox.ShowMessage("C0035", msg);

                                        System.Windows.Forms.Form frm = this.Owner ?? this.OwnerForm;

                                        if (frm is G0002_Main)
                                        {
                                            ((G0002_Main)frm).StatusMessage = "";
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
                finally
                {
                    if (dwr != null)
                    {
                        ((IDisposable)dwr).Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are reported with the current user ID and this form's name, and the
                // form stays open.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// Closes without saving, so the edits are not sent; any exception raised by Close is
        /// reported the same way as in the save handler.
        /// </summary>
        private async void Btn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
    }
}

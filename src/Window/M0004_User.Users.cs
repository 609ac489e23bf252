/*
 * This partial form handles the buttons and the selection event of a user-management screen. Users
 * can be added to or removed from the group chosen in the tree, roles and users are edited in
 * dialogs, and a user is deleted through a web request. The handlers work on DataTables bound to
 * two spreads (Spr_User, Spr_Member) and on the shared tables editingRollList and
 * editingRollPgList. After changing membership they call addGroupMember or delGroupMember and then
 * refreshNowGroup, so the user's current-group data stays in step. Every handler catches its
 * exceptions and reports them through DmsSendException.doAsync with the login user id and the form
 * name.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Trans;
using FarPoint.Win.Spread;
using FarPoint.Win;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace DrawingManagement.Window
{
    /// <summary>
    /// ユーザー情報管理画面
    /// </summary>
    public partial class M0004_User : DmsBaseForm
    {
        /// <summary>
        /// 追加在籍に追加ボタンクリックイベントハンドラー
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントの EventArgs</param>
        private async void Btn_AddMember_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a group selected in the tree there is nothing to join, so the handler
                // exits without doing anything.
                if (string.IsNullOrWhiteSpace(selectedNodeGroupID)) { return; }

                CellRange[] selections = Spr_User.ActiveSheet.GetSelections();
                if (selections.Length == 0) { return; }
                DataTable users = (DataTable)Spr_User.DataSource;
                DataTable member = (DataTable)Spr_Member.DataSource;
                // selections[0].Row is used as a row index into the bound DataTable, so only the
                // top row of the first selected range is added.
                DataRow userData = users.Rows[selections[0].Row];
                // The filter is built by joining text and quoting the USER_ID. If the member table
                // already holds that id, the handler returns and no duplicate row is added.
                DataRow[] rows = member.Select(TBM_USER.USER_ID.ToString() + " ='" + userData[TBM_USER.USER_ID.ToString()] + "'");
                if (rows.Length != 0) { return; }

                DataRow addRow = member.NewRow();
                addRow[TBM_USER.USER_ID.ToString()] = userData[TBM_USER.USER_ID.ToString()];
                addRow[TBM_USER.USER_NAME.ToString()] = userData[TBM_USER.USER_NAME.ToString()];
                addRow[TBM_USER.USER_NAME_KANA.ToString()] = userData[TBM_USER.USER_NAME_KANA.ToString()];
                member.Rows.Add(addRow);
                // The grid is rebound to a kana-sorted copy, so later reads of
                // Spr_Member.DataSource return that copy rather than the member table edited
                // above.
                Spr_Member.DataSource = SortKana(member.Copy());

                // Membership is recorded first and refreshNowGroup runs after it, so the user's
                // current-group data reflects the new group.
                addGroupMember(userData, selectedNodeGroupID);
                refreshNowGroup(userData);

                // isChange marks the screen as holding unsaved edits; the CSV and button
                // enablement are then recomputed from the new state.
                isChange = true;

                SetCSVControlEnable();
                setButtonControl();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// 削除在籍に削除ボタンクリックイベントハンドラー
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントの EventArgs</param>
        private async void Btn_DelMember_Click(object sender, EventArgs e)
        {
            try
            {
                CellRange[] selections = Spr_Member.ActiveSheet.GetSelections();
                if (selections.Length == 0) { return; }
                DataTable member = (DataTable)Spr_Member.DataSource;
                string userId = member.Rows[selections[0].Row][TBM_USER.USER_ID.ToString()].ToString();
                // RemoveAt takes the row out of the collection instead of marking it deleted.
                // AcceptChanges then commits whatever pending state the table holds.
                member.Rows.RemoveAt(selections[0].Row);
                member.AcceptChanges();

                // The full user row is looked up by id in the user grid's table. If no row is
                // found, the handler returns after the member row is already gone, and group
                // membership is left as it was.
                DataRow[] users = ((DataTable)Spr_User.DataSource).Select(TBM_USER.USER_ID.ToString() + " ='" + userId + "'");
                if (users.Length == 0) { return; }
                DataRow userData = users[0];

                delGroupMember(userData, selectedNodeGroupID);
                refreshNowGroup(userData);

                isChange = true;

                SetCSVControlEnable();
                setButtonControl();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// システム管理役割ボタンクリックイベントハンドラー
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントの EventArgs</param>
        private async void btn_RollConfig_Click(object sender, EventArgs e)
        {
            try
            {
                // The role dialog receives the current role/program table, the user table and
                // receiveAccessList, and inherits the screen's read-only mode.
                var form = new M0004_Roll(editingRollPgList, (DataTable)Spr_User.DataSource, receiveAccessList);
                form.isReadOnly = isReadOnly;
                form.ShowDialogForm(this);
                DataTable editedRolePg = form.EditedRollPgList;

                // A null EditedRollPgList leaves both editing tables and the user rows unchanged.
                if (!(editedRolePg is null))
                {
                    // The screen keeps its own copy, so later changes to the dialog's table do not
                    // reach editingRollPgList.
                    editingRollPgList = editedRolePg.Copy();

                    // editingRollList is rebuilt from scratch. It is cleared, then each edited row
                    // is copied in with its ROLL_ID, ROLL_NAME and its ADD, MOD and DEL flag
                    // columns.
                    editingRollList.Clear();
                    foreach (DataRow row in editingRollPgList.Rows)
                    {
                        // 編集後の役割データリスト作成
                        DataRow pg = editingRollList.NewRow();
                        pg[TBM_ROLL.ROLL_ID.ToString()] = row[TBM_ROLL.ROLL_ID.ToString()];
                        pg[TBM_ROLL.ROLL_NAME.ToString()] = row[TBM_ROLL.ROLL_NAME.ToString()];
                        pg[COLUMNS_ROLLPG.ADD_ROLL_ID.ToString()] = row[COLUMNS_ROLLPG.ADD_ROLL_ID.ToString()];
                        pg[COLUMNS_ROLLPG.MOD_ROLL_ID.ToString()] = row[COLUMNS_ROLLPG.MOD_ROLL_ID.ToString()];
                        pg[COLUMNS_ROLLPG.DEL_ROLL_ID.ToString()] = row[COLUMNS_ROLLPG.DEL_ROLL_ID.ToString()];
                        editingRollList.Rows.Add(pg);
                    }

                    // 更新対象のユーザ行の役割名を更新
                    DataRow[] updRows = editingRollPgList.Select(COLUMNS_ROLLPG.MOD_ROLL_ID.ToString() + " = '1'");
                    // Rows whose MOD_ROLL_ID is "1" hold renamed roles. For each one, every user
                    // row with the same ROLL_ID gets the new ROLL_NAME. For example, if role R01
                    // is renamed, all users holding R01 show the new name.
                    if (updRows.Length > 0)
                    {
                        foreach (var updRow in updRows)
                        {
                            DataRow[] trgRows = ((DataTable)Spr_User.DataSource).Select(TBM_ROLL.ROLL_ID.ToString() + " = '" + updRow[TBM_ROLL.ROLL_ID.ToString()] + "'");
                            foreach(var trg in trgRows)
                            {
                                trg[TBM_ROLL.ROLL_NAME.ToString()] = updRow[TBM_ROLL.ROLL_NAME.ToString()];
                            }
                        }
                    }

                    isChange = true;
                    SetCSVControlEnable();
                }
                form.Dispose();

            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// 新規作成ボタンクリックイベントハンドラー
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントの EventArgs</param>
        private async void Btn_AddUser_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable orgUserList = (DataTable)Spr_User.DataSource;
                var form = new M0004_Dialog();
                form.AllUserId = userIdList;
                // NewRow gives a detached row with the user table's schema. It joins the table
                // only if the dialog returns an edited row. The dialog also receives the list of
                // known user ids.
                form.UserRow = orgUserList.NewRow();

                // Clone copies the schema only. The loop then imports every role except those
                // whose DEL_ROLL_ID is "1", so the dialog cannot offer roles flagged for deletion.
                DataTable orgRollList = editingRollList.Clone();

                // 編集対象以外のレコードを表示データにセット
                foreach (DataRow row in editingRollList.Rows)
                {
                    // 追加不可に変更されたものは編集済みレコードでも削除する
                    if ("1".Equals(row[COLUMNS_ROLLPG.DEL_ROLL_ID.ToString()]))
                    {
                        continue;
                    }

                    // 編集対象以外のレコードを追加
                    orgRollList.ImportRow(row);
                }
                form.RollList = orgRollList;

                form.isReadOnly = isReadOnly;
                form.ShowDialogForm(this);
                DataRow editedUserRow = form.EditedRow;

                if (!(editedUserRow is null))
                {
                    // The dialog's returned row is added to the bound table, and the grid is then
                    // rebound to a sorted copy.
                    orgUserList.Rows.Add(editedUserRow);
                    Spr_User.DataSource = SortKana(orgUserList.Copy());
                    JugdeVisible();

                    // The new id is added to userIdList, so later dialogs receive it among the
                    // known ids.
                    userIdList.Add(editedUserRow[TBM_USER.USER_ID.ToString()].ToString());

                    isChange = true;
                    SetCSVControlEnable();
                    setButtonControl();
                }
                form.Dispose();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// 変更ボタンクリックイベントハンドラー
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントの EventArgs</param>
        private async void Btn_EditUser_Click(object sender, EventArgs e)
        {
            try
            {
                // GetSelection(0) gives the first selected range. A null result means there is no
                // selection, and nothing is edited.
                CellRange cr = Spr_User.ActiveSheet.GetSelection(0);
                if (cr == null)
                {
                    return;
                }

                DataRow currentRow = ((DataTable)Spr_User.DataSource).Rows[cr.Row];

                var form = new M0004_Dialog();

                form.AllUserId = userIdList;
                form.UserRow = currentRow;

                DataTable orgRollList = editingRollList.Clone();

                // 編集対象以外のレコードを表示データにセット
                foreach (DataRow row in editingRollList.Rows)
                {
                    // 追加不可に変更されたものは編集済みレコードを読み込まない
                    if ("1".Equals(row[COLUMNS_ROLLPG.DEL_ROLL_ID.ToString()]))
                    {
                        continue;
                    }

                    // 編集対象以外のレコードを追加
                    orgRollList.ImportRow(row);
                }
                form.RollList = orgRollList;

                form.isReadOnly = isReadOnly;
                form.ShowDialogForm(this);
                DataRow editedUserRow = form.EditedRow;

                if (!(editedUserRow is null))
                {
                    // Inside BeginEdit/EndEdit, ItemArray replaces every column of the existing
                    // row with the dialog's values.
                    currentRow.BeginEdit();

                    currentRow.ItemArray = editedUserRow.ItemArray;

                    // DEL_USER is derived from EIGYOBI_DEL: "1" becomes "1", and any other value
                    // becomes an empty string.
                    currentRow[COLUMNS_USER.DEL_USER.ToString()] = currentRow[COMMON.EIGYOBI_DEL.ToString()].ToString().Equals("1") ? "1" : string.Empty;

                    // 垢BAN状態に倒された場合は現在の在籍から除外
                    if (currentRow[COLUMNS_USER.DEL_USER.ToString()].Equals("1"))
                    {
                        // Tree_Group_AfterSelect is raised for the selected node both before and
                        // after the group removals, so the member view is reloaded around them.
                        Tree_Group_AfterSelect(Tree_Group, new TreeViewEventArgs(Tree_Group.SelectedNode));
                        // NOW_GROUP_ID is split on SEPARATE_CHARS with empty entries dropped. For
                        // example, "G1" + separator + "G2" yields G1 and G2, and the user is
                        // removed from each.
                        string[] belongingGroup = currentRow[COLUMNS_USER.NOW_GROUP_ID.ToString()].ToString().Split(new string[] { SEPARATE_CHARS }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (var groupid in belongingGroup)
                        {
                            delGroupMember(currentRow, groupid);
                        }

                        // 現在の在籍を更新
                        refreshNowGroup(currentRow);

                        Tree_Group_AfterSelect(Tree_Group, new TreeViewEventArgs(Tree_Group.SelectedNode));
                    }
                    else
                    {
                        // For a user who is not deleted, the edited id is added to userIdList only
                        // if it is not already there, so the list holds no duplicates.
                        if (!userIdList.Contains(editedUserRow[TBM_USER.USER_ID.ToString()].ToString()))
                        {
                            userIdList.Add(editedUserRow[TBM_USER.USER_ID.ToString()].ToString());
                        }
                    }

                    currentRow.EndEdit();
                    // The grid is rebound to a sorted copy only after EndEdit, so the copy carries
                    // the committed values.
                    Spr_User.DataSource = SortKana(((DataTable)Spr_User.DataSource).Copy());
                    JugdeVisible();
                    setButtonControl();

                    isChange = true;
                    SetCSVControlEnable();
                }
                form.Dispose();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// 削除ボタンクリックイベントハンドラー
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントの EventArgs</param>
        private async void Btn_DelUser_Click(object sender, EventArgs e)
        {
            try
            {
                CellRange cr = Spr_User.ActiveSheet.GetSelection(0);
                if (cr == null)
                {
                    return;
                }

                DataRow currentRow = ((DataTable)Spr_User.DataSource).Rows[cr.Row];

                // The using block disposes the request. ProcId and WebAPI select the user-delete
                // call, and the user's USER_ID is its only parameter.
                using (DmsWebRequest request = new DmsWebRequest(this))
                {
                    request.ProcId = ProcDefine.P0004;
                    request.WebAPI = WebAPIDefine.User_Del;

                    request.SetParams(nameof(TBM_USER.USER_ID), currentRow[nameof(TBM_USER.USER_ID)].ToString());
                    // リクエスト実行
                    if (request.DoPostAsync().Result)
                    {
                        // This block runs only when the post returns true. Reading .Result waits
                        // for the call to finish before continuing. Message id "I0001" is the
                        // success case; any other id is thrown as a LogicException carrying the id
                        // and its arguments, which the catch below reports.
                        switch (request.ResMessageId)
                        {
                            // 削除成功
                            case "I0001":
                                // On success the row stays in the table and is marked deleted by
                                // setting both DEL_USER and EIGYOBI_DEL to "1".
                                currentRow.BeginEdit();
                                currentRow[COLUMNS_USER.DEL_USER.ToString()] = "1";

                                currentRow[COMMON.EIGYOBI_DEL.ToString()] = "1";

                                currentRow.EndEdit();

                                // The user is then removed from every group listed in
                                // NOW_GROUP_ID, the same way as when an edit sets the deleted
                                // flag. After that, refreshNowGroup runs and the tree selection is
                                // raised again to reload the member view.
                                string[] belongingGroup = currentRow[COLUMNS_USER.NOW_GROUP_ID.ToString()].ToString().Split(new string[] { SEPARATE_CHARS }, StringSplitOptions.RemoveEmptyEntries);
                                foreach (var groupid in belongingGroup)
                                {
                                    delGroupMember(currentRow, groupid);
                                }
                                refreshNowGroup(currentRow);
                                Tree_Group_AfterSelect(Tree_Group, new TreeViewEventArgs(Tree_Group.SelectedNode));
                                isChange = true;
                                SetCSVControlEnable();
                                JugdeVisible();
                                setButtonControl();
                                break;

                            default:
                                throw new Stec.Common.Exception.LogicException(request.ResMessageId, request.ResMessageArgs);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// スプレッド選択変更のイベントハンドラー
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントの EventArgs</param>
        private async void Spr_User_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Any selection in the user grid is cleared as soon as it changes, and
                // JugdeVisible then runs.
                Spr_User.ActiveSheet.ClearSelection();
                JugdeVisible();
            }
            catch(Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }
    }
}

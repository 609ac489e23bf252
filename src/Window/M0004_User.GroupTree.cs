/*
 * Manages the group tree on the user screen and keeps it in step with the user and member spreads.
 * Selecting a node fills Spr_Member with the non-deleted users from Spr_User's table whose
 * NOW_GROUP_ID contains that group's id between "-@$!-" delimiters. The label-edit handlers accept
 * a new name only if it is non-blank, at most 256 bytes and unique among its siblings, and they
 * use treeMsgFlg to handle the edit that BeginEdit reopens after a rejection. The add, delete and
 * rename buttons change the tree, set isChange and refresh the CSV button state, and every handler
 * passes exceptions to DmsSendException.doAsync.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Utility;
using DrawingManagementCommon;
using FarPoint.Win.Spread;

using System.Data;
using DrawingManagementCommon.Error;





namespace DrawingManagement.Window
{
    public partial class M0004_User : DmsBaseForm
    {

        #region 子ユーザー一覧描画

        /// <summary>
        /// ノードクリック時に子ノードの所属ユーザー抽出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Tree_Group_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // The node Tag is the dictionary built for each group, so the GROUP_ID key gives
                // the id used for the user filter.
                selectedNodeGroupID = ((IDictionary<string, string>)e.Node.Tag)[TBM_USER_GROUP.GROUP_ID.ToString()];
                // With a blank id the member list is left as it was, but setButtonControl below
                // still runs.
                if (!string.IsNullOrWhiteSpace(selectedNodeGroupID))
                {
                    // Wrapping the id in the delimiter on both sides stops partial matches: group
                    // 3 matches "-@$!-3-@$!-" but not "-@$!-13-@$!-". Users whose DEL_USER is set
                    // are excluded, so only a null or empty value passes.
                    string selectstring = COLUMNS_USER.NOW_GROUP_ID + " like '%-@$!-" + selectedNodeGroupID + "-@$!-%' and "
                                        + string.Format("({0} is null or {1} = '')", COLUMNS_USER.DEL_USER, COLUMNS_USER.DEL_USER);


                    // 指定したセルに値を入れる
                    DataRow[] dtUserlist = ((DataTable)Spr_User.DataSource).Select(
                                               selectstring, TBM_USER.USER_ID.ToString() + " ASC");

                    // スプレッドの指定したセルに入れる
                    DataTable dt = (DataTable)Spr_Member.DataSource;
                    // The member table is cleared in place, and only the three name and id columns
                    // are copied into new rows, so its own schema is kept.
                    dt.Rows.Clear();
                    foreach (DataRow dr in dtUserlist)
                    {
                        DataRow dtnow = dt.NewRow();
                        dtnow[TBM_USER.USER_ID.ToString()] = dr[TBM_USER.USER_ID.ToString()];
                        dtnow[TBM_USER.USER_KANJI_NM.ToString()] = dr[TBM_USER.USER_KANJI_NM.ToString()];
                        dtnow[TBM_USER.USER_ROOMA_NM.ToString()] = dr[TBM_USER.USER_ROOMA_NM.ToString()];

                        dt.Rows.Add(dtnow);
                    }
                    // The rows go in by USER_ID ascending from the Select, and the spread is then
                    // bound to the table that SortKana returns for a copy.
                    this.Spr_Member.DataSource = SortKana(dt.Copy());
                }
                setButtonControl();
            }
            catch (Exception ex)
            {
                await DrawingManagementCommon.Error.DmsSendException.doAsync(ex,
                                            DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, this.Name);
            }
        }

        #endregion

        /// <summary>
        /// ノードラベル変更時イベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Tree_Group_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {
                // Edits that end while the form is closing are ignored, so no message or node
                // removal happens then.
                if (formClosingFlg) { return; }

                string oldNode = "";
                // A null Label means the edit was cancelled or the text was not changed. Those
                // cases are handled in the else branch.
                if (e.Label != null)
                {
                    // 空の場合はメッセージを出して終了する
                    if (string.IsNullOrWhiteSpace(e.Label))
                    {

                        // メッセージがまだの場合のみメッセージを出す
                        if (!treeMsgFlg)
                        {
                            // ノードラベルは未入力のままとならないように
                            oldNode = e.Node.Text;
                            // The rejected text is shown only while the message is up. The old
                            // text is then restored, the edit cancelled and reopened, and
                            // treeMsgFlg is set so the next AfterLabelEdit from that reopened edit
                            // shows no second message.
                            e.Node.Text = e.Label;
                            DMSMessageBox.ShowMessage("E0001", DmsLanguage.GetText(LabelId.LBL_0323.ToString()));
                            e.Node.Text = oldNode;
                            e.CancelEdit = true;
                            e.Node.BeginEdit();

                            treeMsgFlg = true;
                        }
                        else
                        {
                            // This is the second blank result after a message: editing reopens
                            // silently and the flag is cleared, so a later blank entry warns
                            // again.
                            e.Node.BeginEdit();
                            treeMsgFlg = false;
                        }

                        return;
                    }

                    // バイト数制限チェック(全角、半角を考慮)
                    if (StringUtility.GetByteCount(e.Label) > 256)
                    {
                        // ノードラベルは未入力のままとならないように
                        oldNode = e.Node.Text;
                        // The same show, restore, cancel and reopen pattern is used. The message
                        // gets the label name, the 256 limit and the actual byte count.
                        e.Node.Text = e.Label;
                        DMSMessageBox.ShowMessage("E0004",
                                DmsLanguage.GetText(LabelId.LBL_0323.ToString()),
                                "256",
                                StringUtility.GetByteCount(e.Label).ToString());
                        e.Node.Text = oldNode;
                        e.CancelEdit = true;
                        e.Node.BeginEdit();

                        treeMsgFlg = true;
                        return;
                    }

                    // 同一グループにすでに同じ名称が存在したら
                    if (e.Node.Parent != null)
                    {
                        // 親ノードと比較
                        foreach (TreeNode matchNode in e.Node.Parent.Nodes)
                        {
                            // string.Equals is an exact, case-sensitive comparison. The index
                            // check skips the edited node itself, so keeping its own name is not a
                            // duplicate.
                            if (e.Label.Equals(matchNode.Text))
                            {
                                if (e.Node.Index != matchNode.Index)
                                {
                                    // ノードラベルは未入力のままとならないように
                                    oldNode = e.Node.Text;
                                    e.Node.Text = matchNode.Text;
                                    DMSMessageBox.ShowMessage("E0022", DmsLanguage.GetText(LabelId.LBL_0323.ToString()));
                                    e.Node.Text = oldNode;
                                    e.CancelEdit = true;
                                    e.Node.BeginEdit();
                                    treeMsgFlg = true;
                                    return;
                                }
                            }
                        }
                    }

                    // The label is written to the selected node. Both Btn_AddGroup_Click and
                    // Btn_ChangeGroupName_Click select the node before calling BeginEdit.
                    Tree_Group.SelectedNode.Text = e.Label;

                    // タグにはグループ情報の連想配列を格納する
                    IDictionary<string, string> dicHier = (IDictionary<string, string>)e.Node.Tag;
                    // This uses the same delimiter filter as the selection handler, so every
                    // active user in the renamed group is passed to refreshNowGroup.
                    string selectstring = COLUMNS_USER.NOW_GROUP_ID + " like '%-@$!-" + dicHier[TBM_USER_GROUP.GROUP_ID.ToString()] + "-@$!-%' and "
                                        + string.Format("({0} is null or {1} = '')", COLUMNS_USER.DEL_USER, COLUMNS_USER.DEL_USER);


                    // 指定したセルに値を入れる
                    DataRow[] dtUserlist = ((DataTable)Spr_User.DataSource).Select(selectstring);

                    if (dtUserlist.Length != 0)
                    {
                        foreach (DataRow dr in dtUserlist)
                        {
                            refreshNowGroup(dr);
                        }
                    }

                    // isChange marks unsaved changes and drives the CSV button state.
                    isChange = true;
                    // CSVボタン活性状態の変更
                    SetCSVControlEnable();

                }
                else
                {
                    // ノードラベルは未入力のままとならないように
                    if (!treeMsgFlg)
                    {
                        // A node that still has blank text, such as a new node from
                        // Btn_AddGroup_Click whose edit was cancelled, is deleted rather than left
                        // unnamed.
                        if (string.IsNullOrWhiteSpace(e.Node.Text))
                        {
                            e.Node.Remove();
                            setButtonControl();
                            return;
                        }
                    }
                    else
                    {
                        // A null label right after a rejection message reopens editing instead of
                        // removing the node, then clears the flag.
                        e.Node.BeginEdit();
                        treeMsgFlg = false;
                        return;
                    }
                }

                // Reached after a successful rename, or after a cancelled edit on a named node, so
                // the next rejection starts a fresh message cycle.
                treeMsgFlg = false;
            }
            catch (Exception ex)
            {
                await DrawingManagementCommon.Error.DmsSendException.doAsync(ex,
                                            DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, this.Name);
            }

        }

        /// <summary>
        /// ノードラベル変更チェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Tree_Group_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {
                // Root nodes have no parent and cannot be renamed. Btn_DelGroup_Click likewise
                // refuses to delete them.
                if (e.Node.Parent == null)
                {
                    e.CancelEdit = true;
                }
            }
            catch (Exception ex)
            {
                await DrawingManagementCommon.Error.DmsSendException.doAsync(ex,
                                            DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, this.Name);
            }


        }



        /// <summary>
        /// 上へ移動用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_UpGroup_Click(object sender, EventArgs e)
        {
            try
            {
                // true is passed for an upward move, while the down button passes false.
                GroupIndexExchange(true);
            }
            catch (Exception ex)
            {
                await DrawingManagementCommon.Error.DmsSendException.doAsync(ex,
                                            DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 下へ移動用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_DownGroup_Click(object sender, EventArgs e)
        {
            try
            {
                GroupIndexExchange(false);
            }
            catch (Exception ex)
            {
                await DrawingManagementCommon.Error.DmsSendException.doAsync(ex,
                                            DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// グループ追加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_AddGroup_Click(object sender, EventArgs e)
        {
            try
            {
                // A node must be selected because the new group's parent id and tree number come
                // from its Tag.
                if (this.Tree_Group.SelectedNode == null) { return; }
                var dicHierClick = (IDictionary<string, string>)this.Tree_Group.SelectedNode.Tag;

                // No child is added at MAX_GROUP_LEVEL, which limits tree depth. TreeNode.Level
                // counts from 0 at the root.
                if (this.Tree_Group.SelectedNode.Level == MAX_GROUP_LEVEL) { return; }

                // Each new group gets NEW_STRING plus this counter as its id, so ids stay unique
                // within the session; after two additions the counter is 2. The prefix lets
                // Btn_DelGroup_Click tell unsaved groups apart.
                this.newGroupId += 1;

                // ノードを追加
                TreeNode newNode = new TreeNode();

                IDictionary<string, string> hieList = new Dictionary<string, string>();
                hieList.Add(TBM_USER_GROUP.GROUP_ID.ToString(), NEW_STRING + this.newGroupId);
                // The WORKFLOW_ID key holds the parent's GROUP_ID. TREE_NO is the parent's value
                // plus one, so a parent with "2" gives "3", and a non-numeric value throws into
                // the catch.
                hieList.Add(TBM_USER_GROUP.WORKFLOW_ID.ToString(), dicHierClick[TBM_USER_GROUP.GROUP_ID.ToString()]);
                hieList.Add(TBM_USER_GROUP.TREE_NO.ToString(), (System.Convert.ToInt32(dicHierClick[TBM_USER_GROUP.TREE_NO.ToString()]) + 1).ToString());
                newNode.Tag = hieList;
                // The text starts empty so that cancelling the first edit removes the node in
                // Tree_Group_AfterLabelEdit.
                newNode.Text = "";


                this.Tree_Group.SelectedNode.Nodes.Add(newNode);


                // ノードに移動
                this.Tree_Group.SelectedNode = newNode;

                // ノードを編集できる状態にする
                this.Tree_Group.LabelEdit = true;
                // LabelEdit is turned on first because TreeNode.BeginEdit throws
                // InvalidOperationException when the tree does not allow label editing.
                this.Tree_Group.SelectedNode.BeginEdit();
                isChange = true;

                // CSVボタン活性状態の変更
                SetCSVControlEnable();
            }
            catch (Exception ex)
            {
                await DrawingManagementCommon.Error.DmsSendException.doAsync(ex,
                                            DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// グループ削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_DelGroup_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.Tree_Group.SelectedNode == null) { return; }
                // The root group cannot be deleted.
                if (this.Tree_Group.SelectedNode.Parent == null) { return; }


                // The selected id comes first, and getChildNodesGroupId is given the list and node
                // to add the groups below it.
                List<string> groupId = new List<string>();
                IDictionary<string, string> dicHierClick = (IDictionary<string, string>)this.Tree_Group.SelectedNode.Tag;

                // 配下のノードも含めて削除するためグループを格納
                groupId.Add(dicHierClick[TBM_USER_GROUP.GROUP_ID.ToString()]);

                // 配下のクループ取得
                getChildNodesGroupId(groupId, this.Tree_Group.SelectedNode);



                string selectString = "";
                // "(1 <> 1" is always false and seeds the OR chain so each id can append " or ..."
                // the same way. Two ids give "(1 <> 1 or X like ... or X like ...) and
                // (deleted-user check)".
                selectString = "(1 <> 1";

                // 検索文を作成
                foreach (string searchgrp in groupId)
                {
                    selectString = selectString + " or " + COLUMNS_USER.NOW_GROUP_ID + " like '%-@$!-" + searchgrp + "-@$!-%'";
                }
                selectString = selectString + ")" + " and " + string.Format("({0} is null or {1} = '')", COLUMNS_USER.DEL_USER, COLUMNS_USER.DEL_USER);


                // 指定したセルに値を入れる
                DataRow[] dtUserlist = ((DataTable)Spr_User.DataSource).Select(selectString);

                // Confirmation is asked only when active users belong to a group being removed.
                // Answering No returns before the tree or any user row is changed.
                if (dtUserlist.Length != 0)
                {
                    // 所属グループが紐づいているユーザが存在した場合、もう一度確認メッセージ。
                    if (DMSMessageBox.ShowMessage("Q0007") == DialogResult.No)
                    {
                        return;
                    }

                    foreach (DataRow dr in dtUserlist)
                    {
                        foreach (string searchgrp in groupId)
                        {
                            // Each affected user is passed to delGroupMember once for every
                            // removed id, then to refreshNowGroup once.
                            delGroupMember(dr,searchgrp);
                        }
                        refreshNowGroup(dr);
                    }
                }



                // The parent is captured before Remove so the selection can move to it afterwards.
                TreeNode rmvNode = this.Tree_Group.SelectedNode.Parent;
                this.Tree_Group.SelectedNode.Remove();
                this.Tree_Group.SelectedNode = rmvNode;
                this.Tree_Group.Focus();

                // 新規でノードを追加したのと同時に削除した場合はリストアップもしない
                foreach (string searchgrp in groupId)
                {
                    // 新規生成のグループIDは削除リストに加えない
                    if (!searchgrp.StartsWith(NEW_STRING))
                    {
                        // Only ids without the NEW_STRING prefix are listed for deletion, because
                        // groups added in this session are dropped with the node alone.
                        delGroupIdList.Add(searchgrp);
                    }
                }



                isChange = true;

                SetCSVControlEnable();
            }
            catch (Exception ex)
            {
                await DrawingManagementCommon.Error.DmsSendException.doAsync(ex,
                                            DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// ノードの編集ボタンイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_ChangeGroupName_Click(object sender, EventArgs e)
        {
            try
            {
                // The root node can also reach BeginEdit here, but Tree_Group_BeforeLabelEdit
                // cancels that edit. isChange is set even if the rename is later cancelled.
                if (this.Tree_Group.SelectedNode == null) { return; }

                // ノードを編集できる状態にする
                this.Tree_Group.LabelEdit = true;
                this.Tree_Group.SelectedNode.BeginEdit();
                isChange = true;

                // CSVボタン活性状態の変更
                SetCSVControlEnable();
            }
            catch (Exception ex)
            {
                await DrawingManagementCommon.Error.DmsSendException.doAsync(ex,
                                            DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, this.Name);
            }
        }
    }
}

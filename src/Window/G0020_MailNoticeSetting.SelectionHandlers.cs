/*
 * The partial form's handlers keep three pairs of mail-notice recipient lists: groups, users and
 * attribute items. A select handler copies the first selected row of a candidate ListView into the
 * matching selected ListView, unless a row with the same displayed values is already there. It
 * also adds a DataTable row that holds only one key value. An unselect handler removes the item at
 * one index from both the selected ListView and its DataTable, so the two must keep the same
 * order. Input-check handlers clear the error color and, when the candidate table has rows, run a
 * 256-character length check; exceptions go to DmsSendException.doAsync.
 */
using System;
using System.Windows.Forms;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.Validation;

namespace DrawingManagement.Window
{
    public partial class G0020_MailNoticeSetting : DmsBaseForm
    {
        ///メール通知先（グループ）の入力値チェック
        private async void A04A150_BtnBgnRegister_Click(object sender, EventArgs e)
        {
            // An async void handler has no caller to receive an exception, so every failure in the
            // check is caught below and reported instead of reaching the message loop.
            try
            {
                // Clears any earlier error highlight first, so a value that is now valid no longer
                // shows as an error.
                Txt_Group.ResetErrorColor();

                //グループリスト
                if (groupList.Rows.Count > 0)
                {
                    // The check runs only when the group candidate table holds rows; 256 is the
                    // maximum length passed to the validator, labelled with the localized group
                    // caption.
                    Validator.ValidateLength(DmsLanguage.GetText(LabelId.Grp_AuthorityGrp_label_1), Txt_Group, 256);
                    //テキストボックスの上書き防止
                    setDispList(LIST_TYPE.GROUP);
                }

            }
            catch (Exception exc)
            {
                // Reports the exception with the current user's ID and this form's Name; the
                // handler then ends without rethrowing, so the lists stay as far as they had been
                // changed.
                await DmsSendException.doAsync(
                                exc, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        ///メール通知先（グループ）の選択ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void A04A150_BtnSelectGroup_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens when no candidate row is selected; with several rows selected
                // only the first entry of SelectedIndices is used.
                if (Lst_ListGroupNoticeTo.SelectedItems.Count > 0)
                {
                    //リスト一覧での選択
                    int groupListSelectedIndex = Lst_ListGroupNoticeTo.SelectedIndices[0];
                    // The item is read back by index so that its code and name subitems can be
                    // taken from the column positions given by the TBM_USER_GROUP values.
                    ListViewItem groupListSelectedItem = Lst_ListGroupNoticeTo.Items[groupListSelectedIndex];

                    //選択された値を確認
                    string[] listArray = {  groupListSelectedItem.SubItems[(int)TBM_USER_GROUP.GROUP_CODE].Text.ToString(),
                                         groupListSelectedItem.SubItems[(int)TBM_USER_GROUP.GROUP_NAME].Text.ToString()};

                    //選択済みリストに同様の値が存在しないことを確認
                    foreach (ListViewItem li in Lst_SelectedGroupNoticeTo.Items)
                    {
                        // A duplicate needs both code and name to match by plain string Equals,
                        // which is case-sensitive; for example, the same code with a different
                        // name is still added as a new entry.
                        if (li.SubItems[(int)TBM_USER_GROUP.GROUP_CODE].Text.ToString().Equals(listArray[0])
                            && li.SubItems[(int)TBM_USER_GROUP.GROUP_NAME].Text.ToString().Equals(listArray[1]))
                        {
                            // Returning here skips both the ListView add and the DataTable add,
                            // and also the setDispList refresh, so a duplicate leaves everything
                            // unchanged.
                            return;     //存在していたら処理終了
                        }
                    }

                    //リストが存在しない場合は値をセットする
                    Lst_SelectedGroupNoticeTo.Items.Add(new ListViewItem(listArray));
                    //リストに値追加
                    var newRow = groupSelectedList.NewRow();
                    // Only the group code is written to the DataTable row; the name exists only in
                    // the ListView, and other columns keep their defaults.
                    newRow[TBM_USER_GROUP.GROUP_CODE.ToString()] = groupListSelectedItem.SubItems[(int)TBM_USER_GROUP.GROUP_CODE].Text.ToString();
                    // The row is appended right after the ListView item, so the table row sits at
                    // the same index as the visible item, which the unselect handler relies on.
                    groupSelectedList.Rows.Add(newRow);
                    //テキストボックスの上書き防止
                    setDispList(LIST_TYPE.GROUP);
                }
                
            }
            catch (Exception exc)
            {
                await DmsSendException.doAsync(
                                exc, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        ///メール通知先（グループ）の解除ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void A04A150_BtnUnSelectGroup_Click(object sender, EventArgs e)
        {
            try
            {
                // Acts only when the selected-group list has a selection, and removes only the
                // first selected index from the ListView and the groupSelectedList row at that
                // same index.
                if (Lst_SelectedGroupNoticeTo.SelectedItems.Count > 0)
                {
                    //リスト一覧での選択
                    int selectedGroupListSelectedIndex = Lst_SelectedGroupNoticeTo.SelectedIndices[0];
                    //リストから値削除
                    Lst_SelectedGroupNoticeTo.Items[selectedGroupListSelectedIndex].Remove();

                    //リストから値削除
                    groupSelectedList.Rows[selectedGroupListSelectedIndex].Delete();
                    //テキストボックスの上書き防止
                    setDispList(LIST_TYPE.GROUP);
                }
                 
            }
            catch (Exception exc)
            {
                // Same reporting as the other handlers; if the ListView removal succeeded but the
                // row delete threw, the two lists would no longer line up.
                await DmsSendException.doAsync(
                                exc, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        ///メール通知先（利用者）の選択ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void A04A150_BtnSelectUser_Click(object sender, EventArgs e)
        {
            try
            {
                if (Lst_ListUserNoticeTo.SelectedItems.Count > 0)
                {
                    // Clears the selection in the selected-user list before the add, so no earlier
                    // pick there stays highlighted.
                    Lst_SelectedUserNoticeTo.SelectedIndices.Clear();
                    //リスト一覧での選択
                    int userListSelectedIndex = Lst_ListUserNoticeTo.SelectedIndices[0];
                    ListViewItem userListSelectedItem = Lst_ListUserNoticeTo.Items[userListSelectedIndex];

                    //選択された値を確認
                    string[] listArray = {  userListSelectedItem.SubItems[(int)TBM_USER.USER_CODE].Text.ToString(),
                                         userListSelectedItem.SubItems[(int)TBM_USER.USER_NAME].Text.ToString()};

                    //選択済みリストに同様の値が存在しないことを確認
                    foreach (ListViewItem li in Lst_SelectedUserNoticeTo.Items)
                    {
                        // Same duplicate rule as for groups, comparing the user code and user name
                        // columns given by TBM_USER.
                        if (li.SubItems[(int)TBM_USER.USER_CODE].Text.ToString().Equals(listArray[0])
                            && li.SubItems[(int)TBM_USER.USER_NAME].Text.ToString().Equals(listArray[1]))
                        {
                            return;     //存在していたら処理終了
                        }
                    }

                    //リストが存在しない場合は値をセットする
                    Lst_SelectedUserNoticeTo.Items.Add(new ListViewItem(listArray));
                    //リストに値追加
                    var newRow = userSelectedList.NewRow();
                    // Only the user code is kept in userSelectedList; the name is shown but not
                    // stored in the table.
                    newRow[TBM_USER.USER_CODE.ToString()] = userListSelectedItem.SubItems[(int)TBM_USER.USER_CODE].Text.ToString();
                    userSelectedList.Rows.Add(newRow);
                    //テキストボックスの上書き防止
                    setDispList(LIST_TYPE.USER);
                }
               
            }
            catch (Exception exc)
            {
                await DmsSendException.doAsync(
                                exc, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// Input check for Txt_User on each text change: resets the error color, then validates the
        /// 256-character limit against the user-name label only while userList has rows, and then
        /// refreshes the user display.
        /// </summary>
        private async void A04A150_Txt_User_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Txt_User.ResetErrorColor();

                //利用者リスト
                if (userList.Rows.Count > 0)
                {
                    Validator.ValidateLength(DmsLanguage.GetText(LabelId.UsrMst_labelUsrName), Txt_User, 256);
                    //テキストボックスの上書き防止
                    setDispList(LIST_TYPE.USER);
                }

            }
            catch (Exception exc)
            {
                await DmsSendException.doAsync(
                                exc, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        ///メール通知先（利用者）の解除ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void A04A150_BtnUnSelectUser_Click(object sender, EventArgs e)
        {
            try
            {
                // Removes the first selected user from the ListView and the userSelectedList row
                // at the same index; the index is only correct while both lists were filled in the
                // same order by the select handler.
                if (Lst_SelectedUserNoticeTo.SelectedItems.Count > 0)
                {
                    //リスト一覧での選択
                    int selectedUserListSelectedIndex = Lst_SelectedUserNoticeTo.SelectedIndices[0];
                    //リストから値削除
                    Lst_SelectedUserNoticeTo.Items[selectedUserListSelectedIndex].Remove();

                    //リストから値削除
                    userSelectedList.Rows[selectedUserListSelectedIndex].Delete();
                    //テキストボックスの上書き防止
                    setDispList(LIST_TYPE.USER);
                }
                 
                
            }
            catch (Exception exc)
            {
                await DmsSendException.doAsync(
                                exc, UserInfo.GetInstance().UserId, Name);
            }
        }

        #region メール通知先（属性項目）

        /// <summary>
        ///メール通知先（属性項目）の入力値チェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void A04A150_Txt_ZokuseiKoumoku_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Resetting the color before validating means each keystroke re-evaluates the
                // field from a clean state.
                Txt_ZokuseiKoumoku.ResetErrorColor();

                //属性項目リスト
                if (zokuseiKomokuList.Rows.Count > 0)
                {
                    // The length check runs only when zokuseiKomokuList has rows and is labelled
                    // with the MailZoku_Misc text.
                    Validator.ValidateLength(DmsLanguage.GetText(LabelId.MailZoku_Misc), Txt_ZokuseiKoumoku, 256);
                    //テキストボックスの上書き防止
                    setDispList(LIST_TYPE.ZOKUSEI);
                }

            }
            catch (Exception exc)
            {
                await DmsSendException.doAsync(
                                exc, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        ///メール通知先（属性項目）の選択ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void A04A150_BtnSelectZokuseiKoumoku_Click(object sender, EventArgs e)
        {
            try
            {
                if (Lst_ListZokuseiTo.SelectedItems.Count > 0)
                {
                    // As in the user handler, the selected-attribute list loses its current
                    // selection before the new entry is added.
                    Lst_SelectedZokuseiKomokuTo.SelectedIndices.Clear();
                    //リスト一覧での選択
                    int zokuseiKomokuListSelectedIndex = Lst_ListZokuseiTo.SelectedIndices[0];
                    // Attribute items are read by the fixed subitem positions 0, 1 and 2, not by
                    // enum values, so the candidate list needs at least three columns; with fewer,
                    // the indexer throws and the catch block reports it.
                    ListViewItem zokuseiKomokuListSelectedItem = Lst_ListZokuseiTo.Items[zokuseiKomokuListSelectedIndex];

                    //選択された値を確認
                    string[] listArray = {  zokuseiKomokuListSelectedItem.SubItems[0].Text.ToString(),
                                         zokuseiKomokuListSelectedItem.SubItems[1].Text.ToString(),
                                         zokuseiKomokuListSelectedItem.SubItems[2].Text.ToString()};

                    //選択済みリストに同様の値が存在しないことを確認
                    foreach (ListViewItem li in Lst_SelectedZokuseiKomokuTo.Items)
                    {
                        // A duplicate must match all three displayed columns; two entries that
                        // differ only in the third column both get added.
                        if (li.SubItems[0].Text.ToString().Equals(listArray[0])
                            && li.SubItems[1].Text.ToString().Equals(listArray[1])
                            && li.SubItems[2].Text.ToString().Equals(listArray[2]))
                        {
                            return;     //存在していたら処理終了
                        }
                    }

                    //リストが存在しない場合は値をセットする
                    Lst_SelectedZokuseiKomokuTo.Items.Add(new ListViewItem(listArray));
                    //リストに値追加
                    var newRow = zokuseiKomokuSelectedList.NewRow();
                    // Only subitem 1 is stored, under the COL_NAME column of
                    // zokuseiKomokuSelectedList; subitems 0 and 2 appear in the ListView but are
                    // not kept in the table.
                    newRow[TBW_MAIL_NOTICE_ZOKUSEI.COL_NAME.ToString()] = zokuseiKomokuListSelectedItem.SubItems[1].Text.ToString();
                    // Appending keeps the row index equal to the new ListView item's index for the
                    // matching unselect.
                    zokuseiKomokuSelectedList.Rows.Add(newRow);
                    //テキストボックスの上書き防止
                    setDispList(LIST_TYPE.ZOKUSEI);
                }
               
            }
            catch (Exception exc)
            {
                await DmsSendException.doAsync(
                                exc, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        ///メール通知先（属性項目）の解除ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void A04A150_BtnUnSelectZokuseiKoumoku_Click(object sender, EventArgs e)
        {
            try
            {
                // Mirrors the other unselect handlers: the first selected index is removed from
                // both the selected ListView and zokuseiKomokuSelectedList.
                if (Lst_SelectedZokuseiKomokuTo.SelectedItems.Count > 0)
                {
                    //リスト一覧での選択
                    int selectedZokuseiKomokuListSelectedIndex = Lst_SelectedZokuseiKomokuTo.SelectedIndices[0];
                    //リストから値削除
                    Lst_SelectedZokuseiKomokuTo.Items[selectedZokuseiKomokuListSelectedIndex].Remove();

                    //リストから値削除
                    zokuseiKomokuSelectedList.Rows[selectedZokuseiKomokuListSelectedIndex].Delete();
                    //テキストボックスの上書き防止
                    setDispList(LIST_TYPE.ZOKUSEI);
                }
                
            }
            catch (Exception exc)
            {
                await DmsSendException.doAsync(
                                exc, UserInfo.GetInstance().UserId, Name);
            }
        }
        #endregion
    }
}

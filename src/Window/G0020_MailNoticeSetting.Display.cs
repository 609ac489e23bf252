/*
 * Builds and refreshes the lists, grids and button states of the timed mail notice settings
 * screen. The three available-recipient lists (groups, users, attribute items) are rebuilt by
 * setDispList from the master tables, leaving out whatever is already in the matching selected
 * list and applying the search box text. selectList moves picked rows into the selected lists and
 * their backing tables, then rebuilds the available list. setBaseDataMailNoticeList loads one
 * notice from a web response into the master tables, the selected tables and lists, the subject,
 * body and CC grids, and the flags. The other methods set which controls are shown or enabled from
 * lock state, access rights and whether the user is an administrator or the owner.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using Stec.Common.Exception;
using Stec.Common.Log;
using DrawingManagementCommon.Trans;
using Const = DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace DrawingManagement.Window
{
    /// <summary>
    ///指定時メール通知設定画面
    /// </summary>
    public partial class G0020_MailNoticeSetting : DmsBaseForm
    {
        /// <summary>
        /// 通知先表示リスト
        /// </summary>
        /// <param name="type"></param>
        private void setDispList(LIST_TYPE type)
        {
            // 通知先表示リスト
            ListView dispList = null;
            // 通知先選択リスト
            ListView selectedList = null;
            // Picks the available list, selected list, master table, search text and name column
            // for the requested type, then refills the available list with master rows that are
            // not yet selected and, if search text was typed, whose name contains it. Rows keep
            // the master table's own order through the added sort key. With the default branch
            // every variable stays null, so the later reads of selectedList and listData depend on
            // one of the three known types being passed.
            DataTable listData = null;
            string wildCard = null;
            string checkName = null;
            switch (type)
            {
                case LIST_TYPE.GROUP:
                    dispList = this.Lst_ListGroupNoticeTo;
                    selectedList = this.Lst_SelectedGroupNoticeTo;
                    listData = this.groupList;
                    // Trim runs before the blank test below, so a search box holding only spaces
                    // counts as empty and shows every unselected row.
                    wildCard = this.Txt_Group.Text.Trim() ?? string.Empty;
                    checkName = $"{Const.TBM_USER_GROUP.USER_GROUP_NAME}";
                    break;
                case LIST_TYPE.USER:
                    dispList = this.Lst_ListUserNoticeTo;
                    selectedList = this.Lst_SelectedUserNoticeTo;
                    listData = this.userList;
                    wildCard = this.Txt_User.Text.Trim() ?? string.Empty;
                    checkName = $"{Const.TBM_USER.USER_NAME}";
                    break;
                case LIST_TYPE.ZOKUSEI:
                    dispList = this.Lst_ListZokuseiTo;
                    selectedList = this.Lst_SelectedZokuseiKomokuTo;
                    listData = this.zokuseiKomokuList;
                    wildCard = this.Txt_ZokuseiKoumoku.Text.Trim() ?? string.Empty;
                    checkName = $"{Const.TBM_ZOKUSEI_KOMOKU_NAME.ZOKUSEI_KOMOKU_NAME}";
                    break;
                default:
                    // 引数のパターンが増えた場合はここに分岐を追加する
                    // breakしているので処理は何も実行しない
                    break;
            }

            // 検索ボックスに文字列が入っている場合は入力状態、検索ボックスが空欄の場合は未入力扱い
            bool isInputSearchText = !string.IsNullOrWhiteSpace(wildCard);
            // The entries built here are the keys of the selected rows: "groupId/itemId" for
            // attribute items, and the first column (the ID) for groups and users.
            var filter = new List<string>();
            if (type == LIST_TYPE.ZOKUSEI)
            {
                // For attribute items both the group ID and the item ID are needed, because one
                // item ID alone does not pick out a row here; they are joined with '/' and split
                // back below.
                filter = selectedList.Items.Cast<ListViewItem>().Select(e => $"{e.SubItems[0].Text}/{e.SubItems[1].Text}").ToList();
            }
            else
            {
                filter = selectedList.Items.Cast<ListViewItem>().Select(e => e.SubItems[0].Text).ToList();
            }
            // The list is cleared even when the master table has no rows, so an empty master
            // leaves an empty list, not stale items.
            dispList.Items.Clear();

            if (listData.Rows.Count > 0)
            {
                // The work table is a copy with a running number added, so ordering by
                // COL_SORT_KEY reproduces the master table's row order; listData itself is not
                // changed.
                var withOrderList = this.getDataTableWithSortKey(listData);
                List<DataRow> searchedRows = null;
                if (type == LIST_TYPE.ZOKUSEI)
                {
                    var idList = new List<string[]>();
                    var keyGroupId = $"{Const.TBW_ZOKUSEI.ZOKUSEI_GROUP_ID}";
                    var keyKomokuId = $"{Const.TBW_ZOKUSEI.ZOKUSEI_KOMOKU_ID}";
                    // Each entry splits back into a two-element array [groupId, itemId] as long as
                    // neither ID contains '/'.
                    foreach (string src in filter)
                    {
                        string[] dst = src.Split('/');
                        idList.Add(dst);
                    }

                    // The name test is IndexOf with no comparison options, so it is case-sensitive
                    // and culture-sensitive; for example search text "abc" keeps a row named
                    // "xabcx" (IndexOf returns 1) and drops one named "xABCx".
                    if (isInputSearchText)
                    {
                        // A master row is left out when some selected pair matches both its group
                        // ID and its item ID.
                        searchedRows = withOrderList.AsEnumerable()
                           .Where(r => !idList.Any(s => s[0] == r[keyGroupId].ToString() && s[1] == r[keyKomokuId].ToString()))
                           .Where(r => r[checkName].ToString().IndexOf(wildCard) > -1)
                           .OrderBy(r => r[COL_SORT_KEY]).ToList();
                    }
                    else
                    {
                        searchedRows = withOrderList.AsEnumerable()
                           .Where(r => !idList.Any(s => s[0] == r[keyGroupId].ToString() && s[1] == r[keyKomokuId].ToString()))
                           .OrderBy(r => r[COL_SORT_KEY]).ToList();
                    }

                    foreach (var row in searchedRows)
                    {
                        // Subitem order here (group ID, item ID, name) is the order selectList
                        // relies on when it copies subitems 0 and 1 into the key columns.
                        var item = new ListViewItem(new string[] { row[keyGroupId].ToString(), row[keyKomokuId].ToString(), row[checkName].ToString() });
                        dispList.Items.Add(item);
                    }
                }
                else
                {
                    // Groups and users are keyed by a single ID column, which is also the first
                    // subitem of each list item built below.
                    var checkId = type == LIST_TYPE.GROUP ? $"{Const.TBM_USER_GROUP.USER_GROUP_ID}" : $"{Const.TBM_USER.USER_ID}";
                    if (isInputSearchText)
                    {
                        searchedRows = withOrderList.AsEnumerable()
                           .Where(r => !filter.Contains(r[checkId]))
                           .Where(r => r[checkName].ToString().IndexOf(wildCard) > -1)
                           .OrderBy(r => r[COL_SORT_KEY]).ToList();
                    }
                    else
                    {
                        searchedRows = withOrderList.AsEnumerable()
                          .Where(r => !filter.Contains(r[checkId]))
                          .OrderBy(r => r[COL_SORT_KEY]).ToList();
                    }

                    foreach (var row in searchedRows)
                    {
                        // Two subitems, ID then name; selectList reads subitem 0 back as the key,
                        // and UpdateSendToList later reads column 0 of the selected table.
                        var item = new ListViewItem(new string[] { row[checkId].ToString(), row[checkName].ToString() });
                        dispList.Items.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// 表示順キー列を追加したDataTableを返す
        /// </summary>
        /// <param name="source"></param>
        private DataTable getDataTableWithSortKey(DataTable source)
        {
            // Returns a copy of source with an int sort column numbered 1, 2, 3… in current row
            // order; a null source gives null. The copy means the caller's master table never
            // gains the extra column.
            if (source == null)
            {
                return null;
            }

            // ソースのコピー
            var dist = source.Copy();

            int orderNum = 1;
            // If the source already has the sort column, its existing values are kept and no
            // renumbering happens.
            if (!dist.Columns.Contains(COL_SORT_KEY))
            {
                // 表示順キー列を追加
                dist.Columns.Add(COL_SORT_KEY, typeof(int));
                foreach (DataRow row in dist.Rows)
                {
                    row[COL_SORT_KEY] = orderNum++;
                }
            }

            return dist;
        }

        /// <summary>
        /// 通知先一覧で選択された行を選択済みリストに追加する
        /// </summary>
        /// <param name="type">リストタイプ</param>
        /// <param name="dispList">通知先表示リスト</param>
        private void selectList(LIST_TYPE type, ListView dispList)
        {
            // Copies each highlighted item of dispList into the selected list and a new row into
            // the selected table, then rebuilds the available list so those items disappear from
            // it. Any exception is caught and shown, so a failure leaves whatever items were
            // already added in place.
            try
            {
                // Clears any earlier status message before the new selection is handled.
                resetStatusTxt();

                ListView selectedList;
                DataTable selectedData;
                string[] keys;
                switch (type)
                {
                    case LIST_TYPE.GROUP:
                        selectedList = this.Lst_SelectedGroupNoticeTo;
                        selectedData = this.groupSelectedList;
                        keys = new string[] { $"{Const.TBM_USER_GROUP.USER_GROUP_ID}" };
                        break;
                    case LIST_TYPE.USER:
                        selectedList = this.Lst_SelectedUserNoticeTo;
                        selectedData = this.userSelectedList;
                        keys = new string[] { $"{Const.TBM_USER.USER_ID}" };
                        break;
                    // Any type other than GROUP or USER is handled as attribute items, whose key
                    // is two columns: the first subitem goes to ZOKUSEI_ID and the second to
                    // ZOKUSEID_ITEM.
                    default:
                        selectedList = this.Lst_SelectedZokuseiKomokuTo;
                        selectedData = this.zokuseiKomokuSelectedList;
                        keys = new string[] { $"{Const.TBW_MAIL_NOTICE_ZOKUSEI.ZOKUSEI_ID}", $"{Const.TBW_MAIL_NOTICE_ZOKUSEI.ZOKUSEID_ITEM}" };
                        break;
                }

                // 削除処理が検索するキー列を揃える
                foreach (string key in keys)
                {
                    // The selected table can arrive from the server with no columns at all, so the
                    // key columns are added before rows are written; otherwise assigning row[key]
                    // would fail.
                    if (!selectedData.Columns.Contains(key))
                    {
                        selectedData.Columns.Add(key);
                    }
                }

                // Items are copied with all their subitems in the same order, so the selected list
                // shows the same columns as the available list.
                foreach (ListViewItem item in dispList.SelectedItems)
                {
                    // 表示リストと同じ列順で選択済みリストに追加
                    selectedList.Items.Add(new ListViewItem(item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(e => e.Text).ToArray()));
                    DataRow row = selectedData.NewRow();
                    // Key columns are filled by position: keys[0] takes subitem 0, keys[1] takes
                    // subitem 1, matching the column order setDispList builds.
                    for (int idx = 0; idx < keys.Length; idx++)
                    {
                        row[keys[idx]] = item.SubItems[idx].Text;
                    }
                    selectedData.Rows.Add(row);
                }

                // 選択済みの行を通知先表示リストから外す
                setDispList(type);
            }
            catch (System.Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// フィルタ結果のグループ一覧を表示する
        /// </summary>
        /// <param name="resJson">レスポンス</param>
        private void setGroupDispList(DmsResponseJson resJson)
        {
            // Replaces the group master table with the filtered result from the response, or keeps
            // it as it is when the response has no such entry, and then rebuilds the available
            // group list.
            this.groupList = getFilteredList(resJson, REQ_PARAMS_LODAD1.UserGroupList, this.groupList);
            setDispList(LIST_TYPE.GROUP);
        }

        /// <summary>
        /// フィルタ結果のユーザー一覧を表示する
        /// </summary>
        /// <param name="resJson">レスポンス</param>
        private void setUserDispList(DmsResponseJson resJson)
        {
            // Same as the group variant but for users: the master table is updated from the
            // response and the available user list is rebuilt, still leaving out already selected
            // users.
            this.userList = getFilteredList(resJson, REQ_PARAMS_LODAD1.UserList, this.userList);
            setDispList(LIST_TYPE.USER);
        }

        /// <summary>
        /// フィルタ結果の属性項目一覧を表示する
        /// </summary>
        /// <param name="resJson">レスポンス</param>
        private void setZokuseiKomokuDispList(DmsResponseJson resJson)
        {
            // Same as the group variant but for attribute items; setDispList keeps excluding items
            // whose group ID and item ID pair is already selected.
            this.zokuseiKomokuList = getFilteredList(resJson, REQ_PARAMS_LODAD1.MailToKomokuList, this.zokuseiKomokuList);
            setDispList(LIST_TYPE.ZOKUSEI);
        }

        /// <summary>
        /// フィルタ結果の一覧を取り出す
        /// </summary>
        /// <param name="resJson">レスポンス</param>
        /// <param name="key">一覧のキー</param>
        /// <param name="current">現在の一覧</param>
        /// <returns>表示する一覧（キーがなければ現在の一覧）</returns>
        private DataTable getFilteredList(DmsResponseJson resJson, REQ_PARAMS_LODAD1 key, DataTable current)
        {
            // A missing key gives null through the null-conditional, and the current table is
            // returned unchanged. Otherwise the response table is used, except that a column-less
            // table is turned into an empty copy of the current schema. If current is null, a
            // column-less table is returned as it came.
            DataTable dt = resJson[key.ToString()]?.ToObject<DataTable>();
            if (dt == null)
            {
                return current;
            }
            // 該当なしは列のない空のテーブルで来るので、現在の列構成の空テーブルにする
            if (dt.Columns.Count == 0 && current != null)
            {
                // Clone copies the columns only, with no rows, so setDispList still finds its name
                // and ID columns and simply shows nothing.
                return current.Clone();
            }
            return dt;
        }

        /// <summary>
        /// 画面初期表示設定（メイン側）
        /// </summary>
        private void setInitControlFromMain()
        {
            // 初期表示する指定時メール通知がない場合
            if (mailNoticeList != null && mailNoticeList.Rows.Count == 0)
            {
                // 指定時メール通知リスト関係のコントロールを非表示にする
                Lbl_MailNotice.Hide();
                // When the notice list has been loaded and is empty, the notice picker and its
                // edit and copy buttons are hidden. The form is then opened for a new entry only
                // if the user is not read-only; delete stays disabled either way. When there are
                // notices, or the list is still null, the picker is shown, input is locked, and
                // edit and copy are decided by setEditCopyBtnControl.
                Cmb_MailNotice.Hide();
                Btn_Edit.Hide();
                Btn_CreateCopy.Hide();

                // Read-only access locks every input control and the register button as well, so
                // the empty screen can only be viewed.
                if (this.isAccessReadOnly())
                {
                    // 入力項目制御
                    SetEnableInputControl(false);
                    // 削除、編集ボタン制御
                    Btn_Regist.Enabled = false;
                    Btn_Delete.Enabled = false;
                }
                else
                {
                    // 入力項目制御
                    SetEnableInputControl(true);
                    // 削除、編集ボタン制御
                    Btn_Regist.Enabled = true;
                    Btn_Delete.Enabled = false;
                }
            }
            else
            {
                //指定時メール通知リスト関係のコントロールを表示
                Lbl_MailNotice.Visible = true;
                // Register and delete stay disabled here; they are turned on later, after the user
                // presses edit or copy.
                Cmb_MailNotice.Visible = true;
                Btn_Edit.Visible = true;
                Btn_CreateCopy.Visible = true;
                // 削除、編集ボタン制御
                Btn_Regist.Enabled = false;
                Btn_Delete.Enabled = false;
                // 入力項目制御
                SetEnableInputControl(false);
                // 編集・複写ボタン制御
                setEditCopyBtnControl();

            }
        }

        /// <summary>
        /// 画面初期表示設定（メール通知先より遷移）
        /// </summary>
        private void setInitControlFromMailNotice()
        {
            // 指定時メール通知リスト関係のコントロールを非表示にする
            Lbl_MailNotice.Hide();
            // Opening from the notice target screen never shows the notice picker. Editing is
            // attempted only with write or delete access and no lock; in that case setHaita with
            // the notice ID mode is called and SetHaitaResultEnable sets the controls from its
            // result. Otherwise the whole form is locked.
            Cmb_MailNotice.Hide();
            Btn_Edit.Hide();
            Btn_CreateCopy.Hide();

            // 自身が作成した指定時メール通知、または管理者権限を持っている場合
            // かつロックされていない場合
            if ((this.isAccessWritable() || this.isAccessDeletable()) && !lockedFlg)
            {
                setHaita(PARAM_HAITA_MODE.NOTICEID);
                SetHaitaResultEnable();
            }
            else
            {
                // 入力項目制御
                SetEnableInputControl(false);
                // 削除、編集ボタン制御
                Btn_Regist.Enabled = false;
                Btn_Delete.Enabled = false;
            }


        }

        /// <summary>
        /// 入力項目制御
        /// </summary>
        /// <param name="enable">true:活性化、false:非活性化</param>
        private void SetEnableInputControl(bool enable)
        {
            // One flag drives every editable part of the form: name box, recipient tab panels, CC
            // grid, send-to tab, subject and body grids, notice item list and its edit button, and
            // both check boxes.
            Txt_MailNoticeName.Enabled = enable; // 指定時メール通知名
            this.Lay_UserGroupTab.Enabled = enable;
            this.Lay_UserTab.Enabled = enable;
            this.Lay_ZokuseiTab.Enabled = enable;
            Spr_CCAddress.Enabled = enable;
            this.TabPage_SentToList.Enabled = enable; // 送付先確認タブ
            Spr_Subject.Enabled = enable;
            Spr_Sentence.Enabled = enable;
            Lst_ZokuseiKomoku.Enabled = enable;
            Btn_ZokuseiEdit.Enabled = enable;
            Chk_NoticeOff.Enabled = enable;
            Chk_CollectUnsend.Enabled = enable;
        }

        /// <summary>
        /// 編集・複写ボタン制御
        /// </summary>
        private void setEditCopyBtnControl()
        {
            // Both buttons start disabled and stay so while locked. With no notice selected, only
            // edit can be enabled (write or delete access is still required). With a notice
            // selected, administrators and the notice's creator get edit and copy. Other users get
            // copy only; for example a non-admin whose ID differs from selectedUserId with write
            // access ends with edit false and copy true.
            bool chkEdit = false;
            bool chkCopy = false;
            // ロックされていない場合
            if (!lockedFlg)
            {
                if (string.IsNullOrWhiteSpace(selectedMailNoticeId))
                {
                    // 通知先が必須のための制御
                    // 権限あり
                    chkEdit = this.isAccessWritable() || this.isAccessDeletable();
                }
                else
                {
                    // AdminFlg is checked before the creator comparison, so an administrator never
                    // needs to be the creator.
                    if (UserInfo.GetInstance().AdminFlg)
                    {
                        // 管理者の場合
                        chkEdit = this.isAccessWritable() || this.isAccessDeletable();
                        chkCopy = this.isAccessWritable() || this.isAccessDeletable();
                    }
                    else
                    {
                        if (selectedUserId == UserInfo.GetInstance().UserId)
                        {
                            // 作成者にログインユーザーのユーザーIDが入っている場合
                            chkEdit = this.isAccessWritable() || this.isAccessDeletable();
                            chkCopy = this.isAccessWritable() || this.isAccessDeletable();
                        }
                        else
                        {
                            // 編集不可、複写可能
                            chkCopy = this.isAccessWritable() || this.isAccessDeletable();
                        }
                    }
                }
            }
            Btn_Edit.Enabled = chkEdit; // 編集ボタン活性
            Btn_CreateCopy.Enabled = chkCopy; // 複写ボタン活性
        }

        /// <summary>
        /// CCアドレスリスト初期化
        /// </summary>
        private void initCCAddress()
        {
            // Resets the CC address grid and lays out one bound column per column of
            // noticeCCAddressList, driven by ccAddressListConfAry. Each configuration row holds
            // the data field name at [idx,0], the width as text at [idx,1], and "1" at [idx,2] for
            // a visible column. The array must have at least as many rows as the table has
            // columns, and int.Parse throws if the width text is not a number.
            var sheet = Spr_CCAddress.ActiveSheet;

            // 列・行追加を許可しない
            sheet.DataSource = null;
            // Unbinding, clearing and removing rows before the columns are rebuilt stops cells or
            // rows from an earlier notice showing through.
            sheet.ClearRange(0, 0, sheet.Rows.Count, sheet.Columns.Count, false);
            // With automatic column generation off, only the columns bound in the loop below
            // appear when the data source is set later.
            sheet.AutoGenerateColumns = false;
            if(sheet.Rows.Count > 0) sheet.RemoveRows(0, sheet.Rows.Count);
            sheet.ColumnCount = noticeCCAddressList.Columns.Count;
            for (int idx = 0; idx < noticeCCAddressList.Columns.Count; idx++)
            {
                sheet.BindDataColumn(idx, ccAddressListConfAry[idx, 0]);
                if (ccAddressListConfAry[idx, 2].Equals("1"))
                {
                    sheet.SetColumnWidth(idx, int.Parse(ccAddressListConfAry[idx, 1]));
                }
                else
                {
                    sheet.Columns[idx].Visible = false;
                }
            }

            ////列ヘッダー表示を非表示にする
            sheet.ColumnHeaderVisible = false;

            ////行ヘッダー表示を制御する
            sheet.RowHeaderVisible = false;
            // New rows cannot be added in the grid, so new addresses go into rows already in the
            // bound table, such as the empty row setBaseDataMailNoticeList appends.
            sheet.DataAllowAddNew = false;
        }

        /// <summary>
        /// CCアドレスリストにデータを設定
        /// </summary>
        private void setCCAddressData()
        {
            // Binds the CC table only when it has rows; an empty or null table leaves the grid as
            // initCCAddress left it. The first column is widened to the control width minus 5 and
            // given a single-line text cell.
            var sheet = Spr_CCAddress.ActiveSheet;

            if (noticeCCAddressList != null && noticeCCAddressList.Rows.Count > 0)
            {
                sheet.DataSource = noticeCCAddressList;
                sheet.Columns[0].Width = Spr_CCAddress.Width -5;
                TextCellType txtadd = new TextCellType();
                txtadd.Multiline = false;
                sheet.Columns[0].CellType = txtadd;
            }
        }
        /// <summary>
        /// 送付先確認リスト初期化
        /// </summary>
        private void initSendtoList()
        {
            // Same reset-and-bind layout as initCCAddress, driven by sendToListConfAry, with two
            // differences: visible columns get single-line text cells, and the whole sheet is set
            // read-only because the send-to list is only for checking.
            var sheet = Spr_SendToList.ActiveSheet;

            // 列・行追加を許可しない
            sheet.DataSource = null;
            sheet.ClearRange(0, 0, sheet.Rows.Count, sheet.Columns.Count, false);
            sheet.AutoGenerateColumns = false;
            if (sheet.Rows.Count > 0) sheet.RemoveRows(0, sheet.Rows.Count);
            sheet.ColumnCount = sendToList.Columns.Count;
            for (int idx = 0; idx < sendToList.Columns.Count; idx++)
            {
                sheet.BindDataColumn(idx, sendToListConfAry[idx, 0]);
                if (sendToListConfAry[idx, 2].Equals("1"))
                {
                    sheet.SetColumnWidth(idx, int.Parse(sendToListConfAry[idx, 1]));
                    sheet.Columns[idx].CellType = new TextCellType { Multiline = false };
                }
                else
                {
                    sheet.Columns[idx].Visible = false;
                }
            }

            ////列ヘッダー表示を非表示にする
            sheet.ColumnHeaderVisible = false;

            ////行ヘッダー表示を制御する
            sheet.RowHeaderVisible = false;
            sheet.DataAllowAddNew = false;
            sheet.OperationMode = OperationMode.ReadOnly;
        }
        /// <summary>
        /// 送付先確認リストにデータを設定
        /// </summary>
        private void setSendtoListData()
        {
            // Binds the send-to table only when it is non-null and has rows; otherwise the cleared
            // grid from initSendtoList stays empty.
            var sheet = Spr_SendToList.ActiveSheet;

            if (sendToList != null && sendToList.Rows.Count > 0)
            {
                sheet.DataSource = sendToList;
            }
        }

        /// <summary>
        /// 送付先確認リスト更新
        /// </summary>
        private void UpdateSendToList()
        {
            // グループID
            List<string> lstGroupId = new List<string>();
            // ユーザーID
            List<string> lstUserId = new List<string>();
            // グループ選択リストの設定値をリストに格納
            for (int i = 0; i < groupSelectedList.Rows.Count; i++)
            {
                // Column 0 of each selected row is taken as the ID, so the selected tables must
                // keep the ID in their first column; selectList adds the key column after any
                // existing columns, which is first only when the table had none. The ID lists go
                // to the mail notice API together with the notice ID (empty when there is none).
                // On success the returned address table replaces sendToList and the grid is
                // rebuilt.
                lstGroupId.Add(groupSelectedList.Rows[i][0].ToString());
            }
            // ユーザー選択リストの設定値をリストに格納
            for (int i = 0; i < userSelectedList.Rows.Count; i++)
            {
                lstUserId.Add(userSelectedList.Rows[i][0].ToString());
            }
            using (var req = new DmsWebRequest(this))
            {
                // 処理ID
                req.ProcId = Const.ProcDefine.G0020;
                // API
                req.WebAPI = Const.WebAPIDefine.MailNoticeSetting;
                // proc名
                req.ProcName = DmsLanguage.GetText(LabelId.Lead_MailNotice);
                // 指定時メール通知ID
                req.SetParams(REQ_PARAMS_SELECT2.MailNoticeID.ToString(), mailNoticeId ?? string.Empty);
                // 送付先グループリスト
                req.SetParams(REQ_PARAMS_SELECT2.NoticeUserGroupList.ToString(), lstGroupId);
                // 送付先ユーザーリスト
                req.SetParams(REQ_PARAMS_SELECT2.NoticeUserList.ToString(), lstUserId);
                // Only res.Result is checked; a false result skips the update and leaves the
                // previous send-to list shown, with no message.
                var res = req.DoPostAsync(true, "");
                if (res.Result)
                {
                    // エラー発生なし
                    if (string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        sendToList = req.DeserializeObject<DataTable>(REQ_PARAMS_SELECT2.MailAddressList.ToString());
                        initSendtoList();
                        setSendtoListData();
                    }
                    else
                    {
                        // 送付先確認リストの取得に失敗
                        StatusMessage = DmsLanguage.GetText(LabelId.Error_SendtoListLoaddErr);
                        // A message ID in the response counts as failure: the status bar shows the
                        // load error, and the same text is thrown as a LogicException for the
                        // caller to handle.
                        throw new LogicException(DmsLanguage.GetText(LabelId.Error_SendtoListLoaddErr));
                    }

                }
            }
        }


        /// <summary>
        /// 件名リスト初期化
        /// </summary>
        private void initSubject()
        {
            // Same reset-and-bind layout as the CC grid, driven by subjectListConfAry for
            // subjectList's columns. It must run after subjectList is built, since its column
            // count sizes the sheet.
            var sheet = Spr_Subject.ActiveSheet;

            // 列・行追加を許可しない
            sheet.DataSource = null;
            sheet.ClearRange(0, 0, sheet.Rows.Count, sheet.Columns.Count, false);
            sheet.AutoGenerateColumns = false;
            if (sheet.Rows.Count > 0) sheet.RemoveRows(0, sheet.Rows.Count);
            sheet.ColumnCount = subjectList.Columns.Count;
            for (int idx = 0; idx < subjectList.Columns.Count; idx++)
            {
                sheet.BindDataColumn(idx, subjectListConfAry[idx, 0]);
                if (subjectListConfAry[idx, 2].Equals("1"))
                {
                    sheet.SetColumnWidth(idx, int.Parse(subjectListConfAry[idx, 1]));
                }
                else
                {
                    sheet.Columns[idx].Visible = false;
                }
            }

            ////列ヘッダー表示を非表示にする
            sheet.ColumnHeaderVisible = false;

            ////行ヘッダー表示を制御する
            sheet.RowHeaderVisible = false;
        }

        /// <summary>
        /// 件名リストにデータを設定
        /// </summary>
        private void setSubjectData()
        {
            // The subject grid is a single-row, single-column table; its only column fills the
            // control width minus 5 and takes one line of up to 32767 characters.
            var sheet = Spr_Subject.ActiveSheet;

            if (subjectList != null && subjectList.Rows.Count > 0)
            {
                sheet.DataSource = subjectList;
                sheet.Columns[0].Width = Spr_Subject.Width -5;
                sheet.Columns[0].CellType = new TextCellType { Multiline = false, MaxLength = 32767 };
            }
        }

        /// <summary>
        /// 文章リスト初期化
        /// </summary>
        private void initSentence()
        {
            // Same reset-and-bind layout as initSubject, but driven by sentenceListConfAry and
            // sentenceList's columns; it must run after sentenceList has been built.
            var sheet = Spr_Sentence.ActiveSheet;

            // 列・行追加を許可しない
            sheet.DataSource = null;
            sheet.ClearRange(0, 0, sheet.Rows.Count, sheet.Columns.Count, false);
            sheet.AutoGenerateColumns = false;
            if (sheet.Rows.Count > 0) sheet.RemoveRows(0, sheet.Rows.Count);
            sheet.ColumnCount = sentenceList.Columns.Count;
            for (int idx = 0; idx < sentenceList.Columns.Count; idx++)
            {
                sheet.BindDataColumn(idx, sentenceListConfAry[idx, 0]);
                if (sentenceListConfAry[idx, 2].Equals("1"))
                {
                    sheet.SetColumnWidth(idx, int.Parse(sentenceListConfAry[idx, 1]));
                }
                else
                {
                    sheet.Columns[idx].Visible = false;
                }
            }

            ////列ヘッダー表示を非表示にする
            sheet.ColumnHeaderVisible = false;

            ////行ヘッダー表示を制御する
            sheet.RowHeaderVisible = false;
        }

        /// <summary>
        /// 文章リストにデータを設定
        /// </summary>
        private void setSentenceData()
        {
            // The body cell is multi-line with a vertical scroll bar and a 32767-character limit,
            // and row 0 is stretched to the control height minus 5, so the single body row fills
            // the grid.
            var sheet = Spr_Sentence.ActiveSheet;

            if (sentenceList != null && sentenceList.Rows.Count > 0)
            {
                sheet.DataSource = sentenceList;
                sheet.Columns[0].Width = Spr_Sentence.Width -5;
                TextCellType txt = new TextCellType();
                txt.ScrollBars = ScrollBars.Vertical;
                txt.Multiline = true;
                txt.MaxLength = 32767;
                sheet.Columns[0].CellType = txt;
                sheet.Rows[0].Height = Spr_Sentence.Height -5;
            }
        }

        /// <summary>
        /// Opens the form for editing after edit, copy or new is chosen: inputs and register are
        /// always enabled, delete only for "EDIT", and copy for any value other than Haita_NEW. For
        /// "COPY", a non-admin who is not ownerUserId also loses the edit button, so a copied
        /// notice of someone else can be registered but not edited as the original.
        /// </summary>
        private void setControl(string selectData, bool isEditable = true)
        {
            // 入力項目制御
            SetEnableInputControl(true);

            // 編集・複写ボタン制御
            Btn_Regist.Enabled = true;
            Btn_Delete.Enabled = "EDIT".Equals(selectData);
            Btn_CreateCopy.Enabled = !Haita_NEW.Equals(selectData);

            if ("COPY".Equals(selectData))
            {
                if (!UserInfo.GetInstance().AdminFlg && !UserInfo.GetInstance().UserId.Equals(ownerUserId))
                {
                    this.Btn_Edit.Enabled = false;
                }
            }
        }


        /// <summary>
        /// 指定時メール通知一覧の基本取得
        /// </summary>
        /// <param name="req"></param>
        private void setBaseDataMailNoticeList(DmsWebRequest req, bool isCopy = false)
        {
            // Clears earlier selections, then fills the screen from one notice response in a fixed
            // order. Master tables come first, because the selected lists are built by looking up
            // names in them. Then setDispList removes the selected rows from the available lists,
            // and the CC grid, notice items and send-to list follow. Each master or selected table
            // is replaced only when the response table has at least one column; otherwise the
            // previous table is kept.
            clearSelectData();

            DataTable dt;
            // ユーザーグループリスト(テーブルデータがない場合は、カラム情報が入っていない空のデータテーブルが来る)
            dt = req.DeserializeObject<DataTable>(REQ_PARAMS_SELECT1.UserGroupList.ToString());
            if (dt != null && dt.Columns.Count >= 1)
            {
                groupList = dt;
            }
            // ユーザーリスト(テーブルデータがない場合は、カラム情報が入っていない空のデータテーブルが来る)
            dt = req.DeserializeObject<DataTable>(REQ_PARAMS_SELECT1.UserList.ToString());
            if (dt != null && dt.Columns.Count >= 1)
            {
                userList = dt;
            }
            // メール通知用属性項目リスト(テーブルデータがない場合は、カラム情報が入っていない空のデータテーブルが来る)
            dt = req.DeserializeObject<DataTable>(REQ_PARAMS_SELECT1.MailToKomokuList.ToString());
            if (dt != null && dt.Columns.Count >= 1)
            {
                zokuseiKomokuList = dt;
            }

            ////20221206_v6.2_指定時メール通知名対応_ST
            Txt_MailNoticeName.Text = req.ResJson[REQ_PARAMS_SELECT1.MailNoticeName.ToString()].ToString();
            ////20221206_v6.2_指定時メール通知名対応_ED
            if (isCopy)
            {
                // The owner ID is read only for a copy; setControl compares it with the logged-in
                // user to decide the edit button.
                ownerUserId = req.ResJson[REQ_PARAMS_SELECT1.OwnerUserId.ToString()].ToString();
            }

            var txtNoticeOff = req.ResJson[REQ_PARAMS_LODAD2.NoticeOffFlg.ToString()].ToString();
            // Both flags are treated as on only for the exact string "1"; any other value,
            // including an empty one, leaves the box unchecked.
            Chk_NoticeOff.Checked = txtNoticeOff.Equals("1");

            ////20250926_v6.2.3_DMS資料検収－要求02_ST
            var txtCollectUnsend = req.ResJson[REQ_PARAMS_LODAD2.CollectUnsendFlg.ToString()].ToString();
            Chk_CollectUnsend.Checked = txtCollectUnsend.Equals("1");
            ////20250926_v6.2.3_DMS資料検収－要求02_ED

            // 件名
            subjectList = new DataTable();
            subjectList.Columns.Add(REQ_PARAMS_LODAD2.Subject.ToString());
            DataRow drSub = subjectList.NewRow();
            drSub[REQ_PARAMS_LODAD2.Subject.ToString()] = req.ResJson[REQ_PARAMS_SELECT1.Subject.ToString()].ToString();
            subjectList.Rows.Add(drSub);
            initSubject();
            setSubjectData();

            // 本文
            sentenceList = new DataTable();
            sentenceList.Columns.Add(REQ_PARAMS_LODAD2.Sentence.ToString());
            DataRow drSent = sentenceList.NewRow();
            drSent[REQ_PARAMS_LODAD2.Sentence.ToString()] = req.ResJson[REQ_PARAMS_SELECT1.Sentence.ToString()].ToString();
            sentenceList.Rows.Add(drSent);
            initSentence();
            setSentenceData();

            var idKey = Const.TBM_USER_GROUP.USER_GROUP_ID.ToString();
            var nameKey = Const.TBM_USER_GROUP.USER_GROUP_NAME.ToString();

            // グループ選択情報 (テーブルデータがない場合は、カラム情報が入っていない空のデータテーブルが来る)
            dt = req.DeserializeObject<DataTable>(REQ_PARAMS_SELECT1.NoticeUserGroupList.ToString());
            if (dt != null && dt.Columns.Count >= 1)
            {
                groupSelectedList = dt;
            }

            #region ユーザーグループリスト作成
            //ユーザーグループ名をリストビューに表示
            foreach (DataRow grpChkRow in groupSelectedList.Rows)
            {
                // For each selected group, the first master row with the same ID supplies the
                // shown name. A selected ID with no master match stays in groupSelectedList but
                // gets no list item.
                foreach (DataRow grpListRow in groupList.Rows)
                {
                    if (grpChkRow[idKey].ToString().Equals(grpListRow[idKey].ToString()))
                    {
                        ListViewItem item = new ListViewItem(new string[] { grpListRow[idKey].ToString(), grpListRow[nameKey].ToString() });
                        this.Lst_SelectedGroupNoticeTo.Items.Add(item);
                        break;
                    }
                }
            }
            #endregion

            idKey = Const.TBM_USER.USER_ID.ToString();
            nameKey = Const.TBM_USER.USER_NAME.ToString();

            // ユーザー選択情報 (テーブルデータがない場合は、カラム情報が入っていない空のデータテーブルが来る)
            dt = req.DeserializeObject<DataTable>(REQ_PARAMS_SELECT1.NoticeUserList.ToString());
            if (dt != null && dt.Columns.Count >= 1)
            {
                userSelectedList = dt;
            }

            #region ユーザーリスト作成
            //ユーザー名をリストビューに表示
            foreach (DataRow userChkRow in userSelectedList.Rows)
            {
                // Same lookup as for groups: a selected user whose ID is not in userList stays in
                // the table but is not shown in the list.
                foreach (DataRow userListRow in userList.Rows)
                {
                    if (userChkRow[idKey].ToString().Equals(userListRow[idKey].ToString()))
                    {
                        ListViewItem item = new ListViewItem(new string[] { userListRow[idKey].ToString(), userListRow[nameKey].ToString() });
                        this.Lst_SelectedUserNoticeTo.Items.Add(item);
                        break;
                    }
                }
            }
            #endregion

            // For attribute items the shown order is group ID, item ID, "group name.item name".
            var nameKey2 = Const.TBW_MAIL_NOTICE_ZOKUSEI.ITEM_NAME.ToString();
            idKey = Const.TBW_MAIL_NOTICE_ZOKUSEI.ITEM_ID.ToString();
            nameKey = Const.TBW_MAIL_NOTICE_ZOKUSEI.ITEM_TYPE.ToString();

            // 属性項目選択情報 (テーブルデータがない場合は、カラム情報が入っていない空のデータテーブルが来る)
            dt = req.DeserializeObject<DataTable>(REQ_PARAMS_SELECT1.NoticeMailToKomokuList.ToString());
            if (dt != null && dt.Columns.Count >= 1)
            {
                zokuseiKomokuSelectedList = dt;
            }
            #region 属性項目リスト作成
            //属性グループ名、属性項目名をリストビューに表示
            foreach (DataRow zokuseiChkRow in zokuseiKomokuSelectedList.Rows)
            {
                foreach (DataRow zokuseiListRow in zokuseiKomokuList.Rows)
                {
                    // Matching is by item ID alone, so the first master row with that item ID is
                    // shown even if the selected group differs.
                    if (zokuseiChkRow[idKey].ToString().Equals(zokuseiListRow[idKey].ToString()))
                    {
                        // Items are built in the same three-subitem shape setDispList uses, and
                        // its exclusion reads subitems 0 and 1 as the group and item IDs.
                        ListViewItem item = new ListViewItem(new string[] { zokuseiListRow[nameKey2].ToString(),
                            zokuseiListRow[idKey].ToString(), zokuseiListRow[nameKey].ToString() });
                        this.Lst_SelectedZokuseiKomokuTo.Items.Add(item);
                        break;
                    }
                }
            }
            #endregion
            // ユーザーグループ・ユーザーリスト初期表示
            setDispList(LIST_TYPE.GROUP);
            setDispList(LIST_TYPE.USER);
            setDispList(LIST_TYPE.ZOKUSEI);
            // 20230110 CCアドレスリスト追加対応
            dt = req.DeserializeObject<DataTable>(REQ_PARAMS_SELECT1.NoticeCCAddressList.ToString());
            if (dt != null && dt.Columns.Count >= 1)
            {
                noticeCCAddressList = dt;
                // When editing is possible (write or delete access, no lock, and the exclusive
                // check allows it), an empty address row is appended, because the grid does not
                // allow new rows to be added.
                if((this.isAccessWritable() || this.isAccessDeletable()) && !lockedFlg && isHaitaEditable())
                {
                    DataRow dr2 = noticeCCAddressList.NewRow();
                    dr2[COLUMNS_CCADDRESS.ADDRESS.ToString()] = string.Empty;
                    noticeCCAddressList.Rows.Add(dr2);
                }
            }
            else
            {
                // With no usable CC table in the response, the existing noticeCCAddressList is
                // used, and a blank row is added to it under the same edit condition.
                if((this.isAccessWritable() || this.isAccessDeletable()) && !lockedFlg && isHaitaEditable())
                {
                    DataRow dr = noticeCCAddressList.NewRow();
                    dr[COLUMNS_CCADDRESS.ADDRESS.ToString()] = string.Empty;
                    noticeCCAddressList.Rows.Add(dr);
                }
            }
            initCCAddress();
            setCCAddressData();


            // 通知項目選択情報 (テーブルデータがない場合は、カラム情報が入っていない空のデータテーブルが来る)
            dt = req.DeserializeObject<DataTable>(REQ_PARAMS_SELECT1.NoticeDispKomokuList.ToString());
            if (dt != null && dt.Columns.Count >= 1)
            {
                noticeDispKomokuList = dt;
            }
            // Each notice display item is shown with three subitems in the order item name, item
            // ID, item type.
            foreach (DataRow dr in noticeDispKomokuList.Rows)
                this.Lst_ZokuseiKomoku.Items.Add(new ListViewItem(new string[]{
                                                dr[Const.TBW_MAIL_NOTICE_ZOKUSEI.ITEM_NAME.ToString()].ToString(),
                                                dr[Const.TBW_MAIL_NOTICE_ZOKUSEI.ITEM_ID.ToString()].ToString(),
                                                dr[Const.TBW_MAIL_NOTICE_ZOKUSEI.ITEM_TYPE.ToString()].ToString(),}));
            // 送付先確認リスト更新
            if (Tab_NoticeTo.SelectedIndex == 4)
            {
                // The send-to list is reloaded from the server only when tab index 4 is selected,
                // so it is not requested when that tab is not showing.
                UpdateSendToList();
            }
        }

        /// <summary>
        /// ステータスメッセージをリセットする
        /// </summary>
        private void resetStatusTxt()
        {
            // Empties the status bar text; selectList calls it before each selection so an old
            // message does not remain.
            StatusMessage = "";
        }

        /// <summary>
        /// エラーカラーをリセットする
        /// </summary>
        private void resetErrorColor()
        {
            // Puts the search boxes and the selected group and user lists back to their normal
            // colors, and resets the background of the first cell in every row of the subject and
            // body grids.
            this.Txt_Group.ResetErrorColor();
            this.Lst_SelectedGroupNoticeTo.BackColor = System.Drawing.SystemColors.Window;
            this.Txt_User.ResetErrorColor();
            this.Lst_SelectedUserNoticeTo.BackColor = System.Drawing.SystemColors.Window;
            this.Txt_User.ResetErrorColor();
            this.Lst_SelectedUserNoticeTo.BackColor = System.Drawing.SystemColors.Window;
            for (int i = 0; i < this.Spr_Subject.ActiveSheet.RowCount; i++)
            {
                this.Spr_Subject.ActiveSheet.Cells[i, 0].ResetBackColor();
            }
            for (int i = 0; i < this.Spr_Sentence.ActiveSheet.RowCount; i++)
            {
                this.Spr_Sentence.ActiveSheet.Cells[i, 0].ResetBackColor();
            }
        }

    }
}

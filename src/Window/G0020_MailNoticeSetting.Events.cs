/*
 * Holds the event handlers and setup for a mail notice settings form. initForm builds the list
 * columns and the backing DataTables, and it snapshots default subject, body and CC tables that
 * the form restores later. Picking an entry in the combo stores its IDs, which decide what Edit
 * and Copy do. Edit and Copy each release any haita lock already held, then either reset to the
 * defaults or load a setting from the server, take a new lock and set which controls are enabled
 * from the result. The filter, select and delete handlers keep the candidate lists, the chosen
 * lists and the backing DataTables in step.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DrawingManagementCommon.FormControl;
using System.Linq;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;

namespace DrawingManagement.Window
{
    /// <summary>
    /// メール通知設定
    /// </summary>
    public partial class G0020_MailNoticeSetting : DrawingManagementCommon.FormControl.DmsBaseForm
    {
        #region コンボボックス関係
        /// <summary>
        /// Keeps selectedMailNoticeId and selectedUserId in step with the combo. Edit and Copy are
        /// disabled first, so they stay disabled on the early return or on an exception, and only
        /// setEditCopyBtnControl can turn them back on.
        /// </summary>
        private void Cmb_MailNotice_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Btn_Edit.Enabled = false;
                Btn_CreateCopy.Enabled = false;

                var index = Cmb_MailNotice.SelectedIndex;
                if (index < 0)
                {
                    // Blank IDs send a later Edit click into its new-entry branch, because
                    // Btn_Edit_Click tests selectedMailNoticeId with IsNullOrWhiteSpace.
                    selectedMailNoticeId = string.Empty;
                    selectedUserId = string.Empty;
                    return;
                }
                var dt = (DataTable)Cmb_MailNotice.DataSource;
                // The combo's DataSource is a DataTable whose row order matches the list indexes,
                // so SelectedIndex addresses the row directly; an index of -1 clears the
                // selection above with both buttons left disabled.
                selectedMailNoticeId = dt.Rows[index][DATA_MAILNOTICE.MAIL_NOTICE_ID.ToString()].ToString();
                // Both IDs are read as strings from the same row before setEditCopyBtnControl
                // runs, so that call sees the current selection.
                selectedUserId = dt.Rows[index][DATA_MAILNOTICE.OWNER_USER_ID.ToString()].ToString();
                setEditCopyBtnControl();
            }
            catch (Exception ex)
            {
                // Any failure is shown through ShowException, and both buttons stay disabled.
                ShowException(ex);
            }
        }
        #endregion

        #region 編集／複写処理
        /// <summary>
        /// 編集ボタン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Edit_Click(object sender, EventArgs e)
        {
            // Edit either prepares a blank setting when no existing ID is selected, or loads the
            // selected one from the server. Both paths take a haita lock and then call
            // SetHaitaResultEnable to set which controls are enabled.
            try
            {
                resetStatusTxt();
                resetErrorColor();

                // Any mode other than NONE means a lock from an earlier Edit or Copy is still
                // held, so it is released before a new lock is taken.
                if (haitaMode != PARAM_HAITA_MODE.NONE)
                {
                    this.HaitaRelese();
                }
                var backup = mailNoticeId;

                // A null, empty or whitespace-only selected ID starts a new setting instead of
                // loading one.
                if (string.IsNullOrWhiteSpace(selectedMailNoticeId))
                {
                    mailNoticeId = string.Empty;
                    // clearSelectData empties the controls and the backing table rows first. The
                    // default copies below then replace the subject, body and CC tables, so a new
                    // setting starts from the snapshots initForm took.
                    clearSelectData();
                    // Copy() returns a separate table on each call, so editing subjectList
                    // afterwards never alters defaultSubjectList.
                    subjectList = defaultSubjectList.Copy();
                    setSubjectData();
                    sentenceList = defaultSentenceList.Copy();
                    setSentenceData();
                    noticeCCAddressList = defaultCCAddressList.Copy();
                    setCCAddressData();
                    setDispList(LIST_TYPE.GROUP);
                    setDispList(LIST_TYPE.USER);
                    setDispList(LIST_TYPE.ZOKUSEI);
                    // Lst_ZokuseiKomoku is refilled from defaultZokuseiList. Each row becomes an
                    // item with ID, item and name subitems, matching the three columns initForm
                    // creates.
                    Lst_ZokuseiKomoku.Items.Clear();
                    foreach (DataRow row in defaultZokuseiList.Rows)
                    {
                        Lst_ZokuseiKomoku.Items.Add(new ListViewItem(new string[] { row[DrawingManagementCommon.Const.TBW_MAIL_NOTICE_ZOKUSEI.ZOKUSEI_ID.ToString()].ToString(),
                        row[DrawingManagementCommon.Const.TBW_MAIL_NOTICE_ZOKUSEI.ZOKUSEID_ITEM.ToString()].ToString(),
                        row[DrawingManagementCommon.Const.TBW_MAIL_NOTICE_ZOKUSEI.ZOKUSEI_NAME.ToString()].ToString()
                        }));
                    }
                    // A new setting has nothing saved yet, so Delete is turned off after the NEW
                    // lock is taken.
                    setHaita(PARAM_HAITA_MODE.NEW);
                    SetHaitaResultEnable();
                    Btn_Delete.Enabled = false;
                    // In this branch mailNoticeId comes from the combo's SelectedValue, not from
                    // selectedMailNoticeId.
                    mailNoticeId = Cmb_MailNotice.SelectedValue.ToString();
                }
                else
                {
                    // Loads the chosen setting through selectSettingForEditAndCopyMailNotice. Copy
                    // uses the same API with the same parameters.
                    using (var request = new DmsWebRequest(this)) //別画面遷移時に安全にオブジェクトの破棄をしてくれる
                    {
                        request.ProcId = ProcDefine.PROC_LOAD;
                        request.WebAPI = WebAPIDefine.selectSettingForEditAndCopyMailNotice;
                        request.ProcName = DmsLanguage.GetText(LabelId.lbl_SelectMailNotice);
                        request.SetParams(REQ_PARAMS_SELECT1.MailNoticeID.ToString(), selectedMailNoticeId ?? string.Empty);
                        request.SetParams(REQ_PARAMS_SELECT1.SettingSource.ToString(), DmsLanguage.GetText(LabelId.lbl_MailNotice));
                        // Reading task.Result blocks this handler until the post completes. The
                        // filter handlers further down await their posts instead.
                        var task = request.DoPostAsync(true);
                        if (task.Result)
                        {
                            // A non-blank ResMessageId leaves the form as it was, apart from the
                            // lock released above. mailNoticeId also keeps its earlier value.
                            if (string.IsNullOrWhiteSpace(request.ResMessageId))
                            {
                                // folderId is read from the response's FolderID field before the
                                // controls are filled.
                                folderId = request.ResJson[REQ_PARAMS_SELECT1.FolderID.ToString()].ToString();
                                mailNoticeId = selectedMailNoticeId;

                                //編集中かどうかチェック
                                var canEdit = this.setHaita(PARAM_HAITA_MODE.NOTICEID);

                                // setBaseDataMailNoticeList fills the controls from the response.
                                // After that, SetHaitaResultEnable sets which controls are enabled
                                // from the outcome of the NOTICEID lock.
                                setBaseDataMailNoticeList(request);
                                SetHaitaResultEnable();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 複写ボタン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_CreateCopy_Click(object sender, EventArgs e)
        {
            // Copy loads an existing setting the same way Edit does, but opens it as a new,
            // unsaved setting under a NEW lock.
            try
            {
                resetStatusTxt();
                resetErrorColor();
                var backup = mailNoticeId;

                // Returns when the combo value is blank, before any lock is released or any
                // request is sent.
                if (string.IsNullOrWhiteSpace(Cmb_MailNotice.SelectedValue.ToString()))
                {
                    return;
                }

                if (haitaMode != PARAM_HAITA_MODE.NONE)
                {
                    this.HaitaRelese();
                }

                using (var request = new DmsWebRequest(this)) //別画面遷移時に安全にオブジェクトの破棄をしてくれる
                {
                    request.ProcId = ProcDefine.PROC_LOAD;
                    request.WebAPI = WebAPIDefine.selectSettingForEditAndCopyMailNotice;
                    request.ProcName = DmsLanguage.GetText(LabelId.lbl_SelectMailNotice);
                    // The request sends selectedMailNoticeId, which the combo handler set, rather
                    // than the SelectedValue checked above.
                    request.SetParams(REQ_PARAMS_SELECT1.MailNoticeID.ToString(), selectedMailNoticeId ?? string.Empty);
                    request.SetParams(REQ_PARAMS_SELECT1.SettingSource.ToString(), DmsLanguage.GetText(LabelId.lbl_MailNotice));
                    var task = request.DoPostAsync(true);
                    if (task.Result)
                    {
                        if (string.IsNullOrWhiteSpace(request.ResMessageId))
                        {
                            // The second argument, true, is the only difference from Edit's call
                            // to setBaseDataMailNoticeList.
                            setBaseDataMailNoticeList(request, true);

                            // mailNoticeId is cleared only after the data is loaded. The copy then
                            // counts as a new setting and is not tied to the source ID.
                            mailNoticeId = string.Empty;

                            //作成中かどうかチェック
                            var canEdit = this.setHaita(PARAM_HAITA_MODE.NEW);

                            // When the lock allows editing, the inputs and Regist are enabled.
                            // Otherwise the whole form is frozen, including the combo, Edit and
                            // Copy, so no other setting can be opened. Delete stays off in both
                            // cases because the copy has not been saved.
                            if (base.isHaitaEditable())
                            {
                                SetEnableInputControl(true);
                                Btn_Regist.Enabled = true;
                                Btn_Delete.Enabled = false;
                            }
                            else
                            {
                                SetEnableInputControl(false);
                                Btn_Regist.Enabled = false;
                                Btn_Delete.Enabled = false;
                                Cmb_MailNotice.Enabled = false;
                                Btn_Edit.Enabled = false;
                                Btn_CreateCopy.Enabled = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the request or from loading are shown here, and the form keeps
                // whatever state it reached.
                ShowException(ex);
            }
        }
        #endregion

        #region タブインデックス変更
        /// <summary>
        /// 通知先設定用タブのタブインデックス変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tab_NoticeTo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Clears the status text on every tab switch, whether or not the list is rebuilt.
                resetStatusTxt();

                // The list is rebuilt only when the tab page is enabled and index 4 is selected.
                // It is built again on every such switch rather than cached.
                if (TabPage_SentToList.Enabled)
                {
                    //通知先リストタブにインデックスが移動したら通知先リストの情報を作る
                    if (Tab_NoticeTo.SelectedIndex == 4)
                    {
                        UpdateSendToList();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        #endregion

        #region グループタブ関係

        /// <summary>
        /// グループフィルタ処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_GroupFilter_Click(object sender, EventArgs e)
        {
            // Posts Txt_Group's text as PREFIX_WORD to selectUserGroupMailNotice and awaits the
            // result. Only a successful reply with no message id fills the group candidate list,
            // through setGroupDispList.
            DmsWebRequest request = new DmsWebRequest(this);
            request.ProcId = DrawingManagementCommon.Const.ProcDefine.PROC_LOAD;
            request.ProcName = string.Empty;
            request.WebAPI = DrawingManagementCommon.Const.WebAPIDefine.selectUserGroupMailNotice;
            request.SetParams(REQ_PARAMS.PREFIX_WORD.ToString(), Txt_Group.Text);
            var task = request.DoPostAsync(false);

            // Awaiting keeps the UI thread free while the request runs, unlike the blocking
            // .Result in Edit and Copy.
            var result = await task;

            if (result)
            {
                if (string.IsNullOrWhiteSpace(request.ResMessageId))
                {
                    setGroupDispList(request.ResJson);
                }
            }
        }

        /// <summary>
        /// グループ選択処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_GroupSelect_Click(object sender, EventArgs e)
        {
            // The chosen items are handed to selectList together with the list type. The group,
            // user and attribute tabs all use this same helper.
            selectList(LIST_TYPE.GROUP, Lst_ListGroupNoticeTo);
        }

        /// <summary>
        /// グループ削除処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_GroupDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Each selected group is removed from the list view and from groupSelectedList, so
                // the two stay in step.
                resetStatusTxt();

                // The ID is put into a DataTable.Select filter with any single quotes doubled, as
                // that expression syntax requires. For example, ab'c becomes 'ab''c'. The first
                // matching row is removed.
                foreach (ListViewItem selectItems in Lst_SelectedGroupNoticeTo.SelectedItems)
                {
                    //リストアイテムに対応したユーザーID
                    string value = selectItems.SubItems[(int)COLUMNS_GROUP.USER_GROUP_ID].Text;
                    //リストからアイテムをデリート
                    Lst_SelectedGroupNoticeTo.Items.Remove(selectItems);
                    //デリートしたアイテムをリストから削除
                    groupSelectedList.Rows.Remove(groupSelectedList.Select($"{DrawingManagementCommon.Const.TBM_USER_GROUP.USER_GROUP_ID.ToString()}='{value.Replace("'", "''")}'")[0]);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        #endregion

        #region ユーザータブ関係
        /// <summary>
        /// 担当者フィルタ処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_UserFilter_Click(object sender, EventArgs e)
        {
            // Same flow as the group filter, but it sends Txt_User's text to selectUserMailNotice
            // and fills the list through setUserDispList.
            DmsWebRequest request = new DmsWebRequest(this);
            request.ProcId = DrawingManagementCommon.Const.ProcDefine.PROC_LOAD;
            request.WebAPI = DrawingManagementCommon.Const.WebAPIDefine.selectUserMailNotice;
            request.SetParams(REQ_PARAMS.PREFIX_WORD.ToString(), Txt_User.Text);
            var task = request.DoPostAsync(false);

            var result = await task;

            if (result)
            {
                if (string.IsNullOrWhiteSpace(request.ResMessageId))
                {
                    setUserDispList(request.ResJson);
                }
            }
        }

        /// <summary>
        /// 担当者選択処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_UserSelect_Click(object sender, EventArgs e)
        {
            // Passes the user candidate list to selectList with LIST_TYPE.USER.
            selectList(LIST_TYPE.USER, Lst_ListUserNoticeTo);
        }

        /// <summary>
        /// 担当者削除処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_UserDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Removes each selected user from the list view and the matching row from
                // userSelectedList, matched by user ID with quotes doubled.
                resetStatusTxt();

                foreach (ListViewItem selectItems in Lst_SelectedUserNoticeTo.SelectedItems)
                {
                    //リストアイテムに対応したユーザーID
                    string value = selectItems.SubItems[(int)COLUMNS_USER.USER_ID].Text;
                    //リストからアイテムをデリート
                    Lst_SelectedUserNoticeTo.Items.Remove(selectItems);
                    //デリートしたアイテムをリストから削除
                    userSelectedList.Rows.Remove(userSelectedList.Select($"{DrawingManagementCommon.Const.TBM_USER.USER_ID}='{value.Replace("'", "''")}'")[0]);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        #endregion

        #region カテゴリタブ関係
        /// <summary>
        /// 属性項目フィルタ処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_ZokuseiKoumokuFilter_Click(object sender, EventArgs e)
        {
            // Sends Txt_ZokuseiKoumoku's text as PREFIX_WORD to selectZokuseiList, and fills the
            // candidate list through setZokuseiKomokuDispList when the reply carries no message
            // id.
            DmsWebRequest request = new DmsWebRequest(this);
            request.ProcId = DrawingManagementCommon.Const.ProcDefine.PROC_LOAD;
            request.WebAPI = DrawingManagementCommon.Const.WebAPIDefine.selectZokuseiList;
            request.SetParams(REQ_PARAMS.PREFIX_WORD.ToString(), Txt_ZokuseiKoumoku.Text);
            var task = request.DoPostAsync(false);

            var result = await task;

            if (result)
            {
                if (string.IsNullOrWhiteSpace(request.ResMessageId))
                {
                    setZokuseiKomokuDispList(request.ResJson);
                }
            }
        }

        /// <summary>
        /// カテゴリ選択処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_ZokuseiKomokuSelect_Click(object sender, EventArgs e)
        {
            // Passes the attribute candidate list to selectList with LIST_TYPE.ZOKUSEI.
            selectList(LIST_TYPE.ZOKUSEI, Lst_ListZokuseiTo);
        }

        /// <summary>
        /// カテゴリ削除処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_ZokuseiKomokuDelete_Click(object sender, EventArgs e)
        {
            try
            {
                resetStatusTxt();

                foreach (ListViewItem selectItems in Lst_SelectedZokuseiKomokuTo.SelectedItems)
                {
                    // A row is matched on two hidden subitems, ID and item. For example,
                    // ZOKUSEI_ID='5' and ZOKUSEID_ITEM='2' picks out the single row where both
                    // match.
                    var removeName = $"{DrawingManagementCommon.Const.TBW_MAIL_NOTICE_ZOKUSEI.ZOKUSEI_ID}='{selectItems.SubItems[(int)COLUMNS_ZOKUSEIKOMOKU.ZOKUSEI_ID].Text}' and {DrawingManagementCommon.Const.TBW_MAIL_NOTICE_ZOKUSEI.ZOKUSEID_ITEM}='{selectItems.SubItems[(int)COLUMNS_ZOKUSEIKOMOKU.ZOKUSEID_ITEM].Text}'";
                    zokuseiKomokuSelectedList.Rows.Remove(zokuseiKomokuSelectedList.Select(removeName)[0]);
                    // The list view entry is removed after its backing row, taken as the first
                    // entry of SelectedItems.
                    Lst_SelectedZokuseiKomokuTo.SelectedItems[0].Remove();
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        #endregion

        #region CC関係
        /// <summary>
        /// CC Address変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Spr_CCAddress_Change(object sender, ChangeEventArgs e)
        {
            // Keeps an empty row at the bottom of the CC sheet. For example, with 3 rows, an edit
            // on row index 2 calls AddRows(3, 1), giving 4 rows, so there is always a blank row to
            // type the next address into.
            SheetView sheet = Spr_CCAddress.ActiveSheet;
            if (sheet.ActiveRowIndex == sheet.Rows.Count - 1)
            {
                sheet.AddRows(sheet.Rows.Count, 1);
            }
        }
        #endregion

        #region 共通処理
        /// <summary>
        /// 属性編集ボタン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_ZokuseiEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // Every item in Lst_SelectedZokuseiKomokuTo is copied, not only the selected ones,
                // into a two-column table of ID and item. That table and prmFolderId are passed to
                // the ScrZokuseiSelect dialog.
                resetStatusTxt();

                //項目取得
                var inputKomoku = new DataTable();
                inputKomoku.Columns.Add(DrawingManagementCommon.Const.TBW_MAIL_NOTICE_ZOKUSEI.ZOKUSEI_ID.ToString());
                inputKomoku.Columns.Add(DrawingManagementCommon.Const.TBW_MAIL_NOTICE_ZOKUSEI.ZOKUSEID_ITEM.ToString());
                foreach (ListViewItem koumoku in Lst_SelectedZokuseiKomokuTo.Items)
                {
                    DataRow row = inputKomoku.NewRow();
                    row[DrawingManagementCommon.Const.TBW_MAIL_NOTICE_ZOKUSEI.ZOKUSEI_ID.ToString()] = koumoku.SubItems[(int)COLUMNS_ZOKUSEIKOMOKU.ZOKUSEI_ID].Text;
                    row[DrawingManagementCommon.Const.TBW_MAIL_NOTICE_ZOKUSEI.ZOKUSEID_ITEM.ToString()] = koumoku.SubItems[(int)COLUMNS_ZOKUSEIKOMOKU.ZOKUSEID_ITEM].Text;

                    inputKomoku.Rows.Add(row);
                }

                // ShowDialog makes the dialog modal to this form. The using block disposes it once
                // the dialog closes.
                using (ScrZokuseiSelect zokuseiSelect = new ScrZokuseiSelect(this.prmFolderId, inputKomoku))
                {
                    zokuseiSelect.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// キャンセルボタン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            //フォームを閉じる
            this.Close();
        }
        #endregion

        #region EnterKeyDown
        /// <summary>
        /// Pressing Enter in the group box runs the filter only while its button is enabled, so the
        /// keyboard cannot start a filter the button would refuse.
        /// </summary>
        private void Txt_Group_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Btn_GroupFilter.Enabled)
                    {
                        this.Btn_GroupFilter.PerformClick();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        /// <summary>
        /// Enter in the user box runs the user filter in the same way, only while Btn_UserFilter is
        /// enabled.
        /// </summary>
        private void Txt_User_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Btn_UserFilter.Enabled)
                    {
                        this.Btn_UserFilter.PerformClick();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        /// <summary>
        /// Enter in the attribute box runs the attribute filter, only while its button is enabled.
        /// </summary>
        private void Txt_ZokuseiKoumoku_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Btn_ZokuseiKoumokuFilter.Enabled)
                    {
                        this.Btn_ZokuseiKoumokuFilter.PerformClick();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        #endregion

        #region 初期化処理
        /// <summary>
        /// フォーム初期化処理
        /// </summary>
        private void initForm()
        {
            //コンボボックス
            this.Cmb_MailNotice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            // These names must match columns of the DataTable used as DataSource, which
            // Cmb_MailNotice_SelectedIndexChanged casts back to read MAIL_NOTICE_ID and
            // OWNER_USER_ID.
            this.Cmb_MailNotice.DisplayMember = "MAIL_NOTICE_NAME";
            this.Cmb_MailNotice.ValueMember = "MAIL_NOTICE_ID";

            #region 通知先設定用のリスト
            // A width of 0 hides the ID column but keeps it as a subitem, so handlers can read IDs
            // such as COLUMNS_GROUP.USER_GROUP_ID. A width of -2 lets WinForms size the visible
            // name column automatically.
            Lst_ListGroupNoticeTo.Clear();
            Lst_ListGroupNoticeTo.View = System.Windows.Forms.View.Details;
            Lst_ListGroupNoticeTo.Columns.Add(DrawingManagementCommon.Const.TBM_USER_GROUP.USER_GROUP_ID.ToString(), 0);
            Lst_ListGroupNoticeTo.Columns.Add(DrawingManagementCommon.Const.TBM_USER_GROUP.USER_GROUP_NAME.ToString(), -2);//NAZCA3は350
            Lst_ListGroupNoticeTo.FullRowSelect = true;

            //選択リスト（初期化）
            Lst_SelectedGroupNoticeTo.Clear();
            Lst_SelectedGroupNoticeTo.View = System.Windows.Forms.View.Details;
            Lst_SelectedGroupNoticeTo.Columns.Add(DrawingManagementCommon.Const.TBM_USER_GROUP.USER_GROUP_ID.ToString(), 0);
            Lst_SelectedGroupNoticeTo.Columns.Add(DrawingManagementCommon.Const.TBM_USER_GROUP.USER_GROUP_NAME.ToString(), -2);//NAZCA3は350
            Lst_SelectedGroupNoticeTo.FullRowSelect = true;

            Lst_ListUserNoticeTo.Clear();
            Lst_ListUserNoticeTo.View = System.Windows.Forms.View.Details;
            Lst_ListUserNoticeTo.Columns.Add(DrawingManagementCommon.Const.TBM_USER.USER_ID.ToString(), 0);
            Lst_ListUserNoticeTo.Columns.Add(DrawingManagementCommon.Const.TBM_USER.USER_NAME.ToString(), -2);//NAZCA3は350
            Lst_ListUserNoticeTo.FullRowSelect = true;

            //選択リスト（初期化）
            Lst_SelectedUserNoticeTo.Clear();
            Lst_SelectedUserNoticeTo.View = System.Windows.Forms.View.Details;
            Lst_SelectedUserNoticeTo.Columns.Add(DrawingManagementCommon.Const.TBM_USER.USER_ID.ToString(), 0);
            Lst_SelectedUserNoticeTo.Columns.Add(DrawingManagementCommon.Const.TBM_USER.USER_NAME.ToString(), -2);//NAZCA3は350
            Lst_SelectedUserNoticeTo.FullRowSelect = true;

            // Attribute lists have two hidden columns, ID and item, before the visible name,
            // matching the three-string items Btn_Edit_Click builds.
            Lst_ListZokuseiTo.Clear();
            Lst_ListZokuseiTo.View = View.Details;
            Lst_ListZokuseiTo.Columns.Add(DrawingManagementCommon.Const.TBW_MAIL_NOTICE_ZOKUSEI.ZOKUSEI_ID.ToString(), 0);
            Lst_ListZokuseiTo.Columns.Add(DrawingManagementCommon.Const.TBW_MAIL_NOTICE_ZOKUSEI.ZOKUSEID_ITEM.ToString(), 0);
            Lst_ListZokuseiTo.Columns.Add(DrawingManagementCommon.Const.TBW_MAIL_NOTICE_ZOKUSEI.ZOKUSEI_NAME.ToString(), -2);
            Lst_ListZokuseiTo.FullRowSelect = true;

            //選択リスト（初期化）
            Lst_SelectedZokuseiKomokuTo.Clear();
            Lst_SelectedZokuseiKomokuTo.View = System.Windows.Forms.View.Details;
            Lst_SelectedZokuseiKomokuTo.Columns.Add(DrawingManagementCommon.Const.TBW_MAIL_NOTICE_ZOKUSEI.ZOKUSEI_ID.ToString(), 0);
            Lst_SelectedZokuseiKomokuTo.Columns.Add(DrawingManagementCommon.Const.TBW_MAIL_NOTICE_ZOKUSEI.ZOKUSEID_ITEM.ToString(), 0);
            Lst_SelectedZokuseiKomokuTo.Columns.Add(DrawingManagementCommon.Const.TBW_MAIL_NOTICE_ZOKUSEI.ZOKUSEI_NAME.ToString(), -2);
            Lst_SelectedZokuseiKomokuTo.FullRowSelect = true;

            // These backing tables shadow the chosen lists. The delete handlers remove rows from
            // them, and clearSelectData empties them while keeping their columns.
            groupSelectedList = new DataTable();
            groupSelectedList.Columns.Add(DrawingManagementCommon.Const.TBM_USER_GROUP.USER_GROUP_ID.ToString());
            userSelectedList = new DataTable();
            userSelectedList.Columns.Add(DrawingManagementCommon.Const.TBM_USER.USER_ID.ToString());
            zokuseiKomokuSelectedList = new DataTable();
            zokuseiKomokuSelectedList.Columns.Add(DrawingManagementCommon.Const.TBW_MAIL_NOTICE_ZOKUSEI.ZOKUSEID_ITEM.ToString());

            #endregion
            #region 件名用のリストデータ
            // The subject table starts with one empty row before initSubject runs. Its state is
            // then saved to defaultSubjectList, which Edit's new-entry path restores.
            subjectList = new DataTable();
            subjectList.Columns.Add(COLUMNS_SUBJECT.SUBJECT.ToString());
            var subjectRow = subjectList.NewRow();
            subjectRow[COLUMNS_SUBJECT.SUBJECT.ToString()] = string.Empty;
            subjectList.Rows.Add(subjectRow);
            initSubject();
            defaultSubjectList = subjectList.Copy();
            setSubjectData();
            #endregion
            #region 本文用のリストデータ
            // The body table is built the same way, with one empty row, then initSentence, then a
            // snapshot into defaultSentenceList.
            sentenceList = new DataTable();
            sentenceList.Columns.Add(COLUMNS_SENTENCE.SENTENCE.ToString());
            var sentenceRow = sentenceList.NewRow();
            sentenceRow[COLUMNS_SENTENCE.SENTENCE.ToString()] = string.Empty;
            sentenceList.Rows.Add(sentenceRow);
            initSentence();
            defaultSentenceList = sentenceList.Copy();
            setSentenceData();
            #endregion
            #region CC用のリストデータ
            // The CC table gets the same treatment, and defaultCCAddressList is the copy Edit
            // restores for a new setting.
            noticeCCAddressList = new DataTable();
            noticeCCAddressList.Columns.Add(COLUMNS_CCADDRESS.ADDRESS.ToString());
            var addressRow = noticeCCAddressList.NewRow();
            addressRow[COLUMNS_CCADDRESS.ADDRESS.ToString()] = string.Empty;
            noticeCCAddressList.Rows.Add(addressRow);
            initCCAddress();
            defaultCCAddressList = noticeCCAddressList.Copy();
            setCCAddressData();
            #endregion
            #region 通知先リスト
            // sendToList gets four columns, for user ID, kana name, name and email, before
            // initSendtoList runs.
            sendToList = new DataTable();
            sendToList.Columns.Add(COLUMNS_SENDTOLIST.USER_ID.ToString());
            sendToList.Columns.Add(COLUMNS_SENDTOLIST.USER_NAME_KANA.ToString());
            sendToList.Columns.Add(COLUMNS_SENDTOLIST.USER_NAME.ToString());
            sendToList.Columns.Add(COLUMNS_SENDTOLIST.EMAIL.ToString());
            initSendtoList();
            #endregion
            #region 属性項目
            Lst_ZokuseiKomoku.Clear();
            Lst_ZokuseiKomoku.View = View.Details;
            Lst_ZokuseiKomoku.Columns.Add(DrawingManagementCommon.Const.TBW_MAIL_NOTICE_ZOKUSEI.ZOKUSEI_ID.ToString(), 0);
            Lst_ZokuseiKomoku.Columns.Add(DrawingManagementCommon.Const.TBW_MAIL_NOTICE_ZOKUSEI.ZOKUSEID_ITEM.ToString(), 0);
            Lst_ZokuseiKomoku.Columns.Add(DrawingManagementCommon.Const.TBW_MAIL_NOTICE_ZOKUSEI.ZOKUSEI_NAME.ToString(), -2);
            Lst_ZokuseiKomoku.FullRowSelect = true;
            // noticeDispKomokuList and defaultZokuseiList share the three-column attribute layout.
            // Edit's new-entry path reads defaultZokuseiList's rows to refill Lst_ZokuseiKomoku.
            noticeDispKomokuList = new DataTable();
            noticeDispKomokuList.Columns.Add(DrawingManagementCommon.Const.TBW_MAIL_NOTICE_ZOKUSEI.ZOKUSEI_ID.ToString());
            noticeDispKomokuList.Columns.Add(DrawingManagementCommon.Const.TBW_MAIL_NOTICE_ZOKUSEI.ZOKUSEID_ITEM.ToString());
            noticeDispKomokuList.Columns.Add(DrawingManagementCommon.Const.TBW_MAIL_NOTICE_ZOKUSEI.ZOKUSEI_NAME.ToString());
            defaultZokuseiList = new DataTable();
            defaultZokuseiList.Columns.Add(DrawingManagementCommon.Const.TBW_MAIL_NOTICE_ZOKUSEI.ZOKUSEI_ID.ToString());
            defaultZokuseiList.Columns.Add(DrawingManagementCommon.Const.TBW_MAIL_NOTICE_ZOKUSEI.ZOKUSEID_ITEM.ToString());
            defaultZokuseiList.Columns.Add(DrawingManagementCommon.Const.TBW_MAIL_NOTICE_ZOKUSEI.ZOKUSEI_NAME.ToString());
            #endregion
        }
        /// <summary>
        /// ホーム画面メニューから来たのか、他の画面から来たのかを判別する
        /// </summary>
        private void fromWhere()
        {
            // True only when the folder parameter is set and the mail notice parameter is blank.
            // For example, folder A with mail notice "" gives true, both set gives false, and a
            // blank folder gives false.
            this.isFromMenu = !string.IsNullOrWhiteSpace(prmFolderId) && string.IsNullOrWhiteSpace(prmMailNoticeId);
        }
        #endregion

        #region 画面クリア処理
        /// <summary>
        /// Rows.Clear keeps each table's columns, so the tables stay usable. This must run after
        /// initForm has created them. Edit calls it before loading the default copies.
        /// </summary>
        private void clearSelectData()
        {
            Txt_MailNoticeName.Clear();
            Txt_Group.Clear();
            Txt_User.Clear();
            Txt_ZokuseiKoumoku.Clear();
            Lst_SelectedGroupNoticeTo.Items.Clear();
            Lst_SelectedUserNoticeTo.Items.Clear();
            Lst_SelectedZokuseiKomokuTo.Items.Clear();
            Lst_ZokuseiKomoku.Items.Clear();
            // Both checkboxes go back to unchecked, so a new setting never inherits the previous
            // one's flags.
            Chk_NoticeOff.Checked = false;
            Chk_CollectUnsend.Checked = false;
            groupSelectedList.Rows.Clear();
            userSelectedList.Rows.Clear();
            zokuseiKomokuSelectedList.Rows.Clear();
            noticeCCAddressList.Rows.Clear();
            noticeDispKomokuList.Rows.Clear();
        }
        #endregion
    }
}

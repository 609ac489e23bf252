/*
 * Lets the user edit which records are linked to the record pRecordId, keeping the links in a
 * local DataTable and sending changes to the LINK_RECORD web API. On load it requests an edit lock
 * when access is writable, sets control states and fetches the source record name and its current
 * links with a GET; a failed fetch sets isClose so the Shown handler closes the form. Record IDs
 * dropped onto the list as a List<string> are resolved by an ADD request and appended as new rows,
 * while Delete and Clear remove or flag rows through delListItm. Register sends only the added and
 * flagged rows with REGIST, and a successful update makes FormClosing refresh the G0002_Main form
 * found through the owner chain.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Lock;
using Newtonsoft.Json;
using System.Linq;

namespace DrawingManagement.Window
{
    public partial class G0011_Link : DmsBaseForm
    {
        /// <summary>
        /// Working copy of the links shown in Lst_LinkTo, keyed by RECORD_ID; DELETE_FLG "" marks a
        /// row added by drag-drop in this session and "1" marks a row flagged for removal, and only
        /// those two values are sent on register.
        /// </summary>
        DataTable _linkList;
        /// <summary>
        /// Set by getInitData when the GET fails; the Shown handler then closes the form.
        /// </summary>
        private bool isClose = false;
        /// <summary>
        /// Pixels subtracted from the list width when sizing the name column, e.g. a 358-pixel list
        /// gives a 353-pixel column.
        /// </summary>
        private int childListPadding = 5;
        /// <summary>
        /// Becomes true only when the REGIST response carries message I0001, and makes FormClosing
        /// refresh the main form.
        /// </summary>
        private bool isUpdated = false;

        /// <summary>
        /// ID of the record whose links are edited; it must be set before Load, which uses it for
        /// the lock and the GET, and it is also compared against dropped records.
        /// </summary>
        public string pRecordId { get; set; }

        /// <summary>
        /// Key names of the request and response JSON, used through ToString.
        /// </summary>
        private enum REQ_PARAMS
        {
            RecordName,
            LinkList,
            RecordList,
            AddRecordList
        }

        public G0011_Link()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Form_Load
        /// </summary>
        private async void G0011_Link_Load(object sender, EventArgs e)
        {
            // Order matters: the list columns must exist before data is loaded, and control states
            // are set after the lock attempt.
            try
            {
                initListView();
                // The lock on the D_RECORD entry is only requested when the user has write access.
                if (isAccessWritable()) this.HaitaLock(HAITA.D_RECORD, new string[] { pRecordId }, true);
                setEnabledControl();
                getInitData();
            }
            catch (Exception ex)
            {
                // Any failure during load is reported through DmsSendException rather than
                // rethrown, since this is an async void handler.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// Form_Shown
        /// </summary>
        private async void G0011_Link_Shown(object sender, EventArgs e)
        {
            try
            {
                // Closing is deferred to Shown so the form finishes loading before it closes.
                if (isClose) this.Close();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }

        }
        private async void G0011_Link_Resize(object sender, EventArgs e)
        {
            try
            {
                // Finds the column by its text, which initListView set to the RECORD_NAME name,
                // and stretches it across the list.
                for (var i = 0; i < Lst_LinkTo.Columns.Count; i++)
                {
                    if (Lst_LinkTo.Columns[i].Text.Equals(TBW_RECORD.RECORD_NAME.ToString()))
                    {
                        Lst_LinkTo.Columns[i].Width = Lst_LinkTo.Width - childListPadding;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        /// <summary>
        /// List_DragEnter
        /// </summary>
        private async void Lst_LinkTo_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // Only drags carrying a List<string> of record IDs are accepted as a move; other
                // data leaves the effect unset.
                if (e.Data.GetDataPresent(typeof(List<string>)))
                {
                    e.Effect = DragDropEffects.Move;
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// List_DragDrop
        /// </summary>
        private async void Lst_LinkTo_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(typeof(List<string>)))
                {
                    StatusMessage = "";
                    // Each string is a record ID; an empty list ends the drop with no request.
                    List<string> srvLinkList = (List<string>)e.Data.GetData(typeof(List<string>));
                    if (srvLinkList.Count == 0) return;
                    // Each ID becomes a one-entry dictionary keyed RECORD_ID, sent as the
                    // RecordList parameter.
                    List<Dictionary<string, string>> jsonLinkList = new List<Dictionary<string, string>>();
                    foreach (string rec in srvLinkList)
                    {
                        Dictionary<string, string> recordId = new Dictionary<string, string>();
                        recordId.Add(TBW_RECORD.RECORD_ID.ToString(), rec);
                        jsonLinkList.Add(recordId);
                    }

                    using (DmsWebRequest request = new DmsWebRequest(this))
                    {
                        // webAPI送信、判定
                        request.WebAPI = WebAPIDefine.LINK_RECORD;
                        request.ProcId = ProcDefine.ADD;
                        // パラメータセット
                        request.SetParams(REQ_PARAMS.RecordList.ToString(), jsonLinkList);
                        request.ProcName = DmsLanguage.GetText(LabelId.I0013);

                        // The UI thread waits for the POST result through Task.Result.
                        Task<bool> task = request.DoPostAsync(true);
                        var Result = task.Result;
                        if (Result)
                        {
                            // A blank ResMessageId is treated as success; otherwise nothing is
                            // added.
                            if (String.IsNullOrWhiteSpace(request.ResMessageId))
                            {
                                // AddRecordList holds the resolved records with RECORD_ID and
                                // RECORD_NAME, and ErrorList holds the records that could not be
                                // added.
                                var resList = JsonConvert.DeserializeObject<DataTable>(request.ResJson[REQ_PARAMS.AddRecordList.ToString()].ToString());
                                List<DmsRecordFile> error = request.DeserializeObject<List<DmsRecordFile>>("ErrorList");
                                if (error.Count > 0)
                                {
                                    // エラーがあれば一括表示する
                                    DMSMessageBox.ShowProccessErrorBulk(request.ProcName, error);
                                }
                                if (resList != null && resList.Rows.Count > 0)
                                {
                                    // Refresh
                                    foreach (DataRow row in resList.Rows)
                                    {
                                        // The Select is skipped when the table is empty; single
                                        // quotes in the ID are doubled for the filter, e.g. ab'c
                                        // becomes 'ab''c'.
                                        if (_linkList.Rows.Count > 0)
                                        {
                                            DataRow[] drw = _linkList.Select(TBW_RECORD.RECORD_ID.ToString() + "= '" + row[TBW_RECORD.RECORD_ID.ToString()].ToString().Replace("'", "''") + "'");
                                            if (drw.Length>0)
                                            {
                                                // A record already in the list is not added a second
                                                // time.
                                                continue;
                                            }
                                        }
                                        // A record cannot be linked to itself, so its own ID is
                                        // rejected with E0084 showing its name.
                                        if (row[TBW_RECORD.RECORD_ID.ToString()].ToString().Equals(this.pRecordId))
                                        {
                                            // 自分自身はキャンセルする
                                            DMSMessageBox.ShowMessage("E0084", row[TBW_RECORD.RECORD_NAME.ToString()].ToString());
                                        }
                                        else
                                        {
                                            // New rows get a blank DELETE_FLG, which marks them as
                                            // additions for createRecordList and lets delListItm
                                            // drop them outright.
                                            DataRow newRow = _linkList.NewRow();
                                            newRow[TBW_RECORD.RECORD_ID.ToString()] = row[TBW_RECORD.RECORD_ID.ToString()];
                                            newRow[TBW_RECORD.RECORD_NAME.ToString()] = row[TBW_RECORD.RECORD_NAME.ToString()];
                                            newRow[COMMON.DELETE_FLG.ToString()] = "";
                                            _linkList.Rows.Add(newRow);

                                            // The list item holds the ID in the hidden first
                                            // column and the name in the second, so item.Text is
                                            // the record ID.
                                            string[] lstRec = { row[TBW_RECORD.RECORD_ID.ToString()].ToString(), row[TBW_RECORD.RECORD_NAME.ToString()].ToString() };
                                            Lst_LinkTo.Items.Add(new ListViewItem(lstRec));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 一覧クリアボタンクリック
        /// </summary>
        private async void Btn_Clear_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";
                // Each list item goes through delListItm, which updates _linkList as well as the
                // list.
                foreach (ListViewItem rec in Lst_LinkTo.Items)
                {
                    // 取得データを削除する
                    // 行削除
                    delListItm(rec);
                }
                // The Delete button state is recomputed because the selection may have changed.
                setDeleteControl();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        /// <summary>
        /// 削除ボタンクリック
        /// </summary>
        private async void Btn_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";
                // Nothing happens when no item is selected.
                if (Lst_LinkTo.SelectedItems.Count == 0) return;
                foreach (ListViewItem rec in Lst_LinkTo.SelectedItems)
                {
                    // 取得データを削除する
                    // 行削除
                    delListItm(rec);
                }
                setDeleteControl();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        /// <summary>
        /// 登録ボタンクリック
        /// </summary>
        private async void Btn_Regist_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";
                // A null result means no row was added or flagged, so E0071 is shown and no
                // request is sent.
                var dtLink = createRecordList();
                if (dtLink == null)
                {
                    DMSMessageBox.ShowMessage("E0071");
                    return;
                }

                using (DmsWebRequest request = new DmsWebRequest(this))
                {
                    // webAPI送信、判定
                    request.WebAPI = WebAPIDefine.LINK_RECORD;
                    request.ProcId = ProcDefine.REGIST;
                    request.ProcName = DmsLanguage.GetText(LabelId.P0002);

                    // パラメータセット
                    request.SetParams(TBW_LINK.RECORD_ID.ToString(), pRecordId);
                    // The parameters are the edited record's ID and the rows with DELETE_FLG "" or
                    // "1".
                    request.SetParams(REQ_PARAMS.LinkList.ToString(), dtLink);

                    Task<bool> task = request.DoPostAsync(true);
                    var Result = task.Result;
                    if (Result)
                    {
                        // The form closes on any successful POST, but the main form is refreshed
                        // only when the message is I0001.
                        if (request.ResMessageId == "I0001") isUpdated = true;

                        // 画面クローズ
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        #region 独自Method

        /// <summary>
        /// 参照ListViewの設定
        /// </summary>
        private void initListView()
        {
            // Drag handlers are attached here in code, not in the designer.
            Lst_LinkTo.DragEnter += new DragEventHandler(Lst_LinkTo_DragEnter);
            Lst_LinkTo.DragDrop += new DragEventHandler(Lst_LinkTo_DragDrop);

            Lst_LinkTo.AllowDrop = true;
            Lst_LinkTo.View = View.Details;
            Lst_LinkTo.HeaderStyle = ColumnHeaderStyle.None;
            Lst_LinkTo.FullRowSelect = true;
            // ColumnHeader text is set to the column name so the Resize handler can find it; width
            // 0 hides the ID column, and with headers hidden only names are visible.
            Lst_LinkTo.Columns.Add(TBW_RECORD.RECORD_ID.ToString(), 0);
            Lst_LinkTo.Columns.Add(TBW_RECORD.RECORD_NAME.ToString(), Lst_LinkTo.Width-childListPadding);
        }

        /// <summary>
        /// Linkデータテーブルの初期化
        /// </summary>
        private void newLinkList()
        {
            // Builds an empty table with the columns later code reads and writes.
            _linkList = new DataTable();
            _linkList.Columns.Add(TBW_RECORD.RECORD_ID.ToString(), typeof(string));
            _linkList.Columns.Add(TBW_RECORD.RECORD_NAME.ToString(), typeof(string));
            _linkList.Columns.Add(TBW_LINK.LINK_RECORD_ID.ToString(), typeof(string));
            _linkList.Columns.Add(COMMON.DELETE_FLG.ToString(), typeof(string));
        }

        /// <summary>
        /// 表示初期化
        /// </summary>
        private void getInitData()
        {
            using (DmsWebRequest request = new DmsWebRequest(this))
            {
                // GET returns RecordName for the source label and LinkList for the current links.
                request.ProcId = ProcDefine.GET;
                // webAPI送信、判定
                request.WebAPI = WebAPIDefine.LINK_RECORD;

                // パラメータセット
                request.SetParams(TBW_RECORD.RECORD_ID.ToString(), pRecordId);

                request.ProcName = DmsLanguage.GetText(LabelId.I0013);

                Task<bool> task = request.DoPostAsync(true);
                var Result = task.Result;
                if(Result)
                {
                    // データが取得できたか
                    if (String.IsNullOrWhiteSpace(request.ResMessageId))
                    {
                        Lbl_SourceName.Text = request.ResJson[REQ_PARAMS.RecordName.ToString()].ToString();
                        _linkList = JsonConvert.DeserializeObject<DataTable>(request.ResJson[REQ_PARAMS.LinkList.ToString()].ToString());
                        // An empty result is replaced with newLinkList's table so later drops can
                        // set RECORD_ID, RECORD_NAME and DELETE_FLG on new rows.
                        if (_linkList.Rows.Count == 0) newLinkList();
                        setListData();
                    }
                    else
                    {
                        // データが無い場合でも画面は開ける状態を想定した場合は画面は閉じない
                        // コネクション作れないなどで、システム的にやばい場合は閉じる画面は閉じる
                        isClose = true;
                    }
                }
                else
                {
                    // 権限エラー枠
                    isClose = true;
                }
            }
        }

        /// <summary>
        /// コントロールの有効
        /// </summary>
        private void setEnabledControl()
        {
            // 全部のコントロールを非活性にした後に使うコントロールだけ有効にする
            SetEnabled(true, false);
            // Without write access or lock permission, the list stays usable for viewing but
            // refuses drops, and Clear and Register are disabled.
            if (!isAccessWritable() || !isHaitaEditable())
            {
                Lst_LinkTo.Enabled = true;
                Lst_LinkTo.AllowDrop = false;
                Btn_Clear.Enabled = false;
                Btn_Regist.Enabled = false;
            }
            // Delete always starts disabled; setDeleteControl enables it once items are selected.
            Btn_Delete.Enabled = false;
        }
        /// <summary>
        /// 登録済みデータの表示
        /// </summary>
        private void setListData()
        {
            // Every row in _linkList is shown, whatever its DELETE_FLG.
            foreach (DataRow rec in _linkList.Rows)
            {
                string[] lstRec = { rec[TBW_RECORD.RECORD_ID.ToString()].ToString(), rec[TBW_RECORD.RECORD_NAME.ToString()].ToString() };
                this.Lst_LinkTo.Items.Add(new ListViewItem(lstRec));
            }
        }

        /// <summary>
        /// 内部取得データから指定のリストを削除する
        /// </summary>
        /// <param name="item">削除対象Itemデータ</param>
        private void delListItm(ListViewItem item)
        {
            // Rows are matched on the ID held in item.Text, with quotes doubled for the filter.
            DataRow[] rows = _linkList.Select(TBW_RECORD.RECORD_ID.ToString() + "= '" + item.Text.Replace("'", "''") + "'");
            foreach (DataRow row in rows)
            {
                // A row with a blank flag, such as one added by drag-drop, is deleted from the
                // table; any other row is kept and flagged "1" so createRecordList sends it for
                // removal.
                if (String.IsNullOrWhiteSpace(row[COMMON.DELETE_FLG.ToString()].ToString()))
                {
                    row.Delete();
                }
                else
                {
                    row[COMMON.DELETE_FLG.ToString()] = "1";
                }
            }
            // The item leaves the list in both cases.
            Lst_LinkTo.Items.Remove(item);
        }

        /// <summary>
        /// 更新用データテーブルを作る
        /// </summary>
        /// <returns></returns>
        private DataTable createRecordList()
        {
            // 更新系がなければ
            DataRow[] updRow = _linkList.Select(COMMON.DELETE_FLG.ToString() + "= '' or " + COMMON.DELETE_FLG.ToString() + "= '1'");
            // Select skips rows removed with Delete, so only additions and flagged removals are
            // returned; the copy is a new table with the same columns.
            if (updRow.Length == 0) return null;
            return updRow.CopyToDataTable();
        }
        /// <summary>
        /// 削除ボタンの活性化設定
        /// </summary>
        private void Lst_LinkTo_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            try
            {
                setDeleteControl();
            }
            catch (Exception ex)
            {
                // Errors here are shown with ShowException rather than sent with DmsSendException.
                ShowException(ex);
            }
        }

        /// <summary>
        /// 削除ボタンの活性化設定
        /// </summary>
        private void setDeleteControl()
        {
            // Delete needs write access and at least one selected item; the lock state is not
            // checked here.
            Btn_Delete.Enabled = (isAccessWritable() && (Lst_LinkTo.SelectedItems.Count > 0));
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void G0011_Link_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 更新してたら親画面を更新する
            if (isUpdated)
            {
                // The direct owner is tried first; if it is not the main form, the owner chain is
                // walked by getMainForm.
                var owner = this.Owner ?? this.OwnerForm;
                // Refresh is called with an empty FOLDER_TYPE list.
                if (owner is G0002_Main) ((G0002_Main)owner).Refresh(new List<DmsCommonConstValue.FOLDER_TYPE>());
                else
                {
                    DmsBaseForm mainForm = getMainForm((DmsBaseForm)owner);
                    if (mainForm != null) ((G0002_Main)mainForm).Refresh(new List<DmsCommonConstValue.FOLDER_TYPE>()); ;
                }
            }
        }

        /// <summary>
        /// 最前面画面オーナー(G0002_Main)の取得
        /// </summary>
        /// <param name="currentOwner"></param>
        /// <returns></returns>
        private DmsBaseForm getMainForm(DmsBaseForm currentOwner)
        {
            // Recursion stops at a null form, so a chain with no G0002_Main yields null.
            if (currentOwner == null) return null;
            var owner = currentOwner.Owner ?? currentOwner.OwnerForm;
            if (owner != null)
            {
                if (owner is G0002_Main) return (G0002_Main)owner;
            }
            // Moves one step up the chain; e.g. G0011 owned by A, owned by G0002_Main:
            // getMainForm(A) sees the main form as A's owner and returns it.
            return getMainForm((DmsBaseForm)owner);
        }

        #endregion
    }
}

/*
 * Routes the attribute editing screen's process types and keeps its screen state.
 * DMSApiRequestAsync is the single entry: a pending system-reflection flag overrides the given
 * type, an empty type runs the move or delete chosen by Prev_Dir, the cancel constant runs
 * doCancelProc, LOAD builds the screen locally, and other types are posted to the server and, on
 * success, passed to the handler getCompProc maps them to. Callers therefore set Prev_Dir or
 * isProcReflectionSystem before calling with an empty type. The lazily built _status array records
 * edit authority and lock ownership.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Lock;
using DrawingManagementCommon.Trans;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 属性編集 (画面の状態と処理の振り分け)
    /// </summary>
    public partial class M0003_Zokusei : DmsBaseForm
    {
        /// <summary>キャンセル処理 (サーバーには送らない)</summary>
        protected const string CON_PROC_TYPE_CANCEL = "CANCEL";

        /// <summary>一時属性の属性グループID (属性グループの状態 "-1" = 一時属性)</summary>
        protected const string TEMP_GROUP_ID = "-1";

        /// <summary>選択チェックの対象: 選択済み属性項目一覧</summary>
        protected const int SELECTED_ITEM = 1;

        /// <summary>選択チェックの対象: 選択可能属性項目一覧</summary>
        protected const int SELECTABLE_ITEM = 2;

        /// <summary>画面の状態の位置: 編集権限</summary>
        private const int STATUS_IDX_AUTHORITY = 1;

        /// <summary>画面の状態の位置: 排他</summary>
        private const int STATUS_IDX_HAITA = 4;

        /// <summary>画面の状態の数</summary>
        private const int STATUS_COUNT = 5;

        /// <summary>排他: この利用者が編集中</summary>
        private const string STATUS_HAITA_HELD = "00";

        /// <summary>排他: 他の利用者が編集中 (または権限なしで未取得)</summary>
        private const string STATUS_HAITA_NOT_HELD = "01";

        /// <summary>画面の状態 (初回参照時に決める)</summary>
        private string[] status = null;

        /// <summary>システムに反映の処理中 (処理種別を空で開始し、このフラグで区別する)</summary>
        protected bool isProcReflectionSystem = false;

        /// <summary>空の処理種別で開始した処理の種類 (AppStatus)</summary>
        protected int Prev_Dir = (int)AppStatus.STATUS_1000;

        /// <summary>セキュリティ設定として開くか</summary>
        protected bool isSecurity = false;

        /// <summary>選択チェックの対象一覧 (SELECTED_ITEM / SELECTABLE_ITEM)</summary>
        protected int chk_SelectId = SELECTABLE_ITEM;

        /// <summary>この画面で扱う属性グループID (未設定は全グループ)</summary>
        protected string _attributeGroupId = null;

        /// <summary>選択値削除チェックの対象図面: 図番</summary>
        public string DrawingNo { get; set; }

        /// <summary>選択値削除チェックの対象図面: 文書</summary>
        public string Bunsho { get; set; }

        /// <summary>選択値削除チェックの対象図面: 組図の文書</summary>
        public string Arg_Bunsho { get; set; }

        /// <summary>選択値削除チェックの対象図面: 品名</summary>
        public string Hinmei { get; set; }

        /// <summary>選択値削除チェックの対象図面: 基準</summary>
        public string Kijun { get; set; }

        /// <summary>選択値削除チェックの対象図面: 連番 (開始)</summary>
        public string RenbanFrom { get; set; }

        /// <summary>選択値削除チェックの対象図面: 連番 (終了)</summary>
        public string RenbanTo { get; set; }

        /// <summary>
        /// 画面の状態。[1]: 編集権限 ("1" = 書込か削除の権限あり)、[4]: 排他 ("00" = この利用者が編集中)。
        /// 権限がある場合は初回参照時に属性グループの排他 (画面ID) を取得する。
        /// </summary>
        protected string[] _status
        {
            // Built once and cached in status, so authority and lock ownership reflect the first
            // read; later reads return the same array even if rights or the lock change.
            get
            {
                if (status == null)
                {
                    // Every slot starts as an empty string, so the unused positions 0, 2 and 3 are
                    // never null.
                    string[] values = new string[STATUS_COUNT];
                    for (int i = 0; i < STATUS_COUNT; i++)
                    {
                        values[i] = string.Empty;
                    }
                    // Either write or delete rights count as edit authority.
                    bool authority = isAccessWritable() || isAccessDeletable();
                    values[STATUS_IDX_AUTHORITY] = authority ? "1" : "0";
                    // Not held until confirmed; a user without authority keeps "01" and never
                    // attempts the lock.
                    values[STATUS_IDX_HAITA] = STATUS_HAITA_NOT_HELD;
                    if (authority)
                    {
                        // The lock is of the attribute group kind, keyed only by this screen's
                        // GamenId.
                        HaitaLock(HAITA.ZOKUSEI_GRP, new string[] { GamenId.ToString() }, true);
                        // Example: a writer whose lock attempt finds another editor gets [1] = "1"
                        // and [4] = "01"; when isHaitaEditable confirms ownership, [4] becomes
                        // "00".
                        if (isHaitaEditable())
                        {
                            values[STATUS_IDX_HAITA] = STATUS_HAITA_HELD;
                        }
                    }
                    status = values;
                }
                return status;
            }
        }

        /// <summary>
        /// 選択中の属性グループ (属性グループ一覧の選択行)
        /// </summary>
        protected SelectedGroup Cmb_Group
        {
            get
            {
                // A new wrapper on each read, so SelectedItem always reflects the list's current
                // selection.
                return new SelectedGroup(Lst_Group);
            }
        }

        /// <summary>
        /// 属性グループ一覧の選択行。SelectedItem は (グループ名, GROUP_NO)、未選択なら null
        /// </summary>
        protected class SelectedGroup
        {
            private readonly ListView list;

            public SelectedGroup(ListView list)
            {
                this.list = list;
            }

            public object SelectedItem
            {
                get
                {
                    // With no selected row the result is null rather than an empty pair.
                    if (list.SelectedItems.Count == 0)
                    {
                        return null;
                    }
                    ListViewItem item = list.SelectedItems[0];
                    // Subitems are located through columns keyed by the table column names, so
                    // Lst_Group needs columns with those keys; Key is the group name text and
                    // Value the GROUP_NO text.
                    return new KeyValuePair<string, string>(
                        item.SubItems[list.Columns[TBM_ZOKUSEI_GROUP_NAME.GROUP_NAME.ToString()].Index].Text,
                        item.SubItems[list.Columns[TBM_ZOKUSEI_GROUP.GROUP_NO.ToString()].Index].Text);
                }
            }
        }

        /// <summary>
        /// 選択中の選択肢の名称 (未選択なら null)
        /// </summary>
        protected string getShisakuName()
        {
            // Only the first selected row is read; with none selected the result is null.
            if (Lst_SelectValue.SelectedItems.Count == 0)
            {
                return null;
            }
            return Lst_SelectValue.SelectedItems[0].SubItems[Lst_SelectValue.Columns[TBM_ZOKUSEI_SELECT.SELECT_VALUE.ToString()].Index].Text;
        }

        /// <summary>
        /// {処理种別}_COMPProc
        /// 登録済み回租情報を登録用のパラメータ (1 行 = 列名 → 値) にする
        /// </summary>
        /// <param name="req">通信情報</param>
        /// <param name="checkFlg">各行に付けるチェックフラグ (CHK_FLG)</param>
        protected virtual List<Dictionary<string, object>> doRequestCompProcCheckKaiso(DmsWebRequest req, string checkFlg)
        {
            List<Dictionary<string, object>> param = new List<Dictionary<string, object>>();
            // A response without tables gives an empty list, not null.
            if (req.ResponseData.Tables.Count == 0)
            {
                return param;
            }
            // Only the first table is converted; any further tables are ignored.
            DataTable kaiso = req.ResponseData.Tables[0];
            foreach (DataRow row in kaiso.Rows)
            {
                Dictionary<string, object> values = new Dictionary<string, object>();
                foreach (DataColumn column in kaiso.Columns)
                {
                    // DBNull becomes null, so the dictionaries carry plain nulls into the request
                    // parameters.
                    values[column.ColumnName] = row[column] is DBNull ? null : row[column];
                }
                // Set after the column copy, so it replaces any returned CHK_FLG column. Example:
                // two rows with checkFlg "1" give two dictionaries, each with CHK_FLG "1".
                values["CHK_FLG"] = checkFlg;
                param.Add(values);
            }
            return param;
        }

        /// <summary>
        /// 項目設定画面 (属性項目の登録・変更) を開く。更新があれば反映ボタンを有効にし、選択中のグループを読み直す
        /// </summary>
        /// <param name="groupId">属性グループID</param>
        /// <param name="selectValue">選択中の選択値</param>
        /// <param name="param">選択制限 (DATA_SENTAKUTI_SEIGEN)</param>
        /// <param name="komokuId">属性項目ID</param>
        /// <param name="komokuName">属性項目名</param>
        protected void OpenKoumokuSettingForm(string groupId, string selectValue, string param, string komokuId, string komokuName)
        {
            using (M0003_Komoku m0003Komoku = new M0003_Komoku())
            {
                // The item dialog opens in temporary mode whenever this screen is in it.
                m0003Komoku.isTempRead = isTemp;
                m0003Komoku.ShowDialogForm(this);
                // Returning inside using still disposes the dialog; when no item changed, this
                // screen is left untouched.
                if (!m0003Komoku.isKomokuChange)
                {
                    return;
                }
            }
            // Marks unsaved changes and allows them to be reflected to the system.
            isChange = true;
            Btn_ReflectionSystem.Enabled = true;
            // 選択をし直して属性項目を読み直す
            if (Lst_Group.SelectedItems.Count > 0)
            {
                int index = Lst_Group.SelectedItems[0].Index;
                // Clearing and then setting Selected on the same row raises the list's selection
                // change twice, so the group's attribute items are read again though the selection
                // ends where it began.
                Lst_Group.Items[index].Selected = false;
                Lst_Group.Items[index].Selected = true;
                Lst_Group.Focus();
            }
        }

        /// <summary>
        /// 総設計文書表示画面 (セキュリティ設定) を開く。この画面はどのファイルにも無い
        /// </summary>
        /// <param name="groupId">属性グループID</param>
        /// <param name="selectValue">選択中の選択値</param>
        /// <param name="param">選択制限 (DATA_SENTAKUTI_SEIGEN)</param>
        protected void OpenSekkeiBunshoHyoujiForm(string groupId, string selectValue, string param)
        {
            throw new NotSupportedException(Name + ": the security settings screen (group " + groupId + ", value " + selectValue + param + ") is not part of this client");
        }

        /// <summary>
        /// 画面の処理 procType を実行する。
        /// 空の処理種別はシステム反映 (isProcReflectionSystem) か Prev_Dir の処理、
        /// CON_PROC_TYPE_CANCEL は Prev_Dir のキャンセル、LOAD は画面の初期表示、
        /// それ以外はサーバーに送り、結果を処理種別ごとに反映する。
        /// </summary>
        protected override async Task DMSApiRequestAsync(string procType)
        {
            // Checked first so a pending system reflection replaces whatever type was passed, an
            // empty one included; the flag is cleared at once so the next call is not forced too.
            if (isProcReflectionSystem)
            {
                isProcReflectionSystem = false;
                procType = PROC_TYPE_REFLECTION_SYSTEM;
            }

            // An empty type runs the local action chosen by Prev_Dir, with no server call.
            if (string.IsNullOrEmpty(procType))
            {
                doStatusProc();
                return;
            }
            // Cancel never reaches the server; what it undoes depends on Prev_Dir.
            if (CON_PROC_TYPE_CANCEL.Equals(procType))
            {
                await doCancelProc();
                return;
            }
            // LOAD is handled locally: initialize, fill the group list, then enable controls; if
            // the group list cannot be set, the screen closes instead.
            if (PROC_TYPE_LOAD.Equals(procType))
            {
                initForm();
                if (setGroupList())
                {
                    setEnabledControl();
                }
                else
                {
                    Close();
                }
                return;
            }

            // Types without a completion handler here are left to the base form.
            Action<DmsWebRequest> compProc = getCompProc(procType);
            if (compProc == null)
            {
                await base.DMSApiRequestAsync(procType);
                return;
            }

            using (DmsWebRequest request = new DmsWebRequest(this))
            {
                // Common parameters go in before the screen-specific ones, so the latter are added
                // on top of them.
                setCommonWebRequestParameters(request, procType);
                setCustomWebRequestParameters(request, procType);

                // A false result from the post skips the success check and goes straight to the
                // failure handling below.
                if (await request.DoPostAsync(true, ""))
                {
                    int resultMessageKbn;
                    // checkRequestSuccess also outputs the message kind that the failure handler
                    // receives.
                    if (checkRequestSuccess(request, procType, out resultMessageKbn))
                    {
                        compProc(request);
                    }
                    else
                    {
                        doRequestFailProc(request, procType, resultMessageKbn);
                    }
                }
                else
                {
                    // -1 tells doRequestFailProc that the post itself failed, so there is no
                    // message kind from the server.
                    doRequestFailProc(request, procType, -1);
                }
            }
        }

        /// <summary>
        /// 処理種別ごとの正常終了時の処理 (送らない処理種別は null)
        /// </summary>
        protected virtual Action<DmsWebRequest> getCompProc(string procType)
        {
            // Every type returned here is posted to the server by DMSApiRequestAsync; a server
            // process without a case here falls through to the base form instead.
            switch (procType)
            {
                case PROC_TYPE_SEARCH_GROUP_SELECT:
                    return doRequestCompProcSelectedGroupChanged;
                case PROC_TYPE_SEARCH_KOMOKU_DETAIL:
                    return doRequestCompProcSelectedKomokuChanged;
                case PROC_TYPE_SEARCH_KAISO_PREVIEW:
                    return doRequestCompProcPreviewKaiso;
                case PROC_TYPE_INSERT_GROUP:
                    return doRequestCompInsertZokuseiGroup;
                case PROC_TYPE_UPDATE_GROUP:
                    return doRequestCompProcUpdateZokuseiGroupSort;
                case PROC_TYPE_DELETE_GROUP:
                    return doRequestCompProcDeleteZokuseiGroup;
                case PROC_TYPE_UPDATE_GROUP_NAME:
                    return doRequestCompProcUpdateZokuseiGroup;
                case PROC_TYPE_INSERT_SET:
                    return doRequestCompProcInsertZokuseiSet;
                case PROC_TYPE_UPDATE_SET:
                    return doRequestCompProcUpdateZokuseiSet;
                case PROC_TYPE_DELETE_SET:
                    return doRequestCompProcDeleteZokuseiSet;
                case PROC_TYPE_UPDATE_SET_LIST:
                    return doRequestCompProcUpdateZokuseiKomokuSort;
                case PROC_TYPE_INSERT_SELECT:
                    return doRequestCompProcInsertZokuseiSelect;
                case PROC_TYPE_UPDATE_SELECT:
                    return doRequestCompProcUpdateZokuseiSelect;
                case PROC_TYPE_DELETE_SELECT:
                    return doRequestCompProcDeleteZokuseiSelect;
                case PROC_TYPE_UPDATE_SELECT_LIST:
                    return doRequestCompProcUpdateZokuseiSelectSort;
                case PROC_TYPE_INSERT_KAISO:
                    return doRequestCompInsertZokuseiKaiso;
                case PROC_TYPE_REFLECTION_SYSTEM:
                    return doRequestCompReflectToSystem;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Prev_Dir の処理 (並び替え・グループ削除) を行う
        /// </summary>
        protected virtual void doStatusProc()
        {
            // Prev_Dir selects which local action an empty process type performs.
            switch ((AppStatus)Prev_Dir)
            {
                // -1 moves the selected group one row up and 1 one row down.
                case AppStatus.STATUS_2011_1:
                    moveZokuseiGroup(-1);
                    break;
                case AppStatus.STATUS_2011_2:
                    moveZokuseiGroup(1);
                    break;
                case AppStatus.STATUS_2010_3:
                    removeZokuseiGroup();
                    break;
                // The item and select value arrows reuse their click handlers, with this form as
                // sender.
                case AppStatus.STATUS_2012_1:
                    Btn_UpArrow_Click(this, EventArgs.Empty);
                    break;
                case AppStatus.STATUS_2012_2:
                    Btn_DownArrow_Click(this, EventArgs.Empty);
                    break;
                case AppStatus.STATUS_2014_1:
                    Btn_SelectValue_UpArrow_Click(this, EventArgs.Empty);
                    break;
                case AppStatus.STATUS_2014_2:
                    Btn_SelectValue_DownArrow_Click(this, EventArgs.Empty);
                    break;
                // Any other state, the initial STATUS_1000 included, throws, so Prev_Dir must be
                // set before an empty type is processed.
                default:
                    throw new NotSupportedException(Name + ": no process is defined for status " + (AppStatus)Prev_Dir);
            }
        }

        /// <summary>
        /// Prev_Dir のキャンセルを行う。STATUS_1000: 画面を閉じる、STATUS_2010_0: 属性項目の編集を取り消して読み直す
        /// </summary>
        protected virtual async Task doCancelProc()
        {
            switch ((AppStatus)Prev_Dir)
            {
                // Editing cancel: clear the error colors, then reload the selected item's detail
                // or clear the fields when no item is selected.
                case AppStatus.STATUS_2010_0:
                    resetErrorColor();
                    if (Lst_Selected.SelectedItems.Count > 0)
                    {
                        // Re-enters DMSApiRequestAsync with a normal search type, so it goes
                        // through the server post and the item detail completion handler.
                        await DMSApiRequestAsync(PROC_TYPE_SEARCH_KOMOKU_DETAIL);
                    }
                    else
                    {
                        clearZokuseiControl();
                    }
                    break;
                // Every other state, STATUS_1000 included, closes the screen.
                default:
                    Close();
                    break;
            }
        }

        /// <summary>
        /// 選択中の属性グループを offset (-1: 上へ、1: 下へ) だけ移動する。サーバーの更新が済んでから一覧を並べ替える
        /// </summary>
        protected void moveZokuseiGroup(int offset)
        {
            // With nothing selected there is no move and no server call.
            if (Lst_Group.SelectedItems.Count == 0)
            {
                return;
            }
            ListViewItem selected = Lst_Group.SelectedItems[0];
            int index = selected.Index;
            int destination = index + offset;
            // Example: with four groups, moving index 0 by -1 gives -1 and moving index 3 by 1
            // gives 4; both stop here without a server call.
            if (destination < 0 || destination >= Lst_Group.Items.Count)
            {
                return;
            }
            // The server update runs first and the list is reordered only when it succeeds, so on
            // failure the screen keeps its old order.
            if (updateZokuseiGroup(index, destination))
            {
                // Removing and inserting at destination puts the moved item there; the neighbour
                // shifts into the old index.
                Lst_Group.Items.Remove(selected);
                Lst_Group.Items.Insert(destination, selected);
                Lst_Group.Items[destination].Selected = true;
                // The neighbour now at the old index is deselected, leaving only the moved group
                // selected.
                Lst_Group.Items[index].Selected = false;
                Lst_Group.Focus();
            }
        }

        /// <summary>
        /// 選択中の属性グループを確認の上で削除し、隣の行を選択する
        /// </summary>
        protected void removeZokuseiGroup()
        {
            if (Lst_Group.SelectedItems.Count == 0)
            {
                return;
            }
            // Answering No stops before any server call.
            if (DMSMessageBox.ShowMessage(MessageId.Q0002, DmsLanguage.GetText(LabelId.AttrGroup.ToString()), DmsLanguage.GetText(LabelId.LBL_ID_0094.ToString())) == DialogResult.No)
            {
                return;
            }
            ListViewItem selected = Lst_Group.SelectedItems[0];
            int index = selected.Index;
            // The row leaves the list only after the server delete succeeds.
            if (deleteZokuseiGroup(index))
            {
                Lst_Group.Items.Remove(selected);
                // Deleting the last remaining group leaves nothing to select.
                if (Lst_Group.Items.Count == 0)
                {
                    return;
                }
                // Selects the row that moved into the deleted position, or the new last row.
                // Example: three groups, deleting index 2 leaves two and Math.Min(2, 1) selects
                // index 1; deleting index 0 selects the former second row.
                Lst_Group.Items[Math.Min(index, Lst_Group.Items.Count - 1)].Selected = true;
                Lst_Group.Focus();
            }
        }
    }
}

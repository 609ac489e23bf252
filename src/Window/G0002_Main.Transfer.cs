/*
 * Handles the main screen's menu commands, search panel, tab drawing and folder-tree
 * drag-and-drop. Menu handlers read selectedIds and lastSearchFolder, then either open a dialog or
 * post a request through DmsWebRequest, and call refresh for the affected folder type only on a
 * clean result. Tab selection and tab clicks drive the search panel's visibility through
 * showSearchCon and hideSearchCon, and a successful filter search passes the returned folder node
 * to search. Dragging over Tree_System stores the node under the pointer in dropNode, and DragDrop
 * then opens a numbering or property dialog for that node. The isRefresh flag stops a column sort
 * from starting while one is still running.
 */
using DrawingManagement.Common;
using DrawingManagement.Form;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Node;
using DrawingManagementCommon.Option;
using DrawingManagementCommon.Trans;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;


namespace DrawingManagement.Window
{
    /// <summary>
    /// G0002:メイン画面
    /// </summary>
    public partial class G0002_Main : DmsBaseForm
    {
        /// <summary>
        /// 選択項目ID
        /// </summary>
        protected string[] selectedIds;

        /// <summary>
        /// tree2のドラッグ・ドロップの格納用ノード
        /// </summary>
        protected DmsNodeItem dropNode;
        /// <summary>
        /// 最後にクリックしたフォルダID
        /// </summary>
        public DmsNodeItem lastSearchFolder;

        /// <summary>
        /// 一時検索結果のフォルダ（lastSearchFolder の検索条件から作られたもの）
        /// </summary>
        public DmsNodeItem tempSearchFolder;

        /// <summary>
        /// 現在表示中の検索フォルダ（一時検索結果があればそちら）
        /// </summary>
        protected DmsNodeItem currentSearchFolder
        {
            // Prefers the temporary search result over the last clicked folder, and is null only
            // when both are null. The handlers in this file read lastSearchFolder directly, so a
            // temporary result does not change which folder type they check.
            get { return tempSearchFolder ?? lastSearchFolder; }
        }

        /// <summary>
        /// 表示時に検索するフォルダ（外部から指定）
        /// </summary>
        public DmsNodeItem initSearchNode;

        /// <summary>
        /// 選択中のツリー種別
        /// </summary>
        protected bool isSystemFolderSelect;
        protected bool isFilterSelect;
        protected bool isTodoSelect;
        protected bool isTempSelect;
        protected bool isCommonSelect;

        /// <summary>
        /// 変更ロックされたフォルダか
        /// </summary>
        protected bool isLockedFolderFlg;

        /// <summary>
        /// 選択レコードが全て未採番か
        /// </summary>
        protected bool isAllMisaiban;

        /// <summary>
        /// 選択行
        /// </summary>
        protected List<DataRow> selectedRows = new List<DataRow>();

        /// <summary>
        /// フリーワード
        /// </summary>
        protected string keyword = "";

        /// <summary>
        /// 検索条件パネルの高さ
        /// </summary>
        protected int lastSearchHeight;

        /// <summary>
        /// 一覧ダブルクリック中
        /// </summary>
        protected bool issprdblclicked;

        /// <summary>
        /// ツリーデータ
        /// </summary>
        protected List<DmsNode> systemTreeList = new List<DmsNode>();
        protected List<DmsNode> commonSearchTreeList = new List<DmsNode>();
        protected List<DmsNode> userSearchTreeList = new List<DmsNode>();
        protected List<DmsNode> tempFileTreeList = new List<DmsNode>();
        protected List<DmsNode> commonFileTreeList = new List<DmsNode>();

        /// <summary>
        /// ToDoツリーデータ（未登録、チェックアウト中、再申請待ち、承認待ち、依頼中、承認済み）
        /// </summary>
        protected List<DmsNode> todoUnregisterdList = new List<DmsNode>();
        protected List<DmsNode> todoCheckOutList = new List<DmsNode>();
        protected List<DmsNode> todoShiseiList = new List<DmsNode>();
        protected List<DmsNode> todoShoninList = new List<DmsNode>();
        protected List<DmsNode> todoOnRequestList = new List<DmsNode>();
        protected List<DmsNode> todoApprovedList = new List<DmsNode>();

        /// <summary>
        /// 自動更新タイマー（ToDoツリーと承認待ち件数）
        /// </summary>
        private System.Windows.Forms.Timer timer;

        /// <summary>
        /// 自動更新の一時停止中か
        /// </summary>
        protected bool isTempStop;

        /// <summary>
        /// 一覧のコンテキストメニューの項目位置
        /// </summary>
        protected Dictionary<SPR_CONTEXT_MENU, int> mainContextIdxList = Enum.GetValues(typeof(SPR_CONTEXT_MENU)).Cast<SPR_CONTEXT_MENU>().ToDictionary(m => m, m => (int)m);

        /// <summary>
        /// 状態表示アイコン（STATUS_DISP の値ごと）
        /// </summary>
        private Dictionary<string, Bitmap> statusImages = new Dictionary<string, Bitmap>();

        /// <summary>
        /// 表示モード
        /// </summary>
        private DispMode nowDispMode = DispMode.LIST;

        /// <summary>
        /// イメージ表示に使うコントロール（listViewL/M/S または Pnl_Thumbnail）
        /// </summary>
        private System.Windows.Forms.Control prvtViewCtl;

        /// <summary>
        /// イメージ表示用のイメージリスト
        /// </summary>
        private ImageList prvtImageListL;
        private ImageList prvtImageListM;
        private ImageList prvtImageListS;

        /// <summary>
        /// サムネイル作成の待ち行列
        /// </summary>
        private Queue<DateTime> prvtImageViewQueue = new Queue<DateTime>();

        /// <summary>
        /// 検索データ取得日時 / サムネイル作成時のデータ取得日時
        /// </summary>
        private string dataGetTime;
        private string thumbnailDataTime;

        /// <summary>
        /// Clears the status line, then opens M0006_Saiban as a modal dialog owned by this form.
        /// Any exception is shown to the user rather than propagated.
        /// </summary>
        private void menuSaiban_Click(object sender, EventArgs e)
        {

            try
            {
                this.StatusMessage = "";
                M0006_Saiban frm = new M0006_Saiban();
                frm.ShowDialogForm(this);
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }

        }
        /// <summary>
        /// Re-runs the system search sorted on one column's DataField, toggling the direction from
        /// that column's current indicator. For example, a column showing Ascending is searched
        /// with OrderBy "DESC" and then marked Descending. A column showing Descending or no
        /// indicator is searched with "ASC" and then marked Ascending.
        /// </summary>
        protected virtual void searchCustomSort(int colIdx)
        {
            // isRefresh is shared re-entry state: a sort requested while it is set shows message
            // E0092 and does nothing.
            if (isRefresh)
            {
                DMSMessageBox.ShowMessage("E0092");
                return;
            }

            var sheet = sprResult.ActiveSheet;
            var col = sheet.Columns[colIdx];
            var tableName = col.DataField;

            // Columns without a DataField cannot be sorted server-side, so they are ignored. The
            // return comes before isRefresh is set, so the flag is not left raised.
            if (string.IsNullOrWhiteSpace(tableName))
            {
                return;
            }

            this.isRefresh = true;


            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                var currSortIndicator = sheet.Columns[colIdx].SortIndicator;
                var isAscendingSerch = currSortIndicator == FarPoint.Win.Spread.Model.SortIndicator.Ascending;
                var nextSortIndicator = (isAscendingSerch) ? FarPoint.Win.Spread.Model.SortIndicator.Descending : FarPoint.Win.Spread.Model.SortIndicator.Ascending;


                Dictionary<string, string> prmSort = new Dictionary<string, string>();
                prmSort.Add("TableName", tableName);
                // The order sent is the opposite of the current indicator, so that repeated clicks
                // alternate between ascending and descending.
                prmSort.Add("OrderBy", isAscendingSerch ? "DESC" : "ASC");

                // The passing value true and the sort dictionary go to refreshSystemSearch, and
                // the indicators are updated only after that call returns without throwing.
                this.refreshSystemSearch(true, prmSort);

                // Several columns can share one DataField. All of them get the new indicator so
                // the header arrows agree with the order actually used.
                for (var i = 0; i < sheet.Columns.Count; i++)
                {
                    if (sheet.Columns[i].DataField == tableName)
                    {
                        sheet.Columns[i].SortIndicator = nextSortIndicator;
                    }
                }

            }
            finally
            {
                // The finally block restores the cursor and clears isRefresh even when the search
                // throws, so later sorts are not blocked.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                this.isRefresh = false;
            }

        }


        private void menuSendToWork_Click(object sender, EventArgs e)
        {

            try
            {
                openSendToWork();
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }
        /// <summary>
        /// Opens G0002_Dialog for the selected records with FolderType COMMON. FolderFrom is passed
        /// only when the current folder is a 申請一時フォルダ, so the dialog receives the source folder
        /// only when the records came from one. With no selection it shows E0002 instead.
        /// </summary>
        void openSendToWork()
        {
            this.StatusMessage = "";
            if (this.selectedIds != null && this.selectedIds.Length > 0)
            {
                var frm = new G0002_Dialog(selectedIds.ToList());

                if (this.lastSearchFolder != null && this.lastSearchFolder.FOLDER_TYPE == CommonDefine.FOLDER_TYPE.申請一時フォルダ)
                {
                    frm.FolderFrom = this.lastSearchFolder.FOLDER_ID;
                }

                frm.FolderType = CommonDefine.FOLDER_TYPE.COMMON;
                frm.ShowDialogForm(this);
            }
            else
            {
                DMSMessageBox.ShowMessage("E0002", DmsLanguage.GetText(LabelId.申請));
            }


        }

        private void menuSendToCommon_Click(object sender, EventArgs e)
        {

            try
            {
                openSendToCommon();
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }
        /// <summary>
        /// Same flow as openSendToWork, but the source folder is passed only when the current
        /// folder is a データ共有フォルダ, and the target type is COMMON_FOLDER.
        /// </summary>
        void openSendToCommon()
        {
            this.StatusMessage = "";
            if (this.selectedIds != null && this.selectedIds.Length > 0)
            {
                var frm = new G0002_Dialog(selectedIds.ToList());

                if (this.lastSearchFolder != null && this.lastSearchFolder.FOLDER_TYPE == CommonDefine.FOLDER_TYPE.データ共有フォルダ)
                {
                    frm.FolderFrom = this.lastSearchFolder.FOLDER_ID;
                }

                // G0002_Dialog lists the work folders for COMMON (a shared folder's type, as データ共有フォルダ is), the shared ones else
                frm.FolderType = CommonDefine.FOLDER_TYPE.COMMON_FOLDER;
                frm.ShowDialogForm(this);
            }
            else
            {
                DMSMessageBox.ShowMessage("E0002", DmsLanguage.GetText(LabelId.申請));
            }


        }

        /// <summary>
        /// 共有ファイルから削除処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuDelFromCommon_Click(object sender, EventArgs e)
        {
            // Posts RemoveFilesFromCommon for the selected records in the current folder. It
            // refreshes only when the post succeeds, no ResMessageId is returned and ErrorRecords
            // is empty.
            try
            {
                this.StatusMessage = "";
                // An empty selection skips the request and shows E0002 with the 申請 label instead.
                if (0 < this.selectedIds.Length)
                {
                    var targetRemoveSucessFlg = false;
                    using (DmsWebRequest req = new DmsWebRequest(this))
                    {
                        req.WebAPI = WebAPIDefine.RemoveFilesFromCommon;
                        req.ProcName = DmsLanguage.GetText(LabelId.削除);
                        req.SetParams("RecordIds", this.selectedIds);
                        req.SetParams("FolderId", this.lastSearchFolder.FOLDER_ID);

                        // The post is awaited synchronously through Result. A false result or a
                        // message ID leaves targetRemoveSucessFlg false, so nothing is refreshed.
                        var result = req.DoPostAsync(true);
                        if (result.Result)
                        {
                            if (String.IsNullOrWhiteSpace(req.ResMessageId))
                            {
                                // Records the server could not remove come back in ErrorRecords.
                                // Even one such record makes the whole operation show a bulk error
                                // and skip the refresh.
                                var errRecordList = req.DeserializeObject<List<DmsRecordFile>>("ErrorRecords");
                                if (0 < errRecordList.Count)
                                {
                                    DMSMessageBox.ShowProccessErrorBulk(req.ProcName, errRecordList);
                                }
                                else
                                {
                                    targetRemoveSucessFlg = true;
                                }
                            }
                        }

                        if (targetRemoveSucessFlg)
                        {
                            // Only the データ共有フォルダ trees are refreshed, with message I0020 and the
                            // 削除 label as its argument.
                            refresh(true, "I0020", req.ProcName, new List<CommonDefine.FOLDER_TYPE> { CommonDefine.FOLDER_TYPE.データ共有フォルダ });
                        }
                    }
                }
                else
                {
                    DMSMessageBox.ShowMessage("E0002", DmsLanguage.GetText(LabelId.申請));
                }

            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }


        /// <summary>
        /// Opens the numbering dialog G0005_SaibanToroku, or brings the already open one forward
        /// when isOpenSaiban reports one. The attribute group and folder are always passed empty
        /// here.
        /// </summary>
        protected virtual void menuSaibanTemp_Click(object sender, EventArgs e)
        {
            try
            {
                this.StatusMessage = "";

                string zokuseiGroupId = "";
                string folderId = "";

                if (!this.isOpenSaiban())
                {
                    G0005_SaibanToroku frm = new G0005_SaibanToroku();
                    frm.prmZokuseiGroupId = zokuseiGroupId;
                    frm.prmFolderId = folderId;

                    // Selected record IDs are handed over only when the current folder is a
                    // 申請一時フォルダ or a データ共有フォルダ. Opened from any other folder, the dialog starts
                    // without records.
                    if (this.lastSearchFolder != null &&
                        (this.lastSearchFolder.FOLDER_TYPE == CommonDefine.FOLDER_TYPE.申請一時フォルダ ||
                        this.lastSearchFolder.FOLDER_TYPE == CommonDefine.FOLDER_TYPE.データ共有フォルダ))
                    {
                        frm.prmRecordIdList = this.selectedIds;
                    }

                    frm.ShowDialogForm(this);
                }
                else
                {
                    this.activeSaibanForm();
                }


            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }


        /// <summary>
        /// Mirrors menuDelFromCommon using RemoveFilesFromTemp. On full success it refreshes the
        /// 申請一時フォルダ trees with message I0005.
        /// </summary>
        protected virtual void menuDelFromWork_Click(object sender, EventArgs e)
        {
            try
            {
                this.StatusMessage = "";
                if (0 < this.selectedIds.Length)
                {
                    var targetRemoveSucessFlg = false;
                    using (DmsWebRequest req = new DmsWebRequest(this))
                    {
                        req.WebAPI = WebAPIDefine.RemoveFilesFromTemp;
                        req.ProcName = DmsLanguage.GetText(LabelId.削除);
                        req.SetParams("RecordIds", this.selectedIds);
                        req.SetParams("FolderId", this.lastSearchFolder.FOLDER_ID);

                        var result = req.DoPostAsync(true);
                        if (result.Result)
                        {
                            if (String.IsNullOrWhiteSpace(req.ResMessageId))
                            {
                                var errRecordList = req.DeserializeObject<List<DmsRecordFile>>("ErrorRecords");
                                if (0 < errRecordList.Count)
                                {
                                    DMSMessageBox.ShowProccessErrorBulk(req.ProcName, errRecordList);
                                }
                                else
                                {
                                    targetRemoveSucessFlg = true;
                                }
                            }
                        }

                        if (targetRemoveSucessFlg)
                        {
                            refresh(true, "I0005", req.ProcName, new List<CommonDefine.FOLDER_TYPE> { CommonDefine.FOLDER_TYPE.申請一時フォルダ });
                        }

                    }
                }
                else
                {
                    DMSMessageBox.ShowMessage("E0002", DmsLanguage.GetText(LabelId.申請));
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }
        /// <summary>
        /// Hands the whole current selection to DmsCommand's UploadEditedFiles, with this form
        /// passed as the owner.
        /// </summary>
        protected virtual void menuFileUpload_Click(object sender, EventArgs e)
        {
            try
            {
                DmsCommand.GetInstance().UploadEditedFiles(this, this.selectedIds);
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        protected virtual void menuRelFileUpload_Click(object sender, EventArgs e)
        {

            // Related files belong to one record, so any selection other than exactly one record
            // returns silently. This check runs outside the try block.
            if (selectedIds.Length != 1) return;
            var recordId = this.selectedIds[0];
            try
            {
                DmsCommand.GetInstance().UploadRelatedFiles(this, recordId);
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }

        }


        /// <summary>
        /// フィルターの検索ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Con_Search_Search(object sender, EventArgs e)
        {
            // Runs the custom filter search. It validates the conditions, posts SearchByToroku,
            // and then searches the first folder node the server returns.
            try
            {
                this.StatusMessage = String.Empty;

                // CheckRegistJokenList decides whether the entered conditions may be sent. When it
                // returns false, no request is made.
                if (!this.Con_Search.CheckRegistJokenList())
                {
                    return;
                }

                using (DmsWebRequest req = new DmsWebRequest(this))
                {
                    req.WebAPI = WebAPIDefine.SearchByToroku;
                    req.ProcId = ProcDefine.SearchByToroku;
                    // The three label texts (標準, 拡張, 作業中) are sent alongside the conditions in the
                    // current display language.
                    req.SetParams("FilterCommon", DmsLanguage.GetText(LabelId.標準));
                    req.SetParams("FilterUser", DmsLanguage.GetText(LabelId.拡張));
                    req.SetParams("FilterTemp", DmsLanguage.GetText(LabelId.作業中));
                    req.SetParams(this.Con_Search.SearchJokenList);
                    req.SetParams(TBW_SEARCH_JOKEN.F_105.ToString(), this.Con_Search.zokuseiGroupIdSelectList ?? String.Empty);
                    req.SetParams(TBW_SEARCH_JOKEN.F_101.ToString(), this.Con_Search.zokuseiGroupJokenId);


                    // The source folder for the request is chosen in a fixed order. A non-blank
                    // prmFolderId wins and sets COPY_FLG to "1". Otherwise a non-blank
                    // prmCopyFolderId is used with COPY_FLG "0". If both are blank, an empty
                    // folder ID and "0" are sent.
                    string befPFolderId = "";
                    string copyFlg = "0";
                    if (!string.IsNullOrWhiteSpace(this.Con_Search.prmFolderId))
                    {
                        befPFolderId = this.Con_Search.prmFolderId;
                        copyFlg = "1";
                    }
                    else if (!string.IsNullOrWhiteSpace(this.Con_Search.prmCopyFolderId))
                    {
                        befPFolderId = this.Con_Search.prmCopyFolderId;
                    }



                    req.SetParams("BEF_PFOLDER_ID", befPFolderId);
                    req.SetParams("COPY_FLG", copyFlg);

                    var result = req.DoPostAsync(true);

                    if (result.Result)
                    {
                        if (String.IsNullOrWhiteSpace(req.ResMessageId))
                        {
                            // Only the first node in ResultFolder is used. An empty list leaves
                            // the result grid unchanged, and the call to search passes false as
                            // its second argument.
                            var nodeList = req.DeserializeObject<List<DmsNode>>("ResultFolder");
                            if (nodeList.Count > 0)
                            {
                                var node = new DmsNodeItem(nodeList[0]);
                                search(node, false);
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }


        /// <summary>
        /// 最終操作したツリーを判定する。
        /// 追加した処理に合わせて対象を追加
        /// 
        /// </summary>
        /// <param name="node"></param>  
        public void SetLastFolder(DmsNodeItem node)
        {
            if (node == null) return;
            UcCommonTree tree = null;

            // 検索フォルダ and any type not listed leave tree null, so for those types no tree's
            // last-clicked ID changes.
            switch (node.FOLDER_TYPE)
            {
                case CommonDefine.FOLDER_TYPE.検索フィルター:
                    tree = this.Tree_Search;
                    break;
                case CommonDefine.FOLDER_TYPE.ユーザーフォルダ:
                case CommonDefine.FOLDER_TYPE.システムフォルダ:
                    tree = this.Tree_System;
                    break;
                case CommonDefine.FOLDER_TYPE.申請一時フォルダ:
                    tree = this.Tree_Temp;
                    break;
                case CommonDefine.FOLDER_TYPE.データ共有フォルダ:
                    tree = this.Tree_Common;
                    break;
                case CommonDefine.FOLDER_TYPE.検索フォルダ:
                    break;
            }

            if (tree == null) return;
            tree.LastClickedNodeId = node.FOLDER_ID;

        }


        /// <summary>
        /// カスタム検索で 名前を付けて保存 クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Con_Search_SaveAsNew(object sender, EventArgs e)
        {
            // Saves the current conditions as a new search folder through G0003_Regist. The form
            // is built from Con_Search, with false as the second argument.
            try
            {
                if (!this.Con_Search.CheckRegistJokenList())
                {
                    return;
                }

                var frm = new G0003_Regist(Con_Search, false);

                frm.ShowDialogForm(this);

                // On OK, the new folder is recorded as the last folder before the filter tree is
                // rebuilt. It is searched only if refreshTree returns true.
                if (DialogResult.OK == frm.DialogResult)
                {
                    // 作成された検索フォルダ
                    var node = frm.resFolder;
                    if (node != null)
                    {
                        this.SetLastFolder(node);
                        if (this.refreshTree(CommonDefine.FOLDER_TYPE.FILTER))
                        {
                            // 作成された検索フォルダの情報で検索実行
                            search(node);
                        }
                    }
                }
                else
                {
                    // When the dialog is not confirmed but a folder was still changed, the filter
                    // tree is rebuilt without running a search.
                    if (frm.IsFolderUpdated)
                    {
                        this.refreshTree(CommonDefine.FOLDER_TYPE.FILTER);
                    }
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// カスタム検索で リセット クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Con_Search_ReSet(object sender, EventArgs e)
        {
            try
            {
                this.Con_Search.ResetBeforeEdit();
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// 検索パネル表示ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_ShowSearch_Click(object sender, EventArgs e)
        {
            try
            {
                this.showSearchCon();
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// 検索パネル表示
        /// </summary>
        protected virtual void showSearchCon()
        {
            // Panel1Collapsed is the single source of truth here. The early return makes repeated
            // calls harmless, and Pnl_DispSearch is always hidden while the search panel is shown.
            if (!this.spcSearch.Panel1Collapsed) return;

            this.spcSearch.Panel1Collapsed = false;
            this.spcSearch.Panel1.Show();
            this.Pnl_DispSearch.Hide();

        }

        /// <summary>
        /// 検索パネル非表示ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Con_Search_HideDisp(object sender, EventArgs e)
        {
            try
            {
                this.hideSearchCon();
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// 検索パネル非表示
        /// </summary>
        protected virtual void hideSearchCon()
        {
            // This is the inverse of showSearchCon: it collapses the search panel and shows
            // Pnl_DispSearch, which hideSearchCon and showSearchCon keep in the opposite state to
            // Panel1.
            if (this.spcSearch.Panel1Collapsed) return;

            this.spcSearch.Panel1Collapsed = true;
            this.spcSearch.Panel1.Hide();
            this.Pnl_DispSearch.Show();

        }

        /// <summary>
        /// タブ切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void tabs1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // 検索タブの場合はパネルを表示
                if (this.tabs1.SelectedTab == this.tabFilter)
                {
                    this.showSearchCon();
                }
                else
                {
                    this.hideSearchCon();
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }


        /// <summary>
        /// タブ1クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabs1_MouseDown(object sender, MouseEventArgs e)
        {
            // SelectedIndexChanged does not fire when the already selected tab is clicked. This
            // mouse handler re-opens the search panel when the filter tab is clicked again after
            // the panel was hidden.
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    for (int i = 0; i < this.tabs1.TabPages.Count; i++)
                    {
                        // Hit-tests the click against each tab header rectangle. The panel is
                        // shown only when the click lands on tabFilter and tabFilter is already
                        // selected.
                        if (this.tabs1.GetTabRect(i).Contains(e.Location))
                        {
                            if (this.tabs1.TabPages[i] == this.tabFilter)
                            {
                                // タブ押下された場合は条件画面表示
                                if (this.tabs1.SelectedTab == this.tabFilter)
                                {
                                    this.showSearchCon();
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }



        /// <summary>
        /// タブ2クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabs2_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    for (int i = 0; i < this.tabs2.TabPages.Count; i++)
                    {
                        // A left click on any tabs2 header hides the search panel, whether or not
                        // the selected tab changes.
                        if (this.tabs2.GetTabRect(i).Contains(e.Location))
                        {
                            // タブ押下された場合は条件画面非表示
                            this.hideSearchCon();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }
        /// <summary>
        /// 検索列幅変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sprResult_ColumnWidthChanged(object sender, FarPoint.Win.Spread.ColumnWidthChangedEventArgs e)
        {
            try
            {
                // Recomputes the header height after a column resize so header text that wraps to
                // a new width still fits.
                this.sprResult.SetHeaderHeightFit();
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }


        protected virtual void tabs1_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Each tab is owner-drawn. The folder type of lastSearchFolder decides which tab is
            // highlighted; otherwise the selected tab is white and the rest use the system control
            // colour.
            int myIndex = -1;
            Color backColor = SystemColors.Control;

            try
            {
                // The image index depends on the control being drawn. For tabs1 it is the tab
                // index; for any other sender it is offset by 2. That offset matches
                // tabs2_DrawItem's offset of tabs1.TabCount only while tabs1 has two pages.
                if (sender == this.tabs1)
                {
                    myIndex = e.Index;
                }
                else
                {
                    myIndex = e.Index + 2;
                }

                TabPage myTabPage = ((DmsTabControl)sender).TabPages[e.Index];
                Rectangle myTabRect = ((DmsTabControl)sender).GetTabRect(e.Index);

                Font fnt = myTabPage.Font;

                // Shrinks the rectangle by 2 pixels on each side, so the icon and text sit inside
                // the tab border.
                myTabRect.Inflate(-2, -2);


                if (this.lastSearchFolder != null)
                {
                    DmsTabControl targetTab = null;
                    TabPage targetPage = null;
                    // Maps the folder type to the tab that owns it. Types not listed leave both
                    // targets null, so no tab gets the active colour.
                    switch (this.lastSearchFolder.FOLDER_TYPE)
                    {
                        case CommonDefine.FOLDER_TYPE.システムフォルダ:
                        case CommonDefine.FOLDER_TYPE.ユーザーフォルダ:
                            targetTab = this.tabs1;
                            targetPage = this.tabSystem;
                            break;
                        case CommonDefine.FOLDER_TYPE.検索フィルター:
                            targetTab = this.tabs1;
                            targetPage = this.tabFilter;
                            break;
                        case CommonDefine.FOLDER_TYPE.申請起案中フォルダ:
                        case CommonDefine.FOLDER_TYPE.申請チェックリスト起案中フォルダ:
                        case CommonDefine.FOLDER_TYPE.申請審査中フォルダ:
                        case CommonDefine.FOLDER_TYPE.申請否認差戻中フォルダ:
                        case CommonDefine.FOLDER_TYPE.申請否認差戻フォルダ:
                            targetTab = this.tabs2;
                            targetPage = this.tabTodo;
                            break;
                        case CommonDefine.FOLDER_TYPE.申請一時フォルダ:
                            targetTab = this.tabs2;
                            targetPage = this.tabTemp;
                            break;

                    }

                    // The tab that owns the current folder gets ACTIVE_COLOR and a bold font. This
                    // holds even when another tab is selected, so the user can see where the
                    // listed results come from.
                    if (targetTab == (DmsTabControl)sender && targetPage == myTabPage)
                    {
                        backColor = DmsConstColor.ACTIVE_COLOR;
                        fnt = new Font(myTabPage.Font, FontStyle.Bold);
                    }
                    else if (myTabPage == ((DmsTabControl)sender).SelectedTab)
                    {
                        backColor = Color.White;
                    }
                }
                else if (myTabPage == ((DmsTabControl)sender).SelectedTab)
                {
                    backColor = Color.White;
                }


                // The whole tab bounds are filled before the icon and text are drawn on top.
                e.Graphics.FillRectangle(new SolidBrush(backColor), e.Bounds);

                // Draw the image for the tab. The specified 
                // image collection will be used to draw the image. 
                e.Graphics.DrawImage(imgs.Images[myIndex],
                    myTabRect.Left + 2, myTabRect.Top + 2);

                // Draw the Text for the tab. 
                TextRenderer.DrawText(e.Graphics,
                    "    " + myTabPage.Text,
                    fnt,
                    myTabRect, myTabPage.ForeColor,
                    TextFormatFlags.Default);

                // The page body gets the same colour as its header, so the active or selected tab
                // looks continuous.
                myTabPage.BackColor = backColor;
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }



        /// <summary>
        /// Draws tabs2's headers with the same rules as tabs1_DrawItem. It also maps データ共有フォルダ to
        /// tabCommon.
        /// </summary>
        protected virtual void tabs2_DrawItem(object sender, DrawItemEventArgs e)
        {
            int myIndex = -1;
            Color backColor = SystemColors.Control;

            try
            {
                myIndex = e.Index;

                TabPage myTabPage = ((DmsTabControl)sender).TabPages[e.Index];
                Rectangle myTabRect = ((DmsTabControl)sender).GetTabRect(e.Index);

                Font fnt = myTabPage.Font;

                myTabRect.Inflate(-2, -2);



                if (this.lastSearchFolder != null)
                {
                    DmsTabControl targetTab = null;
                    TabPage targetPage = null;

                    switch (this.lastSearchFolder.FOLDER_TYPE)
                    {
                        case CommonDefine.FOLDER_TYPE.申請起案中フォルダ:
                        case CommonDefine.FOLDER_TYPE.申請チェックリスト起案中フォルダ:
                        case CommonDefine.FOLDER_TYPE.申請審査中フォルダ:
                        case CommonDefine.FOLDER_TYPE.申請否認差戻中フォルダ:
                        case CommonDefine.FOLDER_TYPE.申請否認差戻フォルダ:
                            targetTab = this.tabs2;
                            targetPage = this.tabTodo;
                            break;

                        case CommonDefine.FOLDER_TYPE.申請一時フォルダ:
                            targetTab = this.tabs2;
                            targetPage = this.tabTemp;
                            break;

                        case CommonDefine.FOLDER_TYPE.データ共有フォルダ:
                            targetTab = this.tabs2;
                            targetPage = this.tabCommon;
                            break;
                    }

                    if (targetTab == (DmsTabControl)sender && targetPage == myTabPage)
                    {
                        backColor = DmsConstColor.ACTIVE_COLOR;
                        fnt = new Font(myTabPage.Font, FontStyle.Bold);
                    }
                    else if (myTabPage == ((DmsTabControl)sender).SelectedTab)
                    {
                        backColor = Color.White;
                    }
                }
                else if (myTabPage == ((DmsTabControl)sender).SelectedTab)
                {
                    backColor = Color.White;
                }



                e.Graphics.FillRectangle(new SolidBrush(backColor), e.Bounds);

                // Draw the image for the tab. The specified 
                // image collection will be used to draw the image. 
                e.Graphics.DrawImage(imgs.Images[(myIndex) + tabs1.TabCount],
                    myTabRect.Left + 2, myTabRect.Top + 2);

                // Draw the Text for the tab. 
                TextRenderer.DrawText(e.Graphics,
                    "     " + myTabPage.Text,
                    fnt,
                    myTabRect, myTabPage.ForeColor,
                    TextFormatFlags.Default);

                myTabPage.BackColor = backColor;
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// Handles a drop on the system tree using the node DragOver stored in dropNode. It
        /// collects the dropped file paths or record IDs, then opens the numbering or property
        /// dialog for that node if the user has 採番 authority.
        /// </summary>
        protected async virtual void Tree_System_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                this.StatusMessage = "";
                List<string> registFileOrRecordList = new List<string>();
                bool isFileDrop = false;
                bool isRegisterble = false;



                // 次のいずれかを満たす場合は登録処理を行う
                // ①外部ファイルがドロップされた
                // ②アプリから対象レコードがドロップされ、かつ、現在表示しているフォルダが「申請一時」「データ共有」フォルダ
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    isRegisterble = true;
                    isFileDrop = true;

                    var fileOk = new List<string>();
                    // Each dropped path is checked with DmsFileCheck.CheckFile. Failing paths are
                    // dropped silently, and if none pass, the drop is ignored with no message.
                    foreach (string tmp in (string[])e.Data.GetData(DataFormats.FileDrop, false))
                    {
                        System.IO.FileInfo fInfo;
                        if (DmsFileCheck.CheckFile(tmp, out fInfo, false))
                        {
                            fileOk.Add(tmp);
                        }
                    }

                    if (fileOk.Count == 0)
                    {
                        return;
                    }

                    // ドロップされたファイル名
                    string[] files = fileOk.ToArray();
                    registFileOrRecordList = new List<string>(files);
                }
                else if (e.Data.GetDataPresent(typeof(List<string>)))
                {
                    // Record IDs dragged from inside the application are accepted only while the
                    // list shows a 申請一時フォルダ or a データ共有フォルダ, the same rule DragOver uses to allow
                    // the drop.
                    if (this.lastSearchFolder != null &&
                        (this.lastSearchFolder.FOLDER_TYPE == CommonDefine.FOLDER_TYPE.申請一時フォルダ ||
                        this.lastSearchFolder.FOLDER_TYPE == CommonDefine.FOLDER_TYPE.データ共有フォルダ))
                    {
                        isRegisterble = true;
                        registFileOrRecordList = (List<string>)e.Data.GetData((typeof(List<string>)));
                    }
                }

                if (!isRegisterble) return;

                // dropNode is set only by DragOver. Without it no dialog opens, and its highlight
                // is reset to white before the dialog is shown.
                if (this.dropNode != null)
                {
                    this.dropNode.BackColor = Color.White;

                    var hasAuthority = DmsCommand.GetInstance().HasSaibanAuth(this);

                    if (hasAuthority)
                    {
                        // 採番登録画面を開く
                        await this.openG0005DropOpen(registFileOrRecordList.ToArray(), this.dropNode, isFileDrop);
                    }
                    else
                    {
                        DMSMessageBox.ShowMessage("E0101", DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.採番));
                    }
                }




            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// Tracks the node under the pointer while dragging. It selects that node, stores it in
        /// dropNode, and allows the drop only when the data is acceptable and a node is under the
        /// cursor.
        /// </summary>
        private void Tree_System_DragOver(object sender, DragEventArgs e)
        {
            // 現在のマウスの位置を取得する
            Point p = this.Tree_System.PointToClient(new Point(e.X, e.Y));
            // The screen coordinates from the event are converted to the tree's client space
            // before hit-testing, because GetNodeAt expects client coordinates.
            TreeNode node = this.Tree_System.TreeControl.GetNodeAt(p.X, p.Y);

            bool isRegisterble = false;


            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                isRegisterble = true;
            }
            else if (e.Data.GetDataPresent(typeof(List<string>)))
            {
                if (this.lastSearchFolder != null &&
                    (this.lastSearchFolder.FOLDER_TYPE == CommonDefine.FOLDER_TYPE.申請一時フォルダ ||
                    this.lastSearchFolder.FOLDER_TYPE == CommonDefine.FOLDER_TYPE.データ共有フォルダ))
                {
                    isRegisterble = true;
                }
            }


            if (isRegisterble)
            {

                if (node != null)
                {
                    // The nodes just above and below are reset to white, clearing any highlight
                    // left on a neighbour as the pointer moves.
                    if (node.PrevVisibleNode != null)
                    {
                        node.PrevVisibleNode.BackColor = Color.White;
                    }
                    if (node.NextVisibleNode != null)
                    {
                        node.NextVisibleNode.BackColor = Color.White;
                    }

                    this.Tree_System.SelectedNode = node;
                    // The node under the pointer is kept for DragDrop. Moving off all nodes sets
                    // the effect to None but leaves the previous dropNode in place.
                    this.dropNode = (DmsNodeItem)node;
                    e.Effect = DragDropEffects.All;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }

        }

        /// <summary>
        /// Set while a column sort is running; searchCustomSort refuses to start another sort while
        /// this flag is true.
        /// </summary>
        protected bool isRefresh;



        /// <summary>
        /// Opens the registration dialog for a drop on a folder node. The attribute group comes
        /// from system and user folders, and the folder ID from user folders only. For example, a
        /// システムフォルダ node gives its ZOKUSEI_GROUP_ID and an empty folder ID. The method always
        /// returns true.
        /// </summary>
        protected async virtual Task<bool> openG0005DropOpen(string[] files, DmsNodeItem node, bool isFileDrop)
        {

            var zokuseiGroupId = "";
            var folderId = "";
            // Yielding makes the rest of the method run later on the UI thread. The DragDrop event
            // therefore returns and the drag operation completes before a modal dialog opens.
            await Task.Yield();
            if (node != null)
            {
                if (node.FOLDER_TYPE == CommonDefine.FOLDER_TYPE.システムフォルダ || node.FOLDER_TYPE == CommonDefine.FOLDER_TYPE.ユーザーフォルダ)
                {
                    zokuseiGroupId = node.ZOKUSEI_GROUP_ID;
                }
                if (node.FOLDER_TYPE == CommonDefine.FOLDER_TYPE.ユーザーフォルダ)
                {
                    folderId = node.FOLDER_ID;
                }
            }

            // OptionSettings.IsSaiban picks the dialog. With numbering enabled, G0005_SaibanToroku
            // receives the strings either as files or as record IDs and is disposed once closed.
            // Otherwise G0004_Property is opened through OpenG0004, with !isFileDrop marking the
            // strings as record IDs.
            if (OptionSettings.IsSaiban())
            {
                G0005_SaibanToroku frm = new G0005_SaibanToroku();
                frm.prmZokuseiGroupId = zokuseiGroupId;
                frm.prmFolderId = folderId;

                if (isFileDrop)
                {
                    frm.prmFileList = files;
                }
                else
                {
                    frm.prmRecordIdList = files;
                }

                frm.ShowDialogForm(this);
                frm.Dispose();
            }
            else
            {
                G0004_Property frm = new G0004_Property(files, zokuseiGroupId, folderId, !isFileDrop);
                OpenG0004(frm);
            }

            return true;
        }
    }
}

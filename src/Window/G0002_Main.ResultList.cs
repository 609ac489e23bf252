/*
 * Refreshes the main window's result grid and folder trees, and rebuilds the grid from a server
 * search response. asyncProcRefresh decides from the current folder's type whether a search is
 * needed, posts the matching Web API request, and passes a continuable reply to refreshSpr, which
 * either asks for confirmation and searches again or calls SetSearchResult. SetSearchResult runs a
 * fixed chain over shared form state: it saves the selection, updates lastSearchFolder and
 * tempSearchFolder, sets the is*Select flags, shows or hides the search conditions, sets the path,
 * rebuilds columns and rows, and reads the lock flag. Each step reads fields set by the step
 * before it. After binding, addStatusDispCol inserts the status icon column at index 0, and
 * doReselect restores the saved selection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DrawingManagement.Common;
using DrawingManagement.Data;
using DrawingManagement.Form;
using DrawingManagement.Properties;
using DrawingManagement.Window;

using DrawingManagementCommon;
using DrawingManagementCommon.Config;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Node;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Zokusei;

using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Stec.Common.Log;

namespace DrawingManagement.Window
{
    public partial class G0002_Main : DrawingManagementCommon.FormControl.DmsBaseForm
    {
        #region リフレッシュ

        /// <summary>
        /// リフレッシュ
        /// 非同期でツリーとGrid更新
        /// </summary>
        /// <param name="folderTypes"></param>
        protected async virtual void asyncProcRefresh(List<DmsCommonConstValue.FOLDER_TYPE> folderTypes)
        {
            #region 処理時間計測開始
            // Times the whole refresh for the log line at the end.
            Stopwatch asyncRefreshSw = new Stopwatch();
            asyncRefreshSw.Start();
            #endregion
            // Starts true and is cleared for folders that have nothing to search. If it is still
            // false when control reaches refreshTrees, the trees are refreshed without the result
            // list.
            bool isNeedSearch = true;
            if (currentSearchFolder != null) {
                string lastZokuseiGroupID = currentSearchFolder.ZOKUSEI_GROUP_ID;

                switch (currentSearchFolder.FOLDER_TYPE)
                {
                    case DmsCommonConstValue.FOLDER_TYPE.TYPE_TODO_ROOT:
                    case DmsCommonConstValue.FOLDER_TYPE.TYPE_COMMON_TODO_ROOT:
                    case DmsCommonConstValue.FOLDER_TYPE.TYPE_REVISION_BORROW:
                        isNeedSearch = false;
                        break;
                    case DmsCommonConstValue.FOLDER_TYPE.TYPE_FOLDER:
                    case DmsCommonConstValue.FOLDER_TYPE.TYPE_AGGRE_FOLDER:
                    case DmsCommonConstValue.FOLDER_TYPE.TYPE_TEMP_FOLDER:
                        if (currentSearchFolder.FOLDER_ID.Equals("0")) isNeedSearch = false;
                        break;
                    case DmsCommonConstValue.FOLDER_TYPE.TYPE_COMMON_FOLDER:
                        if (currentSearchFolder.FOLDER_ID.Equals("0")) isNeedSearch = false;
                        break;
                    case DmsCommonConstValue.FOLDER_TYPE.TYPE_FILTER:
                        break;
                    case DmsCommonConstValue.FOLDER_TYPE.TYPE_TEMP_AGGRE_FOLDER:
                        break;
                }
                if (isNeedSearch)
                {
                    // The request is disposed when the block ends, including when the goto below
                    // leaves it.
                    using (DmsWebRequest req = new DmsWebRequest(this))
                    {
                        switch (currentSearchFolder.FOLDER_TYPE)
                        {
                            case DmsCommonConstValue.FOLDER_TYPE.TYPE_FOLDER:
                            case DmsCommonConstValue.FOLDER_TYPE.TYPE_AGGRE_FOLDER:
                            case DmsCommonConstValue.FOLDER_TYPE.MOKUCHU:
                                req.WebAPI = WebAPIDefine.H0102;
                                req.SetParams("RootFolderName", DmsLanguage.GetText(LabelId.Lbl_Regular__Hierarchy));
                                break;
                            case DmsCommonConstValue.FOLDER_TYPE.TYPE_FILTER:
                            case DmsCommonConstValue.FOLDER_TYPE.FILTER_ITEM:
                            case DmsCommonConstValue.FOLDER_TYPE.TYPE_TEMP_AGGRE_FOLDER:
                                req.WebAPI = WebAPIDefine.H0103;
                                req.SetParams("RootFolderName", DmsLanguage.GetText(LabelId.Lbl_Filter_Hierarchy));
                                req.SetParams("FilterCommon", DmsLanguage.GetText(LabelId.Lbl_Common));
                                req.SetParams("FilterUser", DmsLanguage.GetText(LabelId.Lbl_EachUser));
                                req.SetParams("FilterTemp", DmsLanguage.GetText(LabelId.Lbl_TempAggrSearchFolder));
                                break;
                            case DmsCommonConstValue.FOLDER_TYPE.TYPE_TODO:
                            case DmsCommonConstValue.FOLDER_TYPE.TYPE_REVISION:   
                            case DmsCommonConstValue.FOLDER_TYPE.TYPE_REVISION_BORROW:
                            case DmsCommonConstValue.FOLDER_TYPE.TYPE_COLLABORATION:
                                req.WebAPI = WebAPIDefine.H0152;
                                req.SetParams("RootFolderName", DmsLanguage.GetText(LabelId.Lbl_TODOFolderName));
                                req.SetParams("FolderName", lastSearchFolder.FOLDER_NAME);
                                break;
                            case DmsCommonConstValue.FOLDER_TYPE.TYPE_TEMP_FOLDER:
                            case DmsCommonConstValue.FOLDER_TYPE.CheckIn:
                            case DmsCommonConstValue.FOLDER_TYPE.編集中:
                                req.WebAPI = WebAPIDefine.H0153;
                                req.SetParams("RootFolderName", DmsLanguage.GetText(LabelId.Lbl_TemporaryHierarchy));
                                break;
                            case DmsCommonConstValue.FOLDER_TYPE.TYPE_REVISION_NOREVISION:
                            // For these two types the label comes from lastSearchFolder's own
                            // type. The path is sent as "label > name", so a no-revision folder
                            // named A becomes the no-revision label followed by " > A".
                            case DmsCommonConstValue.FOLDER_TYPE.TYPE_COMMON_TODO:
                                // FOLDER_ID "0" empties the list and skips the call to the
                                // server.
                                if (lastSearchFolder.FOLDER_ID == "0")
                                {
                                    // Clears the grid for the ID "0" placeholder, then jumps
                                    // straight to the tree refresh with isNeedSearch false. No
                                    // request is posted.
                                    clearResultList(lastSearchFolder);
                                    isNeedSearch = false;
                                    goto refreshTrees;
                                }
                                req.WebAPI = WebAPIDefine.H0152;
                                req.SetParams("RootFolderName", DmsLanguage.GetText(LabelId.Lbl_TODOFolderName));
                                LabelId folderLabel = LabelId.Lbl_NoRevision;
                                switch (lastSearchFolder.FOLDER_TYPE)
                                {
                                    case DmsCommonConstValue.FOLDER_TYPE.TYPE_REVISION_NOREVISION:
                                        folderLabel = LabelId.Lbl_NoRevision;
                                        break;
                                    case DmsCommonConstValue.FOLDER_TYPE.TYPE_COMMON_TODO:
                                        folderLabel = LabelId.Lbl_Common_TODO;
                                        break;
                                    case DmsCommonConstValue.FOLDER_TYPE.TYPE_REVISION_BORROW:
                                        folderLabel = LabelId.Lbl_BorrowFromMe_LableCaption;
                                        break;
                                    default:
                                        break;
                                }
                                string folderName = DmsLanguage.GetText(folderLabel);
                                req.SetParams("FolderName", string.Format("{0} > {1}", folderName, lastSearchFolder.Name));
                                break;
                            case DmsCommonConstValue.FOLDER_TYPE.TYPE_COMMON_FOLDER:
                            case DmsCommonConstValue.FOLDER_TYPE.FolderLink_MyFolder:
                                req.WebAPI = WebAPIDefine.H0156;
                                req.SetParams("RootFolderName", DmsLanguage.GetText(LabelId.Lbl_Common_Hierarchy));
                                break;
                        }
                        // These parameters are sent for every type. Folder_Type is the enum
                        // member's name, and Keyword is added only when it has non-blank text.
                        req.SetParams("Folder_Id", currentSearchFolder.FOLDER_ID);
                        req.SetParams("Folder_Type", currentSearchFolder.FOLDER_TYPE.ToString());
                        if (!string.IsNullOrWhiteSpace(keyword))
                        {
                            req.SetParams("Keyword", keyword);
                        }
                        req.SetParams("ConfirmYes", "1");
                        // A failed post skips the grid and the trees entirely. isNeedSearch stays
                        // true, so the refreshTrees block below does nothing either.
                        bool isSuccess = await req.DoPostAsync();
                        if (isSuccess)
                        {
                            if (DmsMessage.IsCanContinu(req.ResMessageId))
                            {
                                // isRememberRecord is true so the rows selected before the refresh
                                // are selected again after the grid is rebuilt.
                                refreshSpr(currentSearchFolder, req, lastZokuseiGroupID, true);
                                //一覧以外のツリーを更新
                                foreach (DmsCommonConstValue.FOLDER_TYPE folderType in folderTypes.Distinct())
                                {
                                    if (!refreshTree(folderType, true))
                                    {
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // A reply that cannot continue only shows its message; the grid
                                // and trees keep their old contents.
                                DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                            }
                        }
                    }
                }                
            } 
            else
            {
                isNeedSearch = false;
            }
            // Reached by falling through or by the goto. It runs only when no search was made, and
            // then refreshes the trees with false instead of true.
            refreshTrees:
            if(!isNeedSearch)
            {
                foreach(DmsCommonConstValue.FOLDER_TYPE folderType in folderTypes.Distinct())
                {
                    if (!refreshTree(folderType, false))
                    {
                        break;
                    }
                }
            }
            // Runs on every path that returns normally, so the wait cursor and isRefresh are reset
            // even when nothing was searched.
            Cursor.Current = Cursors.Default;
            Application.UseWaitCursor = false;
            isRefresh = false;
            #region 処理時間計測終了
            asyncRefreshSw.Stop();
            TimeSpan ts = asyncRefreshSw.Elapsed;
            // Logs minutes, seconds and milliseconds, taken from format indexes 1 to 3.
            StecLogger.Info(string.Format("非同期リフレッシュ総所要時間 : {1}分 {2}秒 {3}ミリ秒", ts.Milliseconds, ts.Minutes, ts.Seconds, ts.Milliseconds));
            #endregion
        }

        /// <summary>
        /// SPREADを表示を更新
        /// </summary>
        /// <param name="req">レスポンス</param>
        /// <param name="lastZokuseiGroupID">前回属性グループID</param>
        /// <param name="isRememberRecord">レコードを記憶して、再表示するの可否</param>
        /// <param name="customSort">カスタムソートの可否</param>
        protected virtual void refreshSpr(DmsNodeItem node, DmsWebRequest req, string lastZokuseiGroupID, bool isRememberRecord = false, Dictionary<string, string> customSort = null)
        {
            #region 処理時間計測開始
            Stopwatch stopw = new Stopwatch();
            stopw.Start();
            #endregion
            // Q0001 is a question. On Yes the same node is searched again; on No nothing is shown
            // or changed, and only the timing is logged.
            if (req.ResMessageId == "Q0001")
            {
                DialogResult ret = DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                if (ret == DialogResult.Yes)
                {
                    // 再度検索
                    search(node, true, null, false);
                }
            }
            else if (!DmsMessage.IsCanContinu(req.ResMessageId))
            {
                // Returns before the timing log, so an error reply leaves the grid as it was and
                // logs nothing.
                return;
            }
            else
            {
                SetSearchResult(node, req, isRememberRecord, customSort);
            }
            #region 処理時間計測終了
            stopw.Stop();
            TimeSpan ts = stopw.Elapsed;
            StecLogger.Info(string.Format("SPREAD再表示 : {1}分 {2}秒 {3}ミリ秒", ts.Milliseconds, ts.Minutes, ts.Seconds, ts.Milliseconds));
            #endregion
        }

        #region SPREADの検索結果を表示


        /// <summary>
        /// SPREADの検索結果を表示
        /// </summary>
        /// <param name="node"></param>
        /// <param name="req"></param>
        /// <param name="isRememberRecord"></param>
        /// <param name="customSort"></param>
        protected virtual void SetSearchResult(DmsNodeItem node, DmsWebRequest req, bool isRememberRecord, Dictionary<string, string> customSort)
        {      
            //選択レコード保存
            if(isRememberRecord)
            {
                // Saved before the sheet is rebound, because the rebind replaces the rows.
                // doReselect uses the saved IDs at the end of SetSearchResultData.
                getSelectedRecordIds(false);
            }
            
            //エラーがなければ通常処理
            //検索したフォルダを更新
            SetCurrentSearchNode(node);

            //パス含めて、フォルダの種類によってフラグ設定
            SetNodeSelectStatus();

            #region 共通検索のコントロールの表示と非表示
            // Depends on isFilterSelect and tempSearchFolder, which the two calls above have just
            // set.
            SetCommonSearchControlDisp(req);
            #endregion

            // Repaints both tab strips so they reflect the new is*Select flags.
            tabs1.Invalidate();
            tabs2.Invalidate();

            //検索結果をセット
            SetDispPath(req);

            // Columns are set up first and then rows, because SetSearchResultData indexes cells by
            // the position of each column in the same column list.
            SetSpreadResult(req, customSort, isRememberRecord);

            // Runs last, so the lock flag always describes the response just shown.
            SetLockedFolderFlag(req);
        }

        /// <summary>
        /// 検索したフォルダを更新
        /// </summary>
        protected virtual void SetCurrentSearchNode(DmsNodeItem node)
        {
            // A node whose PFOLDER_ID is "SEARCH_INIT" keeps its folder ID in FOLDER_NAME. If the
            // last searched folder is a filter with that same ID, the node is stored only as
            // tempSearchFolder and lastSearchFolder is left unchanged.
            if (node.PFOLDER_ID == "SEARCH_INIT")
            {
                string folder_id = node.FOLDER_NAME;
                //前回さんしていたフォルダ情報が一時集約？
                if (lastSearchFolder != null &&
                    lastSearchFolder.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.TYPE_FILTER &&
                    lastSearchFolder.FOLDER_ID == folder_id
                )
                {
                    //同じフォルダー
                    tempSearchFolder = node;
                }
                else
                {
                    //違うフォルダー
                    lastSearchFolder = node;
                    // Any other folder clears tempSearchFolder, so SetCommonSearchControlDisp does
                    // not mistake this for a temporary search of the previous filter.
                    tempSearchFolder = null;
                }
            }
            else
            {
                //検索したフォルダを更新
                lastSearchFolder = node;
                // An ordinary search always replaces lastSearchFolder and drops any temporary
                // search.
                tempSearchFolder = null;
            }
        }

        /// <summary>
        /// パス含めて、フォルダの種類によってフラグ設定
        /// </summary>
        protected virtual void SetNodeSelectStatus()
        {
            // For each listed type exactly one flag ends up true. Types not listed here, such as
            // TYPE_TEMP_AGGRE_FOLDER, leave all five flags as they were.
            switch (lastSearchFolder.FOLDER_TYPE)
            {
                case DmsCommonConstValue.FOLDER_TYPE.TYPE_FOLDER:
                case DmsCommonConstValue.FOLDER_TYPE.TYPE_AGGRE_FOLDER:
                    isSystemFolderSelect = true;
                    isFilterSelect = false;
                    isTodoSelect = false;
                    isTempSelect = false;
                    isCommonSelect = false;      
                    break;
                case DmsCommonConstValue.FOLDER_TYPE.TYPE_FILTER:
                case DmsCommonConstValue.FOLDER_TYPE.FILTER_ITEM:
                    isSystemFolderSelect = false;
                    isFilterSelect = true;
                    isTodoSelect = false;
                    isTempSelect = false;
                    isCommonSelect = false;
                    break;
                case DmsCommonConstValue.FOLDER_TYPE.TYPE_TODO:
                case DmsCommonConstValue.FOLDER_TYPE.TYPE_REVISION:
                case DmsCommonConstValue.FOLDER_TYPE.TYPE_REVISION_NOREVISION:
                case DmsCommonConstValue.FOLDER_TYPE.TYPE_REVISION_BORROW:
                case DmsCommonConstValue.FOLDER_TYPE.TYPE_COLLABORATION:
                case DmsCommonConstValue.FOLDER_TYPE.TYPE_COMMON_TODO:
                    isSystemFolderSelect = false;
                    isFilterSelect = false;
                    isTodoSelect = true;
                    isTempSelect = false;
                    isCommonSelect = false;
                    break;
                case DmsCommonConstValue.FOLDER_TYPE.TYPE_TEMP_FOLDER:
                    isSystemFolderSelect = false;
                    isFilterSelect = false;
                    isTodoSelect = false;
                    isTempSelect = true;
                    isCommonSelect = false;
                    break;
                case DmsCommonConstValue.FOLDER_TYPE.TYPE_COMMON_FOLDER:
                    isSystemFolderSelect = false;
                    isFilterSelect = false;
                    isTodoSelect = false;
                    isTempSelect = false;
                    isCommonSelect = true;
                    break;
            }
        }

        /// <summary>
        /// 共通検索のコントロールの表示と非表示
        /// </summary>
        /// <param name="req"></param>
        protected virtual void SetCommonSearchControlDisp(DmsWebRequest req)
        {
            // A filter has three cases. With a normal filter and no temporary search, its saved
            // conditions are loaded read-only from the response. With a "SEARCH_INIT" node, the
            // temporary display is set up by folder ID. With a temporary search of the same
            // filter, only the copy folder ID is cleared.
            if (isFilterSelect) //フィルタ
            {
                if (tempSearchFolder == null && "SEARCH_INIT" != lastSearchFolder.PFOLDER_ID)
                {
                    Con_Search.prmFolderId = lastSearchFolder.FOLDER_ID;
                    Con_Search.prmFolderOwner = lastSearchFolder.FOLDER_OWNER;
                    Con_Search.prmDispMode = DmsCommonConstValue.MODE.READ;
                    Con_Search.SetInitDataTable(req);
                }
                else if (tempSearchFolder == null && "SEARCH_INIT" == lastSearchFolder.PFOLDER_ID)
                {
                    Con_Search.SetTempDispMain(lastSearchFolder.FOLDER_ID);
                }
                else
                {
                    Con_Search.prmCopyFolderId = string.Empty;
                }
                showSearchCon();
            }
            else
            {
                // For any folder that is not a filter, the conditions are cleared before the panel
                // is hidden, so old filter conditions do not stay behind.
                Con_Search.ClearSearchCondition();
                hideSearchCon();
            }
        }

        /// <summary>
        /// パス表示
        /// </summary>
        /// <param name="req"></param>
        protected virtual void SetDispPath(DmsWebRequest req)
        {
            // パス表示
            Lbl_DispFullPath.Text = "";
            // The label is blanked first, so a missing or blank DispPath leaves it empty instead
            // of showing the previous folder's path.
            string DispPath = req.DeserializeObject<string>("DispPath");
            if (!string.IsNullOrWhiteSpace(DispPath)) Lbl_DispFullPath.Text = DispPath;
        }
        
        /// <summary>
        /// Column setup runs first and outputs the column list that the row pass needs.
        /// </summary>
        protected virtual void SetSpreadResult(DmsWebRequest req, Dictionary<string, string> customSort, bool isRememberRecord)
        {
            List<ZokuseiKomoku> columns;
            SetSpreadColumns(req,customSort,out columns);
            
            SetSearchResultData(req,columns,isRememberRecord);
        }
        
        /// <summary>
        /// 結果にあるカラムを設定
        /// </summary>
        /// <param name="req"></param>
        /// <param name="customSort"></param>
        /// <param name="cols"></param>
        protected virtual void SetSpreadColumns(DmsWebRequest req, Dictionary<string, string> customSort, out List<ZokuseiKomoku> cols)
        {
            // The column list is read on both paths, because the row pass needs each column's type
            // even when the columns are not rebuilt.
            cols = req.DeserializeObject<List<ZokuseiKomoku>>("ColumnList");
            if (customSort != null)
            {
                // With a custom sort the current columns are kept, and only column 0 is removed.
                // That is the status column addStatusDispCol inserts on every load, so removing it
                // stops a second one from being added.
                sprResult.ActiveSheet.RemoveColumns(0, 1);
            }
            else
            {
                setSpreadColumn(cols);
            }
        }

        /// <summary>
        /// 結果のレコードを設定
        /// </summary>
        /// <param name="req"></param>
        /// <param name="cols"></param>
        /// <param name="isRememberRecord"></param>
        protected virtual void SetSearchResultData(DmsWebRequest req, List<ZokuseiKomoku> cols, bool isRememberRecord)
        {
            //リフレッシュしたレコード固定
            DataTable myTable2 = req.DeserializeObject<DataTable>("ResultList");
            // A null ResultList changes nothing: the grid, dataGetTime, the thumbnails and the
            // selection all stay as they were.
            if (myTable2 != null)
            {
                //0件の場合メッセージ表示
                if (myTable2.Rows.Count == 0)
                {
                    // An empty result still shows message S0004 with the count "0", binds the
                    // empty table and goes on.
                    DMSMessageBox.ShowMessage("S0004", myTable2.Rows.Count.ToString());
                }
                                
                sprResult.DataSource = myTable2;

                //SPREAD生成
                for (int i = 0; i < myTable2.Rows.Count; i++)
                {
                    // Cell column k is taken to match cols[k]. This holds here because the status
                    // column is inserted at index 0 only after this loop.
                    for (int k = 0; k < cols.Count; k++)
                    {
                        if(cols[k].getType() == DmsZokuseiType.TYPE_CHECK_BOX)
                        {
                            // Only the exact string "1" sets the check box to true. Any other
                            // value leaves the bound value in the cell.
                            if ("1" == myTable2.Rows[i][cols[k].BindColumnName()].ToString())
                            {
                                sprResult.ActiveSheet.Cells[i, k].Value = true;
                            }
                            //中央ぞろい
                            sprResult.ActiveSheet.Cells[i, k].HorizontalAlignment =  CellHorizontalAlignment.Center;
                        }
                        else if (cols[k].getType() == DmsZokuseiType.TYPE_EXTERNAL_LINK)
                        {
                            // An existing hyperlink cell gets both its link and its text from the
                            // row. A new hyperlink cell is made only for non-blank values and gets
                            // its text only, not a link.
                            if (sprResult.ActiveSheet.Cells[i, k].CellType is HyperLinkCellType)
                            {
                                var cellType = (HyperLinkCellType)sprResult.ActiveSheet.Cells[i, k].CellType;
                                cellType.Link = myTable2.Rows[i][cols[k].BindColumnName()].ToString();
                                cellType.Text = myTable2.Rows[i][cols[k].BindColumnName()].ToString();
                            }
                            else
                            {
                                //nullにChecks
                                if(!string.IsNullOrWhiteSpace(myTable2.Rows[i][cols[k].BindColumnName()].ToString()))
                                {
                                    var hyperLinkCellType = new HyperLinkCellType();
                                    hyperLinkCellType.Text = myTable2.Rows[i][cols[k].BindColumnName()].ToString();
                                    sprResult.ActiveSheet.Cells[i, k].CellType = hyperLinkCellType;
                                }
                            }
                        }
                        else if (cols[k].getType() == DmsZokuseiType.TYPE_DATE)
                        {
                            //中央ぞろい
                            sprResult.ActiveSheet.Cells[i, k].HorizontalAlignment =  CellHorizontalAlignment.Center;
                        }
                    }
                }

                // Inserting the status column shifts every data column one place to the right.
                addStatusDispCol(sprResult.ActiveSheet, myTable2);

                // Records when the data was loaded, as a 14-digit local timestamp.
                dataGetTime = DateTime.Now.ToString("yyyyMMddHHmmss");

                // When menuList is checked, thumbnails are not built and thumbnailDataTime is
                // cleared.
                if(menuList.CheckState == CheckState.Checked)
                {
                    thumbnailDataTime = "";
                }
                else
                {
                    // When the thumbnail panel is the previous view, layout is suspended while
                    // thumbnails are rebuilt and resized to nowDispMode, then resumed.
                    if (!prvtViewCtl.Equals(Pnl_Thumbnail))
                    {
                        createThumbnail();
                    }
                    else
                    {
                        Pnl_Thumbnail.SuspendLayout();
                        createThumbnail();
                        changeThumbnailSize(nowDispMode);
                        Pnl_Thumbnail.ResumeLayout();
                    }
                }

                // Runs after the rows and thumbnails exist, so the saved selection can be found
                // again.
                if(isRememberRecord) {
                    doReselect();
                }
            }
        }

        /// <summary>
        /// 変更ロックフラグを設定
        /// </summary>
        /// <param name="req"></param>
        protected virtual void SetLockedFolderFlag(DmsWebRequest req)
        {
            // Only the exact string "1" locks the folder; null or any other value unlocks it.
            string lckFlg = req.DeserializeObject<string>("LockedFolderFlg");
            isLockedFolderFlg = "1".Equals(lckFlg);
        }
        #endregion

        #region 状態表示列

        /// <summary>
        /// Restores the saved record IDs after a reload. It does nothing when no IDs were saved or
        /// the new table has no rows. In LIST mode it selects grid cells; in other modes it selects
        /// thumbnails.
        /// </summary>
        private void doReselect()
        {
            if(selectedIds != null && selectedIds.Length > 0)
            {
                DataTable dt = (DataTable)sprResult.DataSource;
                if(dt.Rows.Count > 0)
                {
                    Pnl_Result.SuspendLayout();
                    if(nowDispMode == DispMode.LIST)
                    {
                        FarPoint.Win.Spread.SheetView sheet = sprResult.ActiveSheet;
                        DataTable table = ((DataTable)sheet.DataSource);
                        int selIdx = -1;
                        foreach(var recordId in selectedIds)
                        {
                            //該当の記録IDを探す
                            DataRow[] rows = table.Select($"RECORD_ID = '{recordId?.Replace("'", "''")}'");
                            foreach(var row in rows)
                            {
                                int idx = table.Rows.IndexOf(row);
                                // Each match adds a one-cell selection at column 0 of its row, so
                                // several records can be selected at once.
                                sheet.AddSelection(idx, 0, 1, 1);
                                selIdx = idx;
                            }
                        }
                        // The last matched row becomes the active cell and is scrolled to the
                        // vertical centre.
                        if(selIdx > -1)
                        {
                            sheet.SetActiveCell(selIdx, 0, false);
                            sprResult.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Left);
                        }
                    }
                    else
                    {
                        // Thumbnails are marked only when the thumbnail panel is at child index 0
                        // of Pnl_Result. Every thumbnail with a matching RecordId is selected, and
                        // the last one found gets focus.
                        if(Pnl_Result.Controls.GetChildIndex(Pnl_Thumbnail) == 0)
                        {
                            DmsThumbnail prvtThumb = null;
                            foreach(var recordId in selectedIds)
                            {
                                DmsThumbnail[] thumbList = Pnl_Thumbnail.Controls.OfType<DmsThumbnail>().Where(c => c.RecordId == recordId).ToArray();
                                if(thumbList.Length > 0)
                                {
                                    foreach(var thumb in thumbList)
                                    {
                                        thumb.IsSelected = true;
                                        prvtThumb = thumb;
                                    }
                                }
                            }
                            if(prvtThumb != null)
                            {
                                prvtThumb.Focus();
                            }
                        }
                    }
                    Pnl_Result.ResumeLayout();
                }
            }
        }

        /// <summary>
        /// レコードの状態表示アイコンの列を作業用シートに追加
        /// </summary>
        /// <param name="sheet">対象のシート</param>
        /// <param name="source">表示元データテーブル</param>
        protected virtual void addStatusDispCol(FarPoint.Win.Spread.SheetView sheet, DataTable source)
        {
            #region 処理時間計測開始
            // Times this pass, which loads one image per row.
            Stopwatch stopw = new Stopwatch();
            stopw.Start();
            #endregion
            ImageCellType ictStatus = new ImageCellType();
            // The new column goes in at index 0 and gets an image cell type, a width of 30 and a
            // header of a single space.
            sheet.AddColumns(0, 1);
            sheet.Columns[0].CellType = ictStatus;
            sheet.ColumnHeader.Columns[0].Width = 30f;
            sheet.ColumnHeader.Cells.Get(0, 0).Value = " ";
            if(source != null)
            {
                for(int i=0; i < source.Rows.Count; i++)
                {
                    DataRow row = source.Rows[i];
                    // PDF_STATUS values "0", "1" and "9" show the PDF-processing image instead of
                    // the record status.
                    string pdfStatus = row["PDF_STATUS"].ToString();
                    if(pdfStatus.Equals("0") || 
                       pdfStatus.Equals("1") || 
                       pdfStatus.Equals("9"))
                    {
                        // Cell rows line up with source rows because the grid is bound to the same
                        // table.
                        sprResult.ActiveSheet.Cells[i, 0].HorizontalAlignment = CellHorizontalAlignment.Center;
                        sprResult.ActiveSheet.Cells[i, 0].Value = global::DrawingManagement.Properties.Resources.pdf_processing;
                    }
                    else
                    {
                        //状態ステータスアイコン貼り付け;
                        string status = row["STATUS_DISP"].ToString();

                        Bitmap imageDataContent = null;
                        // Other rows take their image from statusImages by STATUS_DISP. An unknown
                        // status leaves the cell empty and throws no error.
                        statusImages.TryGetValue(status, out imageDataContent);
                        if (imageDataContent != null)
                        {
                            sprResult.ActiveSheet.Cells[i, 0].HorizontalAlignment = CellHorizontalAlignment.Center;
                            sprResult.ActiveSheet.Cells[i, 0].Value = statusImages[status.ToString()];
                        }
                    }
                }
            }
            #region 処理時間計測終了
            stopw.Stop();
            TimeSpan ts = stopw.Elapsed;
            // The same timing text is written to both the log and the console.
            StecLogger.Info(string.Format("レコード状況表示処理 : {1}分 {2}秒 {3}ミリ秒", ts.Milliseconds, ts.Minutes, ts.Seconds, ts.Milliseconds));
            Console.WriteLine(string.Format("レコード状況表示処理 : {1}分 {2}秒 {3}ミリ秒", ts.Milliseconds, ts.Minutes, ts.Seconds, ts.Milliseconds));
            #endregion
        }
        #endregion
        #endregion
    }
}

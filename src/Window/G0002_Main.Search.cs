/*
 * Loads the contents of the folder chosen in one of the folder trees into the sprResult sheet,
 * rebuilds those trees from fresh data, loads saved search conditions into the search panel, and
 * opens the display-customisation window. search picks a web API endpoint and parameters from the
 * folder type. It blocks on the posted request and passes the response to refreshSpr. Container,
 * root ("0") or missing folders instead go to clearResultList, which resets the selection flags,
 * lastSearchFolder and the sheet. refreshTree rebuilds a tree only after getTreeData succeeds and
 * keeps its expanded and selected nodes. The menu handlers and openG0013 depend on
 * lastSearchFolder, which search, clearResultList and refreshTree all change.
 */
using DrawingManagement.Common;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Node;
using DrawingManagementCommon.Trans;
using FarPoint.Win.Spread;
using Velmeren.Common.Log;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using static DrawingManagementCommon.Const.DmsCommonConstValue;
namespace DrawingManagement.Window
{
    public partial class G0002_Main : DmsBaseForm
    {

        #region メソッド
        /// <summary>
        /// Main entry for showing a folder's contents. A null node means no folder is chosen: the
        /// results are cleared and no request is sent. confirmYes and customSort both end up
        /// sending ConfirmYes=1. isSearchStop is only used by the FILTER_ITEM case.
        /// </summary>
        protected virtual void search(DmsNodeItem node, bool confirmYes = false, Dictionary<string, string> customSort = null, bool isSearchStop = false)
        {
            // The current cursor is saved before anything else so the finally block can restore it
            // after an early return or an exception.
            Cursor c = Cursor.Current;
            try
            {
                // Both the application-wide wait cursor and the current cursor are set; the
                // finally block undoes both.
                Application.UseWaitCursor = true;
                Cursor.Current = Cursors.WaitCursor;
                // The flags are checked in this order and the first true one picks the tree. If
                // none is set, node stays null, nothing is cleared, and the method just returns.
                if (node == null)
                {
                    if (isSystemFolderSelect)
                    {
                        node = (DmsNodeItem)Tree_System.TreeControl.TopNode;
                    }
                    else if (isFilterSelect)
                    {
                        node = (DmsNodeItem)Tree_Search.TreeControl.TopNode;
                    }
                    else if (isTempSelect)
                    {
                        node = (DmsNodeItem)Tree_Temp.TreeControl.TopNode;
                    }
                    else if (isCommonSelect)
                    {
                        node = (DmsNodeItem)Tree_Common.TreeControl.TopNode;
                    }
                    if (node != null)
                    {
                        clearResultList(node);
                    }
                    // Returns in both cases, so a null node never reaches the request code below.
                    return;
                }
                // A blank FOLDER_ID returns without clearing anything, so the sheet keeps whatever
                // it showed before.
                if (string.IsNullOrWhiteSpace(node.FOLDER_ID))
                {
                    return;
                }
                // The timer covers building, posting and awaiting the request. It is only logged
                // when the request succeeds.
                Stopwatch timer = new Stopwatch();
                timer.Start();

                // The group id is read from lastSearchFolder before the request is sent, so
                // refreshSpr gets the group of the folder shown until now. After clearResultList
                // it is "" because lastSearchFolder was set to null.
                string propatyGroupId = "";
                if (lastSearchFolder != null)
                {
                    propatyGroupId = lastSearchFolder.ZOKUSEI_GROUP_ID;
                }
                isLockedFolderFlg = false;
                switch (node.FOLDER_TYPE)
                {
                    // These types only hold other folders. Their results are cleared and no
                    // request is sent; only the lock flag is worked out. DOC_KIND_KBN "1" means
                    // locked, and any other value means unlocked.
                    case FOLDER_TYPE.FILTER:
                    case FOLDER_TYPE.TEMP_ITEM:
                    case FOLDER_TYPE.TODO:
                        clearResultList(node);
                        // The user search list is checked before the common list, so a FOLDER_ID
                        // present in both takes its lock state from the user list. If it is in
                        // neither, the flag stays false.
                        if (userSearchTreeList.Where(p => p.FOLDER_ID == node.FOLDER_ID).Count() > 0)
                        {
                            DmsNode wk = userSearchTreeList.Where(p => p.FOLDER_ID == node.FOLDER_ID).First();
                            isLockedFolderFlg = wk.DOC_KIND_KBN.Equals("1");
                        }
                        else if (commonSearchTreeList.Where(p => p.FOLDER_ID == node.FOLDER_ID).Count() > 0)
                        {
                            DmsNode wk = commonSearchTreeList.Where(p => p.FOLDER_ID == node.FOLDER_ID).First();
                            isLockedFolderFlg = wk.DOC_KIND_KBN.Equals("1");
                        }
                        return;
                    case FOLDER_TYPE.NAIGAI_ZU:
                    case FOLDER_TYPE.MOKUCHU:
                    case FOLDER_TYPE.TEMP:
                        // A FOLDER_ID of "0" is treated as having no contents: it is cleared and
                        // no request is made.
                        if (node.FOLDER_ID == "0")
                        {
                            clearResultList(node);
                            return;
                        }
                        break;
                    case FOLDER_TYPE.COMMON:
                        if (node.FOLDER_ID == "0")
                        {
                            clearResultList(node);
                            return;
                        }
                        break;
                }
                
                // refreshSpr runs inside this using block, so it reads the response before the
                // request object is disposed.
                using (DmsWebRequest webRequest = new DmsWebRequest(this))
                {
                    // Each case chooses the endpoint and sends RootFolderName as label text in the
                    // current language. Types that already returned above never reach this switch.
                    switch (node.FOLDER_TYPE)
                    {
                        case FOLDER_TYPE.NAIGAI_ZU:
                        case FOLDER_TYPE.MOKUCHU:
                            //System folder case -> リフレッシュデータ取得
                            webRequest.WebAPI = WebAPIDefine.GetRefreshData;
                            webRequest.SetParams("RootFolderName", DmsLanguage.GetText(LabelId.LBLID295));//System
                            break;
                        // FILTER_ITEM sends the three filter group labels. SearchStop=1 is added
                        // only when the caller asks for it; otherwise the parameter is left out
                        // entirely.
                        case FOLDER_TYPE.FILTER_ITEM:
                            webRequest.WebAPI = WebAPIDefine.GetFilterData;
                            webRequest.SetParams("RootFolderName", DmsLanguage.GetText(LabelId.LBLID731));//filter
                            webRequest.SetParams("FilterCommon", DmsLanguage.GetText(LabelId.LBLID112));//共用検索
                            webRequest.SetParams("FilterUser", DmsLanguage.GetText(LabelId.LBLID113));//書庫保存検索
                            webRequest.SetParams("FilterTemp", DmsLanguage.GetText(LabelId.LBLID691));//一時
                            if (isSearchStop)
                            {
                                webRequest.SetParams("SearchStop", "1");
                            }
                            break;
                        case FOLDER_TYPE.TODO_SHINSEI:
                        case FOLDER_TYPE.DOUFU:
                        case FOLDER_TYPE.TODO_RIREKI:
                        case FOLDER_TYPE.KESSAN:
                            webRequest.WebAPI = WebAPIDefine.GetTodoData;
                            webRequest.SetParams("RootFolderName", DmsLanguage.GetText(LabelId.LBLID299));//todo
                            webRequest.SetParams("FolderName", node.FOLDER_NAME);
                            break;
                        // TEMP, CheckIn and 編集中 all use the same endpoint and root label, with no
                        // folder name.
                        case FOLDER_TYPE.TEMP:
                        case FOLDER_TYPE.CheckIn:
                        case FOLDER_TYPE.編集中:
                            webRequest.WebAPI = WebAPIDefine.GetTodoRirekiData;
                            webRequest.SetParams("RootFolderName", DmsLanguage.GetText(LabelId.LBLID301));
                            break;
                        case FOLDER_TYPE.SHINSEI:
                        case FOLDER_TYPE.TODO_ITEM:
                            // Same "0" rule as the earlier switch: the sheet is cleared and no
                            // request is sent.
                            if (node.FOLDER_ID == "0")
                            {
                                clearResultList(node);
                                return;
                            }
                            webRequest.WebAPI = WebAPIDefine.GetTodoData;
                            webRequest.SetParams("RootFolderName", DmsLanguage.GetText(LabelId.LBLID299));//todo
                            LabelId l = LabelId.LBLID309;//申請中
                            switch (node.FOLDER_TYPE)
                            {
                                case FOLDER_TYPE.SHINSEI:
                                    l = LabelId.LBLID309;
                                    break;
                                case FOLDER_TYPE.TODO_ITEM:
                                    l = LabelId.LBLID716;
                                    break;
                                case FOLDER_TYPE.KESSAN:
                                    l = LabelId.LBLID576;
                                    break;
                            }
                            string f = DmsLanguage.GetText(l);
                            webRequest.SetParams("FolderName", string.Format("{0} > {1}", f, node.Name));
                            break;
                        case FOLDER_TYPE.COMMON:
                        case FOLDER_TYPE.FolderLink_MyFolder:
                            webRequest.WebAPI = WebAPIDefine.GetCommonData;
                            webRequest.SetParams("RootFolderName", DmsLanguage.GetText(LabelId.LBLID84));//資料集
                            break;
                    }
                    // These parameters are added after the switch, so every endpoint receives
                    // them. Folder_Type is sent as the enum member's name through ToString.
                    webRequest.SetParams("Folder_Id", node.FOLDER_ID);
                    webRequest.SetParams("Folder_Type", node.FOLDER_TYPE.ToString());
                    // The keyword field is only sent when it is non-blank. An empty keyword leaves
                    // the parameter out rather than sending "".
                    if (!string.IsNullOrWhiteSpace(keyword))
                    {
                        webRequest.SetParams("Keyword", keyword);
                    }
                    if (confirmYes)
                    {
                        webRequest.SetParams("ConfirmYes", "1");
                    }
                    // A custom sort forces ConfirmYes=1 even when confirmYes is false, so the
                    // sorted request is sent already confirmed.
                    if (customSort != null)
                    {
                        webRequest.SetParams("CustomSort", customSort);
                        webRequest.SetParams("ConfirmYes", "1");
                    }

                    //データ取得
                    Task<bool> task = webRequest.DoPostAsync(true, "");
                    // Reading task.Result blocks the UI thread until the post finishes. On false
                    // nothing is displayed, the sheet keeps its old contents, and no timing is
                    // logged.
                    if (task.Result)
                    {
                        timer.Stop();
                        // Only the TimeSpan components are logged, not totals. For example, 75,250
                        // ms logs as 1分 15秒 250ミリ秒, and Minutes wraps back to 0 at each full hour.
                        var time = timer.Elapsed;
                        VelmerenLogger.Info(string.Format("リフレッシュデータ取得 : {0}分 {1}秒 {2}ミリ秒",
                                        time.Minutes, time.Seconds, time.Milliseconds));
                        System.Console.WriteLine(string.Format("リフレッシュデータ取得 : {0}分 {1}秒 {2}ミリ秒",
                                        time.Minutes, time.Seconds, time.Milliseconds));
                        // Passes the group id captured before the request, together with the
                        // response, to fill the sheet. The last two arguments are fixed at false
                        // and null here.
                        refreshSpr(node, webRequest, propatyGroupId, false, null);
                    }
                }
            }
            finally
            {
                // Runs on every path, including the early returns above, so the wait cursor is
                // never left on.
                Application.UseWaitCursor = false;
                Cursor.Current = c;
            }
        }

        /// <summary>
        /// Resets the result view to an empty state. Because it also clears every selection flag
        /// and lastSearchFolder, a later search(null) finds no tree to fall back to until a flag is
        /// set again. node must not be null, since it is dereferenced in the log line.
        /// </summary>
        protected virtual void clearResultList(DmsNodeItem node)
        {
            VelmerenLogger.Debug(string.Format("clearResultList  type={0} name={1}", node.FOLDER_TYPE, node.FOLDER_NAME));
            // With lastSearchFolder null, the next search sends an empty group id, and
            // menuSetDisp_Click and menuSetDispCom_Click do nothing.
            tempSearchFolder = null;
            lastSearchFolder = null;
            isSystemFolderSelect = false;
            isFilterSelect = false;
            isTodoSelect = false;
            isTempSelect = false;
            isCommonSelect = false;
            //検索条件クリア
            Con_Search.ClearSearchCondition();
            // Only a FILTER container shows the search condition panel; every other type hides it.
            if (node.FOLDER_TYPE == FOLDER_TYPE.FILTER)
            {
                Con_Search.ClearSearchCondition();
                showSearchCon();
            }
            else
            {
                hideSearchCon();
            }
            //パス表示欄クリア
            Lbl_DispFullPath.Text = "";
            //検索結果表示クリア
            sprResult.ActiveSheet.Columns.Count = 0;
            // Columns and rows are zeroed before DataSource is dropped, so the sheet is left with
            // no layout and no data.
            sprResult.ActiveSheet.Rows.Count = 0;
            sprResult.DataSource = null;
            clearThumbnails();
            thumbnailDataTime = dataGetTime;
            // Both tab controls are invalidated so they repaint to match the cleared state.
            tabs1.Invalidate();
            tabs2.Invalidate();
        }

        /// <summary>
        /// Handles a refresh request raised with a tree node as sender. It rebuilds the tree of
        /// that node's type, then searches currentSearchFolder rather than the sender. The search
        /// runs even when refreshTree returns false. Any exception is shown to the user instead of
        /// being propagated.
        /// </summary>
        protected virtual void Tree_Temp_RefreshControl(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";
                if (sender != null)
                {
                    if (sender is DmsNodeItem)
                    {
                        DmsNodeItem drInfo = (DmsNodeItem)sender;
                        refreshTree(drInfo.FOLDER_TYPE);
                        search(currentSearchFolder);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Rebuilds one tree from the lists named in each case, but only if getTreeData(folder,
        /// false, isTimerTick) succeeds; otherwise it returns false and leaves every tree as it
        /// was. With isAsyncRefresh true, lastSearchFolder is kept, so a background refresh does
        /// not change the group id the next search uses.
        /// </summary>
        protected virtual bool refreshTree(FOLDER_TYPE folder, bool isAsyncRefresh = false, bool isTimerTick = false)
        {
            if (getTreeData(folder, false, isTimerTick))
            {
                switch (folder)
                {
                    case FOLDER_TYPE.NAIGAI_ZU:
                    case FOLDER_TYPE.MOKUCHU:
                        // The order matters: getExpandedList runs on the old nodes, then they are
                        // cleared and rebuilt, and setVisibleNode runs on the new ones. The same
                        // order is used for each tree below.
                        Tree_System.getExpandedList();
                        Tree_System.TreeControl.Nodes.Clear();
                        Tree_System.setSystemTree(systemTreeList);
                        Tree_System.setVisibleNode();
                        // lastSearchFolder becomes the tree's selected node after the rebuild,
                        // which may be null.
                        if (!isAsyncRefresh) lastSearchFolder = (DmsNodeItem)Tree_System.SelectedNode;
                        break;
                    case FOLDER_TYPE.FILTER:
                    case FOLDER_TYPE.FILTER_ITEM:
                        Tree_Search.getExpandedList();
                        Tree_Search.TreeControl.Nodes.Clear();
                        // Common search nodes are added before user search nodes.
                        Tree_Search.setSearchCommonTree(commonSearchTreeList, false);
                        Tree_Search.setSearchUserTree(userSearchTreeList, false);
                        Tree_Search.setVisibleNode();
                        if (!isAsyncRefresh) lastSearchFolder = (DmsNodeItem)Tree_Search.SelectedNode;
                        break;
                    case FOLDER_TYPE.TEMP:
                    case FOLDER_TYPE.TEMP_ITEM:
                        Tree_Temp.getExpandedList();
                        Tree_Temp.TreeControl.Nodes.Clear();
                        Tree_Temp.setTempFolderTree(tempFileTreeList, false);
                        Tree_Temp.setVisibleNode();
                        if (!isAsyncRefresh) lastSearchFolder = (DmsNodeItem)Tree_Temp.SelectedNode;
                        break;
                    case FOLDER_TYPE.COMMON:
                        Tree_Common.getExpandedList();
                        Tree_Common.TreeControl.Nodes.Clear();
                        Tree_Common.setCommonFolderTree(commonFileTreeList, false);
                        Tree_Common.setVisibleNode();
                        if (!isAsyncRefresh) lastSearchFolder = (DmsNodeItem)Tree_Common.SelectedNode;
                        break;
                    case FOLDER_TYPE.TODO:
                    case FOLDER_TYPE.TODO_SHINSEI:
                    case FOLDER_TYPE.TODO_RIREKI:
                    case FOLDER_TYPE.TODO_ITEM:
                    case FOLDER_TYPE.DOUFU:
                    case FOLDER_TYPE.SHINSEI:
                    case FOLDER_TYPE.KESSAN:
                        bool isTODO_SHINSEI_Expand = false;
                        bool isDOUFU_Expand = false;
                        bool isTODO_RIREKI_Expand = false;
                        bool isRIREKI_SHINSEI_Expand = false;
                        bool isRIREKI_KESSAN_Expand = false;
                        bool isKESSAN_Expand = false;

                        // The old selected node is kept only for its FOLDER_TYPE and FOLDER_ID,
                        // since the node itself leaves the tree when Nodes is cleared.
                        TreeNode selectNode = null;
                        if (Tree_Todo.SelectedNode != null)
                        {
                            selectNode = Tree_Todo.SelectedNode;
                        }
                        // Only top-level nodes are checked. If two top nodes share a type, the
                        // last one decides that flag. The foreach cast requires every top node to
                        // be a DmsNodeItem.
                        foreach (DmsNodeItem node in Tree_Todo.TreeControl.Nodes)
                        {
                            if (node.FOLDER_TYPE == FOLDER_TYPE.TODO_SHINSEI)
                            {
                                isTODO_SHINSEI_Expand = node.IsExpanded;
                            }
                            if (node.FOLDER_TYPE == FOLDER_TYPE.DOUFU)
                            {
                                isDOUFU_Expand = node.IsExpanded;
                            }
                            if (node.FOLDER_TYPE == FOLDER_TYPE.TODO_RIREKI)
                            {
                                isTODO_RIREKI_Expand = node.IsExpanded;
                            }
                            if (node.FOLDER_TYPE == FOLDER_TYPE.SHINSEI)
                            {
                                isRIREKI_SHINSEI_Expand = node.IsExpanded;
                            }
                            if (node.FOLDER_TYPE == FOLDER_TYPE.TODO_ITEM)
                            {
                                isRIREKI_KESSAN_Expand = node.IsExpanded;
                            }
                            if (node.FOLDER_TYPE == FOLDER_TYPE.KESSAN)
                            {
                                isKESSAN_Expand = node.IsExpanded;
                            }
                        }
                        Tree_Todo.TreeControl.Nodes.Clear();
                        Tree_Todo.setTodoFolderTree(todoUnregisterdList, todoCheckOutList, todoShiseiList, todoShoninList
                                                  , todoOnRequestList, todoApprovedList);
                        foreach (DmsNodeItem node in Tree_Todo.TreeControl.Nodes)
                        {
                            // & evaluates both operands but gives the same result as && here.
                            // ExpandAll opens the whole subtree, even if only its first level was
                            // open before.
                            if (node.FOLDER_TYPE == FOLDER_TYPE.TODO_SHINSEI & isTODO_SHINSEI_Expand)
                            {
                                node.ExpandAll();
                            }
                            if (node.FOLDER_TYPE == FOLDER_TYPE.DOUFU & isDOUFU_Expand)
                            {
                                node.ExpandAll();
                            }
                            if (node.FOLDER_TYPE == FOLDER_TYPE.TODO_RIREKI & isTODO_RIREKI_Expand)
                            {
                                node.ExpandAll();
                            }
                            if (node.FOLDER_TYPE == FOLDER_TYPE.SHINSEI & isRIREKI_SHINSEI_Expand)
                            {
                                node.ExpandAll();
                            }
                            if (node.FOLDER_TYPE == FOLDER_TYPE.TODO_ITEM & isRIREKI_KESSAN_Expand)
                            {
                                node.ExpandAll();
                            }
                            if (node.FOLDER_TYPE == FOLDER_TYPE.KESSAN & isKESSAN_Expand)
                            {
                                node.ExpandAll();
                            }
                        }
                        // Selection is restored by finding the top node with the old FOLDER_TYPE.
                        // It selects that node if the IDs match; otherwise it searches only its
                        // direct children. For example, with child "12" selected under SHINSEI,
                        // the SHINSEI top node's ID differs, so the loop selects child "12" if it
                        // still exists.
                        foreach (DmsNodeItem sub in Tree_Todo.TreeControl.Nodes)
                        {
                            if (selectNode != null && ((DmsNodeItem)selectNode).FOLDER_TYPE == sub.FOLDER_TYPE)
                            {
                                if (((DmsNodeItem)selectNode).FOLDER_ID.Equals(sub.FOLDER_ID))
                                {
                                    Tree_Todo.TreeControl.SelectedNode = sub;
                                }
                                else
                                {
                                    foreach (TreeNode subsub in sub.Nodes)
                                    {
                                        if (((DmsNodeItem)selectNode).FOLDER_ID.Equals(((DmsNodeItem)subsub).FOLDER_ID))
                                        {
                                            Tree_Todo.TreeControl.SelectedNode = subsub;
                                            break;
                                        }
                                    }
                                }
                                // If no child matched, for example because child "12" no longer
                                // exists, the matching top node is selected instead.
                                if (Tree_Todo.TreeControl.SelectedNode == null)
                                {
                                    Tree_Todo.TreeControl.SelectedNode = sub;
                                }

                            }
                        }

                        break;
                }
                if (folder == FOLDER_TYPE.SHINSEI)
                {
                    int cnt = todoShoninList.Count;
                    this.ChangeIconBadge(cnt);
                }
                return true;
            }
            else
            {
                return false;
            }
        }
        protected virtual void Tree_Temp_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                StatusMessage = "";
                // The direct cast throws if e.Node is not a DmsNodeItem; the catch below then
                // shows the error.
                DmsNodeItem node = (DmsNodeItem)e.Node;
                if (node == null) return;
                // TreeView is null for a node that is not attached to a tree, and HitTest needs
                // it.
                TreeView tree = node.TreeView;
                if (tree == null) return;
                if (node.FOLDER_ID != "0")
                {
                    TreeViewHitTestInfo htt = tree.HitTest(e.Location);
                    if (htt.Location == TreeViewHitTestLocations.Image || htt.Location == TreeViewHitTestLocations.Label)
                    {
                        switch (node.FOLDER_TYPE)
                        {
                            case FOLDER_TYPE.SHINSEI:
                            case FOLDER_TYPE.TODO_ITEM:
                            case FOLDER_TYPE.KESSAN:
                                Tree_Todo_Shinsei(node, e);
                                break;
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
        /// 検索条件の取込処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tree_Search_Change(object sender, EventArgs e)
        {
            // The folder's FOLDER_ID is sent as PROPATY_GROUP_ID, and the panel is loaded in VIEW
            // mode. The panel only changes when the post succeeds and no ResMessageId comes back;
            // otherwise it stays as it was.
            try
            {
                if (sender != null)
                {
                    if (sender is DmsNodeItem)
                    {
                        DmsNodeItem drInfo = (DmsNodeItem)sender;
                        // Here the node's FOLDER_ID serves as the group id, unlike search, which
                        // uses ZOKUSEI_GROUP_ID from lastSearchFolder.
                        string propatyGroupId = drInfo.FOLDER_ID;
                        if (!string.IsNullOrWhiteSpace(propatyGroupId))
                        {
                            //検索条件を取得
                            using (DmsWebRequest webRequest = new DmsWebRequest(this))
                            {
                                webRequest.WebAPI = WebAPIDefine.GetJokenData;
                                webRequest.ProcId = ProcDefine.PROC1;
                                webRequest.SetParams("FilterCommon", DmsLanguage.GetText(LabelId.LBLID112));//共用検索
                                webRequest.SetParams("FilterUser", DmsLanguage.GetText(LabelId.LBLID113));//書庫保存検索
                                webRequest.SetParams(TBW_SEARCH_JOKEN.PROPATY_GROUP_ID.ToString(), drInfo.FOLDER_ID);
                                // task.Result blocks the UI thread until the condition data
                                // arrives.
                                Task<bool> task = webRequest.DoPostAsync(true, "");
                                if (task.Result)
                                {
                                    if (string.IsNullOrWhiteSpace(webRequest.ResMessageId))
                                    {
                                        // The folder id and mode are set before SetInitDataTable
                                        // loads the response into the panel.
                                        Con_Search.prmFolderId = propatyGroupId;
                                        Con_Search.prmDispMode = MODE.VIEW;
                                        Con_Search.SetInitDataTable(webRequest);
                                    }
                                }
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
        /// Same request and checks as Tree_Search_Change, but the panel is loaded in COPY mode
        /// instead of VIEW.
        /// </summary>
        private void Tree_Search_Copy(object sender, EventArgs e)
        {
            try
            {
                if (sender != null)
                {
                    if (sender is DmsNodeItem)
                    {
                        DmsNodeItem drInfo = (DmsNodeItem)sender;
                        string propatyGroupId = drInfo.FOLDER_ID;
                        if (!string.IsNullOrWhiteSpace(propatyGroupId))
                        {
                            //検索条件を取得
                            using (DmsWebRequest webRequest = new DmsWebRequest(this))
                            {
                                webRequest.WebAPI = WebAPIDefine.GetJokenData;
                                webRequest.ProcId = ProcDefine.PROC1;
                                webRequest.SetParams("FilterCommon", DmsLanguage.GetText(LabelId.LBLID112));//共用検索
                                webRequest.SetParams("FilterUser", DmsLanguage.GetText(LabelId.LBLID113));//書庫保存検索
                                webRequest.SetParams(TBW_SEARCH_JOKEN.PROPATY_GROUP_ID.ToString(), drInfo.FOLDER_ID);
                                Task<bool> task = webRequest.DoPostAsync(true, "");
                                if (task.Result)
                                {
                                    if (string.IsNullOrWhiteSpace(webRequest.ResMessageId))
                                    {
                                        Con_Search.prmFolderId = propatyGroupId;
                                        // MODE.COPY is the only difference from
                                        // Tree_Search_Change.
                                        Con_Search.prmDispMode = MODE.COPY;
                                        Con_Search.SetInitDataTable(webRequest);
                                    }
                                }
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
        #endregion

        #region メニュー処理
        /// <summary>
        /// Opens customisation for the sender node with AdminFlg "1"; Tree_OpenDispCustom does the
        /// same with "0". A sender that is not a DmsNodeItem is ignored.
        /// </summary>
        protected virtual void Tree_OpenDispCustomCom(object sender, EventArgs e)
        {
            try
            {
                if (sender is DmsNodeItem)
                {
                    DmsNodeItem nodeData = (DmsNodeItem)sender;
                    openG0013(nodeData, "1");
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        protected virtual void Tree_OpenDispCustom(object sender, EventArgs e)
        {
            try
            {
                if (sender is DmsNodeItem)
                {
                    DmsNodeItem nodeData = (DmsNodeItem)sender;
                    openG0013(nodeData, "0");
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        /// <summary>
        /// Menu version that uses lastSearchFolder instead of a sender node. It does nothing when
        /// lastSearchFolder is null, for example right after clearResultList.
        /// </summary>
        protected virtual void menuSetDispCom_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";
                if (lastSearchFolder != null)
                {
                    openG0013(lastSearchFolder, "1");
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        protected virtual void menuSetDisp_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";
                if (lastSearchFolder != null)
                {
                    openG0013(lastSearchFolder, "0");
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Maps the folder type to a ConfigId, then looks for an open FRM0013 window whose
        /// ConfigId, AdminFlg, KeyId and FolderOwner all match. A match is activated; otherwise a
        /// new G0013_DispCustom is shown, owned by this form.
        /// </summary>
        protected virtual void openG0013(DmsNodeItem node, string AdminFlg)
        {
            bool flag = false;
            string ConfigId = "";
            // KeyId is the node's ZOKUSEI_GROUP_ID and may be null. The string comparison with an
            // open window's KeyId still works in that case.
            string KeyId = node.ZOKUSEI_GROUP_ID;
            if (node.FOLDER_TYPE == FOLDER_TYPE.MOKUCHU || node.FOLDER_TYPE == FOLDER_TYPE.NAIGAI_ZU)
            {
                ConfigId = "SYSTEM_INIT";
            }
            else if (node.FOLDER_TYPE == FOLDER_TYPE.FILTER_ITEM)
            {
                ConfigId = "SEARCH_INIT";
            }
            else if (node.FOLDER_TYPE == FOLDER_TYPE.TODO_SHINSEI ||
                     node.FOLDER_TYPE == FOLDER_TYPE.DOUFU ||
                     node.FOLDER_TYPE == FOLDER_TYPE.TODO_RIREKI ||
                     node.FOLDER_TYPE == FOLDER_TYPE.SHINSEI ||
                     node.FOLDER_TYPE == FOLDER_TYPE.TODO_ITEM)
            {
                ConfigId = "TODO_INIT";
            }
            else if (node.FOLDER_TYPE == FOLDER_TYPE.COMMON)
            {
                ConfigId = "COMMON_INIT";
            }
            else
            {
                // Every type not listed above, such as TEMP, TEMP_ITEM, FILTER or KESSAN, maps to
                // TEMP_INIT.
                ConfigId = "TEMP_INIT";
            }
            string FolderOwner = node.FOLDER_OWNER;

            // GamenId and IsDisposed are checked before the cast to G0013_DispCustom, so other
            // child forms and closed windows are skipped.
            foreach (DmsBaseForm f in base.ChildWindows)
            {
                if (f.GamenId == FormId.FRM0013 && !f.IsDisposed)
                {
                    if (((G0013_DispCustom)f).ConfigId == ConfigId && ((G0013_DispCustom)f).AdminFlg == AdminFlg && ((G0013_DispCustom)f).KeyId == KeyId && ((G0013_DispCustom)f).FolderOwner == FolderOwner)
                    {
                        flag = true;
                        DmsCommand.ActivateForm(f);
                        break;
                    }
                }
            }
            // flag stays false when no window matched, so only then is a new window created.
            if (!flag)
            {
                Dictionary<string, int> ColWidthList = null;
                // Column widths are only collected for AdminFlg "0", and only when the node's
                // group equals lastSearchFolder's group, meaning the sheet currently shows that
                // group's columns. Otherwise ColWidthList stays null.
                if ("0".Equals(AdminFlg))
                {
                    if (lastSearchFolder != null)
                    {
                        if (KeyId == lastSearchFolder.ZOKUSEI_GROUP_ID)
                        {
                            ColWidthList = getColWidthList();
                        }
                    }
                }
                new G0013_DispCustom()
                {
                    ConfigId = ConfigId,
                    AdminFlg = AdminFlg,
                    KeyId = KeyId,
                    FolderOwner = FolderOwner,
                    ColWidthList = ColWidthList
                }.ShowForm(this, true);
            }
        }

        /// <summary>
        /// Builds a DataField-to-width map of the sheet's visible, bound columns. Widths are
        /// rounded up, so 80.2 becomes 81. Hidden columns and columns with a blank DataField are
        /// skipped, and an empty sheet gives an empty map. Dictionary.Add throws ArgumentException
        /// if two visible columns share a DataField.
        /// </summary>
        protected Dictionary<string, int> getColWidthList()
        {
            Dictionary<string, int> ColWidthList = new Dictionary<string, int>();
            SheetView sheet = sprResult.ActiveSheet;
            for (int i = 0; i < sheet.Columns.Count; i++)
            {
                Column col = sheet.Columns[i];
                string colName = sheet.Columns[i].DataField;
                if (!string.IsNullOrWhiteSpace(colName) && col.Visible)
                {
                    int colWidth = (int)Math.Ceiling(col.Width);
                    ColWidthList.Add(colName, colWidth);
                }
            }
            return ColWidthList;
        }
        #endregion//メニュー処理
    }
}

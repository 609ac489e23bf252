/*
 * Loads folder tree data from the web API for the main window, decides which right-click menu
 * items over the result area are shown and enabled, and opens the property window for the chosen
 * records. getTreeData posts a blocking request and fills the tree list fields for the requested
 * tab, or every list when no folder type is given. It also ties user-triggered loads to the
 * auto-refresh timer through isTempStop. Menu_Opening first calls getSelectedRecordIds, which
 * fills selectedIds, selectedRows and isAllMisaiban from whichever result view is in front. The
 * rest of the menu logic reads those fields, and menuProperties_Click later uses selectedIds, so
 * the menu has to open before its items can act.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Option;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.FormControl;
using DrawingManagement.Common;
using System.Threading.Tasks;
using DrawingManagementCommon.Node;

namespace DrawingManagement.Window
{
    public partial class G0002_Main : DmsBaseForm
    {
        #region 共通

        /// <summary>
        /// Returns true only when the request succeeded and DmsMessage.IsCanContinu accepts the
        /// response message id. On success the tree list fields for the requested tab are replaced
        /// from the response. isInit additionally resets the search control, and isTimerTick marks
        /// the call as an automatic refresh, which changes both the request method and the error
        /// handling below.
        /// </summary>
        protected virtual bool getTreeData(DmsCommonConstValue.FOLDER_TYPE? folder = null, bool isInit = false, bool isTimerTick = false)
        {
            // Stays -1 when no folder type is passed; -1 is sent as the FOLDER_TYPE parameter and
            // falls into the default branch of the switch, which reloads every list.
            int type = -1;
            bool ret = false;

            if (folder != null)
            {
                type = (int)folder;
            }

            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                req.WebAPI = WebAPIDefine.GetSearchTree;
                req.SetParams(TBW_SEARCH_FOLDER.FOLDER_TYPE.ToString(), type);
                // Only added on initial load; the same response is later handed to
                // Con_Search.SetInitDataTable.
                if (isInit) req.SetParams("GetSearchInit", "1");

                //時間計測
                System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
                sw.Start();

                Task<bool> task = null;
                bool result = false;
                // Timer ticks post through DoPostAsyncNotify, while user actions post through
                // DoPostAsync(true); both hand back a Task<bool> that is awaited synchronously
                // below.
                if (isTimerTick)
                {
                    //定期実行
                    task = req.DoPostAsyncNotify();
                }
                else
                {
                    //ユーザ操作
                    task = req.DoPostAsync(true);
                }

                //async/awaitにしないのでフォームはフリーズする(元々)
                bool isNetworkError = false;
                try
                {
                    // Reading Result blocks until the request finishes, and a faulted task
                    // rethrows here wrapped in an AggregateException, which the catch below turns
                    // into a logged failure.
                    result = task.Result;
                }
                catch (Exception ex)
                {
                    Stec.Common.Log.StecLogger.Fatal("バッジ更新処理 - ネットワークエラー", ex);
                    ret = false;
                    // Set only for timer ticks; it keeps the failure block further down from
                    // clearing isTempStop or showing a message after an exception.
                    if (isTimerTick) isNetworkError = true;
                }

                // A false task result and an exception both leave ret false, so neither path
                // deserializes anything.
                if (result)
                {
                    //承認OK
                    if (DmsMessage.IsCanContinu(req.ResMessageId))
                    {
                        //タブ別取得
                        switch (type)
                        {
                            // The integer of the folder argument is matched against TabName
                            // values, and each branch serves two or more tabs. Only the lists
                            // named in the matching branch are replaced; all other list fields
                            // keep what an earlier call loaded.
                            case (int)DmsCommonConstValue.TabName.SystemTreeTab1:
                            case (int)DmsCommonConstValue.TabName.SystemTreeTab2:
                                //システムツリーリストデータ
                                systemTreeList = req.DeserializeObject<List<DmsNode>>(JSON.systemTreeList.ToString());
                                break;
                            case (int)DmsCommonConstValue.TabName.SearchTreeTab1:
                            case (int)DmsCommonConstValue.TabName.SearchTreeTab2:
                                //検索ツリーリストデータ
                                commonSearchTreeList = req.DeserializeObject < List<DmsNode>>(JSON.commonSearchTreeList.ToString());
                                userSearchTreeList = req.DeserializeObject<List<DmsNode>>(JSON.userSearchTreeList.ToString());
                                break;
                            case (int)DmsCommonConstValue.TabName.TempFileTreeTab1:
                            case (int)DmsCommonConstValue.TabName.TempFileTreeTab2:
                                //ワーキングフォルダツリーリストデータ
                                tempFileTreeList = req.DeserializeObject<List<DmsNode>>(JSON.tempFileTreeList.ToString());
                                break;
                            case (int)DmsCommonConstValue.TabName.CommonFileTreeTab1:
                                //共通フォルダツリーリストデータ
                                commonFileTreeList = req.DeserializeObject<List<DmsNode>>(JSON.commonFileTreeList.ToString());
                                break;

                            // All six to-do lists are refreshed together from one response,
                            // whichever of these tab values was requested.
                            case (int)DmsCommonConstValue.TabName.TodoTreeTab:
                            case (int)DmsCommonConstValue.TabName.TodoTree:
                            case (int)DmsCommonConstValue.TabName.TodoTree1:
                            case (int)DmsCommonConstValue.TabName.TodoTree2:
                            case (int)DmsCommonConstValue.TabName.TodoTree3:
                            case (int)DmsCommonConstValue.TabName.TodoTree4:
                            case (int)DmsCommonConstValue.TabName.TodoTree5:
                                //未登録、チェックアウト、再申請待ち、承認待ち、依頼中、承認済みツリーリスト
                                todoUnregisterdList = req.DeserializeObject<List<DmsNode>>(JSON.noFileDataList.ToString()); //未登録
                                todoCheckOutList = req.DeserializeObject<List<DmsNode>>(JSON.checkOutList.ToString());  //チェックアウト中
                                todoShiseiList = req.DeserializeObject<List<DmsNode>>(JSON.waitAppliList.ToString());   //再申請待ち
                                todoShoninList = req.DeserializeObject<List<DmsNode>>(JSON.approvalReqList.ToString());   //承認待ち
                                todoOnRequestList = req.DeserializeObject<List<DmsNode>>(JSON.onRequestList.ToString());  //依頼中
                                todoApprovedList = req.DeserializeObject<List<DmsNode>>(JSON.approvedList.ToString());   //承認済み
                                break;

                            // Reached for type -1 (no folder given) and for any value not listed
                            // above. Every list is read, so the response is expected to carry all
                            // of these keys.
                            default:
                                //個人的にはここに入って欲しくないが、init時など・・・
                                //システムツリーリストデータ
                                systemTreeList = req.DeserializeObject<List<DmsNode>>(JSON.systemTreeList.ToString());
                                //検索ツリーリストデータ
                                commonSearchTreeList = req.DeserializeObject<List<DmsNode>>(JSON.commonSearchTreeList.ToString());
                                userSearchTreeList = req.DeserializeObject<List<DmsNode>>(JSON.userSearchTreeList.ToString());
                                //ワーキングフォルダツリーリストデータ
                                tempFileTreeList = req.DeserializeObject<List<DmsNode>>(JSON.tempFileTreeList.ToString());
                                //共通フォルダツリーリストデータ
                                commonFileTreeList = req.DeserializeObject<List<DmsNode>>(JSON.commonFileTreeList.ToString());

                                //未登録、チェックアウト、再申請待ち、承認待ちツリーリスト
                                todoUnregisterdList = req.DeserializeObject<List<DmsNode>>(JSON.noFileDataList.ToString()); //未登録
                                todoCheckOutList = req.DeserializeObject<List<DmsNode>>(JSON.checkOutList.ToString());  //チェックアウト中
                                todoShiseiList = req.DeserializeObject<List<DmsNode>>(JSON.waitAppliList.ToString());   //再申請待ち
                                todoShoninList = req.DeserializeObject<List<DmsNode>>(JSON.approvalReqList.ToString());   //承認待ち
                                todoOnRequestList = req.DeserializeObject<List<DmsNode>>(JSON.onRequestList.ToString());  //依頼中
                                todoApprovedList = req.DeserializeObject<List<DmsNode>>(JSON.approvedList.ToString());   //承認済み
                                break;
                        }

                        // Runs inside the using block because SetInitDataTable reads the same
                        // request object before it is disposed.
                        if (isInit)
                        {
                            //初期化
                            Con_Search.prmFolderId = string.Empty;
                            Con_Search.prmDispMode = DmsCommonConstValue.MODE.AdvancedSearch;
                            Con_Search.prmFolderOwner = UserInfo.GetInstance().UserId;
                            Con_Search.prmPfolderId = string.Empty;
                            Con_Search.SetInitDataTable(req);
                        }

                        ret = true;


                        // A successful user-triggered load sets isTempStop and starts the timer if
                        // it was stopped. A successful timer tick leaves both unchanged.
                        if (!isTimerTick && !isTempStop)
                        {
                            //自動更新タイマーストップ、操作ありの場合
                            isTempStop = true;
                            if (!timer.Enabled) timer.Start();
                        }
                    }
                    //承認NG
                    else
                    {
                        ret = false;
                    }
                }
                else
                {
                    ret = false;
                }


                // Only a failed timer tick that was not an exception gets here. It clears
                // isTempStop so the next tick tries again, and shows the server's message only
                // when one came back. Failed user-triggered loads show nothing at this point.
                if (!ret & isTimerTick && !isNetworkError)
                {
                    //次のタイマで動作させたい
                    isTempStop = false;

                    if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        DMSMessageBox.ShowMessage(this, req.ResMessageId, req.ResMessageArgs);
                    }
                }

                //時間計測
                sw.Stop();
                TimeSpan ts = sw.Elapsed;
                // Only the component parts of the elapsed time are logged, so 65.2 seconds is
                // written as 1 minute, 5 seconds and 200 milliseconds.
                Stec.Common.Log.StecLogger.Info(string.Format("WEBリクエストツリーデータ取得 : {0}分 {1}秒 {2}ミリ秒", ts.Minutes, ts.Seconds, ts.Milliseconds));

                // Returned after the using block disposes the request on exit.
                return ret;
            }
        }

        /// <summary>
        /// Builds the result-area context menu each time it opens: it cancels the menu when no
        /// folder has been searched yet or when selection retrieval refuses, then enables, hides
        /// and disables items by selection count, folder type, options and the user's access
        /// levels.
        /// </summary>
        protected virtual void Menu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                //アクティブではない時はエラーになるので
                if (lastSearchFolder == null)
                {
                    // Cancelling keeps the menu closed; the later code reads
                    // lastSearchFolder.FOLDER_TYPE and FOLDER_OWNER.
                    e.Cancel = true;
                    return;
                }

                // getSelectedRecordIds, called next, refreshes selectedIds and isAllMisaiban for
                // the checks below. It returns false while a refresh is running (after showing
                // E0092), and the menu is then cancelled by the else branch further down.
                ContextMenuStrip ctl = (ContextMenuStrip)sender;

                //表示状態(一覧とサムネ)に応じて
                if (getSelectedRecordIds())
                {
                    //基本メニュー
                    ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.ADD]].Enabled = true;
                    // Every item starts enabled, and the blocks below mostly switch items off
                    // again. Enabling first is what lets a new selection regain items that were
                    // disabled the last time the menu opened.
                    ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.SAIBAN]].Enabled = true;
                    ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.OPEN]].Enabled = true;                        //convert stable
                    ((ToolStripMenuItem)ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.OPEN]]).DropDownItems[0].Enabled = true;
                    ((ToolStripMenuItem)ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.OPEN]]).DropDownItems[1].Enabled = true;
                    ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.PRINT]].Enabled = true;
                    ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.PROPERTIES]].Enabled = true;
                    ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.SAVEAS]].Enabled = true;
                    ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.UPLOAD]].Enabled = true;
                    ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.UPLOADREL]].Enabled = true;

                    ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.SENDWORK]].Enabled = true;
                    ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.DELWORK]].Enabled = true;
                    ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.SENDCOMMON]].Enabled = true;
                    ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.DELCOMMON]].Enabled = true;


                    ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.SEITENKAI]].Enabled = true;
                    ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.GYAKUTENKAI]].Enabled = true;
                    ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.LINK]].Enabled = true;

                    ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.CHECKIN]].Enabled = true;
                    ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.CHECKOUT]].Enabled = true;
                    ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.CHECKOUT_CANCEL]].Enabled = true;

                    ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.SHINSEI]].Enabled = true;
                    ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.SELF_APPROVAL]].Enabled = true;

                    ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.DELETE]].Enabled = true;
                    ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.KENGEN]].Enabled = true;

                    ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.DISPCUSTOM]].Enabled = true;

                    ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.DISPCUSTOMCOM]].Enabled = true;

                    //共通フォルダオプションがオフの場合は非表示
                    if (!OptionSettings.IsCommonFolderTree())
                    {
                        // Nothing in this method sets SENDCOMMON visible again.
                        ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.SENDCOMMON]].Visible = false;
                        ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.DELCOMMON]].Visible = false;
                    }

                    //ここで色々と見た目を変える
                    if (lastSearchFolder == null || (lastSearchFolder.FOLDER_TYPE != DmsCommonConstValue.FOLDER_TYPE.TEMPFILE_PERSONAL && lastSearchFolder.FOLDER_TYPE != DmsCommonConstValue.FOLDER_TYPE.FILE_COMMON))
                    {
                        // Visibility by folder type: SAIBAN is shown only in TEMPFILE_PERSONAL or
                        // FILE_COMMON folders, DELWORK only in TEMPFILE_PERSONAL, and DELCOMMON
                        // only in FILE_COMMON. Every other folder type hides all three.
                        ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.SAIBAN]].Visible = false;
                        ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.DELWORK]].Visible = false;   //共有ファイル削除になる
                        ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.DELCOMMON]].Visible = false;   //共有ファイル削除になる
                    }
                    else
                    {
                        //それ以外
                        ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.SAIBAN]].Visible = true;

                        // In a FILE_COMMON folder the common delete item replaces the
                        // working-folder delete item.
                        if (lastSearchFolder.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.FILE_COMMON)
                        {
                            ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.DELWORK]].Visible = false;   //共有ファイル削除になる
                            ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.DELCOMMON]].Visible = true;   //共有ファイル削除になる
                        }
                        else
                        {
                            ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.DELWORK]].Visible = true;    //ワーキングフォルダだけ
                            ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.DELCOMMON]].Visible = false;    //ワーキングフォルダだけ
                        }

                    }

                    // Placed after the folder-type block so that a disabled numbering option
                    // overrides the SAIBAN visibility set there.
                    if (!OptionSettings.IsSaiban())
                    {
                        //採番オプションがオフの場合
                        ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.SAIBAN]].Visible = false;
                    }

                    // Set on every opening, but the workflow check at the end can hide this item
                    // again.
                    ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.SELF_APPROVAL]].Visible = OptionSettings.IsSelfApproval();

                    //選択されていない場合はメニューの無効化
                    if (selectedIds.Length == 0)
                    {
                        //フォルダのみ有効
                        if (!DmsCommand.GetInstance().HasSaibanAuth(this))
                        {
                            // Empty selection: ADD stays enabled only with numbering authority,
                            // and every record action is disabled. The OPEN parent is disabled
                            // while its first drop-down item is left enabled.
                            ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.ADD]].Enabled = false;
                        }
                        ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.SAIBAN]].Enabled = false;
                        ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.OPEN]].Enabled = false;                   //convert stable
                        ((ToolStripMenuItem)ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.OPEN]]).DropDownItems[0].Enabled = true;
                        ((ToolStripMenuItem)ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.OPEN]]).DropDownItems[1].Enabled = false;
                        ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.PRINT]].Enabled = false;
                        ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.PROPERTIES]].Enabled = false;
                        ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.SAVEAS]].Enabled = false;
                        ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.UPLOAD]].Enabled = false;
                        ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.UPLOADREL]].Enabled = false;

                        ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.SENDWORK]].Enabled = false;
                        ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.DELWORK]].Enabled = false;
                        ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.SENDCOMMON]].Enabled = false;
                        ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.DELCOMMON]].Enabled = false;

                        ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.SEITENKAI]].Enabled = false;
                        ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.GYAKUTENKAI]].Enabled = false;
                        ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.LINK]].Enabled = false;

                        ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.CHECKIN]].Enabled = false;
                        ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.CHECKOUT]].Enabled = false;
                        ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.CHECKOUT_CANCEL]].Enabled = false;

                        ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.SHINSEI]].Enabled = false;
                        ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.SELF_APPROVAL]].Enabled = false;

                        ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.DELETE]].Enabled = false;
                        ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.KENGEN]].Enabled = false;

                        //共通フォルダ管理者でもカスタマイズできないように.
                        if (UserInfo.GetInstance().checkAccessLevel(DmsCommonConstValue.FormId.G0221, DmsCommonConstValue.SECURITY.NOT_ACCESSIBLE))
                        {
                            // DISPCUSTOM stays enabled with nothing selected unless the user has
                            // no access to G0221.
                            ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.DISPCUSTOM]].Enabled = false;
                            ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.DISPCUSTOMCOM]].Enabled = false;
                        }

                        //共通フォルダ管理者はカスタマイズできないように.
                        if (!UserInfo.GetInstance().AdminFlg)
                        {
                            // DISPCUSTOMCOM survives only when all three hold: G0221 is
                            // accessible, AdminFlg is set, and the searched folder's owner is
                            // "SYSTEM_INIT".
                            ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.DISPCUSTOMCOM]].Enabled = false;
                        }

                        //共通フォルダエクスプローラ.カスタマイズ不可.共通フォルダでの右クリックメニューのカスタム不可
                        if (lastSearchFolder != null)
                        {
                            if (lastSearchFolder.FOLDER_OWNER != "SYSTEM_INIT")
                            {
                                ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.DISPCUSTOMCOM]].Enabled = false;
                            }
                        }
                    }
                    else
                    {
                        // With a selection, the items start enabled and are switched off per
                        // missing authority: numbering, check-in, and delete.
                        if (!DmsCommand.GetInstance().HasSaibanAuth(this))
                        {
                            ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.ADD]].Enabled = false;
                            ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.SAIBAN]].Enabled = false;
                        }
                        if (!DmsCommand.GetInstance().HasCheckInAuth(this))
                        {
                            ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.CHECKIN]].Enabled = false;
                            ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.CHECKOUT]].Enabled = false;
                            ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.CHECKOUT_CANCEL]].Enabled = false;
                        }
                        // The isAllMisaiban block at the end of this branch can turn DELETE back
                        // on after this check.
                        if (!isAccessDeletable())
                        {
                            ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.DELETE]].Enabled = false;
                        }

                        //共通フォルダ管理者でもカスタマイズできないように.
                        if (UserInfo.GetInstance().checkAccessLevel(DmsCommonConstValue.FormId.G0221, DmsCommonConstValue.SECURITY.NOT_ACCESSIBLE))
                        {
                            ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.DISPCUSTOM]].Enabled = false;
                            ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.DISPCUSTOMCOM]].Enabled = false;
                        }

                        //共通フォルダ管理者はカスタマイズできないように.
                        if (!UserInfo.GetInstance().AdminFlg)
                        {
                            ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.DISPCUSTOMCOM]].Enabled = false;
                        }

                        //共通フォルダエクスプローラ.カスタマイズ不可.共通フォルダでの右クリックメニューのカスタム不可
                        if (lastSearchFolder != null)
                        {
                            if (lastSearchFolder.FOLDER_OWNER != "SYSTEM_INIT")
                            {
                                ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.DISPCUSTOMCOM]].Enabled = false;
                            }
                        }

                        //権限変更不可のファイルを選択した場合.
                        if (UserInfo.GetInstance().checkAccessLevel(DmsCommonConstValue.FormId.G0016, DmsCommonConstValue.SECURITY.NOT_ACCESSIBLE))
                        {
                            // Hidden again further down when SecurityLv is not READWRITE, whatever
                            // is decided here.
                            ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.KENGEN]].Enabled = false;
                        }
                        //　申請・自己承認が操作不可の場合は
                        if (!UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.G0007, DmsCommonConstValue.SECURITY.READWRITE))
                        {
                            // Both workflow items need an access level for G0007 that passes
                            // checkAccessLevelOver against READWRITE.
                            ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.SHINSEI]].Enabled = false;
                            ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.SELF_APPROVAL]].Enabled = false;
                        }


                        // Multiple selection disables actions that work on a single record: the
                        // two expansion items, linking, both customizations and the parent-child
                        // upload. Because the DELETE re-enable that follows comes after the
                        // isAccessDeletable check, a selection made only of records without
                        // FILE_NO stays deletable.
                        if (selectedIds.Length > 1)
                        {
                            ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.SEITENKAI]].Enabled = false;
                            ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.GYAKUTENKAI]].Enabled = false;
                            ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.LINK]].Enabled = false;

                            ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.DISPCUSTOM]].Enabled = false;
                            ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.DISPCUSTOMCOM]].Enabled = false;

                            //親子登録は使用不可
                            ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.UPLOADREL]].Enabled = false;
                        }

                        //削除でちょっとやりたいことがある
                        if (isAllMisaiban)
                        {
                            //未採番かフォルダのみ
                            ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.DELETE]].Enabled = true;
                        }
                    }
                }
                else
                {
                    // Reached when getSelectedRecordIds refused, for example during a refresh.
                    e.Cancel = true;
                    return;
                }

                //主体者レベルがコラボでは権限変更、プロパティ変更は実行不可
                if (SystemVariable.SecurityLv != ((int)DmsCommonConstValue.SECURITY.READWRITE).ToString())
                {
                    // SecurityLv is a string, so it is compared with the READWRITE enum's integer
                    // converted to text. Any other level hides KENGEN in every branch.
                    ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.KENGEN]].Visible = false;
                }

                // Runs last, so a disabled workflow option hides SELF_APPROVAL even if it was set
                // visible earlier, together with its separator BAR3.
                if (!OptionSettings.IsWorkflow())
                {
                    ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.SHINSEI]].Visible = false;
                    ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.SELF_APPROVAL]].Visible = false;
                    ctl.Items[mainContextIdxList[SPR_CONTEXT_MENU.BAR3]].Visible = false;
                }

            }
            catch (Exception ex)
            {
                // Any exception while building the menu is shown to the user; the menu is not
                // cancelled here.
                ShowException(ex);
            }
        }

        /// <summary>
        /// 選択中/全ての行を取得
        /// </summary>
        /// <param name="isNeedCheck"></param>
        /// <returns></returns>
        protected virtual bool getSelectedRecordIds(bool isNeedCheck = true)
        {
            //キーチェックする場合(プロパティボタンを連発すると2画面起動するため)
            if (isNeedCheck)
            {
                // isRefresh blocks selection retrieval only when isNeedCheck is true; callers
                // passing false always get the selection.
                if (isRefresh)
                {
                    DMSMessageBox.ShowMessage("E0092");
                    return false;
                }
            }

            // selectedRows is replaced on each call, and selectedIds is reassigned in every branch
            // below, so both reflect only the current view.
            List<string> ids = new List<string>();
            selectedRows = new List<DataRow>();

            // Counts selected rows whose FILE_NO is blank; compared with the id count at the end
            // to set isAllMisaiban.
            int notSaibanCnt = 0;

            if (nowDispMode == DispMode.LIST)
            {
                //一覧表示の場合
                CellRange[] ranges = sprResult.ActiveSheet.GetSelections();
                // The spread's data source doubles as the record table for every view mode,
                // including the list and thumbnail views below.
                DataTable dt = (DataTable)sprResult.DataSource;

                int activeRow = -1;

                foreach (CellRange rng in ranges)
                {
                    // Each selection range contributes its rows, and the sheet row index is used
                    // directly as the DataTable row index. A row covered by two ranges is added
                    // twice.
                    if (rng.RowCount == 1)
                    {
                        activeRow = rng.Row;
                        ids.Add(dt.Rows[activeRow][TBW_RECORD.RECORD_ID.ToString()].ToString());

                        selectedRows.Add(dt.Rows[activeRow]);
                        if (string.IsNullOrWhiteSpace(dt.Rows[activeRow][TBW_RECORD.FILE_NO.ToString()].ToString()))
                        {
                            //採番前カウント
                            notSaibanCnt++;
                        }
                    }
                    else
                    {
                        //複数行まとめて選択の場合
                        for (int i = 0; i < rng.RowCount; i++)
                        {
                            // A range starting at Row 3 with RowCount 2 adds rows 3 and 4.
                            activeRow = rng.Row + i;
                            ids.Add(dt.Rows[activeRow][TBW_RECORD.RECORD_ID.ToString()].ToString());

                            selectedRows.Add(dt.Rows[activeRow]);
                            if (string.IsNullOrWhiteSpace(dt.Rows[activeRow][TBW_RECORD.FILE_NO.ToString()].ToString()))
                            {
                                //採番前カウント
                                notSaibanCnt++;
                            }
                        }

                    }
                }

                // In list mode selectedIds and selectedRows line up one-to-one, in selection
                // order.
                selectedIds = ids.ToArray();
            }
            else
            {
                //ビュー系の場合
                if (Pnl_Result.Controls.GetChildIndex(listViewL) == 0)
                {
                    // The view whose z-order index in Pnl_Result is 0 is taken as the visible one.
                    // The three list views are checked first, and the thumbnail panel is the
                    // fallback.
                    prvtViewCtl = listViewL;
                }
                else if (Pnl_Result.Controls.GetChildIndex(listViewM) == 0)
                {
                    prvtViewCtl = listViewM;
                }
                else if (Pnl_Result.Controls.GetChildIndex(listViewS) == 0)
                {
                    prvtViewCtl = listViewS;
                }
                else
                {
                    prvtViewCtl = Pnl_Thumbnail;
                }

                // List views carry the record id in the second subitem; items with one subitem or
                // fewer are skipped.
                if (!prvtViewCtl.Equals(Pnl_Thumbnail))
                {
                    //リスト系
                    ListView lst = (ListView)prvtViewCtl;

                    //レコードIDを取り出す
                    foreach (ListViewItem item in lst.SelectedItems)
                    {
                        if (item.SubItems.Count > 1)
                        {
                            ids.Add(item.SubItems[1].Text);
                        }
                    }
                    selectedIds = ids.ToArray();

                    //カウントと共に戻す
                    DataTable dt = (DataTable)sprResult.DataSource;
                    foreach (string id in selectedIds)
                    {
                        // Quotes in the id are doubled for the DataTable filter, so the id O'K
                        // becomes RECORD_ID='O''K'. Every matching row is added and counted.
                        DataRow[] rows = dt.Select(string.Format("{0}='{1}'", TBW_RECORD.RECORD_ID.ToString(), id.Replace("'", "''")));
                        if (rows != null)
                        {
                            foreach (DataRow dword in rows)
                            {

                                selectedRows.Add(dword);
                                if (string.IsNullOrWhiteSpace(dword[TBW_RECORD.FILE_NO.ToString()].ToString()))
                                {
                                    //採番前カウント
                                    notSaibanCnt++;
                                }
                            }
                        }
                    }
                }
                else
                {
                    //サムネイル
                    foreach (object item in Pnl_Thumbnail.Controls)
                    {
                        if (item is DmsThumbnail)
                        {
                            if (((DmsThumbnail)item).IsSelected)
                            {
                                ids.Add(((DmsThumbnail)item).RecordId);
                            }
                        }
                    }
                    // Thumbnails are read in control order, and only DmsThumbnail controls with
                    // IsSelected contribute an id.
                    selectedIds = ids.ToArray();

                    //カウントと共に戻す
                    DataTable dt = (DataTable)sprResult.DataSource;
                    foreach (string id in selectedIds)
                    {
                        // A linear scan stops at the first row with a matching RECORD_ID, so each
                        // thumbnail id adds at most one row.
                        foreach (DataRow dword in dt.Rows)
                        {
                            if (id.Equals(dword[TBW_RECORD.RECORD_ID.ToString()].ToString()))
                            {
                                selectedRows.Add(dword);
                                if (string.IsNullOrWhiteSpace(dword[TBW_RECORD.FILE_NO.ToString()].ToString()))
                                {
                                    //採番前カウント
                                    notSaibanCnt++;
                                }
                                break;
                            }
                        }
                    }
                }
            }

            //全採番前レコードチェック
            if (selectedIds.Length == notSaibanCnt)
            {
                // With 3 ids selected and 2 of them lacking FILE_NO the flag is false; with 3 of 3
                // it is true. An empty selection gives 0 == 0 and also sets it true.
                isAllMisaiban = true;
            }
            else
            {
                isAllMisaiban = false;
            }

            // Every path except the refresh guard returns true, including an empty selection.
            return true;
        }

        /// <summary>
        /// プロパティ画面を自除
        /// </summary>
        /// <param name="frm"></param>
        public virtual void OpenG0004(G0004_Property frm)
        {
            // The form's own state decides the outcome. When the PDF reader check failed, E0108 is
            // shown and the form is disposed without loading any data.
            if (frm.IsErrorAdobeReader)
            {
                DMSMessageBox.ShowMessage("E0108");
                frm.Dispose();
            }
            else
            {
                //権限チェック
                if (frm.PreCheckFile())
                {
                    // Data is requested only when the pre-check passes; isShow below then decides
                    // whether the form is shown.
                    frm.RequestLoadData();
                }

                // A shown form is not disposed here.
                if (frm.isShow)
                    frm.ShowForm(this);
                else
                {
                    if (frm.PreErrorList != null)
                    {
                        if (frm.PreErrorList.Count > 0)
                        {
                            DMSMessageBox.ShowProccessErrorBulk(DmsLanguage.GetText(LabelId.PROPERTIES), frm.PreErrorList);
                        }
                    }

                    // A form that will not be shown is disposed after any pre-check errors are
                    // listed under the PROPERTIES label.
                    frm.Dispose();
                }
            }
        }

        #endregion

        #region コンテキストメニュー

        protected virtual void menuProperties_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears any earlier status text before a new property request.
                this.StatusMessage = "";

                // selectedIds comes from the getSelectedRecordIds call made when the menu opened;
                // with nothing selected the click does nothing.
                if (selectedIds.Length > 0)
                {
                    // Ids for which CheckPropertiesDuplications finds a duplicate are dropped; an
                    // empty result means every selected file was a duplicate.
                    string[] uniqueIds = this.CheckPropertiesDuplications(selectedIds);

                    if (uniqueIds.Length == 0)
                    {
                        //全てが重複ファイルの場合、何もしない。
                        return;
                    }


                    //プロパティ画面の条件を渡す。表示は関数内で行います
                    G0004_Property frm = new G0004_Property(uniqueIds);

                    // OpenG0004 takes over the form from here: it either shows it or disposes it.
                    OpenG0004(frm);
                }
            }
            catch (Exception ex)
            {
                // Failures while building or opening the property window are reported to the user
                // instead of being thrown out of the click handler.
                ShowException(ex);
            }
        }

        #endregion
    }
}

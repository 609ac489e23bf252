/*
 * Sets up the main window, refreshes it on a timer, saves search conditions and shuts it down.
 * LoadAsync runs initControl, setInitData and setEnabledControl in that order while reporting
 * progress, then restores the window layout from Settings.Default and selects the first tree node;
 * if setInitData fails, the form closes instead. The timer created in initControl calls
 * refreshTree on each tick unless isTempStop asks it to skip one. On closing, the handler writes
 * the tree selection and layout back to the same settings LoadAsync reads, deletes the login
 * ticket, sends a clear request and removes the work folder.
 */
using DrawingManagement.Common;
using DrawingManagement.Properties;
using DrawingManagementCommon;
using DrawingManagementCommon.Common;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Node;
using DrawingManagementCommon.Trans;
using Stec.Common.Log;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 処理概要：G0002画面
    /// [PARAM]IN：パラメータ
    /// [RETRUN]なし
    /// </summary>
    public partial class G0002_Main : DmsBaseForm
    {
        /// <summary>
        /// JSONキー
        /// </summary>
        protected enum JSON
        {
            /// <summary>
            /// システムツリー
            /// </summary>
            systemTreeList,
            /// <summary>
            /// 共通検索ツリー
            /// </summary>
            commonSearchTreeList,
            /// <summary>
            /// ユーザ検索ツリー
            /// </summary>
            userSearchTreeList,
            /// <summary>
            /// 一時フォルダツリー
            /// </summary>
            tempFileTreeList,
            /// <summary>
            /// 共通フォルダツリー
            /// </summary>
            commonFileTreeList,
            /// <summary>
            /// ファイルなし図面リスト
            /// </summary>
            noFileDataList,
            /// <summary>
            /// チェックアウト中図面リスト
            /// </summary>
            checkOutList,
            /// <summary>
            /// 申請待ちリスト
            /// </summary>
            waitAppliList,
            /// <summary>
            /// 承認依頼済みリスト
            /// </summary>
            approvalReqList,
            /// <summary>
            /// 依頼中リスト
            /// </summary>
            onRequestList,
            /// <summary>
            /// 承認済みリスト
            /// </summary>
            approvedList,
        }

        /// <summary>
        /// 一覧のコンテキストメニュー
        /// </summary>
        public enum SPR_CONTEXT_MENU
        {
            /// <summary>
            /// Values run without gaps from 0 to 30, so adding or moving a member shifts the value
            /// of every member after it.
            /// </summary>
            ADD = 0,
            SAIBAN = 1,
            OPEN = 2,
            PRINT = 3,
            PROPERTIES = 4,
            SAVEAS = 5,
            UPLOAD = 6,
            UPLOADREL = 7,
            SENDWORK = 8,
            DELWORK = 9,
            SENDCOMMON = 10,
            DELCOMMON = 11,
            BAR0 = 12,
            SEITENKAI = 13,
            GYAKUTENKAI = 14,
            LINK = 15,
            BAR1 = 16,
            CHECKOUT = 17,
            CHECKIN = 18,
            CHECKOUT_CANCEL = 19,
            BAR2 = 20,
            SHINSEI = 21,
            SELF_APPROVAL = 22,
            BAR3 = 23,
            DELETE = 24,
            KENGEN = 25,
            BAR4 = 26,
            CSV = 27,
            DISPCUSTOM = 28,
            DISPCUSTOMCOM = 29,
            REFRESH = 30,
        }

        /// <summary>
        /// 一覧のコンテキストメニュー（開く）のサブメニュー
        /// </summary>
        public enum SPR_CONTEXT_SUBMENU_OPEN
        {
            /// <summary>
            /// These two values are contiguous from 0, in the same way as the main context menu
            /// enum.
            /// </summary>
            SOURCE = 0,
            OPEN_PDF = 1,
        }

        /// <summary>
        /// タブNo
        /// </summary>
        private enum TAB2
        {  /// <summary>
            /// 一時フォルダツリー
            /// </summary>
            TEMP_FOLDER_TREE = 0,
            /// <summary>
            /// 共通フォルダツリー
            /// </summary>
            COMMON_FOLDER_TREE = 1,
            TODO = 2,
        }

        /// <summary>
        /// 表示方法の列挙型
        /// </summary>
        private enum DispMode
        {
            /// <summary>
            /// The four modes are numbered 0 to 3: the list first, then the three image modes.
            /// </summary>
            LIST = 0,
            IMAGES = 1,
            IMAGEM = 2,
            IMAGEL = 3
        }

        /// <summary>
        /// 非同期メソッド：初期処理
        /// </summary>
        /// <returns></returns>
        private async Task LoadAsync(IProgress<ProgressInfo>? progress = null)
        {
            // Any exception thrown while loading is reported through DmsSendException and not
            // rethrown, so the form stays open in whatever partial state it reached.
            try
            {
                // The stopwatch covers the whole load, including the awaited tree selection, and
                // its total is logged at the end.
                Stopwatch stopwatch = new Stopwatch();//画面初期ロード時間計測処理用
                stopwatch.Start();

                // Load
                progress?.Report(new ProgressInfo(60, nameof(JapaneseCommon.P0009)));
                // DoEvents lets the form process pending messages, so the new progress step can
                // show before the next block of startup work.
                Application.DoEvents();

                // initControl must run before setInitData because it docks the result views and
                // creates the timer that later code uses.
                initControl();

                progress?.Report(new ProgressInfo(70, nameof(JapaneseCommon.P0010)));
                Application.DoEvents();

                // setInitData returns false when getTreeData fails; the else branch then closes
                // the form without restoring the layout.
                if (setInitData()) //ユーザの属性オプション情報を表示　//ログイン課署組設定、出力先フォルダ設定等の固定変数セット
                {

                    progress?.Report(new ProgressInfo(80, nameof(JapaneseCommon.P0011)));
                    Application.DoEvents();

                    // setEnabledControl decides which controls are shown and which are enabled, so
                    // the loaded data is in place before it runs.
                    setEnabledControl();
                    // The splitter position is saved before hideSearchCon runs, so the height of
                    // the search area can be put back later.
                    lastSearchHeight = this.spcSearch.SplitterDistance;

                    // The search-condition area starts out hidden.
                    hideSearchCon();

                    // The progress values used during the load are 60, 70, 80 and 95.
                    progress?.Report(new ProgressInfo(95, nameof(JapaneseCommon.P0011)));
                    Application.DoEvents();

                    // 前回起動時の配置を取得、ウィンドウの配置変更
                    Point location = Settings.Default.LastLocation;
                    // A saved location is used only when both coordinates are above -10. A point
                    // such as (-32000, -32000) is ignored, and the form keeps its default
                    // location.
                    if (location.X > -10 && location.Y > -10)
                        this.Location = location;

                    // The window state is stored as the enum's name, so only the string
                    // "Maximized" maximizes the window here.
                    if (Settings.Default.LastWindowState.Equals(FormWindowState.Maximized.ToString()))
                    {
                        this.WindowState = FormWindowState.Maximized;
                    }

                    Size preSize = Settings.Default.LastSize;
                    // A saved size is used only when both sides are over 100. An unset or tiny
                    // size such as 0x0 leaves the form and every splitter at their designer
                    // values.
                    if (preSize.Height > 100 && preSize.Width > 100)
                    {
                        this.Size = preSize;
                        // The splitter distances are restored only with a valid size, because they
                        // depend on the form's dimensions.
                        this.spcMain.SplitterDistance = Settings.Default.LastSizeSpcMain;
                        if (preSize.Height > 150)
                            this.dmsSplitContainer2.SplitterDistance = Settings.Default.LastSizeSplitContainer2;
                        this.cnt_Todo.SplitterDistance = Settings.Default.LastSizeTodo;
                    }

                    //ツリー表示処理
                    await SelectInitialTreeNode();

                    //画面初期ロードファイルの削除処理
                    DmsRecordFile saibanFile = new DmsRecordFile();
                    // The leftover work files from the load are deleted only after the tree has
                    // been shown.
                    saibanFile.DeleteWorkFiles();
                }
                else
                {
                    //情報が取得できなかったため閉じる
                    this.Close();
                }

                // The timing is logged on both paths, including when the form was closed because
                // the data could not be loaded.
                stopwatch.Stop();
                TimeSpan ts = stopwatch.Elapsed;
                // Only the minute, second and millisecond parts are logged. A load of 75.3 s logs
                // as 1分 15秒 300ミリ秒, and any whole hours are left out.
                StecLogger.Info($"画面初期ロード_総所要時間 : {ts.Minutes}分 { ts.Seconds}秒 { ts.Milliseconds}ミリ秒");
            }
            catch (Exception e)
            {
                // The report is waited on here, so the load method does not finish until the
                // exception has been sent.
                DmsSendException.doAsync(e, UserInfo.GetInstance().UserId, this.Name).Wait();
            }
        }

        /// <summary>
        /// コントロールの初期設定
        /// </summary>
        protected virtual void initControl()
        {
            // 一覧・イメージ表示は結果欄いっぱいに重ね、一覧を前面にする
            listViewL.Dock = DockStyle.Fill;
            // All four result views fill the same area and lie on top of each other; which one
            // shows depends on the z-order.
            listViewM.Dock = DockStyle.Fill;
            listViewS.Dock = DockStyle.Fill;
            Pnl_Thumbnail.Dock = DockStyle.Fill;
            // prvtViewCtl starts as listViewL and keeps track of which image view is in use.
            prvtViewCtl = listViewL;
            // sprResult is brought to the front, so the list view is what appears first, matching
            // the checked menuList item.
            sprResult.BringToFront();
            menuList.CheckState = CheckState.Checked;

            // 自動更新タイマー（承認依頼一覧更新間隔：分、0 は自動更新しない）
            timer = new System.Windows.Forms.Timer(this.components);
            // The setting is in minutes and is converted to milliseconds. A value of 5 gives
            // 300000 ms. Values of 0 or below are raised to 1 minute, because Interval must be
            // positive; timer_Tick then stops the timer for those values.
            timer.Interval = Math.Max(1, SystemVariable.ApprovalRequestUpdateInterval) * 60 * 1000;
            // The timer is only created and wired here; Start is not called in this method.
            timer.Tick += new EventHandler(this.timer_Tick);
        }

        /// <summary>
        /// 初期データ取得（ツリー、検索条件の初期データ）
        /// </summary>
        /// <returns>取得できた場合 true</returns>
        protected virtual bool setInitData()
        {
            if (!getTreeData(null, true))
            {
                return false;
            }

            // Each tree is built from the list that getTreeData filled.
            Tree_System.setSystemTree(systemTreeList);
            Tree_Search.setSearchCommonTree(commonSearchTreeList, false);
            Tree_Search.setSearchUserTree(userSearchTreeList, false);
            Tree_Temp.setTempFolderTree(tempFileTreeList, false);
            // 共通フォルダツリーはタブを開いたときに作る（tabs2_SelectedIndexChanged）
            Tree_Todo.setTodoFolderTree(todoUnregisterdList, todoCheckOutList, todoShiseiList, todoShoninList
                                      , todoOnRequestList, todoApprovedList);

            // 承認待ち件数
            this.ChangeIconBadge(todoShoninList.Count);
            // Reaching this point means every tree except the common folder tree has been built.
            return true;
        }

        /// <summary>
        /// コントロールの表示・活性設定
        /// </summary>
        protected virtual void setEnabledControl()
        {
            // テスト環境の場合のみ表示
            bool isTestEnvironment = "1".Equals(SystemVariable.TestEnvironmentFlg);
            // The label shows only when the flag is exactly the string "1"; any other value,
            // including null, hides it.
            Lbl_TestDisp.Visible = isTestEnvironment;
            if (isTestEnvironment && !string.IsNullOrWhiteSpace(SystemVariable.TestEnvironmentColorCode))
            {
                // FromHtml parses HTML-style colour text such as "#FF0000". The colour is applied
                // only when the flag is "1" and a code is set.
                Lbl_TestDisp.BackColor = ColorTranslator.FromHtml(SystemVariable.TestEnvironmentColorCode);
            }

            // 同期（編集ファイルのチェックイン）はチェックイン権限のあるユーザのみ
            Btn_Sync.Enabled = DmsCommand.GetInstance().HasCheckInAuth(this);
        }

        /// <summary>
        /// 自動更新：ToDoツリーと承認待ち件数を更新
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            // An interval of 0 or below means no automatic refresh, so the first tick stops the
            // timer for good.
            if (SystemVariable.ApprovalRequestUpdateInterval <= 0)
            {
                timer.Stop();
                return;
            }

            // 操作で取得した直後の1回は更新しない
            if (isTempStop)
            {
                // isTempStop skips only one tick and is cleared here, so the tick after that
                // refreshes as normal.
                isTempStop = false;
                return;
            }
            refreshTree(DmsCommonConstValue.FOLDER_TYPE.SHINSEI, true, true);
        }

        /// <summary>
        /// 検索結果一覧画面表示処理
        /// </summary>
        private async void Con_Search_DispCustom(object? sender, EventArgs e)
        {
            try
            {
                // The same parameter "0" is passed to openG0013 in both branches.
                string param = "0";
                DmsNodeItem searchFolder = new DmsNodeItem();
                string folderId = this.Con_Search.prmFolderId;
                // A folder ID from the search control takes priority; the last search folder is
                // used only when that ID is blank.
                if (!string.IsNullOrWhiteSpace(folderId))
                {
                    searchFolder.FOLDER_TYPE = DmsCommonConstValue.FOLDER_TYPE.SEARCH_JOKEN_FOLDER;
                    searchFolder.FOLDER_ID = this.Con_Search.prmFolderId;
                    // ZOKUSEI_GROUP_ID is set to the same value as FOLDER_ID.
                    searchFolder.ZOKUSEI_GROUP_ID = this.Con_Search.prmFolderId;
                    searchFolder.FOLDER_OWNER = this.Con_Search.befFolderOwner;
                    openG0013(searchFolder, param);
                }
                else if (this.lastSearchFolder != null
                    && this.lastSearchFolder.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.SEARCH_JOKEN_FOLDER
                    && this.lastSearchFolder.PFOLDER_ID == "SEARCH_INIT")
                {
                    // This branch applies only when the last folder is a search-condition folder
                    // whose parent ID is "SEARCH_INIT"; otherwise nothing is opened.
                    searchFolder.FOLDER_TYPE = DmsCommonConstValue.FOLDER_TYPE.SEARCH_JOKEN_FOLDER;
                    searchFolder.FOLDER_ID = this.lastSearchFolder.FOLDER_ID;
                    searchFolder.ZOKUSEI_GROUP_ID = this.lastSearchFolder.FOLDER_ID;
                    searchFolder.FOLDER_OWNER = this.lastSearchFolder.FOLDER_OWNER;
                    openG0013(searchFolder, param);
                }
            }
            catch (Exception ex)
            {
                // Errors are reported and not shown to the user as a dialog.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 非同期メソッド：検索条件の上書き保存処理
        /// </summary>
        private async void Con_Search_Overwrite(object? sender, EventArgs e)
        {
            try
            {
                //フォルダ未指定の場合は新規保存
                if (string.IsNullOrEmpty(this.Con_Search.prmFolderId))
                {
                    // With no folder ID there is nothing to overwrite, so the request is passed on
                    // to the save-as-new handler.
                    Con_Search_SaveAsNew(sender, e);
                    return;
                }
                // If the conditions fail the control's check, nothing is sent.
                if (!this.Con_Search.CheckRegistJokenList())
                {
                    return;
                }

                // The using block disposes the request after the response has been handled.
                using (DmsWebRequest request = new DmsWebRequest(this))
                {
                    request.WebAPI = WebAPIDefine.REGIST_SEARCH_JOKEN;
                    request.ProcId = ProcDefine.UPDATE;
                    request.SetParams(this.Con_Search.SearchJokenList);
                    request.SetParams(TBW_SEARCH_JOKEN.ZOKUSEI_GROUP_ID_SELECT_LIST.ToString(), this.Con_Search.zokuseiGroupIdSelectList ?? string.Empty);
                    request.SetParams(TBW_SEARCH_JOKEN.ZOKUSEI_GROUP_JOKEN_ID.ToString(), this.Con_Search.zokuseiGroupJokenId);
                    request.SetParams(TBW_SEARCH_JOKEN.FOLDER_ID.ToString(), this.Con_Search.prmFolderId);
                    // OverwriteFlg "1" is sent with the UPDATE process ID and the existing folder
                    // ID.
                    request.SetParams("OverwriteFlg", "1");

                    var call = request.DoPostAsync();
                    // Reading Result blocks the UI thread until the post has finished.
                    if (call.Result)
                    {
                        // A successful post with no message ID counts as a saved overwrite; a
                        // message ID means the server rejected it.
                        if (string.IsNullOrWhiteSpace(request.ResMessageId))
                        {
                            DMSMessageBox.ShowMessage("I0001", DmsLanguage.GetText(LabelId.G0001_SAVE)/*"保存しました。"*/);

                            // The saved folder comes back under the "ResultFolder" key, and only
                            // its first element is used.
                            var folder = request.DeserializeObject<List<DmsNode>>("ResultFolder");
                            // An empty result still shows the saved message, but it skips the tree
                            // refresh and the search.
                            if (folder.Count > 0)
                            {
                                var item = new DmsNodeItem(folder[0]);

                                // SetLastFolder runs before the tree refresh, so the saved folder
                                // is the one re-selected and searched.
                                SetLastFolder(item);

                                //ツリーの更新
                                if (refreshTree(DmsCommonConstValue.FOLDER_TYPE.USER_SEARCH_FOLDER, false, false))
                                {
                                    //検索結果の更新
                                    search(item, true);
                                }
                            }
                        }
                        else
                        {
                            //例外ID E0112は、「「{0}」が存在しないので、{1}できません。」なので、「{0}」と「{1}」の情報をセット
                            if (request.ResMessageId == "E0112")
                            {
                                // E0112 needs two arguments, the thing that is missing and the
                                // action that failed, so they are filled in with the localized
                                // words for folder and save.
                                request.ResMessageArgs = new string[] { DmsLanguage.GetText(LabelId.G0001_FOLDER) /*"フォルダ"*/, DmsLanguage.GetText(LabelId.Save) /*"保存"*/  };
                            }

                            // For every other ID, the server's arguments are shown as sent.
                            DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                        }
                    }
                    else
                    {
                        // If the post failed and there is no message ID, no message is shown.
                        if (!string.IsNullOrWhiteSpace(request.ResMessageId))
                        {
                            DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                        }
                    }
                }
            }
            catch (Exception e2)
            {
                // The error is reported without a dialog.
                await DmsSendException.doAsync(e2, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 終了時の処理
        /// </summary>
        /// <returns></returns>
        private async void Main_FormClosingAsync(object? sender, FormClosingEventArgs e)
        {
            // The handler has no await, so it runs synchronously, and setting e.Cancel takes
            // effect before the closing continues.
            StecLogger.Info("G0002_Main FormClosing Start");
            try
            {
                // The status message is cleared first, whether or not the user then cancels.
                this.StatusMessage = "";

                //終了確認
                if (IsApplicationExitCancel())
                {
                    //[No]の場合
                    e.Cancel = true;
                }
                else
                {
                    // 設定保存
                    System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);

                    // The file path is logged only to show which user.config file receives the
                    // settings.
                    Stec.Common.Log.StecLogger.Info(String.Format("user.config ファイルパス:{0}", config.FilePath));

                    // Tab index 1 is saved as "SEARCH" and every other index as "SYSTEM".
                    Settings.Default.LastSelectedTree = this.tabs1.SelectedIndex == 1 ? "SEARCH" : "SYSTEM";
                    Stec.Common.Log.StecLogger.Info(String.Format("user.config LastSelectedTree={0}", Settings.Default.LastSelectedTree));

                    if (this.Tree_Search.SelectedNode != null)
                    {
                        // FullPath records the node by its text path, joined with the tree's path
                        // separator.
                        Settings.Default.LastTreePathSearch = this.Tree_Search.SelectedNode.FullPath;
                    }
                    else
                    {
                        Settings.Default.LastTreePathSearch = "";
                    }
                    Stec.Common.Log.StecLogger.Info(String.Format("user.config LastTreePathSearch={0}", Settings.Default.LastTreePathSearch));

                    if (this.Tree_System.SelectedNode != null)
                    {
                        Settings.Default.LastTreePathSystem = this.Tree_System.SelectedNode.FullPath;
                    }
                    else
                    {
                        Settings.Default.LastTreePathSystem = "";
                    }
                    Stec.Common.Log.StecLogger.Info(String.Format("user.config LastTreePathSystem={0}", Settings.Default.LastTreePathSystem));

                    // The window state is always saved, but the sizes are saved only when the
                    // window is not minimized, because a minimized window's values would be
                    // meaningless.
                    Settings.Default.LastWindowState = this.WindowState.ToString();
                    if (this.WindowState != FormWindowState.Minimized)
                    {
                        Settings.Default.LastSizeSpcMain = this.spcMain.SplitterDistance;
                        Settings.Default.LastSizeSplitContainer2 = this.dmsSplitContainer2.SplitterDistance;
                        Settings.Default.LastSizeTodo = this.cnt_Todo.SplitterDistance;

                        var defaultSettingSize = Settings.Default.LastSize;
                        if (defaultSettingSize.Height <= 100 || defaultSettingSize.Width <= 100)
                        {
                            if (this.WindowState != FormWindowState.Maximized)
                            {
                                // LastSize is written only when the stored size is still 100 or
                                // less on a side and the window is not maximized, so an existing
                                // valid size is kept here.
                                Settings.Default.LastSize = this.Size;
                            }
                        }
                    }
                    Stec.Common.Log.StecLogger.Info(String.Format("user.config LastWindowState={0}", Settings.Default.LastWindowState));
                    Stec.Common.Log.StecLogger.Info(String.Format("user.config LastSize={0}", Settings.Default.LastSize));
                    Stec.Common.Log.StecLogger.Info(String.Format("user.config LastSizeSpcMain={0}", Settings.Default.LastSizeSpcMain));
                    Stec.Common.Log.StecLogger.Info(String.Format("user.config LastSizeSplitContainer2={0}", Settings.Default.LastSizeSplitContainer2));
                    Stec.Common.Log.StecLogger.Info(String.Format("user.config LastSizeTodo={0}", Settings.Default.LastSizeTodo));

                    // Save writes every value set above to user.config; LoadAsync reads them on
                    // the next start.
                    Settings.Default.Save();

                    Stec.Common.Log.StecLogger.Info("user.config 保存が完了しました。");

                    //ログインチケットの削除
                    DmsLoginTicket ticket = new DmsLoginTicket();
                    // The login ticket is removed before the clear request is sent.
                    ticket.DeleteTicket();

                    // 終了要求
                    StecLogger.Info("G0002_Main FormClosing End");

                    //終了時のクリア要求
                    using (DmsWebRequest request = new DmsWebRequest(this))
                    {
                        // The machine name tells the server which machine's state to clear.
                        request.SetParams(Request.MACHINE, System.Environment.MachineName);
                        request.WebAPI = WebAPIDefine.CLEAR_DICIDE;
                        // Wait() blocks until the clear request finishes, so the work-folder
                        // removal and event detaching below run before the close goes ahead.
                        request.DoPostAsync().Wait();
                    }

                    //[* START *] ワークフォルダ削除処理
                    string privateDataFolder = SystemVariable.PrivateDataFileFolder + Path.DirectorySeparatorChar;
                    try
                    {
                        System.IO.DirectoryInfo dirInfo = new DirectoryInfo(privateDataFolder);
                        if (!dirInfo.Exists)
                        {
                            // Returning here also skips the DrawItem detaching at the end of the
                            // handler.
                            return;
                        }

                        // 作業フォルダ
                        string workFolder = Path.Combine(dirInfo.FullName, "work");

                        if (System.IO.Directory.Exists(workFolder))
                        {
                            // Only the work subfolder is deleted; the rest of the private data
                            // folder stays.
                            DmsCommand.GetInstance().DeleteFolderRecursive(workFolder, false);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed deletion is logged, and the closing goes on to detach the
                        // handlers.
                        Stec.Common.Log.StecLogger.Info(ex.ToString());
                    }
                    //[* END *] ワークフォルダ削除処理

                    //描画イベントの解除
                    tabs1.DrawItem -= new DrawItemEventHandler(this.tabs1_DrawItem);
                    // Both tab DrawItem handlers are removed only on the full closing path.
                    tabs2.DrawItem -= new DrawItemEventHandler(this.tabs2_DrawItem);
                }
            }
            catch (Exception ex)
            {
                // Any other error during closing is shown to the user.
                ShowException(ex);
            }
        }

        /// <summary>
        /// タスクバー操作用インターフェース
        /// </summary>
        [ComImport]
        [Guid("ea1afb91-9e28-4b86-90e9-9e9f8a5eefaf")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        interface ITaskbarList3
        {
            /// <summary>
            /// With InterfaceIsIUnknown, COM calls go by slot position, so these methods must stay
            /// in the exact order of the native interface, including the ones that are never
            /// called.
            /// </summary>
            void HrInit();
            void AddTab(IntPtr hwnd);
            void DeleteTab(IntPtr hwnd);
            void ActivateTab(IntPtr hwnd);
            void SetActiveAlt(IntPtr hwnd);
            /// <summary>
            /// MarshalAs Bool passes the flag as a 4-byte Win32 BOOL.
            /// </summary>
            void MarkFullscreenWindow(IntPtr hwnd, [MarshalAs(UnmanagedType.Bool)] bool fFullscreen);
            /// <summary>
            /// Progress is given as completed out of total. For example, 30 and 100 show the bar at
            /// 30 percent.
            /// </summary>
            void SetProgressValue(IntPtr hwnd, ulong ullCompleted, ulong ullTotal);
            void SetProgressState(IntPtr hwnd, int tbpFlags);
            void RegisterTab(IntPtr hwndTab, IntPtr hwndMDI);
            void UnregisterTab(IntPtr hwndTab);
            void SetTabOrder(IntPtr hwndTab, IntPtr hwndInsertBefore);
            void SetTabActive(IntPtr hwndTab, IntPtr hwndMDI, uint dwReserved);
            void ThumbBarAddButtons(IntPtr hwnd, uint cButtons, IntPtr pButton);
            void ThumbBarUpdateButtons(IntPtr hwnd, uint cButtons, IntPtr pButton);
            void ThumbBarSetImageList(IntPtr hwnd, IntPtr himl);
            /// <summary>
            /// The description string is marshalled as a null-terminated UTF-16 string.
            /// </summary>
            void SetOverlayIcon(IntPtr hwnd, IntPtr hIcon,
                [MarshalAs(UnmanagedType.LPWStr)] string pszDescription);
            void SetThumbnailTooltip(IntPtr hwnd,
                [MarshalAs(UnmanagedType.LPWStr)] string pszTip);
            void SetThumbnailClip(IntPtr hwnd, IntPtr prcClip);
        }

    }
}

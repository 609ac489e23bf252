/*
 * Main window form: it switches the result area between a spreadsheet list and three thumbnail
 * sizes, builds thumbnails from the rows of the spreadsheet's DataTable, restores the last tree
 * selection, and opens child windows and dialogs from menu items. changeDispMode rebuilds
 * thumbnails only when dataGetTime differs from thumbnailDataTime, and createThumbnail sets
 * thumbnailDataTime after a build that was not canceled. createThumbnail takes one of two paths
 * depending on whether prvtViewCtl is Pnl_Thumbnail: three ListViews filled with downloaded
 * images, or a panel of DmsThumbnail controls. ListView builds share prvtImageViewQueue so that
 * only one of them runs at a time. Load shows a splash screen, and Shown closes it before running
 * any initial search held in initSearchNode.
 */
using DrawingManagement.Common;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Node;
using DrawingManagementCommon.Option;
using DrawingManagementCommon.Zokusei;
using FarPoint.Win.Spread;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DrawingManagement.Window
{
    public partial class G0002_Main : DmsBaseForm
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public G0002_Main()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 表示モード変更
        /// </summary>
        /// <param name="change"></param>
        private void changeDispMode(DispMode change)
        {
            // Returning early also skips the menu check update below, so the menu checks are
            // expected to already match nowDispMode.
            if (nowDispMode == change) return;

            // LIST only raises the spreadsheet. Existing thumbnails stay in place, so going back
            // to an image mode can reuse them when the data has not changed.
            if (change == DispMode.LIST)
            {
                sprResult.BringToFront();
            }
            else
            {
                // While dataGetTime is null (no data fetched yet), an image mode raises no view;
                // only nowDispMode and the menu checks change.
                if (dataGetTime != null)
                {
                    // prvtViewCtl picks the thumbnail implementation: anything other than
                    // Pnl_Thumbnail means the three ListViews.
                    if (!prvtViewCtl.Equals(Pnl_Thumbnail))
                    {
                        // A rebuild happens only when leaving LIST, and only if a newer fetch
                        // exists. All three sizes are filled in one pass, so switching between
                        // image sizes never rebuilds. createThumbnail is async void and is not
                        // awaited here, so the list is raised while items are still being added.
                        if (nowDispMode == DispMode.LIST)
                        {
                            if (!(dataGetTime.Equals(thumbnailDataTime)))
                            {
                                createThumbnail();
                            }
                        }

                        // IMAGES and any other value fall to the small list.
                        switch (change)
                        {
                            case DispMode.IMAGEL:
                                listViewL.BringToFront();
                                break;
                            case DispMode.IMAGEM:
                                listViewM.BringToFront();
                                break;
                            default:
                                listViewS.BringToFront();
                                break;
                        }
                    }
                    else
                    {
                        // The panel path of createThumbnail contains no await and finishes
                        // synchronously. Its controls are therefore created inside this
                        // SuspendLayout/ResumeLayout pair, and the panel lays out once.
                        Pnl_Thumbnail.BringToFront();
                        Pnl_Thumbnail.SuspendLayout();

                        if (nowDispMode == DispMode.LIST)
                        {
                            if (!(dataGetTime.Equals(thumbnailDataTime)))
                            {
                                createThumbnail();
                            }
                        }

                        // The size is applied even when nothing was rebuilt, because one set of
                        // panel controls serves all three image sizes.
                        changeThumbnailSize(change);

                        Pnl_Thumbnail.ResumeLayout();
                    }
                }
            }

            // Updated only after the checks above, which compare against the previous mode.
            nowDispMode = change;

            // Clear all four, then check the one matching the new mode, so exactly one item ends
            // up checked for the four known modes.
            menuList.CheckState = CheckState.Unchecked;
            menuImageS.CheckState = CheckState.Unchecked;
            menuImageM.CheckState = CheckState.Unchecked;
            menuImageL.CheckState = CheckState.Unchecked;

            switch (change)
            {
                case DispMode.LIST:
                    menuList.CheckState = CheckState.Checked;
                    break;
                case DispMode.IMAGES:
                    menuImageS.CheckState = CheckState.Checked;
                    break;
                case DispMode.IMAGEM:
                    menuImageM.CheckState = CheckState.Checked;
                    break;
                case DispMode.IMAGEL:
                    menuImageL.CheckState = CheckState.Checked;
                    break;
            }
        }

        /// <summary>
        /// サムネイルサイズ変更
        /// </summary>
        /// <param name="change"></param>
        private void changeThumbnailSize(DispMode change)
        {
            int size;
            // Maps the mode to a control size: IMAGEL 532, IMAGEM 276, and IMAGES or any other
            // value 148.
            switch (change)
            {
                case DispMode.IMAGEL:
                    size = 532;
                    break;
                case DispMode.IMAGEM:
                    size = 276;
                    break;
                default:
                    size = 148;
                    break;
            }

            // Each control is cast to DmsThumbnail. createThumbnail adds only DmsThumbnail
            // controls to this panel; any other control type would throw InvalidCastException
            // here.
            foreach (DmsThumbnail ctl in Pnl_Thumbnail.Controls)
            {
                ctl.ThumbnailSize = size;
            }
        }

        /// <summary>
        /// サムネイル一覧のコントロールを破棄して空にする
        /// </summary>
        private void clearThumbnails()
        {
            // ToArray takes a snapshot, because disposing a WinForms control removes it from its
            // parent's Controls collection. Enumerating the live collection while disposing would
            // change it mid-loop. Clear then empties whatever is left.
            foreach (System.Windows.Forms.Control oldCtl in Pnl_Thumbnail.Controls.Cast<System.Windows.Forms.Control>().ToArray())
            {
                oldCtl.Dispose();
            }
            Pnl_Thumbnail.Controls.Clear();
        }

        /// <summary>
        /// サムネイル作成
        /// </summary>
        private async void createThumbnail()
        {
            // Any exception that escapes the inner handlers is only written to Debug.
            // thumbnailDataTime is then not updated, so the next switch from LIST tries again.
            try
            {
                if (!prvtViewCtl.Equals(Pnl_Thumbnail))
                {
                    // 一覧表示にイメージリスト追加
                    var enqTime = DateTime.Now;
                    // The DateTime.Now value identifies this call in the queue. The wait and
                    // cancel checks below compare entries by Ticks equality.
                    prvtImageViewQueue.Enqueue(enqTime);
                    // Each call waits here until its own entry is at the head of the queue, so two
                    // builds never fill the list views at once. The queue holds one timestamp per
                    // pending call.
                    while (0 < prvtImageViewQueue.Count && 0 != (prvtImageViewQueue.Peek() - enqTime).Ticks)
                    {
                        // Awaiting yields the UI thread every 100 ms, so the build currently at
                        // the head can keep running and later dequeue itself.
                        await Task.Delay(100);
                    }

                    // Every rebuild starts from empty lists and brand-new ImageLists. The previous
                    // ImageLists are only replaced here, not disposed.
                    listViewL.Items.Clear();
                    listViewM.Items.Clear();
                    listViewS.Items.Clear();

                    // Each ImageList has a fixed image size (256, 128, 64), and every image added
                    // to it is scaled to that size. One downloaded image therefore feeds all three
                    // views.
                    prvtImageListL = new ImageList() { ImageSize = new System.Drawing.Size(256, 256) };
                    prvtImageListM = new ImageList() { ImageSize = new System.Drawing.Size(128, 128) };
                    prvtImageListS = new ImageList() { ImageSize = new System.Drawing.Size(64, 64) };

                    listViewL.LargeImageList = prvtImageListL;
                    listViewL.SmallImageList = prvtImageListL;
                    listViewL.View = System.Windows.Forms.View.LargeIcon;
                    listViewM.LargeImageList = prvtImageListM;
                    listViewM.SmallImageList = prvtImageListM;
                    listViewM.View = System.Windows.Forms.View.LargeIcon;
                    listViewS.LargeImageList = prvtImageListS;
                    listViewS.SmallImageList = prvtImageListS;
                    listViewS.View = System.Windows.Forms.View.LargeIcon;
                    // 画像は追加した時点でイメージリストに取り込む（追加後に元の画像を破棄するため）
                    _ = prvtImageListL.Handle;
                    _ = prvtImageListM.Handle;
                    _ = prvtImageListS.Handle;

                    //ちらつき低減
                    listViewL.GetType().InvokeMember(
                        "DoubleBuffered",
                        BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic,
                        null,
                        listViewL,
                        new object[] { true }
                    );
                    // DoubleBuffered is a protected Control property, so it is set through
                    // reflection with NonPublic binding, the same way as for listViewL above.
                    listViewM.GetType().InvokeMember(
                        "DoubleBuffered",
                        BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic,
                        null,
                        listViewM,
                        new object[] { true }
                    );
                    listViewS.GetType().InvokeMember(
                        "DoubleBuffered",
                        BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic,
                        null,
                        listViewS,
                        new object[] { true }
                    );

                    string id = "";
                    string kaiteiNo = "";
                    string title = "";
                    // Placeholder image used for any row whose thumbnail could not be loaded. It
                    // is disposed once after the loop.
                    System.Drawing.Image errimage = Properties.Resources.errorimage;
                    bool bIsCanceled = false;
                    int rowCount = 0;
                    // Assumes sprResult.DataSource is a DataTable; the rows are read in table
                    // order.
                    foreach (DataRow row in ((DataTable)sprResult.DataSource).Rows)
                    {
                        // Cancellation check. If a newer call has queued (Count above 1) while
                        // this call's entry is still at the head, this build stops so the newer
                        // one can run. Example: A is at the head and B is enqueued, so Count is 2
                        // and Peek equals A's time, so A breaks, dequeues below, and B's wait loop
                        // ends.
                        if (1 < prvtImageViewQueue.Count)
                        {
                            DateTime topTime = prvtImageViewQueue.Peek();
                            if (0 == (topTime - enqTime).Ticks)
                            {
                                bIsCanceled = true;
                                break;
                            }
                        }

                        // An empty queue also ends the build as canceled, and the image lists are
                        // discarded below.
                        if (0 == prvtImageViewQueue.Count)
                        {
                            Debug.WriteLine(string.Format("{0}:Canceled", MethodBase.GetCurrentMethod().Name));
                            bIsCanceled = true;
                            break;
                        }

                        // The pre-increment counts the current row. With a limit of 100, rows 1 to
                        // 100 are processed and row 101 breaks. This is not a cancellation, so
                        // thumbnailDataTime is still recorded.
                        if (SystemVariable.ThumbnailDisplayLimitCount < ++rowCount)
                        {
                            break;
                        }

                        id = row[TBW_RECORD.RECORD_ID.ToString()].ToString();
                        kaiteiNo = row[TBW_RECORD.RECORD_NO.ToString()].ToString();
                        title = row[TBW_RECORD.RECORD_NAME.ToString()].ToString();

                        // The URL is ThumbnailUri + record folder + "/" + "{id}_{kaiteiNo}.jpg";
                        // for id "A1" and kaiteiNo "2" the file name is "A1_2.jpg". The Uri is
                        // built outside the per-row try, so a malformed URI ends the whole method
                        // in the outer catch.
                        string refFolder = DmsCommand.GetInstance().GetDirectoryByRecordId(id);
                        string thumbnailName = string.Format("{0}_{1}.jpg", id, kaiteiNo);
                        Uri thumbnailUri = new Uri(string.Format("{0}{1}/{2}", SystemVariable.ThumbnailUri, refFolder, thumbnailName));
                        try
                        {
                            Image thumbnailImage = null;
                            try
                            {
                                // A failed download or an unreadable image is only logged.
                                // thumbnailImage stays null, and the row gets the error image.
                                Stream bodyStream = await SystemVariable.ThumbnailClient.GetStreamAsync(thumbnailUri);
                                using (var thumbnailStream = bodyStream)
                                {
                                    thumbnailImage = Image.FromStream(thumbnailStream);
                                }
                            }
                            catch (Exception ex)
                            {
                                Debug.WriteLine(string.Format("{0}:{1}", MethodBase.GetCurrentMethod().Name, ex.Message));
                            }

                            // 一覧表示にイメージリスト追加
                            ListViewItem itemL;
                            ListViewItem itemM;
                            ListViewItem itemS;
                            // The same image is added to all three lists in the same order, so
                            // Images.Count - 1 is the same index in each list and the items of the
                            // three views stay aligned. Every item uses the key "RECORD_NAME"; the
                            // title is both the image key and the item text.
                            if (null != thumbnailImage)
                            {
                                prvtImageListL.Images.Add(title, thumbnailImage);
                                prvtImageListM.Images.Add(title, thumbnailImage);
                                prvtImageListS.Images.Add(title, thumbnailImage);
                                thumbnailImage.Dispose();
                                // The downloaded image is disposed right after being added. This
                                // relies on the handles created before the loop, which make Add
                                // copy the image into the native list.
                                itemL = listViewL.Items.Add("RECORD_NAME", title, (prvtImageListL.Images.Count - 1));
                                itemM = listViewM.Items.Add("RECORD_NAME", title, (prvtImageListM.Images.Count - 1));
                                itemS = listViewS.Items.Add("RECORD_NAME", title, (prvtImageListS.Images.Count - 1));
                            }
                            else
                            {
                                prvtImageListL.Images.Add(title, errimage);
                                prvtImageListM.Images.Add(title, errimage);
                                prvtImageListS.Images.Add(title, errimage);
                                itemL = listViewL.Items.Add("RECORD_NAME", title, (prvtImageListL.Images.Count - 1));
                                itemM = listViewM.Items.Add("RECORD_NAME", title, (prvtImageListM.Images.Count - 1));
                                itemS = listViewS.Items.Add("RECORD_NAME", title, (prvtImageListS.Images.Count - 1));
                            }
                            // The record id is kept as a sub item named RECORD_ID, so each item
                            // can be mapped back to its record by that key.
                            ListViewItem.ListViewSubItem subitemL = itemL.SubItems.Add(id);
                            subitemL.Name = "RECORD_ID";
                            ListViewItem.ListViewSubItem subitemM = itemM.SubItems.Add(id);
                            subitemM.Name = "RECORD_ID";
                            ListViewItem.ListViewSubItem subitemS = itemS.SubItems.Add(id);
                            subitemS.Name = "RECORD_ID";
                            // Items whose id is in selectedIds are selected in all three views, so
                            // the current selection carries over into the thumbnails.
                            if (selectedIds.Contains(id))
                            {
                                itemL.Selected = true;
                                itemM.Selected = true;
                                itemS.Selected = true;
                            }

                            //切り離しておかないとメモリが増加し続ける
                            thumbnailImage = null;
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(string.Format("{0}:{1}", MethodBase.GetCurrentMethod().Name, ex.Message));
                        }
                    }

                    errimage.Dispose();

                    // Removes this call's own entry from the head, which releases the next waiting
                    // call.
                    if (0 < prvtImageViewQueue.Count)
                    {
                        prvtImageViewQueue.Dequeue();
                    }

                    // Only a build that was not canceled records dataGetTime. After a cancel,
                    // thumbnailDataTime keeps its old value, so a later switch from LIST rebuilds.
                    if (false == bIsCanceled)
                    {
                        thumbnailDataTime = dataGetTime;
                    }
                    else
                    {
                        prvtImageListL = null;
                        prvtImageListM = null;
                        prvtImageListS = null;
                    }
                }
                else
                {
                    // Panel path: no download or queue here. Each DmsThumbnail gets the id,
                    // revision number and title, and sizing is applied afterwards by
                    // changeThumbnailSize.
                    clearThumbnails();
                    Pnl_Thumbnail.Visible = true;

                    string id = "";
                    string kaiteiNo = "";
                    string title = "";
                    int rowCount = 0;
                    foreach (DataRow row in ((DataTable)sprResult.DataSource).Rows)
                    {
                        // Same limit as the list path: processing stops after
                        // ThumbnailDisplayLimitCount rows.
                        if (SystemVariable.ThumbnailDisplayLimitCount < ++rowCount)
                        {
                            break;
                        }

                        id = row[TBW_RECORD.RECORD_ID.ToString()].ToString();
                        kaiteiNo = row[TBW_RECORD.RECORD_NO.ToString()].ToString();
                        title = row[TBW_RECORD.RECORD_NAME.ToString()].ToString();

                        DmsThumbnail thumbnail = new DmsThumbnail(id, kaiteiNo, title);
                        // Single clicks go to the panel's click handler and double clicks go to
                        // Thumbnail_DoubleClick.
                        thumbnail.WasClicked += new System.Windows.Forms.MouseEventHandler(Pnl_Thumbnail_MouseClick);
                        thumbnail.WasDoubleClicked += new System.Windows.Forms.MouseEventHandler(Thumbnail_DoubleClick);
                        Pnl_Thumbnail.Controls.Add(thumbnail);
                    }
                    // With no cancellation on this path, the data time is recorded after every
                    // pass.
                    thumbnailDataTime = dataGetTime;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(string.Format("{0}:{1}", MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// ロード
        /// </summary>
        private void G0002_Main_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, so no splash is shown and nothing is loaded at design time.
            if (DesignMode == true) return;

            // Reuses an already open splash or creates a new one. The two DoEvents calls pump
            // pending messages so the splash can paint before loading starts.
            var splash = GetLoadingScreen(false);
            splash.Show();
            System.Windows.Forms.Application.DoEvents();
            System.Windows.Forms.Application.DoEvents();

            // UIが確実に描画されるのを待つ
            Task.Delay(100);

            // Progress<T>はSynchronizationContextキャプチャ済み
            var progress = new Progress<ProgressInfo>(info =>
            {
                splash.UpdateProgress(info);
            });

            LoadAsync(progress).Wait();
        }

        /// <summary>
        /// 表示するスプラッシュスクリーン
        /// </summary>
        /// <returns></returns>
        protected virtual DrawingManagement.Popup.P0006_SplashScreen GetLoadingScreen(bool isClose = false)
        {
            // Returns the first open, undisposed splash screen. With isClose true, null is
            // returned when none is found, so Shown never creates a splash just to close it.
            foreach (System.Windows.Forms.Form f in Application.OpenForms)
            {
                if (f is DrawingManagement.Popup.P0006_SplashScreen && !f.IsDisposed) return (DrawingManagement.Popup.P0006_SplashScreen)f;
            }
            return isClose ? (DrawingManagement.Popup.P0006_SplashScreen)null : new Popup.P0006_SplashScreen();
        }

        /// <summary>
        /// ウィンドウアクティブ処理
        /// </summary>
        private void G0002_Main_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 表示された際の処理
        /// </summary>
        protected virtual void G0002_Main_Shown_1(object sender, EventArgs e)
        {
            try
            {
                //デザイン時のオブジェクトなら処理を行わない
                if (DesignMode == true) return;

                // Closes the splash that Load showed, if it is still open.
                var splash = GetLoadingScreen(true);
                if (splash != null) { splash.Close(); }

                ///========================初回検索処理==========================///
                ///条件①:外部から、検索するよう指示
                if (initSearchNode != null)
                {
                    // initSearchNode is searched once and then cleared, so a later Shown event
                    // does not repeat the initial search.
                    search(initSearchNode, true, null, false);
                    initSearchNode = null;
                }
                ///========================初回検索処理==========================///
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 最終のインデックスを取得する。
        /// </summary>
        /// <returns></returns>
        protected virtual async Task<bool> SelectInitialTreeNode()
        {
            //最終アクセス使用の把握
            string systempath = Properties.Settings.Default.LastTreePathSystem;
            string searchpath = Properties.Settings.Default.LastTreePathSearch;

            // Both saved paths are restored, but only the second call searches. Example: if
            // LastSelectedTree is "SEARCH", the system path is expanded without searching, then
            // the search path is expanded and searched, so its tab and node end up selected last.
            if (Properties.Settings.Default.LastSelectedTree.Equals("SEARCH"))
            {
                await SelectTreeNodeByPath(systempath, false);
                await SelectTreeNodeByPath(searchpath, true);
            }
            else
            {
                await SelectTreeNodeByPath(searchpath, false);
                await SelectTreeNodeByPath(systempath, true);
            }

            return true;
        }

        /// <summary>
        /// パス指定ツリ展開検索（再帰）
        /// </summary>
        /// <param name="path"></param>
        /// <param name="isSearch"></param>
        /// <returns></returns>
        protected virtual async Task<bool> SelectTreeNodeByPath(string path, bool isSearch)
        {
            //１．どっちのキャビに対する検索かを把握する
            DrawingManagement.Form.UcCommonTree activeTree = null;
            // Tree_System is checked before Tree_Search. The first tree with a root node whose
            // text is a prefix of path is used.
            List<DrawingManagement.Form.UcCommonTree> treeViews = new List<DrawingManagement.Form.UcCommonTree>();
            treeViews.Add(Tree_System);
            treeViews.Add(Tree_Search);

            foreach (DrawingManagement.Form.UcCommonTree treeView in treeViews)
            {
                foreach (TreeNode node in treeView.TreeNode)
                {
                    // Only a text prefix is tested, so a root "AB" also matches a path starting
                    // with "ABC".
                    if (path.StartsWith(node.Text))
                    {
                        Console.WriteLine(treeView.Name);
                        activeTree = treeView;
                        break;
                    }
                }
                if (activeTree != null)
                {
                    break;
                }
            }

            //２．どっちに書式を分けて、検索を行う。
            if (activeTree != null)
            {
                //どちらのツリーに、存在するかを把握し、
                //存在したほうのタブにフォーカスを当てる
                if (activeTree.Name.Equals(Tree_System.Name))
                {
                    // Tab index 0 holds the system tree and index 1 the search tree.
                    tabs1.SelectedIndex = 0;
                }
                else if (activeTree.Name.Equals(Tree_Search.Name))
                {
                    tabs1.SelectedIndex = 1;
                }

                //該当箇所を探しながら、展開を行う
                //----ツリーの高速化のため、擬似ノードが付与されていた場合、
                //----その場合は、描画がされてしまうため、再取得する必要がある、という使い方
                TreeNodeCollection nodes = activeTree.TreeNode;

                // Walks one level per pass. It finds a node whose text prefixes path, expands it,
                // removes that text and one leading backslash, then descends into its children.
                // Example: "Root\Sub" matches "Root", leaving "Sub", which then matches a child
                // named "Sub", leaving "", so that child is selected.
                while (nodes.Count > 0)
                {
                    bool isExist = false;

                    foreach (TreeNode node in nodes)
                    {
                        //高速化のための擬似フォルダ
                        if (node.Text.Equals("***高速化用ダミーフォルダ***"))
                        {
                            // When the placeholder node is met, the loop waits one second and
                            // rescans the same collection. isExist stays true, so the walk
                            // continues until the placeholder is gone.
                            await Task.Delay(1000);
                            isExist = true;
                            break;
                        }

                        Console.WriteLine(node.Text);
                        if (path.StartsWith(node.Text))
                        {
                            isExist = true;
                            // Each matched node is expanded before its children are read, so the
                            // next pass scans the children that exist after expansion.
                            node.Expand();
                            path = path.Substring(node.Text.Length);
                            if (path.StartsWith("\\"))
                            {
                                path = path.Substring(1);
                            }

                            // An empty remainder means the target is reached. After this break the
                            // while loop scans the same level once more, but an empty path is not
                            // prefixed by any non-empty node text, so isExist is false and the
                            // walk ends.
                            if (path.Length == 0)
                            {
                                activeTree.SelectedNode = node;
                                activeTree.Focus();

                                if (activeTree.Name.Equals(Tree_System.Name))
                                {
                                    if (isSearch) search((DmsNodeItem)node, false, null, false);
                                    break;
                                }
                                else if (activeTree.Name.Equals(Tree_Search.Name))
                                {
                                    if (isSearch) search((DmsNodeItem)node, false, null, false);
                                    break;
                                }
                                break;
                            }

                            nodes = node.Nodes;
                            break;
                        }
                    }
                    // When no node at the current level matches, the walk stops and leaves the
                    // nodes expanded so far.
                    if (!isExist)
                    {
                        break;
                    }

                }
            }

            // Returns true on every path; callers learn nothing about whether the node was found.
            return true;
        }

        private void G0002_Main_Generic(object sender, DmsGenericEventArgs e)
        {
        }

        /// <summary>
        /// 検索ボタン（フリーワードorツリーにより検索を行う）
        /// </summary>
        protected virtual void Btn_Keyword_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears any earlier status before validating input.
                StatusMessage = "";
                // A current search folder is required (E0001 is shown for a blank keyword and
                // E0010 when there is no folder).
                if (currentSearchFolder != null)
                {
                    if (string.IsNullOrWhiteSpace(Txt_Keyword.Text))
                    {
                        DMSMessageBox.ShowMessage("E0001", DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.No141));
                        return;
                    }

                    //フリーワード検索
                    keyword = Txt_Keyword.Text.Replace("　", " ");
                    // The keyword stored above has each full-width space replaced by an ASCII
                    // space, and the search runs within currentSearchFolder.
                    search(currentSearchFolder, false, null, false);
                }
                else
                {
                    DMSMessageBox.ShowMessage("E0010");
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        protected void Txt_Keyword_TextChanged(object sender, EventArgs e)
        {
            // Only clearing the box acts at once: it resets keyword and refreshes the system
            // search. Non-empty text waits for the button or Enter.
            if (string.IsNullOrWhiteSpace(Txt_Keyword.Text))
            {
                keyword = "";
                refreshSystemSearch(false, null);
            }
        }

        /// <summary>
        /// フリーワード上でのEnterで検索を行う。
        /// </summary>
        private void Txt_Keyword_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // PerformClick routes Enter through Btn_Keyword_Click, so both triggers go through
                // the same validation. A blank box or a disabled button ignores Enter.
                if (e.KeyCode == Keys.Return && Btn_Keyword.Enabled)
                {
                    if (!string.IsNullOrWhiteSpace(Txt_Keyword.Text))
                    {
                        Btn_Keyword.PerformClick();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// ツリー上のノードクリック
        /// </summary>
        protected virtual void Tree_System_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                StatusMessage = "";
                DmsNodeItem node = (DmsNodeItem)e.Node;

                if (node == null) return;
                TreeView treeView = node.TreeView;
                if (treeView == null) return;
                TreeViewHitTestInfo hitTestInfo = treeView.HitTest(e.Location);
                if (hitTestInfo == null) return;

                // Only hits on the node icon or label start a search. Clicks on the expand glyph
                // or on empty row space do not.
                if (hitTestInfo.Location == TreeViewHitTestLocations.Image || hitTestInfo.Location == TreeViewHitTestLocations.Label)
                    search(node, false, null, true);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// スプレッドに属性リストを追加
        /// </summary>
        /// <param name="cols"></param>
        private void setSpreadColumn(List<ZokuseiKomoku> cols)
        {
            System.Diagnostics.Stopwatch time = new System.Diagnostics.Stopwatch();
            time.Start();

            sprResult.InitializeSpread();
            // Columns are reset to zero before the attribute columns are added, so repeated calls
            // do not pile up columns.
            sprResult.ActiveSheet.Columns.Count = 0;

            sprResult.addZokuseiColumn(cols);

            for (int i = 0; i < sprResult.ActiveSheet.Columns.Count; i++)
            {
                // Left alignment and the header height fit are applied only to the attribute
                // columns, which exist at this point; the hidden columns come after.
                sprResult.ActiveSheet.ColumnHeader.Cells[0, i].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            }

            sprResult.SetHeaderHeightFit();

            // The hidden key columns are appended after the attribute columns in a fixed order.
            // With 5 attribute columns, RECORD_ID lands at 5 and LOCK_STATUS at 11.
            int ncol = sprResult.ActiveSheet.Columns.Count;

            sprResult.addHiddenColumn(ncol++, TBW_RECORD.RECORD_ID.ToString());
            sprResult.addHiddenColumn(ncol++, TBW_RECORD.RECORD_NO.ToString());
            sprResult.addHiddenColumn(ncol++, TBW_FILE.FILE_ID.ToString());
            sprResult.addHiddenColumn(ncol++, TBW_FILE.FILE_PATH.ToString());
            sprResult.addHiddenColumn(ncol++, TBW_FILE.FILE_SIZE.ToString());
            sprResult.addHiddenColumn(ncol++, TBW_FILE.FILE_NAME.ToString());
            sprResult.addHiddenColumn(ncol++, TBW_RECORD.LOCK_STATUS.ToString());

            time.Stop();
            TimeSpan timeSpan = time.Elapsed;
            // Logs only the Minutes, Seconds and Milliseconds parts of the elapsed time.
            Stec.Common.Log.StecLogger.Info(string.Format("SPREADの列設定 : {0}分 {1}秒 {2}ミリ秒", timeSpan.Minutes, timeSpan.Seconds, timeSpan.Milliseconds));
        }

        /// <summary>
        /// メニューの終了
        /// </summary>
        private void menuEnd_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 承認一覧リスト
        /// </summary>
        protected virtual void menuShoninList_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";

                bool isOpened = false;
                // Every undisposed child with this form id is activated. A new window is created
                // only when none is found, so at most one new instance is opened per click.
                foreach (DmsBaseForm form in this.ChildWindows)
                {
                    if (form.GamenId == DmsCommonConstValue.FormId.No6_Shonin && form.IsDisposed == false)
                    {
                        isOpened = true;
                        DmsCommand.ActivateForm(form);
                    }
                }
                if (!isOpened)
                {
                    G0006_Shonin g0006Form = new G0006_Shonin();
                    g0006Form.ShowForm(this, true);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        private void menuNoticeList_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";

                bool isOpened = false;
                foreach (DmsBaseForm form in this.ChildWindows)
                {
                    if (form.GamenId == DmsCommonConstValue.FormId.No14_Notice && form.IsDisposed == false)
                    {
                        isOpened = true;
                        DmsCommand.ActivateForm(form);
                    }
                }
                if (!isOpened)
                {
                    G0014_MailList g0014Form = new G0014_MailList();
                    g0014Form.ShowForm(this, true);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        private void menuMailNoticeList_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";
                // When the mail notice option is off, the menu item silently does nothing.
                if (OptionSettings.IsUseMailNotice() == false)
                {
                    return;
                }

                bool isOpened = false;
                foreach (DmsBaseForm form in this.ChildWindows)
                {
                    if (form.GamenId == DmsCommonConstValue.FormId.No18_MailNotice && form.IsDisposed == false)
                    {
                        isOpened = true;
                        DmsCommand.ActivateForm(form);
                    }
                }
                if (!isOpened)
                {
                    G0019_MailNoticeList g0018Form = new G0019_MailNoticeList();
                    g0018Form.ShowForm(this, true);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// ユーザー管理
        /// </summary>
        protected virtual void menuUser_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";
                // A new dialog instance is created on every click; nothing is reused as with the
                // child windows above.
                M0004_User m0004Form = new M0004_User();
                m0004Form.ShowDialogForm(this);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 属性管理
        /// </summary>
        protected virtual void menuZokuseiMaster_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";
                M0003_Zokusei m0003Form = new M0003_Zokusei();
                m0003Form.ShowDialogForm(this);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 承認ルートマスタ
        /// </summary>
        protected virtual void menuShoninRoute_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";
                M0002_ShoninRouteMaster m0002RouteForm = new M0002_ShoninRouteMaster();
                m0002RouteForm.ShowDialogForm(this);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// システム設定
        /// </summary>
        private void menuSystem_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";
                M0005_SystemSetting m0005Form = new M0005_SystemSetting();
                m0005Form.ShowDialogForm(this);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// メール中継マスタ
        /// </summary>
        private void menuMail_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";
                // The mail relay dialog opens when at least one of the two options is enabled.
                if (OptionSettings.IsKeiyakusyoKanri() == false && OptionSettings.IsUseMailNotice() == false)
                {
                    return;
                }
                M0007_MailSmtp m0007Form = new M0007_MailSmtp();
                m0007Form.ShowDialogForm(this);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        protected virtual void menuAccount_Click(object sender, EventArgs e)
        {
            try
            {
                M0004_Dialog m0004Form = new M0004_Dialog();
                // ログインユーザの個人設定を編集する旨を設定
                m0004Form.LoginUserEdit = true;
                m0004Form.ShowDialogForm(this);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        private void menuList_Click(object sender, EventArgs e)
        {
            try
            {
                // All four view menu items go through changeDispMode, which also updates their
                // check marks.
                changeDispMode(DispMode.LIST);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        private void menuImageL_Click(object sender, EventArgs e)
        {
            try
            {
                changeDispMode(DispMode.IMAGEL);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        private void menuImageM_Click(object sender, EventArgs e)
        {
            try
            {
                changeDispMode(DispMode.IMAGEM);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        private void menuImageS_Click(object sender, EventArgs e)
        {
            try
            {
                changeDispMode(DispMode.IMAGES);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
    }
}

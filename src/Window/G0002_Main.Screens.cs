/*
 * Handles the main window's menu, tree, result-grid and thumbnail events that open other screens,
 * export CSV and accept dropped files. Most handlers clear StatusMessage, take their context from
 * lastSearchFolder, currentSearchFolder, selectedIds or the tree node passed as sender, and route
 * exceptions to ShowException. The openG0008 to openG0020 helpers scan ChildWindows for an
 * undisposed window with the same GamenId and, except for G0008, the same record or folder id, and
 * activate it instead of creating another. Server calls go through DmsWebRequest and block on
 * Task.Result on the UI thread. A grid double click only sets a flag, and the MouseUp that follows
 * opens the properties once the selection has been updated.
 */
namespace DrawingManagement.Window
{
    using DrawingManagement.Common;
    using DrawingManagement.Form;
    using DrawingManagementCommon;
    using DrawingManagementCommon.Common;
    using DrawingManagementCommon.Const;
    using DrawingManagementCommon.Data;
    using DrawingManagementCommon.Files;
    using DrawingManagementCommon.FormControl;
    using DrawingManagementCommon.Lang;
    using DrawingManagementCommon.Node;
    using DrawingManagementCommon.Option;
    using DrawingManagementCommon.Trans;
    using DrawingManagementCommon.Window;
    using FarPoint.Win.Spread;
    using FarPoint.Win.Spread.CellType;
    using Stec.Common.Exception;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    public partial class G0002_Main : DmsBaseForm
    {
        #region イベント

        /// <summary>
        /// Only search folders react, and only when the double click hits the node's image or
        /// label, so double clicks on the expand glyph or on blank space do not switch the view.
        /// A saved search opens in the condition window (G0003_Search).
        /// </summary>
        private void Tree_Search_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                if (e.Node is DmsNodeItem)
                {
                    DmsNodeItem node = (DmsNodeItem)e.Node;
                    if (node == null)
                    {
                        return;
                    }

                    // The node's TreeView is null when the node is not attached to a tree, and the
                    // hit test below needs the tree.
                    TreeView tree = node.TreeView;
                    if (tree == null)
                    {
                        return;
                    }

                    if (node.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.FILTER_ITEM)
                    {
                        // e.Location is in the tree's client coordinates, which HitTest expects;
                        // only Image or Label means the node itself was hit, while the expand
                        // glyph, indent or empty row space give other locations and fall through.
                        TreeViewHitTestInfo info = tree.HitTest(e.Location);
                        if (info.Location == TreeViewHitTestLocations.Image || info.Location == TreeViewHitTestLocations.Label)
                        {
                            // Opens in Normal mode with the folder's own id, its parent folder id
                            // and its owner, so the condition window loads that saved search.
                            this.openG0003(DmsCommonConstValue.MODE.Normal, node.FOLDER_ID, node.PFOLDER_ID, node.FOLDER_OWNER);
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
        /// Virtual so derived main windows can replace the sync action; the upload of edited files
        /// is done by the shared DmsCommand instance with this form passed in.
        /// </summary>
        protected virtual void Btn_Sync_Click(object sender, EventArgs e)
        {
            try
            {
                DmsCommand.GetInstance().UploadEditedFiles(this, null);
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }



        /// <summary>
        /// 検索フォルダのCSV出力イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuCsv_Click(object sender, EventArgs e)
        {
            try
            {
                this.StatusMessage = "";
                // With no current search folder the click does nothing beyond clearing the status
                // line.
                if (currentSearchFolder != null)
                {
                    this.csvOutputProc(currentSearchFolder);
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// ツリー(ToDo)のCSV出力イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tree_CsvOutput(object sender, EventArgs e)
        {
            try
            {
                this.StatusMessage = "";

                // The sender is the tree node the menu was raised for, not a control; a sender of
                // any other type throws InvalidCastException, which the catch below reports.
                DmsNodeItem node = (DmsNodeItem)sender;
                this.csvOutputProc(node);
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// CSV出力実行
        /// </summary>
        /// <param name="node"></param>
        protected virtual void csvOutputProc(DmsNodeItem node)
        {
            // Steps: choose a target file, let SetCSVOutputParamsMain fill in the request,
            // download the CSV to that path, then open it. Cancelling the dialog ends the method
            // without any server call.
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.FileName = "";
            // With AddExtension and the single csv filter, a name typed without an extension gets
            // .csv appended, e.g. "list" becomes "list.csv".
            dialog.AddExtension = true;
            dialog.Filter = "csv file (*.csv)|*.csv";

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                using (DmsWebRequest req = new DmsWebRequest(this))
                {
                    // Parameters are set through a virtual hook so derived screens can send a
                    // different API or folder data while keeping the same download steps.
                    this.SetCSVOutputParamsMain(req, node);

                    // ダウンロード処理を実行
                    Task<bool> res = req.DoDownload(Path.GetDirectoryName(dialog.FileName), Path.GetFileName(dialog.FileName), true, false);
                    // DoDownload takes directory and file name separately, so the chosen path is
                    // split (C:\out\list.csv gives C:\out and list.csv). Reading Result blocks the
                    // UI thread until the download ends, and the file is opened only when it
                    // reports success.
                    if (res.Result)
                    {
                        DmsRecordFile.OpenPath(dialog.FileName);
                    }
                }
            }
        }

        protected virtual void SetCSVOutputParamsMain(DmsWebRequest req, DmsNodeItem node)
        {
            // Folder_Type is sent as the enum's integer value, and GamenType "Main" tells the
            // CsvOutput API which screen is asking.
            req.WebAPI = CustomWebAPI.CsvOutput;
            req.SetParams("Folder_Id", node.FOLDER_ID);
            req.SetParams("Folder_Type", (int)node.FOLDER_TYPE);
            req.SetParams("GamenType", "Main");
        }


        /// <summary>
        /// Decides whether the G0007 form may be shown and displays any blocking message itself; it
        /// never shows or disposes frm, so the caller must do one or the other based on the return
        /// value.
        /// </summary>
        public bool openG0007(G0007_Shinsei frm)
        {
            // 引数が正しいかどうか？
            if (!frm.PreArgsCheck())
            {
                DMSMessageBox.ShowMessage("E0010");
                return false;
            }

            // PreCheck runs only after the argument check passes; PreMessageId, PreMessageArgs and
            // PreErrorList are read after it.
            frm.PreCheck();
            bool retVal = true;

            // エラーメッセージがある場合は申請区分画面を表示せずにメッセージを表示する
            if (!string.IsNullOrWhiteSpace(frm.PreMessageId))
            {
                // E0060 is the only message that still returns true: it is shown with the 図面_02
                // label and the caller then opens the form anyway.
                if ("E0060" == frm.PreMessageId)
                {
                    DMSMessageBox.ShowMessage(frm.PreMessageId, DmsLanguage.GetText(LabelId.図面_02));
                }
                else if ("E0101" == frm.PreMessageId)
                {
                    DMSMessageBox.ShowMessage(frm.PreMessageId, DmsLanguage.GetText(LabelId.続編_12));
                    retVal = false;
                }
                else
                {
                    // Any other id is shown with the form's own message arguments and blocks the
                    // form.
                    DMSMessageBox.ShowMessage(frm.PreMessageId, frm.PreMessageArgs);
                    retVal = false;
                }
            }
            // エラー一覧がある場合は一括エラーを表示して申請区分画面を表示しない
            else
            {
                // Reached only when there is no message id, so a message id takes precedence and
                // the bulk error list is never shown alongside it.
                if (frm.PreErrorList.Count > 0)
                {
                    DMSMessageBox.ShowProccessErrorBulk(DmsLanguage.GetText(LabelId.続編_12), frm.PreErrorList);
                    retVal = false;
                }
            }

            return retVal;

        }


        /// <summary>
        /// Sender is the tree node the menu was opened on. Nodes of type シリーズ品番エリア or シリーズ品番フォルダ
        /// hand the node Name to G0007, other nodes hand record ids; in both cases openG0007
        /// decides whether the form is shown modally or disposed unshown.
        /// </summary>
        protected virtual void Tree_Todo_Shinsei(object sender, EventArgs e)
        {
            try
            {
                this.StatusMessage = "";

                DmsNodeItem node = (DmsNodeItem)sender;
                List<string> recordIds = new List<string>();

                // シリーズ品番エリア・シリーズ品番フォルダの場合、シリーズIDを使用して申請処理を実行
                if (node.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.シリーズ品番エリア || node.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.シリーズ品番フォルダ)
                {
                    G0007_Shinsei frm = new G0007_Shinsei(node.Name);
                    if (this.openG0007(frm))
                    {
                        frm.ShowDialogForm(this);
                    }
                    else
                    {
                        // Disposed here because the form was constructed but never shown when
                        // openG0007 returns false.
                        frm.Dispose();
                    }

                }
                else
                {
                    // Checked nodes are collected from the whole Tree_Todo tree, not only below
                    // the clicked node: with A and C checked and the menu opened on B, G0007 gets
                    // A and C but not B.
                    recordIds = this.getCheckedRecordId(Tree_Todo.TreeControl.Nodes);
                    if (recordIds.Count == 0)
                    {
                        // With nothing checked, the clicked node alone is used.
                        recordIds.Add(node.RECORD_ID);
                    }

                    // 申請区分設定(G0007)を表示する
                    G0007_Shinsei frm = new G0007_Shinsei(recordIds.ToArray());

                    if (this.openG0007(frm))
                    {
                        // 申請区分設定(G0007)を表示する
                        frm.ShowDialogForm(this);
                    }
                    else
                    {
                        frm.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// Depth-first walk over the collection and all descendants: a checked node's RECORD_ID is
        /// added before those of its children, and unchecked parents are still searched. A null
        /// collection gives an empty list; every checked node must be a DmsNodeItem or the cast
        /// throws.
        /// </summary>
        protected virtual List<string> getCheckedRecordId(TreeNodeCollection nodelist)
        {
            List<string> recordIds = new List<string>();
            if (nodelist != null)
            {
                foreach (TreeNode node in nodelist)
                {
                    if (node.Checked)
                    {
                        DmsNodeItem dmsNode = (DmsNodeItem)node;
                        recordIds.Add(dmsNode.RECORD_ID);
                    }
                    recordIds.AddRange(this.getCheckedRecordId(node.Nodes));
                }
            }
            return recordIds;
        }

        private void menuManual_Click(object sender, EventArgs e)
        {
            // The manual is fetched as an ordinary record whose id comes from SystemVariable, at
            // revision number 0.
            string manualRecordId = SystemVariable.ManualRecordId;

            DmsRecordFile record = new DmsRecordFile();
            record.RECORD_ID = manualRecordId;
            record.KAITEI_NO = 0;
            if (record.DownloadPdf(this, true, false, false))
            {
                // The local path is joined from the folder and file name that the download stored
                // on the record.
                string filename = record.Hidden_PdfPath + Path.DirectorySeparatorChar + record.Hidden_PdfFileName;

                DmsRecordFile.OpenPath(filename);
            }
        }

        private void menuVersion_Click(object sender, EventArgs e)
        {
            Popup.P0004_Splash frm = new Popup.P0004_Splash();
            frm.ShowDialog(this);
        }

        private void menuLanguage_Click(object sender, EventArgs e)
        {
            Popup.P0003_Language frm = new Popup.P0003_Language();
            frm.ShowDialog(this);
        }

        private void menuServerSettings_Click(object sender, EventArgs e)
        {
            // The dialog is pre-filled with the saved server URL and secure flag; only OK writes
            // them back, and Save persists them to the application settings. Cancel leaves the
            // stored values untouched.
            ServerSettingWindow window = new ServerSettingWindow(true);
            window.ConnectUrl = global::DrawingManagement.Properties.Settings.Default.WebAPI_Server;
            window.SecureFlg = global::DrawingManagement.Properties.Settings.Default.WebAPI_SecureFlg;
            if (window.ShowDialog(this) == DialogResult.OK)
            {
                global::DrawingManagement.Properties.Settings.Default.WebAPI_Server = window.ConnectUrl;
                global::DrawingManagement.Properties.Settings.Default.WebAPI_SecureFlg = window.SecureFlg;
                global::DrawingManagement.Properties.Settings.Default.Save();
            }


        }

        /// <summary>
        /// 契約書付図面メニューイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuKeiyakusyoNotice_Click(object sender, EventArgs e)
        {
            this.StatusMessage = "";

            // The menu does nothing unless OptionSettings.IsKeiyakusyoKanri returns true.
            if (!OptionSettings.IsKeiyakusyoKanri()) return;

            try
            {
                this.StatusMessage = "";

                G0021_KeiyakusyoNotice frm = new G0021_KeiyakusyoNotice();
                frm.ShowDialogForm(this);

            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }


        #endregion

        /// <summary>
        /// 採番画面表示処理
        /// </summary>
        /// <param name="files"></param>
        /// <returns></returns>
        protected virtual async Task<bool> openG0005DropOpen(string[] files)
        {
            // Both ids stay empty unless set from lastSearchFolder below: a カスタム folder sets only
            // the attribute group id, a 検索 folder sets both, and any other type or no folder sets
            // neither. Task.Yield moves the rest onto a later UI-thread message, so the awaiting
            // DragDrop handler returns to the drag source before any modal form opens.
            string zokusei_group_id = "";
            string folder_id = "";

            // 画面が表示されるのを待つため、戻りの直前でメッセージが表示されるようにする
            await Task.Yield();

            // 表示対象フォルダからプロパティ画面が求めるパラメータを取得
            if (this.lastSearchFolder != null)
            {
                if (this.lastSearchFolder.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.カスタム
                    || this.lastSearchFolder.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.検索)
                {
                    zokusei_group_id = this.lastSearchFolder.ZOKUSEI_GROUP_ID;
                }
                if (this.lastSearchFolder.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.検索)
                {
                    folder_id = this.lastSearchFolder.FOLDER_ID;
                }
            }

            // IsSaiban selects the numbering form G0005, shown modally and disposed after it
            // closes; otherwise G0004 is opened through OpenG0004 with the files and false as its
            // last argument, where menuAdd_Click passes true. The method always returns true.
            if (OptionSettings.IsSaiban())
            {
                // 採番画面を起動-ShowDialog
                G0005_SaibanToroku frm = new G0005_SaibanToroku();
                frm.prmZokuseiGroupId = zokusei_group_id;
                frm.prmFolderId = folder_id;
                frm.prmFileList = files;
                frm.ShowDialogForm(this);
                frm.Dispose();
            }
            else
            {
                // プロパティ画面を起動
                G0004_Property frm = new G0004_Property(files, zokusei_group_id, folder_id, false);
                this.OpenG0004(frm);
            }

            return true;
        }

        /// <summary>
        /// async void so it can await openG0005DropOpen; the handler returns to its caller at that
        /// await, and this try/catch still reports exceptions raised before or after it.
        /// </summary>
        protected virtual async void sprResult_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data != null && e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    // チェックOKのファイル一覧
                    List<string> fileOk = new List<string>();

                    // ドラッグされたファイルを取得する
                    foreach (string filepath in (string[])e.Data.GetData(DataFormats.FileDrop, false))
                    {
                        FileInfo fileInfo;
                        // Each dropped path is screened by DmsFileCheck.CheckFile; rejected files
                        // are skipped silently, and if none pass nothing else happens, not even
                        // clearing the status line.
                        if (DmsFileCheck.CheckFile(filepath, out fileInfo, false))
                        {
                            fileOk.Add(filepath);
                        }
                    }
                    if (fileOk.Count == 0)
                    {
                        return;
                    }
                    string[] files = fileOk.ToArray();

                    this.StatusMessage = "";

                    // 編集中フォルダかどうか
                    bool isTempDisp = false;
                    // The target depends on the folder shown: a 編集中 folder receives the files
                    // directly by upload, while any other or no folder goes to numbering or
                    // property entry, which first requires HasSaibanAuth.
                    if (this.lastSearchFolder != null)
                    {
                        if (this.lastSearchFolder.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.編集中)
                        {
                            isTempDisp = true;
                        }
                    }
                    if (!isTempDisp)
                    {
                        // 一時表示フォルダ以外
                        bool hasAuthority = DmsCommand.GetInstance().HasSaibanAuth(this);
                        if (hasAuthority)
                        {
                            await this.openG0005DropOpen(files);
                        }
                        else
                        {
                            // Without that authority E0101 is shown with the 検索 label and no form
                            // is opened.
                            DMSMessageBox.ShowMessage("E0101", new string[] { DmsLanguage.GetText(LabelId.検索) });
                        }
                    }
                    else
                    {
                        // 一時表示フォルダ
                        try
                        {
                            Cursor.Current = Cursors.WaitCursor;

                            using (DmsWebRequest req = new DmsWebRequest(this))
                            {
                                req.WebAPI = WebAPIDefine.FileUpload;
                                req.ProcId = ProcDefine.編集中の図面に追加;

                                // The whole current folder object is sent via getData so the
                                // server knows which 編集中 folder receives the files.
                                req.SetParams("Folder", lastSearchFolder.getData());
                                req.ProcName = DmsLanguage.GetText(LabelId.セット);

                                List<string> fileList = new List<string>();
                                fileList = new List<string>(files);

                                // The upload is blocked on with Result inside this async handler,
                                // so the UI waits here under the wait cursor until it finishes.
                                Task<bool> res = req.FileuploadAsync(fileList, true);
                                if (res.Result)
                                {
                                    // An empty ResMessageId means the request as a whole
                                    // succeeded; per-file failures still come back in ErrorFiles
                                    // and are shown together in place of the completion message
                                    // I0001.
                                    if (string.IsNullOrWhiteSpace(req.ResMessageId))
                                    {
                                        // 登録エラーが無い場合処理を続ける
                                        var errorList = req.DeserializeObject<List<DmsRecordFile>>("ErrorFiles");
                                        if (errorList != null && errorList.Count > 0)
                                        {
                                            DMSMessageBox.ShowProccessErrorBulk(req.ProcName, errorList);
                                        }
                                        else
                                        {
                                            // 編集完了
                                            DMSMessageBox.ShowMessage("I0001", req.ProcName);
                                        }

                                        // On success Refresh gets an empty folder type list; on
                                        // E0010 it gets the 編集中 type instead, and any other
                                        // message id skips refreshing.
                                        this.Refresh(new List<DmsCommonConstValue.FOLDER_TYPE>());
                                    }
                                    else if (req.ResMessageId == "E0010")
                                    {
                                        this.Refresh(DmsCommonConstValue.FOLDER_TYPE.編集中);
                                    }
                                }
                            }
                        }
                        finally
                        {
                            // Restored in finally so an exception from the request does not leave
                            // the wait cursor showing.
                            Cursor.Current = Cursors.Default;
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
        /// True when any child window is a G0005 form; the loop does not stop at the first match,
        /// and the result goes to the debug log on every call.
        /// </summary>
        protected bool isOpenSaiban()
        {
            bool ret = false;
            foreach (var ChildWin in this.ChildWindows)
            {
                if (ChildWin is G0005_SaibanToroku)
                {
                    ret = true;
                }
            }

            Stec.Common.Log.StecLogger.Debug("採番画面 OpenCheck :" + ret);

            return ret;
        }

        /// <summary>
        /// Activates every open G0005 child; with none open it does nothing.
        /// </summary>
        protected void activeSaibanForm()
        {
            foreach (var ChildWin in this.ChildWindows)
            {
                if (ChildWin is G0005_SaibanToroku)
                {
                    DmsCommand.ActivateForm(ChildWin);
                }
            }
        }


        /// <summary>
        /// Uses the same id rules as openG0005DropOpen but passes no files: G0005 receives only the
        /// ids, and G0004 gets an empty file array with true as its last argument.
        /// </summary>
        protected virtual void menuAdd_Click(object sender, EventArgs e)
        {
            try
            {
                this.StatusMessage = "";

                string zokusei_group_id = "";
                string folder_id = "";
                if (this.lastSearchFolder != null)
                {
                    if (this.lastSearchFolder.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.検索
                        || this.lastSearchFolder.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.カスタム)
                    {
                        zokusei_group_id = this.lastSearchFolder.ZOKUSEI_GROUP_ID;
                    }
                    if (this.lastSearchFolder.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.検索)
                    {
                        folder_id = this.lastSearchFolder.FOLDER_ID;
                    }
                }

                if (OptionSettings.IsSaiban())
                {
                    // 採番画面を起動
                    G0005_SaibanToroku frm = new G0005_SaibanToroku();
                    frm.prmZokuseiGroupId = zokusei_group_id;
                    frm.prmFolderId = folder_id;
                    frm.ShowDialogForm(this);
                    frm.Dispose();
                }
                else
                {
                    // プロパティ画面を起動
                    G0004_Property frm = new G0004_Property(new string[0], zokusei_group_id, folder_id, true);
                    this.OpenG0004(frm);
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }

        }

        /// <summary>
        /// Sender is the tree node the command was raised on. A non-empty ZOKUSEI_GROUP_ID on the
        /// node is kept, with the folder id taken from the node only when it is a 検索 folder; a
        /// blank one falls back to lastSearchFolder with the same rules as menuAdd_Click.
        /// </summary>
        protected virtual void Tree_System_AddNewLy(object sender, EventArgs e)
        {
            try
            {
                this.StatusMessage = "";

                string zokusei_group_id = "";
                string record_id = "";
                string folder_id = "";
                if (sender != null)
                {
                    if (sender is DmsNodeItem)
                    {
                        DmsNodeItem work_select = (DmsNodeItem)sender;
                        zokusei_group_id = work_select.ZOKUSEI_GROUP_ID;
                        record_id = work_select.RECORD_ID;
                        if (string.IsNullOrWhiteSpace(zokusei_group_id)) //親からプロパティ取得
                        {
                            if (this.lastSearchFolder != null)
                            {
                                if (this.lastSearchFolder.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.検索
                                    || this.lastSearchFolder.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.カスタム)
                                {
                                    zokusei_group_id = this.lastSearchFolder.ZOKUSEI_GROUP_ID;
                                }
                                if (this.lastSearchFolder.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.検索) { folder_id = this.lastSearchFolder.FOLDER_ID; }
                            }
                        }
                        else
                        {
                            if (work_select.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.検索
                                || work_select.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.カスタム)
                            {
                                zokusei_group_id = work_select.ZOKUSEI_GROUP_ID;
                            }
                            if (work_select.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.検索) { folder_id = work_select.FOLDER_ID; }
                        }
                    }
                }

                if (OptionSettings.IsSaiban())
                {
                    // 採番画面を起動
                    G0005_SaibanToroku frm = new G0005_SaibanToroku();
                    frm.prmZokuseiGroupId = zokusei_group_id;
                    frm.prmFolderId = folder_id;
                    // The node's RECORD_ID is passed as a one-element list; if the sender was not
                    // a DmsNodeItem the list holds one empty string. The G0004 branch does not
                    // receive the record id.
                    frm.prmRecordIdList = new string[] { record_id };
                    frm.ShowDialogForm(this);
                    frm.Dispose();
                }
                else
                {
                    // プロパティ画面を起動
                    G0004_Property frm = new G0004_Property(new string[0], zokusei_group_id, folder_id, true);
                    this.OpenG0004(frm);
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }

        }

        private void menuLinkToDown_Click(object sender, EventArgs e)
        {
            try
            {
                this.StatusMessage = "";
                // Only the first selected record is used when several rows are selected; an empty
                // selection does nothing.
                if (this.selectedIds.Length != 0)
                {
                    this.openG0009(this.selectedIds[0]);
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// One window per record id: an undisposed G0009 for the same id is activated instead of a
        /// new one being created. Children with this GamenId are cast to G0009_SeiTenkai, so that
        /// id and form type must go together. Otherwise a new form for the id is created and shown
        /// with ShowForm.
        /// </summary>
        protected virtual void openG0009(string recordId)
        {
            bool opened = false;
            foreach (DmsBaseForm child in this.ChildWindows)
            {
                if (child.GamenId == DmsCommonConstValue.FormId.正逆展開図連携_下流展開 && !child.IsDisposed)
                {
                    if (((G0009_SeiTenkai)child).pRecordId == recordId)
                    {
                        opened = true;
                        DmsCommand.ActivateForm(child);
                    }
                }
            }

            if (!opened)
            {
                G0009_SeiTenkai frm = new G0009_SeiTenkai();
                frm.pRecordId = recordId;
                frm.ShowForm(this, true);
            }
        }

        private void menuLinkToUp_Click(object sender, EventArgs e)
        {
            try
            {
                this.StatusMessage = "";
                if (this.selectedIds.Length != 0)
                {
                    this.openG0010(this.selectedIds[0]);
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// Same one-window-per-record rule as openG0009, matched on the upstream GamenId and
        /// G0010_GyakuTenkai.pRecordId.
        /// </summary>
        protected virtual void openG0010(string recordId)
        {
            bool opened = false;
            foreach (DmsBaseForm child in this.ChildWindows)
            {
                if (child.GamenId == DmsCommonConstValue.FormId.正逆展開図連携_上流展開 && !child.IsDisposed)
                {
                    if (((G0010_GyakuTenkai)child).pRecordId == recordId)
                    {
                        opened = true;
                        DmsCommand.ActivateForm(child);
                    }
                }
            }

            if (!opened)
            {
                G0010_GyakuTenkai frm = new G0010_GyakuTenkai();
                frm.pRecordId = recordId;
                frm.ShowForm(this, true);
            }
        }

        private void menuSetLink_Click(object sender, EventArgs e)
        {
            try
            {
                this.StatusMessage = "";
                if (this.selectedIds.Length != 0)
                {
                    this.openG0011(this.selectedIds[0]);
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// Same one-window-per-record lookup as openG0009, for G0011_Link forms.
        /// </summary>
        private void openG0011(string recordId)
        {
            bool opened = false;
            foreach (DmsBaseForm child in this.ChildWindows)
            {
                if (child.GamenId == DmsCommonConstValue.FormId.G0011 && !child.IsDisposed)
                {
                    if (((G0011_Link)child).pRecordId == recordId)
                    {
                        opened = true;
                        DmsCommand.ActivateForm(child);
                    }
                }
            }

            if (!opened)
            {
                G0011_Link frm = new G0011_Link();
                frm.pRecordId = recordId;
                frm.ShowForm(this, true);
            }
        }

        /// <summary>
        /// 通達設定を開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tree_OpenPushSetting(object sender, EventArgs e)
        {
            // The tree route opens G0015 for whichever node the menu was raised on, whereas
            // menuSetNotification_Click acts only when the shown folder is a 検索フォルダ.
            try
            {
                if (sender is DmsNodeItem)
                {
                    DmsNodeItem node = (DmsNodeItem)sender;
                    this.openG0015(node.FOLDER_ID);
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// 図面等通達設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuSetNotification_Click(object sender, EventArgs e)
        {
            try
            {
                this.StatusMessage = "";
                if (this.lastSearchFolder != null)
                {
                    // Any other folder type, or no folder, leaves the click without effect apart
                    // from the cleared status line.
                    if (this.lastSearchFolder.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.検索フォルダ)
                    {
                        this.openG0015(this.lastSearchFolder.FOLDER_ID);
                    }
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// G0015画面オープン
        /// </summary>
        /// <param name="folderId"></param>
        private void openG0015(string folderId)
        {
            // One window per folder id, matched on GamenId and prmFolderId as openG0009 does for
            // record ids.
            bool opened = false;
            foreach (DmsBaseForm child in this.ChildWindows)
            {
                if (child.GamenId == DmsCommonConstValue.FormId.図面等通達設定 && !child.IsDisposed)
                {
                    if (((G0015_MailSetting)child).prmFolderId == folderId)
                    {
                        opened = true;
                        DmsCommand.ActivateForm(child);
                    }
                }
            }

            if (!opened)
            {
                G0015_MailSetting frm = new G0015_MailSetting();
                frm.prmFolderId = folderId;
                frm.ShowForm(this, true);
            }
        }


        private void Tree_OpenMailNoticeSetting(object sender, EventArgs e)
        {
            try
            {
                if (sender is DmsNodeItem)
                {
                    DmsNodeItem node = (DmsNodeItem)sender;
                    this.openG0020(node.FOLDER_ID);
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }



        private void menuMailNoticeSetting_Click(object sender, EventArgs e)
        {
            try
            {
                this.StatusMessage = "";
                if (this.lastSearchFolder != null)
                {
                    // As in menuSetNotification_Click, only a shown folder of type 検索フォルダ opens
                    // the setting.
                    if (this.lastSearchFolder.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.検索フォルダ)
                    {
                        this.openG0020(this.lastSearchFolder.FOLDER_ID);
                    }
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// G0020画面オープン
        /// </summary>
        /// <param name="folderId"></param>
        private void openG0020(string folderId)
        {
            // Unlike the other openers, the server is asked about the folder even after an
            // existing window was activated. A non-empty ResMessageId becomes a LogicException
            // (E0112 and E0118 with fixed labels, others with the server's arguments) that the
            // calling handler's catch shows, and no new form is created; if the request itself
            // reports failure, no exception is raised and the form opens as usual.
            bool opened = false;

            //フォルダがある場合のみオープン
            foreach (DmsBaseForm child in this.ChildWindows)
            {
                if (child.GamenId == DmsCommonConstValue.FormId.図面更新通知設定 && !child.IsDisposed)
                {
                    if (((G0020_MailNoticeSetting)child).prmFolderId == folderId)
                    {
                        opened = true;
                        DmsCommand.ActivateForm(child);
                    }
                }
            }
            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                req.WebAPI = WebAPIDefine.GetMailNoticeFolder;
                req.ProcId = ProcDefine.図面更新通知設定参照;
                req.Language = SystemVariable.ApplicationLanguage;
                req.ProcName = DmsLanguage.GetText(LabelId.図面更新通知設定参照);

                req.SetParams("FolderId", folderId);

                // Result blocks the UI thread until the server answers.
                Task<bool> res = req.DoPostAsync(false, "");
                if (res.Result)
                {
                    if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        if (req.ResMessageId == "E0112")
                        {
                            throw new LogicException("E0112", DmsLanguage.GetText(LabelId.フォルダ), DmsLanguage.GetText(LabelId.通知設定));

                        }
                        else if (req.ResMessageId == "E0118")
                        {
                            throw new LogicException("E0118", DmsLanguage.GetText(LabelId.通知設定));

                        }
                        else
                        {
                            throw new LogicException(req.ResMessageId, req.ResMessageArgs);

                        }
                    }
                }
            }

            if (!opened)
            {
                G0020_MailNoticeSetting frm = new G0020_MailNoticeSetting();
                frm.prmFolderId = folderId;
                frm.ShowForm(this, true);
            }
        }

        private void menuProgress_Click(object sender, EventArgs e)
        {
            try
            {
                this.StatusMessage = "";
                this.openG0008();
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// Only one progress window exists at a time regardless of context: any undisposed child
        /// with this GamenId is activated.
        /// </summary>
        private void openG0008()
        {
            bool opened = false;
            foreach (DmsBaseForm child in this.ChildWindows)
            {
                if (child.GamenId == DmsCommonConstValue.FormId.状況確認 && !child.IsDisposed)
                {
                    opened = true;
                    DmsCommand.ActivateForm(child);
                }
            }

            if (!opened)
            {
                G0008_Indicater frm = new G0008_Indicater();
                frm.ShowForm(this, true);
            }

        }

        /// <summary>
        /// 一覧のダブルクリック時にプロパティを表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sprResult_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            // Header double clicks get the grid's default handling and set no flag, so they never
            // open properties.
            if (e.ColumnHeader)
            {
                return;
            }

            // Cancel suppresses the grid's own double-click handling for data cells;
            // sprResult_MouseUp opens the properties from this flag once the row selection has
            // been updated.
            e.Cancel = true;
            this.issprdblclicked = true;
        }


        private void sprResult_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // ダブルクリック後の場合、プロパティを表示
                if (issprdblclicked)
                {
                    // 行が選択されてからプロパティを表示
                    if (this.getSelectedRecordIds(true))
                    {
                        menuProperties_Click(sender, e);
                    }
                }
                // Cleared on every mouse up, so only the mouse up that follows a double click
                // opens properties, even when no record could be selected.
                issprdblclicked = false;

            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// Only file drops are accepted; the record id list that sprResult_CellClick drags is not
        /// FileDrop data, so it shows no-drop over the grid.
        /// </summary>
        private void sprResult_DragOver(object sender, DragEventArgs e)
        {
            // ファイルである時
            bool result = e.Data != null && e.Data.GetDataPresent(DataFormats.FileDrop);

            if (result)
            {
                e.Effect = DragDropEffects.All;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }


        private void sprResult_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                }

                if (e.Button == MouseButtons.Left)
                {
                    if (e.ColumnHeader)
                    {
                        // A left click on a column header sorts by that column through
                        // searchCustomSort instead of selecting.
                        searchCustomSort(e.Column);
                    }
                    else
                    {
                        // getSelectedRecordIds(true) refreshes selectedIds from the grid before
                        // the clicked row is tested against it.
                        if (getSelectedRecordIds(true))
                        {
                            if (this.selectedIds.Length != 0)
                            {
                                // 図面管理No.を取得する
                                DataRow item = ((DataTable)this.sprResult.DataSource).Rows[e.Row];
                                string recordId = item[TBW_RECORD.RECORD_ID.ToString()].ToString();

                                // D&D
                                if (this.selectedIds.Contains(recordId))
                                {
                                    List<string> extractNodeKeys = new List<string>();
                                    // The ids are copied into a new list so the drag payload is a
                                    // separate object from the selectedIds array.
                                    extractNodeKeys.AddRange(this.selectedIds);
                                    this.sprResult.DoDragDrop(extractNodeKeys, DragDropEffects.All);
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

        private void Pnl_Thumbnail_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        private void Thumbnail_DoubleClick(object sender, MouseEventArgs e)
        {
            // Properties open only when the selection could be read; null is passed as the event
            // args.
            if (this.getSelectedRecordIds(true))
            {
                menuProperties_Click(sender, null);
            }
        }

        protected virtual void ThumbnailListView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.getSelectedRecordIds(true))
                {
                    // マウスカーソルを砂時計に変更
                    try
                    {
                        // The wait cursor covers the property load, and finally restores it before
                        // the outer catch shows any error.
                        Cursor.Current = Cursors.WaitCursor;
                        // プロパティを表示
                        menuProperties_Click(sender, e);
                    }
                    finally
                    {
                        // マウスカーソルを元に戻す
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }
    }
}

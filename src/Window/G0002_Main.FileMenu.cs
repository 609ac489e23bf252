/*
 * Handles the main window's folder-tree actions: deleting a folder, accepting drops onto the
 * check-in tree and the folder-link tree, and forwarding file-menu commands for the selected
 * record IDs, mostly to the DmsCommand singleton. The DragOver handlers store the node under the
 * pointer in the shared dropNode field, and the matching DragDrop handler then uses it as the
 * target, so a drop relies on an earlier DragOver. Server calls go through a DmsWebRequest: the
 * handler waits on the task's Result and then reads ResMessageId and the error lists in the
 * response. After a change succeeds, the Refresh overloads and refresh reload the affected
 * convenience-folder trees and search the displayed folder again, either directly or through
 * asyncProcRefresh.
 */
using DrawingManagement.Common;
using DrawingManagement.Form;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Node;
using DrawingManagementCommon.Trans;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Option;

namespace DrawingManagement.Window
{
    public partial class G0002_Main : DmsBaseForm
    {
        /// <summary>
        /// 親画面を更新する
        /// </summary>
        /// <param name="type"></param>
        private async void refreshChangedTree(DmsCommonConstValue.FOLDER_TYPE type)
        {
            // foldertree更新及び再検索処理は、指示判定外のため、一旦まつ
            await Task.Yield();
            // Task.Yield hands control back to the caller first, so on the UI thread the
            // refreshTree call runs later from the message loop, after the current handler has
            // finished. Both flags are passed as false.
            refreshTree(type, false, false);
        }


        /// <summary>
        /// フォルダ削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tree_Search_DeleteFolder(object sender, EventArgs e)
        {
            // The sender must be the DmsNodeItem being deleted; a null sender or any other type
            // makes this handler do nothing.
            try
            {
                this.StatusMessage = "";

                string folderName = "";
                if (sender != null)
                {
                    if (sender is DmsNodeItem)
                    {
                        DmsNodeItem node = (DmsNodeItem)sender;
                        // Wraps the name in brackets for message I0003, so a folder named Plans is
                        // shown as [Plans].
                        folderName = string.Format("[{0}]", node.FOLDER_NAME);

                        // The node that is selected and searched if the displayed folder goes
                        // away: the next sibling if there is one, otherwise the tree parent.
                        DmsNodeItem parent;
                        if (node.NextNode != null)
                        {
                            parent = (DmsNodeItem)node.NextNode;
                        }
                        else
                        {
                            parent = (DmsNodeItem)node.Parent;
                        }

                        // The using block disposes the request once the delete call and the
                        // follow-up handling are done.
                        using (DmsWebRequest dmsWebRequest = new DmsWebRequest(this))
                        {
                            dmsWebRequest.WebAPI = WebAPIDefine.FolderDelete;
                            dmsWebRequest.ProcName = DmsLanguage.GetText(LabelId.lblDeleteFolder);
                            dmsWebRequest.SetParams("Folder", node.getData());
                            Task<bool> task = dmsWebRequest.DoPostAsync(true);
                            // Result blocks until the post completes. True plus a blank
                            // ResMessageId is the only path that removes the node from the tree.
                            if (task.Result == true)
                            {
                                if (string.IsNullOrWhiteSpace(dmsWebRequest.ResMessageId))
                                {
                                    List<string> removedFolderIdList = new List<string>();
                                    // IDs are gathered only when a search has been run, because
                                    // the list is only used to test lastSearchFolder below.
                                    if (this.lastSearchFolder != null)
                                    {
                                        // Collects the deleted folder and every folder below it,
                                        // so that a search showing any subfolder is also caught.
                                        getRemovedFolderIdList(node, ref removedFolderIdList);
                                    }

                                    // ゴミ箱の場合、フォルダだけ削除される。
                                    node.Remove();
                                    DMSMessageBox.ShowMessage("I0003", folderName);

                                    if (this.lastSearchFolder != null)
                                    {
                                        // When the folder in the last search was deleted, directly
                                        // or as a subfolder, selects the substitute node and
                                        // searches it so the list no longer shows the removed
                                        // folder.
                                        if (removedFolderIdList.Contains(this.lastSearchFolder.FOLDER_ID))
                                        {
                                            parent.TreeView.SelectedNode = parent;
                                            search(parent);
                                            parent.TreeView.Focus();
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
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// フォルダ削除時、削除されるフォルダ(登録したフォルダもサブフォルダも)のフォルダIDを取得
        /// </summary>
        /// <param name="target"></param>
        /// <param name="folderIdList"></param>
        private void getRemovedFolderIdList(DmsNodeItem target, ref List<string> folderIdList)
        {
            // Depth-first walk that adds the target before its children. For A with children B and
            // C, where C holds D, the list becomes A, B, C, D.
            if (target == null)
                return;

            folderIdList.Add(target.FOLDER_ID);

            // A node with no child collection ends the walk at that node.
            if (target.Nodes == null)
                return;

            foreach (DmsNodeItem child in target.Nodes)
            {
                getRemovedFolderIdList(child, ref folderIdList);
            }
        }

        #region ドラッグ＆ドロップ（ドロップ）

        /// <summary>
        /// フォルダ履歴（取込）のDragDropイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tree_Temp_DragDrop(object sender, DragEventArgs e)
        {
            // Clears the status bar message left by an earlier action before the drop is handled.
            this.StatusMessage = "";

            List<string> paths = new List<string>();
            // Set when the drop is a file list rather than a list of record IDs. It selects the
            // API, the upload call and the name of the error list read below.
            bool fileFlg = false;

            // A file drop from the shell carries full paths. Only paths that pass
            // DmsFileCheck.CheckFile are kept, and the rest are skipped without a message.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                //ファイルの判定
                fileFlg = true;
                string[] sourcePaths = (string[])e.Data.GetData(DataFormats.FileDrop, false);

                paths = new List<string>();
                foreach (string sourcePath in sourcePaths)
                {
                    FileInfo fileInfo;
                    if (DmsFileCheck.CheckFile(sourcePath, out fileInfo))
                    {
                        paths.Add(sourcePath);
                    }
                }
            }
            else if (e.Data.GetDataPresent(typeof(List<string>)))
            {
                // A List<string> payload is a list of record IDs dragged within the application
                // and is sent on as is.
                paths = (List<string>)e.Data.GetData(typeof(List<string>));
            }


            try
            {
                // dropNode is the node recorded by Tree_Temp_DragOver. Without it nothing is sent.
                if (dropNode != null)
                {
                    //ファイルの時は取込へ、図番の場合は登録依頼へ
                    if (dropNode.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.CheckIn)
                    {
                        // An empty list, for example when every dropped file fails the check,
                        // sends no request.
                        if (paths.Count > 0)
                        {
                            using (DmsWebRequest dmsWebRequest = new DmsWebRequest(this))
                            {
                                // Files go to FileUpload and record IDs go to RecordImport; both
                                // use the same process ID and the same target folder data.
                                dmsWebRequest.WebAPI = (fileFlg) ? WebAPIDefine.FileUpload : WebAPIDefine.RecordImport;
                                dmsWebRequest.ProcId = ProcDefine.RegisterRecord;
                                dmsWebRequest.SetParams("Folder", dropNode.getData());
                                dmsWebRequest.ProcName = DmsLanguage.GetText(LabelId.lblProcRegisterRecord);
                                if (!fileFlg)
                                {
                                    // 図面取込以外の場合、IDsをセット。
                                    dmsWebRequest.SetParams("RecordIds", paths);

                                    // Only when the records came from a check-in folder search is
                                    // the source folder ID sent as Folder_Before.
                                    if (this.lastSearchFolder != null && this.lastSearchFolder.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.CheckIn)
                                    {
                                        // 取込み図用の特別な処理。取込み図場合、もともとのフォルダを併せて送る。
                                        dmsWebRequest.SetParams("Folder_Before", this.lastSearchFolder.FOLDER_ID);
                                    }
                                }

                                // Files are sent with FileuploadAsync using the path list, and
                                // record IDs with DoPostAsync using the parameters set above.
                                Task<bool> task = (fileFlg) ? dmsWebRequest.FileuploadAsync(paths) : dmsWebRequest.DoPostAsync(true);

                                if (task.Result == true)
                                {
                                    if (string.IsNullOrWhiteSpace(dmsWebRequest.ResMessageId))
                                    {
                                        // The failed items are read from ErrorFiles for uploads
                                        // and from ErrorList for imports. Any entries are shown
                                        // together in one message; otherwise I0001 reports
                                        // success.
                                        List<DmsRecordFile> errorResults = dmsWebRequest.DeserializeObject<List<DmsRecordFile>>((fileFlg) ? "ErrorFiles" : "ErrorList");
                                        if (errorResults != null && errorResults.Count > 0)
                                        {
                                            DMSMessageBox.ShowProccessErrorBulk(dmsWebRequest.ProcName, errorResults);
                                        }
                                        else
                                        {
                                            DMSMessageBox.ShowMessage("I0001", dmsWebRequest.ProcName);
                                        }

                                        // After a success an empty folder-type list is passed, so
                                        // no tree is named for reloading.
                                        this.Refresh(new List<DmsCommonConstValue.FOLDER_TYPE>());
                                    }
                                    else if (dmsWebRequest.ResMessageId == "E0010")
                                    {
                                        // For message E0010 only the check-in tree is reloaded.
                                        this.Refresh(DmsCommonConstValue.FOLDER_TYPE.CheckIn);
                                    }
                                }
                            }
                        }
                    }

                    // Resets the target's highlight after every drop on a node, including drops
                    // that sent nothing.
                    dropNode.BackColor = Color.White;
                }

            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// フォルダ履歴（取込）のDragOverイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tree_Temp_DragOver(object sender, DragEventArgs e)
        {
            // e.X and e.Y are screen coordinates, so they are converted to the tree's client
            // coordinates before the hit test.
            Point point = Tree_Temp.PointToClient(new Point(e.X, e.Y));
            TreeNode tn = Tree_Temp.TreeControl.GetNodeAt(point.X, point.Y);

            // Over an empty area no node is found. dropNode and e.Effect then keep their previous
            // values.
            if (tn != null)
            {
                // Resets the background of the visible nodes just above and below the pointer
                // node.
                if (tn.PrevVisibleNode != null)
                {
                    tn.PrevVisibleNode.BackColor = Color.White;
                }

                if (tn.NextVisibleNode != null)
                {
                    tn.NextVisibleNode.BackColor = Color.White;
                }

                Tree_Temp.SelectedNode = tn;
                // Stores the hovered node for Tree_Temp_DragDrop; it is also selected in the tree.
                dropNode = (DmsNodeItem)tn;

                // Only check-in nodes accept a drop, and only when the payload is a file drop or a
                // record ID list. DragDropEffects.None blocks the drop on every other node.
                if (dropNode.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.CheckIn)
                {
                    ///インポート一時フォルダにドラッグされた場合は無視
                    ///（処理不可能のため）
                    if (dropNode.FOLDER_ID.Equals("0"))
                    {
                        e.Effect = DragDropEffects.None;

                    }
                    else if (e.Data.GetDataPresent(DataFormats.FileDrop) ||
                        e.Data.GetDataPresent(typeof(List<string>)))
                    {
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

         
        }

        #endregion


        #region ドラッグ＆ドロップ（ドロップ）

        /// <summary>
        /// 便利フォルダのDragDropイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tree_Common_DragDrop(object sender, DragEventArgs e)
        {
            // Clears the status bar message before the drop is handled.
            this.StatusMessage = "";

            List<string> recordIds = new List<string>();

            // Only record ID lists are accepted here. For any other payload the list stays empty
            // and no request is sent.
            if (e.Data != null && e.Data.GetDataPresent(typeof(List<string>)))
            {
                recordIds = (List<string>)e.Data.GetData(typeof(List<string>));
            }

            try
            {
                //フォルダリンクの場合だけ処理
                if (dropNode != null && dropNode.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.FolderLink_MyFolder)
                {
                    if (recordIds.Count > 0)
                    {
                        using (DmsWebRequest dmsWebRequest = new DmsWebRequest(this))
                        {
                            // Adds the dropped records to the folder-link folder, using the same
                            // process ID as registration.
                            dmsWebRequest.WebAPI = WebAPIDefine.RecordToMyFolder;
                            dmsWebRequest.ProcId = ProcDefine.RegisterRecord;
                            dmsWebRequest.SetParams("Folder", dropNode.getData());
                            dmsWebRequest.ProcName = DmsLanguage.GetText(LabelId.lblProcRegisterRecord);

                            dmsWebRequest.SetParams("RecordIds", recordIds);

                            // When the records came from a folder-link search, the source folder
                            // ID is sent as Folder_Before.
                            if (this.lastSearchFolder != null && this.lastSearchFolder.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.FolderLink_MyFolder)
                            {
                                // 特別な処理。フォルダリンク場合、もともとのフォルダを併せて送る。
                                dmsWebRequest.SetParams("Folder_Before", this.lastSearchFolder.FOLDER_ID);
                            }


                            Task<bool> task = dmsWebRequest.DoPostAsync(true);

                            // Same result handling as the check-in drop: ErrorList entries are
                            // shown together, otherwise I0001 is shown, and an empty folder-type
                            // list is then passed for refresh.
                            if (task.Result == true)
                            {
                                if (string.IsNullOrWhiteSpace(dmsWebRequest.ResMessageId))
                                {
                                    List<DmsRecordFile> errorResults = dmsWebRequest.DeserializeObject<List<DmsRecordFile>>("ErrorList");
                                    if (errorResults != null && errorResults.Count > 0)
                                    {
                                        DMSMessageBox.ShowProccessErrorBulk(dmsWebRequest.ProcName, errorResults);
                                    }
                                    else
                                    {
                                        DMSMessageBox.ShowMessage("I0001", dmsWebRequest.ProcName);
                                    }

                                    this.Refresh(new List<DmsCommonConstValue.FOLDER_TYPE>());
                                }
                                else if (dmsWebRequest.ResMessageId == "E0010")
                                {
                                    // For message E0010 only the folder-link tree is reloaded.
                                    this.Refresh(DmsCommonConstValue.FOLDER_TYPE.FolderLink_MyFolder);
                                }
                            }
                        }
                    }
                    // Resets the highlight after each drop on a folder-link node, whatever the
                    // result.
                    dropNode.BackColor = Color.White;
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// 便利フォルダのDragOverイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tree_Common_DragOver(object sender, DragEventArgs e)
        {
            // Same hit test and neighbour reset as the check-in tree, applied to the
            // convenience-folder tree.
            Point point = Tree_Common.PointToClient(new Point(e.X, e.Y));
            TreeNode tn = Tree_Common.TreeControl.GetNodeAt(point.X, point.Y);

            if (tn != null)
            {
                if (tn.PrevVisibleNode != null)
                {
                    tn.PrevVisibleNode.BackColor = Color.White;
                }

                if (tn.NextVisibleNode != null)
                {
                    tn.NextVisibleNode.BackColor = Color.White;
                }

                Tree_Common.SelectedNode = tn;
                // Stores the node for Tree_Common_DragDrop.
                dropNode = (DmsNodeItem)tn;

                if (dropNode.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.FolderLink_MyFolder)
                {
                    // A folder-link node with ID "0" never accepts a drop. Other folder-link nodes
                    // accept only a record ID list, and every other folder type refuses.
                    if (dropNode.FOLDER_ID.Equals("0"))
                    {
                        e.Effect = DragDropEffects.None;
                    }
                    else
                    {
                        bool isSupportDragAndDrop = e.Data != null && e.Data.GetDataPresent(typeof(List<string>));

                        e.Effect = (isSupportDragAndDrop == true) ? DragDropEffects.All : DragDropEffects.None;
                    }
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
        }

        #endregion


        /// <summary>
        /// 開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void menuOpen_Click(object sender, EventArgs e)
        {
            try
            {
                this.StatusMessage = "";
                // Opens the main files of the selected records through the shared DmsCommand
                // instance.
                DmsCommand.GetInstance().OpenMainFile(this, this.selectedIds);
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// PDF開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void menuOpenPDF_Click(object sender, EventArgs e)
        {
            try
            {
                this.StatusMessage = "";
                // Opens the reference files of the selected records; this handler backs the PDF
                // open menu.
                DmsCommand.GetInstance().OpenRefFile(this, this.selectedIds);

            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// 図面修正（実ファイル）チェックアウトから開くまで
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuEdit_Click(object sender, EventArgs e)
        {
            try
            {
                this.StatusMessage = "";
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// 別名で保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void menuSaveAs_Click(object sender, EventArgs e)
        {
            try
            {
                this.StatusMessage = "";
                // Saves the real files of the selected records under another name.
                DmsCommand.GetInstance().SaveAsRealFile(this, this.selectedIds);
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// 別名で保存PDF
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void menuSaveAsPDF_Click(object sender, EventArgs e)
        {
            try
            {
                // Returns without calling SaveAsRefFile when the selection is null or empty, so it
                // is only called with at least one ID.
                if (this.selectedIds == null)
                    return;

                if (this.selectedIds.Length < 1)
                    return;

                DmsCommand.GetInstance().SaveAsRefFile(this, this.selectedIds);
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// チェックアウト
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuCheckOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.StatusMessage = "";

                // Checks out the selected records. No tree refresh is started here.
                DmsCommand.GetInstance().ProcCheckout(this, this.selectedIds);

            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// 印刷
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void menuPrint_Click(object sender, EventArgs e)
        {
            try
            {
                this.StatusMessage = "";

                // Prints the reference files of the selected records.
                DmsCommand.GetInstance().PrintRefFile(this, this.selectedIds);
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }


        /// <summary>
        /// チェックイン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void menuCheckIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.StatusMessage = "";

                // The check-out tree is reloaded through the async refresh only when ProcCheckIn
                // returns true, and no message is shown.
                if (DmsCommand.GetInstance().ProcCheckIn(this, this.selectedIds))
                    this.refresh(true, "", "", new List<DmsCommonConstValue.FOLDER_TYPE>() { DmsCommonConstValue.FOLDER_TYPE.CheckOut });
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// チェックアウトキャンセル
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void menuCheckOutCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.StatusMessage = "";

                // messageId is null, so refresh shows no message box. On success only the
                // check-out tree is reloaded.
                if (DmsCommand.GetInstance().ProcCheckoutCancel(this, this.selectedIds))
                    this.refresh(true, null, DmsLanguage.GetText(LabelId.lblProcCheckoutCancel), new List<DmsCommonConstValue.FOLDER_TYPE>() { DmsCommonConstValue.FOLDER_TYPE.CheckOut });
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// 申請
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void menuShinsei_Click(object sender, EventArgs e)
        {
            try
            {
                this.StatusMessage = "";

                // Does nothing when no record is selected.
                if (this.selectedIds.Length > 0)
                {
                    G0007_Shinsei g = new G0007_Shinsei(this.selectedIds);
                    // openG0007 decides whether the request dialog is shown. When it is not, the
                    // dialog is disposed here.
                    if (openG0007(g)) g.ShowDialogForm(this);
                    else g.Dispose();
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// 自己承認　承認リンクメニューから実行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void menuSelfApproval_Click(object sender, EventArgs e)
        {
            try
            {
                this.StatusMessage = "";

                if (this.selectedIds.Length > 0)
                {
                    //アクセスレベル自己承認
                    if (!UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.G0016, DmsCommonConstValue.SECURITY.EditAuth))
                    {
                        DMSMessageBox.ShowMessage("E0101", DmsLanguage.GetText(LabelId.Menu_SelfApproval));
                        return;
                    }

                    G0002_DialogSelfApproval dialog = new G0002_DialogSelfApproval(this.selectedIds);
                    // PreCheck runs before the dialog is shown. A message ID takes priority over
                    // the error list, and either one disposes the dialog without showing it.
                    dialog.PreCheck();
                    if (!string.IsNullOrWhiteSpace(dialog.PreMessageId))
                    {
                        DMSMessageBox.ShowMessage(dialog.PreMessageId, dialog.PreMessageArgs);
                        dialog.Dispose();
                    }
                    else if (dialog.PreErrorList.Count > 0)
                    {
                        DMSMessageBox.ShowProccessErrorBulk(DmsLanguage.GetText(LabelId.Menu_SelfApproval), dialog.PreErrorList);
                        dialog.Dispose();
                    }
                    else
                    {
                        // Shown only when PreCheck reported neither a message nor errors.
                        dialog.ShowDialogForm(this);
                    }
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }


        /// <summary>
        /// 削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuDelete_Click(object sender, EventArgs e)
        {
            try
            {
                this.StatusMessage = "";

                // With no selection, E0002 is shown instead (see the else branch).
                if (this.selectedIds.Length > 0)
                {
                    // Nothing is sent unless the user answers Yes to Q0009.
                    if (DialogResult.Yes != DMSMessageBox.ShowMessage("Q0009", DmsLanguage.GetText(LabelId.lblDelete)))
                    {
                        return;
                    }

                    bool okFlg = false;
                    using (DmsWebRequest dmsWebRequest = new DmsWebRequest(this))
                    {
                        dmsWebRequest.WebAPI = WebAPIDefine.RecordDelete;
                        dmsWebRequest.ProcName = DmsLanguage.GetText(LabelId.lblDeleteFolder);
                        dmsWebRequest.SetParams("RecordIds", this.selectedIds);
                        // The first pass sends DelLinkFlg "0"; it changes to "1" only after the
                        // user confirms Q0012.
                        dmsWebRequest.SetParams("DelLinkFlg", "0");


                        Task<bool> task = dmsWebRequest.DoPostAsync(true);
                        if (task.Result == true)
                        {
                            // Stops when the response message does not allow continuing, except
                            // for Q0012, which asks for a second confirmation.
                            if (!DmsMessage.IsCanContinu(dmsWebRequest.ResMessageId) && dmsWebRequest.ResMessageId != "Q0012")
                            {
                                return;
                            }

                            // Records that failed are listed together. Any entries mean no
                            // refresh.
                            List<DmsRecordFile> errorRecords = dmsWebRequest.DeserializeObject<List<DmsRecordFile>>("ErrorRecords");
                            if (errorRecords.Count > 0)
                            {
                                DMSMessageBox.ShowProccessErrorBulk(dmsWebRequest.ProcName, errorRecords);
                            }
                            else if (dmsWebRequest.ResMessageId == "Q0012")
                            {
                                // On Yes the same request is posted again, with the same record
                                // IDs and DelLinkFlg now "1". For example, a first reply of Q0012
                                // with no error records, then Yes, then a second reply with no
                                // error records, sets okFlg.
                                if (DialogResult.Yes == DMSMessageBox.ShowMessage(dmsWebRequest.ResMessageId, dmsWebRequest.ResMessageArgs))
                                {
                                    dmsWebRequest.SetParams("DelLinkFlg", "1");
                                    //IDリストは前回の処理に使用したものを再利用
                                    task = dmsWebRequest.DoPostAsync(true);
                                    if (task.Result != true)
                                    {
                                        // If the second post fails, the handler ends with no
                                        // message and no refresh.
                                        return;
                                    }
                                    errorRecords = dmsWebRequest.DeserializeObject<List<DmsRecordFile>>("ErrorRecords");
                                    if (errorRecords.Count > 0)
                                    {
                                        DMSMessageBox.ShowProccessErrorBulk(dmsWebRequest.ProcName, errorRecords);
                                    }
                                    else
                                    {
                                        okFlg = true;
                                    }
                                }
                            }
                            else
                            {
                                // A message that allows continuing, with no error records and
                                // other than Q0012, counts as success.
                                okFlg = true;
                            }
                        }

                        if (okFlg == true)
                        {
                            // On success I0001 is shown with the process name, and the check-out
                            // tree is reloaded through the async refresh.
                            this.refresh(true, "I0001", dmsWebRequest.ProcName, new List<DmsCommonConstValue.FOLDER_TYPE>() { DmsCommonConstValue.FOLDER_TYPE.CheckOut });
                        }


                    }
                }
                else
                {
                    DMSMessageBox.ShowMessage("E0002", DmsLanguage.GetText(LabelId.lblRecord));
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
                // The exception is only shown, as in the other menu handlers.
            }
        }

        /// <summary>
        /// 図番セキュリティ設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuKengen_Click(object sender, EventArgs e)
        {
            try
            {
                this.StatusMessage = "";

                if (this.selectedIds.Length > 0)
                {
                    // Opens the security settings dialog for the selected records. No refresh
                    // follows when it closes.
                    G0016_RecordSecuritySetting g0016 = new G0016_RecordSecuritySetting(this.selectedIds);
                    g0016.ShowDialogForm(this);
                    
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// 最新に更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                this.StatusMessage = "";
                // The refresh runs with this list, which is empty unless the to-do option is on.
                List<DmsCommonConstValue.FOLDER_TYPE> folderTypes = new List<DmsCommonConstValue.FOLDER_TYPE>();
                // With the option on, the three approval folders are reloaded; the refresh here
                // runs synchronously.
                if (OptionSettings.IsTodoDisplayMeApploval())
                {
                    folderTypes.Add(DmsCommonConstValue.FOLDER_TYPE.ApprovalTodo);
                    folderTypes.Add(DmsCommonConstValue.FOLDER_TYPE.ApprovalAccept);
                    folderTypes.Add(DmsCommonConstValue.FOLDER_TYPE.ApprovalRemand);
                }

                refresh(false, "", "", folderTypes);
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// Wraps a single folder type in a list and starts an async refresh with no message.
        /// </summary>
        public void Refresh(DmsCommonConstValue.FOLDER_TYPE folderType)
        {
            List<DmsCommonConstValue.FOLDER_TYPE> folderTypes = new List<DmsCommonConstValue.FOLDER_TYPE>();
            folderTypes.Add(folderType);
            refresh(true, "", "", folderTypes);
        }

        public void Refresh(List<DmsCommonConstValue.FOLDER_TYPE> folderTypes)
        {
            // Starts an async refresh with no message for the given folder types.
            refresh(true, "", "", folderTypes);
        }

        /// <summary>
        /// 表示しているフォルダを再検索する。（図番表示以外の時に使用。
        /// </summary>
        /// <param name="confirmYes"></param>
        /// <param name="customSort"></param>
        protected virtual void refreshSystemSearch(bool confirmYes = false, Dictionary<string, string> customSort = null)
        {
            // With no displayed folder, nothing is searched.
            if (this.currentSearchFolder != null)
            {
                search(this.currentSearchFolder, confirmYes, customSort);
            }
        }

        /// <summary>
        /// 画面更新
        /// </summary>
        /// <param name="async">非同期フラグ</param>
        /// <param name="messageId">表示したいメッセージ</param>
        /// <param name="procName">表示したいメッセージの%1の箇所に入力したい値</param>
        /// <param name="folderTypes">更新が必要な便利フォルダ種別のリスト</param>
        public virtual void refresh(bool async, string messageId, string procName, List<DmsCommonConstValue.FOLDER_TYPE> folderTypes)
        {
            // isRefresh and the wait cursor are set here. Only the synchronous branch resets them
            // in its finally block; the async branch leaves them set when this method returns.
            this.isRefresh = true;
            Cursor.Current = Cursors.WaitCursor;
            Application.UseWaitCursor = true;

            if (async)
            {
                //非同期処理で更新する場合
                if (!string.IsNullOrEmpty(messageId))
                {
                    // The message box is shown before the reload starts.
                    DMSMessageBox.ShowMessage(messageId, procName);
                }
                // The folder-type list goes to asyncProcRefresh as passed, without removing
                // duplicates.
                asyncProcRefresh(folderTypes);
            }
            else
            {
                //同期処理で更新する場合
                if (!string.IsNullOrEmpty(messageId))
                {
                    DMSMessageBox.ShowMessage(messageId, procName);
                }

                try
                {
                    // Duplicates are removed, so ApprovalTodo, ApprovalTodo, ApprovalAccept gives
                    // two refreshTree calls. The loop stops at the first call that returns false.
                    foreach (DmsCommonConstValue.FOLDER_TYPE folderType in folderTypes.Distinct())
                    {
                        if (!refreshTree(folderType))
                        {
                            break;
                        }
                    }

                    // The displayed folder is searched again even when a tree reload stopped the
                    // loop early.
                    refreshSystemSearch(true);
                }
                finally
                {
                    // The finally block restores the cursor and clears isRefresh even if
                    // refreshTree or the search throws.
                    Cursor.Current = Cursors.Default;
                    Application.UseWaitCursor = false;
                    this.isRefresh = false;
                }
            }
      
        }

    }
}

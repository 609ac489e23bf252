/*
 * Runs a dialog that saves the caller's current search conditions under a folder the user picks
 * from a tree, and lets the user create or rename folders in that tree along the way. On load the
 * form posts the admin flag and receives a common tree and a private tree; only administrators see
 * the common one. Pressing the register button checks that a node is selected and that the name is
 * non-blank and at most 256 bytes. It then posts the conditions with the folder's id, owner and
 * the typed name, in either new-save or overwrite mode. Folder creation and renaming go from the
 * tree's label-edit events into changeFolder, which posts an add or change request and reports
 * whether the edit must be undone; afterwards callers read resFolder and IsFolderUpdated.
 */
using DrawingManagement.Form;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Node;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Utility;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using Message = DrawingManagementCommon.Message;

namespace DrawingManagement.Window
{
    /// <summary>
    /// panel, StatusMessage, GamenId and ShowException are not declared in this class and come from
    /// DmsBaseForm.
    /// </summary>
    public class G0003_Regist : DmsBaseForm
    {
        #region パラメータ
        /// <summary>json引渡し変数（便宜的名称）</summary>
        private enum JSON { AdminFlg, CommonSearchTree, PrivateSearchTree, }
        #endregion

        #region プロパティ
        /// <summary>保存先フォルダ情報</summary>
        public DmsNodeItem resFolder
        {
            get
            {
                // Null until a save succeeds and the server's ResultFolder list has at least one
                // entry; only the first entry is wrapped.
                return this._resNode;
            }
        }

        /// <summary>ツリー更新フラグ</summary>
        public bool IsFolderUpdated
        {
            // Once any folder add or rename succeeds this stays true for the life of the dialog,
            // even if the user then cancels without saving.
            get { return this._isFolderUpdated; }
        }
        #endregion

        #region 変数
        /// <summary>検索条件</summary>
        private UcSearchCondition registInfo;
        /// <summary>選択したフォルダ</summary>
        private DmsNodeItem _resNode;
        /// <summary>上書きフラグ</summary>
        private bool _isOverwrite;
        /// <summary>フォルダの更新があったか</summary>
        private bool _isFolderUpdated;
        #endregion

        public G0003_Regist(UcSearchCondition info, bool isOverwrite = false)
        {
            // The condition control and mode are stored before InitializeComponent, because the
            // Load handler reads registInfo. With isOverwrite true, the save posts
            // registInfo.prmFolderId as PRM_PARAM1 plus the before-owner and before-parent values;
            // otherwise PRM_PARAM1 is empty and a copy source id may be sent.
            this.registInfo = info;
            this._isOverwrite = isOverwrite;
            InitializeComponent();
        }


        /// <summary>
        /// ローディング
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void G0003_Regist_Load(object sender, EventArgs e)
        {
            // Exceptions from the initial load are shown through ShowException instead of
            // propagating out of the Load event.
            try
            {
                // 初期情報ロード
                loadInitData();
            }
            catch (Exception ex)
            {
                // エラー処理
                ShowException(ex);
            }
        }

        /// <summary>
        /// 初期情報ロード
        /// </summary>
        private void loadInitData()
        {
            if (this.registInfo == null)
            {
                DMSMessageBox.ShowMessage(Message.DmsMessage.NotedMessage.E0054, new string[1]);
                this.Close();
            }

            // Appends a separator to the localized filter-name text; for example, a label text X
            // becomes "X : ".
            this.Lbl_SaveName.Text = DmsLanguage.GetText(LabelId.FilterName) + " : ";

            // Each call builds a fresh request and disposes it at the end of the block; the tree's
            // refresh event also calls this method, so the tree is rebuilt from server data each
            // time.
            using (DmsWebRequest request = new DmsWebRequest(this))
            {
                // The admin flag is read once and used twice: it is sent to the server as "1" or
                // "0", and it decides below whether the common tree is drawn.
                bool isAdmin = DrawingManagementCommon.Data.UserInfo.GetInstance().AdminFlg;

                request.WebAPI = WebAPIDefine.GetSearch;
                request.ProcId = ProcDefine.G0003;
                request.ProcName = DmsLanguage.GetText(LabelId.CommonTree);

                // Keys are the JSON enum member names as strings, so renaming a member changes the
                // key: "AdminFlg" is sent here, and "CommonSearchTree" and "PrivateSearchTree" are
                // read back.
                request.SetParams(JSON.AdminFlg.ToString(), isAdmin ? "1" : "0");
                Task<bool> resultTask = request.DoPostAsync();

                // Reading Result blocks the UI thread until the post finishes; a false result
                // leaves the tree as it was.
                if (resultTask.Result)
                {
                    // A blank ResMessageId means success; any message id closes the dialog without
                    // drawing the tree.
                    if (string.IsNullOrWhiteSpace(request.ResMessageId))
                    {
                        // 共通ドキュメントツリー情報
                        List<DmsNode> list = request.DeserializeObject<List<DmsNode>>(JSON.CommonSearchTree.ToString());
                        // カ所ツリー情報
                        List<DmsNode> listuser = request.DeserializeObject<List<DmsNode>>(JSON.PrivateSearchTree.ToString());

                        // All existing nodes are cleared before the two setters run, so a reload
                        // starts from an empty tree.
                        this.Tree_Search.TreeControl.Nodes.Clear();

                        // 共通ドキュメントツリー
                        if (isAdmin)
                        {
                            // Non-admin users get only the private tree, even though the common
                            // list is deserialized for them too.
                            this.Tree_Search.setSearchCommonTree(list, true);
                        }
                        // カ所ツリー
                        this.Tree_Search.setSearchUserTree(listuser, true);
                    }
                    else
                    {
                        this.Close();
                    }
                }
            }
        }

        /// <summary>
        /// 保存押下時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Regist_Click(object sender, EventArgs e)
        {
            try
            {
                // A failed check has already shown its message and highlighted the field, so the
                // handler just returns.
                if (!inputCheck())
                {
                    return;
                }

                using (DmsWebRequest request = new DmsWebRequest(this))
                {
                    // inputCheck has already rejected a null selection; a selected node that is
                    // not a DmsNodeItem would throw here and be reported by the catch below.
                    DmsNodeItem node = (DmsNodeItem)this.Tree_Search.SelectedNode;

                    request.WebAPI = WebAPIDefine.GetSearch;
                    request.ProcId = ProcDefine.G0013;
                    request.SetParams(this.registInfo.SearchJokenList);
                    request.SetParams(TBW_SEARCH_FOLDER.FOLDER_ID.ToString(), node.FOLDER_ID);
                    request.SetParams(TBW_SEARCH_FOLDER.FOLDER_OWNER.ToString(), node.FOLDER_OWNER);
                    // PRM_PARAM1 carries the folder id being overwritten only in overwrite mode
                    // and is empty for a new save.
                    request.SetParams(TBW_SEARCH_JOKEN.PRM_PARAM1.ToString(), this._isOverwrite ? this.registInfo.prmFolderId : string.Empty);
                    request.SetParams(TBW_SEARCH_FOLDER.FOLDER_NAME.ToString(), this.Txt_SaveName.Text);
                    // The localized button caption is sent as BtnName: the OverWriteSave text in
                    // overwrite mode, the Save text otherwise.
                    request.SetParams("BtnName", DmsLanguage.GetText(this._isOverwrite ? LabelId.OverWriteSave : LabelId.Save));
                    if (!this._isOverwrite)
                    {
                        // For a new save, CopyDispFolderId prefers prmCopyFolderId and falls back
                        // to prmFolderId; when both are blank the key is not sent. For example, a
                        // blank copy id and a set folder id sends the folder id.
                        if (!string.IsNullOrWhiteSpace(this.registInfo.prmCopyFolderId))
                        {
                            request.SetParams("CopyDispFolderId", this.registInfo.prmCopyFolderId);
                        }
                        else if (!string.IsNullOrWhiteSpace(this.registInfo.prmFolderId))
                        {
                            request.SetParams("CopyDispFolderId", this.registInfo.prmFolderId);
                        }
                    }
                    else
                    {
                        // Overwrite mode instead sends the owner and parent folder recorded in
                        // registInfo under BEF_FOLDER_OWNER and BEF_PFOLDER_ID.
                        request.SetParams("BEF_FOLDER_OWNER", this.registInfo.befFolderOwner);
                        request.SetParams("BEF_PFOLDER_ID", this.registInfo.befPfolderId);
                    }
                    // Null values become empty strings; PRM_PARAM2 carries zokuseiGroupJokenId
                    // only in overwrite mode and is empty otherwise.
                    request.SetParams(TBW_SEARCH_JOKEN.PRM_PARAM6.ToString(), this.registInfo.zokuseiGroupIdSelectList ?? string.Empty);
                    request.SetParams(TBW_SEARCH_JOKEN.PRM_PARAM2.ToString(), this._isOverwrite ? this.registInfo.zokuseiGroupJokenId ?? string.Empty : string.Empty);

                    Task<bool> resultTask = request.DoPostAsync(false);

                    if (resultTask.Result)
                    {
                        if (string.IsNullOrWhiteSpace(request.ResMessageId))
                        {
                            DMSMessageBox.ShowMessage(Message.DmsMessage.NotedMessage.I0001, DmsLanguage.GetText(LabelId.Search));

                            // 検索成功時は選択されたフォルダ情報を返却する。
                            List<DmsNode> listNode = request.DeserializeObject<List<DmsNode>>("ResultFolder");
                            // An empty ResultFolder list leaves _resNode null while the dialog
                            // still closes with OK, so resFolder can be null after a successful
                            // save.
                            if (listNode.Count > 0)
                            {
                                this._resNode = new DmsNodeItem(listNode[0]);
                            }
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                        }
                        else
                        {
                            // Before the server's message is shown, its first argument is replaced
                            // with a localized label. E0009 gets the filter-name label and also
                            // highlights and focuses the name box, while E0085 and E0042 get the
                            // folder label. Other ids keep the server's arguments.
                            switch (request.ResMessageId)
                            {
                                case "E0009":
                                    request.ResMessageArgs[0] = DmsLanguage.GetText(LabelId.FilterName);
                                    this.Txt_SaveName.SetErrorColor();
                                    this.Txt_SaveName.Focus();
                                    break;
                                case Message.DmsMessage.NotedMessage.E0085:
                                case Message.DmsMessage.NotedMessage.E0042:
                                    request.ResMessageArgs[0] = DmsLanguage.GetText(LabelId.Folder);
                                    break;
                            }
                            DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // エラー処理
                ShowException(ex);
            }
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        private bool inputCheck()
        {
            // 正常フラグ
            bool isSuccess = false;
            // 初期化
            this.StatusMessage = "";
            // The status text and the name box's error colour are cleared first, so a highlight
            // from an earlier failed attempt goes away once the input passes.
            this.Txt_SaveName.ResetErrorColor();

            // フォルダが未選択の場合、エラー
            if (this.Tree_Search.SelectedNode == null)
            {
                // The folder check runs first; with no folder selected, the name is not examined.
                DMSMessageBox.ShowMessage(Message.DmsMessage.NotedMessage.E0002, DmsLanguage.GetText(LabelId.SaveName));
                return isSuccess;
            }

            string saveName = this.Txt_SaveName.Text;
            // 保存ファイル名が未入力の場合
            if (string.IsNullOrWhiteSpace(saveName))
            {
                this.Txt_SaveName.SetErrorColor();
                this.Txt_SaveName.Focus();
                DMSMessageBox.ShowMessage(Message.DmsMessage.NotedMessage.E0001, DmsLanguage.GetText(LabelId.FilterName));
                return isSuccess;
            }

            // 保存フィルタ名が256byteを超えている場合
            if (StringUtility.GetByteCount(saveName) > 256)
            {
                // The limit is in bytes as counted by StringUtility.GetByteCount, not characters.
                // A name counted at 256 passes and one at 257 fails; the message reports the limit
                // and the actual count, e.g. "256" and "300".
                this.Txt_SaveName.SetErrorColor();
                this.Txt_SaveName.Focus();
                DMSMessageBox.ShowMessage(Message.DmsMessage.NotedMessage.E0004, DmsLanguage.GetText(LabelId.FilterName), 256.ToString(), StringUtility.GetByteCount(saveName).ToString());
                return isSuccess;
            }

            isSuccess = true;
            return isSuccess;
        }

        /// <summary>
        /// キャンセル押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes without setting DialogResult here; any folder changes already posted
                // remain and IsFolderUpdated keeps its value.
                this.Close();
            }
            catch (Exception ex)
            {
                // エラー処理
                ShowException(ex);
            }
        }

        #region ツリー操作

        /// <summary>
        /// 更新ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tree_Search_RefreshControl(object sender, EventArgs e)
        {
            try
            {
                this.StatusMessage = "";

                // This runs before loadInitData clears the nodes, so it sees the tree as it stood
                // before the reload.
                this.Tree_Search.getExpandedList();

                // 初期情報ロード
                loadInitData();
            }
            catch (Exception ex)
            {
                // エラー処理
                ShowException(ex);
            }
        }

        /// <summary>
        /// 「新しいフォルダー」クリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tree_Search_AddFolder(object sender, EventArgs e)
        {
            try
            {
                this.StatusMessage = "";

                if (sender != null)
                {
                    // The tree raises AddFolder with the chosen node as sender; any other sender,
                    // including null, is ignored.
                    if (sender is DmsNodeItem)
                    {
                        DmsNodeItem selected = (DmsNodeItem)sender;

                        UcCommonTree tree = this.Tree_Search;

                        // The new node takes its parent id, type and owner from the selected node
                        // but has no FOLDER_ID and no name. The missing id later makes
                        // changeFolder add it instead of renaming it.
                        DmsNodeItem newNode = new DmsNodeItem
                        {
                            PFOLDER_ID = selected.FOLDER_ID,
                            FOLDER_TYPE = selected.FOLDER_TYPE,
                            FOLDER_OWNER = selected.FOLDER_OWNER,
                        };

                        // The node is attached under the selected node before Expand and
                        // BeginEdit, since a node must be in the tree to be shown and edited in
                        // place.
                        tree.SetNode(selected, newNode, false);

                        // 親ノードを開く
                        selected.Expand();

                        // 名称入力領域へ切り替え
                        newNode.BeginEdit();
                    }
                }
            }
            catch (Exception ex)
            {
                // エラー処理
                ShowException(ex);
            }
        }

        /// <summary>
        /// ラベル編集終了イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tree_Search_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {
                this.StatusMessage = "";

                UcCommonTree tree = this.Tree_Search;

                // WinForms passes a null Label when the user cancels the edit or leaves the text
                // unchanged; that case goes to the else branch below.
                if (e.Label != null)
                {
                    string afterName = e.Label;
                    DmsNodeItem target = (DmsNodeItem)e.Node;
                    string beforeName = target.FOLDER_NAME ?? string.Empty;

                    // フォルダ名が未入力の場合
                    if (string.IsNullOrWhiteSpace(afterName))
                    {
                        // Setting CancelEdit rejects the typed text and BeginEdit reopens the box,
                        // so the user stays in the editor until the name is accepted.
                        e.CancelEdit = true;
                        // エラーと同じくイベントに積まれているので書き込めないので一旦キャンセル
                        e.Node.BeginEdit();
                    }
                    else
                    {
                        // フォルダ名が桁数超えの場合
                        if (StringUtility.GetByteCount(afterName) > 256)
                        {
                            // Uses the same 256-byte limit as the save name; the edit is cancelled
                            // and reopened before any server call.
                            DMSMessageBox.ShowMessage(Message.DmsMessage.NotedMessage.E0004, DmsLanguage.GetText(LabelId.FolderName), "256", StringUtility.GetByteCount(afterName).ToString());
                            e.CancelEdit = true;
                            e.Node.BeginEdit();
                            return;
                        }

                        // フォルダ名が重複の場合
                        if (e.Node.Parent != null)
                        {
                            // Only siblings under the same parent are compared, by exact
                            // case-sensitive string equality, and the node itself is skipped by
                            // index. Root-level nodes have no parent and are not checked here. For
                            // example, "A" beside an existing "A" is refused, while "a" is
                            // allowed.
                            foreach (TreeNode exist in e.Node.Parent.Nodes)
                            {
                                // 同階層にて同名のフォルダ名がある場合、かつ
                                // 判定中のノードでない場合
                                if (e.Label.Equals(exist.Text) && !(e.Node.Index == exist.Index))
                                {
                                    DMSMessageBox.ShowMessage(Message.DmsMessage.NotedMessage.E0009
                                        , new object[] { DmsLanguage.GetText(LabelId.FolderName.ToString()) });
                                    e.CancelEdit = true;
                                    e.Node.BeginEdit();
                                    return;
                                }
                            }
                        }

                        bool isNeedCancel;
                        // changeFolder posts the add or rename; on success the flag is set and the
                        // edited node is selected.
                        if (changeFolder(ref target, afterName, out isNeedCancel))
                        {
                            this._isFolderUpdated = true;
                            tree.SelectedNode = e.Node;
                        }
                        else if (isNeedCancel)
                        {
                            // キャンセルが必要な場合は新規追加時のみ
                            if (string.IsNullOrWhiteSpace(target.FOLDER_ID))
                            {
                                // A new node has no id, so a cancel-worthy server rejection
                                // removes it entirely; an existing folder instead keeps its old
                                // text and reopens the editor.
                                e.Node.Remove();
                            }
                            else
                            {
                                e.CancelEdit = true;
                                // エラーと同じくイベントに積まれているので書き込めないので一旦キャンセル
                                e.Node.BeginEdit();
                            }
                        }
                        else
                        {
                            // Errors that need no cancel, such as E0009 from the server, reopen
                            // the editor so the user can type another name.
                            e.CancelEdit = true;
                            // エラーと同じくイベントに積まれているので書き込めないので一旦キャンセル
                            e.Node.BeginEdit();
                        }
                    }
                }
                else
                {
                    // Label is null in this branch, so the inner check is always true. A new node
                    // without FOLDER_ID reopens its editor and cannot be left unnamed, while an
                    // existing folder just keeps its name.
                    DmsNodeItem target = (DmsNodeItem)e.Node;
                    if (string.IsNullOrWhiteSpace(target.FOLDER_ID))
                    {
                        if (string.IsNullOrWhiteSpace(e.Label))
                        {
                            e.CancelEdit = true;
                            // エラーと同じくイベントに積まれているので書き込めないので一旦キャンセル
                            e.Node.BeginEdit();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // エラー処理
                ShowException(ex);
                // Any exception also cancels the typed text and reopens the editor.
                e.CancelEdit = true;
                // エラーと同じくイベントに積まれているので書き込めないので一旦キャンセル
                e.Node.BeginEdit();
            }
        }

        /// <summary>
        /// フォルダの状態を変化させます。
        /// </summary>
        /// <param name="target">対象フォルダ</param>
        /// <param name="folderName">フォルダ名</param>
        /// <param name="isNeedCancel">キャンセルが必要かどうか</param>
        /// <returns>true 成功 / false エラー(isNeedCancelでキャンセルの必要の有無は確認してください)</returns>
        private bool changeFolder(ref DmsNodeItem target, string folderName, out bool isNeedCancel)
        {
            // Returns true only when the post succeeds and the server sends no message id.
            // isNeedCancel starts false and is set only by the failure paths that call for undoing
            // the edit.
            bool isSuccess = false;
            isNeedCancel = false;
            UcCommonTree tree = this.Tree_Search;
            string folder = DmsLanguage.GetText(LabelId.Folder);

            using (DmsWebRequest request = new DmsWebRequest(this))
            {
                // A blank FOLDER_ID selects the add API and a set one selects the change API.
                // ProcName is set to match and later fills the E0112 message.
                if (string.IsNullOrWhiteSpace(target.FOLDER_ID))
                {
                    // フォルダ情報ID無しの場合はAddする。
                    request.WebAPI = WebAPIDefine.All_AddFolder;
                    request.ProcName = DmsLanguage.GetText(LabelId.NewFolder);
                }
                else
                {
                    // フォルダ情報ID有りの場合はChangeする。
                    request.WebAPI = WebAPIDefine.G0004_ChangeFolder;
                    request.ProcName = DmsLanguage.GetText(LabelId.FolderNameChange);
                }

                // For PrivateZokuseiGroupFolder nodes, the label used in E0112 switches from the
                // folder text to PrivateZokuseiGroupText.
                if (target.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.PrivateZokuseiGroupFolder)
                {
                    folder = DmsLanguage.GetText(LabelId.PrivateZokuseiGroupText);
                }

                string befName = target.FOLDER_NAME;
                // The new name is written into the node before getData so the request carries it;
                // each failure path below restores befName.
                target.FOLDER_NAME = folderName;

                request.SetParams("Folder", target.getData());
                Task<bool> resultTask = request.DoPostAsync(false);
                if (resultTask.Result)
                {
                    if (string.IsNullOrWhiteSpace(request.ResMessageId))
                    {
                        // 成功時
                        isSuccess = true;
                        if (string.IsNullOrWhiteSpace(target.FOLDER_ID))
                        {
                            // A new folder takes the id returned as NewFolder_Id; for ZokuseiGroup
                            // nodes the same value is also stored as ZOKUSEI_GROUP_ID.
                            string folderId = request.DeserializeObject<string>("NewFolder_Id");
                            target.FOLDER_ID = folderId;
                            if (target.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.ZokuseiGroup)
                            {
                                target.ZOKUSEI_GROUP_ID = folderId;
                            }
                        }
                    }
                    else
                    {
                        target.FOLDER_NAME = befName;
                        // Messages that IsCanContinu rejects are shown and need cancelling;
                        // continuable ones are handled case by case below.
                        if (!Message.DmsMessage.IsCanContinu(request.ResMessageId))
                        {
                            DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                            isNeedCancel = true;
                        }
                        else
                        {
                            // 正常処理中のエラー
                            switch (request.ResMessageId)
                            {
                                // E0003 is reported through ShowException as a LogicException. It
                                // needs cancelling, as do E0085 and E0112. E0009 and any other id
                                // are only shown, leaving isNeedCancel false so the caller reopens
                                // the editor.
                                case Message.DmsMessage.NotedMessage.E0003:
                                    this.ShowException(new Stec.Common.Exception.LogicException(request.ResMessageId, request.ResMessageArgs));
                                    isNeedCancel = true;
                                    break;

                                case Message.DmsMessage.NotedMessage.E0085:
                                    DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                                    isNeedCancel = true;
                                    break;

                                case Message.DmsMessage.NotedMessage.E0009:
                                    // E0009 shows the localized search-folder-name label instead
                                    // of the server's arguments.
                                    DMSMessageBox.ShowMessage(request.ResMessageId, new object[] { DmsLanguage.GetText(LabelId.SearchFolderName.ToString()) });
                                    break;

                                case "E0112":
                                    // E0112 takes the add or rename caption from ProcName and the
                                    // folder or private label chosen above.
                                    DMSMessageBox.ShowMessage(request.ResMessageId, request.ProcName, folder);
                                    isNeedCancel = true;
                                    break;

                                default:
                                    DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                                    break;
                            }
                        }
                    }
                }
                else
                {
                    // A failed post always needs cancelling; the exception is shown only when the
                    // server still returned a message id.
                    target.FOLDER_NAME = befName;
                    isNeedCancel = true;
                    if (!string.IsNullOrWhiteSpace(request.ResMessageId))
                    {
                        this.ShowException(new Stec.Common.Exception.LogicException(request.ResMessageId, request.ResMessageArgs));
                    }
                }
            }

            return isSuccess;
        }

        #endregion

        #region コンポーネントデザイナーで生成されたコード

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on explicit disposal; the base class disposes
            // the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.Pnl_Display = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_Regist = new DmsButton();
            this.Btn_Cancel = new DmsButton();
            this.Lbl_SelectSaveTo = new DmsLabel();
            this.Tree_Search = new UcCommonTree();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.Lbl_SaveName = new DmsLabel();
            this.Txt_SaveName = new DmsTextBox();
            this.panel.SuspendLayout();
            this.Pnl_Display.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.Pnl_Display);
            this.panel.Margin = new System.Windows.Forms.Padding(4);
            this.panel.Size = new System.Drawing.Size(454, 395);
            // 
            // Pnl_Display
            // 
            this.Pnl_Display.ColumnCount = 2;
            this.Pnl_Display.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_Display.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_Display.Controls.Add(this.flowLayoutPanel1, 1, 1);
            this.Pnl_Display.Controls.Add(this.Lbl_SelectSaveTo, 0, 0);
            this.Pnl_Display.Controls.Add(this.Tree_Search, 0, 1);
            this.Pnl_Display.Controls.Add(this.flowLayoutPanel2, 0, 2);
            this.Pnl_Display.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Display.Location = new System.Drawing.Point(0, 0);
            this.Pnl_Display.Margin = new System.Windows.Forms.Padding(4);
            this.Pnl_Display.Name = "Pnl_Display";
            this.Pnl_Display.RowCount = 3;
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Display.Size = new System.Drawing.Size(454, 395);
            this.Pnl_Display.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.Btn_Regist);
            this.flowLayoutPanel1.Controls.Add(this.Btn_Cancel);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(339, 27);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(111, 88);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // Btn_Regist
            // 
            this.Btn_Regist.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Regist;
            this.Btn_Regist.Location = new System.Drawing.Point(4, 4);
            this.Btn_Regist.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_Regist.Name = "Btn_Regist";
            this.Btn_Regist.Size = new System.Drawing.Size(103, 36);
            this.Btn_Regist.TabIndex = 0;
            this.Btn_Regist.Click += new System.EventHandler(this.Btn_Regist_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Cancel;
            this.Btn_Cancel.Location = new System.Drawing.Point(4, 48);
            this.Btn_Cancel.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(103, 36);
            this.Btn_Cancel.TabIndex = 1;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // Lbl_SelectSaveTo
            // 
            this.Lbl_SelectSaveTo.AutoSize = true;
            this.Pnl_Display.SetColumnSpan(this.Lbl_SelectSaveTo, 2);
            this.Lbl_SelectSaveTo.LabelTypeId = DrawingManagementCommon.Lang.LabelId.SelectSaveTo;
            this.Lbl_SelectSaveTo.Location = new System.Drawing.Point(4, 0);
            this.Lbl_SelectSaveTo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_SelectSaveTo.MinimumSize = new System.Drawing.Size(39, 0);
            this.Lbl_SelectSaveTo.Name = "Lbl_SelectSaveTo";
            this.Lbl_SelectSaveTo.Size = new System.Drawing.Size(39, 23);
            this.Lbl_SelectSaveTo.TabIndex = 2;
            // 
            // Tree_Search
            // 
            this.Tree_Search.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tree_Search.LabelEdit = true;
            this.Tree_Search.LastClickedNodeId = null;
            this.Tree_Search.Location = new System.Drawing.Point(4, 28);
            this.Tree_Search.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Tree_Search.Name = "Tree_Search";
            this.Tree_Search.SelectedNode = null;
            this.Tree_Search.Size = new System.Drawing.Size(327, 318);
            this.Tree_Search.TabIndex = 3;
            this.Tree_Search.AfterLabelEdit += new DrawingManagement.Form.UcCommonTree.Tree_AfterLabelEditHandler(this.Tree_Search_AfterLabelEdit);
            this.Tree_Search.AddFolder += new DrawingManagement.Form.UcCommonTree.AddFolderHandler(this.Tree_Search_AddFolder);
            this.Tree_Search.RefreshControl += new DrawingManagement.Form.UcCommonTree.RefreshHandler(this.Tree_Search_RefreshControl);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.Pnl_Display.SetColumnSpan(this.flowLayoutPanel2, 2);
            this.flowLayoutPanel2.Controls.Add(this.Lbl_SaveName);
            this.flowLayoutPanel2.Controls.Add(this.Txt_SaveName);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(4, 355);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(291, 36);
            this.flowLayoutPanel2.TabIndex = 4;
            this.flowLayoutPanel2.WrapContents = false;
            // 
            // Lbl_SaveName
            // 
            this.Lbl_SaveName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_SaveName.AutoSize = true;
            this.Lbl_SaveName.LabelTypeId = DrawingManagementCommon.Lang.LabelId.FilterName;
            this.Lbl_SaveName.Location = new System.Drawing.Point(4, 6);
            this.Lbl_SaveName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_SaveName.MinimumSize = new System.Drawing.Size(19, 0);
            this.Lbl_SaveName.Name = "Lbl_SaveName";
            this.Lbl_SaveName.Size = new System.Drawing.Size(19, 23);
            this.Lbl_SaveName.TabIndex = 0;
            // 
            // Txt_SaveName
            // 
            this.Txt_SaveName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_SaveName.Location = new System.Drawing.Point(31, 4);
            this.Txt_SaveName.Margin = new System.Windows.Forms.Padding(4);
            this.Txt_SaveName.Name = "Txt_SaveName";
            this.Txt_SaveName.Size = new System.Drawing.Size(256, 28);
            this.Txt_SaveName.TabIndex = 1;
            this.Txt_SaveName.WordWrap = false;
            // 
            // G0003_Regist
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(454, 427);
            this.Font = new System.Drawing.Font("メイリオ", 9F);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.filterRegistrationForm;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "G0003_Regist";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.G0003_Regist_Load);
            this.panel.ResumeLayout(false);
            this.Pnl_Display.ResumeLayout(false);
            this.Pnl_Display.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion


        /// <summary>
        /// Designer-created controls. Tree_Search has LabelEdit enabled and routes its
        /// AfterLabelEdit, AddFolder and RefreshControl events to the handlers above, and
        /// Txt_SaveName holds the name checked by inputCheck.
        /// </summary>
        private UcCommonTree Tree_Search;
        private DmsButton Btn_Regist;
        private DmsButton Btn_Cancel;
        private TableLayoutPanel Pnl_Display;
        private FlowLayoutPanel flowLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel2;
        private DmsLabel Lbl_SelectSaveTo;
        private DmsLabel Lbl_SaveName;
        private DmsTextBox Txt_SaveName;

        #endregion
    }
}

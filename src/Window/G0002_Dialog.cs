/*
 * Moves the records whose IDs reach the constructor into a folder picked from a tree, and lets the
 * user add, rename and delete folders in that tree first. The Load handler reads the folder type
 * to choose the tree: COMMON fetches the temporary folder tree, any other value the common folder
 * tree, so FolderType must be set before the form is shown. Tree events post each folder change to
 * the server, and the register button posts the move. The _isShow flag lets Shown close a dialog
 * whose load failed, and _isUpdated makes FormClosed refresh an owning G0002_Main.
 */
namespace DrawingManagement.Window
{
    using DrawingManagement.Form;
    using DrawingManagementCommon;
    using DrawingManagementCommon.Const;
    using DrawingManagementCommon.Files;
    using DrawingManagementCommon.FormControl;
    using DrawingManagementCommon.Lang;
    using DrawingManagementCommon.Message;
    using DrawingManagementCommon.Node;
    using DrawingManagementCommon.Trans;
    using DrawingManagementCommon.Utility;
    using DrawingManagementCommon.Window;
    using Stec.Common.Exception;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using static DrawingManagementCommon.Const.DmsCommonConstValue;

    /// <summary>
    /// フォルダ選択画面
    /// </summary>
    public class G0002_Dialog : DmsBaseForm
    {
        #region 定数定義

        /// <summary>
        /// パラメータ
        /// </summary>
        private enum JSON
        {
            /// <summary>送信パラメータ：一時フォルダツリー</summary>
            tempFileTreeList,
            /// <summary>送信パラメータ：共通ファイルツリー</summary>
            commonFileTreeList
        }
        #endregion

        #region 変数定義
        /// <summary>表示更新判定フラグ</summary>
        bool _isShow = false;
        /// <summary>画面処理更新フラグ</summary>
        private Boolean _isUpdated = false;

        /// <summary>
        /// コンテナ
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Record IDs to move. The register button sends them unchanged as "RecordIds". A null or
        /// empty list makes the initial load show E0010, and the dialog then closes itself on
        /// Shown.
        /// </summary>
        List<String> recordIds;

        /// <summary>
        /// Two columns and three rows: the label spans the top row, the tree spans the lower two
        /// rows of the stretching left column, and the button stack sits in the auto-sized right
        /// column.
        /// </summary>
        private TableLayoutPanel Pnl_Display;
        private FlowLayoutPanel flowLayoutPanel1;
        private DmsButton Btn_Regist;
        private DmsButton Btn_Cancel;
        private DmsLabel Lbl_SelectFolder;
        /// <summary>
        /// One tree serves both folder kinds. Which nodes it holds depends on _folderType at load
        /// time, and its SelectedNode is the move target.
        /// </summary>
        private UcCommonTree Tree_Temp;
        #endregion
        /// <summary>
        /// Source folder ID from FolderFrom. It is sent as "Folder_Before" only when it is not null
        /// or whitespace.
        /// </summary>
        private String _folderId_From;

        /// <summary>
        /// Set through the FolderType setter. A COMMON value shows the temporary tree and refreshes
        /// the common view on close; any other value shows the common tree and refreshes the
        /// personal view.
        /// </summary>
        private DrawingManagementCommon.Const.DmsCommonConstValue.FOLDER_TYPE _folderType;

        /// <summary>
        ///コンストラクタ 
        /// </summary>
        /// <param name="a_recordIds"></param>
        public G0002_Dialog(List<String> a_recordIds)
        {
            // The list reference is kept, not copied, so later changes the caller makes to the
            // list show up in the move request.
            recordIds = a_recordIds;
            InitializeComponent();
        }

        /// <summary>
        /// 画面聖域のクリア処理
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面コントロールの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.Pnl_Display = new TableLayoutPanel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.Btn_Regist = new DmsButton();
            this.Btn_Cancel = new DmsButton();
            this.Lbl_SelectFolder = new DmsLabel();
            this.Tree_Temp = new UcCommonTree();
            this.panel.SuspendLayout();
            this.Pnl_Display.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.Pnl_Display);
            this.panel.Margin = new Padding(4, 4, 4, 4);
            this.panel.Size = new Size(454, 395);
            // 
            // Pnl_Display
            // 
            this.Pnl_Display.ColumnCount = 2;
            this.Pnl_Display.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.Pnl_Display.ColumnStyles.Add(new ColumnStyle());
            this.Pnl_Display.Controls.Add(this.flowLayoutPanel1, 1, 1);
            this.Pnl_Display.Controls.Add(this.Lbl_SelectFolder, 0, 0);
            this.Pnl_Display.Controls.Add(this.Tree_Temp, 0, 1);
            this.Pnl_Display.Dock = DockStyle.Fill;
            this.Pnl_Display.Location = new Point(0, 0);
            this.Pnl_Display.Margin = new Padding(4, 4, 4, 4);
            this.Pnl_Display.Name = "Pnl_Display";
            this.Pnl_Display.RowCount = 3;
            this.Pnl_Display.RowStyles.Add(new RowStyle());
            this.Pnl_Display.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.Pnl_Display.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.Pnl_Display.Size = new Size(454, 395);
            this.Pnl_Display.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.Btn_Regist);
            this.flowLayoutPanel1.Controls.Add(this.Btn_Cancel);
            this.flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new Point(339, 27);
            this.flowLayoutPanel1.Margin = new Padding(4, 4, 4, 4);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(111, 88);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // Btn_Regist
            // 
            this.Btn_Regist.LabelTypeId = LabelId.LBL_176;
            this.Btn_Regist.Location = new Point(4, 4);
            this.Btn_Regist.Margin = new Padding(4, 4, 4, 4);
            this.Btn_Regist.Name = "Btn_Regist";
            this.Btn_Regist.Size = new Size(103, 36);
            this.Btn_Regist.TabIndex = 0;
            this.Btn_Regist.Click += new EventHandler(this.Btn_Regist_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.LabelTypeId = LabelId.LBL_065;
            this.Btn_Cancel.Location = new Point(4, 48);
            this.Btn_Cancel.Margin = new Padding(4, 4, 4, 4);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new Size(103, 36);
            this.Btn_Cancel.TabIndex = 1;
            this.Btn_Cancel.Click += new EventHandler(this.Btn_Cancel_Click);
            // 
            // Lbl_SelectFolder
            // 
            this.Lbl_SelectFolder.AutoSize = true;
            this.Pnl_Display.SetColumnSpan(this.Lbl_SelectFolder, 2);
            this.Lbl_SelectFolder.LabelTypeId = LabelId.LBL_623;
            this.Lbl_SelectFolder.Location = new Point(4, 0);
            this.Lbl_SelectFolder.Margin = new Padding(4, 0, 4, 0);
            this.Lbl_SelectFolder.MinimumSize = new Size(39, 0);
            this.Lbl_SelectFolder.Name = "Lbl_SelectFolder";
            this.Lbl_SelectFolder.Size = new Size(39, 23);
            this.Lbl_SelectFolder.TabIndex = 2;
            // 
            // Tree_Temp
            // 
            this.Tree_Temp.Dock = DockStyle.Fill;
            this.Tree_Temp.LabelEdit = true;
            this.Tree_Temp.LastClickedNodeId = null;
            this.Tree_Temp.Location = new Point(4, 28);
            this.Tree_Temp.Margin = new Padding(4, 5, 4, 5);
            this.Tree_Temp.Name = "Tree_Temp";
            this.Pnl_Display.SetRowSpan(this.Tree_Temp, 2);
            this.Tree_Temp.SelectedNode = null;
            this.Tree_Temp.Size = new Size(327, 362);
            this.Tree_Temp.TabIndex = 3;
            this.Tree_Temp.AfterLabelEdit += new UcCommonTree.Tree_AfterLabelEditHandler(this.Tree_Temp_AfterLabelEdit);
            this.Tree_Temp.AddFolder += new UcCommonTree.AddFolderHandler(this.Tree_Temp_AddFolder);
            this.Tree_Temp.DeleteFolder += new UcCommonTree.DeleteFolderHandler(this.Tree_Temp_DeleteFolder);
            this.Tree_Temp.RefreshControl += new UcCommonTree.RefreshHandler(this.Tree_Temp_RefreshControl);
            // 
            // G0002_Dialog
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.ClientSize = new Size(454, 427);
            this.Font = new Font("メイリオ", 9F);
            this.GamenId = DmsCommonConstValue.FormId.G0002;
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = "G0002_Dialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormClosed += new FormClosedEventHandler(this.G0002_Dialog_FormClosed);
            this.Load += new EventHandler(this.G0002_Dialog_Load);
            this.Shown += new EventHandler(this.G0002_Dialog_Shown);
            this.panel.ResumeLayout(false);
            this.Pnl_Display.ResumeLayout(false);
            this.Pnl_Display.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// ロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void G0002_Dialog_Load(object sender, System.EventArgs e)
        {
            // 処理開始
            try
            {
                // An exception thrown before the success branch of the load is shown here and
                // leaves _isShow false, so the Shown handler then closes the dialog.
                loadInitData();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Runs after Load. It closes the dialog when loadInitData never reached its success
        /// branch, for example with no record IDs or with a server message, so the user never works
        /// with an empty picker.
        /// </summary>
        private void G0002_Dialog_Shown(object sender, EventArgs e)
        {
            if (!this._isShow)
            {
                this.Close();
            }
        }

        /// <summary>
        /// 初期データロード
        /// </summary>
        private void loadInitData()
        {
            // 処理開始
            if (recordIds == null || recordIds.Count == 0)
            {
                // E0010=処理対象がありません。
                DMSMessageBox.ShowMessage("E0010");
                // Returning here skips the server call and keeps _isShow false, which makes the
                // Shown handler close the dialog right after the message.
                return;
            }

            // The request is disposed at the end of this block, so everything needed from the
            // response is read inside it.
            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                // The label, endpoint and JSON key all follow one choice. COMMON loads the
                // temporary folder tree under tempFileTreeList; anything else loads the common
                // folder tree under commonFileTreeList.
                if (_folderType == FOLDER_TYPE.COMMON)
                {
                    // フォルダ選択＿一時フォルダ
                    Lbl_SelectFolder.LabelTypeId = LabelId.LBL_623;
                    // 一時フォルダ取得
                    req.WebAPI = WebAPIDefine.GetTempFolderTreeData;
                    // 処理種別 = INIT
                    req.ProcId = DrawingManagementCommon.Const.ProcDefine.INIT;
                    // 処理名 = 初期データチェック
                    req.ProcName = DmsLanguage.GetText(LabelId.LBL_099);
                }
                else
                {
                    // フォルダ選択＿共通フォルダ
                    Lbl_SelectFolder.LabelTypeId = LabelId.LBL_625;
                    // 共通フォルダ取得
                    req.WebAPI = WebAPIDefine.GetCommonFolderTreeData;
                    // 処理種別 = INIT
                    req.ProcId = DrawingManagementCommon.Const.ProcDefine.INIT;
                    // 処理名 = 初期データチェック
                    req.ProcName = DmsLanguage.GetText(LabelId.LBL_099);
                }

                // 同期のためawaitを付与する
                Task<bool> ret = req.DoPostAsync(true, "");
                // Result blocks the UI thread until the post finishes, so the tree is filled
                // before Load returns and before Shown checks _isShow.
                if (ret.Result)
                {
                    // 正常終了の場合
                    if (string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        // Set only when the call succeeded with no message id. Once true it stays
                        // true, even if a later refresh through this method fails.
                        this._isShow = true;
                        if (_folderType == FOLDER_TYPE.COMMON)
                        {
                            // フォルダ一覧リスト
                            List<DmsNode> fileTree = req.DeserializeObject<List<DmsNode>>(JSON.tempFileTreeList.ToString());
                            // Clearing before filling makes a refresh from
                            // Tree_Temp_RefreshControl replace the nodes instead of appending a
                            // second copy.
                            Tree_Temp.TreeControl.Nodes.Clear();
                            Tree_Temp.setTempFolderTree(fileTree, true);
                        }
                        else
                        {
                            List<DmsNode> fileTree = req.DeserializeObject<List<DmsNode>>(JSON.commonFileTreeList.ToString());
                            Tree_Temp.TreeControl.Nodes.Clear();
                            Tree_Temp.setCommonFolderTree(fileTree, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// From保存
        /// </summary>
        public String FolderFrom
        {
            // Write-only. The value is read in just one place: the register button's optional
            // "Folder_Before" parameter.
            set { this._folderId_From = value; }
        }

        /// <summary>
        /// フォルダタイプ
        /// </summary>
        public DrawingManagementCommon.Const.DmsCommonConstValue.FOLDER_TYPE FolderType
        {
            // Write-only and read during Load, so it has to be assigned before the dialog is
            // shown. A later change affects the register request, the input-check messages and the
            // owner refresh, but not the tree until it is reloaded.
            set { this._folderType = value; }
        }



        #region イベントの追加


        /// <summary>
        /// フォルダコントロールーーフォルダ追加イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tree_Temp_AddFolder(object sender, EventArgs e)
        {
            try
            {
                // Each tree action first clears the status message, so text from an earlier action
                // is not left showing.
                this.StatusMessage = "";
                if (sender != null)
                {
                    if (sender is DmsNodeItem)
                    {
                        // The node that raised the event becomes the parent. The new node copies
                        // its FOLDER_ID as PFOLDER_ID, plus its type and owner, and gets no
                        // FOLDER_ID of its own; that empty ID later tells AfterLabelEdit to create
                        // rather than rename.
                        DmsNodeItem target = (DmsNodeItem)sender;
                        DmsNodeItem newNode = new DmsNodeItem()
                        {
                            PFOLDER_ID = target.FOLDER_ID,
                            FOLDER_TYPE = target.FOLDER_TYPE,
                            FOLDER_OWNER = target.FOLDER_OWNER,
                        };
                        Tree_Temp.SetNode(target, newNode, false);

                        // Expanding the parent shows the new child before label editing starts on
                        // it. Nothing is posted until the edit is committed in
                        // Tree_Temp_AfterLabelEdit.
                        target.Expand();
                        newNode.BeginEdit();
                    }
                }

            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// フォルダコントロールーーフォルダ名変更後イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tree_Temp_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {
                this.StatusMessage = "";

                UcCommonTree treeCtr = Tree_Temp;
                // 名称の変更がなされた場合
                if (e.Label != null)
                {
                    // 名称チェック
                    string label = e.Label;
                    // e.Label is null when editing ends without a changed text; the outer else
                    // branch handles that case.
                    DmsNodeItem node = (DmsNodeItem)e.Node;

                    // A blank name cancels the edit and reopens the editor at once, so an empty or
                    // whitespace-only name can never be committed.
                    if (string.IsNullOrWhiteSpace(label))
                    {
                        // 名称が空の場合
                        e.CancelEdit = true;
                        e.Node.BeginEdit();
                        return;
                    }
                    else
                    {
                        // フォルダ名が256byte超過の場合は入力エラー
                        if (StringUtility.GetByteCount(label) > 256)
                        {
                            // The limit counts bytes from StringUtility.GetByteCount, not
                            // characters. A 300-byte name throws E0004 with the arguments LBL_116
                            // text, "256" and "300", and the method's catch shows it and reopens
                            // the editor.
                            throw new LogicException("E0004", DmsLanguage.GetText(LabelId.LBL_116), "256", StringUtility.GetByteCount(label).ToString());
                        }

                        // 自身以外に同一階層に同名のフォルダがある場合
                        if (e.Node.Parent != null)
                        {
                            // Siblings are compared by exact Text with String.Equals, which is
                            // case-sensitive, and the edited node is skipped by Index. Top-level
                            // nodes have no Parent and are not checked. Renaming to "Docs" beside
                            // an existing "Docs" shows E0009, while "docs" passes.
                            foreach (TreeNode parentNode in e.Node.Parent.Nodes)
                            {
                                if (e.Label.Equals(parentNode.Text)
                                    && e.Node.Index != parentNode.Index)
                                {
                                    // E0009 = #1は一意の値を入力してください。
                                    DMSMessageBox.ShowMessage("E0009", DmsLanguage.GetText(LabelId.LBL_116.ToString()));

                                    e.CancelEdit = true;
                                    e.Node.BeginEdit();
                                    return;
                                }

                            }

                        }

                        // The name is written to the node before the post so that node.getData()
                        // sends it; it is set whatever the server answers.
                        node.FOLDER_NAME = label;

                        // フォルダ新規登録
                        using (DmsWebRequest req = new DmsWebRequest(this))
                        {
                            // An empty FOLDER_ID marks a node from Tree_Temp_AddFolder that was
                            // never saved, so this test picks creation over renaming.
                            if (string.IsNullOrWhiteSpace(node.FOLDER_ID))
                            {
                                // フォルダ作成
                                req.WebAPI = CustomWebAPI.AddFolder;
                                req.ProcName = DmsLanguage.GetText(LabelId.LBL_044);
                            }
                            else
                            {
                                // フォルダ名変更
                                req.WebAPI = WebAPIDefine.UpdateFolder;
                                req.ProcName = DmsLanguage.GetText(LabelId.LBL_068);
                            }

                            req.SetParams("Folder", node.getData());
                            // 同期のためawaitを付与する
                            Task<bool> ret = req.DoPostAsync(false, "");
                            // Same blocking wait as the load. A false result goes to the error
                            // branch below without looking at the success path.
                            if (ret.Result)
                            {
                                // 正常終了の場合
                                if (string.IsNullOrWhiteSpace(req.ResMessageId))
                                {
                                    // 正常終了の場合
                                    if (string.IsNullOrWhiteSpace(node.FOLDER_ID))
                                    {
                                        // 新規登録の場合
                                        // 登録したフォルダIDの値をUpdate処理用に保持
                                        string newFolderId = req.DeserializeObject<string>("NewFolder_Id");
                                        // Keeping the returned ID means the next rename of this
                                        // node takes the update path instead of creating the
                                        // folder again.
                                        node.FOLDER_ID = newFolderId;
                                        // 共通フォルダ階層1の場合もID値をセット
                                        if (node.FOLDER_TYPE == FOLDER_TYPE.COMMON)
                                        {
                                            // Only COMMON-type nodes also get the new ID in
                                            // ZOKUSEI_GROUP_ID; other types leave that field as it
                                            // was.
                                            node.ZOKUSEI_GROUP_ID = newFolderId;
                                        }
                                    }
                                    // ノード選択状態と変更処理
                                    treeCtr.SelectedNode = e.Node;
                                }
                                else
                                {
                                    // The order of checks matters. A message that does not allow
                                    // continuing is handled first, then E0003, and only then E0085
                                    // and all others, so the switch never sees a stop-type id.
                                    if (!DmsMessage.IsCanContinu(req.ResMessageId))
                                    {
                                        // 処理継続不可の場合
                                        DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                                        // An unsaved node is dropped from the tree entirely. A
                                        // saved node keeps its old text and goes back into edit
                                        // mode.
                                        if (string.IsNullOrWhiteSpace(node.FOLDER_ID))
                                            e.Node.Remove();
                                        else
                                        {
                                            e.CancelEdit = true;
                                            e.Node.BeginEdit();
                                        }
                                        return;

                                    }

                                    if (req.ResMessageId == "E0003")
                                    {
                                        // Thrown so that the outer catch shows it and also cancels
                                        // the edit and reopens the editor.
                                        throw new LogicException(req.ResMessageId, req.ResMessageArgs);
                                    }

                                    switch (req.ResMessageId)
                                    {
                                        // E0085 removes the node even when it was already saved.
                                        // Any other message keeps the node and reopens the editor.
                                        case DmsMessageId.E0085:
                                            DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                                            e.Node.Remove();
                                            break;
                                        default:
                                            DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                                            e.CancelEdit = true;
                                            e.Node.BeginEdit();
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                // 処理エラー発生時
                                if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                                {
                                    // The exception is shown without being thrown, so in this case
                                    // the edit is neither cancelled nor reopened and the typed
                                    // text stays on the node.
                                    ShowException(new LogicException(req.ResMessageId, req.ResMessageArgs));
                                }
                                else
                                {
                                    e.CancelEdit = true;
                                    e.Node.BeginEdit();
                                }
                                return;
                            }
                        }
                    }
                }
                else
                {
                    DmsNodeItem node = (DmsNodeItem)e.Node;
                    // Here e.Label is null, so for an unsaved node the inner test is always true:
                    // the edit is cancelled and reopened, and a new folder cannot be left without
                    // a name. Saved nodes simply keep their old name.
                    if (string.IsNullOrWhiteSpace(node.FOLDER_ID))
                    {
                        if (string.IsNullOrWhiteSpace(e.Label))
                        {
                            e.CancelEdit = true;
                            e.Node.BeginEdit();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches the byte-limit error, E0003 and any other failure, then cancels the edit
                // and reopens the editor so the user can retry the name.
                ShowException(ex);
                e.CancelEdit = true;
                e.Node.BeginEdit();
            }
        }

        /// <summary>
        /// フォルダコントロールーーフォルダ削除イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tree_Temp_DeleteFolder(object sender, EventArgs e)
        {
            try
            {
                this.StatusMessage = "";
                string msgFloderName = "";
                if (sender != null)
                {
                    if (sender is DmsNodeItem)
                    {
                        DmsNodeItem target = (DmsNodeItem)sender;
                        // The name is captured for the confirmation message; for example,
                        // FOLDER_NAME "Plans" gives "[Plans]" in I0003.
                        msgFloderName = string.Format("[{0}]", target.FOLDER_NAME);

                        // フォルダ削除
                        using (DmsWebRequest req = new DmsWebRequest(this))
                        {
                            req.WebAPI = WebAPIDefine.DeleteFolder;
                            req.ProcName = DmsLanguage.GetText(LabelId.LBL_094);
                            // The whole node data is sent. Only a true result with no message id
                            // removes the node, so any other outcome leaves the tree unchanged.
                            req.SetParams("Folder", target.getData());

                            // 同期のためawaitを付与する
                            Task<bool> ret = req.DoPostAsync(true, "");
                            // On success _isUpdated is set, so the owner view refreshes on close
                            // even if the dialog is then cancelled. Add and rename never set this
                            // flag.
                            if (ret.Result)
                            {
                                // 正常終了の場合
                                if (string.IsNullOrWhiteSpace(req.ResMessageId))
                                {
                                    // 画面更新フラグＯＮ
                                    this._isUpdated = true;
                                    // 正常終了の場合
                                    target.Remove();
                                    // I0003 = #1を削除しました
                                    DMSMessageBox.ShowMessage("I0003", msgFloderName);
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

        #endregion イベントの追加

        /// <summary>
        /// 登録ボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Regist_Click(object sender, EventArgs e)
        {
            try
            {
                // 入力チェック
                if (!inputCheck())
                {
                    // inputCheck has already shown its own message, so a false result just
                    // returns.
                    return;
                }

                using (DmsWebRequest req = new DmsWebRequest(this))
                {
                    // データ取得先接続情報の設定
                    if (_folderType == FOLDER_TYPE.COMMON)
                    {
                        // 一時フォルダに移動する
                        req.WebAPI = WebAPIDefine.GetTempFolderTreeData;
                        // REFER
                        req.ProcId = DrawingManagementCommon.Const.ProcDefine.REFER;
                        // Both branches use the REFER process id and the same "Folder" parameter.
                        // COMMON posts to the temporary folder tree endpoint and any other type to
                        // the common one. The cast needs every selected node to be a DmsNodeItem.
                        req.SetParams("Folder", ((DmsNodeItem)Tree_Temp.SelectedNode).getData());
                        // 移動処理
                        req.ProcName = DmsLanguage.GetText(LabelId.LBL_199);
                    }
                    else
                    {
                        // 共通フォルダに移動する
                        req.WebAPI = WebAPIDefine.GetCommonFolderTreeData;
                        // REFER
                        req.ProcId = DrawingManagementCommon.Const.ProcDefine.REFER;
                        req.SetParams("Folder", ((DmsNodeItem)Tree_Temp.SelectedNode).getData());
                        // 移動処理
                        req.ProcName = DmsLanguage.GetText(LabelId.LBL_199);
                    }

                    // 検索条件の設定
                    req.SetParams("RecordIds", recordIds);

                    // When FolderFrom was never set or is blank, the parameter is left out
                    // entirely rather than sent empty.
                    if (!string.IsNullOrWhiteSpace(this._folderId_From))
                    {
                        // 移動前のフォルダID
                        req.SetParams("Folder_Before", this._folderId_From);
                    }

                    // 同期のためawaitを付与する
                    Task<bool> ret = req.DoPostAsync(true, "");
                    // Blocking wait again, so the dialog cannot close before the server has
                    // answered.
                    if (ret.Result)
                    {
                        // 正常終了の場合
                        if (string.IsNullOrWhiteSpace(req.ResMessageId))
                        {
                            // 正常終了の場合
                            List<DmsRecordFile> listErrorRecord = req.DeserializeObject<List<DmsRecordFile>>("ErrorList");

                            // アラート表示（使用不可）
                            if (listErrorRecord != null && listErrorRecord.Count > 0)
                            {
                                // When "ErrorList" has entries, the bulk error dialog is shown and
                                // this dialog stays open with _isUpdated unchanged. For example,
                                // three records with one rejected give a one-entry list and no
                                // close. Only an empty or null list leads to the success message
                                // and closing.
                                DMSMessageBox.ShowProccessErrorBulk(req.ProcName, listErrorRecord);
                            }
                            else
                            {
                                DMSMessageBox.ShowMessage(DmsMessageId.I0001, req.ProcName);
                                // 画面更新フラグＯＮ
                                this._isUpdated = true;
                                this.Close();
                            }
                            return;
                        }
                        else
                        {
                            // 処理対象なしの場合
                            if (req.ResMessageId == DmsMessageId.E0010)
                            {
                                // 画面更新フラグＯＮ
                                this._isUpdated = true;
                                // E0010 from the server also counts as finished: the owner gets
                                // refreshed and the dialog closes. Any other message id, or a
                                // false result, leaves the dialog open with no further action
                                // here.
                                this.Close();
                                return;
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
        /// 入力チェック処理
        /// </summary>
        private Boolean inputCheck()
        {
            // Starts false, so only the last branch, a selected node whose ID is not "0", returns
            // true.
            bool ret = false;
            if (Tree_Temp.SelectedNode == null)
            {
                // フォルダが未選択状態の場合　E0002=1#は選択されていません。
                if (_folderType == FOLDER_TYPE.COMMON)
                {
                    // The missing-item label differs by _folderType: LBL_301 for COMMON, LBL_084
                    // for every other value.
                    DMSMessageBox.ShowMessage(DmsMessageId.E0002, DmsLanguage.GetText(LabelId.LBL_301));
                }
                else
                {
                    DMSMessageBox.ShowMessage(DmsMessageId.E0002, DmsLanguage.GetText(LabelId.LBL_084));
                }
            }
            else
            {
                // ルートフォルダが選択された場合
                DmsNodeItem selectNode = (DmsNodeItem)Tree_Temp.SelectedNode;
                // A node with FOLDER_ID "0" cannot be a move target. E0041 is shown with the
                // LBL_610 and LBL_199 texts, and false is returned.
                if (selectNode.FOLDER_ID == "0")
                {
                    // E0041=1#を選択した状態では2#は指定できません。
                    DMSMessageBox.ShowMessage(DmsMessageId.E0041, DmsLanguage.GetText(LabelId.LBL_610), DmsLanguage.GetText(LabelId.LBL_199));
                }
                else
                {
                    ret = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// キャンセルボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which refreshes the owner only if a delete or a move set
            // _isUpdated earlier.
            try
            {
                // 画面を閉じる
                this.Close();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 画面が閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void G0002_Dialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this._isUpdated)
            {
                // Owner takes priority; OwnerForm from the base class is the fallback when no
                // owner is set.
                Form frmBase = base.Owner == null ? base.OwnerForm : base.Owner;

                // Any other owner type, or no owner at all, gets no refresh.
                if (frmBase != null && frmBase is G0002_Main)
                {
                    // Refreshes the COMMON view for a COMMON folder type and the PERSONAL view for
                    // every other value.
                    if (_folderType == FOLDER_TYPE.COMMON)
                    {
                        ((G0002_Main)frmBase).Refresh(FOLDER_TYPE.COMMON);
                    }
                    else
                    {
                        ((G0002_Main)frmBase).Refresh(FOLDER_TYPE.PERSONAL);
                    }
                }
            }
        }

        /// <summary>
        /// Raised by the tree. It reruns the initial load, so the tree is cleared and rebuilt from
        /// the server with the same folder type.
        /// </summary>
        private void Tree_Temp_RefreshControl(object sender, EventArgs e)
        {
            try
            {
                this.StatusMessage = "";
                // Reusing loadInitData means an empty record list shows E0010 again here. The
                // dialog stays open, though, because Shown does not run a second time.
                loadInitData();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
    }
}

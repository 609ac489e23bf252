/*
 * Runs a modal dialog for editing search conditions, built around a UcSearchCondition control
 * whose events are wired to server requests. On Load it posts the init request with the folder ID
 * and filter labels, hands the response to the control and records whether the control accepted
 * it; Shown then closes the form when it did not. Search, overwrite and save-as-new send the
 * control's current conditions and then update the owner's last or temp search folder. Overwrite
 * and save-as-new set a flag so that FormClosed refreshes the owner's filter folders. The owner is
 * Owner, or OwnerForm when Owner is null, and it is cast to G0002_Main.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Node;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Lang;

namespace DrawingManagement.Window {
    public class G0003_Search : DmsBaseForm {
        /// <summary>
        /// Member names become request parameter keys through ToString, so renaming a member
        /// changes the key sent to the server.
        /// </summary>
        private enum REQ_PARAMS {
            MessageId,
            MessageArgs,
            ZokuseiGroupList,
            ZokuseiKoumokuList,
            SearchKoumokuList,
            JokenList,
            SearchJokenList,
            ZokuseiSelectList,
            SearchFolderList,
            /// <summary>日付条件リスト</summary>
            JokenDateList,
            /// <summary>属性グループ選択リスト</summary>
            ZokuseiGroupIdSelectList,
            /// <summary>保存する属性グループ条件ID</summary>
            ZokuseiGroupJokenId,
            /// <summary>工事データ・共通の候補値のリスト</summary>
            FilterCommon,
            /// <summary>工事データ・ユーザーの最近使用した候補値のリスト</summary>
            FilterUser,
        }

        /// <summary>選択値の区切り文字</summary>
        public const char SELECT_VALUE_SEPARATED = ';';

        // 日付条件区分
        private const string KBN_MISETTEI = "010";   // 未選択
        private const string KBN_MATCH = "001";
        private const string MISMATCH = "002";

        // 実行時モード
        public DmsCommonConstValue.MODE prmDispMode { get; set; }
        public string prmPfolderId { get; set; }
        public string prmFolderId { get; set; }
        public string prmFolderOwner { get; set; }
        private string prmCopyFolderId { get; set; }

        /// <summary>
        /// Set only from the return of SetInitDataTable in getDispData. It stays false when the
        /// init request fails, returns a message or throws, and G0003_Search_Shown then closes the
        /// dialog.
        /// </summary>
        private bool isShow = false;

        /// <summary>フィルター候補を更新対象</summary>
        private bool isFilterFolderRefresh = false;

        /// <summary>
        /// Designer container that owns the context menu. It is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ContextMenuStrip ContextMenuStrip1;
        private Form.UcSearchCondition Con_Search;

        public G0003_Search() {
            InitializeComponent();
        }

        private void G0003_Search_Load(object sender, System.EventArgs e) {
            try {
                // Normalised to an empty string so that FOLDER_ID is always sent as a string and
                // the control receives "" rather than null.
                if (prmFolderId == null) {
                    prmFolderId = "";
                }
                // If this throws, the exception dialog is shown and isShow stays false, so the
                // form closes itself once it is shown.
                getDispData();
            }
            catch (System.Exception ex) {
                // 例外ダイアログ表示
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// ｶｽﾀﾏｲｽﾞ画面表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_Customize_Click(object sender, System.EventArgs e) {
            try {

                // AdminFlg becomes "1" only when the control's befFolderOwner equals
                // "SYSTEM_INIT". A null befFolderOwner throws here and is reported by the catch.
                var wkProcFlg = "0";
                if (this.Con_Search.befFolderOwner.Equals("SYSTEM_INIT")) {
                    wkProcFlg = "1";
                }

                // ｶｽﾀﾏｲｽﾞ画面表示
                G0013_DispCustom formSample = new G0013_DispCustom();

                // 初期表示フォルダのIDを設定
                formSample.ConfigId = "SEARCH_INIT";
                formSample.AdminFlg = wkProcFlg;
                formSample.KeyId = prmFolderId;
                // This form closes only after the customise dialog returns, whatever the user did
                // in it.
                formSample.ShowDialogForm((G0002_Main)this.Owner ?? this.OwnerForm);

                // ダイアログを閉じる
                this.Close();
            }
            catch (Exception ex) {
                // This handler is async void, so the exception is reported to the server here
                // instead of through ShowException.
                await DmsSendException.doAsync(
                ex,
                UserInfo.GetInstance().UserId,
                Name);
            }
        }

        private void G0003_Search_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e) {
            try {
                // The flag is set only by a successful overwrite or save-as-new, so a plain search
                // or cancel leaves the owner's filter folders untouched.
                if (this.isFilterFolderRefresh == true) {
                    ((G0002_Main)(this.Owner ?? this.OwnerForm)).Refresh(DmsCommonConstValue.FOLDER_TYPE.Filter);
                }
            }
            catch (System.Exception ex) {
                // 例外ダイアログ表示
                this.ShowException(ex);
            }
        }

        private void G0003_Search_Shown(object sender, System.EventArgs e) {
            try {
                // Shown fires after Load, so this check sees the result of getDispData.
                if (isShow == false) {
                    this.Close();
                }
            }
            catch (System.Exception ex) {
                // 例外ダイアログ表示
                this.ShowException(ex);
            }
        }

        private void Btn_Close_Click(object sender, EventArgs e) {
            try {
                this.Close();
            }
            catch (System.Exception ex) {
                // 例外ダイアログ表示
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// Fetches the initial screen data and passes it to the search control. Any early return
        /// leaves isShow false.
        /// </summary>
        private void getDispData() {
            using (DmsWebRequest req = new DmsWebRequest(this)) {
                req.WebAPI = WebAPIDefine.D0001_DataRequestController;
                req.ProcId = ProcDefine.P_001_INIT_SEARCH_VIEW;

                req.SetParams("FOLDER_ID", this.prmFolderId);
                req.SetParams(REQ_PARAMS.FilterCommon.ToString(), DmsLanguage.GetText(LabelId.FilterCommon));
                req.SetParams(REQ_PARAMS.FilterUser.ToString(), DmsLanguage.GetText(LabelId.FilterUser));

                // Reading Result blocks the UI thread until the post completes.
                var task = req.DoPostAsync(true, "");
                if (task.Result == true) {
                    if (!string.IsNullOrWhiteSpace(req.ResMessageId)) {
                        // 続行不能エラーの場合終了
                        return;
                    }
                }
                else {
                    // 続行不能の場合終了
                    return;
                }

                // 検索条件ユーザーコントロール初期処理
                Con_Search.prmDispMode = this.prmDispMode;
                Con_Search.prmFolderId = this.prmFolderId;
                Con_Search.prmPfolderId = this.prmPfolderId;
                Con_Search.prmFolderOwner = this.prmFolderOwner;
                // The control's parameters are assigned first, and then the whole request object
                // is handed over.
                this.isShow = Con_Search.SetInitDataTable(req);
            }
        }

        /// <summary>
        /// 検索条件コントロールの検索ボタンが押された時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Con_Search_Search(object sender, System.EventArgs e) {

            try {

                // Validation failure stops the search before any request is built.
                if (this.Con_Search.CheckRegistJokenList() == false) return;

                using (DmsWebRequest req = new DmsWebRequest(this)) {
                    req.WebAPI = WebAPIDefine.D0001_DataRequestController;
                    req.ProcId = ProcDefine.P_0030_SEARCH;
                    req.SetParams("FilterCommon", DmsLanguage.GetText(LabelId.FilterCommon));
                    req.SetParams("FilterUser", DmsLanguage.GetText(LabelId.FilterUser));
                    req.SetParams("FilterTemp", DmsLanguage.GetText(LabelId.FilterTemp));
                    // Passes the control's whole condition list through a SetParams overload,
                    // alongside the single key/value parameters.
                    req.SetParams(Con_Search.SearchJokenList);
                    req.SetParams(TBW_SEARCH_JOKEN.ZOKUSEI_GROUP_ID_LIST.ToString(), Con_Search.zokuseiGroupIdSelectList ?? string.Empty);
                    req.SetParams(TBW_SEARCH_JOKEN.ZOKUSEI_GROUP_JOKEN_ID.ToString(), Con_Search.zokuseiGroupJokenId);

                    // A copy folder ID takes priority and is sent with COPY_FLG "0". Otherwise the
                    // current folder ID is sent with "1". With neither set, "" and "0" are sent.
                    // For example, prmCopyFolderId "" and prmFolderId "F1" give BEF_PFOLDER_ID
                    // "F1" and COPY_FLG "1".
                    string wkPfolderId = "";
                    string wkFlag = "0";
                    if (!string.IsNullOrWhiteSpace(Con_Search.prmCopyFolderId)) {
                        wkPfolderId = Con_Search.prmCopyFolderId;
                    }
                    else if (!string.IsNullOrWhiteSpace(Con_Search.prmFolderId)) {
                        wkPfolderId = Con_Search.prmFolderId;
                        wkFlag = "1";
                    } 
                    req.SetParams("BEF_PFOLDER_ID", wkPfolderId);
                    req.SetParams("COPY_FLG", wkFlag);

                    var task = req.DoPostAsync(true, "");
                    if (task.Result == true) {
                        if (!string.IsNullOrWhiteSpace(req.ResMessageId)) {
                            return;
                        }

                        // The response folder is applied only when the owner is the main window.
                        // Otherwise a successful search changes nothing on screen.
                        if ((this.Owner ?? this.OwnerForm) is G0002_Main) {
                            // Only the first node of ResultFolder is used, and an empty list skips
                            // every update.
                            var listFolderNode = req.DeserializeObject<List<DmsNode>>("ResultFolder");

                            if (listFolderNode.Count > 0) {
                                var owner = (G0002_Main)(this.Owner ?? this.OwnerForm);
                                var insertDmsNodeItem = new DmsNodeItem(listFolderNode[0]);
                                var beforeLastSearchFolder = owner.lastSearchFolder;
                                bool isTempUpdate = false;
                                // The new node goes to tempSearchFolder only when all three
                                // conditions hold: the previous last search folder exists, the new
                                // node's FOLDER_NAME is not "TEMP", and the previous folder is a
                                // Search folder whose FOLDER_ID equals that name. Otherwise it
                                // replaces lastSearchFolder. For example, previous Search folder
                                // ID "X" with a new name of "X" updates only the temp folder.
                                if (beforeLastSearchFolder != null) {
                                    var folderIdLast = insertDmsNodeItem.FOLDER_NAME;
                                    if ("TEMP" != folderIdLast) {
                                        if (beforeLastSearchFolder.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.Search &&
                                            beforeLastSearchFolder.FOLDER_ID     == folderIdLast) {
                                            owner.tempSearchFolder = insertDmsNodeItem;
                                            isTempUpdate = true;
                                        }
                                    }
                                }
                                if (isTempUpdate == false) {
                                    owner.lastSearchFolder = insertDmsNodeItem;
                                }
                                // An empty type list is passed here, unlike the Filter-only
                                // refresh in FormClosed.
                                owner.Refresh(new List<DmsCommonConstValue.FOLDER_TYPE>());
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex) {
                // 例外ダイアログ表示
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// 検索条件を上書き
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Con_Search_Overwrite(object sender, EventArgs e) {
            try {
                // Without a folder ID there is no saved condition to overwrite, so the handler
                // returns silently.
                if (string.IsNullOrEmpty(this.Con_Search.prmFolderId)) {
                    return;
                }

                using (DmsWebRequest req = new DmsWebRequest(this)) {
                    req.WebAPI = WebAPIDefine.D0001_DataRequestController;
                    req.ProcId = ProcDefine.P_003_OVERWRITE_SEARCH_JOKEN;
                    req.SetParams(Con_Search.SearchJokenList);
                    req.SetParams(TBW_SEARCH_JOKEN.ZOKUSEI_GROUP_ID_LIST.ToString(), Con_Search.zokuseiGroupIdSelectList ?? string.Empty);
                    req.SetParams(TBW_SEARCH_JOKEN.ZOKUSEI_GROUP_JOKEN_ID.ToString(), Con_Search.zokuseiGroupJokenId);
                    req.SetParams(TBW_SEARCH_JOKEN.FOLDER_ID.ToString(), Con_Search.prmFolderId);
                    req.SetParams("OverwriteFlg", "1");

                    // The first argument is false here, whereas the init and search posts pass
                    // true.
                    var task = req.DoPostAsync(false, "");
                    if (task.Result == true) {
                        // On success, I0001 is shown with the search condition label, the owner's
                        // lastSearchFolder is replaced, the refresh flag is set and the dialog
                        // closes.
                        if (string.IsNullOrWhiteSpace(req.ResMessageId)) {
                            DMSMessageBox.ShowMessage("I0001", DmsLanguage.GetText(LabelId.LabelSearchCondition));

                            var owner = (this.Owner ?? this.OwnerForm);
                            if (owner is G0002_Main) {
                                var listFolderNode = req.DeserializeObject<List<DmsNode>>("ResultFolder");

                                if (listFolderNode.Count > 0) {
                                    var resFolder = new DmsNodeItem(listFolderNode[0]);
                                    ((G0002_Main)owner).lastSearchFolder = resFolder;
                                }
                            }

                            this.isFilterFolderRefresh = true;
                            this.Close();
                        }
                        else {
                            // For E0112, the server's arguments are replaced with the localised
                            // search condition and overwrite labels before display.
                            if (req.ResMessageId == "E0112") {
                                req.ResMessageArgs = new string[] { DmsLanguage.GetText(LabelId.LabelSearchCondition), DmsLanguage.GetText(LabelId.Overwrite) };
                            }
                            DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                        }
                    }
                    else {
                        // A failed post shows a message only when the server returned one.
                        // Otherwise it fails silently.
                        if (!string.IsNullOrWhiteSpace(req.ResMessageId)) {
                            // 異常処理
                            DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                        }
                    }
                }
            }
            catch (Exception ex) {
                await DmsSendException.doAsync(
                ex,
                UserInfo.GetInstance().UserId,
                Name);
            }
        }

        /// <summary>
        /// 検索条件を新規保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Con_Search_SaveAsNew(object sender, EventArgs e) {
            try {
                // The registration dialog receives the search control itself and reads the
                // conditions from it.
                var frm = new G0003_Regist(this.Con_Search, isOverwrite: false);
                frm.ShowDialogForm(this);
                // Only an OK result updates the owner and closes this form. Any other result
                // leaves the dialog open for further edits.
                if (System.Windows.Forms.DialogResult.OK == frm.DialogResult) {
                    var resFolder = frm.resFolder;
                    var owner = (this.Owner ?? this.OwnerForm);
                    if (owner is G0002_Main) {
                        ((G0002_Main)owner).lastSearchFolder = resFolder;
                    }
                    // Makes FormClosed refresh the owner's filter folders so that the newly saved
                    // condition appears.
                    this.isFilterFolderRefresh = true;
                    this.Close();
                }
            }
            catch (System.Exception ex) {
                // 例外ダイアログ表示
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// 初期状態に戻す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Con_Search_ReSet(object sender, EventArgs e) {
            try {
                // Resetting is handled entirely by the control. No request is sent.
                this.Con_Search.ResetBeforeEdit();
            }
            catch (System.Exception ex) {
                // 例外ダイアログ表示
                this.ShowException(ex);
            }
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// Disposes the designer container, and with it the context menu it owns, before the base
        /// form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this wires every control event: Cancel reuses Btn_Close_Click, and
        /// DispCustom reaches Btn_Customize_Click through the control's handler type. Load, Shown
        /// and FormClosed are also hooked here, so removing these lines stops initialisation and
        /// the closing refresh.
        /// </summary>
        private void InitializeComponent() {
            components              = new System.ComponentModel.Container();
            ContextMenuStrip1       = new System.Windows.Forms.ContextMenuStrip( components );
            Con_Search              = new Form.UcSearchCondition();

            panel.SuspendLayout();
            SuspendLayout();

            panel.Controls.Add( Con_Search );
            panel.Size = new Size( 1234, 560 );

            // 
            // contextMenuStrip1
            // 
            ContextMenuStrip1.ImageScalingSize = new System.Drawing.Size( 20, 20 );
            ContextMenuStrip1.Name      = "contextMenuStrip1";
            ContextMenuStrip1.Size      = new Size( 61, 4 );

            // 
            // Con_Search
            // 
            Con_Search.Dock             = DockStyle.Fill;
            Con_Search.IsSubForm        = true;
            Con_Search.Location         = new Point( 0, 0 );
            Con_Search.Name             = "Con_Search";
            Con_Search.prmCopyFolderId  = null;
            Con_Search.prmDispMode      = DmsCommonConstValue.MODE.Normal;
            Con_Search.prmFolderId      = "";
            Con_Search.prmFolderOwner   = null;
            Con_Search.prmPfolderId     = null;
            Con_Search.Size             = new Size( 1234, 560 );
            Con_Search.TabIndex         = 0;
            Con_Search.Search          += Con_Search_Search;
            Con_Search.DispCustom      += new Form.UcSearchCondition.DispCustomHandler( this.Btn_Customize_Click );
            Con_Search.Overwrite       += Con_Search_Overwrite;
            Con_Search.SaveAsNew       += Con_Search_SaveAsNew;
            Con_Search.ReSet           += Con_Search_ReSet;
            Con_Search.Cancel          += Btn_Close_Click;

            // 
            // G0003_Search
            // 
            AutoScaleMode               = AutoScaleMode.Inherit;
            BeforeLoadControlDisable    = true;
            ClientSize                  = new Size( 1234, 585 );
            Font                        = new Font( "メイリオ", 8F );
            GamenId                     = DmsCommonConstValue.FormId.G0003_Search;
            Name                        = "G0003_Search";
            StartPosition               = System.Windows.Forms.FormStartPosition.CenterScreen;
            FormClosed                 += new System.Windows.Forms.FormClosedEventHandler( this.G0003_Search_FormClosed );
            Load                       += G0003_Search_Load;
            Shown                      += G0003_Search_Shown;

            Controls.SetChildIndex( panel, 0 );

            panel.ResumeLayout( false );

            ResumeLayout( false );
        }
        #endregion
    }
}

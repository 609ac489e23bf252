/*
 * Shows a read-only grid of mail notice settings and opens the settings dialog for a chosen row.
 * On load, the grid columns are laid out from listConfAry, the list is fetched from the MailNotice
 * web API with the user's admin flag, and it is bound to the sheet, which also rebuilds the
 * right-click menu. The Shown handler closes the form when that first fetch did not succeed, which
 * it tracks with isShow. A double-click or the menu's open item takes the active row's id, asks
 * the server for its folder id, and declines to open when a G0020 window already open under the
 * G0002_Main owner has the same folder id. Otherwise the dialog opens modally, and the list is
 * fetched again when it closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using Const = DrawingManagementCommon.Const;
using FarPoint.Win.Spread;
using System.Threading.Tasks;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 功能名　　：メール通知一覧
    /// クラス名　：G0019_MailNoticeList
    /// 
    /// 備考　　　：メール通知一覧
    /// </summary>
    public class G0019_MailNoticeList : DmsBaseForm
    {
        /// <summary>
        /// Each member's name is the DataTable column name that it binds to through ToString, and
        /// the order matches the rows of listConfAry.
        /// </summary>
        private enum COLUMNS
        {
            MAIL_NOTICE_ID,
            MAIL_NOTICE_NAME,
            FOLDER_NAME,
            OWNER_USER_NAME,
            NOTICE_TARGET,
            MAIL_NOTICE_OFF_FLG,
            LAST_SEND_DATE,
            SEND_RESULT,
            MESSAGE
        }

        // PBI#131639_管理者権限
        private enum REQ_PARAMS
        {
            /// <summary>
            /// Member names are the keys for request parameters and response JSON; this form sends
            /// AdminFlg and reads MailNoticeList.
            /// </summary>
            MessegeId,
            MessegeArgs,
            MailNoticeList,
            AdminFlg
        }

        // PBI #152165
        private enum REQ_PARAMS_SEARCH_MAILNOTICE
        {
            /// <summary>
            /// MailNoticeId, SettingSauce and SettingSauce2 are sent as parameters, and FolderId is
            /// read back from the response.
            /// </summary>
            FolderId,
            MailNoticeId,
            SettingSauce,
            SettingSauce2
        }

        // リスト設定情報のインデックス
        private enum listConfIdx
        {
            /// <summary>
            /// Positions within one row of listConfAry: header text, data column name, width in
            /// pixels, and a visibility flag where "1" means shown.
            /// </summary>
            LIST_KOMOKU_NAME,
            LIST_KOMOKU_ID,
            LIST_WIDTH,
            LIST_VISIBLE
        }

        #region コンストラクタ

        public G0019_MailNoticeList()
        {
            InitializeComponent();

            // Set to true only after getMailNoticeList loads data; the Shown handler closes the
            // form while it is still false.
            isShow = false;

            // One row per grid column, in COLUMNS order. For example, row 2 binds FOLDER_NAME with
            // width 280 and is visible. The id row has an empty header, width 0 and flag "0", so
            // it is hidden, but its value stays in the DataTable.
            listConfAry = new string[,]
            {
                    {"", COLUMNS.MAIL_NOTICE_ID.ToString(), "0", "0"}
                    , {DmsLanguage.GetText(LabelId.LBL4000354), COLUMNS.MAIL_NOTICE_NAME.ToString(), "150", "1"}
                    , {DmsLanguage.GetText(LabelId.LBL4000355), COLUMNS.FOLDER_NAME.ToString(), "280", "1"}
                    , {DmsLanguage.GetText(LabelId.LBL4000184), COLUMNS.OWNER_USER_NAME.ToString(), "120", "1"}
                    , {DmsLanguage.GetText(LabelId.LBL4000770), COLUMNS.NOTICE_TARGET.ToString(), "120", "1"}
                    , {DmsLanguage.GetText(LabelId.LBL4000719), COLUMNS.MAIL_NOTICE_OFF_FLG.ToString(), "60", "1"}
                    , {DmsLanguage.GetText(LabelId.LBL4000739), COLUMNS.LAST_SEND_DATE.ToString(), "100", "1"}
                    , {DmsLanguage.GetText(LabelId.LBL4000737), COLUMNS.SEND_RESULT.ToString(), "80", "1"}
                    , {DmsLanguage.GetText(LabelId.LBL4000738), COLUMNS.MESSAGE.ToString(), "280", "1"}
            };
        }
        #endregion

        #region 変数宣言

        // メール通知設定リスト
        DataTable mailNoticeList = null;

        //右クリックメニューを宣言
        private ContextMenuStrip context;

        /// <summary>
        /// 画面表示可否
        /// </summary>
        private bool isShow;

        // リスト設定情報
        private string[,] listConfAry;

        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected DmsSpread Spr_MailNotice;

        protected SheetView Spr_MailNotice_Sheet1;

        #endregion

        #region メソッド
        /// <summary>
        /// 初期化処理
        /// </summary>
        private void initSpread()
        {
            // アクティブシートを取得
            SheetView activeSheet = Spr_MailNotice.ActiveSheet;
            // Clears any cell contents left in the sheet before the columns are set up again.
            activeSheet.ClearRange(0, 0, activeSheet.Rows.Count, activeSheet.Columns.Count, false);

            // 表示設定
            activeSheet.RowHeader.Visible = false;
            Spr_MailNotice.PaintSelectionHeader = false;

            // 項目数を設定
            activeSheet.ColumnCount = listConfAry.GetLength(0);

            // 編集を不可にする
            activeSheet.OperationMode = OperationMode.SingleSelect;

            //自動列作成を無効
            activeSheet.AutoGenerateColumns = false;
            Spr_MailNotice.PaintSelectionHeader = false;

            //列見出しのデザイン
            FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer rend = new FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer(SystemColors.Control, SystemColors.Control, SystemColors.ControlDark, SystemColors.Control, SystemColors.Control, SystemColors.Control, false);
            rend.VisualStyles = FarPoint.Win.VisualStyles.Off;
            // Gives column headers flat system colours with visual styles turned off.
            activeSheet.ColumnHeader.DefaultStyle.Renderer = rend;

            // セルの幅・非表示設定
            for (int colu = 0; colu < listConfAry.GetLength(0); colu++)
            {
                // Only rows flagged "1" are bound and sized. The id column is never bound, so
                // openMailNoticeSettings reads the id from mailNoticeList rather than from the
                // sheet.
                if (listConfAry[colu, (int)listConfIdx.LIST_VISIBLE].Equals("1"))
                {
                    activeSheet.BindDataColumn(colu, listConfAry[colu, (int)listConfIdx.LIST_KOMOKU_ID]);
                    activeSheet.ColumnHeader.Cells[0, colu].Text = listConfAry[colu, (int)listConfIdx.LIST_KOMOKU_NAME];
                    activeSheet.ColumnHeader.Cells[0, colu].HorizontalAlignment = CellHorizontalAlignment.Left;
                    // The width text must parse as an int; a parse failure throws up to the Load
                    // handler's catch.
                    activeSheet.SetColumnWidth(colu, int.Parse(listConfAry[colu, (int)listConfIdx.LIST_WIDTH]));
                }
                else
                {
                    // Hidden columns keep their index, so column positions still match listConfAry
                    // rows.
                    activeSheet.Columns[colu].Visible = false;
                }
            }

        }



        /// <summary>
        /// メール通知一覧を取得する
        /// </summary>
        private void getMailNoticeList()
        {
            // DoPostAsync is awaited by blocking on Result, so the UI thread waits for the reply.
            // Any exception, or a response with a message id, leaves mailNoticeList and isShow
            // unchanged.
            try
            {
                // Form通信クラスをインスタンスを生成
                using (DmsWebRequest mailNoticeListrequest = new DmsWebRequest(this))
                {
                    // 通信APIのインデックスを設定
                    mailNoticeListrequest.WebAPI = Const.WebAPIDefine.MailNotice;

                    // 処理IDを設定
                    mailNoticeListrequest.ProcId = Const.ProcDefine.P0001;

                    // 言語を設定
                    mailNoticeListrequest.Language = SystemVariable.ApplicationLanguage;

                    // 処理名を設定
                    mailNoticeListrequest.ProcName = DmsLanguage.GetText(LabelId.LBL4000749);

                    // リクエストパラメータ設定
                    mailNoticeListrequest.SetParams(REQ_PARAMS.AdminFlg.ToString(), UserInfo.GetInstance().AdminFlg ? "1" : "0");


                    // 非同期処理を実行
                    Task<bool> reqTask = mailNoticeListrequest.DoPostAsync(true, "");

                    // リクエストの送信を行う
                    if (reqTask.Result)
                    {
                        // メッセージIDがNullOrEmpty
                        if (string.IsNullOrWhiteSpace(mailNoticeListrequest.ResMessageId))
                        {

                            // リソースJsonから、MailNoticeListパラメータを取得
                            mailNoticeList =
                                Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(mailNoticeListrequest.ResJson[REQ_PARAMS.MailNoticeList.ToString()].ToString());
                            // Binds the new table and rebuilds the context menu before the form is
                            // marked as showable.
                            setListData(mailNoticeList);
                            // Read by the Shown handler; nothing in this form sets it back to
                            // false once it is true.
                            isShow = true;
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
        /// リストの描画
        /// </summary>
        /// <param name="pushNoticeList">メール通知一覧</param>
        private void setListData(DataTable pushNoticeList)
        {
            // アクティブシートを取得
            SheetView activeSheet = Spr_MailNotice.ActiveSheet;
            // Drops the previous binding first, so a null or empty table leaves the sheet unbound
            // with no data rows.
            activeSheet.DataSource = null;

            // The sheet is bound to the same table object stored in mailNoticeList, so a sheet row
            // index addresses the same DataTable row.
            if (pushNoticeList != null && pushNoticeList.Rows.Count > 0) activeSheet.DataSource = pushNoticeList;

            // Called on every list load, including the reload after the settings dialog closes, so
            // the menu is replaced each time.
            this.initContextMenu();
        }

        /// <summary>
        /// リスト内の右クリックメニューを設定の処理
        /// </summary>
        private void initContextMenu()
        {
            // 右クリックメニュー アイテム追加
            context = new ContextMenuStrip();
            // The single menu item is at index 0, which the access check below refers to.
            context.Items.Add(DmsLanguage.GetText(LabelId.LBL4000178), null, ContextMenu_Open);
            // The open item is disabled when checkAccessLevel returns true for the settings form
            // id.
            if (UserInfo.GetInstance().checkAccessLevel(DmsCommonConstValue.FormId.G0020_MailNoticeSetting))
            {
                context.Items[0].Enabled = false;
            }
        }

        #endregion

        #region イベント

        /// <summary>
        /// ロード処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void G0019_MailNoticeList_Load(object sender, EventArgs e)
        {
            // initSpread must run before the fetch so the column bindings exist when DataSource is
            // set.
            try
            {
                // 初期化処理を呼ぶ
                this.initSpread();

                // メール通知設定一覧を取得するメソッドを呼ぶ
                this.getMailNoticeList();
            }
            catch (Exception ex)
            {
                // エラー処理
                ShowException(ex);
            }
        }

        /// <summary>
        /// フォームが表示された場合の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void G0019_MailNoticeList_Shown(object sender, EventArgs e)
        {
            // Shown fires after Load, so isShow already reflects the result of the first fetch.
            try
            {
                //画面表示項目のチェック
                if (!isShow)
                {
                    //一覧を取得できなかった場合は画面を閉じる
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// SpreadCellクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Spr_MailNotice_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                // Only right-clicks on data rows are handled. Header, row-header and footer hits
                // are ignored.
                SheetView activeSheet = Spr_MailNotice.ActiveSheet;

                // マウスの右クリックの場合
                if (e.Button == MouseButtons.Right)
                {

                    // RowHeaderは除く
                    if (e.Row >= 0)
                    {
                        // ヘッダー以外の場合
                        if (e.RowHeader == false && e.ColumnHeader == false && e.ColumnFooter == false)
                        {
                            // ActiveRowIndexにクリック位置の行を設定
                            activeSheet.ActiveRowIndex = e.Row;

                            // クリック位置の行を選択する
                            activeSheet.AddSelection(activeSheet.ActiveRowIndex, -1, 1, -1);

                            // カーソルの位置に出す
                            context.Show(Spr_MailNotice, e.X, e.Y);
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
        /// SpreadCellダブルクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Spr_MailNotice_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            // Header, row-header and footer double-clicks are ignored; on a data cell, the dialog
            // opens for the sheet's active row.
            try
            {
                // ヘッダー以外の場合
                if (e.RowHeader == false && e.ColumnHeader == false && e.ColumnFooter == false)
                {
                    // クリック位置のメール通知設定を開く関数を呼ぶ
                    openMailNoticeSettings();
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 右クリックメニューの開く処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ContextMenu_Open(object sender, EventArgs e)
        {
            // メール通知設定を開く
            openMailNoticeSettings();
        }

        /// <summary>
        /// メール通知設定を開く処理
        /// </summary>
        private void openMailNoticeSettings()
        {
            // 選択されているメール通知IDを取得
            // アクティブシートを取得
            SheetView activeSheet = Spr_MailNotice.ActiveSheet;
            // アクティブ行を取得
            var activeRowIndex = activeSheet.ActiveRowIndex;
            // Returns without action when there is no list or the active row is outside the table.
            // For example, with 3 rows, an index of 3 or -1 does nothing.
            if (mailNoticeList == null || activeRowIndex < 0 || activeRowIndex >= mailNoticeList.Rows.Count)
            {
                return;
            }
            // Uses the active sheet row directly as the DataTable row index, which holds because
            // the sheet is bound to this table.
            DataRow selectMailNoitce = mailNoticeList.Rows[activeRowIndex];
            // Converts the id to a string, because the request parameters and the dialog's
            // prmMailNoticeId take it that way.
            var mailNoticeId = selectMailNoitce[COLUMNS.MAIL_NOTICE_ID.ToString()].ToString();
            // Stays empty unless the server returns a FolderId; the duplicate-window check below
            // compares against this value.
            string folderId = string.Empty;

            // PBI #152165
            // サーバーからフォルダIDを取得
            using (DmsWebRequest checkFole = new DmsWebRequest(this))
            {
                // 通信APIのインデックスを設定
                checkFole.WebAPI = Const.WebAPIDefine.MailNotice;
                // 処理IDを設定
                checkFole.ProcId = Const.ProcDefine.P0004;
                // 言語を設定
                checkFole.Language = SystemVariable.ApplicationLanguage;
                // 処理名を設定
                checkFole.ProcName = DmsLanguage.GetText(LabelId.LBL4000768);
                // リクエストパラメータ設定
                checkFole.SetParams(REQ_PARAMS_SEARCH_MAILNOTICE.MailNoticeId.ToString(), mailNoticeId);
                // Both SettingSauce parameters carry label text in the current application
                // language, not ids.
                checkFole.SetParams(REQ_PARAMS_SEARCH_MAILNOTICE.SettingSauce.ToString(), DmsLanguage.GetText(LabelId.LBL4000099));
                checkFole.SetParams(REQ_PARAMS_SEARCH_MAILNOTICE.SettingSauce2.ToString(), DmsLanguage.GetText(LabelId.LBL4000753));
                // 非同期処理を実行
                Task<bool> reqTask = checkFole.DoPostAsync(true, "");
                // リクエストの送信を行う
                if (reqTask.Result)
                {
                    // メッセージIDがNullOrEmpty
                    if (string.IsNullOrWhiteSpace(checkFole.ResMessageId))
                    {
                        // The folder id is used only to compare against already open settings
                        // windows.
                        folderId = checkFole.ResJson[REQ_PARAMS_SEARCH_MAILNOTICE.FolderId.ToString()].ToString();
                    }
                    else
                    {
                        // A non-empty message id from the server ends the open without showing the
                        // dialog.
                        return;
                    }
                }
            }
            // NazcaMainWindowの場合
            if (this.Owner is G0002_Main ownerForm)
            {
                // NazcaMainWindowから子画面を参照する
                foreach (DmsBaseForm drawinglistForm in ownerForm.ChildWindows)
                {
                    // メール通知設定画面の場合
                    if (drawinglistForm.GamenId == DmsCommonConstValue.FormId.G0020_MailNoticeSetting)
                    {
                        // Disposed child windows stay in the owner's list, so they are skipped
                        // here.
                        if (!drawinglistForm.IsDisposed)
                        {
                            // フォルダID同士を比較
                            if ((drawinglistForm as G0020_MailNoticeSetting).prmFolderId == folderId)
                            {
                                // A settings window for the same folder is already open, so
                                // message E0118 is shown and no second dialog opens.
                                DMSMessageBox.ShowMessage("E0118");
                                return;
                            }
                        }
                    }

                }
            }

            // メール通知設定画面のインスタンスを生成
            G0020_MailNoticeSetting G0020_MailNoticeSetting = new G0020_MailNoticeSetting();

            // メール通知設定画面の詳細選択情報メールIDに渡す
            G0020_MailNoticeSetting.prmMailNoticeId = mailNoticeId;

            // Blocks until the dialog closes. The dialog is then disposed here, and the list is
            // fetched and rebound again to show any changes.
            G0020_MailNoticeSetting.ShowDialogForm(this);
            G0020_MailNoticeSetting.Dispose();

            // リスト取得
            getMailNoticeList();
        }



        #endregion

        #region デザイナー

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit dispose, and only if the
            // designer created it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form releases its own resources after this form's components.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面レイアウトの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle1 = new FarPoint.Win.Spread.NamedStyle("ColumnHeaders", "ColumnHeaderEnhanced");
            FarPoint.Win.Spread.NamedStyle namedStyle2 = new FarPoint.Win.Spread.NamedStyle("RowHeaders", "RowHeaderEnhanced");
            FarPoint.Win.Spread.NamedStyle namedStyle3 = new FarPoint.Win.Spread.NamedStyle("CornerHeaders", "CornerEnhanced");
            FarPoint.Win.Spread.NamedStyle namedStyle4 = new FarPoint.Win.Spread.NamedStyle("Default", "DataAreaDefault");
            FarPoint.Win.Spread.EnhancedScrollBarRenderer enhancedScrollBarRenderer1 = new FarPoint.Win.Spread.EnhancedScrollBarRenderer();
            this.Spr_MailNotice = new DrawingManagementCommon.FormControl.DmsSpread();
            this.Spr_MailNotice_Sheet1 = new FarPoint.Win.Spread.SheetView();
            FarPoint.Win.Spread.InputMap inputMap1 = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.InputMap inputMap2 = new FarPoint.Win.Spread.InputMap();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_MailNotice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_MailNotice_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panel.Size = new System.Drawing.Size(1222, 313);
            // 
            // Spr_MailNotice
            // 
            this.Spr_MailNotice.AccessibleDescription = "";
            this.Spr_MailNotice.AllowUserZoom = false;
            this.Spr_MailNotice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Spr_MailNotice.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
            this.Spr_MailNotice.DisplayControled = false;
            this.Spr_MailNotice.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.Spr_MailNotice.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_MailNotice.HorizontalScrollBar.Name = "";
            this.Spr_MailNotice.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.Spr_MailNotice.Location = new System.Drawing.Point(0, 0);
            this.Spr_MailNotice.Name = "Spr_MailNotice";
            namedStyle1.BackColor = System.Drawing.Color.Empty;
            namedStyle1.ForeColor = System.Drawing.Color.Empty;
            namedStyle1.Parent = "ColumnHeaderEnhanced";
            namedStyle2.BackColor = System.Drawing.Color.Empty;
            namedStyle2.ForeColor = System.Drawing.Color.Empty;
            namedStyle2.Parent = "RowHeaderEnhanced";
            namedStyle3.BackColor = System.Drawing.Color.Empty;
            namedStyle3.ForeColor = System.Drawing.Color.Empty;
            namedStyle3.Parent = "CornerEnhanced";
            namedStyle4.BackColor = System.Drawing.Color.Empty;
            namedStyle4.ForeColor = System.Drawing.Color.Empty;
            namedStyle4.Parent = "DataAreaDefault";
            this.Spr_MailNotice.NoSortColumnIndex = new int[0];
            this.Spr_MailNotice.PerpetuationSerialId = null;
            this.Spr_MailNotice.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
            this.Spr_MailNotice.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spr_MailNotice_Sheet1});
            this.Spr_MailNotice.Size = new System.Drawing.Size(1222, 313);
            this.Spr_MailNotice.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spr_MailNotice.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
            namedStyle1,
            namedStyle2,
            namedStyle3,
            namedStyle4});
            this.Spr_MailNotice.TabIndex = 4;
            this.Spr_MailNotice.UseClipboardCopy = false;
            this.Spr_MailNotice.UseFrozen = false;
            this.Spr_MailNotice.UseOutputCsv = false;
            this.Spr_MailNotice.UseOutputExcel = false;
            this.Spr_MailNotice.UsePreviewKeyDown = false;
            this.Spr_MailNotice.UseSort = false;
            this.Spr_MailNotice.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_MailNotice.VerticalScrollBar.Name = "";
            this.Spr_MailNotice.VerticalScrollBar.Renderer = enhancedScrollBarRenderer1;
            this.Spr_MailNotice.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.Spr_MailNotice.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.Spr_MailNotice_CellClick);
            this.Spr_MailNotice.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.Spr_MailNotice_CellDoubleClick);
            inputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            inputMap1.Parent = new FarPoint.Win.Spread.InputMap();
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Back, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke('='), FarPoint.Win.Spread.SpreadActions.StartEditingFormula);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.C, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopy);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.V, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAll);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.X, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCut);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopy);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Delete, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardCut);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAll);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.SelectRow);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Z, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Undo);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Y, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Redo);
            this.Spr_MailNotice.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap1);
            inputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            inputMap2.Parent = new FarPoint.Win.Spread.InputMap();
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToFirstColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToLastColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToFirstCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToLastCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToFirstColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToLastColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToFirstCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToLastCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.SelectSheet);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.CancelEditing);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StopEditing);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnWrap);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnWrap);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F2, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ClearCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F3, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.DateTimeNow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            this.Spr_MailNotice.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap2);
            // 
            // Spr_MailNotice_Sheet1
            // 
            this.Spr_MailNotice_Sheet1.Reset();
            this.Spr_MailNotice_Sheet1.SheetName = "Sheet1";
            this.Spr_MailNotice_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.Spr_MailNotice_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Default;
            this.Spr_MailNotice_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_MailNotice_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_MailNotice_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_MailNotice_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.Spr_MailNotice_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_MailNotice_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_MailNotice_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_MailNotice_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_MailNotice_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_MailNotice_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.Spr_MailNotice_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_MailNotice_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_MailNotice_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_MailNotice_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_MailNotice_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_MailNotice_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.Spr_MailNotice_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_MailNotice_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_MailNotice_Sheet1.DataAutoCellTypes = false;
            this.Spr_MailNotice_Sheet1.DataAutoSizeColumns = false;
            this.Spr_MailNotice_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_MailNotice_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_MailNotice_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_MailNotice_Sheet1.DefaultStyle.Locked = false;
            this.Spr_MailNotice_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.Spr_MailNotice_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_MailNotice_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_MailNotice_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_MailNotice_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_MailNotice_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.Spr_MailNotice_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spr_MailNotice_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_MailNotice_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_MailNotice_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_MailNotice_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_MailNotice_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.Spr_MailNotice_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spr_MailNotice_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_MailNotice_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_MailNotice_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_MailNotice_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_MailNotice_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.Spr_MailNotice_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spr_MailNotice_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_MailNotice_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_MailNotice_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_MailNotice_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_MailNotice_Sheet1.SheetCornerStyle.Locked = false;
            this.Spr_MailNotice_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_MailNotice_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_MailNotice_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // G0019_MailNoticeList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(1222, 361);
            this.Controls.Add(this.Spr_MailNotice);
            this.Font = new System.Drawing.Font("メイリオ", 9F);
            this.GamenId = DmsCommonConstValue.FormId.G0019_MailNoticeList;
            this.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.Name = "G0019_MailNoticeList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.G0019_MailNoticeList_Load);
            this.Shown += new System.EventHandler(this.G0019_MailNoticeList_Shown);
            this.Controls.SetChildIndex(this.panel, 0);
            this.Controls.SetChildIndex(this.Spr_MailNotice, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Spr_MailNotice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_MailNotice_Sheet1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Trans;
using FarPoint.Win.Spread;
using DrawingManagementCommon;
using Stec.Common.Exception;
using Stec.Common.Log;
using Stec.Common.Utility;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.Lock;
using FarPoint.Win.Spread.CellType;
using DrawingManagement.Form;
using DrawingManagementCommon.Node;
using FarPoint.Win.Spread.Model;

namespace DrawingManagement.Window
{
    /// <summary>
    /// Screen Id : G0013_DispCustom
    /// </summary>
    public partial class G0013_DispCustom : DmsBaseForm
    {

        // 表示順の初期幅
        protected const int INITIAL_WIDTH = 100;
        // 検索の設定元名
        protected const string SEARCH_INIT = "SEARCH_INIT";
        // 項目名
        protected const string KOMOKU_NAME = "KOMOKU_NAME";
        // 入力チェックの最小幅
        protected const int MIN_WIDTH = 0;
        // 入力チェックの最大幅
        protected const int MAX_WIDTH = 800;

        // TODOタブ種類ラベルID
        protected Dictionary<string, LabelId> todoLabelDic = new Dictionary<string, LabelId>() {
            { DmsCommonConstValue.FOLDER_TYPE.TODO_MY_DRAWING.ToString() ,LabelId.GUID_UI_0133 },                //マイ図面
            { DmsCommonConstValue.FOLDER_TYPE.TODO_LEADER_CHECK.ToString() ,LabelId.GUID_UI_0132} ,              //主務者チェック
            { DmsCommonConstValue.FOLDER_TYPE.TODO_KOUSA.ToString() ,LabelId.GUID_UI_0134}   ,                   //交差先図面
            { DmsCommonConstValue.FOLDER_TYPE.TODO_SYOUNIN.ToString() ,LabelId.GUID_UI_0135}  ,                  //承認者
            { DmsCommonConstValue.FOLDER_TYPE.TODO_APPLY_SYOUNIN.ToString() ,LabelId.GUID_UI_02cc} };             //承認申請中ファイル

        // 表示列設定一覧の設定ラベルID
        protected Dictionary<string, LabelId> settingSrcLabelDic = new Dictionary<string, LabelId>() {
            { "SYSTEM_INIT" , LabelId.GUID_UI_014d },
            { SEARCH_INIT , LabelId.GUID_UI_00e2 },
            { "TEMP_INIT" , LabelId.GUID_UI_012d } };

        // 表示順編集列
        protected enum COLUMNS
        {
            /// <summary>属性グループ名</summary>
            ZOKUSEI_GROUP_NAME,
            /// <summary>属性項目名</summary>
            ZOKUSEI_KOMOKU_NAME
        };

        // 表示順の昇順／降順の初期値
        protected string initialAscDesc = string.Empty;
        // 排他キー
        protected string keyHaita = string.Empty;

        // 表示設定画面 パラメータ(設定ID)
        protected string PRM_CONFIG_ID = string.Empty;
        // 表示設定画面 パラメータ(管理フラグ)
        protected string PRM_ADMIN_FLG = string.Empty;
        // 表示設定画面 パラメータ(KEYID)
        protected string PRM_KEY_ID = string.Empty;
        // 表示設定画面 パラメータ(フォルダ所有者)
        protected string PRM_FOLDER_OWNER = string.Empty;
        // 表示設定画面 パラメータ(幅情報)
        protected Dictionary<string, int> PRM_COL_WIDTH_LIST = null;
        /// <summary>
        /// Backs PRM_CONFIG_ID, which must be set before Load runs: it picks the root folder label
        /// in setRouteNameParam, the lock key in setHaitaKey, the setting source label in
        /// setRegisterParam and the kind of refresh done in G0013_DispCustom_FormClosed.
        /// </summary>
        [Browsable(true), Category("ElsaTro Drawing System"), Description("設定ID（SYSTEM_INIT:システムフォルダ、SEARCH_INIT:検索フォルダ）、TODO_INIT(TODOタブ)、TEMP_INIT(一時フォルダ)、COMMON_INIT(共通フォルダ)")]
        public string ConfigId
        {
            // Plain pass-through, so subclasses may read or write PRM_CONFIG_ID directly with the
            // same effect.
            get { return PRM_CONFIG_ID; }
            set { PRM_CONFIG_ID = value; }
        }
        /// <summary>
        /// Only the exact string "1" counts as the admin case in setHaitaKey; any other value,
        /// including the empty default, takes the per-user branch.
        /// </summary>
        [Browsable(true), Category("ElsaTro Drawing System"), Description("管理フラグ（共通設定：1、個人設定：0）")]
        public string AdminFlg
        {
            get { return PRM_ADMIN_FLG; }
            set { PRM_ADMIN_FLG = value; }
        }
        [Browsable(true), Category("ElsaTro Drawing System"), Description("KEYID（システムタブ:属性グループID、検索タブ・一時フォルダ:フォルダID、TODOタブ - 種類）")]
        public string KeyId
        {
            get { return PRM_KEY_ID; }
            set { PRM_KEY_ID = value; }
        }
        /// <summary>
        /// Read only in setHaitaControl, where Btn_ReuseCommon stays disabled when it equals the
        /// current user's id.
        /// </summary>
        [Browsable(true), Category("ElsaTro Drawing System"), Description("フォルダ所有者（共通 - SYSTEM_INIT 、個人 - ユーザID）")]
        public string FolderOwner
        {
            get { return PRM_FOLDER_OWNER; }
            set { PRM_FOLDER_OWNER = value; }
        }
        /// <summary>
        /// Keys are ATTR_GRP_ID followed directly by ATTR_ITEM_CODE; a null or empty dictionary
        /// skips adjustInitColWidth in getDispData, so the stored widths are used unchanged.
        /// </summary>
        [Browsable(true), Category("ElsaTro Drawing System"), Description("KEYID（システムタブ:属性グループID、検索タブ:フォルダID）")]
        public Dictionary<string, int> ColWidthList
        {
            get { return PRM_COL_WIDTH_LIST; }
            set { PRM_COL_WIDTH_LIST = value; }
        }

        // 更新されたか
        protected bool isUpdated = false;
        // 表示されているか
        protected bool isShow = false;

        // 複数ファイルでの列幅適用の権限フラグ
        protected string reuseCommonFlg = "0";

        /// <summary>
        /// 表示順編集画面コンフィグ配列
        /// </summary>
        /// <remarks>
        /// 二次元配列　列[n,0]：表示順編集画面の列名
        /// 　　　　列[n,1]：DataTableのフィールド名
        /// 　　　　列[n,2]：表示順編集画面の列幅（数値）
        /// 　　　　列[n,3]：表示順編集画面の表示・非表示
        /// </remarks>
        protected string[,] listConfAry =
        {
            {
                // リストのラベルID
                LabelId.GUID_UI_014f.ToString(),
                // リストのバインドID
                COLUMNS.ZOKUSEI_KOMOKU_NAME.ToString(),
                // 幅
                "110",
                // 表示フラグ 1:表示、0:非表示
                "1"
            },
            {
                // リストのラベルID
                LabelId.GUID_UI_014d.ToString(),
                // リストのバインドID
                COLUMNS.ZOKUSEI_GROUP_NAME.ToString(),
                // 幅
                "90",
                // 表示フラグ 1:表示、0:非表示
                "1"
            },
            {
                // リストのラベルID
                LabelId.GUID_UI_0242.ToString(),
                // リストのバインドID
                TBW_DISP_CUSTOM.SORT_ORDER.ToString(),
                // 幅
                "60",
                // 表示フラグ 1:表示、0:非表示
                "1"
            },
            {
                // リストのラベルID
                "",
                // リストのバインドID
                TBW_DISP_CUSTOM.ATTR_GRP_ID.ToString(),
                // 幅
                "",
                // 表示フラグ 1:表示、0:非表示
                "0"
            },
            {
                // リストのラベルID
                "",
                // リストのバインドID
                TBW_DISP_CUSTOM.ATTR_ITEM_CODE.ToString(),
                // 幅
                "",
                // 表示フラグ 1:表示、0:非表示
                "0"
            },
            {
                // リストのラベルID
                "",
                // リストのバインドID
                TBW_DISP_CUSTOM.WIDTH.ToString(),
                // 幅
                "",
                // 表示フラグ 1:表示、0:非表示
                "0"
            }
        };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public G0013_DispCustom()
        {
            // Must run first: every control field used below is created here, and ucKomokuSelect1
            // would otherwise still be null.
            InitializeComponent();

            // Called once during construction, before Load gives the control any data.
            ucKomokuSelect1.DispWidth(true); // 幅フラグの受け渡し

            // 初期表示時はプレビューを非表示にする
            Spr_Preview.Visible = false;
        }

        /// <summary>
        /// ロード時の処理 
        /// </summary>
        /// <remarks>
        /// 表示設定画面の生成
        /// </remarks>
        protected async void G0013_DispCustom_Load(object sender, EventArgs e)
        {
            // Load is async void, so every failure is caught here and reported through
            // DmsSendException; an exception before getDispData finishes leaves isShow false, and
            // Shown then closes the form.
            try
            {
                // At design time no handlers are attached and no web request is made.
                if (this.DesignMode) return;

                // ドラッグ＆ドロップイベント定義
                Spr_Order.DragEnter += new System.Windows.Forms.DragEventHandler(this.Spr_Order_DragEnter);
                // The drag handlers are attached here rather than in the designer file, so they
                // exist only at run time.
                Spr_Order.DragDrop += new System.Windows.Forms.DragEventHandler(this.Spr_Order_DragDrop);
                // DragOver keeps moving the active row under the pointer, and DragDrop reads that
                // row as its insertion point.
                Spr_Order.DragOver += new System.Windows.Forms.DragEventHandler(this.Spr_Order_DragOver);

                // Has to come before getDispData: it creates the bound columns and an empty
                // DataTable, so Spr_Order.DataSource is a usable table even when the server
                // returns no visible rows.
                initSpread();
                // The preview group caption is set from the language table at run time, replacing
                // the designer placeholder text.
                grp_Preview.Text = DmsLanguage.GetText(LabelId.GUID_UI_00ba);

                // On success this sets isShow to true, which setEnabledControl reads next to
                // decide whether to take the lock.
                getDispData();

                // コントロールの活性制御
                setEnabledControl();
            }
            catch (Exception ex)
            {
                // Sends the exception together with the current user id and this form's name; the
                // await does not resume any of the skipped steps.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// Spr_Order DragEnterイベント
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">DragEventArgsｘ</param>
        protected async void Spr_Order_DragEnter(object sender, DragEventArgs e)
        {
            // Any failure while clearing the highlight or reading the payload is reported, not
            // thrown into the message loop.
            try
            {
                // 選択中の里木komokuSelect.Spr_Komoku.Selectionを解除する
                resetKomokuBackColor();

                // Only a payload holding a DataRow gets the Copy effect; the left control is the
                // source that provides such rows.
                if (e.Data.GetDataPresent(typeof(System.Data.DataRow)))
                {
                    // Copy, not Move: the item stays in the left list and only a new row is added
                    // to the order grid.
                    e.Effect = DragDropEffects.Copy;
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// Spr_Order DragOverイベント
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">DragEventArgsｘ</param>
        protected async void Spr_Order_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                // Runs on every pointer move during a drag, so the active row tracks the pointer
                // and DragDrop can insert next to it.
                if (e.Data.GetDataPresent(typeof(System.Data.DataRow)))
                {
                    //左側スプレッドのアクティブシートの現在アクティブ行
                    FarPoint.Win.Spread.SheetView ss = Spr_Order.ActiveSheet;
                    // 指定した座標のセル取得
                    Point destPoint = Spr_Order.PointToClient(new Point(e.X, e.Y));
                    // Viewport 0,0 is the only viewport this grid uses; a point over the data area
                    // gives that cell's row, elsewhere the row and column counts come back as -1.
                    CellRange destCell = Spr_Order.GetCellFromPixel(0, 0, destPoint.X, destPoint.Y);

                    //右クリック時排他チェック用(ヘッダ)
                    bool HeaderFlg = false;
                    // When the pointer is over no data cell, both counts are -1 and HeaderFlg ends
                    // up true, so the active row moves to the last row.
                    if (destCell.ColumnCount == -1 && destCell.RowCount == -1)
                    {
                        //ヘッダ行を取得
                        CellRange headerCell = Spr_Order.GetRootWorkbook().GetColumnHeaderCellFromPixel(destPoint.X, destPoint.Y);
                        if (destCell.ColumnCount == -1)
                        {
                            HeaderFlg = true;
                            headerCell = null;
                        }
                    }
                    // Example: with 5 rows, passing Rows.Count (5) is clamped by setActiveRow to
                    // index 4; otherwise the row under the pointer becomes active, and the drop
                    // then inserts just below it.
                    if (HeaderFlg)
                    {
                        setActiveRow(ss.Rows.Count);
                    }
                    else
                    {
                        // ドラッグオーバー操作時はアクティブセルも移動する。
                        setActiveRow(destCell.Row);
                    }
                }
            }
            catch (Exception ex)
            {
                // Reported like the other handlers, so a failed hit test does not end the drag
                // with an unhandled exception.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// Spr_Order DragDropイベント
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">DragEventArgsｘ</param>
        protected async void Spr_Order_DragDrop(object sender, DragEventArgs e)
        {
            // The left grid's error highlight is cleared first, as in every editing action on this
            // form.
            try
            {
                // 選択中の里木komokuSelect.Spr_Komoku.Selectionを解除する
                resetKomokuBackColor();

                // Non-DataRow payloads are ignored here as well, because DragEnter only grants the
                // effect for DataRow data.
                if (e.Data.GetDataPresent(typeof(System.Data.DataRow)))
                {
                    // ドラッグ中のデータ
                    DataRow dKomokuRow = (DataRow)e.Data.GetData(typeof(DataRow));
                    // ドロップ先の行インデックス
                    int destRowIdx = getSelectedRowIdx();
                    // getSelectedRowIdx gives the row DragOver last activated; addOrder inserts at
                    // that index plus one, that is, just below it.
                    if (destRowIdx != -1)
                    {
                        // ドロップされた項目を挿入する
                        addOrder(destRowIdx, dKomokuRow);
                    }
                    else
                    {
                        // With no active row, index 0 is passed, so the item lands at position 1,
                        // or at the end when the grid has fewer than two rows, since InsertAt
                        // appends past the last row.
                        addOrder(0, dKomokuRow);
                    }
                }
            }
            catch (Exception ex)
            {
                // A duplicate item is not an error: addOrder just does nothing, so nothing reaches
                // this handler.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 追加ボタンクリック時の処理
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        /// <remarks>
        /// 選択している列（複数行可）を表示設定一覧（右側）に追加する
        /// </remarks>
        protected async void Btn_Add_Click(object sender, EventArgs e)
        {
            // Add appends: passing Rows.Count makes addOrder insert at Count + 1, which InsertAt
            // treats as the end. Example: 3 rows gives InsertAt(4), the row lands at index 3, and
            // setActiveRow(4) is clamped to 3. A null SelectedRow is ignored by addOrder.
            try
            {
                // 選択中の里木komokuSelect.Spr_Komoku.Selectionを解除する
                resetKomokuBackColor();

                // 左側で選択されたデータを取得
                // ※現在有効な表示項目一覧（左側）の行を取得
                DataRow dKomokuRow = ucKomokuSelect1.SelectedRow;
                // 右側の行追加
                addOrder(((DataTable)Spr_Order.DataSource).Rows.Count, dKomokuRow);
            }
            catch (Exception ex)
            {
                // Reports failures such as the DataSource not being a DataTable.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 削除ボタンクリック時の処理
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        protected async void Btn_Del_Click(object sender, EventArgs e)
        {
            // Deletion edits only the bound DataTable; the grid follows through data binding.
            try
            {
                // 選択中の里木komokuSelect.Spr_Komoku.Selectionを解除する
                resetKomokuBackColor();

                // The table removed from is the one bound to the active sheet, the same one
                // getRegisterData scans for placement numbers.
                DataTable dRegistList = (DataTable)Spr_Order.ActiveSheet.DataSource;
                // 削除対象の行を選択
                var destRow = getSelectedRowIdx();
                // -1 means no active row, in which case nothing is removed.
                if (destRow != -1)
                {
                    // The active row index is used directly as the DataTable row index, which
                    // holds because the grid is bound to this table with no sorting.
                    var regRow = dRegistList.Rows[destRow];
                    // Removing the row also drops it from the placement numbers that
                    // getRegisterData will assign, so the item is saved as hidden.
                    dRegistList.Rows.Remove(regRow);
                    // Keeping the same index selects the row that moved up into the gap; deleting
                    // the last row selects the new last row, and an empty grid selects nothing.
                    setActiveRow(destRow);
                }
            }
            catch (Exception ex)
            {
                // Reported, not thrown, so a failed delete leaves the form open.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 上へ移動ボタンクリック時の処理
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        protected async void Btn_Up_Click(object sender, EventArgs e)
        {
            // Moves the active row one place up in the bound DataTable.
            try
            {
                // 選択中の里木komokuSelect.Spr_Komoku.Selectionを解除する
                resetKomokuBackColor();

                SheetView ss = Spr_Order.ActiveSheet;
                // 選択行 -1は未選択
                var selectedRow = getSelectedRowIdx();
                // -1 means no active row, so nothing moves.
                if (selectedRow != -1)
                {
                    // The top row cannot go higher, so index 0 is left alone.
                    if (selectedRow != 0)
                    {
                        // Moving up means fromIndex > toIndex, so moveFileRow inserts the copy at
                        // toIndex itself. Example: from 3 to 2 inserts at 2, the original shifts
                        // to 4 and is removed.
                        moveFileRow(selectedRow, selectedRow - 1);
                        // The selection follows the moved row.
                        setActiveRow(selectedRow - 1);
                    }
                }
            }
            catch (Exception ex)
            {
                // Reported, not thrown.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 下へ移動ボタンクリック時の処理
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        protected async void Btn_Down_Click(object sender, EventArgs e)
        {
            // Mirror of Btn_Up_Click for the downward direction.
            try
            {
                // 選択中の里木komokuSelect.Spr_Komoku.Selectionを解除する
                resetKomokuBackColor();

                SheetView ss = Spr_Order.ActiveSheet;
                // Active row of the order grid, or -1.
                int selectedRow = getSelectedRowIdx();
                // -1 means no active row, so nothing moves.
                if (selectedRow != -1)
                {
                    // The last row cannot go lower.
                    if (selectedRow != ss.Rows.Count - 1)
                    {
                        // Moving down means fromIndex < toIndex, so moveFileRow inserts at toIndex
                        // + 1. Example: from 1 to 2 inserts the copy at 3; removing the original
                        // at 1 leaves the copy at index 2.
                        moveFileRow(selectedRow, selectedRow + 1);
                        // The selection follows the moved row.
                        setActiveRow(selectedRow + 1);
                    }
                }
            }
            catch (Exception ex)
            {
                // Reported, not thrown.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 登録ボタンクリック時の処理
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        protected async void Btn_Regist_Click(object sender, EventArgs e)
        {
            // Validation failures in getRegisterData throw a LogicException after highlighting the
            // bad width cell; that exception ends up in the catch below.
            try
            {
                // 選択中の里木komokuSelect.Spr_Komoku.Selectionを解除する
                resetKomokuBackColor();

                // 登録データの取得
                DataTable registerData = getRegisterData();

                // Null means the left list was empty and a message has already been shown, so no
                // request is sent.
                if (registerData != null)
                {
                    // 登録処理
                    using (DmsWebRequest req = new DmsWebRequest(this))
                    {
                        // Uses the same web API as the load, told apart by ProcId.
                        req.WebAPI = CustomWebAPI.G0013_Customize;
                        // PROC_UPDATE selects the save path; getDispData uses PROC_LOAD against
                        // the same endpoint.
                        req.ProcId = ProcDefine.PROC_UPDATE;
                        // ProcName is set from the language table.
                        req.ProcName = DmsLanguage.GetText(LabelId.GUID_UI_00c7);
                        // ConfigId, AdminFlg and KeyId are sent under the same keys as on load, so
                        // the server addresses the same setting.
                        setCommonParam(req);
                        // Adds the table built by getRegisterData and the setting source label.
                        setRegisterParam(req, registerData);

                        // 登録SQLの実行
                        Task<bool> task = req.DoPostAsync(true);
                        // Reading Result waits for the post to finish before the response is
                        // examined; only a true result leads to the message check.
                        if (task.Result)
                        {
                            // Only the two ids below count as saved; any other id leaves the form
                            // open with isUpdated unchanged.
                            switch (req.ResMessageId)
                            {
                                // I0001 falls through to the same handling as E0112.
                                case MessageId.I0001:
                                // E0112 is also treated as a completed update, as the existing
                                // note below explains.
                                case MessageId.E0112:
                                    // データ更新の成功、他者にて更新情報有もデータの再ロードによりDBは更新されているので更新扱いとする
                                    isUpdated = true;
                                    // isUpdated is set before Close, so the FormClosed handler
                                    // sees it and refreshes the owner.
                                    Close();
                                    // Ends the saved case.
                                    break;
                                // Any other message id is ignored here.
                                default:
                                    // Leaves the form open.
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches the LogicException thrown by validation, among other failures.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 登録データを取得する
        /// </summary>
        protected virtual DataTable getRegisterData(bool isReuseData = false)
        {
            // 登録用テーブルの定義
            var dRegistList = new DataTable();
            // Columns.Add with only a name creates string columns, so DISP_ORDER, WIDTH and
            // IS_DISP go to the server as text.
            dRegistList.Columns.Add(TBW_DISP_CUSTOM.ATTR_ITEM_CODE.ToString());
            // Same default string type as above.
            dRegistList.Columns.Add(TBW_DISP_CUSTOM.ATTR_GRP_ID.ToString());
            // Filled from the row count before each Add, giving a 1-based order.
            dRegistList.Columns.Add(TBW_DISP_CUSTOM.DISP_ORDER.ToString());
            // Copied only after the width checks below pass.
            dRegistList.Columns.Add(TBW_DISP_CUSTOM.WIDTH.ToString());
            // Left as DBNull for items missing from the order grid.
            dRegistList.Columns.Add(TBW_DISP_CUSTOM.IS_DISP.ToString());
            // Same rule as IS_DISP: set only for items present in the order grid.
            dRegistList.Columns.Add(TBW_DISP_CUSTOM.SORT_ORDER.ToString());

            // 割当先複数ファイルでの列幅の適用の場合は、それ以外の項目数チェックはしない
            if (isReuseData)
            {
                // With isReuseData the caller gets the empty schema only: no rows and no width
                // checks.
                return dRegistList;
            }

            // The full list comes from the left control, so items not shown in the order grid are
            // saved too, as rows without a placement number.
            DataTable dKomokuAllList = ucKomokuSelect1.AllRows;
            // A null or empty list shows E0054 and returns null, and the caller then sends
            // nothing.
            if (dKomokuAllList == null || dKomokuAllList.Rows.Count == 0)
            {
                DMSMessageBox.ShowMessage(MessageId.E0054);
                return null;
            }

            // 入力情報作成
            // BIND項目の取得
            foreach (DataRow dr in ucKomokuSelect1.AllRows.Rows)
            {
                // DISP_ORDER is set to Rows.Count + 1 before this row is added, so the first left
                // row gets 1, the second 2, and so on.
                DataRow drow = dRegistList.NewRow();
                drow[TBW_DISP_CUSTOM.ATTR_GRP_ID.ToString()] = dr[TBW_DISP_CUSTOM.ATTR_GRP_ID.ToString()];
                drow[TBW_DISP_CUSTOM.ATTR_ITEM_CODE.ToString()] = dr[TBW_DISP_CUSTOM.ATTR_ITEM_CODE.ToString()];
                // 全体の並び順を格納する
                drow[TBW_DISP_CUSTOM.DISP_ORDER.ToString()] = dRegistList.Rows.Count + 1;

                // 幅情報の格納 バリデートを行なう
                int width = 0;
                // dRegistList.Rows.Count equals the index of the current left row, because exactly
                // one row is added per left row; that index and column 4 locate the width cell to
                // highlight.
                if (string.IsNullOrEmpty(Convert.ToString(dr[TBW_DISP_CUSTOM.WIDTH.ToString()])))
                {
                    // The highlight stays until resetKomokuBackColor runs at the start of the next
                    // action.
                    ucKomokuSelect1.SprKomokuSetBackColor(dRegistList.Rows.Count, 4, DmsConstColor.ERROR_BACK_COLOR);
                    // {0}を入力してください。
                    throw new LogicException(MessageId.E0001, DmsLanguage.GetText(LabelId.GUID_UI_0253));
                }
                // 数値チェック
                if (!int.TryParse(Convert.ToString(dr[TBW_DISP_CUSTOM.WIDTH.ToString()]), out width))
                {
                    // Text such as "12.5" or "abc" fails int.TryParse and is rejected with the
                    // same highlight.
                    ucKomokuSelect1.SprKomokuSetBackColor(dRegistList.Rows.Count, 4, DmsConstColor.ERROR_BACK_COLOR);
                    // {0}は半角数字で入力してください。
                    throw new LogicException(MessageId.E0024, DmsLanguage.GetText(LabelId.GUID_UI_0253));
                }
                // The range is inclusive: 0 and 800 pass, -1 and 801 are rejected, and the message
                // also carries the entered value.
                if (width < MIN_WIDTH || MAX_WIDTH < width)
                {
                    ucKomokuSelect1.SprKomokuSetBackColor(dRegistList.Rows.Count, 4, DmsConstColor.ERROR_BACK_COLOR);
                    // {0}は{1}～{2}の間で入力してください。
                    throw new LogicException(MessageId.E0007, DmsLanguage.GetText(LabelId.GUID_UI_0253), Convert.ToString(MIN_WIDTH), Convert.ToString(MAX_WIDTH), Convert.ToString(width));
                }
                // The original cell value is stored, not the parsed int, so "080" is kept as
                // entered.
                drow[TBW_DISP_CUSTOM.WIDTH.ToString()] = dr[TBW_DISP_CUSTOM.WIDTH.ToString()];

                // 表示されている項目のみ登録リストに追加する
                var cnt = 1;
                // cnt is the 1-based position of each row in the order grid.
                foreach (DataRow dRow in ((DataTable)Spr_Order.DataSource).Rows)
                {
                    // Both keys must match, and Equals on the boxed values also requires the same
                    // runtime type.
                    if (drow[TBW_DISP_CUSTOM.ATTR_GRP_ID.ToString()].Equals(dRow[TBW_DISP_CUSTOM.ATTR_GRP_ID.ToString()])
                            && drow[TBW_DISP_CUSTOM.ATTR_ITEM_CODE.ToString()].Equals(dRow[TBW_DISP_CUSTOM.ATTR_ITEM_CODE.ToString()]))
                    {
                        // Example: an order grid holding items B then A gives B an IS_DISP of 1
                        // and A an IS_DISP of 2; items absent from the grid keep DBNull and are
                        // saved as not shown.
                        drow[TBW_DISP_CUSTOM.IS_DISP.ToString()] = cnt; // 配置番号
                        // The sort setting comes from the order grid's combo cell, whose value is
                        // the item id because of EditorValue.ItemData.
                        drow[TBW_DISP_CUSTOM.SORT_ORDER.ToString()] = dRow[TBW_DISP_CUSTOM.SORT_ORDER.ToString()]; // 昇順／降順
                        // Stops at the first match; addOrder prevents the same pair from appearing
                        // twice.
                        break;
                    }
                    // Counted only for rows that did not match.
                    cnt++;
                }
                // Added after the checks, so a throw never leaves a partly built row in the table.
                dRegistList.Rows.Add(drow);
            }

            // One row per left-list row, in left-list order.
            return dRegistList;
        }

        /// <summary>
        /// 閉じるボタンクリック時の処理
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        protected async void Btn_Cancel_Click(object sender, EventArgs e)
        {
            // Close failures are reported like other handler errors.
            try
            {
                // 選択中の里木komokuSelect.Spr_Komoku.Selectionを解除する
                resetKomokuBackColor();
                // isUpdated is still false here unless a save already succeeded, so FormClosed
                // normally does no refresh.
                Close();
            }
            catch (Exception ex)
            {
                // Reported, not thrown.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 表示順編集一覧列の設定
        /// </summary>
        /// <remarks>
        /// スプレッドの初期化、表示順編集画面コンフィグ（listConfAry）に従って表示順（右側）の一覧の列を生成する
        /// </remarks>
        protected void initSpread()
        {
            // スプレッドのクリア
            FarPoint.Win.Spread.SheetView ssOrder = this.Spr_Order.ActiveSheet;
            // Clears cell contents only; the column count and the binding are set again below.
            ssOrder.ClearRange(0, 0, ssOrder.Rows.Count, ssOrder.Columns.Count, false);
            // Set again further down together with the preview grid.
            this.Spr_Order.PaintSelectionHeader = false;

            // 列数の設定
            ssOrder.ColumnCount = listConfAry.GetLength(0);
            // スプレッドの操作モードは行モード
            ssOrder.OperationMode = OperationMode.RowMode;
            // 行移動を許可
            Spr_Order.AllowRowMove = true;
            // アクセサリのドラッグ＆ドロップを許可
            Spr_Order.AllowDrop = true;
            //AutoGenerateColumnsをfalseに設定
            ssOrder.AutoGenerateColumns = false;

            // スプレッドの列ヘッダ名、列幅、列バインド名を追加 
            DataTable dRegisterTable = new DataTable();

            // 行選択及び列選択をさせない
            this.Spr_Order.PaintSelectionHeader = false;
            // The preview grid gets the same setting so its headers do not show a selection
            // highlight either.
            this.Spr_Preview.PaintSelectionHeader = false;

            // ヘッダのデザイン設定
            EnhancedColumnHeaderRenderer pstBlackOutTark = new EnhancedColumnHeaderRenderer(System.Drawing.SystemColors.Control
                       , System.Drawing.SystemColors.Control
                       , System.Drawing.SystemColors.ControlDark
                       , System.Drawing.SystemColors.Control
                       , System.Drawing.SystemColors.Control
                       , System.Drawing.SystemColors.Control
                       , false);
            // Visual styles are turned off so the colors given above are used.
            pstBlackOutTark.VisualStyles = FarPoint.Win.VisualStyles.Off;
            // A single renderer instance is shared by the order grid and the preview grid headers.
            ssOrder.ColumnHeader.DefaultStyle.Renderer = pstBlackOutTark;
            // Applied here because SetPreview rebuilds the preview columns but keeps the sheet's
            // default header style.
            this.Spr_Preview.ActiveSheet.ColumnHeader.DefaultStyle.Renderer = pstBlackOutTark;

            // One grid column per listConfAry row, in array order, so column index i always
            // matches row i of the array.
            for (int i = 0; i < listConfAry.GetLength(0); i++)
            {
                // 見出し文字列の設定
                if (listConfAry[i, (int)listConfIdx.LIST_VISIBLE].Equals("1"))
                {
                    // The array holds LabelId names as strings; the text is looked up in the
                    // language table at run time.
                    ssOrder.ColumnHeader.Cells[0, i].Text = DmsLanguage.GetText(listConfAry[i, (int)listConfIdx.LIST_LABEL_ID]);
                    ssOrder.ColumnHeader.Cells[0, i].HorizontalAlignment = CellHorizontalAlignment.Left;
                    // Widths are parsed only for visible rows; the hidden rows hold "" in the
                    // width slot, which int.Parse could not read.
                    ssOrder.SetColumnWidth(i, int.Parse(listConfAry[i, (int)listConfIdx.LIST_WIDTH]));
                }
                else
                {
                    // Hidden columns still exist and are bound, so ATTR_GRP_ID, ATTR_ITEM_CODE and
                    // WIDTH travel with each row.
                    ssOrder.Columns[i].Visible = false;
                }

                // Every column is locked except the one whose label id is GUID_UI_0242, the
                // SORT_ORDER row, whose cell becomes a combo box in getDispData.
                if (!listConfAry[i, (int)listConfIdx.LIST_LABEL_ID].ToString().Equals(LabelId.GUID_UI_0242.ToString()))
                {
                    // 変更不可に設定（昇順／降順の列のみ変更可能とする）
                    ssOrder.Columns[i].Locked = true;
                }

                // バインド名の設定
                ssOrder.BindDataColumn(i, listConfAry[i, (int)listConfIdx.LIST_BIND_ID]);
                // The local table gets one column per bind id, so the empty DataSource set below
                // already has the names that addOrder and getRegisterData look up.
                dRegisterTable.Columns.Add(new DataColumn(listConfAry[i, (int)listConfIdx.LIST_BIND_ID]));
            }

            // スプレッドのデータソース設定
            ssOrder.DataSource = dRegisterTable;
        }

        /// <summary>
        /// 排他キーの取得、設定
        /// </summary>
        protected virtual void setHaita()
        {
            //対象画面が共通フォルダの場合は、共通も、専用も「SYSTEM_INIT」
            //専用フォルダの場合、ID+ユーザＩＤで
            setHaitaKey();

            //排他ロックと使用権の設定
            setHaitaControl();
        }

        /// <summary>
        /// 排他キーの取得、設定
        /// </summary>
        protected virtual void setHaitaKey()
        {
            //管理者フラグ表示判定
            bool isAdmin = "1".Equals(PRM_ADMIN_FLG);
            // Only the exact value "SYSTEM_INIT" counts; every other ConfigId is grouped as not
            // system.
            bool isSystemInit = "SYSTEM_INIT".Equals(PRM_CONFIG_ID);

            // Admins share one lock key per kind, "SYSTEM_INIT" or SEARCH_INIT, for any other
            // ConfigId as well; other users lock under their own user id, so two users do not
            // block each other on personal settings.
            if (isAdmin)
            {
                // 管理フラグがONの場合
                // SYSTEM_INIT固定かSEARCH_INITのみが考えられる
                keyHaita = isSystemInit ? "SYSTEM_INIT" : SEARCH_INIT;
            }
            else
            {
                // 管理フラグがOFFの場合、表示対象はTODO、システムタイトル、一時ファイルのみとなり（検索は管理フラグON必須）
                keyHaita = UserInfo.GetInstance().UserId;
            }
        }

        /// <summary>
        /// 排他ロックの設定
        /// 使用権の設定
        /// </summary>
        protected virtual void setHaitaControl()
        {
            //排他情報取得
            this.HaitaLock(HAITA.LOCK, new string[] { PRM_KEY_ID, keyHaita }, true);

            // 自分が編集可能かを確認する
            if (!isHaitaEditable())
            {
                // 編集中の場合はデータもコントロールも全て表示のみとする。
                setAllDisableControl();
            }
            else
            {
                // 複数ファイルでの列幅適用フラグが2の場合は、活性非活性の条件が異なる
                this.Btn_ReuseCommon.Enabled = "1".Equals(reuseCommonFlg)
                    && !UserInfo.GetInstance().UserId.Equals(PRM_FOLDER_OWNER);
            }
        }

        /// <summary>
        /// Gray処理
        /// </summary>
        protected virtual void setAllDisableControl()
        {
            //Grayにするオブジェクト
            ucKomokuSelect1.Enabled = false;
            // The cancel button is not in this list, so the user can still close the form.
            Lbl_Order.Enabled = false;
            // Disabling the grid also stops row drags and drops into it.
            Spr_Order.Enabled = false;
            // Add, delete and the move buttons are disabled as a group so the order grid cannot
            // change.
            Btn_Add.Enabled = false;
            // Delete is disabled with the other editing buttons.
            Btn_Del.Enabled = false;
            // Up is disabled with the other editing buttons.
            Btn_Up.Enabled = false;
            // Down is disabled with the other editing buttons.
            Btn_Down.Enabled = false;
            // Registration is disabled too, so nothing can be saved from a read-only view.
            Btn_Regist.Enabled = false;
            // Disabled regardless of reuseCommonFlg.
            Btn_ReuseCommon.Enabled = false;
        }

        /// <summary>
        /// コントロールの有効化と無効化
        /// </summary>
        protected virtual void setEnabledControl()
        {
            // 常に活性
            SetEnabled(true, false);

            // アクセス権チェックが入室条件をクリアしない場合は、使用権無（活性化なし）
            if (!isAccessWritable())
            {
                // Without write access the lock is never requested and all editing controls are
                // disabled.
                setAllDisableControl();
            }
            else
            {
                //使用権有
                if (isShow)
                {
                    // Only a successful load (isShow true) leads to the key choice and the lock
                    // request in setHaita.
                    setHaita();
                }
                else
                {
                    // The load failed, so editing is disabled; Shown will close the form because
                    // isShow is false.
                    setAllDisableControl();
                }
            }
        }

        /// <summary>
        /// データ取得
        /// </summary>
        protected virtual void getDispData()
        {
            // loadの場合、表示設定情報の取得
            using (var req = new DmsWebRequest(this))
            {
                // Same endpoint as registration, with the load ProcId.
                req.WebAPI = CustomWebAPI.G0013_Customize;
                // PROC_LOAD selects the read path of the endpoint.
                req.ProcId = ProcDefine.PROC_LOAD;

                //共通パラメータ設定
                setCommonParam(req);

                //ルートフォルダ名
                setRouteNameParam(req);

                // 検索SQLの実行
                Task<bool> task = req.DoPostAsync(true);

                // Result waits for the post; on false, or when the server returns any message id,
                // nothing below runs and isShow stays false.
                if (task.Result)
                {
                    //サーバー側でのチェック結果判断
                    if (string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        // フォルダ名格納
                        Lbl_Folder.Text = req.DeserializeObject<string>(LOAD_RES_PARAMS.SetFolderName.ToString());
                        // フォルダパス格納
                        Lbl_FilterPass.Text 
                            = req.DeserializeObject<string>(LOAD_RES_PARAMS.FilterPass.ToString());

                        //結果格納
                        // 表示フォルダ設定情報 SORT_ORDER 昇順／降順フラグ INITIAL_ZOKUSEI_ITEM_CD 項目名
                        DataTable dAscDesckList 
                            = req.DeserializeObject<DataTable>(LOAD_RES_PARAMS.AscDescList.ToString());
                        // 属性情報
                        List<DmsNode> dZokuseiList 
                            = req.DeserializeObject<List<DmsNode>>(LOAD_RES_PARAMS.ZokuseiGroupList.ToString());
                        // 表示順編集一覧情報
                        DataTable dDispColumnList 
                            = req.DeserializeObject<DataTable>(LOAD_RES_PARAMS.DispColumnList.ToString());
                        // 複数ファイルでの列幅適用の権限フラグ
                        reuseCommonFlg 
                            = req.DeserializeObject<string>(LOAD_RES_PARAMS.ReuseCommonFlg.ToString());

                        // 表示設定画面で変更された列幅情報がある場合は、調整を行う
                        if (PRM_COL_WIDTH_LIST != null && PRM_COL_WIDTH_LIST.Count > 0)
                        {
                            // Runs before the table is handed to the left control and the preview,
                            // so both start with the adjusted widths.
                            adjustInitColWidth(dDispColumnList, PRM_COL_WIDTH_LIST);
                        }

                        // 左の属性のセットアップ
                        ucKomokuSelect1.setZokuseiKomokuTree(dZokuseiList);
                        // 右のコンフィグの表示順編集一覧コピー用dsをセット
                        ucKomokuSelect1.setDispColumnList(dDispColumnList);
                        // 右の表示順用Spr_OrderにdispColumnListセット
                        if (dDispColumnList.Rows.Count > 0)
                        {
                            // 下記条件でDataRow[]を作る
                            // 配置番号（列名：IS_DISP）がnullではない
                            // 配置番号（列名：IS_DISP）で昇順のソート
                            DataRow[] drows = dDispColumnList.Select(
                                TBW_DISP_CUSTOM.IS_DISP.ToString() + " is not null",
                                TBW_DISP_CUSTOM.IS_DISP.ToString() + " ASC");
                            // When no row has a placement number, the order grid keeps the empty
                            // table from initSpread.
                            if (drows.Length > 0)
                            {
                                // そして、そのDataRow[]からDataTableを作る、よってDataTableが再ソートされる
                                Spr_Order.DataSource = drows.CopyToDataTable();
                            }
                        }

                        // 画面表示時は最初の行を選択状態にする
                        setActiveRow(0);

                        // 項目名のリストのインスタンスを作る
                        FarPoint.Win.Spread.CellType.ComboBoxCellType comboBoxCellType 
                            = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                        // Display texts and ids are filled in parallel, so index i of one matches
                        // index i of the other.
                        List<string> sortStrList = new List<string>();
                        // Holds the KUBUN_ID of each sort option.
                        List<string> sortIdList = new List<string>();
                        // 項目名のリストを設定
                        foreach (DataRow dr in dAscDesckList.Rows)
                        {
                            // The id becomes the stored cell value.
                            sortIdList.Add(dr[TBM_KUBUN.KUBUN_ID.ToString()].ToString());
                            sortStrList.Add(dr[KOMOKU_NAME].ToString());
                        }

                        //項目名の初期値
                        comboBoxCellType.ItemData = sortIdList.ToArray();
                        // Items are the texts the user sees.
                        comboBoxCellType.Items = sortStrList.ToArray();
                        // The cell value is the ItemData id, which is what getRegisterData copies
                        // to SORT_ORDER; the first row's id also becomes initialAscDesc, the
                        // default for rows added later, so an empty AscDescList throws there and
                        // the form closes through Shown.
                        comboBoxCellType.EditorValue = EditorValue.ItemData;
                        // 表示確認画面での表示順のソート方法の初期値を取得
                        initialAscDesc = dAscDesckList.Rows[0][TBM_KUBUN.KUBUN_ID.ToString()].ToString();

                        // セルタイプの設定
                        FarPoint.Win.Spread.SheetView ss = Spr_Order.ActiveSheet;
                        // Looks for the column bound to SORT_ORDER rather than using a fixed
                        // index.
                        for (int cnt = 0; cnt < ss.Columns.Count; cnt++)
                        {
                            // 昇順／降順のカラムの時は項目名リストを表示する
                            if (ss.Columns[cnt].DataField.Equals(
                                TBW_DISP_CUSTOM.SORT_ORDER.ToString()))
                            {
                                // Only that column gets the combo box; the others keep their
                                // default text cells and stay locked.
                                ss.Columns[cnt].CellType = comboBoxCellType;
                                // Only one column is bound to SORT_ORDER, so the search stops at
                                // the first match.
                                break;
                            }
                        }

                        // 左上の追加・削除で追加した場合のみ、
                        // spr_Orderのほうでの削除ボタン削除を追加したいので下記を追加
                        // フォルダ表示判定で依存発生のためここに。
                        ucKomokuSelect1.Btn_Del.Click += new EventHandler(deleteFromOrderList);

                        //プレビューの表示を行う。
                        SetPreview(dDispColumnList);
                        // Set last, so any exception above leaves it false and the form is closed
                        // on Shown.
                        isShow = true;
                    }
                }
            }
        }

        /// <summary>
        /// 共通パラメータの生成
        /// </summary>
        /// <param name="req">DmsWebRequest</param>
        protected virtual void setCommonParam(DmsWebRequest req)
        {
            // 設定ID格納
            req.SetParams(LOAD_REQ_PARAMS.ConfigId.ToString(), PRM_CONFIG_ID);
            // 管理フラグ格納
            req.SetParams(LOAD_REQ_PARAMS.AdminFlg.ToString(), PRM_ADMIN_FLG);
            // KEYID格納
            req.SetParams(LOAD_REQ_PARAMS.KeyId.ToString(), PRM_KEY_ID);
        }

        /// <summary>
        /// 表示フォルダ特有のパラメータ生成
        /// </summary>
        /// <param name="req">DmsWebRequest</param>
        protected virtual void setRouteNameParam(DmsWebRequest req)
        {
            // 「共通」ラベルを格納
            req.SetParams(LOAD_REQ_PARAMS.FilterCommon.ToString(), 
                DmsLanguage.GetText(LabelId.GUID_UI_0070));
            // 「個人」ラベルを格納
            req.SetParams(LOAD_REQ_PARAMS.FilterUser.ToString(), 
                DmsLanguage.GetText(LabelId.GUID_UI_0071));

            if (PRM_CONFIG_ID == "TODO_INIT")
            {
                // 「TODO一覧」ラベルを格納
                req.SetParams(LOAD_REQ_PARAMS.RootFolderName.ToString(),
                    DmsLanguage.GetText(LabelId.GUID_UI_012b));
                // フォルダ名を取得してラベルを格納
                if (todoLabelDic.ContainsKey(PRM_KEY_ID))
                {
                    req.SetParams(LOAD_REQ_PARAMS.FolderName.ToString(),
                        DmsLanguage.GetText(todoLabelDic[PRM_KEY_ID]));
                }
            }
            else
            {
                if (PRM_CONFIG_ID == "TEMP_INIT")
                {
                    // 「一時ファイル保存ルート」ラベルを格納
                    req.SetParams(LOAD_REQ_PARAMS.RootFolderName.ToString(),
                        DmsLanguage.GetText(LabelId.GUID_UI_012d));
                }
                else
                {
                    if (PRM_CONFIG_ID == "SEARCH_INIT")
                    {
                        // 「検索結果」ラベルを格納
                        req.SetParams(LOAD_REQ_PARAMS.RootFolderName.ToString(),
                            DmsLanguage.GetText(LabelId.GUID_UI_02db));
                    }
                    else
                    {
                        // 「共通」ラベルを格納
                        if (PRM_CONFIG_ID == "COMMON_INIT")
                        {
                            // 「共有フォルダルート」ラベルを格納
                            req.SetParams(LOAD_REQ_PARAMS.RootFolderName.ToString(),
                                DmsLanguage.GetText(LabelId.GUID_UI_0054));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 初期表示時に前回の列幅を調整する
        /// 前回のリストを基準に新しい方から列幅情報を探す、無ければデフォルト値が入っている
        /// </summary>
        /// <param name="dispColList">画面初期表示時にDBから取得した列項目一覧</param>
        /// <param name="adjustList">表示設定画面調整済みの列幅一覧</param>
        protected void adjustInitColWidth(
            DataTable dispColList, Dictionary<string, int> adjustList)
        {
            // Edits the loaded rows in place, before they are passed on.
            foreach (DataRow row in dispColList.Rows)
            {
                // ConvertUtility.ToString is used so that a null or DBNull key value does not
                // throw.
                string attrGrpId
                    = ConvertUtility.ToString(row[TBW_DISP_CUSTOM.ATTR_GRP_ID.ToString()]);
                // Same conversion for the item code.
                string attrItemCode
                    = ConvertUtility.ToString(row[TBW_DISP_CUSTOM.ATTR_ITEM_CODE.ToString()]);
                // Example: group "G1" and item code "05" give the key "G105", the same form in
                // which ColWidthList keys are read.
                string keyId = attrGrpId + attrItemCode;
                // 表示設定画面で調整された列幅がある場合は列幅情報を書き換える
                if (adjustList.ContainsKey(keyId))
                {
                    // Only widths found in the dictionary are replaced; other rows keep the width
                    // loaded from the server.
                    row[TBW_DISP_CUSTOM.WIDTH.ToString()] = adjustList[keyId];
                }
            }
        }

        /// <summary>
        /// 登録用パラメータ生成
        /// </summary>
        /// <param name="req">DmsWebRequest</param>
        /// <param name="registerData">登録用データ</param>
        protected virtual void setRegisterParam(DmsWebRequest req, DataTable registerData)
        {
            // 登録情報の格納
            req.SetParams(SAVE_REQ_PARAMS.RegistList.ToString(), registerData);
            // 設定源の格納
            string settingSource = DmsLanguage.GetText(LabelId.GUID_UI_0073);
            if (settingSrcLabelDic.ContainsKey(this.PRM_CONFIG_ID))
            {
                // The dictionary maps the ConfigId to the label to send.
                settingSource = DmsLanguage.GetText(settingSrcLabelDic[this.PRM_CONFIG_ID]);
            }
            // Sent on both the normal save and the reuse save.
            req.SetParams(SAVE_REQ_PARAMS.SettingSource.ToString(), settingSource);
        }

        /// <summary>
        /// ListBoxにある表示順右側スプレッドの項目削除イベントハンドラ
        /// </summary>
        protected void deleteFromOrderList(object sender, EventArgs args)
        {
            // Attached to the left control's delete button in getDispData; it removes from the
            // order grid every row whose item is no longer in the left list, and reports errors
            // with ShowException.
            try
            {
                // 選択中の里木komokuSelect.Spr_Komoku.Selectionを解除する
                resetKomokuBackColor();

                //現在の表示順管理テーブルに格納されている同じIDと属性グループIDを持つ行を
                int destRow = Spr_Order.ActiveSheet.ActiveRowIndex;
                // The table bound to the order grid.
                DataTable dCurrOrderList
                    = (DataTable)Spr_Order.ActiveSheet.DataSource;
                // The left list as it stands when this handler runs.
                DataTable dCurrKomokuList = ucKomokuSelect1.AllRows;

                // Rows are collected first and removed afterwards, because removing rows while
                // enumerating a DataRowCollection with foreach throws.
                List<DataRow> delRows = new List<DataRow>(); //消さないといけない行を格納しておく入れ物

                // 表示データが有る場合のみ検索する
                if (dCurrOrderList != null && dCurrOrderList.Rows.Count > 0)
                {
                    string attrGrpIdKey = TBW_DISP_CUSTOM.ATTR_GRP_ID.ToString();
                    string attrItemCodeKey = TBW_DISP_CUSTOM.ATTR_ITEM_CODE.ToString();
                    // 選択中の表示データに対し 
                    foreach (DataRow drow in dCurrOrderList.Rows)
                    {
                        // A direct cast, so a DBNull key throws here and the error is shown
                        // through ShowException.
                        string orderAttrGrpId = (string)drow[attrGrpIdKey];
                        string orderAttrItemCode = (string)drow[attrItemCodeKey];
                        // Single quotes are doubled for the DataTable.Select expression: a code
                        // O'A becomes 'O''A', so the filter still parses.
                        string filter = string.Format(@"{0} = '{1}' and {2} = '{3}'",
                            attrGrpIdKey, orderAttrGrpId.Replace("'", "''"),
                            attrItemCodeKey, orderAttrItemCode.Replace("'", "''"));
                        // 項目名一覧データから選択中の表示データと同じ行を抜き出す
                        DataRow[] drows = dCurrKomokuList.Select(filter);

                        // もし抜き出しに失敗した場合は
                        // もし項目名一覧より後から一致データが存在しない場合は
                        if (drows.Length == 0)
                        {
                            // Only rows with no match left in the left list are queued for
                            // removal.
                            delRows.Add(drow); //表示データから消すデータ案件リストに入れておく
                        }
                    }
                    // 一致しなかったデータ案件リストにあるものを表示データから削除
                    foreach (DataRow dRow in delRows)
                    {
                        // Removal after the loop, for the reason given where delRows is declared.
                        dCurrOrderList.Rows.Remove(dRow);
                    }
                    // Restores the previous active index; setActiveRow clamps it when rows were
                    // removed below it.
                    setActiveRow(destRow);
                }
            }
            catch (Exception ex)
            {
                // Shown to the user instead of being sent like the async handlers.
                ShowException(ex);
            }

        }

        /// <summary>
        /// 表示順右側スプレッドの選択された行のインデックスを取得
        /// </summary>
        /// <returns>行の順番</returns>
        protected int getSelectedRowIdx()
        {
            // Callers treat -1 as nothing selected.
            var ss = Spr_Order.ActiveSheet;
            var rIndex = ss.ActiveRowIndex;
            return rIndex;
        }

        /// <summary>
        /// 対象行の下にドロップダウンリストで選択された行と同じ行を追加
        /// </summary>
        /// <param name="destRow">行数</param>
        /// <param name="dKomokuRow">左スプレッドのデータ行</param>
        protected void addOrder(int destRow,DataRow dKomokuRow)
        {
            // ドロップありでこのクラスに飛んできているのでnull参照は無い、はず。
            if (dKomokuRow != null)
            {
                // 右のスプレッド初期化用
                FarPoint.Win.Spread.SheetView ss = Spr_Order.ActiveSheet;
                //現在の表示順管理リストに格納されている同一ID同一属性グループIDを持つ行を

                //現在操作中の項目ので次プラスの行をドラッグされたリストの行と
                bool isDouFlg = false;
                // The duplicate check compares both keys as strings; an item already in the grid
                // leaves the grid and the active row unchanged.
                foreach (DataRow drow in ((DataTable)ss.DataSource).Rows)
                {
                    if (drow[TBW_DISP_CUSTOM.ATTR_GRP_ID.ToString()].ToString().Equals(
                           dKomokuRow[TBW_DISP_CUSTOM.ATTR_GRP_ID.ToString()].ToString())
                           && drow[TBW_DISP_CUSTOM.ATTR_ITEM_CODE.ToString()].ToString().
                            Equals(dKomokuRow[TBW_DISP_CUSTOM.ATTR_ITEM_CODE.ToString()].ToString()))
                    {
                        // Found, so no row is inserted.
                        isDouFlg = true;
                        // One match is enough to stop the search.
                        break;
                    }
                }
                // リストに無ければ行挿入
                if (!isDouFlg)
                {
                    // 行挿入用
                    DataRow dRow = ((DataTable)Spr_Order.DataSource).NewRow();
                    // The new row copies the group and item names and ids from the left row; the
                    // left row must carry these four columns.
                    dRow[COLUMNS.ZOKUSEI_GROUP_NAME.ToString()]
                        = dKomokuRow[COLUMNS.ZOKUSEI_GROUP_NAME.ToString()];
                    dRow[TBW_DISP_CUSTOM.ATTR_GRP_ID.ToString()]
                        = dKomokuRow[TBW_DISP_CUSTOM.ATTR_GRP_ID.ToString()];
                    dRow[COLUMNS.ZOKUSEI_KOMOKU_NAME.ToString()]
                        = dKomokuRow[COLUMNS.ZOKUSEI_KOMOKU_NAME.ToString()];
                    dRow[TBW_DISP_CUSTOM.ATTR_ITEM_CODE.ToString()]
                        = dKomokuRow[TBW_DISP_CUSTOM.ATTR_ITEM_CODE.ToString()];
                    // New items start at INITIAL_WIDTH (100) in the order grid; saved widths still
                    // come from the left list in getRegisterData.
                    dRow[TBW_DISP_CUSTOM.WIDTH.ToString()] = INITIAL_WIDTH;
                    // initialAscDesc holds the first sort option's id from the load, then the row
                    // is inserted at destRow + 1 and made active, with InsertAt appending when
                    // that index is past the end.
                    dRow[TBW_DISP_CUSTOM.SORT_ORDER.ToString()] = this.initialAscDesc;
                    // 指定した行の下にドロップされた項目の行を挿入
                    ((DataTable)Spr_Order.DataSource).Rows.InsertAt(dRow, destRow + 1);
                    // 操作行の位置を変えたデータのポジションにする
                    setActiveRow(destRow + 1);
                }
            }
        }

        /// <summary>
        /// 指定行にアクティブセルを移動させるメソッド
        /// </summary>
        /// <param name="rowIdx">現在行</param>
        protected void setActiveRow(int rowIdx)
        {
            // 右スプレッド行数
            var rCnt = Spr_Order.ActiveSheet.RowCount;
            // An empty grid has no row to activate.
            if (rCnt == 0)
                return;
            // Any index at or past the end is clamped to the last row; example: rowIdx 7 with 5
            // rows becomes 4.
            if (!(rowIdx < rCnt))
            {
                // Clamped to the last valid index.
                rowIdx = rCnt - 1;
            }
            // 左側のアクティブセルの選択により右側の行の場所を変える
            // (r,c,true)は第三引数にヘッダは含まない。
            Spr_Order.ActiveSheet.SetActiveCell(rowIdx, 0, true);
            // Column -1 with count -1 selects the whole row, matching the grid's row mode.
            Spr_Order.ActiveSheet.AddSelection(rowIdx, -1, 1, -1);
        }

        /// <summary>
        /// 項目名一覧（左側）スプレッド上の選択行の背景色をリセットする
        /// </summary>
        protected void resetKomokuBackColor()
        {
            // Column 4 is the width column that getRegisterData highlights on a validation error.
            ucKomokuSelect1.SprKomokuResetBackColor(4);
        }

        /// <summary>
        /// 表示順右列スプレッドの行をドラッグしドロップした場合に
        /// Item：項目名一覧からドロップした行番号データを行移動する。
        /// Order：表示順右クリックする。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        protected void Spr_Order_RowDragMoveCompleted(object sender, DragMoveCompletedEventArgs e)
        {
            // Applies the grid's reported from and to indexes to the bound DataTable, using the
            // same index rule as the up and down buttons.
            moveFileRow(e.FromIndex, e.ToIndex);
        }

        /// <summary>
        /// 行を移動させる
        /// </summary>
        /// <param name="fromIndex">移動させる行番号</param>
        /// <param name="toIndex">移動する先の行番号</param>
        protected void moveFileRow(int fromIndex, int toIndex)
        {
            // Works on the DataTable bound to the order grid.
            FarPoint.Win.Spread.SheetView ss = Spr_Order.ActiveSheet;
            // 右列項目名スプレッドのDataTable取得
            DataTable oDataList = (DataTable)ss.DataSource;

            // ドロップする位置をキーにする
            // ドラップする位置の方が大きい場合
            int curKey = (fromIndex < toIndex) ? toIndex + 1 : toIndex;
            // 移動する行の取得
            DataRow fromRow = oDataList.Rows[fromIndex];
            // A row already in a table cannot be inserted again, so a new row gets a copy of the
            // values.
            DataRow curRow = oDataList.NewRow();
            // ItemArray copies every column value, including the hidden ids and the width.
            curRow.ItemArray = fromRow.ItemArray;
            // 指定した位置に移動する行を入れ込み
            oDataList.Rows.InsertAt(curRow, curKey);
            // 一つ前にある項目を削除
            oDataList.Rows.Remove(fromRow);
        }

        /// <summary>
        /// フォームが閉じられたときの処理
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        protected virtual void G0013_DispCustom_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only a successful save sets isUpdated, so cancel or a read-only session closes
            // without refreshing.
            if (isUpdated)
            {
                // Falls back to OwnerForm when Owner is not set.
                var owner = Owner ?? this.OwnerForm;
                // Any other owner type is left alone.
                if (owner is G0002_Main)
                {
                    // SYSTEM_INIT refreshes the public root, while every other ConfigId refreshes
                    // the user root.
                    if ("SYSTEM_INIT" == this.PRM_CONFIG_ID)
                    {
                        //管理者設定　画面の場合は、初期化する
                        ((G0002_Main)owner).Refresh(DmsCommonConstValue.FOLDER_TYPE.PUBLIC_ROOT);
                    }
                    else
                    {
                        //ユーザー設定　画面の場合は、初期化する
                        ((G0002_Main)owner).Refresh(DmsCommonConstValue.FOLDER_TYPE.USER_ROOT);
                    }
                }
            }
        }

        /// <summary>
        /// 共通設定への割り当てボタンクリック時の処理
        /// </summary>
        /// <param name="sender">データの送信者</param>
        /// <param name="e">イベント情報</param>
        protected void Btn_ReuseCommon_Click(object sender, EventArgs e)
        {
            // Synchronous handler; failures, including a failed post, are shown with
            // ShowException.
            try
            {
                // 登録データの取得
                DataTable registerData = getRegisterData(true);

                // 登録処理
                using (DmsWebRequest req = new DmsWebRequest(this))
                {
                    // Same endpoint and update ProcId as Btn_Regist_Click.
                    req.WebAPI = CustomWebAPI.G0013_Customize;
                    // Uses the update ProcId, as registration does.
                    req.ProcId = ProcDefine.PROC_UPDATE;
                    // ProcName is set the same way as on a normal save.
                    req.ProcName = DmsLanguage.GetText(LabelId.GUID_UI_00c7);
                    // ConfigId, AdminFlg and KeyId identify the setting, as on a normal save.
                    setCommonParam(req);
                    // registerData is the empty schema-only table from getRegisterData(true), so
                    // RegistList carries no rows.
                    setRegisterParam(req, registerData);

                    // 登録SQLの実行
                    Task<bool> task = req.DoPostAsync(true);
                    // Waits for the post as the normal save does.
                    if (task.Result)
                    {
                        // The same two message ids count as success.
                        switch (req.ResMessageId)
                        {
                            // Falls through to the E0112 case.
                            case MessageId.I0001:
                            // Handled the same as I0001.
                            case MessageId.E0112:
                                // データ更新の成功、他者にて更新情報有もデータの再ロードによりDBは更新されているので更新扱いとする
                                isUpdated = true;
                                // Closing with isUpdated set makes FormClosed refresh the owner.
                                Close();
                                // Ends the success case.
                                break;
                            // Other ids leave the form open.
                            default:
                                // Nothing else is done for them.
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reported without closing the form.
                ShowException(ex);
            }
        }

        /// <summary>
        /// フォームが表示された際の処理
        /// </summary>
        /// <param name="sender">データの送信者</param>
        /// <param name="e">イベント情報</param>
        protected void G0013_DispCustom_Shown(object sender, EventArgs e)
        {
            // デザイン時は無視
            if (base.DesignMode) return;
            // 使用権無し
            if (!isShow) Close();
        }

        /// <summary>
        /// 選択したセルの列幅が変化した際に発生するイベント
        /// </summary>
        /// <param name="sender">データの送信者</param>
        /// <param name="e">イベント情報</param>
        protected void Spr_Preview_ColumnWidthChanged(
            object sender, FarPoint.Win.Spread.ColumnWidthChangedEventArgs e)
        {
            // Preview column i is written to the left grid's row i, column 4: SetPreview builds
            // one preview column per row of the same column list the left control received, so the
            // indexes line up.
            try
            {
                // イベント情報から列幅の変更情報リストを取得
                foreach (ColumnWidthChangeExtents columnWidthChange in e.ColumnList)
                {
                    // 変更リストから始まり列から終わり列までループ
                    for (int i = columnWidthChange.FirstColumn; 
                        i <= columnWidthChange.LastColumn; i++)
                    {
                        // 列幅の変更情報をプレビューと表示順編集一覧の双方に反映
                        this.ucKomokuSelect1.Spr_Komoku.ActiveSheet.Cells[i, 4].Value 
                            = this.Spr_Preview.ActiveSheet.Columns[i].Width;
                    }
                }

                // プレビューのマルチヘッダー高さを調整
                this.Spr_Preview.SetHeaderHeightFit();

            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 表示順（右側項目一覧）テキスト変更時（Enter or カーソル移動）の処理
        /// </summary>
        /// <param name="sender">データの送信者</param>
        /// <param name="e">イベント情報</param>
        protected void ucKomokuSelect1_OnSpreadTextChanged(object sender, EventArgs e)
        {

            // Opposite direction from the preview handler: a width typed in the left grid's column
            // 4 resizes preview column number row.
            try
            {
                // 編集列
                int column = ucKomokuSelect1.Spr_Komoku.ActiveSheet.ActiveColumnIndex;
                // 編集行
                int row = ucKomokuSelect1.Spr_Komoku.ActiveSheet.ActiveRowIndex;

                // Logged at the start and end of each edit, with the active column and row.
                StecLogger.Info(string.Format("セル値編集 列[{0}] 行[{1}]  Start", column, row));

                // 列幅項目のみプレビューへ反映する
                if (column == 4)
                {
                    // 列幅編集の編集値を取得
                    string width = ConvertUtility.ToString(
                        ucKomokuSelect1.Spr_Komoku.ActiveSheet.Cells[row, column].Text, "");
                    // Logs the raw text before any check.
                    StecLogger.Info(string.Format("値={0}", width));

                    // Blank text leaves the preview width unchanged; range checks happen only at
                    // registration.
                    if (!string.IsNullOrWhiteSpace(width))
                    {
                        // その値が数値なら
                        if (ConvertUtility.IsNumeric(width))
                        {
                            // 値を列幅に変換して設定
                            this.Spr_Preview.ActiveSheet.Columns[row].Width =
                                ConvertUtility.ToInt(width, INITIAL_WIDTH);
                        }
                    }
                }
                // プレビューのマルチヘッダー高さを調整
                this.Spr_Preview.SetHeaderHeightFit();

                StecLogger.Info(string.Format("セル値編集 列[{0}] 行[{1}] End", column, row));

            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// プレビューにヒストリー一覧の表示項目をセットする
        /// </summary>
        /// <param name="dispColumnList">表示フォルダ設定から取得した表示列項目一覧</param>
        public void SetPreview(DataTable dispColumnList)
        {
            // Called at the end of getDispData, so an error here leaves isShow false.
            try
            {
                // 画面描画を停止
                this.Spr_Preview.SuspendLayout();

                // プレビューシートの初期化
                this.Spr_Preview.ActiveSheet.RowHeader.Visible = false;
                // Setting the counts to zero drops any earlier columns, so a second call rebuilds
                // the preview instead of adding to it.
                this.Spr_Preview.ActiveSheet.ColumnCount = 0;
                // The preview shows headers only; it never holds data rows.
                this.Spr_Preview.ActiveSheet.RowCount = 0;

                // 表示カラムのセット
                int columnRow = 0;

                // 一覧表示列情報のから
                for (columnRow = 0; columnRow < dispColumnList.Rows.Count; columnRow++)
                {
                    // Writes each item name to the console while the columns are built. Each
                    // column is then appended at index columnRow, which equals the current column
                    // count; its width falls back to INITIAL_WIDTH when unreadable, so a blank
                    // width gives a 100 wide column.
                    Console.WriteLine(ConvertUtility.ToString(
                        dispColumnList.Rows[columnRow]
                            [TBM_ZOKUSEI_KOMOKU_NAME.ZOKUSEI_KOMOKU_NAME.ToString()]));
                    //列を一つ追加
                    this.Spr_Preview.ActiveSheet.AddColumns(columnRow, 1);
                    //列幅
                    this.Spr_Preview.ActiveSheet.Columns[columnRow].Width
                        = ConvertUtility.ToInt(
                            dispColumnList.Rows[columnRow][TBW_DISP_CUSTOM.WIDTH.ToString()],
                            INITIAL_WIDTH);
                    //タイトル列の文字の設定
                    this.Spr_Preview.ActiveSheet.ColumnHeader.Cells.Get(0, columnRow).Value =
                        ConvertUtility.ToString(
                            dispColumnList.Rows[columnRow]
                                [TBM_ZOKUSEI_KOMOKU_NAME.ZOKUSEI_KOMOKU_NAME.ToString()]);

                    //タイトル列の文字位置をセンターにする
                    this.Spr_Preview.ActiveSheet.ColumnHeader.Cells[0,
                            columnRow].HorizontalAlignment =
                        CellHorizontalAlignment.Center;
                }

                // プレビューのマルチヘッダー高さを調整
                this.Spr_Preview.SetHeaderHeightFit();

                // 全てのプレビューのカラムの追加が完了したら表示する
                this.Spr_Preview.Visible = true;
            }
            catch (Exception)
            {
                // Rethrown so Load's handler reports it; the finally block resumes layout first.
                throw;
            }
            finally
            {
                // 画面描画を再開
                this.Spr_Preview.ResumeLayout();
            }
        }

        // 読込時リクエストパラメータ
        protected enum LOAD_REQ_PARAMS
        {
            /// <summary>
            /// Member names become request keys through ToString, so renaming a member changes the
            /// key the server receives.
            /// </summary>
            ConfigId,
            AdminFlg,
            KeyId,
            FilterCommon,
            FilterUser,
            FolderName,
            RootFolderName
        }

        // 読込時レスポンスパラメータ
        protected enum LOAD_RES_PARAMS
        {
            /// <summary>
            /// Member names are the keys read with DeserializeObject in getDispData; each must
            /// match what the load response contains.
            /// </summary>
            SetFolderName,
            FilterPass,
            AscDescList,
            ZokuseiGroupList,
            DispColumnList,
            ReuseCommonFlg
        }

        // 登録時リクエストパラメータ
        protected enum SAVE_REQ_PARAMS
        {
            /// <summary>
            /// RegistList and SettingSource are the keys that setRegisterParam sends; the common
            /// parameters go out through setCommonParam under the LOAD_REQ_PARAMS names.
            /// </summary>
            ProcName,
            ConfigId,
            AdminFlg,
            KeyId,
            RegistList,
            SettingSource
        }

        // 表示順編集画面コンフィグ配列のインデックス
        protected enum listConfIdx
        {
            /// <summary>
            /// Indexes the second dimension of listConfAry; the member order must match the order
            /// of the four values in each array row.
            /// </summary>
            LIST_LABEL_ID,
            LIST_BIND_ID,
            LIST_WIDTH,
            LIST_VISIBLE
        }
    }
}

/*
 * Runs a Windows Forms screen for maintaining approval routes, each made of a route ID, a name, a
 * shared-or-personal kind and up to ten levels of approver plus approval kind. On load,
 * initControl builds a 44-column FarPoint grid from listConfAry, posts PROC_01 to the M0002 web
 * API, and fills the twenty level combo boxes and the kind radio buttons from that one response.
 * Search posts PROC_02, writes each returned route into the grid and marks the first cell of rows
 * the user may not edit. Add posts PROC_03 from the input controls, then re-runs search and clear.
 * Delete uses PROC_04 to check for linked folders and then to remove the route, or moves folder
 * relations through HAITA_LIST and PROC_13; _haitaShoninRouteId carries the last added route ID
 * from Add into both Search and Delete.
 */
using DrawingManagementCommon;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Option;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 承認ルート情報登録画面
    /// </summary>
    public partial class M0002_ShoninRouteMaster : DmsBaseForm
    {
        /// <summary>
        /// Holds the approval kind table from the PROC_01 response; the level combo boxes are
        /// filled from the response JSON directly, not from this table.
        /// </summary>
        DataTable shoninKbnList;

        /// <summary>
        /// Routes returned by the last successful PROC_02 search; replaced on each search and
        /// copied row by row into the grid.
        /// </summary>
        DataTable shoninRouteList;

        /// <summary>
        /// Route ID typed in Txt_ShoninRouteId at the last successful Add, or empty. While it is
        /// set, a search that returns no rows shows no message; the first search that returns rows
        /// clears it. Delete sends it, when set, instead of the selected row's ID in the HAITA_LIST
        /// request.
        /// </summary>
        private string _haitaShoninRouteId = "";

        /// <summary>
        /// SP１制御用コントロールリスト
        /// 横軸に項目：配列[,0];コントロール名：配列[,1];幅：配列[,2];表示非表示：配列[,3]
        /// 縦軸にデータ数
        /// </summary>
        private string[,] listConfAry;
        /* 未接続SP１の表示非表示調整前のデータ */
        private const int LIST_COL_SIZE_TOTAL = 44;
        /* SP表示列数 */
        private int list_col_size_visible;

        // コンテキストメニュー
        private ContextMenuStrip context;

        private IContainer components = null;
        protected TableLayoutPanel tableLayoutPanel3;
        protected TableLayoutPanel Panel_ShoninRouteList;
        protected DmsLabel Lbl_ShoninLv1;
        /// <summary>
        /// The ten approval kind combos, one per level, all filled with the same kind list; Add
        /// reads each one only when the approver combo of the same level has a value.
        /// </summary>
        protected DmsComboAutoComplete Cmb_ShoninKbnLv5;
        protected DmsComboAutoComplete Cmb_ShoninKbnLv3;
        protected DmsComboAutoComplete Cmb_ShoninKbnLv7;
        protected DmsLabel Lbl_ShoninKbn;
        protected DmsLabel Lbl_ShoninUser2;
        protected DmsLabel Lbl_ShoninLv2;
        protected DmsLabel Lbl_ShoninLv3;
        protected DmsLabel Lbl_ShoninLv4;
        protected DmsLabel Lbl_ShoninLv5;
        protected DmsLabel Lbl_ShoninLv6;
        protected DmsLabel Lbl_ShoninLv7;
        protected DmsLabel Lbl_ShoninLv8;
        protected DmsLabel Lbl_ShoninLv9;
        protected DmsLabel Lbl_ShoninLv10;
        protected DmsComboAutoComplete Cmb_ShoninKbnLv2;
        protected DmsComboAutoComplete Cmb_ShoninKbnLv4;
        protected DmsComboAutoComplete Cmb_ShoninKbnLv10;
        protected DmsComboAutoComplete Cmb_ShoninKbnLv1;
        protected DmsComboAutoComplete Cmb_ShoninKbnLv6;
        protected DmsComboAutoComplete Cmb_ShoninKbnLv8;
        protected DmsComboAutoComplete Cmb_ShoninKbnLv9;
        protected TableLayoutPanel Panel_ShoninRouteInfo;
        protected DmsTextBox Txt_ShoninRouteUserName;
        protected DmsTextBox Txt_ShoninRouteName;
        /// <summary>
        /// Supplies the route ID for Add and for the folder check in Delete; after a successful Add
        /// its text is copied into _haitaShoninRouteId.
        /// </summary>
        protected DmsTextBox Txt_ShoninRouteId;
        protected DmsLabel Lbl_ShoninRouteId;
        protected DmsLabel Lbl_ShoninRouteName;
        protected DmsLabel Lbl_ShoninRouteUserId;
        protected DmsLabel Lbl_ShoninRouteKbn;
        /// <summary>
        /// Result grid. initSpread configures its ActiveSheet, Btn_Search_Click fills it, and
        /// Btn_Delete_Click reads the active row from it.
        /// </summary>
        protected DmsSpread Spr_Result;
        protected SheetView Spr_Result_Sheet1;
        protected FlowLayoutPanel Panel_ShoninRouteKbn;
        /// <summary>
        /// Add sends SHONIN_ROUTE_KBN.SHARE when Public is checked and PERSONAL otherwise;
        /// initRadioButton decides whether the user can change these buttons at all.
        /// </summary>
        protected DmsRadioButton Rad_ShoninRouteKbnPublic;
        protected DmsRadioButton Rad_ShoninRouteKbnPrivate;
        protected FlowLayoutPanel flowLayoutPanel3;
        protected DmsButton Btn_Clear;
        protected DmsButton Btn_Add;
        protected DmsButton Btn_Delete;
        protected FlowLayoutPanel Panel_Search;
        protected DmsTextBox Txt_RouteName;
        protected DmsTextBox Txt_ShoninUser;
        protected DmsButton Btn_Search;
        protected DmsLabel Lbl_RouteName;
        protected DmsLabel Lbl_ShoninUser;
        protected DmsTextBox Txt_ShoninRouteUserId;
        /// <summary>
        /// The ten approver combos, one per level. Their selected value is sent as the level's user
        /// ID by Add.
        /// </summary>
        protected DmsComboAutoComplete Cmb_ShoninUserLv5;
        protected DmsComboAutoComplete Cmb_ShoninUserLv3;
        protected DmsComboAutoComplete Cmb_ShoninUserLv10;
        protected DmsComboAutoComplete Cmb_ShoninUserLv7;
        protected DmsComboAutoComplete Cmb_ShoninUserLv4;
        protected DmsComboAutoComplete Cmb_ShoninUserLv1;
        protected DmsComboAutoComplete Cmb_ShoninUserLv6;
        protected DmsComboAutoComplete Cmb_ShoninUserLv8;
        protected DmsComboAutoComplete Cmb_ShoninUserLv9;
        protected DmsComboAutoComplete Cmb_ShoninUserLv2;

        /// <summary>
        /// Constructor
        /// </summary>
        public M0002_ShoninRouteMaster()
        {
            // Each row describes one grid column, in order: header text, bound column name, width
            // as text, and "1" for visible or "0" for hidden. Rows 0 to 23 are the ID, name, kind
            // and display-name columns; only the kind is hidden, so 23 columns show. The last 20
            // rows hold the raw user and kind IDs per level. The row count must equal
            // LIST_COL_SIZE_TOTAL, or the fixed-size initializer will not compile.
            string[,] conflist = new string[LIST_COL_SIZE_TOTAL, 4] {
                { DmsLanguage.GetText(LabelId.lbl_ShoninRouteId), TBM_SHONIN_ROUTE.SHONIN_ROUTE_ID.ToString(), "150", "1" },
                { DmsLanguage.GetText(LabelId.lbl_ShoninRouteName), TBM_SHONIN_ROUTE.SHONIN_ROUTE_NAME.ToString(), "150", "1" },
                { "",TBM_SHONIN_ROUTE.SHONIN_ROUTE_KBN.ToString(), "150", "0" },
                { DmsLanguage.GetText(LabelId.lbl_ShoninRouteUserName),COLUMNS.SHONIN_ROUTE_USER_NAME.ToString(), "150", "1" },
                { DmsLanguage.GetText(LabelId.lbl_ShoninUser2),COLUMNS.SHONIN_USER_NAME_LV1.ToString(), "150", "1" },
                { DmsLanguage.GetText(LabelId.lbl_ShoninKbn),COLUMNS.SHONIN_KBN_NAME_LV1.ToString(), "150", "1" },
                { DmsLanguage.GetText(LabelId.lbl_ShoninUser3),COLUMNS.SHONIN_USER_NAME_LV2.ToString(), "150", "1" },
                { DmsLanguage.GetText(LabelId.lbl_ShoninKbn2),COLUMNS.SHONIN_KBN_NAME_LV2.ToString(), "150", "1" },
                { DmsLanguage.GetText(LabelId.lbl_ShoninUser4),COLUMNS.SHONIN_USER_NAME_LV3.ToString(), "150", "1" },
                { DmsLanguage.GetText(LabelId.lbl_ShoninKbn3),COLUMNS.SHONIN_KBN_NAME_LV3.ToString(), "150", "1" },
                { DmsLanguage.GetText(LabelId.lbl_ShoninUser5),COLUMNS.SHONIN_USER_NAME_LV4.ToString(), "150", "1" },
                { DmsLanguage.GetText(LabelId.lbl_ShoninKbn4),COLUMNS.SHONIN_KBN_NAME_LV4.ToString(), "150", "1" },
                { DmsLanguage.GetText(LabelId.lbl_ShoninUser6),COLUMNS.SHONIN_USER_NAME_LV5.ToString(), "150", "1" },
                { DmsLanguage.GetText(LabelId.lbl_ShoninKbn5),COLUMNS.SHONIN_KBN_NAME_LV5.ToString(), "150", "1" },
                { DmsLanguage.GetText(LabelId.lbl_ShoninUser7),COLUMNS.SHONIN_USER_NAME_LV6.ToString(), "150", "1" },
                { DmsLanguage.GetText(LabelId.lbl_ShoninKbn6),COLUMNS.SHONIN_KBN_NAME_LV6.ToString(), "150", "1" },
                { DmsLanguage.GetText(LabelId.lbl_ShoninUser8),COLUMNS.SHONIN_USER_NAME_LV7.ToString(), "150", "1" },
                { DmsLanguage.GetText(LabelId.lbl_ShoninKbn7),COLUMNS.SHONIN_KBN_NAME_LV7.ToString(), "150", "1" },
                { DmsLanguage.GetText(LabelId.lbl_ShoninUser9),COLUMNS.SHONIN_USER_NAME_LV8.ToString(), "150", "1" },
                { DmsLanguage.GetText(LabelId.lbl_ShoninKbn8),COLUMNS.SHONIN_KBN_NAME_LV8.ToString(), "150", "1" },
                { DmsLanguage.GetText(LabelId.lbl_ShoninUser10),COLUMNS.SHONIN_USER_NAME_LV9.ToString(), "150", "1" },
                { DmsLanguage.GetText(LabelId.lbl_ShoninKbn9),COLUMNS.SHONIN_KBN_NAME_LV9.ToString(), "150", "1" },
                { DmsLanguage.GetText(LabelId.lbl_ShoninUser1),COLUMNS.SHONIN_USER_NAME_LV10.ToString(), "150", "1" },
                { DmsLanguage.GetText(LabelId.lbl_ShoninKbn10),COLUMNS.SHONIN_KBN_NAME_LV10.ToString(), "150", "1" },
                { "",TBM_SHONIN_ROUTE.SHONIN_USER_LV1.ToString(), "150", "0" },
                { "",TBM_SHONIN_ROUTE.SHONIN_KBN_LV1.ToString(), "150", "0" },
                { "",TBM_SHONIN_ROUTE.SHONIN_USER_LV2.ToString(), "150", "0" },
                { "",TBM_SHONIN_ROUTE.SHONIN_KBN_LV2.ToString(), "150", "0" },
                { "",TBM_SHONIN_ROUTE.SHONIN_USER_LV3.ToString(), "150", "0" },
                { "",TBM_SHONIN_ROUTE.SHONIN_KBN_LV3.ToString(), "150", "0" },
                { "",TBM_SHONIN_ROUTE.SHONIN_USER_LV4.ToString(), "150", "0" },
                { "",TBM_SHONIN_ROUTE.SHONIN_KBN_LV4.ToString(), "150", "0" },
                { "",TBM_SHONIN_ROUTE.SHONIN_USER_LV5.ToString(), "150", "0" },
                { "",TBM_SHONIN_ROUTE.SHONIN_KBN_LV5.ToString(), "150", "0" },
                { "",TBM_SHONIN_ROUTE.SHONIN_USER_LV6.ToString(), "150", "0" },
                { "",TBM_SHONIN_ROUTE.SHONIN_KBN_LV6.ToString(), "150", "0" },
                { "",TBM_SHONIN_ROUTE.SHONIN_USER_LV7.ToString(), "150", "0" },
                { "",TBM_SHONIN_ROUTE.SHONIN_KBN_LV7.ToString(), "150", "0" },
                { "",TBM_SHONIN_ROUTE.SHONIN_USER_LV8.ToString(), "150", "0" },
                { "",TBM_SHONIN_ROUTE.SHONIN_KBN_LV8.ToString(), "150", "0" },
                { "",TBM_SHONIN_ROUTE.SHONIN_USER_LV9.ToString(), "150", "0" },
                { "",TBM_SHONIN_ROUTE.SHONIN_KBN_LV9.ToString(), "150", "0" },
                { "",TBM_SHONIN_ROUTE.SHONIN_USER_LV10.ToString(), "150", "0" },
                { "",TBM_SHONIN_ROUTE.SHONIN_KBN_LV10.ToString(), "150", "0" },
            };

            // Read later by countColVisible and initSpread. Both run from initControl during Load,
            // after the designer controls exist.
            listConfAry = conflist;

            InitializeComponent();
        }

        /// <summary>
        /// Runs initControl once. The method is async but awaits nothing, so it runs synchronously.
        /// Nothing follows the false check; on a stop message initControl has already shown the
        /// message and closed the form.
        /// </summary>
        private async void M0002_ShoninRouteMaster_Load(object sender, EventArgs e)
        {
            // A false result means the form was closed inside initControl.
            if (!initControl())
            {
                return;
            }
        }

        /// <summary>
        /// 画面内のコントロールを初期の状態にする
        /// </summary>
        /// <returns>異常終了の場合False</returns>
        virtual protected bool initControl()
        {
            // One request object serves the whole initialization. initComboBox reads this
            // request's ResJson after the post, so the combo fill has to stay inside this using
            // block.
            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                // Grid setup runs before the request, so the columns exist even when the post
                // fails.
                countColVisible();
                initSpread();

                req.WebAPI = WebAPIDefine.M0002_SHONIN_ROUTE_MASTER;
                req.ProcId = ProcDefine.PROC_01;
                req.Language = SystemVariable.ApplicationLanguage;
                // データ取得
                bool retVal = req.DoPostAsync(false, "").Result;
                // When the post returns false, the combo, enable and radio setup below all skip,
                // and the method still returns true.
                if (retVal)
                {
                    // 取得失敗
                    if (!DmsMessage.IsCanContinu(req.ResMessageId))
                    {
                        // A message that does not allow continuing is shown. The form is then
                        // closed and false is returned, so the Load handler stops.
                        DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                        Close();
                        return false;
                    }

                    // コンボボックスの初期化
                    // 承認区分の一覧を取得
                    shoninKbnList = req.DeserializeObject<DataTable>(REQ_PARAMS.ShoninKbnList.ToString());
                    // Must follow DoPostAsync, because both the kind list and the user list are
                    // read from req.ResJson.
                    initComboBox(req);
                    // 画面制御
                    SetEnabled(true);
                    // 承認ルート区分の初期化
                    initRadioButton();
                }
            }
            
            return true;
        }

        /// <summary>
        /// Adds one to list_col_size_visible for each listConfAry row flagged "1". With the
        /// constructor's table that gives 23: route ID, route name, route user name and the 20
        /// per-level names.
        /// </summary>
        private void countColVisible()
        {
            for (int i = 0; i < LIST_COL_SIZE_TOTAL; i++)
            {
                if (listConfAry[i, 3] == "1")
                {
                    list_col_size_visible++;
                }
            }
        }

        /// <summary>
        /// SP初期化
        /// </summary>
        private void initSpread()
        {
            // Only the active sheet is set up; Search and Delete read and write the same
            // Spr_Result.ActiveSheet.
            SheetView sheetview = Spr_Result.ActiveSheet;

            // Clears cells across the sheet's current rows and columns. With false as the last
            // argument, formatting is cleared as well as data.
            sheetview.ClearRange(0, 0, sheetview.Rows.Count, sheetview.Columns.Count, false);

            sheetview.RowHeader.Visible = false;

            // 非表示列 (ルート区分・階層ごとのIDと区分) も削除・選択で読むため、全列を持つ
            sheetview.ColumnCount = LIST_COL_SIZE_TOTAL;

            //編集を不可
            sheetview.OperationMode = OperationMode.SingleSelect;
            //自動列生成を使用しない
            sheetview.AutoGenerateColumns = false;

            // 選択行ヘッダーの表示・非表示を切り替える 
            Spr_Result.PaintSelectionHeader = false;

            // ヘッダーの画面構成の宣言
            EnhancedColumnHeaderRenderer columnHeaderRenderer = new EnhancedColumnHeaderRenderer(SystemColors.Control,
                                                                                                SystemColors.Control,
                                                                                                SystemColors.ControlDark,
                                                                                                SystemColors.Control,
                                                                                                SystemColors.Control,
                                                                                                SystemColors.Control,
                                                                                                false);

            columnHeaderRenderer.VisualStyles = FarPoint.Win.VisualStyles.Off;

            sheetview.ColumnHeader.DefaultStyle.Renderer = columnHeaderRenderer;

            // j always equals i, so grid column n matches listConfAry row n. Search writes cells
            // using an enum's numeric value as the column index, so each enum member's number must
            // equal its row position in listConfAry.
            int j = 0;
            for (int i = 0; i < LIST_COL_SIZE_TOTAL; i++)
            {
                // Binds column j to the data field named in the row's second entry.
                sheetview.BindDataColumn(j, listConfAry[i, 1]);
                sheetview.ColumnHeader.Cells[0, j].Text = listConfAry[i, 0];
                // Int32.Parse throws a FormatException if a width entry is not an integer string.
                // Every entry in the constructor is "150".
                sheetview.SetColumnWidth(j, Int32.Parse(listConfAry[i, 2]));
                sheetview.ColumnHeader.Cells[0, j].HorizontalAlignment = CellHorizontalAlignment.Left;
                // Visibility comes from the fourth entry. Hidden columns still hold values that
                // Search writes and Delete reads.
                sheetview.Columns[j].Visible = listConfAry[i, 3].Equals("1");
                j++;
            }

            // コンテキストメニュー初期化
            initContextMenu();
        }

        /// <summary>
        /// コンテキストメニュー初期化
        /// </summary>
        private void initContextMenu()
        {
            // Builds a menu with one copy-row item, whose click calls copyShoninRoute. Each run of
            // initSpread creates a new strip.
            context = new ContextMenuStrip();
            context.Items.Add(DmsLanguage.GetText(LabelId.lbl_CopyRow.ToString()),
                                null,
                                new EventHandler(copyShoninRoute));
        }
        
        /// <summary>
        /// コンボボックス初期化
        /// </summary>
        /// <param name="req">リクエスト</param>
        private void initComboBox(DmsWebRequest req)
        {
            // All ten kind combos read the same ShoninKbnList entry of the PROC_01 JSON, so every
            // level offers the same choices.
            Cmb_ShoninKbnLv1.setKubunList(REQ_PARAMS.ShoninKbnList.ToString(), req.ResJson);
            Cmb_ShoninKbnLv2.setKubunList(REQ_PARAMS.ShoninKbnList.ToString(), req.ResJson);
            Cmb_ShoninKbnLv3.setKubunList(REQ_PARAMS.ShoninKbnList.ToString(), req.ResJson);
            Cmb_ShoninKbnLv4.setKubunList(REQ_PARAMS.ShoninKbnList.ToString(), req.ResJson);
            Cmb_ShoninKbnLv5.setKubunList(REQ_PARAMS.ShoninKbnList.ToString(), req.ResJson);
            Cmb_ShoninKbnLv6.setKubunList(REQ_PARAMS.ShoninKbnList.ToString(), req.ResJson);
            Cmb_ShoninKbnLv7.setKubunList(REQ_PARAMS.ShoninKbnList.ToString(), req.ResJson);
            Cmb_ShoninKbnLv8.setKubunList(REQ_PARAMS.ShoninKbnList.ToString(), req.ResJson);
            Cmb_ShoninKbnLv9.setKubunList(REQ_PARAMS.ShoninKbnList.ToString(), req.ResJson);
            Cmb_ShoninKbnLv10.setKubunList(REQ_PARAMS.ShoninKbnList.ToString(), req.ResJson);

            // All approver combos read UserList from the same JSON, with USER_NAME and USER_ID as
            // the field names. Add sends each combo's SelectedValue as that level's user ID.
            Cmb_ShoninUserLv1.setJsonDataList(REQ_PARAMS.UserList.ToString(), req.ResJson, "USER_NAME", "USER_ID");
            Cmb_ShoninUserLv2.setJsonDataList(REQ_PARAMS.UserList.ToString(), req.ResJson, "USER_NAME", "USER_ID");
            Cmb_ShoninUserLv3.setJsonDataList(REQ_PARAMS.UserList.ToString(), req.ResJson, "USER_NAME", "USER_ID");
            Cmb_ShoninUserLv4.setJsonDataList(REQ_PARAMS.UserList.ToString(), req.ResJson, "USER_NAME", "USER_ID");
            Cmb_ShoninUserLv5.setJsonDataList(REQ_PARAMS.UserList.ToString(), req.ResJson, "USER_NAME", "USER_ID");
            Cmb_ShoninUserLv6.setJsonDataList(REQ_PARAMS.UserList.ToString(), req.ResJson, "USER_NAME", "USER_ID");
            Cmb_ShoninUserLv7.setJsonDataList(REQ_PARAMS.UserList.ToString(), req.ResJson, "USER_NAME", "USER_ID");
            Cmb_ShoninUserLv8.setJsonDataList(REQ_PARAMS.UserList.ToString(), req.ResJson, "USER_NAME", "USER_ID");
            Cmb_ShoninUserLv9.setJsonDataList(REQ_PARAMS.UserList.ToString(), req.ResJson, "USER_NAME", "USER_ID");
            Cmb_ShoninUserLv10.setJsonDataList(REQ_PARAMS.UserList.ToString(), req.ResJson, "USER_NAME", "USER_ID");
        }

        /// <summary>
        /// 承認ルート区分のラジオボタン初期化
        /// </summary>
        private void initRadioButton()
        {
            // Button captions come from the language resources on every call.
            Rad_ShoninRouteKbnPublic.Text = DmsLanguage.GetText(LabelId.lbl_RadVisible);
            Rad_ShoninRouteKbnPrivate.Text = DmsLanguage.GetText(LabelId.lbl_RadNotVisible);

            // 管理者かつ承認ルート設定を共通で使うオプションが有効の場合
            if (UserInfo.GetInstance().AdminFlg 
                && OptionSettings.IsShoninMasterCommonUse())
            {
                // 両方選択可能にする
                Rad_ShoninRouteKbnPublic.Enabled = Rad_ShoninRouteKbnPrivate.Enabled = true;

                // 個人を画面表示時のデフォルト選択にする
                Rad_ShoninRouteKbnPrivate.Checked = true;
                Rad_ShoninRouteKbnPublic.Checked = false;
            }
            else
            {
                // さもなければ両方選択不可にする
                Rad_ShoninRouteKbnPublic.Enabled = Rad_ShoninRouteKbnPrivate.Enabled = false;

                // 個人を画面表示時のデフォルト選択にする
                Rad_ShoninRouteKbnPrivate.Checked = true;
                Rad_ShoninRouteKbnPublic.Checked = false;
            }
        }

        /// <summary>
        /// [検索]
        /// </summary>
        private async void Btn_Search_Click(object sender, EventArgs e)
        {
            // Each search uses a fresh request. A failure message ends the handler and leaves the
            // grid as it was.
            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                req.WebAPI = WebAPIDefine.M0002_SHONIN_ROUTE_MASTER;
                req.ProcId = ProcDefine.PROC_02;
                req.Language = SystemVariable.ApplicationLanguage;
                // Search conditions are placed on req here, before the post.
                setSearchParameters(req);
                // データ取得
                bool retVal = await req.DoPostAsync(false, "");

                // 取得失敗
                if (!DmsMessage.IsCanContinu(req.ResMessageId))
                {
                    DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                    return;
                }

                // レスポンスを取得後、SPに表示する
                shoninRouteList = req.DeserializeObject<DataTable>(REQ_PARAMS.ShoninRouteList.ToString());

                // True only for an administrator when the shared-use option is on. This is the
                // same test initRadioButton uses.
                bool AdminEditAvailable = UserInfo.GetInstance().AdminFlg 
                    && OptionSettings.IsShoninMasterCommonUse();

                // 前回の検索結果を消す
                Spr_Result.ActiveSheet.RowCount = 0;
                // i counts the rows written and is also the grid row index. After the loop it
                // equals the number of routes returned.
                int i = 0;
                if (shoninRouteList.Rows.Count > 0)
                {
                    foreach (DataRow drShoninRoute in shoninRouteList.Rows)
                    {
                        // Inserts one row at index i. Since RowCount was set to 0, that is always
                        // the end of the grid.
                        Spr_Result.ActiveSheet.Rows.Add(i, 1);
                        // 行ロック・削除の判定に使う先頭セルのセル型
                        Spr_Result.ActiveSheet.Cells[i, 0].CellType = new TextCellType();

                        // Route fields are read from the DataRow by the enum's number and written
                        // to the column with the same number. The response columns must therefore
                        // follow TBM_SHONIN_ROUTE order. The display-name columns below are read
                        // from the DataRow by name instead.
                        Spr_Result.ActiveSheet.SetValue(i, (int)TBM_SHONIN_ROUTE.SHONIN_ROUTE_ID, drShoninRoute[(int)TBM_SHONIN_ROUTE.SHONIN_ROUTE_ID].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)TBM_SHONIN_ROUTE.SHONIN_ROUTE_NAME, drShoninRoute[(int)TBM_SHONIN_ROUTE.SHONIN_ROUTE_NAME].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)TBM_SHONIN_ROUTE.SHONIN_ROUTE_KBN, drShoninRoute[(int)TBM_SHONIN_ROUTE.SHONIN_ROUTE_KBN].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)TBM_SHONIN_ROUTE.SHONIN_USER_LV1, drShoninRoute[(int)TBM_SHONIN_ROUTE.SHONIN_USER_LV1].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)TBM_SHONIN_ROUTE.SHONIN_KBN_LV1, drShoninRoute[(int)TBM_SHONIN_ROUTE.SHONIN_KBN_LV1].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)TBM_SHONIN_ROUTE.SHONIN_USER_LV2, drShoninRoute[(int)TBM_SHONIN_ROUTE.SHONIN_USER_LV2].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)TBM_SHONIN_ROUTE.SHONIN_KBN_LV2, drShoninRoute[(int)TBM_SHONIN_ROUTE.SHONIN_KBN_LV2].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)TBM_SHONIN_ROUTE.SHONIN_USER_LV3, drShoninRoute[(int)TBM_SHONIN_ROUTE.SHONIN_USER_LV3].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)TBM_SHONIN_ROUTE.SHONIN_KBN_LV3, drShoninRoute[(int)TBM_SHONIN_ROUTE.SHONIN_KBN_LV3].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)TBM_SHONIN_ROUTE.SHONIN_USER_LV4, drShoninRoute[(int)TBM_SHONIN_ROUTE.SHONIN_USER_LV4].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)TBM_SHONIN_ROUTE.SHONIN_KBN_LV4, drShoninRoute[(int)TBM_SHONIN_ROUTE.SHONIN_KBN_LV4].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)TBM_SHONIN_ROUTE.SHONIN_USER_LV5, drShoninRoute[(int)TBM_SHONIN_ROUTE.SHONIN_USER_LV5].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)TBM_SHONIN_ROUTE.SHONIN_KBN_LV5, drShoninRoute[(int)TBM_SHONIN_ROUTE.SHONIN_KBN_LV5].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)TBM_SHONIN_ROUTE.SHONIN_USER_LV6, drShoninRoute[(int)TBM_SHONIN_ROUTE.SHONIN_USER_LV6].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)TBM_SHONIN_ROUTE.SHONIN_KBN_LV6, drShoninRoute[(int)TBM_SHONIN_ROUTE.SHONIN_KBN_LV6].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)TBM_SHONIN_ROUTE.SHONIN_USER_LV7, drShoninRoute[(int)TBM_SHONIN_ROUTE.SHONIN_USER_LV7].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)TBM_SHONIN_ROUTE.SHONIN_KBN_LV7, drShoninRoute[(int)TBM_SHONIN_ROUTE.SHONIN_KBN_LV7].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)TBM_SHONIN_ROUTE.SHONIN_USER_LV8, drShoninRoute[(int)TBM_SHONIN_ROUTE.SHONIN_USER_LV8].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)TBM_SHONIN_ROUTE.SHONIN_KBN_LV8, drShoninRoute[(int)TBM_SHONIN_ROUTE.SHONIN_KBN_LV8].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)TBM_SHONIN_ROUTE.SHONIN_USER_LV9, drShoninRoute[(int)TBM_SHONIN_ROUTE.SHONIN_USER_LV9].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)TBM_SHONIN_ROUTE.SHONIN_KBN_LV9, drShoninRoute[(int)TBM_SHONIN_ROUTE.SHONIN_KBN_LV9].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)TBM_SHONIN_ROUTE.SHONIN_USER_LV10, drShoninRoute[(int)TBM_SHONIN_ROUTE.SHONIN_USER_LV10].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)TBM_SHONIN_ROUTE.SHONIN_KBN_LV10, drShoninRoute[(int)TBM_SHONIN_ROUTE.SHONIN_KBN_LV10].ToString());

                        // DataRow lookup by name throws if the response table lacks that column.
                        Spr_Result.ActiveSheet.SetValue(i, (int)COLUMNS.SHONIN_ROUTE_USER_NAME, drShoninRoute[COLUMNS.SHONIN_ROUTE_USER_NAME.ToString()].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)COLUMNS.SHONIN_USER_NAME_LV1, drShoninRoute[COLUMNS.SHONIN_USER_NAME_LV1.ToString()].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)COLUMNS.SHONIN_USER_NAME_LV2, drShoninRoute[COLUMNS.SHONIN_USER_NAME_LV2.ToString()].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)COLUMNS.SHONIN_USER_NAME_LV3, drShoninRoute[COLUMNS.SHONIN_USER_NAME_LV3.ToString()].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)COLUMNS.SHONIN_USER_NAME_LV4, drShoninRoute[COLUMNS.SHONIN_USER_NAME_LV4.ToString()].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)COLUMNS.SHONIN_USER_NAME_LV5, drShoninRoute[COLUMNS.SHONIN_USER_NAME_LV5.ToString()].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)COLUMNS.SHONIN_USER_NAME_LV6, drShoninRoute[COLUMNS.SHONIN_USER_NAME_LV6.ToString()].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)COLUMNS.SHONIN_USER_NAME_LV7, drShoninRoute[COLUMNS.SHONIN_USER_NAME_LV7.ToString()].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)COLUMNS.SHONIN_USER_NAME_LV8, drShoninRoute[COLUMNS.SHONIN_USER_NAME_LV8.ToString()].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)COLUMNS.SHONIN_USER_NAME_LV9, drShoninRoute[COLUMNS.SHONIN_USER_NAME_LV9.ToString()].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)COLUMNS.SHONIN_USER_NAME_LV10, drShoninRoute[COLUMNS.SHONIN_USER_NAME_LV10.ToString()].ToString());

                        Spr_Result.ActiveSheet.SetValue(i, (int)COLUMNS.SHONIN_KBN_NAME_LV1, drShoninRoute[COLUMNS.SHONIN_KBN_NAME_LV1.ToString()].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)COLUMNS.SHONIN_KBN_NAME_LV2, drShoninRoute[COLUMNS.SHONIN_KBN_NAME_LV2.ToString()].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)COLUMNS.SHONIN_KBN_NAME_LV3, drShoninRoute[COLUMNS.SHONIN_KBN_NAME_LV3.ToString()].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)COLUMNS.SHONIN_KBN_NAME_LV4, drShoninRoute[COLUMNS.SHONIN_KBN_NAME_LV4.ToString()].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)COLUMNS.SHONIN_KBN_NAME_LV5, drShoninRoute[COLUMNS.SHONIN_KBN_NAME_LV5.ToString()].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)COLUMNS.SHONIN_KBN_NAME_LV6, drShoninRoute[COLUMNS.SHONIN_KBN_NAME_LV6.ToString()].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)COLUMNS.SHONIN_KBN_NAME_LV7, drShoninRoute[COLUMNS.SHONIN_KBN_NAME_LV7.ToString()].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)COLUMNS.SHONIN_KBN_NAME_LV8, drShoninRoute[COLUMNS.SHONIN_KBN_NAME_LV8.ToString()].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)COLUMNS.SHONIN_KBN_NAME_LV9, drShoninRoute[COLUMNS.SHONIN_KBN_NAME_LV9.ToString()].ToString());
                        Spr_Result.ActiveSheet.SetValue(i, (int)COLUMNS.SHONIN_KBN_NAME_LV10, drShoninRoute[COLUMNS.SHONIN_KBN_NAME_LV10.ToString()].ToString());

                        // enabled decides whether cell 0 stays editable. For administrators with
                        // the option on, shared routes and routes whose level-1 approver is
                        // themselves stay open, and other users' personal routes are locked. For
                        // everyone else, rows whose level-1 approver is another user stay open,
                        // and rows where it is themselves are locked.
                        bool enabled = false;
                        if (AdminEditAvailable)
                        {
                            // int.Parse throws if the route kind text is empty or not a number.
                            // This parse runs only in the administrator branch.
                            if ((int)SHONIN_ROUTE_KBN.SHARE == int.Parse(drShoninRoute[(int)TBM_SHONIN_ROUTE.SHONIN_ROUTE_KBN].ToString()))
                            {
                                enabled = true;
                            }
                            else if (drShoninRoute[(int)TBM_SHONIN_ROUTE.SHONIN_USER_LV1].ToString() == UserInfo.GetInstance().UserId)
                            {
                                enabled = true;
                            }
                        }
                        else
                        {
                            // Example: the current user is U1. A row whose level-1 approver is U2
                            // stays open; a row whose level-1 approver is U1 is locked.
                            if (drShoninRoute[(int)TBM_SHONIN_ROUTE.SHONIN_USER_LV1].ToString() != UserInfo.GetInstance().UserId)
                            {
                                enabled = true;
                            }
                        }

                        // 承認権者が自分しかいない場合（≒個人用承認ルート）、初期配置でROW_LOCKをかける
                        if (!enabled)
                        {
                            ((TextCellType)Spr_Result.ActiveSheet.Cells[i, 0].CellType).ReadOnly = true;
                            // The lock is recorded on cell 0 only, as ReadOnly plus the lock
                            // colour.
                            Spr_Result.ActiveSheet.Cells[i, 0].BackColor = AppDefine.COLOR_LOCK;
                        }

                        i++;
                    }
                }

                // 一度も関数が実行されていない、且つデータなしの場合
                if ((i == 0) && string.IsNullOrEmpty(_haitaShoninRouteId))
                {
                    // データがありませんメッセージ
                    DMSMessageBox.ShowMessage(MessageId.I010150);
                }
                else if (i != 0)
                {
                    // Cleared on any non-empty result, so the ID from Add lasts only until a
                    // search finds rows.
                    _haitaShoninRouteId = "";

                    // 承認ルート区分を個人にせざるをえない場合、承認ルート区分のラジオボタンを個人にする
                    if (!AdminEditAvailable)
                    {
                        // Resets the kind to Private after a non-empty search, for users who
                        // cannot choose Public.
                        Rad_ShoninRouteKbnPrivate.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// [追加]
        /// </summary>
        private async void Btn_Add_Click(object sender, EventArgs e)
        {
            // Each Add uses a fresh request, and the outcome is judged only from ResMessageId
            // after the post.
            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                req.WebAPI = WebAPIDefine.M0002_SHONIN_ROUTE_MASTER;
                req.ProcId = ProcDefine.PROC_03;
                req.Language = SystemVariable.ApplicationLanguage;
                // 承認ルートID
                req.SetReqParam(TBM_SHONIN_ROUTE.SHONIN_ROUTE_ID.ToString(), Txt_ShoninRouteId.Text);
                // 承認ルート名
                req.SetReqParam(TBM_SHONIN_ROUTE.SHONIN_ROUTE_NAME.ToString(), Txt_ShoninRouteName.Text);
                // 承認ルート区分
                if ((Rad_ShoninRouteKbnPublic.Checked))
                {
                    SHONIN_ROUTE_KBN shoninRouteKbn = SHONIN_ROUTE_KBN.SHARE;
                    req.SetReqParam(TBM_SHONIN_ROUTE.SHONIN_ROUTE_KBN.ToString(), ((int)shoninRouteKbn).ToString());
                }
                else
                {
                    SHONIN_ROUTE_KBN shoninRouteKbn = SHONIN_ROUTE_KBN.PERSONAL;
                    req.SetReqParam(TBM_SHONIN_ROUTE.SHONIN_ROUTE_KBN.ToString(), ((int)shoninRouteKbn).ToString());
                }

                // 承認権者1
                if (null != Cmb_ShoninUserLv1.SelectedValue)
                {
                    if (0 < (Cmb_ShoninUserLv1.SelectedValue)?.ToString().Length)
                    {
                        req.SetReqParam(TBM_SHONIN_ROUTE.SHONIN_KBN_LV1.ToString(), Cmb_ShoninKbnLv1.SelectedValue.ToString());
                        req.SetReqParam(TBM_SHONIN_ROUTE.SHONIN_USER_LV1.ToString(), Cmb_ShoninUserLv1.SelectedValue.ToString());
                    }
                }

                // 承認権者2
                if (null != Cmb_ShoninUserLv2.SelectedValue)
                {
                    if (0 < (Cmb_ShoninUserLv2.SelectedValue)?.ToString().Length)
                    {
                        req.SetReqParam(TBM_SHONIN_ROUTE.SHONIN_KBN_LV2.ToString(), Cmb_ShoninKbnLv2.SelectedValue.ToString());
                        req.SetReqParam(TBM_SHONIN_ROUTE.SHONIN_USER_LV2.ToString(), Cmb_ShoninUserLv2.SelectedValue.ToString());
                    }
                }

                // 承認権者3
                if (null != Cmb_ShoninUserLv3.SelectedValue)
                {
                    if (0 < (Cmb_ShoninUserLv3.SelectedValue)?.ToString().Length)
                    {
                        req.SetReqParam(TBM_SHONIN_ROUTE.SHONIN_KBN_LV3.ToString(), Cmb_ShoninKbnLv3.SelectedValue.ToString());
                        req.SetReqParam(TBM_SHONIN_ROUTE.SHONIN_USER_LV3.ToString(), Cmb_ShoninUserLv3.SelectedValue.ToString());
                    }
                }

                // 承認権者4
                if (null != Cmb_ShoninUserLv4.SelectedValue)
                {
                    if (0 < (Cmb_ShoninUserLv4.SelectedValue)?.ToString().Length)
                    {
                        req.SetReqParam(TBM_SHONIN_ROUTE.SHONIN_KBN_LV4.ToString(), Cmb_ShoninKbnLv4.SelectedValue.ToString());
                        req.SetReqParam(TBM_SHONIN_ROUTE.SHONIN_USER_LV4.ToString(), Cmb_ShoninUserLv4.SelectedValue.ToString());
                    }
                }

                // 承認権者5
                if (null != Cmb_ShoninUserLv5.SelectedValue)
                {
                    if (0 < (Cmb_ShoninUserLv5.SelectedValue)?.ToString().Length)
                    {
                        req.SetReqParam(TBM_SHONIN_ROUTE.SHONIN_KBN_LV5.ToString(), Cmb_ShoninKbnLv5.SelectedValue.ToString());
                        req.SetReqParam(TBM_SHONIN_ROUTE.SHONIN_USER_LV5.ToString(), Cmb_ShoninUserLv5.SelectedValue.ToString());
                    }
                }

                // 承認権者6
                if (null != Cmb_ShoninUserLv6.SelectedValue)
                {
                    if (0 < (Cmb_ShoninUserLv6.SelectedValue)?.ToString().Length)
                    {
                        req.SetReqParam(TBM_SHONIN_ROUTE.SHONIN_KBN_LV6.ToString(), Cmb_ShoninKbnLv6.SelectedValue.ToString());
                        req.SetReqParam(TBM_SHONIN_ROUTE.SHONIN_USER_LV6.ToString(), Cmb_ShoninUserLv6.SelectedValue.ToString());
                    }
                }

                // 承認権者7
                if (null != Cmb_ShoninUserLv7.SelectedValue)
                {
                    if (0 < (Cmb_ShoninUserLv7.SelectedValue)?.ToString().Length)
                    {
                        req.SetReqParam(TBM_SHONIN_ROUTE.SHONIN_KBN_LV7.ToString(), Cmb_ShoninKbnLv7.SelectedValue.ToString());
                        req.SetReqParam(TBM_SHONIN_ROUTE.SHONIN_USER_LV7.ToString(), Cmb_ShoninUserLv7.SelectedValue.ToString());
                    }
                }

                // 承認権者8
                if (null != Cmb_ShoninUserLv8.SelectedValue)
                {
                    if (0 < (Cmb_ShoninUserLv8.SelectedValue)?.ToString().Length)
                    {
                        req.SetReqParam(TBM_SHONIN_ROUTE.SHONIN_KBN_LV8.ToString(), Cmb_ShoninKbnLv8.SelectedValue.ToString());
                        req.SetReqParam(TBM_SHONIN_ROUTE.SHONIN_USER_LV8.ToString(), Cmb_ShoninUserLv8.SelectedValue.ToString());
                    }
                }

                // 承認権者9
                if (null != Cmb_ShoninUserLv9.SelectedValue)
                {
                    if (0 < (Cmb_ShoninUserLv9.SelectedValue)?.ToString().Length)
                    {
                        req.SetReqParam(TBM_SHONIN_ROUTE.SHONIN_KBN_LV9.ToString(), Cmb_ShoninKbnLv9.SelectedValue.ToString());
                        req.SetReqParam(TBM_SHONIN_ROUTE.SHONIN_USER_LV9.ToString(), Cmb_ShoninUserLv9.SelectedValue.ToString());
                    }
                }

                // 承認権者10
                if (null != Cmb_ShoninUserLv10.SelectedValue)
                {
                    if (0 < (Cmb_ShoninUserLv10.SelectedValue)?.ToString().Length)
                    {
                        req.SetReqParam(TBM_SHONIN_ROUTE.SHONIN_KBN_LV10.ToString(), Cmb_ShoninKbnLv10.SelectedValue.ToString());
                        req.SetReqParam(TBM_SHONIN_ROUTE.SHONIN_USER_LV10.ToString(), Cmb_ShoninUserLv10.SelectedValue.ToString());
                    }
                }

                // データ取得
                bool retVal = await req.DoPostAsync(false, "");

                // 取得失敗
                if (!DmsMessage.IsCanContinu(req.ResMessageId))
                {
                    DMSMessageBox.ShowMessage(req.ResMessageId,req.ResMessageArgs);
                    return;
                }
                // 正常に登録したメッセージ
                DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);

                // 登録した承認ルートIDを取得
                _haitaShoninRouteId = Txt_ShoninRouteId.Text;

                // 再度検索
                Btn_Search_Click(this, null);
                Btn_Clear_Click(this, null);
            }
        }

        /// <summary>
        /// [削除]
        /// </summary>
        private async void Btn_Delete_Click(object sender, EventArgs e)
        {
            // Acts only when the sheet can be viewed, a row is active, and that row's cell 0 has a
            // cell type. Search gives a cell type to every row it adds. Otherwise the no-selection
            // message is shown.
            if (Spr_Result.ActiveSheet.CanView && (Spr_Result.ActiveSheet.ActiveRowIndex != -1) &&
                    Spr_Result.ActiveSheet.Cells[Spr_Result.ActiveSheet.ActiveRowIndex, 0].CellType != null)
            {
                // 他ユーザの行を削除する場合、直前に確認する
                if (UserInfo.GetInstance().UserId
                    != Spr_Result.ActiveSheet.GetValue(Spr_Result.ActiveSheet.ActiveRowIndex,
                    TBM_SHONIN_ROUTE.SHONIN_USER_LV1.ToString()).ToString())
                {
                    DialogResult result = DMSMessageBox.ShowMessage(MessageId.W010256);
                    if (result == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                else if (Spr_Result.ActiveSheet.ColumnCount > (int)TBM_SHONIN_ROUTE.SHONIN_ROUTE_KBN 
                    && (Spr_Result.ActiveSheet.Cells[Spr_Result.ActiveSheet.ActiveRowIndex, (int)TBM_SHONIN_ROUTE.SHONIN_ROUTE_KBN].Text 
                    == SHONIN_ROUTE_KBN.SHARE.ToString()))
                {
                    DialogResult result = DMSMessageBox.ShowMessage(MessageId.W010256);
                    if (result == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                {
                    // The same request object is reused for every post below, with WebAPI and
                    // ProcId changed between posts.
                    using (DmsWebRequest req = new DmsWebRequest(this))
                    {
                        req.WebAPI = WebAPIDefine.M0002_SHONIN_ROUTE_MASTER;
                        req.ProcId = ProcDefine.PROC_04;
                        req.Language = SystemVariable.ApplicationLanguage;

                        // 削除確認メッセージ
                        DialogResult result = DMSMessageBox.ShowMessage(MessageId.W010150);
                        if (result == DialogResult.OK)
                        {
                            // Becomes true when the route has linked folders. Control then skips
                            // the delete and goes to the folder-relation block.
                            bool haitaFlg = false;
                            // 削除対象の承認ルートに紐づくフォルダがないかを確認
                            req.SetReqParam(REQ_PARAMS.GetHaitaFlg.ToString(), "false");
                            // 承認ルートID
                            req.SetReqParam(TBM_SHONIN_ROUTE.SHONIN_ROUTE_ID.ToString(), Txt_ShoninRouteId.Text);

                            // データ取得
                            bool retVal1 = await req.DoPostAsync(false, "");

                            // 取得失敗
                            if (!DmsMessage.IsCanContinu(req.ResMessageId))
                            {
                                DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                                return;
                            }
                            // 配付一覧（フォルダ）データテーブル結果を格納
                            DataTable folderList = new DataTable();
                            // Whether this table has rows decides between deleting now and the
                            // folder-relation path.
                            folderList = req.DeserializeObject<DataTable>(REQ_PARAMS.FolderList.ToString());

                            // 該当データがある場合
                            if (folderList.Rows.Count != 0)
                            {
                                haitaFlg = true;
                            }
                            else
                            {
                                // Sets the same target as the check above before the actual delete
                                // post.
                                req.WebAPI = WebAPIDefine.M0002_SHONIN_ROUTE_MASTER;
                                req.ProcId = ProcDefine.PROC_04;
                                req.Language = SystemVariable.ApplicationLanguage;
                                // 承認ルートID
                                req.SetReqParam(TBM_SHONIN_ROUTE.SHONIN_ROUTE_ID.ToString(), Spr_Result.ActiveSheet.GetValue(Spr_Result.ActiveSheet.ActiveRowIndex, TBM_SHONIN_ROUTE.SHONIN_ROUTE_ID.ToString()).ToString());

                                // AdminFlg is "true" when the row's level-1 approver is another
                                // user, and "false" for the user's own route.
                                if (UserInfo.GetInstance().UserId
                                    != Spr_Result.ActiveSheet.GetValue(Spr_Result.ActiveSheet.ActiveRowIndex,
                                    TBM_SHONIN_ROUTE.SHONIN_USER_LV1.ToString()).ToString())
                                {
                                    req.SetReqParam(REQ_PARAMS.AdminFlg.ToString(), "true");
                                }
                                else
                                {
                                    req.SetReqParam(REQ_PARAMS.AdminFlg.ToString(), "false");
                                }

                                // データ取得
                                bool retVal = await req.DoPostAsync(false, "");

                                // 取得失敗
                                if (!DmsMessage.IsCanContinu(req.ResMessageId))
                                {
                                    DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                                    return;
                                }

                                // 正常に削除したメッセージ
                                DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);

                                // 再度検索
                                Btn_Search_Click(sender, null);
                                Btn_Clear_Click(sender, null);
                            }

                            // 画面入力部に入力している場合
                            if ((!string.IsNullOrEmpty(_haitaShoninRouteId))
                                || haitaFlg)
                            {
                                req.WebAPI = WebAPIDefine.HAITA_LIST;
                                req.ProcId = ProcDefine.PROC_07;
                                req.SetReqParam(REQ_PARAMS.ShoninRouteId.ToString(), 
                                    string.IsNullOrEmpty(_haitaShoninRouteId)
                                        ? Spr_Result.ActiveSheet.GetValue(Spr_Result.ActiveSheet.ActiveRowIndex, TBM_SHONIN_ROUTE.SHONIN_ROUTE_ID.ToString()).ToString()
                                        : _haitaShoninRouteId.ToString());

                                // データ取得
                                retVal1 = req.DoPostAsync(false, "").Result;
                                // 取得失敗
                                if (!DmsMessage.IsCanContinu(req.ResMessageId))
                                {
                                    DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                                    return;
                                }

                                string mnsRouteId = req.ResJson[REQ_PARAMS.ShoninRouteId.ToString()].ToString();
                                string mnsRouteName = req.ResJson[REQ_PARAMS.ShoninRouteName.ToString()].ToString();

                                // 配付一覧（フォルダ）データテーブル結果を格納
                                DataTable shoninRouteFRs = new DataTable();
                                // The folder relations returned by HAITA_LIST are serialized back
                                // with ToJsonString and sent to PROC_13.
                                shoninRouteFRs = req.DeserializeObject<DataTable>(REQ_PARAMS.FolderRelationList.ToString());

                                // 処理成功メッセージ退避
                                string msgId = req.ResMessageId;
                                object[] msgArgs = req.ResMessageArgs;

                                req.WebAPI = WebAPIDefine.M0002_SHONIN_ROUTE_MASTER;
                                req.ProcId = ProcDefine.PROC_13;
                                req.SetReqParam(REQ_PARAMS.FolderRelationList.ToString(),
                                    shoninRouteFRs.ToJsonString());

                                // データ取得
                                retVal1 = req.DoPostAsync(false, "").Result;
                                // 取得失敗
                                if (!DmsMessage.IsCanContinu(req.ResMessageId))
                                {
                                    // A PROC_13 failure shows PROC_13's own message, and the saved
                                    // one is not shown.
                                    DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                                    return;
                                }

                                // 正常に登録したメッセージ
                                DMSMessageBox.ShowMessage(msgId, msgArgs);
                            }
                        }

                    }
                }
            }
            else
            {
                // 選択行が未選択エラーメッセージ
                DMSMessageBox.ShowMessage(MessageId.I010161);
            }
        }
    }
}

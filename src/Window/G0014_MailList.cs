/*
 * Loads the list of mail notice registrations from a web API and shows it in a read-only,
 * row-selecting grid; the Load event sets up the grid's columns and then fetches the data.
 * getMailNoticeList posts the request, deserializes the returned JSON into the mailNoticeList
 * table, binds it through setListData (which also rebuilds the right-click menu) and sets isShow.
 * Double-clicking a row or choosing the menu item calls openMailSettings, which reads the notice
 * ID from mailNoticeList by the grid's active row index, opens the setting dialog modally and then
 * reloads the list. If the first load does not succeed, the Shown handler closes the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Data;
using FarPoint.Win.Spread.CellType;
using Newtonsoft.Json;
using FarPoint.Win.Spread;

namespace DrawingManagement.Window
{
    /// <summary>
    /// メール通知登録一覧画面
    /// </summary>
    public partial class G0014_MailList : DmsBaseForm
    {
        /// <summary>
        /// 一覧の列
        /// </summary>
        private enum COLUMNS
        {
            /// <summary>
            /// The ToString() names of these members are the column names bound to the grid and
            /// read back from the DataTable.
            /// </summary>
            PUSH_NOTICE_ID,         // メール通知ID
            PUSH_NOTICE_NAME,       // 通知名
            FOLDER_NAME,            // フォルダ名
            TRIGGER_KBN,            // 区分
            OWNER_USER_NAME,        // 所有者
            PUSH_NOTICE_OFF_FLG,    // 状態
        }

        /// <summary>
        /// リクエストパラメータ名
        /// </summary>
        private enum REQ_PARAMS
        {
            /// <summary>
            /// A member's ToString() name is the key used for request parameters and response
            /// entries.
            /// </summary>
            MessegeId,              // メッセージID
            MessegeArgs,            // メッセージ引数
            MailNoticeList,         // メール通知登録一覧取得
            AdminFlg,               // 管理者フラグ
        }

        /// <summary>
        /// 一覧を表示するためのスプレッド定義
        /// 
        /// カラム名
        /// 列幅
        /// 表示・非表示
        /// </summary>
        private enum listConfIdx
        {
            /// <summary>
            /// Indexes into the second dimension of listConfAry.
            /// </summary>
            LIST_KOMOKU_NAME,   // カラム名
            LIST_KOMOKU_ID,     // 列名
            LIST_WIDTH,         // 列幅
            LIST_VISIBLE        // 表示・非表示
        }
        /// <summary>
        /// 表示フラグ
        /// </summary>
        private bool isShow = false;
        /// <summary>
        /// スプレッドのカラムを定義する
        /// </summary>
        private string[,] listConfAry = new string[,] {
            {"" ,  COLUMNS.PUSH_NOTICE_ID.ToString(),           "0","0"},
            {DmsLanguage.GetText(LabelId.noticeName) ,  COLUMNS.PUSH_NOTICE_NAME.ToString(),  "150","1"},
            {DmsLanguage.GetText(LabelId.folderName),  COLUMNS.FOLDER_NAME.ToString(),  "280","1"},
            {DmsLanguage.GetText(LabelId.kbn),  COLUMNS.TRIGGER_KBN.ToString(),  "150","1"},
            {DmsLanguage.GetText(LabelId.owner),  COLUMNS.OWNER_USER_NAME.ToString(),  "120","1"},
            {DmsLanguage.GetText(LabelId.status),  COLUMNS.PUSH_NOTICE_OFF_FLG.ToString(),  "120","1"},
        };

        /// <summary>
        /// メール通知リストコンテキストメニュー
        /// </summary>
        private ContextMenuStrip context;
        /// <summary>
        /// メール通知登録一覧
        /// </summary>
        private DataTable mailNoticeList;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public G0014_MailList()
        {
            InitializeComponent();
        }
        #region イベント

        /// <summary>
        /// 画面 Load イベント
        /// </summary>
        private void G0014_MailList_Load(object sender, System.EventArgs e)
        {
            // Columns must be set up and bound before the data arrives, because setListData only
            // assigns the DataSource.
            initSpread();
            getMailNoticeList();
        }
        #endregion

        #region Initialize
        /// <summary>
        /// スプレッド初期化
        /// </summary>
        private void initSpread()
        {
            SheetView sheet = Spr_MailNotice.ActiveSheet;
            sheet.ClearRange(0, 0, sheet.Rows.Count, sheet.Columns.Count, false);
            // 行ヘッダ非表示
            sheet.RowHeader.Visible = false;
            Spr_MailNotice.PaintSelectionHeader = false;

            //列数の設定
            sheet.ColumnCount = listConfAry.GetLength(0);
            // Clicks select whole rows, so ActiveRowIndex identifies the record that
            // openMailSettings opens.
            sheet.OperationMode = OperationMode.RowMode;
            // Only the columns bound below appear, so extra fields in the JSON do not add columns.
            sheet.AutoGenerateColumns = false;
            Spr_MailNotice.PaintSelectionHeader = false;
            // ヘッダースタイル
            EnhancedColumnHeaderRenderer ListHeader = new EnhancedColumnHeaderRenderer(SystemColors.Control, SystemColors.Control, SystemColors.ControlDark, SystemColors.Control, SystemColors.Control, SystemColors.Control);
            ListHeader.VisualStyles = FarPoint.Win.VisualStyles.Off;
            sheet.ColumnHeader.DefaultStyle.Renderer = ListHeader;

            //列の設定
            for (int i = 0; i < listConfAry.GetLength(0); i++)
            {
                // A visible flag of "1" binds and labels the column. The PUSH_NOTICE_ID row has
                // "0", so column 0 stays hidden; its value is read from mailNoticeList, not from
                // the grid.
                if (listConfAry[i, (int)listConfIdx.LIST_VISIBLE].Equals("1"))
                {
                    sheet.BindDataColumn(i, listConfAry[i, (int)listConfIdx.LIST_KOMOKU_ID]);
                    sheet.ColumnHeader.Cells[0, i].Text = listConfAry[i, (int)listConfIdx.LIST_KOMOKU_NAME];
                    sheet.ColumnHeader.Cells[0, i].HorizontalAlignment = CellHorizontalAlignment.Left;
                    // The width is stored as text and parsed here, so a non-numeric entry would
                    // throw FormatException.
                    sheet.SetColumnWidth(i, int.Parse(listConfAry[i, (int)listConfIdx.LIST_WIDTH]));
                } else {
                    sheet.Columns[i].Visible = false;
                }
            }
        }
        #endregion

        #region サーバ通信

        /// <summary>
        /// メール通知登録一覧取得
        /// </summary>
        private void getMailNoticeList()
        {
            try
            {
                using (DmsWebRequest DmsRequest = new DmsWebRequest(this))
                {
                    DmsRequest.WebAPI = WebAPIDefine.API0007;                                       // 処理コントローラの設定
                    DmsRequest.ProcId = ProcDefine.PROCID_GET;                                      // 処理区分の設定
                    DmsRequest.Language = SystemVariable.ApplicationLanguage;                       // 言語区分の設定
                    DmsRequest.ProcName = DmsLanguage.GetText(LabelId.mail_noticeListName);         // 処理名の設定
                    // リクエスト・パラメータの作成
                    DmsRequest.SetParams(REQ_PARAMS.AdminFlg.ToString(), (UserInfo.GetInstance().AdminFlg ? "1" : "0"));

                    // Reading Result makes the UI thread wait for the post to finish.
                    Task<bool> result = DmsRequest.DoPostAsync(true);
                    if (result.Result)
                    {
                        // The payload is read only when ResMessageId is blank; otherwise the grid
                        // and isShow are left as they were.
                        if (string.IsNullOrWhiteSpace(DmsRequest.ResMessageId))
                        {
                            // The MailNoticeList entry is turned back into JSON text and read by
                            // Json.NET as a DataTable. Its column names must match the COLUMNS
                            // names for binding to work.
                            mailNoticeList = JsonConvert.DeserializeObject<DataTable>(DmsRequest.ResJson[REQ_PARAMS.MailNoticeList.ToString()].ToString());
                            setListData(mailNoticeList);
                            // Set on the first successful load and never reset, so later failed
                            // reloads do not close the form.
                            isShow = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // isShow stays false here on the initial load, so the Shown handler closes the
                // form.
                ShowException(ex);
            }
        }
        #endregion

        #region DisPlay Data

        /// <summary>
        /// メール通知一覧表示内容セット
        /// </summary>
        /// <param name="pushNoticeList"></param>
        private void setListData(DataTable pushNoticeList)
        {
            SheetView sheet = Spr_MailNotice.ActiveSheet;
            // Clearing first means a null or empty result leaves an empty grid rather than the
            // previous rows.
            sheet.DataSource = null;
            if (pushNoticeList != null && pushNoticeList.Rows.Count > 0)
                sheet.DataSource = pushNoticeList;
            // コンテキストメニュー初期化
            initContextMenu();
        }
        #endregion

        #region 編集


        /// <summary>
        /// コンテクストメニュー初期化
        /// </summary>
        private void initContextMenu()
        {
            // A new menu is built on every successful load, replacing the earlier instance.
            context = new ContextMenuStrip();
            context.Items.Add(DmsLanguage.GetText(LabelId.change), null, this.ContextMenu_Open);
        }

        /// <summary>
        /// コンテキストメニューを選択されたら、一覧のセルをダブルクリックした場合と同じ処理を行います
        /// </summary>
        private void ContextMenu_Open(object sender, EventArgs e)
        {
            openMailSettings();
        }
        #endregion


        #region スプレッドイベント
        /// <summary>
        /// スプレッドのセルをダブルクリックする行為
        /// </summary>
        private void sprMailNotice_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // Ignores double-clicks on headers and footers so only data rows open the dialog.
            if (e.RowHeader == false && e.ColumnHeader == false && e.ColumnFooter == false)
            {
                openMailSettings();
            }
        }

        /// <summary>
        /// スプレッドにマウスを押した際の行為
        /// </summary>
        private void sprMailNotice_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            SheetView sheet = Spr_MailNotice.ActiveSheet;
            // Only right-clicks on a real row (index 0 or above) show the menu.
            if (e.Button == MouseButtons.Right && e.Row >= 0)
            {
                // スプレッドの行ヘッダー列ヘッダー集計列ヘッダー以外で右クリックしたら
                if (e.RowHeader == false && e.ColumnHeader == false && e.ColumnFooter == false)
                {
                    // Makes the right-clicked row active so the menu item acts on it, not on the
                    // previously selected row.
                    sheet.ActiveRowIndex = e.Row;
                    // The -1 column arguments cover the entire row.
                    sheet.AddSelection(sheet.ActiveRowIndex, -1, 1, -1);
                    context.Show(Spr_MailNotice, e.X, e.Y);
                }
            }
        }
        #endregion


        /// <summary>
        /// メール通知設定画面の表示
        /// 
        /// 一覧画面で選択している行から、メール通知IDを取得し、メール通知画面をオープンする
        /// </summary>
        private void openMailSettings()
        {
            SheetView sheet = Spr_MailNotice.ActiveSheet;
            int activeRowIndex = sheet.ActiveRowIndex;
            // Grid row index maps directly onto the table row, e.g. the third displayed row gives
            // index 2 and mailNoticeList.Rows[2]. This holds only while the grid shows the table
            // unsorted and in the same order.
            DataRow pushNoticeList = mailNoticeList.Rows[activeRowIndex];

            G0015_MailSetting f = new G0015_MailSetting();
            f.prmPushNoticeId = pushNoticeList[COLUMNS.PUSH_NOTICE_ID.ToString()].ToString();
            // The dialog is modal, so disposal and the reload below run only after it closes, and
            // any changes show in the list.
            f.ShowDialog(this);
            f.Dispose();
            getMailNoticeList();
        }

        private void G0014_MailList_Shown(object sender, EventArgs e)
        {
            // Shown fires after Load; isShow is still false here when the initial fetch failed or
            // returned a message.
            if (!isShow)
            {
                this.Close();
            }
        }

    }
}

/*
 * Shows a read-only properties dialog for one document record and revision, or for one entry of a
 * list of them with previous/next paging. A constructor stores the record id and revision number;
 * the Load event calls initControl, which posts them to the WindowData API and turns the returned
 * Property objects into nested DataTables through ConvertToDataTable. setData then builds one tab
 * per attribute group plus the file tab, fills the main and related file sheets, and loads a
 * preview of the record's PDF or TIFF into either the Adobe control or the PictureBox. The
 * property and fileList tables and the tiffCurPage and pdfPath fields are shared by the tab,
 * preview, paging and print handlers. If loading fails, isShow stays false and the Shown event
 * closes the form.
 */
namespace DrawingManagement.Window
{
    using DrawingManagementCommon;
    using DrawingManagementCommon.Error;
    using DrawingManagementCommon.Option;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    using System.Threading.Tasks;
    
    using Stec.Common.Utility;
    using Stec.Common.Log;

    using DrawingManagement.Common;

    using DrawingManagementCommon.Data;
    using DrawingManagementCommon.FormControl;
    using DrawingManagementCommon.Print;
    using DrawingManagementCommon.Files;
    
    using FarPoint.Win.Spread;
    using FarPoint.Win.Spread.CellType;

    using DrawingManagementCommon.Lang;
    using DrawingManagementCommon.Const;
    using DrawingManagementCommon.Trans;


    /// <summary>
    /// PropertyDialog
    /// </summary>
    public class G0004_Dialog : DmsBaseForm
	{
        /// <summary>
        /// Zero-based index of the last record in list mode, that is the list count minus one, not
        /// the count itself. For three records it is 2, and Lbl_Maxpage shows 3.
        /// </summary>
        private int maxPage = 0;
        /// <summary>
        /// Zero-based position of the record now shown in list mode. Btn_Prev_Click and
        /// Btn_Next_Click move it by one and pass it to viewPage.
        /// </summary>
        private int index = 0;

        /// <summary>
        /// TableColumns
        /// </summary>
        protected enum COLUMNS
        {
            /// <summary>
            /// Each member's name is used through ToString() as a DataTable column name or a spread
            /// binding field. Renaming a member therefore changes the column that is looked up,
            /// while the declared order has no effect.
            /// </summary>
            RIREKI_DATE,            // DateTime              登録日時
            KAITEI_NO,              // String                改訂番号
            KAITEI_NO_REAL,         // String                改訂番号（実）
            TANTO_USER,             // String                担当者名
            PROC_NAIYO,             // String                処理内容
            USER_COMMENT,           // String                ユーザコメント
            KOMOKU_LIST,            // DataTable             属性項目
            ZOKUSEI_KOMOKU_LIST,    // DataTable             属性項目
            KANREN_FILE_LIST,       // DataTable             関連付きファイル
            SELECT_LIST,            // DataTable             選択リスト
            SAIBAN_LIST,            // DataTable             採番ルールリスト
            UPD_STATUS,             // String                更新ステータス
            SORT_KEY,               // Int32                 並び順キー
            SORT_NO,                // Int32                 並び順
            DEL_FLG,                // String                削除フラグ
            UPD_FLG,                // String                更新フラグ
            MOD_FLG,                // String                変更フラグ
            ZOKUSEI_GROUP_NAME,     // String                属性項目グループ名
            ZOKUSEI_KOMOKU_NAME,    // String                属性項目名
            ZOKUSEI_VALUE,          // String                属性値
            FILE_MAKE_USER_NAME,    // String                ファイル作成者名
            FILE_UPD_USER_NAME,     // String                ファイル更新者名
            LOCAL_PATH,             // String                ローカルパス
            IS_READ_ONLY_MODE,      // String                共通情報フラグ
            SAIBAN_DATE,            // DateTime              採番日時
            FILE_NAME_DISP,         // String                表示用ファイル名
            SAIBAN_USER_NAME,       // String                採番者名
            CHECKIN_DATE,           // DateTime              チェックイン日時
            CHECKIN_USER_NAME,      // String                チェックイン者名
        }

        //定数：リクエスト・パラメータ名
        private enum REQ_PARAMS
        {
            /// <summary>
            /// Member names become request or response keys through ToString(). The Property name
            /// is the response key that initControl reads the record list from.
            /// </summary>
            ValueKbnMainList,
            ValueKbnKanrenList,
            ZokuseiGroupList,
            PropertiesList,
            Property,
            Komoku

        }

        private enum listConfIdx
        {
            //config用パラメータ
            LIST_KOMOKU_NAME,		// 項目名
            LIST_KOMOKU_ID,		    // 項目値
            LIST_WIDTH,		        // 列幅
            LIST_TYPE,		        // データタイプ
        }

        /// <summary>
        /// Parallel lists of record ids and revision numbers for list mode. viewPage reads both at
        /// the same index, so they must have the same length and order.
        /// </summary>
        private List<string> recordList;
        private List<string> kaiteiList;

        /// <summary>
        /// Response object for one record, deserialized from the Property key in initControl.
        /// ConvertToDataTable turns each List property into a nested DataTable stored in a single
        /// cell.
        /// </summary>
        private class Property
        {
            public Property()
            {
                RECORD_ID = "";                                         // string 文書管理ID
                KAITEI_NO = "";                                         // string 改訂番号
                RECORD_NAME = "";                                       // string 文書管理名
                UPD_STATUS = "3";                                       // string 更新ステータス
                USER_NAME = "";                                         // string 更新者名
                SAIBAN_DATE = "";                                       // string 採番日時
                SAIBAN_USER_NAME = "";                                  // string 採番ユーザ名
                CHECKIN_DATE = "";                                      // string チェックイン日時
                CHECKIN_USER_NAME = "";                                 // string チェックインユーザ名
                // The lists start empty rather than null, so a Property made with this constructor
                // converts to empty nested tables instead of null cells.
                KOMOKU_LIST = new List<Komoku>();                       // List 属性項目リスト
                KANREN_FILE_LIST = new List<KanrenFile>();              // List 関連付きファイルリスト
            }
            public string RECORD_ID { get; set; }                       // string 文書管理ID
            public string KAITEI_NO { get; set; }                       // string 改訂番号
            public string RECORD_NAME { get; set; }                     // string 文書管理名
            public string UPD_STATUS { get; set; }                      // string 更新ステータス
            public string USER_NAME { get; set; }                       // string 更新者名
            public string SAIBAN_DATE { get; set; }                     // string 採番日時
            public string SAIBAN_USER_NAME { get; set; }                // string 採番ユーザ名
            public string CHECKIN_DATE { get; set; }                    // string チェックイン日時
            public string CHECKIN_USER_NAME { get; set; }               // string チェックインユーザ名
            public List<Komoku> KOMOKU_LIST { get; set; }               // List 属性項目リスト
            public List<KanrenFile> KANREN_FILE_LIST { get; set; }      // List 関連付きファイルリスト
        }
        /// <summary>
        /// One attribute group of the record. setZokuseiTabPage gives it its own tab when
        /// COMMON_FLG is "1" or DEL_FLG is "0".
        /// </summary>
        private class Komoku
        {
            public Komoku()
            {
                ZOKUSEI_GROUP_ID = "";                          // string 属性項目グループID
                ZOKUSEI_GROUP_NAME = "";                        // string 属性項目グループ名
                COMMON_FLG = "0";                               // string 共通フラグ
                DEL_FLG = "0";                                  // string 削除フラグ
                UPD_FLG = "0";                                  // string 更新フラグ
                SORT_NO = 0;                                    // int    並び順
                ZOKUSEI_KOMOKU_LIST = new List<KomokuItem>();   // List 属性項目リスト
            }
            public string ZOKUSEI_GROUP_ID { get; set; }        // string 属性項目グループID
            public string ZOKUSEI_GROUP_NAME { get; set; }      // string 属性項目グループ名
            public string COMMON_FLG { get; set; }              // string 共通フラグ
            public string DEL_FLG { get; set; }                 // string 削除フラグ
            public string UPD_FLG { get; set; }                 // string 更新フラグ
            public int SORT_NO { get; set; }                    // int    並び順
            public List<KomokuItem> ZOKUSEI_KOMOKU_LIST { get; set; }  // List 属性項目リスト
        }
        /// <summary>
        /// One attribute item in a group. getInputZokuseiCellType picks the spread cell type from
        /// INPUT_TYPE, and setTabSpread writes ZOKUSEI_VALUE into the value column.
        /// </summary>
        private class KomokuItem
        {
            public KomokuItem()
            {
                ZOKUSEI_GROUP_ID = "";                         // string 属性項目グループID
                ZOKUSEI_GROUP_NAME = "";                       // string 属性項目グループ名
                ZOKUSEI_KOMOKU_ID = "";                        // string 属性項目ID
                ZOKUSEI_KOMOKU_NAME = "";                      // string 属性項目名
                ZOKUSEI_SELECT_ID = "";                        // string 選択肢ID
                ZOKUSEI_VALUE = "";                            // string 属性値
                // "1" is also the value getInputZokuseiCellType falls back to when INPUT_TYPE is
                // null, so a missing type is handled as the same kind of item.
                INPUT_TYPE = "1";                              // string 入力タイプ
                INPUT_FORM = "";                               // string 入力形式
                LENGTH = "0";                                  // string 最大桁数
                LENGTH_INT = "0";                              // string 最大桁数（整数部）
                LENGTH_DEC = "0";                              // string 最大桁数（小数部）
                IME_MODE = "";                                 // string IMEモード
                INPUT_DISABLED_FLG = "0";                      // string 入力不可フラグ
                MUST_INPUT_FLG = "0";                          // string 必須入力フラグ
                SELECT_ONLY_FLG = "0";                         // string 選択のみフラグ
                MEMO = "";                                     // string メモ
                SELECT_LIST = new List<ZokuseiSelect>();       // List  選択リスト
                SAIBAN_LIST = new List<Saiban>();              // List   採番ルールリスト
            }
            public string ZOKUSEI_GROUP_ID { get; set; }       // string 属性項目グループID
            public string ZOKUSEI_GROUP_NAME { get; set; }     // string 属性項目グループ名
            public string ZOKUSEI_KOMOKU_ID { get; set; }      // string 属性項目ID
            public string ZOKUSEI_KOMOKU_NAME { get; set; }    // string 属性項目名
            public string ZOKUSEI_SELECT_ID { get; set; }      // string 選択肢ID
            public string ZOKUSEI_VALUE { get; set; }          // string 属性値
            public string INPUT_TYPE { get; set; }             // string 入力タイプ
            public string INPUT_FORM { get; set; }             // string 入力形式
            public string LENGTH { get; set; }                 // string 最大桁数
            public string LENGTH_INT { get; set; }             // string 最大桁数（整数部）
            public string LENGTH_DEC { get; set; }             // string 最大桁数（小数部）
            public string IME_MODE { get; set; }               // string IMEモード
            public string INPUT_DISABLED_FLG { get; set; }     // string 入力不可フラグ
            public string MUST_INPUT_FLG { get; set; }         // string 必須入力フラグ
            public string SELECT_ONLY_FLG { get; set; }        // string 選択のみフラグ
            public string MEMO { get; set; }                   // string メモ
            public List<ZokuseiSelect> SELECT_LIST { get; set; } // DataTable  選択リスト
            public List<Saiban> SAIBAN_LIST { get; set; }      // DataTable  採番ルールリスト
        }
        /// <summary>
        /// A file attached to the record. setFileTabPage splits these rows by MAIN_FILE_FLG into
        /// the main file and related file sheets.
        /// </summary>
        private class KanrenFile
        {
            public KanrenFile()
            {
                RECORD_ID = "";                     // string 文書管理ID
                RECORD_NAME = "";                   // string 文書管理名
                KAITEI_NO = "0";                    // string 改訂番号
                FILE_ID = "";                       // string ファイルID
                FILE_NAME = "";                     // string ファイル名
                OI_NO = "0";                        // string 追番
                MAIN_FILE_FLG = "";                 // string 主ファイルフラグ
                DOC_KIND_KBN = "";                  // string ドキュメント種別区分
                PDF_CHANGE_KBN = "1";               // string PDF変換対象区分
                FILE_MAKE_TIME = "";                // string ファイル作成日時
                FILE_UPD_TIME = "";                 // string ファイル更新日時
                FILE_MAKE_USER_ID = "";             // string ファイル作成者ID
                FILE_UPD_USER_ID = "";              // string ファイル更新者ID
                FILE_MAKE_USER_NAME = "";           // string ファイル作成者名
                FILE_UPD_USER_NAME = "";            // string ファイル更新者名
                LOCAL_PATH = "";                    // string ローカルパス
                DEL_FLG = "0";                      // string 削除フラグ
                MOD_FLG = "0";                      // string 変更フラグ
                SORT_KEY = 0;                       // int    並び順キー
                FILE_NAME_DISP = "";                // string 表示用ファイル名
            }
            public string RECORD_ID { get; set; }                       // string 文書管理ID
            public string RECORD_NAME { get; set; }                     // string 文書管理名
            public string KAITEI_NO { get; set; }                       // string 改訂番号
            public string FILE_ID { get; set; }                         // string ファイルID
            public string FILE_NAME { get; set; }                       // string ファイル名
            public string OI_NO { get; set; }                           // string 追番
            public string MAIN_FILE_FLG { get; set; }                   // string 主ファイルフラグ
            public string DOC_KIND_KBN { get; set; }                    // string ドキュメント種別区分
            public string PDF_CHANGE_KBN { get; set; }                  // string PDF変換対象区分
            public string FILE_MAKE_TIME { get; set; }                  // string ファイル作成日時 
            public string FILE_UPD_TIME { get; set; }                   // string ファイル更新日時
            public string FILE_MAKE_USER_ID { get; set; }               // string ファイル作成者ID
            public string FILE_UPD_USER_ID { get; set; }                // string ファイル更新者ID
            public string FILE_MAKE_USER_NAME { get; set; }             // string ファイル作成者名
            public string FILE_UPD_USER_NAME { get; set; }              // string ファイル更新者名
            public string LOCAL_PATH { get; set; }                      // string ローカルパス
            public string DEL_FLG { get; set; }                         // string 削除フラグ
            public string MOD_FLG { get; set; }                         // string 変更フラグ
            public string FILE_NAME_DISP { get; set; }                  // string 表示用ファイル名
            public int SORT_KEY { get; set; }                           // int    並び順キー
        }
        /// <summary>
        /// One choice of a select-type attribute. Its id becomes the combo item data and its value
        /// the displayed text.
        /// </summary>
        private class ZokuseiSelect
        {
            public ZokuseiSelect()
            {
                ZOKUSEI_SELECT_ID = "";                              // string 選択肢ID
                ZOKUSEI_SELECT_VALUE = "";                           // string 選択肢値
            }
            public string ZOKUSEI_SELECT_ID { get; set; }            // string 選択肢ID
            public string ZOKUSEI_SELECT_VALUE { get; set; }         // string 選択肢値
        }
        /// <summary>
        /// One numbering rule offered for a numbering-type attribute. Its id and name fill the
        /// combo in getInputZokuseiCellType and are used in the name lookup in setTabSpread.
        /// </summary>
        private class Saiban
        {
            public Saiban()
            {
                SAIBAN_RULE_ID = "";              // string 採番ルールID
                SAIBAN_RULE_NAME = "";            // string 採番ルール名
                ZOKUSEI_GROUP_ID = "";            // string 属性グループID
            }
            public string SAIBAN_RULE_ID { get; set; }       // string 採番ルールID
            public string SAIBAN_RULE_NAME { get; set; }     // string 採番ルール名
            public string ZOKUSEI_GROUP_ID { get; set; }     // string 属性グループID
        }

        /// <summary>
        /// Builds the controls only. _recordId stays unset and both numbers stay at -1.
        /// </summary>
        public G0004_Dialog()
		{
            InitializeComponent();
        }
        
        protected string _recordId;
        /// <summary>
        /// Sent as "-1" when a constructor does not supply a history number; only the
        /// three-argument constructor sets it.
        /// </summary>
        protected int _rirekiNo = -1;
        protected int _kaiteiNo = -1;

        /// <summary>
        /// Full local path of the downloaded preview file, or null when there is none. The preview
        /// paging, jump box and print button all read it after getPDFThumbnail sets it.
        /// </summary>
        protected string pdfPath = null;
        
        /// <summary>
        /// Right-click menus for the two file sheets. initContextMenu rebuilds them, and the
        /// CellClick handlers show them.
        /// </summary>
        protected ContextMenuStrip context_mainFile;
        protected ContextMenuStrip context_subFile;

        /// <summary>
        /// True only once data has loaded. initControl clears it at the start, and the Shown
        /// handler closes the form while it is still false.
        /// </summary>
        private bool isShow = false;

        public bool IsShow
        {
            get { return this.isShow; }
        }
        public string RecordId
        {
            get {return  this._recordId; }
        }
        /// <summary>
        /// Returns the parsed revision number as text, so a value such as "007" given to a
        /// constructor comes back as "7".
        /// </summary>
        public string KaiteiNo
        {
            get { return this._kaiteiNo.ToString(); }
        }

        // 番号ごとにTiff情報を保持する場合は、Structが必要
        protected int tiffCurPage = 0;

        // 表示する主ファイル・関連ファイルのタイトル情報
        string[,] listConfAry = new string[,] {

          //　項目名       フィールド名             幅   種類
            {LabelId.DmsFileName.ToString(), COLUMNS.FILE_NAME_DISP.ToString(),      "450",   "0" }, //ファイル名
            {LabelId.DmsFileName.ToString(), COLUMNS.FILE_NAME_DISP.ToString(),      "450",   "1" }, //ファイル名
            {LabelId.DmsZokuseiKomokuName.ToString(), COLUMNS.ZOKUSEI_KOMOKU_NAME.ToString(), "200",   "2" }, //属性項目名
            {LabelId.DmsZokuseiValue.ToString(), COLUMNS.ZOKUSEI_VALUE.ToString(),       "250",   "2" }, //属性値
        };

        /// <summary>
        /// Table built from the API response; most code reads only Rows[0], whose cells hold the
        /// nested KOMOKU_LIST and KANREN_FILE_LIST tables.
        /// </summary>
        protected DataTable property = null;
        /// <summary>
        /// Copy of the record's KANREN_FILE_LIST table. setData sets it before any attribute tab is
        /// built because createZokuseiKomokuTable reads it for the common group.
        /// </summary>
        private DataTable fileList = null;

        /// <summary>
        /// PdfビューワコントロールAxAcroPDF
        /// </summary>
        protected AxAcroPDFLib.AxAcroPDF Pdf_Thumbnail = null;

        /// <summary>
        /// Kept null here; Dispose disposes it only if something assigned it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Single-record constructor. Only a COMException is caught, so a non-numeric kaiteiNo
        /// raises a FormatException to the caller.
        /// </summary>
        public G0004_Dialog(string recordId, string kaiteiNo)
        {
            try
            {
                this.InitializeComponent();

                this._recordId = recordId;
                // The revision number is kept as an int and sent back as its decimal text in the
                // API request.
                this._kaiteiNo = int.Parse(kaiteiNo);

                isShow = true;

                // The Adobe viewer control is created only when the option is on. Otherwise
                // Pdf_Thumbnail stays null and every later use of it is behind the same option
                // check.
                if (OptionSettings.IsUserAdobeControl())
                {
                    //Pdf表示用コントロール
                    this.Pdf_Thumbnail = new AxAcroPDFLib.AxAcroPDF();
                    this.Pnl_Preview.Controls.Add(this.Pdf_Thumbnail);
                    this.Pdf_Thumbnail.Dock = DockStyle.Fill;
                    ((System.ComponentModel.ISupportInitialize)(this.Pdf_Thumbnail)).EndInit();
                }
            }
            catch (COMException ex)
            {
                // Creating the ActiveX viewer failed; E0108 is shown, the error is logged as
                // fatal, and isShow is left false.
                this.isShow = false;
                DMSMessageBox.ShowMessage("E0108");
                StecLogger.Fatal(ex.Message);
            }

        }

        /// <summary>
        /// Same as the two-argument constructor, and in addition stores a history number that
        /// initControl sends as RirekiNo.
        /// </summary>
        public G0004_Dialog(string recordId, string rirekiNo, string kaiteiNo)
        {
            try
            {
                this.InitializeComponent();

                this._recordId = recordId;
                this._rirekiNo = int.Parse(rirekiNo);
                this._kaiteiNo = int.Parse(kaiteiNo);

                isShow = true;

                if (OptionSettings.IsUserAdobeControl())
                {
                    //Pdf表示用コントロール
                    this.Pdf_Thumbnail = new AxAcroPDFLib.AxAcroPDF();
                    this.Pnl_Preview.Controls.Add(this.Pdf_Thumbnail);
                    this.Pdf_Thumbnail.Dock = DockStyle.Fill;
                    ((System.ComponentModel.ISupportInitialize)(this.Pdf_Thumbnail)).EndInit();
                }
            }
            catch (COMException ex)
            {
                this.isShow = false;
                DMSMessageBox.ShowMessage("E0108");
                StecLogger.Fatal(ex.Message);
            }
        }

        // list用
        public G0004_Dialog(List<string> recordIdList, List<string> kaiteiNoList, int index)
        {
            try
            {
                this.InitializeComponent();

                Lbl_Currentpage.Visible = true;
                Lbl_Separator.Visible = true;
                Lbl_Maxpage.Visible = true;
                Btn_Prev.Visible = true;
                Btn_Next.Visible = true;

                // Starts on the record at the given index; an index outside the lists throws
                // before the try's catch can help, because only COMException is caught.
                this._recordId = recordIdList[index].ToString();
                this._kaiteiNo = int.Parse(kaiteiNoList[index].ToString());

                isShow = true;

                if (OptionSettings.IsUserAdobeControl())
                {
                    //Pdf表示用コントロール
                    this.Pdf_Thumbnail = new AxAcroPDFLib.AxAcroPDF();
                    // In list mode the Adobe control is added to Pnl_Thumbnail rather than to
                    // Pnl_Preview.
                    this.Pnl_Thumbnail.Controls.Add(this.Pdf_Thumbnail);
                    this.Pdf_Thumbnail.Dock = DockStyle.Fill;
                    ((System.ComponentModel.ISupportInitialize)(this.Pdf_Thumbnail)).EndInit();
                }
            }
            catch (COMException ex)
            {
                this.isShow = false;
                DMSMessageBox.ShowMessage("E0108");
                StecLogger.Fatal(ex.Message);
            }
            // Paging state is set outside the try block, so it is applied even if the viewer could
            // not be created. The labels are one-based: index 1 of three records shows "2" over
            // "3".
            if (recordIdList.Count > 0)
            {
                // maxPage holds the last valid index, so Btn_Next is disabled as soon as index
                // reaches it.
                maxPage = recordIdList.Count - 1;
                kaiteiList = kaiteiNoList;
                recordList = recordIdList;
                this.index = index;
                if (index >= maxPage)
                {
                    Btn_Next.Enabled = false;
                }
                Btn_Prev.Enabled = index > 0;
                Lbl_Maxpage.Text = (maxPage + 1).ToString();
                Lbl_Currentpage.Text = (index + 1).ToString();
                Btn_Next.Text = DmsLanguage.GetText(LabelId.DmsNextPage);
                Btn_Prev.Text = DmsLanguage.GetText(LabelId.DmsPreviousPage);
            }
        }

        /// <summary>
        /// The form's Load handler; any exception from the initial load is sent to DmsSendException
        /// instead of being shown.
        /// </summary>
        private async void G0004_Dialog_Load(object sender, EventArgs e)
        {
            try
            {
                this.initControl();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 画面表示時の制御
        /// </summary>
        protected virtual void initControl(bool isInit = true)
        {
            // Cleared first so that any failure below leaves the form marked as not loaded; the
            // Shown handler or the isInit check at the end then closes it.
            this.isShow = false;

            //スプレッドの初期化
            this.initSpreadAll();

            // TABの初期化
            this.initTab();


            // ウィンドウデザインツールでの利用は、以下に処理が入るとNG
            if ( DesignMode){
                // In the designer no request is made and the form counts as loaded.
                this.isShow = true;
            }else{

                // Requests the record's property data with search type RECORD, the record id,
                // history number and revision number, and the application language.
                using (DmsWebRequest request = new DmsWebRequest(UserInfo.GetInstance(), Name))
                {
                    request.WebAPI = WebAPIDefine.WindowData;
                    request.ProcId = ProcDefine.Property;
                    request.SetParams("SearchType", "RECORD");
                    request.Language = SystemVariable.ApplicationLanguage;
                    request.SetParams("RecordId", this._recordId);
                    request.SetParams("RirekiNo", _rirekiNo.ToString());
                    request.SetParams("KaiteiNo", _kaiteiNo.ToString());

                    // 画面データ取得
                    Task<bool> task = request.DoPostAsync();

                    // Blocks the UI thread until the post finishes, so the data is ready before
                    // the form is first shown.
                    bool ret = task.Result;

                    if (ret)
                    {
                        // A non-blank message id in a successful response means the server
                        // rejected the request; the message is shown and isShow stays false.
                        if (!string.IsNullOrWhiteSpace(request.ResMessageId))
                        {
                            // メッセージ表示
                            DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                        }
                        else
                        {
                            // レスポンス情報を取得
                            List<Property> res = request.DeserializeObject<List<Property>>(REQ_PARAMS.Property.ToString());
                            // Deserializes the list under the Property key and flattens it through
                            // ConvertToDataTable before building tabs.
                            this.property = ConvertToDataTable(res);
                            this.initDataTable();
                            isShow = true;
                        }
                    }
                    else
                    {
                        // メッセージ表示
                        if (!string.IsNullOrWhiteSpace(request.ResMessageId))
                        {
                            DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                        }
                    }
                }

                // Only list navigation (isInit false) closes here; the first load leaves the
                // closing to the Shown handler, which runs once the form is visible.
                if (!isShow && !isInit) this.Close();
            }
        }

        /// <summary>
        /// Closes the dialog right after it appears if initControl could not load the record.
        /// </summary>
        private void G0004_Dialog_Shown(object sender, EventArgs e)
        {
            try
            {
                if (!isShow)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        protected virtual void G0004_Dialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Disposes the preview bitmap when the form closes. The PictureBox's ErrorImage is
                // skipped because it is not a loaded document image.
                if (this.Pic_Thumbnail.Image != null && this.Pic_Thumbnail.Image != this.Pic_Thumbnail.ErrorImage)
                {
                    this.Pic_Thumbnail.Image.Dispose();
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// データテーブルの初期化
        /// </summary>
        private void initDataTable()
        {
            // データテーブルの指定
            if (this.property != null
                && this.property.Rows.Count > 0)
            {
                // Runs only when the response had at least one row; with no rows, no tab, file
                // list or preview is built.
                SetFormTitle(DmsCommonConstValue.FormId.F0027); // G0004_Dialog : プロパティ

                // The custom title is made from the RECORD_NAME of every response row, not just
                // the first.
                List<string> titleList = new List<string>();

                foreach (DataRow row in this.property.Rows)
                {
                    string recordNm = row[TBW_RECORD.RECORD_NAME.ToString()].ToString();
                    titleList.Add(recordNm);
                }

                if (titleList.Count > 0)
                {
                    // For two rows named "A" and "B" the title becomes "A/B"; a single row gives
                    // just its name.
                    var title = string.Join("/", titleList);

                    if (title.Length > 0)
                    {
                        SetCustomTitle(title, true, true);
                    }
                }

                this.setData();
            }
        }

        /// <summary>
        /// タブの初期化
        /// </summary>
        private void initTab()
        {
            // Only the designer tabs get localized captions here; attribute tab captions come from
            // the group names.
            Page_Common.Text = DmsLanguage.GetText(LabelId.DmsCommon);
            Page_File.Text = DmsLanguage.GetText(LabelId.DmsFile);
        }

        /// <summary>
        /// スプレッドの初期化
        /// </summary>
        private void initSpreadAll()
        {
            // Index 0 sets up the main file sheet and index 1 the related file sheet; these
            // numbers match the type column of listConfAry that initSpread filters on.
            for (int i = 0; i < 2; i++)
            {
                if (i == 0)
                {
                    this.initSpread(i, Spd_FileMain);
                }
                else
                {
                    this.initSpread(i, Spd_FileRelated);
                }
            }

            //右クリックメニューの初期化
            this.initContextMenu();
        }

        /// <summary>
        /// スプレッドの初期化
        /// </summary>
        /// <param name="type"></param>
        private void initSpread(int type, DmsSpread dmsspread)
        {
            // Formats a spread from listConfAry. Every row whose fourth column equals type adds
            // one column, bound to the field in column 2 with the localized header from column 1
            // and the width from column 3.
            SheetView sv = null;
            DmsSpread spdItem = null;

            spdItem = dmsspread;

            sv = spdItem.ActiveSheet;
            // With automatic columns off, only the fields bound below show up when a DataTable is
            // assigned to DataSource later.
            sv.AutoGenerateColumns = false;

            sv.DataSource = null;
            // Clears any bound source and content first so the method can be called again on a
            // sheet that already holds data.
            sv.ClearRange(0, 0, sv.Rows.Count, sv.Columns.Count, false);
            sv.RowCount = 0;

            //行ヘッダー非表示
            sv.RowHeader.Visible = false;

            //読取専用
            sv.OperationMode = OperationMode.ReadOnly;

            //オルタネート表示
            spdItem.PaintSelectionHeader = false;

            //グレーのオルタネート
            EnhancedColumnHeaderRenderer ecHeader = new EnhancedColumnHeaderRenderer(SystemColors.Control,
                SystemColors.Control, SystemColors.ControlDark,
                SystemColors.Control, SystemColors.Control, SystemColors.Control,false);
            ecHeader.VisualStyles = FarPoint.Win.VisualStyles.Off;
            sv.ColumnHeader.DefaultStyle.Renderer = ecHeader;

            int cnt = 0;
            // For type 0 the main file sheet gets one column, FILE_NAME_DISP, 450 wide; for type 2
            // an attribute sheet gets ZOKUSEI_KOMOKU_NAME (200) and ZOKUSEI_VALUE (250), in that
            // order.
            for (int i = 0; i < this.listConfAry.GetLength(0); i++)
            {
                if (this.listConfAry[i, 3].Equals(type.ToString()))
                {
                    // フィールド名
                    string field = this.listConfAry[i, 1];

                    if (!"".Equals(field))
                    {
                        sv.BindDataColumn(cnt, listConfAry[i, 1]);
                    }

                    string title = this.listConfAry[i, 0];
                    // An empty label id becomes a single space so the header cell is not left
                    // blank.
                    sv.ColumnHeader.Cells[0, cnt].Text = "".Equals(title) ? " " : DmsLanguage.GetText(title);

                    //Header センタリング
                    sv.ColumnHeader.Cells[0, cnt].HorizontalAlignment = CellHorizontalAlignment.Center;

                    //幅
                    sv.SetColumnWidth(cnt, int.Parse(this.listConfAry[i, 2]));

                    cnt += 1;
                }
            }
            // The column count is set after the loop, so it equals the number of matching
            // configuration rows.
            sv.ColumnCount = cnt;
        }


        protected virtual void initContextMenu()
        {
            // The main file menu offers the original file and the document view; the related file
            // menu only the original file. Each item's handler reads the sheet's active row.
            context_mainFile = new ContextMenuStrip();
            context_mainFile.Items.Add(DmsLanguage.GetText(LabelId.DmsOpenOfficeServer), null, loadRealFileMain);
            context_mainFile.Items.Add(DmsLanguage.GetText(LabelId.DmsOpenDocument), null, loadPdfFileMain);

            context_subFile = new ContextMenuStrip();
            context_subFile.Items.Add(DmsLanguage.GetText(LabelId.DmsOpenOfficeServer), null, loadRealFileRelated);
        }
     



        /// <summary>
        ///  閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Close_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// DmsSpread：Spd_FileMainです
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void Spd_FileMain_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                // Clicks on the header areas are ignored.
                bool isHeader = e.ColumnHeader;
                bool isRowHeader = e.RowHeader;
                if (isHeader || isRowHeader) return;

                if (e.Button == MouseButtons.Right)
                {
                    SheetView spdSheet = Spd_FileMain.ActiveSheet;
                    // The right-clicked cell is made active first, because loadRealFileMain reads
                    // ActiveRowIndex when a menu item is chosen.
                    spdSheet.ActiveRowIndex = e.Row;
                    spdSheet.ActiveColumnIndex = e.Column;

                    DataRow row = ((System.Data.DataTable)spdSheet.DataSource).Rows[spdSheet.ActiveRowIndex];

                    context_mainFile.Show(Spd_FileMain, e.X, e.Y);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Same as the main file sheet; only the row is made active, which is all
        /// loadRealFileRelated reads.
        /// </summary>
        private void Spd_FileRelated_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                SheetView spdSheet = Spd_FileRelated.ActiveSheet;

                bool isHeader = e.ColumnHeader;
                bool isRowHeader = e.RowHeader;
                if (isHeader || isRowHeader) return;

                if (e.Button == MouseButtons.Right)
                {
                    spdSheet.ActiveRowIndex = e.Row;

                    DataRow row = ((System.Data.DataTable)spdSheet.DataSource).Rows[spdSheet.ActiveRowIndex];

                    context_subFile.Show(Spd_FileRelated, e.X, e.Y);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Opens the main file of the row the right-click made active; errors are sent to
        /// DmsSendException.
        /// </summary>
        private async void loadRealFileMain(object sender, EventArgs e)
        {
            try
            {
                SheetView spdSheet = Spd_FileMain.ActiveSheet;
                System.Data.DataTable dtbl = (System.Data.DataTable)spdSheet.DataSource;
                this.loadRealFile(dtbl, spdSheet.ActiveRowIndex);
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// Opens the document view for the dialog's current record and revision rather than for the
        /// clicked row.
        /// </summary>
        private async void loadPdfFileMain(object sender, EventArgs e)
        {
            try
            {
               
                this.loadPdfFile(this._recordId, this._kaiteiNo);
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// Opens the related file of the active row through the same loadRealFile path as the main
        /// sheet.
        /// </summary>
        private async void loadRealFileRelated(object sender, EventArgs e)
        {
            try
            {
                SheetView spdSheet = Spd_FileRelated.ActiveSheet;
                System.Data.DataTable dtbl = (System.Data.DataTable)spdSheet.DataSource;
                this.loadRealFile(dtbl, spdSheet.ActiveRowIndex);
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// Builds an attribute group's sheet the first time its tab is selected. setData detaches
        /// this handler while it rebuilds the tabs.
        /// </summary>
        private async void Tab_Property_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                TabPage tabPage = this.Tab_Property.SelectedTab;
                if (tabPage == null) return;

                // Tab names are "Page_" plus an id, so Substring(5) removes the five-character
                // prefix: "Page_Common" gives "Common".
                string type = tabPage.Name.Substring(5);

                // 動的にタブを作成している場合は、After後に制御されるので処理する。
                // Tabの存在チェック
                if ((type.Contains("File") || type.Contains("Rireki"))) return;

                // The file tab and any history tab hold no attribute sheet, so they are skipped.
                this.setZokuseiInputControls(tabPage);
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 属性入力用 スプレッドコントロールの作成
        /// </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        private void setZokuseiInputControls(TabPage page)
        {
            // Builds and fills the sheet for one attribute tab; tabs that already hold a sheet are
            // left as they are.
            string groupId = page.Name.Substring(5);
            string groupName = page.Text;
            bool isCommon = false;

            // A sheet named "Spd_Zokusei" plus the id means the tab was filled before, so nothing
            // is rebuilt.
            Control[] tmpCtrl = page.Controls.Find("Spd_Zokusei" + groupId, true);

            if (tmpCtrl.Length > 0)
            {
                return;
            }

            // Group rows come from the first response row's KOMOKU_LIST table.
            DataTable groupList = (System.Data.DataTable)this.property.Rows[0][COLUMNS.KOMOKU_LIST.ToString()];
            DataRow groupRow = null;

            string selectStr = "";

            if (groupId == "Common")
            {
                // The common tab is matched by its flag, because its tab name carries "Common"
                // instead of the group id.
                selectStr = string.Format("{0} = '{1}'", TBM_ZOKUSEI_GROUP.COMMON_FLG, "1");
                isCommon = true;
            }
            else
            {
                // Other tabs are matched by group id and must not be deleted; if no row matches,
                // the tab stays empty.
                selectStr = string.Format("{0} = '{1}' and {2} = '{3}'",
                   TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID, groupId, COMMON.DEL_FLG.ToString(), "0");
            }

            DataRow[] groupRows = groupList.Select(selectStr);

            if (groupRows.Length > 0)
            {
                groupRow = groupRows[0];

                // The common group's real id replaces "Common" before the item table and sheet are
                // built.
                if (isCommon) groupId = groupRow[TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID.ToString()].ToString();

                DataTable komokutable = createZokuseiKomokuTable(groupRow, groupId, groupName, isCommon);

                DmsSpread dmsSpread = createZokuseiTabSheet(groupId);

                this.setTabSpread(komokutable, dmsSpread.ActiveSheet, groupId, page);
            }
        }

        /// <summary>
        /// 画面設定
        /// </summary>
        private void setData()
        {
            // Rebuilds the tabs, file lists and preview for the record now in property. The tab
            // control is hidden and its selection handler detached so that inserting pages does
            // not build sheets halfway through.
            this.Tab_Property.Visible = false;

            //レンダリング高速化のためイベントを外す
            this.Tab_Property.SelectedIndexChanged -=
                new System.EventHandler(this.Tab_Property_SelectedIndexChanged);

            // Page_File is selected before resetTabPage so that no page being removed is the
            // selected one.
            this.Tab_Property.SelectedTab = this.Page_File;

            this.resetTabPage();

            //属性テーブル
            DataTable groupList = (System.Data.DataTable)this.property.Rows[0][COLUMNS.KOMOKU_LIST.ToString()];
            // Must be set before the group loop, because the common group's table reads the main
            // file row from fileList.
            this.fileList = this.getDataTable(this.property.Rows[0], COLUMNS.KANREN_FILE_LIST.ToString());

            // Each group tab is inserted just before Page_File, so the groups keep their server
            // order and the file tab ends up last.
            foreach (DataRow groupRow in groupList.Rows)
            {
                this.setZokuseiTabPage(groupRow);
            }

            this.setFileTabPage();

            // The preview is loaded before the handler is reattached and the first tab is
            // reselected.
            this.getPDFThumbnail();

            //イベントを戻す
            this.Tab_Property.SelectedIndexChanged +=
                new System.EventHandler(this.Tab_Property_SelectedIndexChanged);

            // This runs after the handler is reattached, so moving off Page_File fires
            // SelectedIndexChanged for the first tab. The common tab already has its sheet and
            // returns early; any other group tab gets its sheet built here.
            // 挿入したページが選択位置に入っても表示・選択イベントが起きない (Mono) ため、ファイルタブから選び直す
            this.Tab_Property.SelectedTab = this.Page_File;
            this.Tab_Property.SelectedIndex = 0;
            this.Tab_Property.Visible = true;

            this.setControl();
        }

        /// <summary>
        /// 属性グループ
        /// </summary>
        /// <param name="row"></param>
        private void setZokuseiTabPage(DataRow row)
        {
            // The common group (COMMON_FLG "1") gets its tab and sheet filled at once. Any other
            // group with DEL_FLG "0" gets an empty tab that Tab_Property_SelectedIndexChanged
            // fills when first selected; deleted groups get no tab.
            string groupId = row[TBW_ZOKUSEI.ZOKUSEI_GROUP_ID.ToString()].ToString();
            string groupName = row[COLUMNS.ZOKUSEI_GROUP_NAME.ToString()].ToString();

            // 属性項目データ格納用DataTable項目名
            if ("1".Equals(row[TBM_ZOKUSEI_GROUP.COMMON_FLG.ToString()]))
            {
                // Named "Common" instead of the group id, which is how
                // Tab_Property_SelectedIndexChanged recognizes it.
                TabPage groupTab = createZokuseiTabPage("Common", groupName);
                for (int i = 0; i < Tab_Property.TabPages.Count; i++)
                {
                    TabPage tabPage = Tab_Property.TabPages[i];
                    if ("Page_File".Equals(tabPage.Name))
                    {
                        Tab_Property.TabPages.Insert(i, groupTab);
                        break;
                    }
                }

                DataTable komokutable = createZokuseiKomokuTable(row, groupId, groupName, true);
                DmsSpread dmsSpread = createZokuseiTabSheet("Common");

                this.setTabSpread(komokutable, dmsSpread.ActiveSheet, "Common", groupTab);
            }
            else if ("0".Equals(row[COLUMNS.DEL_FLG.ToString()]))
            {
                // A non-common, non-deleted group whose sheet is built later when its tab is
                // selected.
                TabPage groupTab = createZokuseiTabPage(groupId, groupName);
                // Passing false means the new spread is not attached to any page, so the later
                // Find for "Spd_Zokusei" plus the id finds nothing and the sheet gets built.
                DmsSpread dmsSpread = createZokuseiTabSheet(groupId, false);

                for (int i = 0; i < Tab_Property.TabPages.Count; i++)
                {
                    TabPage tabPage = Tab_Property.TabPages[i];
                    if ("Page_File".Equals(tabPage.Name))
                    {
                        Tab_Property.TabPages.Insert(i, groupTab);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// ファイルタブ作成
        /// </summary>
        private void setFileTabPage()
        {
            // ファイルテーブル
            DataTable allFiles = this.fileList.Clone();
            // Clone copies only the schema, so both tables start empty with the same columns as
            // fileList.
            DataTable otherFiles = this.fileList.Clone();

            // 主ファイルを先頭に持ってくる
            DataRow[] mRows = this.fileList.Select(TBW_FILE.MAIN_FILE_FLG + " = '1'");
            // Rows flagged "1" go to the main sheet, but only the first one is taken; rows flagged
            // "0" go to the related sheet; rows with any other flag appear in neither.
            DataRow[] oRows = this.fileList.Select(TBW_FILE.MAIN_FILE_FLG + " = '0'");

            if (mRows.Length > 0)
            {
                allFiles.ImportRow(mRows[0]);
            }

            foreach (DataRow row in allFiles.Rows)
            {
                // The display name is FILE_NAME followed directly by DOC_KIND_KBN, with no
                // separator; this is the field the file sheet columns are bound to.
                row[COLUMNS.FILE_NAME_DISP.ToString()] = row[TBW_FILE.FILE_NAME.ToString()].ToString()
                                                        + row[TBW_FILE.DOC_KIND_KBN.ToString()].ToString();
            }

            // 主ファイル以外のファイルをセットする
            foreach (DataRow row in oRows)
            {
                otherFiles.ImportRow(row);
            }

            foreach (DataRow row in otherFiles.Rows)
            {
                row[COLUMNS.FILE_NAME_DISP.ToString()] = row[TBW_FILE.FILE_NAME.ToString()].ToString()
                                                        + row[TBW_FILE.DOC_KIND_KBN.ToString()].ToString();
            }

            // The types 0 and 1 here are unused by setSpread; the columns were set up earlier by
            // initSpread.
            this.setSpread(allFiles, Spd_FileMain.ActiveSheet, 0);
            this.setSpread(otherFiles, Spd_FileRelated.ActiveSheet, 1);
        }
        /// <summary>
        /// サムネイルビューワにPDFを表示する
        /// </summary>
        protected virtual void getPDFThumbnail()
        {
            // Resets the preview, downloads the record's preview file and shows it in the Adobe
            // control or the PictureBox, then recalculates the paging controls.
            this.pdfPath = null;

            // 更新前に一度クリアする
            this.Pic_Thumbnail.Hide();
            // The previous bitmap is disposed before it is replaced, except the shared ErrorImage.
            if (this.Pic_Thumbnail.Image != null && this.Pic_Thumbnail.Image != this.Pic_Thumbnail.ErrorImage)
            {
                this.Pic_Thumbnail.Image.Dispose();
            }
            this.Pic_Thumbnail.Image = null;
            this.Pic_Thumbnail.Dock = DockStyle.Fill;

            if (OptionSettings.IsUserAdobeControl())
            {
                // 更新前に一度クリアする
                this.Pdf_Thumbnail.Hide();
                this.Pdf_Thumbnail.Size = this.Pnl_Thumbnail.Size;
                // Loading the name "Empty" and clearing src blanks the Adobe viewer; setZoomLevel
                // treats "Empty" as no document.
                this.Pdf_Thumbnail.LoadFile("Empty");
                this.Pdf_Thumbnail.src = null;
            }

            // イベントは、次に処理をしたときに消えるので、再度作成
            this.Pic_Thumbnail.Click -= this.Pic_Thumbnail_ImageClick;

            // PDFパスの取得
            DmsRecordFile recordFile = new DmsRecordFile();
            // The click handler was removed just above and is added back only for multi-page PDF
            // or image previews, so it never runs twice per click.
            recordFile.RECORD_ID = this._recordId;
            recordFile.KAITEI_NO = this._kaiteiNo;

            // On success the path is the hidden PDF folder joined with the hidden file name;
            // otherwise pdfPath stays null and no preview is shown.
            if (recordFile.DownloadPdf(this, false, false, false))
            {
                this.pdfPath = recordFile.Hidden_PdfPath + Path.DirectorySeparatorChar + recordFile.Hidden_PdfFileName;
            }

            int maxTiffPage = 0;
            if (!string.IsNullOrWhiteSpace(this.pdfPath))
            {
                this.tiffCurPage = 0;

                string extStr = Path.GetExtension(this.pdfPath);
                if (".pdf".Equals(extStr.ToLower()))
                {
                    if (OptionSettings.IsUserAdobeControl())
                    {
                        // The PDF open parameters hide the navigation pane and show the toolbar;
                        // paging is then left to the Adobe control itself.
                        this.Pdf_Thumbnail.src = String.Format("{0}#navpanes=0&toolbar=1", this.pdfPath);
                        this.Pdf_Thumbnail.setLayoutMode("onecolumn");
                        this.Pdf_Thumbnail.Show();
                    }
                    else
                    {
                        // Without Adobe, PDFium renders page 0 into the PictureBox. If the page
                        // count is 0, the PictureBox tries to load the file directly and is
                        // disabled, so it cannot be clicked.
                        maxTiffPage = DrawingManagement.Common.PDFiumApi.GetMaxPage(pdfPath);
                        if (maxTiffPage > 0)
                        {
                            Image img = DrawingManagement.Common.PDFiumApi.GetPDFPageImage(pdfPath, this.tiffCurPage);
                            this.Pic_Thumbnail.Image = img;
                            this.Pic_Thumbnail.Click += this.Pic_Thumbnail_ImageClick;
                            this.Pic_Thumbnail.Enabled = true;
                        }
                        else
                        {
                            this.Pic_Thumbnail.LoadAsync(this.pdfPath);
                            this.Pic_Thumbnail.Enabled = false;
                        }
                        this.Pic_Thumbnail.Show();
                    }
                }
                else
                {
                    // Files that are not PDFs, such as a TIFF, are loaded directly and clicks are
                    // enabled for page flipping.
                    this.Pic_Thumbnail.LoadAsync(this.pdfPath); 
                    this.Pic_Thumbnail.Enabled = true;
                    this.Pic_Thumbnail.Click += this.Pic_Thumbnail_ImageClick;
                    this.Pic_Thumbnail.Show();
                }
            }
            else
            {
                // 処理名が「-」の時はpdfのコントロールをわざと表示しておく
                if (OptionSettings.IsUserAdobeControl())
                {
                    // With no preview file the empty Adobe control is still shown, so the preview
                    // area is not left blank.
                    this.Pdf_Thumbnail.Show();
                }
            }

            int maxPage = 0;
            // A page count is worked out only when an image is already in the PictureBox: TIFF
            // frames are counted from the file, and a PDF rendered by PDFium reuses its page
            // count. Otherwise 0 hides the paging buttons.
            if (this.Pic_Thumbnail.Visible && this.Pic_Thumbnail.Image != null)
            {
                if (".tif".Equals(Path.GetExtension(this.pdfPath).ToLower()))
                {
                    using (Image tiffImage = Image.FromFile(this.pdfPath))
                    {
                        maxPage = tiffImage.GetFrameCount(FrameDimension.Page);
                    }
                }
                else if (".pdf".Equals(Path.GetExtension(this.pdfPath).ToLower())
                    && !OptionSettings.IsUserAdobeControl())
                {
                    maxPage = maxTiffPage;
                }

            }
            // プレビューエリアのページング用コントロールの表示/非表示/有効/無効の判定
            this.setPreviewButtonControl(maxPage);
        }

        /// <summary>
        /// 両端のクリックで前後のページを表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void Pic_Thumbnail_ImageClick(object sender, EventArgs e)
        {
            try
            {
                // A click on the left half of the picture goes back and on the right half goes
                // forward; with a 518-pixel width the split is at x 259. A click without mouse
                // data counts as going back.
                MouseEventArgs me = e as MouseEventArgs;
                bool isPrev = true;     // true:前へ/false:次へ
                if (me != null)
                {
                    int x = this.Pic_Thumbnail.Width / 2;
                    isPrev = me.X < x;
                }
    
                this.showPreviewPage(!isPrev);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        private void Btn_NextPrevPage_Click(object sender, EventArgs e)
        {
            try
            {
                this.showPreviewPage(true);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        private void Btn_BeforePrevPage_Click(object sender, EventArgs e)
        {
            try
            {
                this.showPreviewPage(false);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Tiffの前のページ、次のページの画像を表示する
        /// </summary>
        /// <param name="isNext">true:次のページ/false:前のページ</param>
        private void showPreviewPage(bool isNext)
        {
            // Moves one page forward or back and clamps the page to the range 0 to maxPage - 1.
            // With 3 pages on page 2, "next" stays on page 2. For anything other than a TIFF or a
            // PDFium PDF, maxPage is 0 and the page never changes.
            int maxPage = 0;
            if (".tif".Equals(Path.GetExtension(this.pdfPath).ToLower()))
            {
                using (Image tiffImage = Image.FromFile(this.pdfPath))
                {
                    maxPage = tiffImage.GetFrameCount(FrameDimension.Page);
                }
            }
            else if (".pdf".Equals(Path.GetExtension(this.pdfPath).ToLower())
                && !OptionSettings.IsUserAdobeControl())
            {
                maxPage = DrawingManagement.Common.PDFiumApi.GetMaxPage(pdfPath);
            }

            if (isNext)
            {
                if (this.tiffCurPage < maxPage - 1)
                {
                    this.tiffCurPage++;
                }
            }
            else
            {
                if (this.tiffCurPage > 0)
                {
                    this.tiffCurPage--;
                }
            }

            // A TIFF keeps all its frames in the loaded image, so the current frame is switched in
            // place without reloading.
            if (".tif".Equals(Path.GetExtension(this.pdfPath).ToLower()))
            {
                // フレーム（ページ）のセット
                this.Pic_Thumbnail.Image.SelectActiveFrame(FrameDimension.Page, this.tiffCurPage);
            }
            else if (".pdf".Equals(Path.GetExtension(this.pdfPath).ToLower())
                && !OptionSettings.IsUserAdobeControl())
            {
                // A PDF page is rendered again from the file each time, and the previous page
                // bitmap is disposed first.
                if (this.Pic_Thumbnail.Image != null && this.Pic_Thumbnail.Image != this.Pic_Thumbnail.ErrorImage)
                {
                    this.Pic_Thumbnail.Image.Dispose();
                    this.Pic_Thumbnail.Image = null;
                }
                Image img = DrawingManagement.Common.PDFiumApi.GetPDFPageImage(pdfPath, this.tiffCurPage);
                this.Pic_Thumbnail.Image = img;

            }
            this.Pic_Thumbnail.Refresh();

            this.setPreviewButtonControl(maxPage);
        }

        /// <summary>
        /// プレビューエリアのページング用コントロールの表示/非表示/有効/無効の判定
        /// </summary>
        /// <param name="maxPage">TIFFの最大ページ数</param>
        protected virtual void setPreviewButtonControl(int maxPage)
        {
            
            // The page buttons appear only for a visible picture with more than one page. "Next"
            // is enabled below the last page and "previous" above the first: with 4 pages on page
            // 3 (index 3), only "previous" is enabled.
            this.Btn_BeforePrevPage.Visible = 
                this.Btn_NextPrevPage.Visible = this.Pic_Thumbnail.Visible && maxPage > 1;

            this.Btn_NextPrevPage.Enabled = this.Btn_NextPrevPage.Visible && this.tiffCurPage < maxPage - 1;
            this.Btn_BeforePrevPage.Enabled = this.Btn_BeforePrevPage.Visible && this.tiffCurPage > 0;


            // pdfの場合の複数ページ処理
            bool isJumpPage = !string.IsNullOrWhiteSpace(this.pdfPath)
                            && ".pdf".Equals(Path.GetExtension(this.pdfPath).ToLower())
                            && !OptionSettings.IsUserAdobeControl()
                            && this.Pic_Thumbnail.Visible && maxPage > 1;

            this.Pnl_Jamp.Visible = isJumpPage;
            this.Lbl_PDFMaxPage.Visible = isJumpPage;
            this.Txt_JampPage.Visible = isJumpPage;

            this.Pnl_Jamp.Enabled = isJumpPage;
            this.Lbl_PDFMaxPage.Enabled = isJumpPage;
            this.Txt_JampPage.Enabled = isJumpPage;
            this.Txt_JampPage.Text = (this.tiffCurPage + 1).ToString();
            // The page count is right-aligned in a 4-character field, so 3 pages shows "/"
            // followed by three spaces and "3".
            this.Lbl_PDFMaxPage.Text = string.Format("/{0,4}", maxPage);

            //プレビューエリアが表示されている場合は、ズーム用トラックバーを有効にする
            this.Bar_ZoomLevel.Enabled = this.Pic_Thumbnail.Visible && maxPage > 0;
        }

        /// <summary>
        /// 指定のページにジャンプする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Txt_JampPage_Leave(object sender, EventArgs e)
        {
            try
            {
                // The jump box works only for PDFs rendered by PDFium; in every other case leaving
                // the box does nothing.
                int maxPage = 0;
                if (".pdf".Equals(Path.GetExtension(this.pdfPath).ToLower())
                    && !OptionSettings.IsUserAdobeControl())
                {
                    maxPage = DrawingManagement.Common.PDFiumApi.GetMaxPage(pdfPath);
                }
                else
                    return;

                // Text "10" with 4 pages gives index 9, which is clamped to 3, so page 4 is shown;
                // 0 or a negative number gives page 1. Non-numeric or empty text makes int.Parse
                // throw, and the error is shown.
                int page = int.Parse(this.Txt_JampPage.Text) - 1;
                if (page > maxPage - 1)
                {
                    page = maxPage - 1;
                }
                else if (page < 0)
                {
                    page = 0;
                }

                this.tiffCurPage = page;

                // Disposes the current page bitmap before rendering the requested page.
                if (this.Pic_Thumbnail.Image != null && this.Pic_Thumbnail.Image != this.Pic_Thumbnail.ErrorImage)
                {
                    this.Pic_Thumbnail.Image.Dispose();
                    this.Pic_Thumbnail.Image = null;
                }
                Image img = DrawingManagement.Common.PDFiumApi.GetPDFPageImage(pdfPath, this.tiffCurPage);
                this.Pic_Thumbnail.Image = img;
                this.Pic_Thumbnail.Refresh();

                this.setPreviewButtonControl(maxPage);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        private void Txt_JampPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus to the previous control; leaving the box this way fires
            // Txt_JampPage_Leave, which performs the jump.
            if (e.KeyChar == '\r')
            {
                this.ProcessTabKey(false);
            }
        }

        /// <summary>
        /// 納入済み or 非チェックアウトの場合、入力不可に設定
        /// </summary>
        protected virtual void setControl()
        {
            // Runs at the end of every setData: enables the tabs and file sheets, shows the record
            // name and resets zoom to 100%.
            this.Tab_Property.Enabled = this.Spd_FileMain.Enabled = this.Spd_FileRelated.Enabled = true;
            this.Lbl_RecordName.Text = this.property.Rows[0]["RECORD_NAME"].ToString();

            // isInit sets the track bar to 100 without firing its ValueChanged handler and without
            // resizing the picture.
            setZoomLevel(100, isInit:true);

            // Printing is offered only when the preview is shown in the PictureBox, not in the
            // Adobe control.
            this.Btn_Print.Visible = this.Pic_Thumbnail.Visible;
        }

        /// <summary>
        /// datatable
        /// </summary>
        /// <param name="row"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        private DataTable getDataTable(DataRow row, string type)
        {
            // Returns a copy of the nested table in the named cell, so edits to the result leave
            // property unchanged. The cell must hold a DataTable; DBNull or another type throws on
            // the cast.
            object obj = row[type];
            return ((DataTable)obj).Copy();
        }

        /// <summary>
        /// 項目初期化
        /// </summary>
        /// <param name="table"></param>
        /// <param name="groupId"></param>
        /// <param name="isCommon"></param>
        private void setZokuseiKomoku(TabPage page, DataTable table, string groupId, bool isCommon)
        {
            TableLayoutPanel pn = (TableLayoutPanel)(page.Controls.Find("Pnl_Prop" + (isCommon ? "Common" : groupId), true)[0]);
            string groupName = page.Text;

            pn.AutoScroll = false;
            pn.Visible = false;
            pn.RowCount = table.Rows.Count;
            // 属性項目
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow row = table.Rows[i];
                string inputType = row[TBM_ZOKUSEI_KOMOKU.INPUT_TYPE.ToString()].ToString();
                DmsZokuseiInput zokusei = new DmsZokuseiInput();
                if ("6".Equals(inputType))
                {
                    // 選択テーブル
                    DataTable selections = getDataTable(row, COLUMNS.SELECT_LIST.ToString());
                    row[COLUMNS.SELECT_LIST.ToString()] = selections;
                }
                else if ("7".Equals(inputType))
                {
                    // 採番ルールテーブル
                    DataTable saiban = getDataTable(row, COLUMNS.SAIBAN_LIST.ToString());
                    row[COLUMNS.SAIBAN_LIST.ToString()] = saiban;
                }

                zokusei.Set(row);
                zokusei.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                zokusei.AutoScaleMode = AutoScaleMode.Inherit;

                pn.Controls.Add(zokusei, 0, i);

                // 行数増加
                if (i < table.Rows.Count - 1)
                {
                    pn.RowCount += 1;
                }
            }

            pn.AutoScroll = true;
            pn.Visible = true;
        }

        /// <summary>
        /// 入力テーブル設定
        /// </summary>
        /// <param name="table"></param>
        /// <param name="sheet"></param>
        private void setTabSpread(DataTable table, SheetView sheet ,string name, TabPage page)
        {
            // Binds an attribute item table to an attribute sheet, one row per item, and adds a
            // click handler that opens web links from URL cells.
            sheet.DataSource = null;

            sheet.ClearRange(0, 0, sheet.Rows.Count, sheet.Columns.Count, false);
            sheet.RowCount = 0;
            sheet.DataSource = table;
            
            // r tracks the table row index, because the sheet rows come from the same table
            // through DataSource.
            int r = 0;
            foreach (DataRow row in table.Rows)
            {
                string inputType = row["INPUT_TYPE"].ToString();
                sheet.Cells[r, 0].Value = row["ZOKUSEI_KOMOKU_NAME"].ToString();
                ICellType celltype = getInputZokuseiCellType(row);
                sheet.Cells[r, 1].CellType = celltype;
                string value = ConvertUtility.ToString(row["ZOKUSEI_VALUE"], "");
                switch (inputType)
                {
                    case "2":   //  2.日付型
                        // A stored "yyyy/MM/dd" value is shown in the cell's own format
                        // (INPUT_FORM or "yyyy/MM/dd"); a value in any other form is shown as
                        // empty text.
                        string format = ((DateTimeCellType)celltype).UserDefinedFormat;
                        if (!string.IsNullOrWhiteSpace(value))
                        {
                            if (DateTimeUtility.IsParseExact(value, "yyyy/MM/dd"))
                            {
                                sheet.Cells[r, 1].Text = (DateTime.ParseExact(value, "yyyy/MM/dd", null)).ToString(format);
                            }
                            else
                            {
                                sheet.Cells[r, 1].Text = string.Empty;
                            }
                        }
                        else
                        {
                            sheet.Cells[r, 1].Text = string.Empty;
                        }

                        break;
                    // "1" means checked; any other value, including empty, means unchecked.
                    case "4":   // 4.チェックボックス
                        if ("1".Equals(value))
                        {
                            sheet.Cells[r, 1].Value = true;
                        }
                        else
                        {
                            sheet.Cells[r, 1].Value = false;
                        }
                        break;
                    case "5":   //5.URL
                        sheet.Cells[r, 1].Text = string.IsNullOrWhiteSpace(value) ? string.Empty : value;
                        break;
                    case "6":   // 6.コンボボックス
                        sheet.Cells[r, 1].Text = string.IsNullOrWhiteSpace(value) ? string.Empty : value;
                        break;
                    case "7":   // 7.採番ルール
                        // With no stored value but a selected rule id, the matching rule's name is
                        // looked up in SAIBAN_LIST and shown as text.
                        if (string.IsNullOrWhiteSpace(value))
                        {
                            string seletedId = Stec.Common.Utility.ConvertUtility.ToString(row["ZOKUSEI_SELECT_ID"], "");
                            bool bValue = false;
                            DataTable selections = null;
                            if (!string.IsNullOrWhiteSpace(seletedId))
                            {
                                selections = getDataTable(row, COLUMNS.SAIBAN_LIST.ToString());
                                row[COLUMNS.SAIBAN_LIST.ToString()] = selections;
                                bValue = selections != null && selections.Rows.Count > 0 ;
                            }

                            if (bValue) {
                                DataRow[] drs = selections.Select(string.Format("SAIBAN_RULE_ID = '{0}'", seletedId));
                                sheet.Cells[r, 1].Text = Stec.Common.Utility.ConvertUtility.ToString(drs[0]["SAIBAN_RULE_NAME"], "");
                            }
                        }
                        else
                        {
                            sheet.Cells[r, 1].Value = row["ZOKUSEI_VALUE"].ToString();
                            // Once a number has been assigned, the row is marked as not editable
                            // in the bound table.
                            table.Rows[r]["INPUT_DISABLED_FLG"] = "1";
                        }
                        break;
                    case "8":   // 8.現在日時
                    case "9":   // 9.現在ユーザ
                    default:
                        break;
                }

                // After the switch every row's cell Value is set to the raw ZOKUSEI_VALUE text,
                // whatever the input type.
                sheet.Cells[r, 1].Value = row["ZOKUSEI_VALUE"].ToString();

                ++r;
            }

            // The spread named after the sheet's id is looked up again to attach the handler; it
            // has to exist in this page already, or the index [0] throws.
            DmsSpread dmsSpread = (DmsSpread)(page.Controls.Find("Spd_Zokusei" + name, true)[0]);
            SheetView dSheet = dmsSpread.ActiveSheet;

            // Only hyperlink cells react to a click. The link comes from the cell type that
            // getInputZokuseiCellType built from ZOKUSEI_VALUE.
            dmsSpread.CellClick += (object sender, CellClickEventArgs e) =>
            {
                try
                {
                    if (sheet.Cells[e.Row, e.Column].CellType is HyperLinkCellType)
                    {
                        string link = ((HyperLinkCellType)sheet.Cells[e.Row, e.Column].CellType).Link;
                        Uri linkUri;
                        // Only absolute http and https links are passed to DmsRecordFile.OpenPath. Other
                        // schemes, relative text and blank values are ignored.
                        if (!string.IsNullOrWhiteSpace(link) && tryGetWebLink(link, out linkUri))
                        {
                            try
                            {
                                DrawingManagementCommon.Files.DmsRecordFile.OpenPath(linkUri.AbsoluteUri);
                            }
                            catch (Exception ex)
                            {
                                ShowException(ex);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    ShowException(ex);
                }
            };

        }

        /// <summary>
        /// URL属性値をWebリンクとして解釈する
        /// </summary>
        private static bool tryGetWebLink(string link, out Uri uri)
        {
            // Surrounding spaces are trimmed before parsing. Only absolute URIs with the http or
            // https scheme pass, so values with a mailto or file scheme, or relative text, return
            // false.
            return Uri.TryCreate(link.Trim(), UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        /// <summary>
        /// 入力属性項目作成
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private ICellType getInputZokuseiCellType(DataRow row)
        {
            // Chooses the spread cell type for one attribute item from its INPUT_TYPE, INPUT_FORM,
            // lengths and choice lists.
            DmsZokuseiType inputType;

            // A numeric string parses to the enum member with that value; if parsing fails
            // inputType keeps the enum's default and falls through to the default text cell.
            Enum.TryParse(ConvertUtility.ToString(row["INPUT_TYPE"], "1"), out inputType);
            
            string inputForm = ConvertUtility.ToString(row["INPUT_FORM"], "");
            
            bool inputDisabled = true;
            bool mustInput = true;

            switch (inputType)
            {
                case DmsZokuseiType.Date:
                    {
                        DateTimeCellType celltype = new DateTimeCellType();
                        celltype.SubEditor = new SpreadDropDownMonthCalendar();
                        celltype.DropDownButton = (!mustInput && !inputDisabled);
                        celltype.DateTimeFormat = DateTimeFormat.UserDefined;
                        if (!string.IsNullOrWhiteSpace(inputForm))
                        {
                            celltype.UserDefinedFormat = inputForm;
                        }
                        else
                        {
                            celltype.UserDefinedFormat = "yyyy/MM/dd";
                        }
                        return celltype;
                    }
                case DmsZokuseiType.Number:
                    {
                        //数値
                        CurrencyCellType celltype = new CurrencyCellType();
                        // The limits are built as runs of nines. LENGTH_INT 3 and LENGTH_DEC 2
                        // give "999.99", so values range from -999.99 to 999.99 with 2 decimals.
                        // LENGTH_INT must be at least 1, because a count of 0 asks new String for
                        // -1 characters and throws.
                        int intLen = ConvertUtility.ToInt(row["LENGTH_INT"], 0);
                        int decLen = ConvertUtility.ToInt(row["LENGTH_DEC"], 0);
                        celltype.DecimalPlaces = decLen > 0 ? decLen : 0;
                        celltype.ShowCurrencySymbol = false;
                        celltype.Separator = ",";
                        celltype.ShowSeparator = (mustInput && !string.IsNullOrWhiteSpace(ConvertUtility.ToString(row["INPUT_FORM"], "")));
                        String borderStr;
                        if (decLen > 0)
                        {
                            // The first "9" plus intLen - 1 more gives intLen integer digits; the
                            // same pattern after the point gives decLen decimals.
                            borderStr = "9" + new String('9', intLen - 1) + ".9" + new String('9', decLen - 1);
                        }
                        else
                        {
                            borderStr = "9" + new String('9', intLen - 1);
                        }

                        celltype.MaximumValue = Decimal.Parse(borderStr);
                        celltype.MinimumValue = Decimal.Parse("-" + borderStr);
                        celltype.EnableSubEditor = false;
                        return celltype;
                    }
                case DmsZokuseiType.CheckBox:
                    {
                        CheckBoxCellType celltype = new CheckBoxCellType();
                        return celltype;
                    }
                case DmsZokuseiType.Url:
                    {
                        if (mustInput)
                        {
                            HyperLinkCellType celltype = new HyperLinkCellType();
                            string link;
                            if (!string.IsNullOrWhiteSpace(ConvertUtility.ToString(row["ZOKUSEI_VALUE"], "")))
                            {
                                link = ConvertUtility.ToString(row["ZOKUSEI_VALUE"], "");

                                celltype.Text = celltype.Link = link;
                            }
                            return celltype;
                        }
                        TextCellType celltextype = new TextCellType();
                        celltextype.MaxLength = 1024;
                        return celltextype;
                    }
                case DmsZokuseiType.Select:
                    {
                        ComboBoxCellType celltype = new ComboBoxCellType();

                        // SELECT_ONLY_FLG "1" limits the cell to the listed choices and stores the
                        // choice id; any other value makes the combo editable for free text.
                        bool selectOnly = "1".Equals(row["SELECT_ONLY_FLG"]);

                        DataTable selectList = getDataTable(row, COLUMNS.SELECT_LIST.ToString());

                        if (selectList != null)
                        {
                            // Both arrays get one extra slot, so index 0 is an empty entry and
                            // choice k sits at index k + 1; two choices give arrays of length 3.
                            string[] selectData = new string[selectList.Rows.Count + 1];
                            string[] selectValue = new string[selectList.Rows.Count + 1];
                            selectData[0] = "";
                            selectValue[0] = "";
                            for (int k = 0; k < selectList.Rows.Count; k++)
                            {
                                DataRow selectRow = selectList.Rows[k];
                                selectData[k + 1] = ConvertUtility.ToString(selectRow["ZOKUSEI_SELECT_ID"], "");
                                selectValue[k + 1] = ConvertUtility.ToString(selectRow["ZOKUSEI_SELECT_VALUE"], "");
                            }

                            //データをセット
                            celltype.ItemData = selectData;
                            //テキストをセット
                            celltype.Items = selectValue;
                        }
                        // Editable combos keep the typed or displayed text; select-only combos
                        // store the ItemData id as the cell value.
                        if (!selectOnly)
                        {
                            celltype.Editable = true;
                        }
                        else
                        {
                            celltype.EditorValue = EditorValue.ItemData;
                        }
                        celltype.MaxLength = 1024;
                        return celltype;
                    }
                case DmsZokuseiType.Saiban:
                    {
                        // A numbering item with no value yet offers the rules as a combo that
                        // stores the rule id; once it has a value it becomes plain text limited to
                        // 1024 characters.
                        if (string.IsNullOrWhiteSpace(ConvertUtility.ToString(row["ZOKUSEI_VALUE"], "")))
                        {
                            ComboBoxCellType celltype = new ComboBoxCellType();

                            DataTable selectList = getDataTable(row, COLUMNS.SAIBAN_LIST.ToString());

                            if (selectList != null)
                            {
                                string[] selectData = new string[selectList.Rows.Count + 1];
                                string[] selectValue = new string[selectList.Rows.Count + 1];
                                selectData[0] = "";
                                selectValue[0] = "";
                                for (int k = 0; k < selectList.Rows.Count; k++)
                                {
                                    DataRow selectRow = selectList.Rows[k];
                                    selectData[k + 1] = ConvertUtility.ToString(selectRow["SAIBAN_RULE_ID"], "");
                                    selectValue[k + 1] = ConvertUtility.ToString(selectRow["SAIBAN_RULE_NAME"], "");
                                }

                                //データをセット
                                celltype.ItemData = selectData;
                                //テキストをセット
                                celltype.Items = selectValue;
                            }

                            celltype.EditorValue = EditorValue.ItemData;

                            return celltype;
                        }
                        TextCellType celltextype = new TextCellType();
                        celltextype.MaxLength = 1024;
                        return celltextype;
                    }
                default:
					{
            			TextCellType celltextype = new TextCellType();
            			// Plain text items are limited to their LENGTH (0 when missing); any other
            			// type that falls through here gets 1024.
            			celltextype.MaxLength = inputType == DmsZokuseiType.Text ? ConvertUtility.ToInt(row["LENGTH"], 0) : 1024;
						return celltextype;
					}
            }
        }

        /// <summary>
        /// 属性項目行作成
        /// </summary>
        /// <param name="row"></param>
        /// <param name="groupId"></param>
        /// <param name="isCommon"></param>
        private DataTable createZokuseiKomokuTable(DataRow row, string groupId, string groupName, bool isCommon)
        {
            // Builds the item table for one group tab: a copy of ZOKUSEI_KOMOKU_LIST with the
            // group id and name written into every row. The common group also gets extra rows with
            // record, numbering, file and check-in details.
            DataTable table = getDataTable(row, COLUMNS.ZOKUSEI_KOMOKU_LIST.ToString());

            // 属性項目データ格納用DataTable項目名
            table.Columns.Add(COLUMNS.IS_READ_ONLY_MODE.ToString(), typeof(string));


            // テーブルに属性グループ情報を追加する
            foreach (DataRow r in table.Rows)
            {
                r[TBW_ZOKUSEI.ZOKUSEI_GROUP_ID.ToString()] = groupId;
                r[COLUMNS.ZOKUSEI_GROUP_NAME.ToString()] = groupName;
                
                // Every row is marked read-only, matching the dialog's read-only sheets.
                r[COLUMNS.IS_READ_ONLY_MODE.ToString()] = "1";
            }

            // For the common group, the record name row comes first (only when record names are
            // editable), then numbering date and user, main file times and users, and check-in
            // date and user. Each pair is added only when its date or file exists.
            if (isCommon)
            {
                if (OptionSettings.IsRecordNameEditable())
                {
                    string recordName = property.Rows[0]["RECORD_NAME"].ToString();
                    createCommonInfoRow(table, DmsLanguage.GetText(LabelId.RecordName), recordName);
                }

                string saibanDate = property.Rows[0][COLUMNS.SAIBAN_DATE.ToString()].ToString();
                string saibanUserName = property.Rows[0][COLUMNS.SAIBAN_USER_NAME.ToString()].ToString();

                if (!string.IsNullOrWhiteSpace(saibanDate))
                {
                    createCommonInfoRow(table, DmsLanguage.GetText(LabelId.SaibanOn), saibanDate);
                    createCommonInfoRow(table, DmsLanguage.GetText(LabelId.SaibanUser), saibanUserName);
                }

                // Reads the first main file row from fileList, which setData fills before any tab
                // is built.
                DataRow[] drs = fileList.Select("MAIN_FILE_FLG = '1'");
                if (drs.Length > 0)
                {
                    DataRow fitem = drs[0];
                    createCommonInfoRow(table, DmsLanguage.GetText(LabelId.FileOn), fitem[TBW_FILE.FILE_MAKE_TIME.ToString()].ToString() );
                    createCommonInfoRow(table, DmsLanguage.GetText(LabelId.FileCreateUser), fitem[COLUMNS.FILE_MAKE_USER_NAME.ToString()].ToString() );
                    createCommonInfoRow(table, DmsLanguage.GetText(LabelId.FileUpdateOn), fitem[TBW_FILE.FILE_UPD_TIME.ToString()].ToString() );
                    createCommonInfoRow(table, DmsLanguage.GetText(LabelId.FileUpdateUser), fitem[COLUMNS.FILE_UPD_USER_NAME.ToString()].ToString() );
                }

                string checkinDate = property.Rows[0][COLUMNS.CHECKIN_DATE.ToString()].ToString();
                string checkinUserName = property.Rows[0][COLUMNS.CHECKIN_USER_NAME.ToString()].ToString();
                if (!string.IsNullOrWhiteSpace(checkinDate))
                {
                    createCommonInfoRow(table, DmsLanguage.GetText(LabelId.CheckinOn), checkinDate);
                    createCommonInfoRow(table, DmsLanguage.GetText(LabelId.CheckinUser), checkinUserName);
                }
            }

            return table;
        }

        /// <summary>
        /// 属性一覧テーブルに共通属性を追加する
        /// </summary>
        /// <param name="table"></param>
        /// <param name="komokuName"></param>
        /// <param name="value"></param>
        private void createCommonInfoRow(DataTable table, string komokuName, string value)
        {
            // Adds a display-only text row: empty group and item ids, input type "1", must-input
            // "1", and the given label and value.
            DataRow row = table.NewRow();

            row[TBW_ZOKUSEI.ZOKUSEI_GROUP_ID.ToString()] = "";
            row[TBW_ZOKUSEI.ZOKUSEI_KOMOKU_ID.ToString()] = "";
            row[COLUMNS.ZOKUSEI_KOMOKU_NAME.ToString()] = komokuName;
            row[TBM_ZOKUSEI_KOMOKU.INPUT_TYPE.ToString()] = "1";
            row[TBM_ZOKUSEI_SET.MUST_INPUT_FLG.ToString()] = "1";
            row[COLUMNS.IS_READ_ONLY_MODE.ToString()] = "1";
            row[TBW_ZOKUSEI.ZOKUSEI_VALUE.ToString()] = value;

            // The record name row goes to the top of the table; every other row is appended in
            // call order.
            if (OptionSettings.IsRecordNameEditable() && DmsLanguage.GetText(LabelId.RecordName) == komokuName)
            { 
                table.Rows.InsertAt(row, 0);
            }
            else
            { 
                table.Rows.Add(row);
            }
        }

        /// <summary>
        /// 属性入力用タブページを作成する
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private TabPage createZokuseiTabPage(string id , string name)
        {
            // Creates an empty tab named "Page_" plus the id, with a one-column layout panel named
            // "Pnl_Prop" plus the id. Later Find calls depend on both names.
            TabPage tabPage  = new TabPage();

            TableLayoutPanel tableLayoutPanel = new TableLayoutPanel();

            tabPage.Controls.Add(tableLayoutPanel);
            tabPage.Name = "Page_" + id;
            tabPage.Padding = new Padding(3);
            tabPage.Dock = DockStyle.Fill;
            tabPage.TabIndex = 0;
            tabPage.Text = name;
            tabPage.UseVisualStyleBackColor = true;
            tabPage.AutoScroll = true;

            tableLayoutPanel.Dock = DockStyle.Fill;
            tableLayoutPanel.AutoScroll = true;
            tableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel.RowCount = 1;
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tableLayoutPanel.ColumnCount = 1;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 350f));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tableLayoutPanel.Location = new Point(3, 3);
            tableLayoutPanel.Name = "Pnl_Prop" + id;
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tableLayoutPanel.TabIndex = 1;

            return tabPage;
        }

        /// <summary>
        /// 属性入力用タブページのズーム機能付スプレッドを作成する
        /// </summary>
        /// <param name="id"></param>
        /// <param name="pageExists"></param>
        /// <returns></returns>
        private DmsSpread createZokuseiTabSheet(string id, bool pageExists = true)
        {
            // Creates an attribute spread named "Spd_Zokusei" plus the id. When pageExists is true
            // it is placed in the matching "Pnl_Prop" panel of the "Page_" tab, which must already
            // exist or the index [0] throws.
            DmsSpread dmsSpread = new DmsSpread();
            SheetView sheetView = new SheetView();

            dmsSpread.Sheets.Add(sheetView);

            dmsSpread.InitializeSpread();
            dmsSpread.Name = "Spd_Zokusei" + id;
            dmsSpread.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
            dmsSpread.Dock = DockStyle.Fill;
            
            if (pageExists)
            {
                TabPage groupTab  = (TabPage)(Tab_Property.Controls.Find(String.Format("Page_{0}", id), true)[0]);
                TableLayoutPanel tableLayoutPanel  = (TableLayoutPanel)(groupTab.Controls.Find("Pnl_Prop" + id, true)[0]);
                tableLayoutPanel.Controls.Add(dmsSpread);
                dmsSpread.Dock = DockStyle.Fill;
            }

            // コピー＆ペーストはシステムクリップボードを使用する
            dmsSpread.AutoClipboard = true;
            // Ctrl+V, Ctrl+C and Ctrl+X are mapped to string clipboard actions that skip hidden
            // cells, and headers are left out of copies.
            InputMap im = dmsSpread.GetInputMap(InputMapMode.WhenFocused);
            dmsSpread.ClipboardOptions = ClipboardOptions.NoHeaders;

            im.Put(new Keystroke(System.Windows.Forms.Keys.V, System.Windows.Forms.Keys.Control), SpreadActions.ClipboardPasteAsStringSkipHidden);
            im.Put(new Keystroke(System.Windows.Forms.Keys.C, System.Windows.Forms.Keys.Control), SpreadActions.ClipboardCopyAsStringSkipHidden);
            im.Put(new Keystroke(System.Windows.Forms.Keys.X, System.Windows.Forms.Keys.Control), SpreadActions.ClipboardCutAsStringSkipHidden);

            SheetView spdSheet = dmsSpread.ActiveSheet;

            // 属性入力画面共通処理
            int i = 2;
            // Type 2 selects the item name and value columns from listConfAry for the attribute
            // sheets.
            this.initSpread(i, dmsSpread);

            return dmsSpread;
        }

        /// <summary>
        /// 主ファイル・関連ファイルのリストタイトルを作成する
        /// </summary>
        /// <param name="table"></param>
        /// <param name="sheet"></param>
        /// <param name="sheetType"></param>
        private void setSpread(DataTable table, SheetView sheet, int sheetType)
        {
            // Resets the sheet and binds the table; the sheetType argument is not used.
            sheet.DataSource = null;

            sheet.ClearRange(0, 0, sheet.Rows.Count, sheet.Columns.Count, false);
            sheet.RowCount = 0;
            sheet.DataSource = table;
        }


        /// <summary>
        /// 属性用タブ以外は削除
        /// </summary>
        private void resetTabPage()
        {
            // Collects every tab whose name contains neither "File" nor "Rireki" and removes them
            // after the loop, so the collection is not changed while it is being indexed. On the
            // first run this also removes the designer's Page_Common.
            List<TabPage> removeTabPages = new List<TabPage>();
            // 属性タブページを削除
            TabControl.TabPageCollection tabPages = Tab_Property.TabPages;
            for (int i = 0; i < tabPages.Count; i++)
            {
                TabPage tabPage = tabPages[i];
                string name = tabPage.Name;
                if (name.Contains("File") || name.Contains("Rireki"))
                {
                    continue;
                }
                removeTabPages.Add(tabPage);
            }

            // Removed pages are disposed together with the controls built into them.
            for (int i = 0; i < removeTabPages.Count; i++)
            {
                this.Tab_Property.TabPages.Remove(removeTabPages[i]);
                removeTabPages[i].Dispose();
            }
        }

        /// <summary>
        /// ファイルを開く
        /// </summary>
        /// <param name="table"></param>
        /// <param name="rowIndex"></param>
        private void loadRealFile(DataTable table, int rowIndex)
        {
            // Opens the file in the given table row; rowIndex comes from the sheet's active row,
            // which the right-click set.
            DataRow row = table.Rows[rowIndex];

            // 利用クラス
            DmsRecordFile file = new DmsRecordFile(row);

            // 原本または参照ファイルの選択・ダウンロード
            DmsCommand.GetInstance().OpenRealFile(this, new List<DmsRecordFile>() { file });
        }

        /// <summary>
        /// PDF累積編集用のファイルを開く
        /// </summary>
        /// <param name="recordId"></param>
        /// <param name="kaiteiNo"></param>
        protected virtual void loadPdfFile(string recordId, int kaiteiNo)
        {
            // 利用クラス
            DmsRecordFile file = new DmsRecordFile();
            // The file is identified only by record id and revision, not by a specific file row.
            file.RECORD_ID = recordId;
            file.KAITEI_NO = kaiteiNo;

            // 参照ファイルの選択・ダウンロード
            DmsCommand.GetInstance().OpenRefFile(this, new List<DmsRecordFile>() { file });
        }
        private bool checkPdfFilePath(string recordId, int kaiteiNo, out string filePath)
        {
            bool result = false;
            filePath = "";

            if (string.IsNullOrEmpty(recordId)) return result;

            DmsRecordFile file = new DmsRecordFile();
            file.RECORD_ID = recordId;
            file.KAITEI_NO = kaiteiNo;
            file.SetHiddenPath();
            string path = file.Hidden_PdfPath + Path.DirectorySeparatorChar + recordId + "_" + kaiteiNo;

            
            if (File.Exists(path + ".pdf"))
            {
                filePath = path + ".pdf";
                result = true;
            }
            else if (File.Exists(path + ".tif"))
            {
                filePath = path + ".tif";
                result = true;
            }

            return result;
        }

        /// <summary>
        /// テーブル情報を作成する
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <returns></returns>
        private DataTable ConvertToDataTable<T>(IList<T> data)
        {
            // Converts a list of response objects into a DataTable with one column per public
            // property, named after the property. Each List<T> property becomes a DataTable column
            // holding a recursively converted table; for example, a Property with two Komoku gives
            // a KOMOKU_LIST cell containing a two-row table.
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(T));
            DataTable dataTable = new DataTable();

            foreach (PropertyDescriptor col in properties)
            {
                Type type = col.PropertyType;
                // Every List<T> type is mapped to a DataTable column, so nested lists nest tables
                // to any depth.
                if (type.IsGenericType
                    && type.GetGenericTypeDefinition() == typeof(List<>))
                {
                    type = typeof(DataTable);
                }

                dataTable.Columns.Add(col.Name, type);
            }

            foreach (T iListItem in data)
            {
                DataRow dataRow = dataTable.NewRow();

                foreach (PropertyDescriptor col in properties)
                {
                    object obj = col.GetValue(iListItem);
                    // Only the five list types declared in this class are converted; a List of any
                    // other type would be stored into a DataTable column and fail.
                    if (obj is List<Komoku>)
                    {
                        List<Komoku> kl = (List<Komoku>)obj;
                        dataRow[col.Name] = ConvertToDataTable(kl);
                    }
                    else if (obj is List<KomokuItem>)
                    {
                        List<KomokuItem> kkl = (List<KomokuItem>)obj;
                        dataRow[col.Name] = ConvertToDataTable(kkl);
                    }
                    else if (obj is List<ZokuseiSelect>)
                    {
                        List<ZokuseiSelect> kkk = (List<ZokuseiSelect>)obj;
                        dataRow[col.Name] = ConvertToDataTable(kkk);
                    }
                    else if (obj is List<Saiban>)
                    {
                        List<Saiban> kkl = (List<Saiban>)obj;
                        dataRow[col.Name] = ConvertToDataTable(kkl);
                    }
                    else if (obj is List<KanrenFile>)
                    {
                        List<KanrenFile> krl = (List<KanrenFile>)obj;
                        dataRow[col.Name] = ConvertToDataTable(krl);
                    }
                    else
                    {
                        // Scalar values are copied as they are; a null string becomes a null cell
                        // value.
                        dataRow[col.Name] = col.GetValue(iListItem);
                    }
                }
                dataTable.Rows.Add(dataRow);
            }

            return dataTable;
        }

        /// <summary>
        /// プレビュー領域の縮小ボタンを1ステップ縮小する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Img_ZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                // Steps down by the track bar's LargeChange (10); a value of 5 gives -5, which
                // setZoomLevel clamps to the minimum of 1.
                this.setZoomLevel(this.Bar_ZoomLevel.Value - this.Bar_ZoomLevel.LargeChange);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// プレビュー領域の拡大ボタンを1ステップ拡大する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Img_ZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                // Steps up by LargeChange; setZoomLevel clamps the result to the maximum of 200.
                this.setZoomLevel(this.Bar_ZoomLevel.Value + this.Bar_ZoomLevel.LargeChange);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        private void Bar_ZoomLevel_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // isBarControl is true so setZoomLevel does not write the value back to the bar
                // and fire this handler again.
                this.setZoomLevel(this.Bar_ZoomLevel.Value, true);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        private void Pnl_Preview_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // プレビューエリアの縮小ボタンが有効の場合は、プレビューエリアの大きを合わせて再計算する
                if (this.Pic_Thumbnail.Visible)
                {
                    // Recalculates the picture size for the current zoom when the preview area
                    // changes size.
                    this.setZoomLevel(this.Bar_ZoomLevel.Value, true);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// プレビュー領域のズームレベルを設定する
        /// </summary>
        /// <param name="level"></param>
        /// <param name="isBarControl">true:トラックバーによる変更の場合、true</param>
        private void setZoomLevel(int level, bool isBarControl = false, bool isInit = false)
        {
            // Clamps the level to the track bar range, resizes the picture to that percentage of
            // the thumbnail panel, syncs the bar, and updates the zoom controls.
            int minLevel = Bar_ZoomLevel.Minimum;
            int maxLevel = Bar_ZoomLevel.Maximum;

            // Levelの最大/最小値チェック
            if (level < minLevel) level = minLevel;
            // With the designer range 1 to 200, a request for 250 becomes 200 and one for 0
            // becomes 1.
            if (level > maxLevel) level = maxLevel;

            bool isEmptyPdf = false;
            if (OptionSettings.IsUserAdobeControl())
            {
                isEmptyPdf = !string.IsNullOrWhiteSpace(this.Pdf_Thumbnail.src) && "Empty" != this.Pdf_Thumbnail.src;
            }

            if (this.Pic_Thumbnail.Visible)
            {
                if (!isInit)
                {
                    // At 100% the picture fills the panel and follows its size; any other level
                    // uses a fixed size.
                    if (level == 100) this.Pic_Thumbnail.Dock = DockStyle.Fill;
                    else
                    {
                        double maganiRate = level / 100.0;
                        this.Pic_Thumbnail.Dock = DockStyle.None;
                        
                        // At 150% with a 518 by 443 panel the picture becomes 777 by 664 pixels.
                        this.Pic_Thumbnail.Size = new Size((int)(this.Pnl_Thumbnail.Width * maganiRate), (int)(this.Pnl_Thumbnail.Height * maganiRate));
                    }
                }

            }

            //トラックバーからの呼び出し出ない場合、トラックバーのズーム値を変更
            if (!isBarControl)
            {
                // During initialization the handler is removed while setting the value, so
                // Bar_ZoomLevel_ValueChanged does not call back into this method.
                if (isInit)
                {
                    this.Bar_ZoomLevel.ValueChanged -=
                        this.Bar_ZoomLevel_ValueChanged;
                    this.Bar_ZoomLevel.Value = level;
                    this.Bar_ZoomLevel.ValueChanged +=
                        this.Bar_ZoomLevel_ValueChanged;
                }
                else
                {
                    this.Bar_ZoomLevel.Value = level;
                }
            }


            //拡大縮小ボタン制御
            this.Img_ZoomIn.Visible = this.Pic_Thumbnail.Visible && level < maxLevel;
            // The zoom in and zoom out icons hide at the top and bottom limits, and all zoom
            // controls hide when the Adobe viewer is used.
            this.Img_ZoomOut.Visible = this.Pic_Thumbnail.Visible && level > minLevel;
            this.Bar_ZoomLevel.Visible = this.Pic_Thumbnail.Visible;

            //ズーム度合いに応じてスクロールバーの表示制御を行う
            this.Pnl_Thumbnail.AutoScroll = level > 100;

        }

        private void Btn_Print_Click(object sender, EventArgs e)
        {
            try
            {
                // Prints the downloaded preview file, labeled with the record id and revision from
                // the first response row; with no preview file nothing happens.
                if (!string.IsNullOrWhiteSpace(this.pdfPath))
                {
                    List<DmsPrintItem> printList = new List<DmsPrintItem>();
                    DmsPrintItem pitem = new DmsPrintItem();
                    pitem.RECORD_ID = this.property.Rows[0][TBW_RECORD.RECORD_ID.ToString()].ToString();
                    pitem.KAITEI_NO = int.Parse(this.property.Rows[0][TBW_RECORD.KAITEI_NO.ToString()].ToString());
                    pitem.FilePath = this.pdfPath;
                    printList.Add(pitem);

                    DmsPrint.PrintPdf(printList);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        private void Pnl_Gamen_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            // Paints the top row of the layout, which holds the record name and paging controls,
            // light gray.
            if (e.Row == 0)
            {
                e.Graphics.FillRectangle(Brushes.LightGray, e.CellBounds);
            }
        }

        /// <summary>
        /// 前のレコードを表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Prev_Click(object sender, EventArgs e)
        {
            // Moves to the previous record; reaching index 0 disables Btn_Prev, and Btn_Next is
            // enabled again.
            this.index = this.index - 1;
            this.viewPage(this.index);
            if (this.index == 0)
            {
                Btn_Prev.Enabled = false;
            }
            Btn_Next.Enabled = true;
        }

        /// <summary>
        /// 次のレコードを表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Next_Click(object sender, EventArgs e)
        {
            // Moves to the next record; with three records, reaching index 2 (maxPage) disables
            // Btn_Next.
            this.index = this.index + 1;
            this.viewPage(this.index);
            if (this.index == maxPage)
            {
                Btn_Next.Enabled = false;
            }
            Btn_Prev.Enabled = true;
        }

        /// <summary>
        /// 指定番号のレコードのプロパティを表示する
        /// </summary>
        /// <param name="index"></param>
        private void viewPage(int index)
        {
            // Loads the record at index into the dialog's fields and reruns initControl without
            // the first-load flag, so a failed load closes the dialog.
            this._recordId = recordList[index].ToString();
            this._kaiteiNo = int.Parse(kaiteiList[index].ToString());

            // The split container stays disabled while the new record loads and is enabled again
            // afterwards.
            this.dmsSplitContainer1.Enabled = false;
            this.initControl(false);
            Lbl_Currentpage.Text = (index + 1).ToString();
            this.dmsSplitContainer1.Enabled = true;
            Lbl_Currentpage.Focus();
        }


        /// <summary> 
        /// クリーンアップ処理: 使用しているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true が渡され、明示的に呼び出します。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container if one was created, then lets the base form dispose
            // its controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer7 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer4 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.EnhancedScrollBarRenderer enhancedScrollBarRenderer7 = new FarPoint.Win.Spread.EnhancedScrollBarRenderer();
            FarPoint.Win.Spread.InputMap inputMap25 = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.InputMap inputMap26 = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer5 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.EnhancedScrollBarRenderer enhancedScrollBarRenderer8 = new FarPoint.Win.Spread.EnhancedScrollBarRenderer();
            FarPoint.Win.Spread.InputMap inputMap27 = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.InputMap inputMap28 = new FarPoint.Win.Spread.InputMap();
            this.Pnl_Gamen = new System.Windows.Forms.TableLayoutPanel();
            this.Btn_Close = new DrawingManagementCommon.FormControl.DmsButton();
            this.dmsSplitContainer1 = new DrawingManagementCommon.FormControl.DmsSplitContainer();
            this.Tab_Property = new DrawingManagementCommon.FormControl.DmsTabControl();
            this.Page_Common = new System.Windows.Forms.TabPage();
            this.Pnl_PropCommon = new System.Windows.Forms.TableLayoutPanel();
            this.Page_File = new System.Windows.Forms.TabPage();
            this.Pnl_File = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_FileMain = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Spd_FileMain = new DrawingManagementCommon.FormControl.DmsSpread();
            this.Spd_FileMain_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.Lbl_FileSub = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Spd_FileRelated = new DrawingManagementCommon.FormControl.DmsSpread();
            this.Spd_FileRelated_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.Pnl_Preview = new System.Windows.Forms.TableLayoutPanel();
            this.Pnl_Jamp = new System.Windows.Forms.Panel();
            this.Txt_JampPage = new DrawingManagementCommon.FormControl.DmsNumber();
            this.Lbl_PDFMaxPage = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Pnl_Thumbnail = new DrawingManagementCommon.FormControl.DmsPanel();
            this.Pic_Thumbnail = new System.Windows.Forms.PictureBox();
            this.Img_ZoomIn = new System.Windows.Forms.PictureBox();
            this.Img_ZoomOut = new System.Windows.Forms.PictureBox();
            this.Bar_ZoomLevel = new System.Windows.Forms.TrackBar();
            this.Btn_Print = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_BeforePrevPage = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_NextPrevPage = new DrawingManagementCommon.FormControl.DmsButton();
            this.Pnl_Top = new System.Windows.Forms.FlowLayoutPanel();
            this.Lbl_RecordName = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_Currentpage = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_Separator = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_Maxpage = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Btn_Prev = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Next = new DrawingManagementCommon.FormControl.DmsButton();

            this.panel.SuspendLayout();
            this.Pnl_Gamen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dmsSplitContainer1)).BeginInit();
            this.dmsSplitContainer1.Panel1.SuspendLayout();
            this.dmsSplitContainer1.Panel2.SuspendLayout();
            this.dmsSplitContainer1.SuspendLayout();
            this.Tab_Property.SuspendLayout();
            this.Page_Common.SuspendLayout();
            this.Page_File.SuspendLayout();
            this.Pnl_File.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_FileMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_FileMain_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_FileRelated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_FileRelated_Sheet1)).BeginInit();
            this.Pnl_Preview.SuspendLayout();
            this.Pnl_Jamp.SuspendLayout();
            this.Pnl_Thumbnail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Thumbnail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Img_ZoomIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Img_ZoomOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Bar_ZoomLevel)).BeginInit();
            this.Pnl_Top.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.Pnl_Gamen);
            this.panel.Margin = new System.Windows.Forms.Padding(4);
            this.panel.Size = new System.Drawing.Size(1049, 584);
            // 
            // Pnl_Gamen
            // 
            this.Pnl_Gamen.AutoSize = true;
            this.Pnl_Gamen.ColumnCount = 1;
            this.Pnl_Gamen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_Gamen.Controls.Add(this.Btn_Close, 0, 2);
            this.Pnl_Gamen.Controls.Add(this.dmsSplitContainer1, 0, 1);
            this.Pnl_Gamen.Controls.Add(this.Pnl_Top, 0, 0);
            this.Pnl_Gamen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Gamen.Location = new System.Drawing.Point(0, 0);
            this.Pnl_Gamen.Margin = new System.Windows.Forms.Padding(4);
            this.Pnl_Gamen.Name = "Pnl_Gamen";
            this.Pnl_Gamen.RowCount = 3;
            this.Pnl_Gamen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.Pnl_Gamen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_Gamen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Gamen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Pnl_Gamen.Size = new System.Drawing.Size(1049, 584);
            this.Pnl_Gamen.TabIndex = 11;
            this.Pnl_Gamen.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.Pnl_Gamen_CellPaint);
            // 
            // Btn_Close
            // 
            this.Btn_Close.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Btn_Close.AutoSize = true;
            this.Btn_Close.LabelTypeId = LabelId.DmsClose;
            this.Btn_Close.Location = new System.Drawing.Point(905, 550);
            this.Btn_Close.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_Close.Name = "Btn_Close";
            this.Btn_Close.Size = new System.Drawing.Size(140, 30);
            this.Btn_Close.TabIndex = 14;
            this.Btn_Close.Click += new System.EventHandler(this.Btn_Close_Click);
            // 
            // dmsSplitContainer1
            // 
            this.dmsSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dmsSplitContainer1.Location = new System.Drawing.Point(4, 55);
            this.dmsSplitContainer1.Margin = new System.Windows.Forms.Padding(4);
            this.dmsSplitContainer1.Name = "dmsSplitContainer1";
            // 
            // dmsSplitContainer1.Panel1
            // 
            this.dmsSplitContainer1.Panel1.Controls.Add(this.Tab_Property);
            this.dmsSplitContainer1.Panel1MinSize = 300;
            // 
            // dmsSplitContainer1.Panel2
            // 
            this.dmsSplitContainer1.Panel2.Controls.Add(this.Pnl_Preview);
            this.dmsSplitContainer1.Size = new System.Drawing.Size(1041, 487);
            this.dmsSplitContainer1.SplitterDistance = 510;
            this.dmsSplitContainer1.SplitterWidth = 5;
            this.dmsSplitContainer1.TabIndex = 15;
            // 
            // Tab_Property
            // 
            this.Tab_Property.Controls.Add(this.Page_Common);
            this.Tab_Property.Controls.Add(this.Page_File);
            this.Tab_Property.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tab_Property.Location = new System.Drawing.Point(0, 0);
            this.Tab_Property.Margin = new System.Windows.Forms.Padding(4);
            this.Tab_Property.Name = "Tab_Property";
            this.Tab_Property.SelectedIndex = 0;
            this.Tab_Property.Size = new System.Drawing.Size(510, 487);
            this.Tab_Property.TabIndex = 14;
            // 
            // Page_Common
            // 
            this.Page_Common.Controls.Add(this.Pnl_PropCommon);
            this.Page_Common.Location = new System.Drawing.Point(4, 27);
            this.Page_Common.Margin = new System.Windows.Forms.Padding(4);
            this.Page_Common.Name = "Page_Common";
            this.Page_Common.Padding = new System.Windows.Forms.Padding(4);
            this.Page_Common.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Page_Common.Size = new System.Drawing.Size(502, 456);
            this.Page_Common.TabIndex = 0;
            this.Page_Common.Text = "共通";
            this.Page_Common.UseVisualStyleBackColor = true;
            // 
            // Pnl_PropCommon
            // 
            this.Pnl_PropCommon.ColumnCount = 2;
            this.Pnl_PropCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 450F));
            this.Pnl_PropCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_PropCommon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_PropCommon.Location = new System.Drawing.Point(4, 4);
            this.Pnl_PropCommon.Margin = new System.Windows.Forms.Padding(4);
            this.Pnl_PropCommon.Name = "Pnl_PropCommon";
            this.Pnl_PropCommon.RowCount = 1;
            this.Pnl_PropCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_PropCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 133F));
            this.Pnl_PropCommon.Size = new System.Drawing.Size(494, 448);
            this.Pnl_PropCommon.TabIndex = 0;
            // 
            // Page_File
            // 
            this.Page_File.Controls.Add(this.Pnl_File);
            this.Page_File.Location = new System.Drawing.Point(4, 22);
            this.Page_File.Margin = new System.Windows.Forms.Padding(4);
            this.Page_File.Name = "Page_File";
            this.Page_File.Padding = new System.Windows.Forms.Padding(4);
            this.Page_File.Size = new System.Drawing.Size(502, 461);
            this.Page_File.TabIndex = 1;
            this.Page_File.Text = "ファイル";
            this.Page_File.UseVisualStyleBackColor = true;
            // 
            // Pnl_File
            // 
            this.Pnl_File.ColumnCount = 1;
            this.Pnl_File.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_File.Controls.Add(this.Lbl_FileMain, 0, 0);
            this.Pnl_File.Controls.Add(this.Spd_FileMain, 0, 1);
            this.Pnl_File.Controls.Add(this.Lbl_FileSub, 0, 2);
            this.Pnl_File.Controls.Add(this.Spd_FileRelated, 0, 3);
            this.Pnl_File.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_File.Location = new System.Drawing.Point(4, 4);
            this.Pnl_File.Margin = new System.Windows.Forms.Padding(4);
            this.Pnl_File.Name = "Pnl_File";
            this.Pnl_File.RowCount = 4;
            this.Pnl_File.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_File.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 102F));
            this.Pnl_File.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_File.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_File.Size = new System.Drawing.Size(494, 453);
            this.Pnl_File.TabIndex = 0;
            // 
            // Lbl_FileMain
            // 
            this.Lbl_FileMain.AutoSize = true;
            this.Lbl_FileMain.LabelTypeId = LabelId.LabelFileMain;
            this.Lbl_FileMain.Location = new System.Drawing.Point(4, 0);
            this.Lbl_FileMain.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_FileMain.Name = "Lbl_FileMain";
            this.Lbl_FileMain.Size = new System.Drawing.Size(0, 18);
            this.Lbl_FileMain.TabIndex = 0;
            // 
            // Spd_FileMain
            // 
            this.Spd_FileMain.AccessibleDescription = "Spd_FileMain, Sheet1, Row 0, Column 0, ";
            this.Spd_FileMain.AllowUserZoom = false;
            this.Spd_FileMain.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spd_FileMain.DisplayControled = false;
            this.Spd_FileMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Spd_FileMain.FocusRenderer = defaultFocusIndicatorRenderer7;
            this.Spd_FileMain.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spd_FileMain.HorizontalScrollBar.Name = "";
            this.Spd_FileMain.HorizontalScrollBar.Renderer = defaultScrollBarRenderer4;
            this.Spd_FileMain.Location = new System.Drawing.Point(4, 22);
            this.Spd_FileMain.Margin = new System.Windows.Forms.Padding(4);
            this.Spd_FileMain.Name = "Spd_FileMain";
            this.Spd_FileMain.NoSortColumnIndex = new int[0];
            this.Spd_FileMain.PerpetuationSerialId = null;
            this.Spd_FileMain.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spd_FileMain.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
            this.Spd_FileMain.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spd_FileMain_Sheet1});
            this.Spd_FileMain.Size = new System.Drawing.Size(486, 94);
            this.Spd_FileMain.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spd_FileMain.TabIndex = 2;
            this.Spd_FileMain.UseClipboardCopy = false;
            this.Spd_FileMain.UseFrozen = false;
            this.Spd_FileMain.UseOutputCsv = false;
            this.Spd_FileMain.UseOutputExcel = false;
            this.Spd_FileMain.UsePreviewKeyDown = false;
            this.Spd_FileMain.UseSort = false;
            this.Spd_FileMain.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spd_FileMain.VerticalScrollBar.Name = "";
            this.Spd_FileMain.VerticalScrollBar.Renderer = enhancedScrollBarRenderer7;
            this.Spd_FileMain.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.Spd_FileMain.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.Spd_FileMain_CellClick);
            inputMap25.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            this.Spd_FileMain.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap25);
            inputMap26.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            this.Spd_FileMain.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap26);
            // 
            // Spd_FileMain_Sheet1
            // 
            this.Spd_FileMain_Sheet1.Reset();
            this.Spd_FileMain_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.Spd_FileMain_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.Spd_FileMain_Sheet1.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileMain_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.Spd_FileMain_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.Spd_FileMain_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileMain_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.Spd_FileMain_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.Spd_FileMain_Sheet1.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileMain_Sheet1.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileMain_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.Spd_FileMain_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.Spd_FileMain_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileMain_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spd_FileMain_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.Spd_FileMain_Sheet1.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileMain_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileMain_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.Spd_FileMain_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.Spd_FileMain_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileMain_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.Spd_FileMain_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.Spd_FileMain_Sheet1.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileMain_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileMain_Sheet1.DataAutoCellTypes = false;
            this.Spd_FileMain_Sheet1.DataAutoSizeColumns = false;
            this.Spd_FileMain_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.Spd_FileMain_Sheet1.DefaultStyle.Locked = false;
            this.Spd_FileMain_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileMain_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.Spd_FileMain_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.Spd_FileMain_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.Spd_FileMain_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.Spd_FileMain_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileMain_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spd_FileMain_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.Spd_FileMain_Sheet1.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileMain_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.Spd_FileMain_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.Spd_FileMain_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileMain_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spd_FileMain_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.Spd_FileMain_Sheet1.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileMain_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileMain_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.Spd_FileMain_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.Spd_FileMain_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileMain_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spd_FileMain_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.Spd_FileMain_Sheet1.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileMain_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileMain_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.Spd_FileMain_Sheet1.SheetCornerStyle.Locked = false;
            this.Spd_FileMain_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileMain_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spd_FileMain_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.Spd_FileMain_Sheet1.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;

            // Formulas and custom names must be loaded with R1C1 reference style
            this.Spd_FileMain_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // Lbl_FileSub
            // 
            this.Lbl_FileSub.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Lbl_FileSub.AutoSize = true;
            this.Lbl_FileSub.LabelTypeId = LabelId.LabelFileRelated;
            this.Lbl_FileSub.Location = new System.Drawing.Point(4, 120);
            this.Lbl_FileSub.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_FileSub.Name = "Lbl_FileSub";
            this.Lbl_FileSub.Size = new System.Drawing.Size(0, 18);
            this.Lbl_FileSub.TabIndex = 3;
            // 
            // Spd_FileRelated
            // 
            this.Spd_FileRelated.AccessibleDescription = "Spd_FileRelated, Sheet1, Row 0, Column 0, ";
            this.Spd_FileRelated.AllowUserZoom = false;
            this.Spd_FileRelated.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spd_FileRelated.DisplayControled = false;
            this.Spd_FileRelated.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Spd_FileRelated.FocusRenderer = defaultFocusIndicatorRenderer7;
            this.Spd_FileRelated.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spd_FileRelated.HorizontalScrollBar.Name = "";
            this.Spd_FileRelated.HorizontalScrollBar.Renderer = defaultScrollBarRenderer5;
            this.Spd_FileRelated.Location = new System.Drawing.Point(4, 142);
            this.Spd_FileRelated.Margin = new System.Windows.Forms.Padding(4);
            this.Spd_FileRelated.Name = "Spd_FileRelated";
            this.Spd_FileRelated.NoSortColumnIndex = new int[0];
            this.Spd_FileRelated.PerpetuationSerialId = null;
            this.Spd_FileRelated.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spd_FileRelated.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
            this.Spd_FileRelated.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spd_FileRelated_Sheet1});
            this.Spd_FileRelated.Size = new System.Drawing.Size(486, 307);
            this.Spd_FileRelated.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spd_FileRelated.TabIndex = 4;
            this.Spd_FileRelated.UseClipboardCopy = false;
            this.Spd_FileRelated.UseFrozen = false;
            this.Spd_FileRelated.UseOutputCsv = false;
            this.Spd_FileRelated.UseOutputExcel = false;
            this.Spd_FileRelated.UsePreviewKeyDown = false;
            this.Spd_FileRelated.UseSort = false;
            this.Spd_FileRelated.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spd_FileRelated.VerticalScrollBar.Name = "";
            this.Spd_FileRelated.VerticalScrollBar.Renderer = enhancedScrollBarRenderer8;
            this.Spd_FileRelated.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.Spd_FileRelated.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.Spd_FileRelated_CellClick);
            inputMap27.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            this.Spd_FileRelated.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap27);
            inputMap28.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            this.Spd_FileRelated.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap28);
            // 
            // Spd_FileRelated_Sheet1
            // 
            this.Spd_FileRelated_Sheet1.Reset();
            this.Spd_FileRelated_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.Spd_FileRelated_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.Spd_FileRelated_Sheet1.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.Spd_FileRelated_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.Spd_FileRelated_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileRelated_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.Spd_FileRelated_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.Spd_FileRelated_Sheet1.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.Spd_FileRelated_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.Spd_FileRelated_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileRelated_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spd_FileRelated_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.Spd_FileRelated_Sheet1.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.Spd_FileRelated_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.Spd_FileRelated_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileRelated_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.Spd_FileRelated_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.Spd_FileRelated_Sheet1.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.DataAutoCellTypes = false;
            this.Spd_FileRelated_Sheet1.DataAutoSizeColumns = false;
            this.Spd_FileRelated_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.Spd_FileRelated_Sheet1.DefaultStyle.Locked = false;
            this.Spd_FileRelated_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileRelated_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.Spd_FileRelated_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.Spd_FileRelated_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.Spd_FileRelated_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.Spd_FileRelated_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileRelated_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spd_FileRelated_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.Spd_FileRelated_Sheet1.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.Spd_FileRelated_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.Spd_FileRelated_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileRelated_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spd_FileRelated_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.Spd_FileRelated_Sheet1.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.Spd_FileRelated_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.Spd_FileRelated_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileRelated_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spd_FileRelated_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.Spd_FileRelated_Sheet1.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.Spd_FileRelated_Sheet1.SheetCornerStyle.Locked = false;
            this.Spd_FileRelated_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileRelated_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spd_FileRelated_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.Spd_FileRelated_Sheet1.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;

            // Formulas and custom names must be loaded with R1C1 reference style
            this.Spd_FileRelated_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // Pnl_Preview
            // 
            this.Pnl_Preview.ColumnCount = 7;
            this.Pnl_Preview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_Preview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.Pnl_Preview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.Pnl_Preview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.Pnl_Preview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_Preview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.Pnl_Preview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_Preview.Controls.Add(this.Pnl_Jamp, 0, 0);
            this.Pnl_Preview.Controls.Add(this.Pnl_Thumbnail, 0, 1);
            this.Pnl_Preview.Controls.Add(this.Img_ZoomIn, 5, 0);
            this.Pnl_Preview.Controls.Add(this.Img_ZoomOut, 3, 0);
            this.Pnl_Preview.Controls.Add(this.Bar_ZoomLevel, 4, 0);
            this.Pnl_Preview.Controls.Add(this.Btn_Print, 6, 0);
            this.Pnl_Preview.Controls.Add(this.Btn_BeforePrevPage, 1, 0);
            this.Pnl_Preview.Controls.Add(this.Btn_NextPrevPage, 2, 0);
            this.Pnl_Preview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Preview.Location = new System.Drawing.Point(0, 0);
            this.Pnl_Preview.Margin = new System.Windows.Forms.Padding(4);
            this.Pnl_Preview.Name = "Pnl_Preview";
            this.Pnl_Preview.RowCount = 2;
            this.Pnl_Preview.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.Pnl_Preview.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_Preview.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Pnl_Preview.Size = new System.Drawing.Size(526, 487);
            this.Pnl_Preview.TabIndex = 4;
            this.Pnl_Preview.SizeChanged += new System.EventHandler(this.Pnl_Preview_SizeChanged);
            // 
            // Pnl_Jamp
            // 
            this.Pnl_Jamp.Controls.Add(this.Txt_JampPage);
            this.Pnl_Jamp.Controls.Add(this.Lbl_PDFMaxPage);
            this.Pnl_Jamp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Jamp.Location = new System.Drawing.Point(3, 3);
            this.Pnl_Jamp.Name = "Pnl_Jamp";
            this.Pnl_Jamp.Size = new System.Drawing.Size(99, 30);
            this.Pnl_Jamp.TabIndex = 0;
            // 
            // Txt_JampPage
            // 
            this.Txt_JampPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_JampPage.Location = new System.Drawing.Point(21, 4);
            this.Txt_JampPage.Margin = new System.Windows.Forms.Padding(4);
            this.Txt_JampPage.MaxLength = 4;
            this.Txt_JampPage.Name = "Txt_JampPage";
            this.Txt_JampPage.Size = new System.Drawing.Size(37, 24);
            this.Txt_JampPage.TabIndex = 0;
            this.Txt_JampPage.WordWrap = false;
            this.Txt_JampPage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_JampPage_KeyPress);
            this.Txt_JampPage.Leave += new System.EventHandler(this.Txt_JampPage_Leave);
            // 
            // Lbl_PDFMaxPage
            // 
            this.Lbl_PDFMaxPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Lbl_PDFMaxPage.Location = new System.Drawing.Point(55, 4);
            this.Lbl_PDFMaxPage.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.Lbl_PDFMaxPage.Name = "Lbl_PDFMaxPage";
            this.Lbl_PDFMaxPage.Size = new System.Drawing.Size(44, 28);
            this.Lbl_PDFMaxPage.TabIndex = 1;
            this.Lbl_PDFMaxPage.Text = "/0";
            this.Lbl_PDFMaxPage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Pnl_Thumbnail
            // 
            this.Pnl_Thumbnail.AutoScroll = true;
            this.Pnl_Preview.SetColumnSpan(this.Pnl_Thumbnail, 7);
            this.Pnl_Thumbnail.Controls.Add(this.Pic_Thumbnail);
            this.Pnl_Thumbnail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Thumbnail.Location = new System.Drawing.Point(4, 40);
            this.Pnl_Thumbnail.Margin = new System.Windows.Forms.Padding(4);
            this.Pnl_Thumbnail.Name = "Pnl_Thumbnail";
            this.Pnl_Thumbnail.Size = new System.Drawing.Size(518, 443);
            this.Pnl_Thumbnail.TabIndex = 3;
            // 
            // Pic_Thumbnail
            // 
            this.Pic_Thumbnail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pic_Thumbnail.Location = new System.Drawing.Point(0, 0);
            this.Pic_Thumbnail.Margin = new System.Windows.Forms.Padding(4);
            this.Pic_Thumbnail.Name = "Pic_Thumbnail";
            this.Pic_Thumbnail.Size = new System.Drawing.Size(518, 443);
            this.Pic_Thumbnail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.Pic_Thumbnail.TabIndex = 3;
            this.Pic_Thumbnail.TabStop = false;
            // 
            // Img_ZoomIn
            // 
            this.Img_ZoomIn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Img_ZoomIn.Image = global::DrawingManagement.Properties.Resources.zoom_in;
            this.Img_ZoomIn.Location = new System.Drawing.Point(387, 4);
            this.Img_ZoomIn.Margin = new System.Windows.Forms.Padding(0, 4, 4, 4);
            this.Img_ZoomIn.Name = "Img_ZoomIn";
            this.Img_ZoomIn.Size = new System.Drawing.Size(24, 27);
            this.Img_ZoomIn.TabIndex = 5;
            this.Img_ZoomIn.TabStop = false;
            this.Img_ZoomIn.Click += new System.EventHandler(this.Img_ZoomIn_Click);
            // 
            // Img_ZoomOut
            // 
            this.Img_ZoomOut.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Img_ZoomOut.Image = global::DrawingManagement.Properties.Resources.zoom_out;
            this.Img_ZoomOut.Location = new System.Drawing.Point(182, 4);
            this.Img_ZoomOut.Margin = new System.Windows.Forms.Padding(4);
            this.Img_ZoomOut.Name = "Img_ZoomOut";
            this.Img_ZoomOut.Size = new System.Drawing.Size(24, 27);
            this.Img_ZoomOut.TabIndex = 4;
            this.Img_ZoomOut.TabStop = false;
            this.Img_ZoomOut.Click += new System.EventHandler(this.Img_ZoomOut_Click);
            // 
            // Bar_ZoomLevel
            // 
            this.Bar_ZoomLevel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Bar_ZoomLevel.AutoSize = false;
            this.Bar_ZoomLevel.LargeChange = 10;
            this.Bar_ZoomLevel.Location = new System.Drawing.Point(210, 0);
            this.Bar_ZoomLevel.Margin = new System.Windows.Forms.Padding(0);
            this.Bar_ZoomLevel.Maximum = 200;
            this.Bar_ZoomLevel.Minimum = 1;
            this.Bar_ZoomLevel.Name = "Bar_ZoomLevel";
            this.Bar_ZoomLevel.Size = new System.Drawing.Size(175, 35);
            this.Bar_ZoomLevel.TabIndex = 2;
            this.Bar_ZoomLevel.TickStyle = System.Windows.Forms.TickStyle.None;
            this.Bar_ZoomLevel.Value = 100;
            this.Bar_ZoomLevel.ValueChanged += new System.EventHandler(this.Bar_ZoomLevel_ValueChanged);
            // 
            // Btn_Print
            // 
            this.Btn_Print.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_Print.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Btn_Print.Image = global::DrawingManagement.Properties.Resources.print;
            this.Btn_Print.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Btn_Print.LabelTypeId = LabelId.DmsPrint;
            this.Btn_Print.Location = new System.Drawing.Point(421, 4);
            this.Btn_Print.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Btn_Print.Name = "Btn_Print";
            this.Btn_Print.Size = new System.Drawing.Size(101, 28);
            this.Btn_Print.TabIndex = 3;
            this.Btn_Print.Click += new System.EventHandler(this.Btn_Print_Click);
            // 
            // Btn_BeforePrevPage
            // 
            this.Btn_BeforePrevPage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_BeforePrevPage.LabelTypeId = LabelId.DmsBeforePrevPage;
            this.Btn_BeforePrevPage.Location = new System.Drawing.Point(109, 4);
            this.Btn_BeforePrevPage.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_BeforePrevPage.Name = "Btn_BeforePrevPage";
            this.Btn_BeforePrevPage.Size = new System.Drawing.Size(28, 28);
            this.Btn_BeforePrevPage.TabIndex = 0;
            this.Btn_BeforePrevPage.Click += new System.EventHandler(this.Btn_BeforePrevPage_Click);
            // 
            // Btn_NextPrevPage
            // 
            this.Btn_NextPrevPage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_NextPrevPage.LabelTypeId = LabelId.DmsNextPrevPage;
            this.Btn_NextPrevPage.Location = new System.Drawing.Point(146, 4);
            this.Btn_NextPrevPage.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_NextPrevPage.Name = "Btn_NextPrevPage";
            this.Btn_NextPrevPage.Size = new System.Drawing.Size(28, 28);
            this.Btn_NextPrevPage.TabIndex = 1;
            this.Btn_NextPrevPage.Click += new System.EventHandler(this.Btn_NextPrevPage_Click);
            // 
            // Pnl_Top
            // 
            this.Pnl_Top.BackColor = System.Drawing.Color.Transparent;
            this.Pnl_Top.Controls.Add(this.Lbl_RecordName);
            this.Pnl_Top.Controls.Add(this.Lbl_Currentpage);
            this.Pnl_Top.Controls.Add(this.Lbl_Separator);
            this.Pnl_Top.Controls.Add(this.Lbl_Maxpage);
            this.Pnl_Top.Controls.Add(this.Btn_Prev);
            this.Pnl_Top.Controls.Add(this.Btn_Next);
            this.Pnl_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.Pnl_Top.Location = new System.Drawing.Point(3, 3);
            this.Pnl_Top.Name = "Pnl_Top";
            this.Pnl_Top.Size = new System.Drawing.Size(1043, 45);
            this.Pnl_Top.TabIndex = 16;
            // 
            // Lbl_RecordName
            // 
            this.Lbl_RecordName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.Lbl_RecordName.AutoEllipsis = true;
            this.Lbl_RecordName.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_RecordName.Font = new System.Drawing.Font("メイリオ", 11F, System.Drawing.FontStyle.Bold);
            this.Lbl_RecordName.Location = new System.Drawing.Point(4, 13);
            this.Lbl_RecordName.Margin = new System.Windows.Forms.Padding(4, 10, 4, 0);
            this.Lbl_RecordName.Name = "Lbl_RecordName";
            this.Lbl_RecordName.Size = new System.Drawing.Size(450, 23);
            this.Lbl_RecordName.TabIndex = 0;
            // 
            // Lbl_Currentpage
            // 
            this.Lbl_Currentpage.Location = new System.Drawing.Point(461, 13);
            this.Lbl_Currentpage.Margin = new System.Windows.Forms.Padding(3, 13, 3, 0);
            this.Lbl_Currentpage.Name = "Lbl_Currentpage";
            this.Lbl_Currentpage.Size = new System.Drawing.Size(35, 25);
            this.Lbl_Currentpage.TabIndex = 1;
            this.Lbl_Currentpage.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.Lbl_Currentpage.Visible = false;
            // 
            // Lbl_Separator
            // 
            this.Lbl_Separator.Location = new System.Drawing.Point(502, 13);
            this.Lbl_Separator.Margin = new System.Windows.Forms.Padding(3, 13, 3, 0);
            this.Lbl_Separator.Name = "Lbl_Separator";
            this.Lbl_Separator.Size = new System.Drawing.Size(10, 25);
            this.Lbl_Separator.TabIndex = 2;
            this.Lbl_Separator.Text = "/";
            this.Lbl_Separator.Visible = false;
            // 
            // Lbl_Maxpage
            // 
            this.Lbl_Maxpage.Location = new System.Drawing.Point(518, 13);
            this.Lbl_Maxpage.Margin = new System.Windows.Forms.Padding(3, 13, 3, 0);
            this.Lbl_Maxpage.Name = "Lbl_Maxpage";
            this.Lbl_Maxpage.Size = new System.Drawing.Size(35, 25);
            this.Lbl_Maxpage.TabIndex = 3;
            this.Lbl_Maxpage.Visible = false;
            // 
            // Btn_Prev
            // 
            this.Btn_Prev.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Btn_Prev.Location = new System.Drawing.Point(559, 9);
            this.Btn_Prev.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.Btn_Prev.Name = "Btn_Prev";
            this.Btn_Prev.Size = new System.Drawing.Size(80, 28);
            this.Btn_Prev.TabIndex = 4;
            this.Btn_Prev.Visible = false;
            this.Btn_Prev.Click += new System.EventHandler(this.Btn_Prev_Click);
            // 
            // Btn_Next
            // 
            this.Btn_Next.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Btn_Next.Location = new System.Drawing.Point(645, 9);
            this.Btn_Next.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.Btn_Next.Name = "Btn_Next";
            this.Btn_Next.Size = new System.Drawing.Size(80, 28);
            this.Btn_Next.TabIndex = 5;
            this.Btn_Next.Visible = false;
            this.Btn_Next.Click += new System.EventHandler(this.Btn_Next_Click);
            // 
            // G0004_Dialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(1049, 609);
            this.GamenId = DmsCommonConstValue.FormId.F0027;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "G0004_Dialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.G0004_Dialog_FormClosed);
            this.Load += new System.EventHandler(this.G0004_Dialog_Load);
            this.Shown += new System.EventHandler(this.G0004_Dialog_Shown);

            this.panel.ResumeLayout(false);    
            this.panel.PerformLayout();    
            
            this.Pnl_Gamen.ResumeLayout(false);
            this.Pnl_Gamen.PerformLayout();
            this.dmsSplitContainer1.Panel1.ResumeLayout(false);
            this.dmsSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dmsSplitContainer1)).EndInit();
            this.dmsSplitContainer1.ResumeLayout(false);
            this.Tab_Property.ResumeLayout(false);
            this.Page_Common.ResumeLayout(false);
            this.Page_File.ResumeLayout(false);
            this.Pnl_File.ResumeLayout(false);
            this.Pnl_File.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_FileMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_FileMain_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_FileRelated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_FileRelated_Sheet1)).EndInit();
            this.Pnl_Preview.ResumeLayout(false);
            this.Pnl_Jamp.ResumeLayout(false);
            this.Pnl_Thumbnail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Thumbnail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Img_ZoomIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Img_ZoomOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Bar_ZoomLevel)).EndInit();
            this.Pnl_Top.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected TableLayoutPanel Pnl_Gamen;
        protected DmsLabel Lbl_RecordName;
        protected DmsButton Btn_Close;
        protected DmsSplitContainer dmsSplitContainer1;
        /// <summary>
        /// Holds the attribute group tabs built at run time and the Page_File tab, in that order.
        /// </summary>
        protected DmsTabControl Tab_Property;
        protected TabPage Page_Common;
        protected TableLayoutPanel Pnl_PropCommon;
        protected TabPage Page_File;
        protected TableLayoutPanel Pnl_File;
        protected DmsLabel Lbl_FileMain;
        /// <summary>
        /// Shows at most one row, the first file flagged MAIN_FILE_FLG "1".
        /// </summary>
        protected DmsSpread Spd_FileMain;
        protected SheetView Spd_FileMain_Sheet1;
        protected DmsLabel Lbl_FileSub;
        /// <summary>
        /// Shows all files flagged MAIN_FILE_FLG "0".
        /// </summary>
        protected DmsSpread Spd_FileRelated;
        protected SheetView Spd_FileRelated_Sheet1;
        protected DmsPanel Pnl_Thumbnail;
        /// <summary>
        /// Shows PDFium-rendered pages or directly loaded images, scaled with Zoom mode; its
        /// Visible state decides whether zoom, paging and print controls are shown.
        /// </summary>
        protected PictureBox Pic_Thumbnail;
        protected TableLayoutPanel Pnl_Preview;
        protected PictureBox Img_ZoomOut;
        protected PictureBox Img_ZoomIn;
        /// <summary>
        /// Zoom percentage from 1 to 200 with steps of 10 and a start value of 100, as set in
        /// InitializeComponent.
        /// </summary>
        protected TrackBar Bar_ZoomLevel;
        protected DmsButton Btn_Print;
        protected DmsButton Btn_BeforePrevPage;
        protected DmsButton Btn_NextPrevPage;
        protected System.Windows.Forms.Panel Pnl_Jamp;
        /// <summary>
        /// Page number box for PDF previews, limited to 4 characters, so pages above 9999 cannot be
        /// typed.
        /// </summary>
        protected DmsNumber Txt_JampPage;
        protected DmsLabel Lbl_PDFMaxPage;
        protected FlowLayoutPanel Pnl_Top;
        protected DmsLabel Lbl_Currentpage;
        protected DmsLabel Lbl_Separator;
        protected DmsLabel Lbl_Maxpage;
        protected DmsButton Btn_Prev;
        protected DmsButton Btn_Next;
    }    
}

/*
 * Holds the document detail screen as a partial form that loads attributes, revision lists and
 * file data for a set of record IDs, or in registration mode for new files or temporarily
 * registered records. The constructors only store parameters and set isShow; if creating the
 * controls throws a COMException, they set isShow to false and IsErrorAdobeReader to true.
 * PreCheckFile and RequestLoadData report through isShow, PreMessageId, PreMessageArgs and
 * PreErrorList. RequestLoadData posts to the web API, blocks on the result and fills the DataTable
 * fields from the response. The load handler prepares the spread sheets, detaches two handlers,
 * awaits the pending-message step and clears isShow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using AxAcroPDFLib;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Option;
using DrawingManagementCommon.Trans;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Stec.Common.Log;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 文書詳細画面
    /// </summary>
    public partial class G0004_Property : DmsBaseForm
    {
        /// <summary>
        /// 記番号リスト
        /// </summary>
        protected string[] _recordIdList;

        /// <summary>
        /// チェックアウト可能一覧（全員）
        /// </summary>
        protected List<string> checkoutableList;

        /// <summary>
        /// チェックアウト可能一覧（ログインユーザのみ）
        /// </summary>
        protected List<string> userCheckoutList;

        /// <summary>
        /// 属性グループリスト
        /// </summary>
        protected DataTable zokuseiGroupList;

        /// <summary>
        /// 文書属性値種別リスト
        /// </summary>
        protected DataTable valueKbnMainList;

        /// <summary>
        /// 文書関連属性値種別リスト
        /// </summary>
        protected DataTable valueKbnKanrenList;

        /// <summary>
        /// 改定№リスト
        /// </summary>
        protected DataTable kaiteiNoValueList;

        /// <summary>
        /// 改定履歴の改定番号リスト
        /// </summary>
        protected DataTable rirekiKaiteiNoList;

        /// <summary>
        /// 編集ダイアログで作成した属性データリスト（更新結果を格納）
        /// </summary>
        protected DataTable propertiesListUpdate;

        /// <summary>
        /// 編集ダイアログで作成した属性データリスト（画面表示の属性を格納）
        /// </summary>
        protected DataTable propertiesListOrigin;

        /// <summary>
        /// 本体ファイルスプレッド用_右クリックメニュー
        /// </summary>
        protected ContextMenuStrip context_mainFile;

        /// <summary>
        /// 包含ファイルスプレッド用_右クリックメニュー
        /// </summary>
        protected ContextMenuStrip context_subFile;

        /// <summary>
        /// 改定履歴スプレッド用_右クリックメニュー
        /// </summary>
        protected ContextMenuStrip context_rireki;

        /// <summary>
        /// 属性スプレッド用_右クリックメニュー
        /// </summary>
        protected ContextMenuStrip context_zokusei;

        #region 複数記番の切り替え用

        /// <summary>
        /// レコード件数（ページ最大数）
        /// </summary>
        protected int recordPageTotal = 0;

        /// <summary>
        /// レコード件数（表示ページ
        /// </summary>
        protected int recordPageCurrent = 1;

        /// <summary>
        /// 最新の改定番号
        /// </summary>
        protected int revisionLastest = 0;

        /// <summary>
        /// 改定番号（表示ページ
        /// </summary>
        protected int revisionDisp = 0;

        /// <summary>
        /// カレント改定判定
        /// </summary>
        protected bool isCurrent = false;

        /// <summary>
        /// 編集判定
        /// </summary>
        protected bool isEditable = false;

        /// <summary>
        /// チェックアウト判定
        /// </summary>
        protected bool isCheckOutable = false;

        /// <summary>
        /// 文書詳細　画面状態（初期状態）
        /// </summary>
        protected GAMEN gamenMode = GAMEN.READ;

        /// <summary>
        /// 記番号PREVIEW中
        /// </summary>
        protected string recordIdDisp = null;

        /// <summary>
        /// チェックアウトユーザ名
        /// </summary>
        protected string checkoutUserName = null;

        /// <summary>
        /// 文書の更新状態
        /// </summary>
        protected int updStatus = 3;

        /// <summary>
        /// 更新状態退避
        /// </summary>
        protected string prvtProgress = "0";

        #endregion

        /// <summary>
        /// 属性用表データ
        /// </summary>
        protected DataTable propertiesDisp;

        /// <summary>
        /// ファイル一覧用データ
        /// </summary>
        protected DataTable fileListDisp;

        /// <summary>
        /// 改定履歴表示用データ
        /// </summary>
        protected DataTable recordRirekiDisp;

        /// <summary>
        /// 編集用ダイアログ
        /// </summary>
        protected G0004_Dialog propSub = null;

        /// <summary>
        /// PDFファイル名
        /// </summary>
        protected string pdfPath = "";

        /// <summary>
        /// TIFFページ
        /// </summary>
        protected int tiffCurPage = 0;

        /// <summary>
        /// 編集権限フラグ
        /// </summary>
        protected bool hasAuthority = false;

        /// <summary>
        /// 属性編集・更新判定（ダイアログ呼出）
        /// </summary>
        protected bool isUpdated = false;

        /// <summary>
        /// 画面起動時に表示したいタブのパス(タブ名)
        /// </summary>
        protected string currentTabName = "";

        /// <summary>
        /// WEB通信チェック結果
        /// </summary>
        public bool isShow = false;

        /// <summary>
        /// システム日時
        /// </summary>
        protected string _sysdate = "";

        /// <summary>
        /// 登録ファイルパス
        /// </summary>
        protected string[] fileList;

        /// <summary>
        /// 一時登録モード判定
        /// </summary>
        protected bool isRegisterMode = false;

        /// <summary>
        /// パラメータ属性グループID
        /// </summary>
        protected string paramZokuseiGroupId;

        /// <summary>
        /// パラメータフォルダID
        /// </summary>
        protected string paramFolderId;

        /// <summary>
        /// 呼出元へのメッセージID
        /// </summary>
        protected string preMessageId = null;

        /// <summary>
        /// 呼出元へのメッセージArgs
        /// </summary>
        protected string[] preMessageParams = null;

        /// <summary>
        /// 呼出元へのエラーリスト格納
        /// </summary>
        protected List<DmsRecordFile> preErrorList;

        /// <summary>
        /// PDFアクロバット
        /// </summary>
        protected AxAcroPDF Pdf_Thumbnail = null;

        /// <summary>
        /// 改定履歴取得完了判定
        /// </summary>
        protected bool isGetRirekiComp = false;

        #region 列属性

        /// <summary>
        /// 一覧の列情報
        ///   説明　：一覧の列情報を文書管理共通部で定義している
        ///           実際に使用する際はインスタンスメソッドを介してアクセスする
        /// </summary>
        private string[,] listConfAry = new string[14,6]
        {
            //項目名（LabelID)
            //列属性１
            //列幅
            //列属性2
            //文書管理共通部　COLUMNS　1つ目は列属性ID
            {LabelId.fileName.ToString(),       COLUMNS.FILE_NAME_DISP.ToString(),  "340" ,"0" ,"1","" },
            {LabelId.mainData.ToString()    ,   TBW_FILE.FILE_SHORTNAME.ToString()  ,"100" ,"0" ,"6", ""},
            {LabelId.revision.ToString()    ,   ""                                    ,"40" ,"1" ,"8"  ,LabelId.latest.ToString()  },
            {"" ,   ""                          ,"40" ,"1" ,"8"  ,LabelId.current.ToString()  },


            //項目名（LabelID)
            //列属性１
            //列幅
            //列属性2
            //文書管理共通部　COLUMNS　1つ目は列属性ID
            {LabelId.fileName.ToString(),           COLUMNS.FILE_NAME_DISP.ToString(),       "230","1","1",""},
            {LabelId.mainData.ToString(),   TBW_FILE.FILE_SHORTNAME.ToString(),      "100","1","6",""},
            { LabelId.date.ToString(),           COLUMNS.RIREKI_DATE.ToString(),          "110","2","1",""},
            { LabelId.revisionNo.ToString(),      COLUMNS.KAITEI_NO_DISP.ToString(),       "40","2","1",""},
            { LabelId.user.ToString(),           COLUMNS.TANTO_USER.ToString(),           "90","2","1",""},
            { LabelId.work.ToString(),           COLUMNS.PROC_NAIYO.ToString(),           "80","2","1",""},
            { LabelId.comment.ToString(),        COLUMNS.USER_COMMENT.ToString(),         "140","2","1",""},

            //項目名（LabelID)
            //列属性１
            //列幅
            //列属性2
            //文書管理共通部　COLUMNS　1つ目は列属性ID
            {LabelId.itemName.ToString(),       COLUMNS.ZOKUSEI_KOMOKU_NAME.ToString(),  "200","3","1",""   },
            {LabelId.valueTitle.ToString(),     COLUMNS.ZOKUSEI_VALUE.ToString(),        "200","3","1",""   },
            {LabelId.kyoutei.ToString(),        COLUMNS.LUMP.ToString(),                 "50","3","1",LabelId.kyoutei.ToString() }

        };
        #endregion

        #region 画面コントロール

        private System.ComponentModel.IContainer components = null;

        #endregion


        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected G0004_Property()
        {
            // Only builds the controls; a COMException here, raised while the embedded Acrobat
            // control is created, is caught so the form object still exists.
            try
            {

                InitializeComponent();
            }
            catch (COMException ex)
            {
                // isShow false tells the code that opens this form not to show it, and
                // IsErrorAdobeReader records that the PDF control failed.
                isShow = false;
                IsErrorAdobeReader = true;
                StecLogger.Fatal(ex.Message);
            }

        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="argRecordIdList">記番リスト</param>
        public G0004_Property(string[] argRecordIdList)
        {
            try
            {
                InitializeComponent();
                // Stores the caller's array reference as is; RequestLoadData later sends it
                // unchanged, even when it is null.
                _recordIdList = argRecordIdList;

                // Set to true before the Acrobat setup, so a COMException from that setup is
                // caught below and turns it back to false.
                isShow = true;

                // The Acrobat thumbnail control is created only when this option is on; otherwise
                // Pdf_Thumbnail stays null and any code using it has to allow for that.
                if (OptionSettings.IsUserAdobeControl())
                {
                    this.Pdf_Thumbnail = new AxAcroPDF();
                    this.Pnl_Thumbnail.Controls.Add(this.Pdf_Thumbnail);
                    this.Pdf_Thumbnail.Dock = DockStyle.Fill;
                    // EndInit is called after the control is added to the panel and docked, which
                    // finishes the ActiveX setup; a COMException thrown here is caught like one
                    // from InitializeComponent.
                    this.Pdf_Thumbnail.EndInit();
                }
            }
            catch (COMException ex)
            {
                isShow = false;
                IsErrorAdobeReader = true;
                StecLogger.Fatal(ex.Message);
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public G0004_Property(string[] argParams, string zokuseiGroupId, string folderId, bool isTempRegister)
        {
            try
            {
                InitializeComponent();
                // isTempRegister decides what argParams holds: false means file paths to register,
                // which the load step checks, and true means record IDs already registered
                // temporarily; both cases run in registration mode.
                if (!isTempRegister)
                {
                    this.fileList = argParams; //ロードイベントにてファイルチェックを行う。
                }
                else
                {
                    _recordIdList = argParams;
                }
                // Null IDs become empty strings, so RequestLoadData always sends a string value
                // for the group and folder parameters.
                paramZokuseiGroupId = zokuseiGroupId ?? string.Empty;
                paramFolderId = folderId ?? string.Empty;
                // This constructor always sets registration mode and never creates the Acrobat
                // thumbnail control, unlike the record-list constructor.
                isRegisterMode = true;
                isShow = true;


            }
            catch (COMException ex)
            {
                isShow = false;
                IsErrorAdobeReader = true;
                StecLogger.Fatal(ex.Message);
            }
        }

        /// <summary>
        /// 読込文書リスト
        /// </summary>
        public string[] RecordIds
        {
            get
            {
                // Returns the stored array itself, which is null when the form was opened in
                // registration mode with file paths.
                return _recordIdList;
            }
        }

        /// <summary>
        /// 呼出元へのメッセージID
        /// </summary>
        [Browsable(false)]
        public string PreMessageId
        {
            get
            {
                // Null before RequestLoadData runs, an empty string once it starts, then the
                // server's message ID if the post succeeds.
                return preMessageId;
            }
        }

        /// <summary>
        /// 呼出元へのメッセージArgs
        /// </summary>
        [Browsable(false)]
        public string[] PreMessageArgs
        {
            get
            {
                // An empty array after RequestLoadData resets it, replaced by the server's
                // arguments when the post succeeds.
                return preMessageParams;
            }
        }

        /// <summary>
        /// 呼出元へのエラーリスト格納
        /// </summary>
        [Browsable(false)]
        public List<DmsRecordFile> PreErrorList
        {
            get
            {
                // Null until RequestLoadData runs; after that it is a new empty list unless the
                // server response supplies error records.
                return preErrorList;
            }
        }
        /// <summary>
        /// PDF表示しているアクロバットがエラーの場合trueになります。
        /// トランスミッター、レシーバプロセスを起動しない、インストーラーを実行させないようにする
        /// </summary>
        public bool IsErrorAdobeReader { get; set; }

        #endregion

        /// <summary>
        /// ロードイベント
        /// </summary>
        private async void G0004_Property_LoadAfterInit(object sender, EventArgs e)
        {
            // 非フォーカス時の表示色設定
            G0004_Property_Spread_Common.ActiveSheet.OperationMode = OperationMode.Normal;
            // The same operation mode and inactive selection color are applied to all four spread
            // sheets, so every list looks the same when it is not focused.
            Spd_Rireki_Sheet1.OperationMode = OperationMode.Normal;
            Spd_FileMain_Sheet1.OperationMode = OperationMode.Normal;
            Spd_FileRelated_Sheet1.OperationMode = OperationMode.Normal;
            G0004_Property_Spread_Common.ActiveSheet.SelectionBackColor = Settings.NotActiveRowBackColor;
            Spd_Rireki_Sheet1.SelectionBackColor = Settings.NotActiveRowBackColor;
            Spd_FileMain_Sheet1.SelectionBackColor = Settings.NotActiveRowBackColor;
            Spd_FileRelated_Sheet1.SelectionBackColor = Settings.NotActiveRowBackColor;

            // The group combo and the tab handlers are detached before the screen is filled
            // (setData attaches the tab handler again once its pages are built), so selection
            // changes made while filling do not fire them. The group chosen in the combo is added
            // by the add buttons.
            Cmb_ZokuseiGroup.SelectedIndexChanged -= Cmb_ZokuseiGroup_SelectedIndexChanged;
            Tab_Property.SelectedIndexChanged -= Tab_Property_SelectedIndexChanged;

            // 想定外のエラー画面表示用処理
            await ShowProcBeforeMessageAsync(null);


            // Runs only after the awaited message step finishes, so isShow is false once loading
            // has completed.
            this.isShow = false;

        }
        /// <summary>
        /// 登録ファイルの事前チェック
        /// </summary>
        /// <returns>処理続行可否</returns>
        public bool PreCheckFile()
        {
            // In registration mode with file paths, the result depends on what checkInitFileList
            // leaves in fileList: for example, three paths that all fail the check leave a length
            // of 0, so the method returns false and clears isShow. In every other case, including
            // temporary registration where fileList is null, it returns true.
            bool isExecute = false;
            if (isRegisterMode && fileList != null)
            {
                //引数のファイルがなければエラー終了
                checkInitFileList();
                // fileList is read only after checkInitFileList has run, so the length counts the
                // files that remain after the check.
                if (fileList.Length > 0)
                {
                    isExecute = true;

                }
                else
                {
                    isExecute = false;
                    isShow = false;
                }
            }
            else
            {
                isExecute = true;

            }
            return isExecute;
        }


        /// <summary>
        /// web通信
        /// </summary>
        public virtual void RequestLoadData()
        {
            // All outputs are reset first, so a failed post leaves isShow false, an empty message
            // ID, empty arguments and an empty error list, not values left over from an earlier
            // call.
            isShow = false;
            preMessageId = "";
            preMessageParams = new string[0];
            preErrorList = new List<DmsRecordFile>();
            using (DmsWebRequest request = new DmsWebRequest(this))
            {
                request.WebAPI = CustomWebAPI.G0004_Property;
                request.ProcId = ProcDefine.procId_PropertyInit;
                request.ProcName = DmsLanguage.GetText(LabelId.proc_PropInit);
                request.Language = SystemVariable.ApplicationLanguage;
                // In registration mode, file paths and record IDs are each sent only when present;
                // the registration constructor sets just one of them, so one list goes with the
                // flag, group ID and folder ID.
                if (isRegisterMode)
                {
                    request.SetParams(JSON.RegisterModeFlg.ToString(), "1");
                    request.SetParams(JSON.ZokuseiGroupId.ToString(), paramZokuseiGroupId);
                    request.SetParams(JSON.FolderId.ToString(), paramFolderId);

                    if (fileList != null)
                    {
                        // Paths are sent in the form built by makeRegisterFileList, not as the raw
                        // array.
                        request.SetParams(JSON.FileList.ToString(), makeRegisterFileList(fileList));
                    }
                    if (_recordIdList != null)
                    {
                        request.SetParams(JSON.RecordIdList.ToString(), _recordIdList);
                    }
                }
                else
                {
                    // Outside registration mode, the record ID list is the only request parameter
                    // besides the fixed request settings.
                    request.SetParams(JSON.RecordIdList.ToString(), _recordIdList);
                }

                // The stopwatch spans the post and the deserialization of every result, and its
                // time is logged once the request is done.
                Stopwatch sw = new Stopwatch();
                sw.Start();
                Task<bool> taskDoPostAsync = request.DoPostAsync(true, "");
                // Reading Result blocks the calling thread until the post finishes, so this method
                // returns only after the data is loaded. A false result skips everything below and
                // keeps the reset values, with isShow false.
                if (taskDoPostAsync.Result)
                {
                    isShow = true;
                    // The message ID and arguments are copied even on success; a non-blank ID
                    // means the server returned a message instead of data, so no tables are read
                    // and isShow is set back to false.
                    preMessageId = request.ResMessageId;
                    preMessageParams = request.ResMessageArgs;
                    if (string.IsNullOrWhiteSpace(request.ResMessageId))
                    {
                        valueKbnMainList = request.DeserializeObject<DataTable>(G0004_Property.JSON.ValueKbnMainList.ToString());
                        valueKbnKanrenList = request.DeserializeObject<DataTable>(G0004_Property.JSON.ValueKbnKanrenList.ToString());
                        zokuseiGroupList = request.DeserializeObject<DataTable>(G0004_Property.JSON.ZokuseiGroupList.ToString());
                        kaiteiNoValueList = request.DeserializeObject<DataTable>(G0004_Property.JSON.KaiteiNoList.ToString());
                        rirekiKaiteiNoList = request.DeserializeObject<DataTable>(G0004_Property.JSON.RirekiKaiteiNoList.ToString());
                        _sysdate = request.DeserializeObject<string>(G0004_Property.JSON.Sysdate.ToString());
                        // The properties list is deserialized once and converted twice, once for
                        // the table that receives edit results and once for the table holding the
                        // displayed attributes.
                        List<Property> dmyProperty = request.DeserializeObject<List<Property>>(G0004_Property.JSON.PropertiesList.ToString());
                        propertiesListUpdate = this.ConvertToDataTable<Property>(dmyProperty);
                        propertiesListOrigin = this.ConvertToDataTable<Property>(dmyProperty);
                        // This replaces the empty error list created at the start with the error
                        // records from the server.
                        preErrorList = request.DeserializeObject<List<DmsRecordFile>>(JSON.ErrorRecords.ToString());
                        // The screen is hidden only when no properties came back and at least one
                        // error record did: 0 rows with 2 errors clears isShow, while 0 rows with
                        // 0 errors leaves it true.
                        if (this.propertiesListOrigin.Rows.Count == 0)
                        {
                            if (this.preErrorList.Count > 0)
                            {
                                this.isShow = false;
                            }
                        }
                    }
                    else
                    {
                        isShow = false;
                    }
                }
                sw.Stop();
                TimeSpan ts = sw.Elapsed;
                // Minutes, Seconds and Milliseconds are components of the TimeSpan, not totals:
                // 65.25 seconds logs as 1分 5秒 250ミリ秒, and any whole hours are not shown.
                StecLogger.Info($"WEBリクエストデータ取得 : {ts.Minutes}分 {ts.Seconds}秒 {ts.Milliseconds}ミリ秒");
            }
        }



    }
}

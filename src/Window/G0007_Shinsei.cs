/*
 * Drives the approval-request form, which is opened either for an existing request number (update)
 * or for a list of record numbers (new request). PreCheck must run first: it calls the web API
 * once, blocking until the reply arrives, and stores every table the form needs in fields (routes,
 * users, records, exclusion rules, status). The Load handler then runs initControl. That method
 * decides whether the form is editable, rebuilds recordIdList from the returned records, and calls
 * initGamen, which fills combos, the spread and, in update mode, the per-level approval status.
 * Load closes the form with a message when no route or no matching record came back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.Lock;
using DrawingManagementCommon.Option;
using DrawingManagementCommon.Zokusei;
using FarPoint.Win.Spread;
using Newtonsoft.Json.Linq;
using DrawingManagementCommon.Data;

namespace DrawingManagement.Window
{
    public partial class G0007_Shinsei : DmsBaseForm
    {
        /// <summary>
        /// Backing field for isRefresh; it starts false and nothing in this class sets it.
        /// </summary>
        protected bool _isRefresh = false;
        //パラメータ：整理番号
        protected string requestId;
        //現在の承認レベル
        protected string shoninLevel;
        //パラメータ：枝番リスト
        protected string[] recordIdList;
        /// <summary>
        /// shoninRouteList, userList and recordListData are replaced by PreCheck on a successful
        /// reply and stay null otherwise, so code that reads them must run after a successful
        /// PreCheck.
        /// </summary>
        protected DataTable shoninRouteList;
        protected DataTable userList;
        protected DataTable recordListData;

        /// <summary>
        /// Filled by PreCheck. initControl only grants editing when this list is non-null and
        /// non-empty, even for users with write access.
        /// </summary>
        private List<DmsHaitaItem> haitaList; // 配他ルールリスト
        //パラメータ：属性マスタ情報
        private List<ZokuseiKomoku> recordColumns;
        protected DataTable kbnMstList;

        /// <summary>
        /// Reset to "0" every time initControl runs.
        /// </summary>
        private String copyFlg;

        /// <summary>
        /// Stays false unless initControl finds write access and a non-empty exclusion rule list.
        /// initControlStatus and setShoninStatus combine it with the mode and the user's level to
        /// enable buttons.
        /// </summary>
        protected bool isEditable;

        protected ContextMenuStrip context; // スプレッド右クリックメニュー

        protected string[] selectedIds;

        protected List<DataRow> selectedRows;

        /// <summary>
        /// Set in PreCheck to pick which parameter is sent, and set again in initControl before the
        /// screen is built.
        /// </summary>
        protected MODE shinseiMode;

        /// <summary>
        /// These three hold the reply message and error list from PreCheck, so the caller can read
        /// them through the Pre* properties before showing the form.
        /// </summary>
        private string preMessageId;
        private string[] preMessageParams;
        private List<DmsRecordFile> preErrorList;

        /// <summary>
        /// Holds the whole JSON reply of the last successful PreCheck, or an empty object after a
        /// failed one.
        /// </summary>
        private JObject jsonResponce;

        /// <summary>
        /// One-row status table for an existing request, read by setShoninStatus. PreCheck resets
        /// it to an empty table before each call.
        /// </summary>
        protected DataTable shoninStatus;

        protected FlowLayoutPanel flowLayoutPanel1;
        protected DmsLabel Lbl_ShoninRoute;
        protected DmsLabel Lbl_RequestId;
        protected DmsTextBox Txt_RequestId;
        protected TableLayoutPanel Panel_ShoninList;
        protected DmsLabel Lbl_ShoninLv0;
        protected DmsLabel Lbl_ShoninLv1;
        protected DmsLabel Lbl_ShoninLv2;
        protected DmsLabel Lbl_ShoninLv3;
        protected DmsLabel Lbl_ShoninLv4;
        protected DmsLabel Lbl_ShoninLv5;
        protected DmsLabel Lbl_ShoninLv6;
        protected DmsLabel Lbl_ShoninLv7;
        protected DmsLabel Lbl_ShoninLv8;
        protected DmsLabel Lbl_ShoninLv9;
        protected DmsLabel Lbl_ShoninLv10;
        protected DmsComboBox Cmb_ShoninKbnLv2;
        protected DmsComboBox Cmb_ShoninKbnLv3;
        protected DmsComboBox Cmb_ShoninKbnLv4;
        protected DmsComboBox Cmb_ShoninKbnLv5;
        protected DmsComboBox Cmb_ShoninKbnLv6;
        protected DmsComboBox Cmb_ShoninKbnLv7;
        protected DmsComboBox Cmb_ShoninKbnLv8;
        protected DmsComboBox Cmb_ShoninKbnLv9;
        protected DmsComboBox Cmb_ShoninKbnLv10;
        protected DmsLabel Lbl_ShoninKbnLv0;
        protected DmsTextBox Txt_ShoninUserLv0;
        protected DmsSpread Spr_RecordList;
        protected SheetView Spr_RecordList_Sheet1;
        protected DmsLabel Lbl_ShoninStatusLv1;
        protected DmsLabel Lbl_ShoninStatusLv2;
        protected DmsLabel Lbl_ShoninStatusLv3;
        protected DmsLabel Lbl_ShoninStatusLv4;
        protected DmsLabel Lbl_ShoninStatusLv5;
        protected DmsLabel Lbl_ShoninStatusLv6;
        protected DmsLabel Lbl_ShoninStatusLv7;
        protected DmsLabel Lbl_ShoninStatusLv8;
        protected DmsLabel Lbl_ShoninStatusLv9;
        protected DmsLabel Lbl_ShoninStatusLv10;
        protected TableLayoutPanel tableLayoutPanel1;
        protected DmsCheckbox Chk_RegisterShoninRoute;
        protected DmsLabel Lbl_ShoninCommentLv0;
        protected DmsLabel Lbl_ShoninCommentLv1;
        protected DmsLabel Lbl_ShoninCommentLv2;
        protected DmsLabel Lbl_ShoninCommentLv3;
        protected DmsLabel Lbl_ShoninCommentLv4;
        protected DmsLabel Lbl_ShoninCommentLv5;
        protected DmsLabel Lbl_ShoninCommentLv6;
        protected DmsLabel Lbl_ShoninCommentLv7;
        protected DmsLabel Lbl_ShoninCommentLv8;
        protected DmsLabel Lbl_ShoninCommentLv9;
        protected DmsLabel Lbl_ShoninCommentLv10;
        protected DmsLabel Lbl_ShoninTimeLv0;
        protected DmsLabel Lbl_ShoninTimeLv1;
        protected DmsLabel Lbl_ShoninTimeLv2;
        protected DmsLabel Lbl_ShoninTimeLv3;
        protected DmsLabel Lbl_ShoninTimeLv4;
        protected DmsLabel Lbl_ShoninTimeLv5;
        protected DmsLabel Lbl_ShoninTimeLv6;
        protected DmsLabel Lbl_ShoninTimeLv7;
        protected DmsLabel Lbl_ShoninTimeLv8;
        protected DmsLabel Lbl_ShoninTimeLv9;
        protected DmsLabel Lbl_ShoninTimeLv10;
        protected DmsLabel Lbl_ShoninTime;
        protected FlowLayoutPanel flowLayoutPanel3;
        protected DmsTextBox Txt_ShoninRouteName;
        protected DmsButton Btn_Copy;
        protected DmsButton Btn_Clear;
        protected DmsComboAutoComplete Cmb_ShoninRoute;
        protected DmsLabel Lbl_Comment;
        protected DmsTextBox Txt_ShoninComment;
        protected FlowLayoutPanel flowLayoutPanel2;
        protected DmsButton Btn_Request;
        protected DmsButton Btn_CancelShinsei;
        protected DmsButton Btn_Approval;
        protected DmsButton Btn_Remand;
        protected DmsButton Btn_Cancel;
        protected DmsLabel dmsLabel4;
        protected DmsLabel dmsLabel3;
        protected DmsLabel dmsLabel2;
        protected DmsLabel dmsLabel1;
        protected DmsComboBox Cmb_ShoninKbnLv1;
        protected DmsComboAutoComplete Cmb_ShoninUserLv1;
        protected DmsComboAutoComplete Cmb_ShoninUserLv2;
        protected DmsComboAutoComplete Cmb_ShoninUserLv3;
        protected DmsComboAutoComplete Cmb_ShoninUserLv4;
        protected DmsComboAutoComplete Cmb_ShoninUserLv5;
        protected DmsComboAutoComplete Cmb_ShoninUserLv6;
        protected DmsComboAutoComplete Cmb_ShoninUserLv7;
        protected DmsComboAutoComplete Cmb_ShoninUserLv8;
        protected DmsComboAutoComplete Cmb_ShoninUserLv9;
        protected DmsComboAutoComplete Cmb_ShoninUserLv10;
        private IContainer components = null;

        public G0007_Shinsei()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 作成元用コンストラクタ
        /// </summary>
        /// <param name="a_requestId">整理番号</param>
        public G0007_Shinsei(string a_requestId)
        {
            // Passing a request number makes PreCheck send REQUEST_ID when the mode is UPDATE.
            this.requestId = a_requestId;
            InitializeComponent();
        }

        /// <summary>
        /// 作成先用コンストラクタ
        /// </summary>
        /// <param name="a_recordIdList">枝番リスト</param>
        public G0007_Shinsei(string[] a_recordIdList)
        {
            // Passing record numbers makes PreCheck send RECORD_ID_LIST. Load later compares this
            // count with the rows returned.
            this.recordIdList = a_recordIdList;
            InitializeComponent();
        }


        /// <summary>
        /// Shown in the designer's property grid. The other public properties below are hidden from
        /// it.
        /// </summary>
        [Browsable(true), Category("Example Drawing System"), Description("呼び出し元画面を再描画する必要があるかどうか")]
        public bool isRefresh
        {
            get
            {
                return _isRefresh;
            }
        }

        [Browsable(false)]
        public string PreMessageId
        {
            get
            {
                return preMessageId;
            }
        }
        [Browsable(false)]
        public string[] PreMessageArgs
        {
            get
            {
                return preMessageParams;
            }
        }
        [Browsable(false)]
        public List<DmsRecordFile> PreErrorList 
        {
            get 
            { 
                return preErrorList; 
            } 
        }

        /// <summary>
        /// Returns false only when both inputs are missing: a blank request number and a null or
        /// empty record list. One of the two is enough to proceed.
        /// </summary>
        public bool PreArgsCheck()
        {
            if (string.IsNullOrWhiteSpace(requestId) && (recordIdList == null ||  recordIdList.Length == 0))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Resetting all result fields first means a failed or rejected call leaves empty defaults
        /// instead of data from a previous call.
        /// </summary>
        public virtual void PreCheck()
		{
            preMessageId = "";
            preMessageParams = null;
            preErrorList = new List<DmsRecordFile>();
            jsonResponce = new JObject();
            shoninStatus = new DataTable();

            try
            {
                using (var req = new DmsWebRequest(this))
                {

                    req.WebAPI = WebAPIDefine.G0007_SHINSEI;
                    req.ProcId = ProcDefine.G0007_SHINSEI_INIT;
                    req.Language = SystemVariable.ApplicationLanguage;
                    req.ProcName = DmsLanguage.GetText(LabelId.I00_LABEL_SHINSEISHOSAI);

                    // The mode has to be known before the parameters are set, because it decides
                    // whether the request number or the record list is sent.
                    shinseiMode = getShinseiMode();

                    // Sends "1" when the current user has read-only access and "0" otherwise, so
                    // the server can shape its reply.
                    req.SetParams("IS_READONLY", isAccessReadOnly() ? "1" : "0");
                    //更新の場合→整理番号を渡す
                    if (shinseiMode == MODE.UPDATE)
                    {
                        req.SetParams("REQUEST_ID", requestId);
                    }
                    //上記以外→枝番リストを渡す
                    else
                    {
                        req.SetParams("RECORD_ID_LIST", recordIdList);
                    }
                    // 複数承認のリンク有無
                    req.SetParams("LINK_BULK_APPROVAL", OptionSettings.IsLinkBlukApproval() ? "1" : "0");

                    // Reading task.Result blocks the calling thread until the web request
                    // completes, so PreCheck returns only after the fields are filled.
                    var task = req.DoPostAsync();
                    if (task.Result == true)
                    {
                        this.preMessageId = req.ResMessageId;
                        this.preMessageParams = req.ResMessageArgs;
                        // Each list or table is deserialized from its own named key of the reply.
                        // The JSON enum supplies the key names.
                        this.preErrorList = req.DeserializeObject<List<DmsRecordFile>>(JSON.ErrorList.ToString());
                        this.haitaList = req.DeserializeObject<List<DmsHaitaItem>>(JSON.HaitaList.ToString());
                        this.kbnMstList = req.DeserializeObject<DataTable>(JSON.KbnMstList.ToString());
                        this.recordColumns = req.DeserializeObject<List<ZokuseiKomoku>>(JSON.ColumnsInfoList.ToString());
                        this.userList = req.DeserializeObject<DataTable>(JSON.UserList.ToString());
                        this.shoninRouteList = req.DeserializeObject<DataTable>(JSON.ShoninRouteList.ToString());
                        this.recordListData = req.DeserializeObject<DataTable>(JSON.RecordListData.ToString());
                        this.jsonResponce = req.ResJson;
                        this.shoninStatus = req.DeserializeObject<DataTable>(JSON.ShoninStatus.ToString());

                    }
                    else
                    {
                        // On failure only a non-blank message is kept. The tables stay as reset
                        // above, so shoninRouteList and the others remain null.
                        if (!String.IsNullOrWhiteSpace(req.ResMessageId))
                        {
                            this.preMessageId = req.ResMessageId;
                            this.preMessageParams = req.ResMessageArgs;
                        }
                    }
                }
            }
            catch(Exception )
            {
                throw;
            }
        }
        #region EVENT
        /// <summary>
        /// 申請画面初期化処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void G0007_Shinsei_Load(object sender, EventArgs e)
        {
            // 呼び出し元から渡された枝番リスト（initControlで再構築される前の値）
            string[] requestedIdList = recordIdList;
            // The caller's list is saved first because initControl overwrites recordIdList with
            // the IDs of the rows the server returned.
            initControl();

            // 申請可能な申請ルートが1つもない時
            if (shoninRouteList.Rows.Count == 0 && shinseiMode == MODE.NEW)
            {
                _ = ShowMessageBox("818");
                this.Close();
                return;
            }

            // 対象申請が存在しない時
            if ((shinseiMode == MODE.UPDATE && (recordListData == null || recordListData.Rows.Count == 0)) ||
                        (shinseiMode != MODE.UPDATE && requestedIdList.Length != recordListData.Rows.Count))
            {
                _ = ShowMessageBox("308");
                this.Close();
                return;
            }
        }
        #endregion


        // コントロール初期化処理
        private void initControl()
        {
            // Unlike the other form state, copyFlg is reset at the start of every initialization.
            copyFlg = "0";

            //ラベルの初期化
            initLabel();

            //スプレッドの初期化
            initSpread();

            //スプレッド右クリックメニューの初期化
            initContext();

            shinseiMode = getShinseiMode();

            //// 操作可能な状態にセットする
            SetEnabled(true);
            // Editing starts disallowed. Only the branch below, which needs write access and a
            // non-empty exclusion rule list, can enable it.
            isEditable = false;
            // 書き込み権限がある場合
            if (isAccessWritable())
            {
                //パラメータ：配他ルールリスト
                if (haitaList != null && haitaList.Count > 0)
                {
                    // 更新の場合
                    if (shinseiMode == MODE.UPDATE)
                    {
                        // 配他ルールをセットする
                        SetHaitaList(haitaList);
                        // 序列に対する操作が可能な場合、フォームの編集可否に反映
                        isEditable = isHaitaEditable();
                    }
                    // 新規の場合は、配他ルール上編集不可となることはないので、
                    // 編集可とする
                    else
                    {
                        isEditable = true;
                    }
                }
            }
            // Re-enables every child control of the spread, whatever SetEnabled did above.
            foreach (Control ctrl in Spr_RecordList.Controls)
            {
                ctrl.Enabled = true;
            }

            // Replaces the ID list with the RECORD_ID column of the returned rows, in row order,
            // so later steps work only with records the server found.
            if (this.recordListData != null)
            {
                this.recordIdList = this.recordListData.Rows
                .OfType<DataRow>()
                .Select(k => k[PARAMETERS.RECORD_ID.ToString()].ToString())
                .ToArray();
            }

            // 画面内の初期化
            initGamen(shinseiMode);

        }
        #region ============ 初期化処理 画面情報取得用 ============
        protected virtual void initLabel()
        {
            this.Lbl_ShoninLv0.Text = DmsLanguage.GetText(LabelId.G7_LBL_SHONIN_LV0);
            this.Lbl_ShoninLv1.Text = DmsLanguage.GetText(LabelId.G7_LBL_SHONIN_LV1);
            this.Lbl_ShoninLv2.Text = DmsLanguage.GetText(LabelId.G7_LBL_SHONIN_LV2);
            this.Lbl_ShoninLv3.Text = DmsLanguage.GetText(LabelId.G7_LBL_SHONIN_LV3);
            this.Lbl_ShoninLv4.Text = DmsLanguage.GetText(LabelId.G7_LBL_SHONIN_LV4);
            this.Lbl_ShoninLv5.Text = DmsLanguage.GetText(LabelId.G7_LBL_SHONIN_LV5);
            this.Lbl_ShoninLv6.Text = DmsLanguage.GetText(LabelId.G7_LBL_SHONIN_LV6);
            this.Lbl_ShoninLv7.Text = DmsLanguage.GetText(LabelId.G7_LBL_SHONIN_LV7);
            this.Lbl_ShoninLv8.Text = DmsLanguage.GetText(LabelId.G7_LBL_SHONIN_LV8);
            this.Lbl_ShoninLv9.Text = DmsLanguage.GetText(LabelId.G7_LBL_SHONIN_LV9);
            this.Lbl_ShoninLv10.Text = DmsLanguage.GetText(LabelId.SHONIN_LV10);
            this.Chk_RegisterShoninRoute.Text = DmsLanguage.GetText(LabelId.APPLY_ADD);
        }

        /// <summary>
        /// スプレッド初期化
        /// </summary>
        protected virtual void initSpread() 
        {
            // The sheet is fully cleared and reconfigured here, so calling this again starts from
            // an empty sheet.
            Spr_RecordList.InitializeSpread();

            SheetView sheet = Spr_RecordList.ActiveSheet;
            // スプレッド初期化
            sheet.ClearRange(0, 0, sheet.Rows.Count, sheet.Columns.Count, false);
            // 左側ヘッダー非表示
            sheet.RowHeader.Visible = false;
            // 列の自動生成しない
            sheet.AutoGenerateColumns = false;

            // Row mode makes clicks select whole rows rather than single cells.
            sheet.OperationMode = FarPoint.Win.Spread.OperationMode.RowMode;

            //フィルタリング可能
            sheet.AutoFilterMode = FarPoint.Win.Spread.AutoFilterMode.EnhancedContextMenu;

            //左上コーナー見出しセルの選択状態のため、
            //　列見出し行の背景色・枠線の色を設定
            Spr_RecordList.PaintSelectionHeader = false;
            // Every colour slot of the header renderer uses system control colours except one,
            // which uses ControlDark. With visual styles turned off, the header keeps these
            // colours instead of the theme's selection colours.
            FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer cenderer =
                new FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer(System.Drawing.SystemColors.Control,
                System.Drawing.SystemColors.Control, System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.Control,
                System.Drawing.SystemColors.Control, System.Drawing.SystemColors.Control, false);
            cenderer.VisualStyles = FarPoint.Win.VisualStyles.Off;
            sheet.ColumnHeader.DefaultStyle.Renderer = cenderer;

        }

        /// <summary>
        /// スプレッドのコンテキストメニュー初期化
        /// </summary>
        protected virtual void initContext()
        {
            //一覧のコンテキストメニューを定義
            context = new System.Windows.Forms.ContextMenuStrip();

            //プロパティ
            context.Items.Add(DmsLanguage.GetText(LabelId.PROPERTY), null, openProperty);


            //PDF
            ToolStripMenuItem itemPDF = new ToolStripMenuItem();
            itemPDF.Text = DmsLanguage.GetText(LabelId.S2_CONTEXT_PDF);
            itemPDF.DropDownItems.Add(DmsLanguage.GetText(LabelId.OPEN), null, new EventHandler(menuOpenPDF_Click));
            context.Items.Add(itemPDF);

            // context_opening runs before each display of the menu, so it can adjust the items for
            // the current selection.
            context.Opening += new System.ComponentModel.CancelEventHandler(context_opening);
        }

        /// <summary>
        /// コントロール初期化
        /// </summary>
        /// <param name="mode"></param>
        protected virtual void initGamen(MODE mode)
        {
            //コンボボックスの初期化

            initComboBox();

            //画面(ラベル、コンボボックス)の初期化
            initControlStatus(mode);

            //レコードスプレッドの初期化
            setSpread(this.recordListData);

            //入力不可の項目
            //整理番号
            Txt_RequestId.ReadOnly = true;
            //申請者
            Txt_ShoninUserLv0.ReadOnly = true;

            // setShoninStatus runs last, so the approval, remand and cancel button states it sets
            // override the hidden state that initControlStatus applied. New requests only show the
            // current user as requester.
            if (mode == MODE.UPDATE)
            {
                setShoninStatus();
            }
            else
            {
                Txt_ShoninUserLv0.Text = UserInfo.GetInstance().UserName;
            }
        }

        /// <summary>
        /// 画面初期表示設定(確認ルートを入力可にするかどうか)
        /// </summary>
        protected virtual void initControlStatus(MODE mode)
        {
            // Route and status displays are cleared before visibility is set, so no values from an
            // earlier display remain.
            clearShoninRoute();
            clearStatus();
            Txt_RequestId.Text = null;

            // The route picker, request button, copy and clear buttons, and comment box appear
            // only for a new request on an editable form. In update mode they are always hidden.
            bool editable = mode == MODE.NEW && isEditable;
            // The chained assignment gives each listed property the same editable value.
            Lbl_ShoninRoute.Visible = Cmb_ShoninRoute.Visible = Cmb_ShoninRoute.Enabled = Btn_Request.Visible = Btn_Request.Enabled = editable;
            Btn_Copy.Visible = Btn_Clear.Visible = Btn_Clear.Enabled = Chk_RegisterShoninRoute.Visible = Chk_RegisterShoninRoute.Enabled = Txt_ShoninRouteName.Visible = Txt_ShoninComment.Visible = Txt_ShoninComment.Enabled = Lbl_Comment.Visible = editable;
            initShoninListControl(editable);

            //申請取消、承認、差戻ボタンを非表示・無効化
            Btn_CancelShinsei.Visible = Btn_CancelShinsei.Enabled = Btn_Approval.Visible = Btn_Remand.Visible = Btn_Approval.Enabled = Btn_Remand.Enabled = false;

            //コピーボタンを無効化
            Btn_Copy.Enabled = false;

        }

        /// <summary>
        /// 申請者情報の初期表示設定
        /// </summary>
        protected virtual void setShoninStatus()
        {
            // With no status row, the screen keeps the hidden buttons and empty level fields set
            // by initControlStatus.
            DataTable shoninStatus = this.shoninStatus;
            if(shoninStatus == null || shoninStatus.Rows.Count == 0)
            {
                return;
            }

            // Only the first row is read. It holds the requester plus ten sets of level columns
            // suffixed 1 to 10, and every one of those columns must exist, or the indexer throws.
            DataRow infoRow = shoninStatus.Rows[0];

            string shoninUser = infoRow[PARAMETERS.REQUEST_USER.ToString()].ToString();

            string userId = UserInfo.GetInstance().UserId;

            // Compares the requester with the logged-in user's ID by exact, case-sensitive string
            // equality.
            bool isShoninUser = userId.Equals(shoninUser);

            Txt_RequestId.Text = requestId;

            //申請者の表示
                DataRow requestUser = getUser(shoninUser);
                if(requestUser != null)
                {
                    Txt_ShoninUserLv0.Text = requestUser[PARAMETERS.USER_NAME.ToString()].ToString();
                }

            Lbl_ShoninCommentLv0.Text = infoRow[PARAMETERS.SHONIN_COMMENT.ToString()].ToString();
            Lbl_ShoninTimeLv0.Text = infoRow[PARAMETERS.REQUEST_DATE.ToString()].ToString();

            //確認ルート1～10の情報
            for (int i = 0; i < 10; i++)
            {
                int keyNum = i + 1;
                // Control names are built from the level number, so the panel must contain
                // controls named exactly Lbl_ShoninStatusLvN and so on. Find(...)[0] throws when a
                // name is missing.
                string lblStatusKey = "Lbl_ShoninStatusLv" + keyNum;
                string cmbKbnKey = "Cmb_ShoninKbnLv" + keyNum;
                string cmbUserKey = "Cmb_ShoninUserLv" + keyNum;
                string lblCommentKey = "Lbl_ShoninCommentLv" + keyNum;
                string lblTimeKey = "Lbl_ShoninTimeLv" + keyNum;

                //値の取得
                string stat = "STATUS_LV" + keyNum;
                string kbn = "SHONIN_KBN_LV" + keyNum;
                string user = "SHONIN_USER_ID_LV" + keyNum;
                string comment = "SHONIN_COMMENT_LV" + keyNum;
                string time = "SHONIN_TIME_LV" + keyNum;
                // A level whose SHONIN_KBN value is blank is skipped, so its controls keep the
                // cleared state. Routes shorter than ten levels leave the later rows empty.
                if (!string.IsNullOrWhiteSpace(infoRow[kbn].ToString()))
                {
                    //申請ルート情報
                    string statusCode = infoRow[stat].ToString();
                    string comm = infoRow[comment].ToString();
                    string timm = infoRow[time].ToString();   

                    // Status code "1" marks a level still waiting for action. setStatusControl
                    // maps "2" and "3" to images.
                    bool isProcess = "1".Equals(statusCode);
                    // True when the logged-in user is the approver assigned to this level,
                    // whatever the level's status.
                    bool isCurrentShoninLevel = userId.Equals(infoRow[user].ToString());

                    var control = (DmsLabel)Panel_ShoninList.Controls.Find(lblStatusKey, true)[0];
                    var kbnControl = (DmsComboBox)Panel_ShoninList.Controls.Find(cmbKbnKey, true)[0];
                    var userControl = (DmsComboBox)Panel_ShoninList.Controls.Find(cmbUserKey, true)[0];
                    var commentControl = (DmsLabel)Panel_ShoninList.Controls.Find(lblCommentKey, true)[0];
                    var timeControl = (DmsLabel)Panel_ShoninList.Controls.Find(lblTimeKey, true)[0];

                    //画面表示
                    kbnControl.SelectedValue = infoRow[kbn].ToString();
                    userControl.SelectedValue = infoRow[user].ToString();
                    setStatusControl(control, statusCode);
                    commentControl.Text = comm;
                    timeControl.Text = timm;

                    // Level 1 decides the cancel button. It is shown only while level 1 is pending
                    // and the viewer is the requester, and enabled only when the form is also
                    // editable.
                    if (i == 0)
                    {
                        //承認依頼者＋承認待ちの場合
                        if (isProcess && isShoninUser)
                        {
                            Btn_CancelShinsei.Visible = true;
                            Btn_CancelShinsei.Enabled = isEditable;
                        }
                        else
                        {
                            Btn_CancelShinsei.Hide();
                        }
                    }

                    //申請中の場合
                    if (isProcess)
                    {
                        //承認・差戻ボタンの表示
                        Btn_Remand.Visible = Btn_Approval.Visible = isCurrentShoninLevel;
                        // Approve and remand are shown for the pending level's approver but
                        // enabled only if the form is editable. When several levels are pending,
                        // the last one in the loop decides, and shoninLevel ends with that level's
                        // number (for example "3").
                        Txt_ShoninComment.Visible = Txt_ShoninComment.Enabled = Lbl_Comment.Visible = Btn_Approval.Enabled = Btn_Remand.Enabled = isCurrentShoninLevel && isEditable;

                        //差戻用に承認レベルを保持しておく
                        this.shoninLevel = keyNum.ToString();
                    }
                }

            }
        }


        /// <summary>
        /// ユーザー検索
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        protected DataRow getUser(string userId)
        {
            // Returns null when no user list was loaded, so callers must check the result before
            // use.
            if(userList == null || userList.Rows.Count == 0)
            {
                return null;
            }
            // Single quotes are doubled because the ID is embedded in a DataTable.Select filter
            // string. For example, a'b becomes USER_ID = 'a''b'. A null ID is searched as an empty
            // string.
            string escapedUserId = (userId ?? string.Empty).Replace("'", "''");
            DataRow[] filterRows = this.userList.Select(PARAMETERS.USER_ID.ToString() + " = '" + escapedUserId + "'");
            // When several rows share the ID, the first one in table order is returned.
            return filterRows.Length > 0 ? filterRows.First() : null;
        }

        /// <summary>
        /// 確認ルートのステータス表示設定
        /// </summary>
        /// <param name="control"></param>
        /// <param name="value"></param>
        private void setStatusControl(DmsLabel control, string value)
        {
            // Only codes "1", "2" and "3" change the label. Any other value, including an empty
            // string, leaves it untouched.
            switch (value)
            {
                case "1":
                    //申請中
                    control.AutoSize = true;
                    control.Text = DmsLanguage.GetText(LabelId.APPLY);
                    break;
                case "2":
                    //承認済み
                    control.Width = 24;
                    control.Image = global::DrawingManagement.Properties.Resources.approval_stamp;
                    break;
                case "3":
                    //差戻
                    control.Image = global::DrawingManagement.Properties.Resources.alert;
                    control.Width = 20;
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}

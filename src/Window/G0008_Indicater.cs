/*
 * Drives the search screen for progress records. When the form loads, the caller's prm* values are
 * copied into the date pickers and status checkboxes. initControl then posts an Initialize request
 * to the G0008_Indicator web API with the program, date range and status list. On message E0010 or
 * S0004 it fills the program combo, builds the spread columns from the returned column info, binds
 * the progress list and sets isShow. Otherwise isShow stays false and the Shown handler closes the
 * window. The search button repeats the request with the Select proc id, after validating the
 * dates, and rebinds only the rows. Status codes 0, 1, 2, 3 and 9 map to the five checkboxes in
 * both directions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using FarPoint.Win.Spread;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon;
using DrawingManagementCommon.Common;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.Validation;
using Zokusei = DrawingManagementCommon.Zokusei;

namespace DrawingManagement.Window
{
    public partial class G0008_Indicater : DmsBaseForm
    {
        /// <summary>
        /// Written only by initControl during Load and read by G0008_Indicater_Shown. It becomes
        /// true only when the initialize response carries E0010 or S0004, so any other outcome ends
        /// with the window closing as soon as it is shown.
        /// </summary>
        private bool isShow = false;
        /// <summary>
        /// リクエスト・レスポンスのパラメータキー
        /// </summary>
        private enum REQ_PARAMS
        {
            /// <summary>
            /// メッセージID
            /// </summary>
            MessegeId,

            /// <summary>
            /// メッセージ引数
            /// </summary>
            MessegeArgs,

            /// <summary>
            /// exe実行プログラム一覧
            /// </summary>
            ProgramList,

            /// <summary>
            /// ｽﾌﾟﾚｯﾄﾞｺﾝﾄﾛｰﾙの列情報リスト
            /// </summary>
            ColumnsInfoList,

            /// <summary>
            /// 進捗一覧
            /// </summary>
            ProgressList
        }
        /// <summary>
        /// 進捗検索条件：指定KEY：実行プログラム
        /// </summary>
        public string prmProgram { get; set; }
        /// <summary>
        /// 進捗検索条件：指定KEY：ステータス
        /// </summary>
        public string prmStatus { get; set; }
        /// <summary>
        /// 進捗検索条件：指定KEY：取込日時FROM
        /// </summary>
        public string prmTonyuDtFrom { get; set; }
        /// <summary>
        /// 進捗検索条件：指定KEY：取込日時TO
        /// </summary>
        public string prmTonyuDtTo { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public G0008_Indicater()
        {
            // Besides building the controls, this attaches the Load, Shown and search-button Click
            // handlers that run the rest of this class.
            InitializeComponent();
        }

        /// <summary>
        /// プログラム起動時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void G0008_Indicater_Load(object sender, EventArgs e)
        {
            // The order matters. setInitSearchParameter must run before initControl, because
            // initControl reads the date pickers' Text and, through setSearchStatus, the checkbox
            // states to build the first request.
            try
            {
                //checkboxに多言語ラベルID情報を設定
                initCheckBox();

                // 初期表示時に受取った検索条件を入力
                setInitSearchParameter();

                // メッセージエリアをクリアする
                resetStatusTxt();

                // 画面の初期化
                initControl();
            }
            catch (Exception ex)
            {
                // Any exception from the steps above is reported with the user id and form name.
                // If it happens before isShow is set, isShow stays false and the Shown handler
                // closes the window.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 画面初期化
        /// </summary>
        private void initControl()
        {
            // The request object is disposed when this block ends, after the response has been
            // read.
            using (var req = new DmsWebRequest(this))
            {
                req.WebAPI = CustomWebAPI.G0008_Indicator;
                // Initialize makes the server return the program list and column definitions as
                // well as the progress rows. The search button uses Select and reads only the
                // rows.
                req.ProcId = ProcDefine.Initialize;
                req.Language = SystemVariable.ApplicationLanguage;
                req.ProcName = Btn_Search.Text;
                // A null prmProgram is sent as an empty string. The local is reused below as the
                // value to select in the combo.
                string program = prmProgram ?? "";
                req.SetParams(TBW_RECORD_PROGRESS.EXE_PROGRAM.ToString(), program);
                // The parameter keys are the ADD_DATETIME column name with _FROM and _TO appended.
                // An empty picker sends an empty string.
                req.SetParams(TBW_RECORD_PROGRESS.ADD_DATETIME.ToString() + "_FROM", this.Dat_TonyuDateFrom.Text);
                req.SetParams(TBW_RECORD_PROGRESS.ADD_DATETIME.ToString() + "_TO", this.Dat_TonyuDateTo.Text);

                //ステータスの検索をする状況の設定
                setSearchStatus(req);

                // サーバと通信して結果を受け取る
                bool result = req.DoPostAsync(true).Result;

                // 成功
                if (result)
                {
                    // Only these two message ids count as a result worth showing. Any other id, or
                    // a failed post, leaves isShow false.
                    switch (req.ResMessageId)
                    {
                        case "E0010":
                        case "S0004":
                            {
                                // ウインドウを表示
                                this.isShow = true;

                                //exe実行ﾌﾟﾛｸﾞﾗﾑ対象区分IDを持ってくる
                                if (req.ResJson.ContainsKey(REQ_PARAMS.ProgramList.ToString()))
                                {
                                    // The program list is deserialized here only to count its
                                    // rows. The combo itself is filled from the same JSON by
                                    // setKubunList below.
                                    DataTable dt = Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(req.ResJson[REQ_PARAMS.ProgramList.ToString()].ToString());
                                    //コンボボックスに複数アイテムがない時は最初の空白要素を消す
                                    if (dt.Rows.Count == 1)
                                    {
                                        // With exactly one program, the leading blank entry is
                                        // dropped. The selection is forced to the description of
                                        // BATCH_ID.B07001_OUTLOG_OUTPUT, which overrides any
                                        // prmProgram. With zero or several rows, the blank stays
                                        // and the passed-in program, or "", is selected.
                                        Cmb_ExeProgram.FirstBlank = false;
                                        program = EnumUtility.GetDescription(DmsCommonConstValue.BATCH_ID.B07001_OUTLOG_OUTPUT);
                                    }
                                }

                                // 実行ﾌﾟﾛｸﾞﾗﾑセット
                                Cmb_ExeProgram.setKubunList(REQ_PARAMS.ProgramList.ToString(), req.ResJson);
                                // バッチIDをコンボボックスに入れます
                                Cmb_ExeProgram.SelectedValue = program;

                                // ｽﾌﾟﾚｯﾄﾞｺﾝﾄﾛｰﾙの初期化
                                initSpread(req.DeserializeObject<List<Zokusei.ZokuseiKomoku>>(REQ_PARAMS.ColumnsInfoList.ToString()));
                                // 一覧のバインド
                                setSpread(req.DeserializeObject<DataTable>(REQ_PARAMS.ProgressList.ToString()));
                                SetEnabled(true, false);
                            }
                            break;
                        // For any other message id, nothing from the response is applied to the
                        // controls.
                        default:
                            {
                                // ウインドウを非表示
                                this.isShow = false;
                            }
                            break;
                    }
                }
                else
                {
                    // ウインドウを非表示
                    this.isShow = false;
                }
            }
        }

        /// <summary>
        /// Checkboxに多言語ラベルIDを設定
        /// </summary>
        private void initCheckBox()
        {
            // The designer sets no text on these checkboxes, so their captions come from the
            // language table at load time.
            Chk_WaitProcess.Text = (DmsLanguage.GetText(LabelId.LLABEL_00329));//待機中
            Chk_Running.Text = (DmsLanguage.GetText(LabelId.LLABEL_00210));//実行中
            Chk_Complete.Text = (DmsLanguage.GetText(LabelId.LLABEL_00085));//正常
            Chk_OutOfScope.Text = (DmsLanguage.GetText(LabelId.LLABEL_00181));//対象外
            Chk_Error.Text = (DmsLanguage.GetText(LabelId.LLABEL_00106));//異常
        }

        /// <summary>
        /// ｽﾌﾟﾚｯﾄﾞｺﾝﾄﾛｰﾙの初期化
        /// </summary>
        /// <param name="columnsInfoList">列情報</param>
        private void initSpread(List<Zokusei.ZokuseiKomoku> columnsInfoList)
        {
            // ｱｸﾃｨﾌﾞシートの切り替え
            SheetView sheet = this.Spr_Result.ActiveSheet;
            // 初期状態のクリア処理
            sheet.ClearRange(0, 0, sheet.Rows.Count, sheet.Columns.Count, false);
            // ClearRange empties any existing cell contents before the column count is reset to
            // match the server's column list.
            sheet.RowHeader.Visible = false;

            // 列の設定
            sheet.ColumnCount = columnsInfoList.Count;
            // 単一行選択
            sheet.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
            // 列の自動生成を行わない
            sheet.AutoGenerateColumns = false;
            // 列ヘッダのビジュアルスタイルを無効にする
            sheet.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            // 選択ヘッダを強調表示しない
            Spr_Result.PaintSelectionHeader = false;
            // 列ヘッダのレンダラー設定
            FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer renderer = new FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer(SystemColors.Control, SystemColors.Control, SystemColors.ControlDark, SystemColors.Control, SystemColors.Control, SystemColors.Control, false);
            // Visual styles are turned off on the renderer as well as on the header style, so the
            // header cells use the supplied system colours instead of themed drawing.
            renderer.VisualStyles = FarPoint.Win.VisualStyles.Off;
            sheet.ColumnHeader.DefaultStyle.Renderer = renderer;

            // 列情報のループ
            int colCounter = 0;
            // Each entry in list order becomes column colCounter: cell type, bound field
            // ZOKUSEI_KOMOKU_ID, header text and width. For example, a list of three entries gives
            // columns 0 to 2. With AutoGenerateColumns off, a DataTable bound later shows only
            // fields whose names match these ids.
            foreach (Zokusei.ZokuseiKomoku columnInfo in columnsInfoList)
            {
                // ｾﾙﾀｲﾌﾟ設定
                sheet.Columns[colCounter].CellType = columnInfo.createZokuseiCellType();
                // データバインド
                sheet.BindDataColumn(colCounter, columnInfo.ZOKUSEI_KOMOKU_ID);
                // 列ヘッダの名称
                sheet.ColumnHeader.Cells[0, colCounter].Text = columnInfo.ZOKUSEI_KOMOKU_NAME;
                // 列幅
                sheet.SetColumnWidth(colCounter, columnInfo.WIDTH);
                // 列ヘッダの横位置 左寄せ
                sheet.ColumnHeader.Cells[0, colCounter].HorizontalAlignment = CellHorizontalAlignment.Left;
                // ｶｳﾝﾀｰ加算
                colCounter++;

            }
        }

        /// <summary>
        /// ｽﾌﾟﾚｯﾄﾞｺﾝﾄﾛｰﾙの列作成でセルタイプ作成
        /// </summary>
        /// <param name="row">行</param>
        /// <returns>セルタイプ</returns>
        private FarPoint.Win.Spread.CellType.ICellType setCellType(DataRow row)
        {
            // Maps a ZOKUSEI_TYPE value to a Spread cell type. A DBNull or empty value yields the
            // empty string, so type stays 0 and a TextCellType is returned.
            int type = 0;

            if (row[TBM_ZOKUSEI_KOMOKU.ZOKUSEI_TYPE.ToString()] != null && !row[TBM_ZOKUSEI_KOMOKU.ZOKUSEI_TYPE.ToString()].ToString().Equals(""))
            {
                // For example, "2" converts to 2 and selects DateTimeCellType. A non-numeric value
                // makes Convert.ToInt32 throw a FormatException, which leaves this method.
                type = Convert.ToInt32(row[TBM_ZOKUSEI_KOMOKU.ZOKUSEI_TYPE.ToString()]);
            }

            switch (type)
            {
                // ｾﾙﾀｲﾌﾟが日付性(DateTimeCellType)の場合
                case 2:
                    var cellDate = new FarPoint.Win.Spread.CellType.DateTimeCellType();
                    // A non-empty FORMAT, for example "yyyy/MM/dd", switches the cell to that
                    // user-defined format. Otherwise the cell type keeps its default date format.
                    if (!string.IsNullOrEmpty(row[TBM_ZOKUSEI_KOMOKU.FORMAT.ToString()].ToString()))
                    {
                        cellDate.DateTimeFormat = FarPoint.Win.Spread.CellType.DateTimeFormat.UserDefined;
                        cellDate.UserDefinedFormat = row[TBM_ZOKUSEI_KOMOKU.FORMAT.ToString()].ToString();
                    }
                    return cellDate;

                // ｾﾙﾀｲﾌﾟが数値性(NumberCellType)の場合
                case 3:
                    return new FarPoint.Win.Spread.CellType.NumberCellType();

                // ｾﾙﾀｲﾌﾟがチェックボックス(CheckBoxCellType)の場合
                case 4:
                    return new FarPoint.Win.Spread.CellType.CheckBoxCellType();

                // ｾﾙﾀｲﾌﾟがURL性(HyperLinkCellType)の場合
                case 5:
                    return new FarPoint.Win.Spread.CellType.HyperLinkCellType();

                // ｾﾙﾀｲﾌﾟがボタン(ButtonCellType)の場合
                case 8:
                    return new FarPoint.Win.Spread.CellType.ButtonCellType();

                // ｾﾙﾀｲﾌﾟがイメージ性(ImageCellType)の場合
                case 9:
                    return new FarPoint.Win.Spread.CellType.ImageCellType();

                // Types 0, 1, 6, 7 and any other unlisted value fall back to a plain text cell.
                default:
                    return new FarPoint.Win.Spread.CellType.TextCellType();
            }
        }

        /// <summary>
        /// 検索ボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void searchIndicater(object sender, EventArgs e)
        {
            // Validation and request failures are caught together below and reported rather than
            // shown as a dialog here.
            try
            {
                // Clears the previous status text so that a message from the last search does not
                // remain while the new one runs.
                resetStatusTxt();

                // 条件の入力チェック
                checkInput();

                // 探す用のリゾルトウィンドウ
                using (var req = new DmsWebRequest(this))
                {
                    req.WebAPI = CustomWebAPI.G0008_Indicator;
                    // Select returns only the progress rows. The columns built during initialize
                    // are reused as they are.
                    req.ProcId = ProcDefine.Select;
                    req.Language = SystemVariable.ApplicationLanguage;
                    req.ProcName = Btn_Search.Text;
                    string strExeProgram = string.Empty;
                    // A non-blank selection sends that single program id. The blank entry sends
                    // every non-blank KUBUN_ID in the combo's data source instead.
                    if (!string.IsNullOrWhiteSpace(this.Cmb_ExeProgram.SelectedValue.ToString()))
                    {
                        strExeProgram = this.Cmb_ExeProgram.SelectedValue.ToString();
                    }
                    else
                    {
                        //空白要素が選択されている場合は、コンボボックスの全IDを対象に検索する
                        DataTable dataSource = (DataTable)(Cmb_ExeProgram.DataSource);
                        foreach (DataRow row in dataSource.Rows)
                        {
                            if (!string.IsNullOrWhiteSpace(row[TBM_KUBUN.KUBUN_ID.ToString()].ToString()))
                            {
                                // For example, rows "", "B1" and "B2" build ",B1,B2". The
                                // Substring below turns this into "B1,B2".
                                strExeProgram += "," + row[TBM_KUBUN.KUBUN_ID.ToString()].ToString();
                            }
                        }
                        // Removes the leading comma. If the table has no non-blank id, the string
                        // is empty and Substring throws ArgumentOutOfRangeException, which reaches
                        // the catch below.
                        strExeProgram = strExeProgram.Substring(1, strExeProgram.Length - 1);
                        dataSource = null;
                    }
                    // These are the same keys and format as the initialize request, so the server
                    // reads both requests the same way.
                    req.SetParams(TBW_RECORD_PROGRESS.EXE_PROGRAM.ToString(), strExeProgram);
                    req.SetParams(TBW_RECORD_PROGRESS.ADD_DATETIME.ToString() + "_FROM", this.Dat_TonyuDateFrom.Text);
                    req.SetParams(TBW_RECORD_PROGRESS.ADD_DATETIME.ToString() + "_TO", this.Dat_TonyuDateTo.Text);
                    //ステータスの検索をする状況の設定
                    setSearchStatus(req);

                    // サーバと通信して結果を受け取る
                    bool result = req.DoPostAsync(true).Result;

                    // 成功
                    if (result)
                    {
                        // Only these two ids rebind the grid. For any other id the previous rows
                        // stay on screen.
                        switch (req.ResMessageId)
                        {
                            case "E0010":
                            case "S0004":
                                {
                                    // The rows are bound into the columns created by initSpread.
                                    // Their field names must match those columns' bound ids to
                                    // appear.
                                    DataTable progressList = req.DeserializeObject<DataTable>(REQ_PARAMS.ProgressList.ToString());
                                    DataTable columnsInfoList = req.DeserializeObject<DataTable>(REQ_PARAMS.ColumnsInfoList.ToString());
                                    // 一覧のバインド
                                    setSpread(progressList);
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is reported with the user id and form name. The grid keeps
                // whatever it showed before.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 進捗検索条件画面の検索項目の入力チェック
        /// </summary>
        public void checkInput()
        {
            // エラー色を初期化
            resetErrorColor();

            // 取込日At～Fromに日付形式チェック
            if (!string.IsNullOrWhiteSpace(this.Dat_TonyuDateFrom.Text))
            {
                // Both pickers are checked against yyyy/MM/dd under the same label text. A blank
                // picker is skipped, so either end of the range may be left open.
                Validator.ValidateDateFormat(DmsLanguage.GetText(LabelId.LLABEL_00310), this.Dat_TonyuDateFrom, "yyyy/MM/dd");
            }
            // 取込日At～Toに日付形式チェック
            if (!string.IsNullOrWhiteSpace(this.Dat_TonyuDateTo.Text))
            {
                Validator.ValidateDateFormat(DmsLanguage.GetText(LabelId.LLABEL_00310), this.Dat_TonyuDateTo, "yyyy/MM/dd");
            }
        }

        /// <summary>
        /// ステータスメッセージを初期化
        /// </summary>
        private void resetStatusTxt()
        {
            // StatusMessage belongs to the base form. Setting it to an empty string clears the
            // message area.
            StatusMessage = "";
        }

        /// <summary>
        /// 全コントロールのエラー色を初期化
        /// </summary>
        private void resetErrorColor()
        {
            //条件
            Cmb_ExeProgram.ResetErrorColor();
            // Error colouring is reset before validation runs again. Otherwise a field fixed since
            // the last check would still be marked.
            Dat_TonyuDateFrom.ResetErrorColor();
            Dat_TonyuDateTo.ResetErrorColor();
        }

        /// <summary>
        /// 初期表示時の受取画面がセットされた場合、検索パラメータに入力
        /// </summary>
        private void setInitSearchParameter()
        {
            // Null or blank prm dates are skipped. Other values are written into the pickers'
            // SelectedText as given by the caller.
            if (!string.IsNullOrWhiteSpace(prmTonyuDtFrom))
            {
                this.Dat_TonyuDateFrom.SelectedText = prmTonyuDtFrom;
            }
            if (!string.IsNullOrWhiteSpace(prmTonyuDtTo))
            {
                this.Dat_TonyuDateTo.SelectedText = prmTonyuDtTo;
            }

            if (!string.IsNullOrWhiteSpace(prmStatus))
            {
                // prmStatus is a comma-separated code list. For example, "0,9" checks Wait and
                // Error. Codes must match exactly, so " 9" or unknown codes are ignored, and
                // repeated codes simply re-check the same box.
                string[] statusList = this.prmStatus.Split(",".ToCharArray());

                //ステータスの数によって、該当のステータスコードにチェックを入れる
                foreach (string status in statusList)
                {
                    switch (status)
                    {
                        //待機中
                        case "0":
                            this.Chk_WaitProcess.Checked = true;
                            break;

                        //実行中
                        case "1":
                            this.Chk_Running.Checked = true;
                            break;

                        //正常
                        case "2":
                            this.Chk_Complete.Checked = true;
                            break;

                        //対象外
                        case "3":
                            this.Chk_OutOfScope.Checked = true;
                            break;

                        //異常
                        case "9":
                            this.Chk_Error.Checked = true;
                            break;
                    }

                }

            }
        }

        /// <summary>
        /// ステータスの検索条件をチェック中確認を行う
        /// </summary>
        /// <param name="req">WEBリクエスト</param>
        private void setSearchStatus(DmsWebRequest req)
        {
            // Appends the codes of the checked boxes in the fixed order 0, 1, 2, 3, 9. For
            // example, Running and Error give ",1,9", which is sent as "1,9".
            string selectedStatus = string.Empty;
            if (Chk_WaitProcess.Checked)
            {
                selectedStatus += ",0";
            }
            if (Chk_Running.Checked)
            {
                selectedStatus += ",1";
            }
            if (Chk_Complete.Checked)
            {
                selectedStatus += ",2";
            }
            if (Chk_OutOfScope.Checked)
            {
                selectedStatus += ",3";
            }
            if (Chk_Error.Checked)
            {
                selectedStatus += ",9";
            }

            //先頭文字は「,」なので取り除く必要がある
            if (!string.IsNullOrWhiteSpace(selectedStatus))
            {
                // Drops the leading comma added by the first checked box.
                req.SetParams(TBW_RECORD_PROGRESS.STATUS.ToString(), selectedStatus.Substring(1, selectedStatus.Length - 1));
            }
            else
            {
                // With no box checked, the STATUS parameter is still sent, as an empty string.
                req.SetParams(TBW_RECORD_PROGRESS.STATUS.ToString(), selectedStatus);
            }
        }

        /// <summary>
        /// 一覧のバインド
        /// </summary>
        /// <param name="recordList">進捗情報クエリ</param>
        private void setSpread(DataTable recordList)
        {
            // ｱｸﾃｨﾌﾞシートの切り替え
            SheetView sheet = this.Spr_Result.ActiveSheet;
            // 行のクリア
            sheet.RowCount = 0;
            // Clearing RowCount and DataSource first removes the previous result. An empty table
            // leaves the sheet with zero rows and no data source instead of binding an empty
            // table.
            sheet.DataSource = null;
            // データのバインド、行設定
            if (recordList.Rows.Count > 0) sheet.DataSource = recordList;
        }

        /// <summary>
        /// Shown is raised after Load has returned, so isShow already reflects the initialize
        /// response by the time this runs.
        /// </summary>
        private void G0008_Indicater_Shown(object sender, EventArgs e)
        {
            // Closes the form when initialize did not produce a showable result or failed before
            // isShow was set.
            if (!this.isShow)
            {
                // ウインドウを閉じる
                Close();
            }
        }
    }

}

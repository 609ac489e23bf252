/*
 * Loads and locks the records for a version-up (count-up) check, shows them in a spread whose
 * checkbox columns the user can toggle, and then runs the version-up for the rows still marked OK.
 * On load, initControl prepares the spread from listConfAry, posts _recordIdList to the web API,
 * and stores the returned countUpList DataTable, the lock list haitaList and the record-id list
 * haitaRecordIdList. countUpList is bound as the sheet's DataSource, so the checkbox handlers,
 * setRowDisp and doCheckOut all read and write the same rows. OK calls doCheckOut and refreshes
 * the owning screen; closing always releases haitaList, and after closing the records picked for
 * opening may be shown in a property screen.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagement.Window;
using DrawingManagementCommon;
using DrawingManagementCommon.Common;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Option;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Lock;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using static DrawingManagementCommon.Const.DmsCommonConstValue;


namespace DrawingManagement.Popup
{
    public partial class G0017_CheckCountUp : DmsBaseForm
    {
        #region コンストラクタ

        /// <summary>
        /// Builds the column table before InitializeComponent; with this constructor _recordIdList
        /// stays null when the load request is sent.
        /// </summary>
        public G0017_CheckCountUp()
        {
            // One row per spread column, in spread column order: header label id, DataTable column
            // to bind ("" leaves it unbound), width in pixels, visible flag "1", cell type ("1"
            // locked text, "4" checkbox). setRowDisp writes to columns 1, 4, 5 and 6 by number, so
            // reordering these rows shifts those writes onto other columns.
            listConfAry = new string[,] {
            {  LabelId.LBL_RECORD_NAME.ToString() , TBW_RECORD.RECORD_NAME.ToString(),  "150" ,"1", "1"},
            {  LabelId.LBL_PROP.ToString(), "", "150" ,"1", "1" },
            { LabelId.LBL_PROP_GROUP_NAME.ToString(), COLUMNS.ZOKUSEI_GROUP_NAME.ToString(), "150" ,"1", "1"},
            { LabelId.LBL_PROP_ITEM_NAME.ToString(), COLUMNS.ZOKUSEI_KOMOKU_NAME.ToString(), "150" ,"1", "1"},
            { LabelId.LBL_VERSION.ToString(), "", "80" ,"1", "1"},
            { LabelId.LBL_VERSION_UP.ToString(), COLUMNS.UP_FLG.ToString(),"150" ,"1", "4"},
            { LabelId.LBL_OPEN_IN_PROPERTY.ToString(), COLUMNS.OPEN_FLG.ToString(),"70" ,"1", "4"}
            };
            // InitializeComponent creates a new Container for components, so this null is only the
            // starting value.
            this.components = null;
            InitializeComponent();
        }

        /// <summary>
        /// Used when the caller already knows which records to check; the ids are posted as the
        /// RecordIdList parameter when the form loads.
        /// </summary>
        public G0017_CheckCountUp(string[] recordIdList)
        {
            listConfAry = new string[,] {
            {  LabelId.LBL_RECORD_NAME.ToString() , TBW_RECORD.RECORD_NAME.ToString(),  "150" ,"1", "1"},
            {  LabelId.LBL_PROP.ToString(), "", "150" ,"1", "1" },
            { LabelId.LBL_PROP_GROUP_NAME.ToString(), COLUMNS.ZOKUSEI_GROUP_NAME.ToString(), "150" ,"1", "1"},
            { LabelId.LBL_PROP_ITEM_NAME.ToString(), COLUMNS.ZOKUSEI_KOMOKU_NAME.ToString(), "150" ,"1", "1"},
            { LabelId.LBL_VERSION.ToString(), "", "80" ,"1", "1"},
            { LabelId.LBL_VERSION_UP.ToString(), COLUMNS.UP_FLG.ToString(),"150" ,"1", "4"},
            { LabelId.LBL_OPEN_IN_PROPERTY.ToString(), COLUMNS.OPEN_FLG.ToString(),"70" ,"1", "4"}
            };
            this.components = null;
            InitializeComponent();
            // Set after InitializeComponent but before the Load event, so initControl sees it when
            // it builds the request.
            _recordIdList = recordIdList;
        }

        #endregion

        #region enum
        /// <summary>
        /// The names of these members, through ToString, are the keys used for request parameters
        /// and response values, so renaming one changes the wire key.
        /// </summary>
        protected enum REQ_PARAMS
        {
            RecordIdList,
            CountUpList,
            HaitaList,
            ErrorList,
            ReasonList
        }

        /// <summary>
        /// Indexes into the second dimension of listConfAry.
        /// </summary>
        private enum listConfIdx
        {
            LIST_KOMOKU_NAME,
            LIST_KOMOKU_ID,
            LIST_WIDTH,
            LIST_VISIBLE,
            LIST_CELL_TYPE
        }

        /// <summary>
        /// The names of these members are used as DataTable column names and as spread DataField
        /// values, so they must match the columns in the server's response.
        /// </summary>
        protected enum COLUMNS
        {
            /// <summary>
            /// 属性グループ
            /// </summary>
            ZOKUSEI_GROUP_NAME,
            /// <summary>
            /// 属性項目
            /// </summary>
            ZOKUSEI_KOMOKU_NAME,
            /// <summary>
            /// バージョンアップフラグ
            /// </summary>
            UP_FLG,
            /// <summary>
            /// 属性画面で開くチェック
            /// </summary>
            OPEN_FLG,
            /// <summary>
            /// 改訂前機番
            /// </summary>
            KAITEI_BEFORE_NO,
            /// <summary>
            /// 改訂後機番
            /// </summary>
            KAITEI_AFTER_NO
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// スプレッドの列設定
        /// </summary>
        private string[,] listConfAry;

        /// <summary>
        /// （バージョンアップ対象以外で）チェックアウト対象のRecordIDリスト
        /// </summary>
        protected string[] _recordIdList { get; set; }
        /// <summary>
        /// 排他情報のリスト
        /// </summary>
        protected List<DmsHaitaItem> haitaList { get; set; } = null;
        /// <summary>
        /// チェックアウト対象のレコードのリスト
        /// </summary>
        protected List<string> haitaRecordIdList { get; set; } = null;
        /// <summary>
        /// スプレッドのリスト情報
        /// </summary>
        protected DataTable countUpList { get; set; } = null;
        /// <summary>
        /// 排他失敗時のメッセージコードのマスタ
        /// </summary>
        protected DataTable reasonList { get; set; } = null;
        /// <summary>
        /// プロパティ画面を開くレコードのリスト
        /// </summary>
        protected List<string> openPropertyList { get; set; } = null;
        #endregion

        #region 画面初期化

        /// <summary>
        /// 画面情報初期化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void G0017_CheckKaiteiCountUp_Load(object sender, EventArgs e)
        {
            // Any error during initialisation, including a failed request or a missing response
            // value, is reported through ShowException.
            try
            {
                //コントロール情報初期化
                initControl();
            }
            catch (Exception ex)
            {
                //エラー情報（処理停止）
                ShowException(ex);
            }
        }

        /// <summary>
        /// コントロール情報初期化
        /// </summary>
        protected virtual void initControl()
        {
            //チェックリストの初期化
            initSpread();
            //ウィンドウ上のメッセージ初期化
            initLabel();

            // The request object is disposed when this block ends, after every response value has
            // been read.
            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                //リクエストURL設定
                req.WebAPI = CustomWebAPI.G0017_CheckCountUp;
                //処理IDの設定
                req.ProcId = ProcDefine.G0017_CHECK_COUNT_UP_BUTTON;
                // The language is sent with the request, so the server can return the reason and
                // message texts in the application language.
                req.Language = SystemVariable.ApplicationLanguage;
                //メッセージ表示の処理名
                req.ProcName = DmsLanguage.GetText(LabelId.LBL_CHECK_COUNT_UP);
                //リクエストに変換したパラメータの追加
                req.SetParams(REQ_PARAMS.RecordIdList.ToString(), _recordIdList);

                //リクエストの送信
                Task<bool> success = req.DoPostAsync(true, "");
                // Reading Result blocks the UI thread until the post completes.
                if (success.Result)
                {
                    // An empty message id, or E0121 (some records could not be locked), both mean
                    // a usable list came back; any other message id closes the form without
                    // showing data.
                    if (string.IsNullOrWhiteSpace(req.ResMessageId) || "E0121" == req.ResMessageId)
                    {
                        // E0121 排他エラーありでダイアログでメッセージを出す場合
                        //排他失敗理由のマスタを取得
                        reasonList = req.DeserializeObject<DataTable>(REQ_PARAMS.ReasonList.ToString());
                        // These ids are what OK sends as RecordIds and what enables the OK button;
                        // failed records are removed from this list later.
                        haitaRecordIdList = req.DeserializeObject<List<string>>(REQ_PARAMS.RecordIdList.ToString());

                        // 排他出来た対象リストを取得
                        countUpList = req.DeserializeObject<DataTable>(REQ_PARAMS.CountUpList.ToString());

                        // 排他出来たリストを保管
                        haitaList = req.DeserializeObject<List<DmsHaitaItem>>(REQ_PARAMS.HaitaList.ToString());

                        // エラーリストが取得出来たら警告メッセージを表示する。
                        List<DmsRecordFile> errorlist = req.DeserializeObject<List<DmsRecordFile>>(REQ_PARAMS.ErrorList.ToString());
                        // Records the server excluded are listed in one dialog before the spread
                        // is filled.
                        if (errorlist != null && errorlist.Count > 0)
                        {
                            // エラーリストが取得出来たら警告メッセージを表示する。
                            showExcludedListMessage(errorlist, req.ProcName);
                        }

                        // 画面にリストを取得出来た場合（一部成功も含む）
                        if (countUpList.Rows.Count > 0)
                        {
                            // チェックボックスの初期設定
                            setCheckBox();
                            // スプレッドにデータをセット
                            setSpread();
                        }
                    }
                    else
                    {
                        // Close is requested here, but setControl still runs below before the
                        // handler returns.
                        Close();
                    }
                }
                else
                {
                    // A failed post also closes the form.
                    Close();
                }
                
                // Runs on every path, so the OK button reflects whether any records came back.
                setControl();
            }
        }

        /// <summary>
        /// ボタン等の制御
        /// </summary>
        protected virtual void setControl()
        {
            // With a null or empty list there is nothing to version up, so OK is disabled.
            Btn_OK.Enabled = haitaRecordIdList != null && haitaRecordIdList.Count > 0;
        }

        /// <summary>
        /// 対象外リストメッセージ表示処理
        /// </summary>
        /// <param name="errorlist"></param>
        protected virtual void showExcludedListMessage(List<DmsRecordFile> errorlist, string procname)
        {
            // Gathers one line per excluded record into a single dialog instead of one dialog per
            // record.
            StringBuilder message = new StringBuilder();
            // With an empty list no dialog is shown.
            if (errorlist.Count > 0)
            {
                // Each error record adds one line to the message.
                foreach (DmsRecordFile file in errorlist)
                {
                    // Each line is the message text for the record's MessageId followed by the
                    // name in brackets, e.g. a record named "A-01" adds "<message> (A-01)\n".
                    string name = file.RECORD_NAME;

                    // 排他応答コードを元に表示メッセージを取得してメッセージを作成
                    message.Append(DmsMessage.GetMessageWithId(file.MessageId, procname) + string.Format(" ({0})\n", name));
                }
                // ダイアログでメッセージを出す
                DMSMessageBox.ShowMessage("I0004", message.ToString());
            }
        }

        /// <summary>
        /// スプレッドのリスト情報を初期化
        /// </summary>
        protected virtual void initSpread()
        {
            //スプレッド取得
            SheetView worksheet = Spd_CountUpList.ActiveSheet;

            //スプレッドのクリア
            worksheet.ClearRange(0, 0, worksheet.Rows.Count, worksheet.Columns.Count, false);

            //左の選択領域の非表示
            worksheet.RowHeader.Visible = false;

            // 予備リストの初期化
            worksheet.ColumnCount = listConfAry.GetLength(0);
            // リスト項目の自動作成をしないように設定
            worksheet.AutoGenerateColumns = false;

            // スプレッド内のセル選択ヘッダーを非表示に
            Spd_CountUpList.PaintSelectionHeader = false;

            //セルのレンダラを変更（列ヘッダのコントロールカラーを白に）
            IRenderer renderer = new EnhancedColumnHeaderRenderer(
                                SystemColors.Control,
                                SystemColors.Control,
                                SystemColors.ControlDark,
                                SystemColors.Control,
                                SystemColors.Control,
                                SystemColors.Control,
                                false);
            ((EnhancedColumnHeaderRenderer)renderer).VisualStyles = FarPoint.Win.VisualStyles.Off;
            // Setting the renderer on the header's default style makes every header cell share it.
            worksheet.ColumnHeader.DefaultStyle.Renderer = renderer;

            // 予備リストのヘッダーの初期化
            for (int i = 0; i < listConfAry.GetLength(0); i++)
            {
                // Only rows flagged "1" become visible headers; every current row is flagged "1".
                if (listConfAry[i, (int)listConfIdx.LIST_VISIBLE].Equals("1"))
                {
                    // Label id looked up through DmsLanguage; an empty id becomes a single space.
                    string headerName = listConfAry[i, (int)listConfIdx.LIST_KOMOKU_NAME];
                    // DataTable column name for the binding; empty means setRowDisp fills the
                    // column by hand.
                    string columnName = listConfAry[i, (int)listConfIdx.LIST_KOMOKU_ID];
                    // Type "4" makes a checkbox column and type "1" makes a locked column.
                    string cellType = listConfAry[i, (int)listConfIdx.LIST_CELL_TYPE];

                    // 列名を設定
                    worksheet.ColumnHeader.Cells[0, i].Text = "".Equals(headerName) ? " " : DmsLanguage.GetText(headerName);
                    // 列の幅を設定
                    worksheet.SetColumnWidth(i, int.Parse(listConfAry[i, (int)listConfIdx.LIST_WIDTH]));
                    // Headers are left-aligned whatever the cell alignment is.
                    worksheet.ColumnHeader.Cells[0, i].HorizontalAlignment = CellHorizontalAlignment.Left;

                    // データフィールドを設定
                    if (!"".Equals(columnName))
                    {
                        // Binds spread column i to the DataTable column of that name. Columns 1
                        // (reason text) and 4 (revision text) have no name and stay unbound.
                        worksheet.BindDataColumn(i, listConfAry[i, (int)listConfIdx.LIST_KOMOKU_ID]);
                    }
                    // チェックボックスの列を作成
                    if ("4".Equals(cellType))
                    {
                        // Clicking these cells raises ButtonClicked, which
                        // Spd_CountUpList_ButtonClicked uses to copy the new value into
                        // countUpList.
                        worksheet.Columns[i].CellType = new CheckBoxCellType();
                        // The checkbox is centred in its cell.
                        worksheet.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Center;
                    }
                    // Text columns are read-only; the checkbox columns are locked row by row in
                    // setRowDisp instead.
                    if ("1".Equals(cellType)) {
                        // Locking the whole column means the user can never edit the record,
                        // property or revision text.
                        worksheet.Columns[i].Locked = true;
                    }
                }
            }
        }

        #endregion

        #region 画面上のラベルの初期化

        /// <summary>
        /// 画面上のラベル初期化
        /// </summary>
        protected virtual void initLabel()
        {
            // The label text of the select-all checkbox comes from the language table.
            Chk_CountUpAll.Text = DmsLanguage.GetText(LabelId.LBL_VERSION_UP_1);
        }
        #endregion


        #region チェックボックスの初期化

        /// <summary>
        /// チェックボックスの初期設定
        /// </summary>
        protected virtual void setCheckBox()
        {
            // A null or empty list leaves the checkbox as the designer set it.
            if (countUpList != null && countUpList.Rows.Count > 0)
            {
                // Finds rows that may be versioned up (OK_FLG 1) but are not marked for it (UP_FLG
                // 0).
                DataRow[] rows = countUpList.Select($"OK_FLG = '1' and UP_FLG = '0'");
                // Checked only when no such row exists; e.g. if every OK row already has UP_FLG 1,
                // the box starts checked.
                Chk_CountUpAll.Checked = rows.Length == 0;
            }
        }

        #endregion

        #region スプレッドにデータセット

        /// <summary>
        /// スプレッドにデータをセット
        /// </summary>
        protected virtual void setSpread()
        {
            //スプレッド取得
            SheetView worksheet = Spd_CountUpList.ActiveSheet;
            // Detaching the old source before clearing keeps the clear from writing into the
            // previous DataTable.
            worksheet.DataSource = null;
            // Clears values only (the last argument is false), leaving cell formatting in place.
            worksheet.ClearRange(0, 0, worksheet.Rows.Count, worksheet.Columns.Count, false);

            //行選択モードにする
            worksheet.OperationMode = FarPoint.Win.Spread.OperationMode.RowMode;
            // Selection is drawn per cell even though the operation mode works on whole rows.
            Spd_CountUpList.SelectionBlockOptions = SelectionBlockOptions.Cells;
            
            //リストをセット
            //データがnullの場合、行数の合計値は0になっている
            if (countUpList != null)
            {
                // Binding shares the DataTable rows with the spread, so later writes to
                // countUpList appear in the bound columns.
                worksheet.DataSource = countUpList;

                // Each row is formatted after binding, since the unbound columns and the row locks
                // depend on the row's data.
                for (int r = 0; r < countUpList.Rows.Count; r++)
                {
                    // Uses the same index for sheet row and DataTable row, which holds while the
                    // sheet is not sorted.
                    setRowDisp(r);
                }
            }
        }

        /// <summary>
        /// 行ごとの設定
        /// </summary>
        /// <param name="rowIndex"></param>
        protected virtual void setRowDisp(int rowIndex)
        {
            //スプレッド取得
            SheetView worksheet = Spd_CountUpList.ActiveSheet;


            // Reads the row straight from countUpList, so the caller's index must be a DataTable
            // row index.
            DataRow row = countUpList.Rows[rowIndex];
            // ToString turns a DBNull value into an empty string.
            string KAITEI_BEFORE_NO = row[COLUMNS.KAITEI_BEFORE_NO.ToString()].ToString();
            // An empty after-revision number means there is nothing to version up to.
            string KAITEI_AFTER_NO = row[COLUMNS.KAITEI_AFTER_NO.ToString()].ToString();

            // 未設定(NULL)の場合
            bool sera = string.IsNullOrWhiteSpace(KAITEI_AFTER_NO);
            // Without an after-revision number the version-up flag is forced off, whatever the
            // user or the select-all box set.
            if (sera)
            {
                // バージョンアップのチェックを外す
                row["UP_FLG"] = 0;
                // Column 5 is the UP_FLG checkbox; its cell is cleared here as well as the data
                // row.
                worksheet.Cells[rowIndex, 5].Value = 0;
            }

            // Shows the number the record will have after the operation: before "B", after "C" and
            // UP_FLG 1 gives "B → C"; UP_FLG 0, or no after number, gives "B → B".
            string KAITEI_EXISTENCE_NO = sera || "0".Equals(row["UP_FLG"].ToString()) ? KAITEI_BEFORE_NO : KAITEI_AFTER_NO;
            // 改訂No変更前→変更後
            worksheet.Cells[rowIndex, 4].Text = KAITEI_BEFORE_NO + " → " + KAITEI_EXISTENCE_NO;
            // バージョンアップ対象外か
            bool ng = "0".Equals(row["OK_FLG"].ToString());
            // Stays empty for normal rows, so column 1 is blanked on redraw and a reason from an
            // earlier redraw does not linger.
            string e_message = "";
            // 対象外の行は背景色を変える
            worksheet.Rows[rowIndex].BackColor = ng ? Color.LightSlateGray : DmsConstColor.SPREAD_NOT_INPUT_BACK_COLOR;
            // 対象外または改訂後Noが未設定の場合はバージョンアップを変更不可
            worksheet.Cells[rowIndex, 5].Locked = ng | sera;
            // ファイルがあるか
            bool fileExists = "1".Equals(row["FILE_FLG"].ToString());
            // 属性画面で開く指定でない場合はファイルがないと開けない
            worksheet.Cells[rowIndex, 6].Locked = OptionSettings.IsCheckoutPropertyOpen() ? ng : ng || !fileExists;
            // Excluded rows and rows without an after-revision number get a reason text in column
            // 1.
            if (ng | sera)
            {
                //理由のメッセージを表示する
                string message_sprit = row["ERROR_ID"].ToString();
                // The reason master maps ERROR_ID to VALUE_SUPPORT1; KOMOKU_NAME of the first
                // match is the text shown.
                DataRow[] reason_rows = reasonList.Select($"VALUE_SUPPORT1 = '{message_sprit}'");
                // An ERROR_ID with no match in the master shows no reason.
                e_message = reason_rows.Length > 0 ? reason_rows[0]["KOMOKU_NAME"].ToString() : "";
            }
            // Column 1 has the LBL_PROP header and no binding, so its text is set only here.
            worksheet.Cells[rowIndex, 1].Text = e_message;
        }

        #endregion

       

        /// <summary>
        /// バージョンアップ処理
        /// </summary>
        /// <returns></returns>
        protected virtual bool doCheckOut()
        {
          
            // With no locked records there is nothing to send and the method returns false.
            if (haitaRecordIdList != null && haitaRecordIdList.Count > 0) { 
                // Only when checkout opens property screens can a record already be open in one.
                if (OptionSettings.IsCheckoutPropertyOpen())
                {
                    // Called from a property screen, the check is skipped; from any other owner,
                    // records already open in a property screen stop the whole operation.
                    if (Owner != null && !(Owner is G0004_Property))
                    {
                        // The user has already been told which records are open, so nothing is
                        // sent.
                        if (!checkDuplicationOpens()) return false;
                    }
                }

                // The version-up request is separate from the load request and uses its own
                // response keys.
                using (DmsWebRequest req = new DmsWebRequest(this))
                {
                    //リクエストURL設定
                    req.WebAPI = WebAPIDefine.VERSION_UP;
                    //メッセージ表示の処理名
                    req.ProcName = DmsLanguage.GetText(LabelId.LBL_CHECK_COUNT_UP);
                    //言語の設定
                    req.Language = SystemVariable.ApplicationLanguage;
                    
                    //リクエストに変換したパラメータの追加
                    req.SetParams("RecordIds", haitaRecordIdList.ToArray());
                    // Only rows still marked OK are sent. CopyToDataTable throws when no row
                    // matches, and Btn_OK_Click then reports the exception.
                    DataTable countuplist = countUpList.Select($"OK_FLG = '1'").CopyToDataTable();
                    req.SetParams(REQ_PARAMS.CountUpList.ToString(), countuplist);

                    //リクエストの送信
                    Task<bool> success = req.DoPostAsync(true, "");
                    // A failed post, or a response carrying a message id, falls through to return
                    // false, so the form stays open.
                    if (success.Result)
                    {
                        // 正常終了
                        if (string.IsNullOrWhiteSpace(req.ResMessageId))
                        {
                            // エラーリストを取得する。エラーがあればエラーを表示して再読込処理を実施する。
                            List<DmsRecordFile> errorlist = req.DeserializeObject<List<DmsRecordFile>>("ErrorRecords");
                            // Any failed record keeps the form open so the user can see the
                            // reasons and try again with the rest.
                            if (errorlist.Count > 0)
                            {
                                // 失敗したレコードがあったら理由を取得してダイアログを出す
                                DMSMessageBox.ShowProccessErrorBulk(req.ProcName, errorlist);
                                
                                // Each failed record is taken out of the next attempt and marked
                                // on screen.
                                foreach (DmsRecordFile file in errorlist)
                                {
                                    string RecordId = file.RECORD_ID;
                                    string MessageId = file.MessageId;
                                    // Removing the id means a later OK sends only the records that
                                    // have not failed yet.
                                    haitaRecordIdList.Remove(RecordId); // 失敗したレコードを成功リストから削除
                                    DataRow[] rows = countUpList.Select($"RECORD_ID = '{RecordId}'");
                                    // Every row of the failed record is marked, since one record
                                    // can occupy several rows.
                                    foreach (DataRow row in rows) // 失敗したレコードをステータスを変えておく
                                    {
                                        // OK_FLG "0" greys the row and locks its checkboxes on
                                        // redraw; ERROR_ID selects the reason text.
                                        row["OK_FLG"] = "0";
                                        row["ERROR_ID"] = MessageId;
                                    }
                                }
                                // Redraws every row so the new flags and reasons appear.
                                for (int r = 0; r < countUpList.Rows.Count; r++)
                                {
                                    setRowDisp(r);
                                }
                                // If every record failed, OK is disabled.
                                Btn_OK.Enabled = haitaRecordIdList.Count > 0;
                            }
                            else
                            {
                                // 完了メッセージを出す
                                DMSMessageBox.ShowMessage("I0001", req.ProcName);

                                // Chosen after the completion message so only successful records
                                // marked "open" are opened.
                                List<DmsRecordFile> openTargetList = getOpenTargetList(req);
                                // Depending on the option this either records ids for the property
                                // screen or downloads and opens files now.
                                doTargetOpen(openTargetList);
                                // True tells Btn_OK_Click to refresh the owner and close.
                                return true;
                            }
                        }
                    }
                }
                // Reached after partial failure or an unsuccessful response.
                return false;
            }
            // Reached when haitaRecordIdList is null or empty.
            return false;
        }

        /// <summary>
        /// 処理対象レコードから画面で開くレコードを取得
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        protected virtual List<DmsRecordFile> getOpenTargetList(DmsWebRequest req)
        {
            // Starts empty, so no record is opened unless it passes the filter below.
            List<DmsRecordFile> openTargetList = new List<DmsRecordFile>();
            // Filled below from one of two response keys.
            List<DmsRecordFile> targetList = null;
            // Column names used in the Select filter below.
            string KOMOKU_RECORD_ID = TBW_RECORD.RECORD_ID.ToString();
            // Column names used in the Select filter below.
            string KOMOKU_OPEN_FLG = COLUMNS.OPEN_FLG.ToString();
            //属性画面で開く指定の場合
            if (OptionSettings.IsCheckoutPropertyOpen())
            {
                // With the property-screen option the server returns the checked-out records under
                // CheckoutRecords.
                targetList = req.DeserializeObject<List<DmsRecordFile>>("CheckoutRecords");
            }
            //編集フォルダにコピーする場合
            else
            {
                // Otherwise the files to copy to the edit folder come under DownloadFiles.
                targetList = req.DeserializeObject<List<DmsRecordFile>>("DownloadFiles");
            }
            // Filters the server's list by the user's "open" checkbox.
            foreach (DmsRecordFile s in targetList)
            {
                // One row of the record with OPEN_FLG 1 is enough; the checkbox handler keeps all
                // rows of a record equal anyway.
                if (countUpList.Select($"{KOMOKU_RECORD_ID} = '{s.RECORD_ID}' and {KOMOKU_OPEN_FLG} = '1'").Length > 0)
                {
                    // Keeps the server's object, which holds the file details needed for download.
                    openTargetList.Add(s);
                }
            }

            // May be empty, in which case doTargetOpen opens nothing.
            return openTargetList;
        }

        /// <summary>
        /// 開くレコードから対象を精査する
        /// </summary>
        /// <param name="openTargetList"></param>
        protected virtual void doTargetOpen(List<DmsRecordFile> openTargetList)
        {
            //属性画面で開く指定の場合
            if (OptionSettings.IsCheckoutPropertyOpen())
            {
                //属性画面を開くRecordIdリスト
                openPropertyList = openTargetList.Select(s => s.RECORD_ID).ToList();
            }
            //編集フォルダにコピーする場合
            else
            {
                // Each file is downloaded and opened on its own; an error on one is shown and the
                // loop moves on to the next.
                foreach (DmsRecordFile file in openTargetList)
                {
                    // Wraps one file only, so an error does not stop the loop.
                    try
                    {
                        //隠しフォルダ指定を外す
                        file.SetHiddenPath(false);

                        //ファイルをダウンロード
                        if (file.DowonloadEditFile(this, true))
                        {
                            //開く
                            file.Open(false, false);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Shows the error in a dialog rather than ending the OK processing.
                        DMSMessageBox.ShowMessage(ex);
                    }
                }
            }
        }

        /// <summary>
        /// プロパティ画面が開かれている場合にIDの重複を探索
        /// </summary>
        /// <returns></returns>
        protected virtual bool checkDuplicationOpens()
        {
            // A set, so an id open in several property screens is listed once.
            HashSet<string> openRecordIdSet = new HashSet<string>();
            // Nothing to compare means no conflict.
            if (haitaRecordIdList == null || haitaRecordIdList.Count == 0) return true;

            //メイン画面を取得
            DmsBaseForm mainForm = getMainForm(this);
            //メイン画面がない場合
            if (mainForm == null) return true;

            // Only the main form's child windows are searched for open property screens.
            foreach (DmsBaseForm form in mainForm.ChildWindows)
            {
                //既に閉じている子画面には触らない
                if (!form.IsDisposed)
                {
                    //子画面が属性画面の場合
                    if (form is G0004_Property)
                    {
                        //属性画面のレコードID取得
                        string[] formRecordIds = ((G0004_Property)form).RecordIds;
                        //重複しているIDを取得
                        if (formRecordIds != null)
                        {
                            // Ids that are both being versioned up and shown in this property
                            // screen.
                            List<string> intersectIdSet = haitaRecordIdList.Intersect(formRecordIds).ToList();
                            foreach (string id in intersectIdSet)
                            {
                                // Adding to the set merges the matches from every property screen.
                                openRecordIdSet.Add(id);
                            }
                        }
                    }
                }
            }

            //チェックアウト対象レコード情報が開かれているか
            if (openRecordIdSet.Count > 0)
            {
                // Shows record names rather than ids.
                List<string> list = new List<string>();
                foreach (string RecordId in openRecordIdSet)
                {
                    // Takes the name from the first countUpList row with that RECORD_ID.
                    string recordId = countUpList.Select($"{TBW_RECORD.RECORD_ID} = '{RecordId}'")[0][$"{TBW_RECORD.RECORD_NAME}"].ToString();
                    list.Add(recordId);
                }
                // One E0123 dialog with one record name per line.
                DMSMessageBox.ShowMessage("E0123", string.Join("\n", list));
                // False stops doCheckOut before any request is sent.
                return false;
            }
            else return true;

        }

        /// <summary>
        /// OKボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_OK_Click(object sender, EventArgs e)
        {
            // Any exception from the version-up, including the request, is shown through
            // ShowException and leaves the form open.
            try
            {
                // Only a fully successful version-up refreshes the owner and closes.
                if (doCheckOut()) {
                    // Owner is used first; OwnerForm covers screens opened without a WinForms
                    // owner.
                    System.Windows.Forms.Form parent = Owner ?? OwnerForm;
                    // The screen to refresh depends on which screen opened this one.
                    if (parent is G0002_Main)
                    {
                        ((G0002_Main)parent).Refresh(FOLDER_TYPE.WORK);
                    }
                    else if (parent is G0004_Property)
                    {
                        ((G0004_Property)parent).RefreshCheckOut();
                    } else if (parent is G0009_SeiTenkai || parent is G0010_GyakuTenkai)
                    {
                        // These screens do not show the work folder, so the main screen found up
                        // the owner chain is refreshed instead.
                        DmsBaseForm mainForm = getMainForm(this);
                        if (mainForm != null)
                        {
                            ((G0002_Main)mainForm).Refresh(FOLDER_TYPE.WORK);
                        }
                    }
                    // Closing triggers FormClosing, which releases the locks, and FormClosed,
                    // which may open the property screen.
                    Close();
                }
                else
                {
                    // Re-evaluates the OK button after a partial failure or a refused request.
                    setControl();
                }
            }
            catch (Exception ex)
            {
                // エラー処理
                ShowException(ex);
            }
        }

        /// <summary>
        /// 取消ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            // Errors during close are sent asynchronously without being shown.
            try
            {
                // Closing still runs the lock release in FormClosing.
                Close();
            }
            catch (Exception ex)
            {
                // エラー処理
                DmsSendException.doAsyncOnly(ex, this.GamenId.GetDescription());
            }
        }

        #region 疑似チェックボタンが押された時

        /// <summary>
        /// 疑似チェックボタンが押された時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Chk_CountUpAll_CheckedChanged(object sender, EventArgs e)
        {
            // Errors during the bulk update are reported through ShowException.
            try
            {
                // The select-all state is written as 1 or 0, the same values as the cell handler.
                int value = Chk_CountUpAll.Checked ? 1 :0;
                // Before a successful load there are no rows to update.
                if (countUpList != null)
                {
                    //スプレッド取得
                    SheetView worksheet = Spd_CountUpList.ActiveSheet;

                    // Walks the sheet's rows and indexes countUpList with the same number, relying
                    // on the bound sheet keeping the table's order.
                    for (int i = 0; i < worksheet.RowCount; i++)
                    {
                        // Reads the same DataRow that the sheet row is bound to.
                        DataRow row = countUpList.Rows[i];
                        // Only OK rows change; excluded rows keep their flag.
                        if ("1" == row["OK_FLG"].ToString()) row["UP_FLG"] = value;
                        // setRowDisp sets UP_FLG back to 0 for rows without an after-revision
                        // number, so "check all" cannot mark them.
                        setRowDisp(i);
                    }
                }
            }
            catch (Exception ex)
            {
                //画面エラー処理
                ShowException(ex);
            }
        }
        #endregion

        #region 疑似属性画面で開くがチェックされた時
        /// <summary>
        /// セルに表示されているボタンを押されたら発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Spd_CountUpList_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            // Errors while handling a cell click are reported through ShowException.
            try
            {
                //スプレッド取得
                SheetView worksheet = Spd_CountUpList.ActiveSheet;

                // Only checkbox columns are handled; clicks in other columns fall through.
                int listTarget = e.Column;
                //疑似チェックボタンの設定
                if (worksheet.Columns[listTarget].CellType is CheckBoxCellType)
                {
                    // Reads the cell's value after the click and parses it as a boolean.
                    bool check = bool.Parse(worksheet.Cells[e.Row, e.Column].Value.ToString());
                    // The bound column name tells which flag was clicked.
                    string DataField = worksheet.Columns[listTarget].DataField;
                    // Only the version-up checkbox triggers a redraw of the row.
                    if (COLUMNS.UP_FLG.ToString() == DataField)
                    {
                        // Stored as 1 or 0, the same values as the select-all handler writes.
                        countUpList.Rows[e.Row][DataField] = check ? 1 : 0;
                        // Redraws the row so the revision text and locks follow the new flag.
                        setRowDisp(e.Row);
                    }else if (COLUMNS.OPEN_FLG.ToString() == DataField)
                    {
                        // Used to find every row of the clicked record.
                        string TbwRecordId = TBW_RECORD.RECORD_ID.ToString();
                        // Looks up the clicked record's id.
                        string recordId = countUpList.Rows[e.Row][TbwRecordId].ToString();
                        // A record can fill several rows; each of them gets the same "open" flag.
                        DataRow[] rows = countUpList.Select($"{TbwRecordId} = '{recordId}'");
                        // Sets the flag on every row of the record.
                        foreach (DataRow dr in rows)
                        {
                            // getOpenTargetList later checks these rows for OPEN_FLG 1.
                            dr[DataField] = check ? 1 : 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reported through ShowException.
                ShowException(ex);
            }
        }
        #endregion

        #region 処理状態設定
        /// <summary>
        /// 画面を閉じる確認
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void G0017_CheckCountUp_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Errors while unlocking are sent asynchronously and do not block closing.
            try
            {
                //ロックの解除
                if (haitaList != null && haitaList.Count > 0) {
                    // Runs on every close, OK or cancel alike, so the locks taken at load are
                    // always released.
                    DmsHaita.UnLock(this.GamenId.GetDescription(), haitaList);
                }
            }
            catch (Exception ex)
            {
                //エラー情報
                DmsSendException.doAsyncOnly(ex, GamenId.GetDescription());
            }
        }

        #endregion

        #region メイン画面の取得
        /// <summary>
        /// メイン画面を見つける
        /// </summary>
        /// <param name="form"></param>
        /// <returns></returns>
        protected DmsBaseForm getMainForm(DmsBaseForm form)
        {
            //前画面か親画面がいるかを確認
            DmsBaseForm parentForm = (DmsBaseForm)form.Owner ?? form.OwnerForm;

            // No owner at all: the chain ends without a main screen.
            if (parentForm == null)
            {
                // Callers treat null as "no main screen" and skip their work.
                return null;
            }

            //メイン画面の場合は返却
            if (parentForm is G0002_Main)
            {
                // The first G0002_Main found up the chain is returned.
                return parentForm;
            }
            else
            {
                // Recurses through the owner chain, e.g. this → G0009_SeiTenkai → G0002_Main.
                return getMainForm(parentForm);
            }
        }

        /// <summary>
        /// 自身が閉じられた後に属性画面の表示を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void G0017_CheckCountUp_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only set by doTargetOpen when the property-screen option is on.
            if (openPropertyList != null && openPropertyList.Count > 0)
            {
                //属性画面から開いている場合は何もしない
                System.Windows.Forms.Form parent = Owner ?? OwnerForm;
                // A form with no owner skips the type check and goes on to look for the main
                // screen.
                if (parent != null)
                {
                    // Called from a property screen, that screen refreshes itself through
                    // RefreshCheckOut instead.
                    if (parent is G0004_Property)
                    {
                        // Returns without opening a new property screen.
                        return;
                    }
                }
                //属性画面を開く
                DmsBaseForm mainForm = getMainForm(this);
                // Without a main screen the property screen is not opened.
                if (mainForm != null)
                {
                    // One property screen for all selected records, opened through the main
                    // screen.
                    G0004_Property win = new G0004_Property(openPropertyList.ToArray());
                    ((G0002_Main)mainForm).OpenG0004(win);
                }
            }
        }
        #endregion
    }
}

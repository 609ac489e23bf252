/*
 * Sets up the G0004_Property form: it builds the three Spread grids, the tab captions, the
 * check-box labels and the context menus, loads the record rows, picks read, write or register
 * mode, and fills the tabs and the thumbnail for the record currently paged to. initControl sets
 * the order: grids and tabs first, then authority, data loading, the attribute-group combo, and
 * initDataTable, which sorts rows by UPD_STATUS and calls setData for the first record. setData
 * rebuilds the tab pages and grids on each call, works out editability and progress from the
 * current row, and ends in getPDFThumbnail, which downloads and shows a PDF or image preview.
 * Fields filled here, such as gamenMode, propertiesDisp, fileListDisp, recordIdDisp, revisionDisp,
 * updStatus and pdfPath, are shared with the other parts of this partial class.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using Stec.Common.Log;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using DrawingManagement.Common;
using DrawingManagementCommon;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Option;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 図面番号状況画面
    /// </summary>
    public partial class G0004_Property : DmsBaseForm
    {
        /// <summary>
        /// Runs the whole first setup and logs how long it took. When isInitDone is false, no data
        /// is requested, refreshMainForm is skipped and the form is never closed here; only the
        /// default check-box states are applied at the end. When no rows are present, the pre-check
        /// errors are shown and, on a full init, the form closes instead of filling the grids.
        /// </summary>
        protected void initControl(bool isInitDone = true)
        {
            // 画面初期表示の時間計測用
            System.Diagnostics.Stopwatch swTemp = new System.Diagnostics.Stopwatch();
            swTemp.Start();

            // ページ初期化
            initSpreadAll();
            initTab();
            initLabel();

            // ボタンカラー初期化
            Btn_NextRecord.BackColor = Btn_PrevRecord.BackColor = Btn_NextRevision.BackColor = Btn_PrevRevision.BackColor = SystemColors.Control;
            // With UseVisualStyleBackColor set to true, the buttons draw with the visual style
            // again rather than a flat colour.
            Btn_NextRecord.UseVisualStyleBackColor = Btn_PrevRecord.UseVisualStyleBackColor = Btn_NextRevision.UseVisualStyleBackColor = Btn_PrevRevision.UseVisualStyleBackColor = true;

            // 他正権限判定
            hasAuthority = isRegisterMode ? DmsCommand.GetInstance().HasSaibanAuth(this) : DmsCommand.GetInstance().HasCheckInAuth(this);

            // データ取得
            if (isInitDone)
            {
                // Data is requested only on a full init; otherwise the tables already held by the
                // form are used as they stand.
                RequestLoadData();
            }

            // The guard makes Rows.Count below safe; an empty new table sends control to the else
            // branch, which shows errors and closes.
            if (this.propertiesListOrigin == null)
            {
                this.propertiesListOrigin = new DataTable();
            }

            // dataGridにデータをセット
            if (propertiesListOrigin.Rows.Count > 0)
            {
                // 事前チェックのエラーを出す
                if (preErrorList.Count > 0)
                {
                    // Pre-check errors are listed before the screen is filled, but only when at
                    // least one row is still left to show.
                    ShowExcludeMessageBulk(DmsLanguage.GetText(LabelId.btn_zokusei), preErrorList);
                }

                // 不増式コンボボックス初期化処理
                initComboBox();

                // DataTableの定義
                initDataTable();


                // 初期表示画面内容設定
                if (isInitDone)
                {
                    // refreshMainForm runs only after initDataTable has set the mode and the
                    // display data.
                    refreshMainForm();
                }
            }
            else
            {
                if (preErrorList.Count > 0)
                {
                    // With no rows left to show, every pre-check error goes through the bulk
                    // process-error box instead of ShowExcludeMessageBulk.
                    DMSMessageBox.ShowProccessErrorBulk(DmsLanguage.GetText(LabelId.btn_zokusei), PreErrorList);
                }
                // On a full init, a form with nothing to display closes itself right away.
                if (isInitDone) Close();
            }

            // Defaults for the follow-up actions: with workflow enabled, Shonin is checked and
            // CheckIn is not; without workflow, Shonin is hidden and unchecked and CheckIn is
            // checked instead. Update is always left unchecked.
            if (!isInitDone)
            {
                Chk_CheckIn.Checked = false;
                Chk_Shonin.Checked = true;
                Chk_Update.Checked = false;
                if (!OptionSettings.IsWorkflow())
                {
                    Chk_Shonin.Visible = false;
                    Chk_Shonin.Checked = false;
                    Chk_CheckIn.Checked = true;
                }
            }
            swTemp.Stop();
            TimeSpan ts = swTemp.Elapsed;
            // Elapsed time is logged by component, so 75.2 seconds is written as 1分 15秒 200ミリ秒.
            StecLogger.Info(string.Format("画面初期表示 : {0}分 {1}秒 {2}ミリ秒", ts.Minutes, ts.Seconds, ts.Milliseconds));
        }

        /// <summary>
        /// Replaces fileList with only the paths for which DmsFileCheck.CheckFile returns true,
        /// keeping their order; the FileInfo it returns is not used. For example, three paths of
        /// which the second fails leave a two-element array.
        /// </summary>
        private void checkInitFileList()
        {
            List<string> fileCheckList = new List<string>();
            foreach(string t in fileList)
            {
                FileInfo fileInfo;
                if (DmsFileCheck.CheckFile(t, out fileInfo, false))
                {
                    fileCheckList.Add(t);
                }
            }
            fileList = fileCheckList.ToArray();
        }

        /// <summary>
        /// ファイル登録用のファイルリスト作成
        /// </summary>
        /// <param name="fileList">選択されたファイルリスト</param>
        /// <returns>登録用のファイルリスト</returns>
        public List<KeyValuePair<string, string>> makeRegisterFileList(string[] fileList)
        {
            List<KeyValuePair<string, string>> registerFileList = new List<KeyValuePair<string, string>>();
            // Every pair gets the same key, the LOCAL_PATH column name, so two selected files
            // yield two pairs with identical keys and different paths.
            string key = G0004_Property.COLUMNS.LOCAL_PATH.ToString();

            // The loop reads the parameter, not the form's fileList field; an empty array gives an
            // empty list.
            for (int i = 0; i < fileList.Length; i++)
            {
                KeyValuePair<string, string> wkKvp = new KeyValuePair<string, string>(key, fileList[i]);
                registerFileList.Add(wkKvp);
            }

            return registerFileList;
        }

        /// <summary>
        /// メッセージボックスで、errorListの起因処理(執行・稟議回付)で発生したメッセージを取得して表示する。
        /// </summary>
        /// <param name="procName">操作処理</param>
        /// <param name="errorList">エラーリスト</param>
        public void ShowExcludeMessageBulk(string procName, List<DmsRecordFile> errorList)
        {
            // For each error, the text shown is the message for its MessageId followed by the
            // record name in brackets, or the file name when the record name is blank. An empty
            // errorList shows nothing.
            StringBuilder sb = new StringBuilder();

            if (sb == null)
            {
                return;
            }
            else if (errorList.Count > 0)
            {
                // エラーの文字列を作成
                foreach (DmsRecordFile dmsFile in errorList)
                {
                    string stErrframe = "";
                    if (!string.IsNullOrWhiteSpace(dmsFile.RECORD_NAME))
                    {
                        // 図番名
                        stErrframe = dmsFile.RECORD_NAME;
                    }
                    else
                    {
                        // ファイル名
                        stErrframe = dmsFile.FILE_NAME;
                    }

                    //メッセージの埋め込み
                    string[] args = dmsFile.ResMessageArgs;
                    // Non-critical messages get procName as their first argument; a record with no
                    // arguments gets a one-element array holding procName. Critical messages keep
                    // their own arguments.
                    if (args != null && args.Length > 0)
                    {
                        //※クリティカルエラーは「変換機能においてエラーが発生しました。」のようなメッセージなので、埋め込む必要はない。
                        if (!DmsMessage.IsCritical(dmsFile.MessageId))
                        {
                            args[0] = procName;
                        }
                    }
                    else
                    {
                        args = new string[] { procName };
                    }

                    // For example, with procName 属性 and record name A-100 the line reads as the
                    // message text followed by " (A-100)" and a newline.
                    sb.Append(DmsMessage.GetMessageWithId(dmsFile.MessageId, args) + string.Format(" ({0})\n", stErrframe));
                }
                // All lines go into one I0007 box, with a leading newline so the list starts below
                // the message's own text.
                DMSMessageBox.ShowMessage("I0007", procName, "\n" + sb.ToString());
            }
        }

        /// <summary>
        /// チェックボックスのラベル設定
        /// </summary>
        private void initLabel()
        {
            // Captions come from the language table, so they follow the current display language.
            Chk_CheckIn.Text = DmsLanguage.GetText(LabelId.btn_checkIn);
            Chk_Shonin.Text = DmsLanguage.GetText(LabelId.btn_sahonin2);
            Chk_Update.Text = DmsLanguage.GetText(LabelId.btn_update);
        }

        /// <summary>
        /// プロパティ情報の内容を取得する
        /// </summary>
        private void initDataTable()
        {
            // チェックアウト可能図番表示
            checkoutableList = new List<string>();
            // 自ユーザーがチェックアウト中表示
            userCheckoutList = new List<string>();

            // 図番表示準備
            List<string> recordIdList = new List<string>();
            // Record numbers are collected only while rows are read, so the title is extended only
            // when propertiesListUpdate has rows.
            List<string> recordNoList = new List<string>();

            //タイトルをセット
            SetFormTitle(DmsCommonConstValue.FormId.G0004);

            // Without rows in propertiesListUpdate, the else branch closes the form and neither
            // the mode nor the display table is set.
            if (propertiesListUpdate != null && propertiesListUpdate.Rows.Count > 0)
            {
                // 取得完了
                // 取得データ内容から画面モードを判断
                // 1：個人チェックアウト中 2：チェックアウト可

                System.Diagnostics.Stopwatch swTemp = new System.Diagnostics.Stopwatch();
                swTemp.Start();

                // Each row adds its record ID and number to the lists in row order; UPD_STATUS 1
                // adds the ID to userCheckoutList, 2 to checkoutableList, and any other value to
                // neither.
                foreach (DataRow row in propertiesListUpdate.Rows)
                {
                    string updStatus = row[COLUMNS.UPD_STATUS.ToString()].ToString();
                    string recordId = row[TBW_RECORD.RECORD_ID.ToString()].ToString();
                    string recordNo = row[TBW_RECORD.RECORD_NO.ToString()].ToString();

                    // 図番情報リストの用意
                    recordIdList.Add(recordId);
                    recordNoList.Add(recordNo);

                    if ("1" == updStatus)
                    {
                        // 自分がチェックアウトしている図番リスト
                        userCheckoutList.Add(recordId);
                    }
                    else if ("2" == updStatus)
                    {
                        // チェックアウト可能な図番リスト
                        checkoutableList.Add(recordId);
                    }
                }

                // The record ID array keeps the same order as the rows, so page n matches row n-1.
                _recordIdList = recordIdList.ToArray();

                // モード判断
                if (isRegisterMode)
                {
                    // Register mode overrides the status-based choice below.
                    setGamenMode(GAMEN.REGISTER);
                }
                else
                {
                    // READ switches to WRITE only when the user holds checkouts and nothing is
                    // free to check out; e.g. statuses 1,1 give WRITE, while 1,2 stay READ. WRITE
                    // drops to READ when the user holds no checkout at all.
                    if (GAMEN.READ == gamenMode)
                    {
                        if (userCheckoutList.Count > 0 && checkoutableList.Count == 0)
                        {
                            // 編集権限あり
                            // 自ユーザーが編集可能図番あり かつ
                            // 編集可能データなし
                            setGamenMode(GAMEN.WRITE);
                        }
                    }
                    else if (GAMEN.WRITE == gamenMode)
                    {
                        if (userCheckoutList.Count == 0)
                        {
                            // 編集権限なし
                            // 編集可能図番が1つもなし
                            setGamenMode(GAMEN.READ);
                        }
                    }
                }

                // Check-out is offered only in read mode with at least one free record; statuses
                // 1,2 in READ give true.
                isCheckOutable = (GAMEN.READ == gamenMode && checkoutableList.Count > 0);

                // 開く図番の位置は、初期は先頭位置
                this.recordPageTotal = propertiesListUpdate.Rows.Count;
                // Paging is 1-based: setData reads row recordPageCurrent - 1, so page 1 is the
                // first row.
                this.recordPageCurrent = 1;

                // 図番リストから1行目のデータを元に、プロパティ表示用のテーブルを作成
                DataRow row1 = this.propertiesListUpdate.Rows[0];
                // Clone copies only the schema, so propertiesDisp starts as a one-row table
                // holding the first record.
                propertiesDisp = propertiesListUpdate.Clone();
                propertiesDisp.ImportRow(row1);

                swTemp.Stop();
                TimeSpan ts = swTemp.Elapsed;
                // Only whole seconds and milliseconds are logged here, without minutes.
                StecLogger.Info(string.Format("データ初期情報設定 : {0}秒 {1}ミリ秒", ts.Seconds, ts.Milliseconds));

                // 表示データ更新
                setData(-1, -1);
            }
            else
            {
                // Closing here happens whatever isInitDone was.
                Close();
            }

            if (recordNoList.Count > 0)
            {
                // Record numbers are joined with a slash, e.g. A-1 and A-2 give A-1/A-2, and
                // appended to the title.
                string recordNo = string.Join("/", recordNoList);
                if (recordNo.Length > 0)
                {
                    // 図番が取得できればタイトルに追記する。
                    SetCustomTitle(recordNo, true, true);
                }
            }
        }

        /// <summary>
        /// 画面モードを設定
        /// </summary>
        /// <param name="mode">更新可:WRITE 参照のみ:READ</param>
        protected void setGamenMode(GAMEN mode)
        {
            // Only stores the mode; screen controls change later through setData and setControl.
            this.gamenMode = mode;
        }

        /// <summary>
        /// 各タブのラベル名変更と描画方法を指定。
        /// </summary>
        private void initTab()
        {
            // Tab captions come from the language table.
            Page_Common.Text = DmsLanguage.GetText(LabelId.tab_sets);
            Page_File.Text = DmsLanguage.GetText(LabelId.tab_file);
            Page_Rireki.Text = DmsLanguage.GetText(LabelId.tab_kaiteiHisstory);

            // OwnerDrawFixed makes the tab headers paint through the control's DrawItem event
            // instead of the system renderer, all at the same size.
            Tab_Property.DrawMode = TabDrawMode.OwnerDrawFixed;
            // Padding of 12 by 4 pixels widens and heightens each tab header around its text.
            Tab_Property.Padding = new Point(12, 4);  // タブの幅,高さ をそれぞれ変更

        }

        #region Spread生成関連処理

        /// <summary>
        /// Spread生成関連処理
        /// </summary>
        private void initSpreadAll()
        {
            // Each grid is rebuilt from listConfAry for its own list type; setData calls this
            // again on every record change, so the grids start empty each time.
            initSpread(LIST_TYPE.FILE_MAIN, Spd_FileMain);
            initSpread(LIST_TYPE.FILE_RELATED, Spd_FileRelated);
            initSpread(LIST_TYPE.RIREKI, Spd_Rireki);

            //属性,メイン图面ファイル,関連ファイル,履歴画面の右クリックメニューの初期化
            initContextMenu();
        }

        /// <summary>
        /// Spreadの項目を指定
        /// ※属性、メイン、関連、履歴
        /// </summary>
        /// <param name="listType">リストタイプ</param>
        /// <param name="wkSpread">spread対象</param>
        protected virtual void initSpread(LIST_TYPE listType, DmsSpread wkSpread)
        {
            // Removes the data binding, cell contents and rows before the columns are defined
            // again, so data from the previous record never stays behind.
            SheetView sheetView = wkSpread.ActiveSheet;

            sheetView.AutoGenerateColumns = false;

            sheetView.DataSource = null;
            sheetView.ClearRange(0, 0, sheetView.Rows.Count,
                                        sheetView.Columns.Count, false);
            sheetView.RowCount = 0;
            // The row header works as the selection column and is shown only for the related-file
            // list.
            sheetView.RowHeader.Visible = (listType == LIST_TYPE.FILE_RELATED); // 関連ファイルのみ選択列を表示

            // シート

            // ヘッダー初期化 - start
            sheetView.OperationMode = OperationMode.ReadOnly;

            // index counts the columns actually created; it only grows for configuration rows of
            // this list type.
            int index = 0;
            wkSpread.PaintSelectionHeader = false;
            // All header colours are set to the control colours, with visual styles off, giving
            // flat headers that match the form.
            EnhancedColumnHeaderRenderer Edr = new EnhancedColumnHeaderRenderer(
                SystemColors.Control, SystemColors.Control, SystemColors.ControlDark,
                SystemColors.Control, SystemColors.Control, SystemColors.Control, false);
            Edr.VisualStyles = FarPoint.Win.VisualStyles.Off;
            sheetView.ColumnHeader.DefaultStyle.Renderer = Edr;
            // ヘッダー初期化 - end

            for (int i = 0; i < listConfAry.GetLength(0); i++)
            {
                // 結合セル行のみ対象
                if (listConfAry[i, (int)CELLCONF.LIST_ID].Equals(((int)listType).ToString()))
                {
                    string colManagedName = listConfAry[i, (int)CELLCONF.KOUMOKU_NAME];
                    string colDbName = listConfAry[i, (int)CELLCONF.COLUMN_NAME];
                    string colType = listConfAry[i, (int)CELLCONF.COLUMN_TYPE];
                    // Columns with an empty database name are not bound to the data source, and
                    // their cells stay empty unless filled elsewhere.
                    if (!"".Equals(colDbName))
                    {
                        // 紐づくDB名が入っていれば、SpreadにもBaindする。
                        sheetView.BindDataColumn(index, listConfAry[i, (int)CELLCONF.COLUMN_NAME]);
                    }

                    // An empty label ID becomes a single space, so the header cell is not left
                    // empty.
                    sheetView.ColumnHeader.Cells[0, index].Text = ("".Equals(colManagedName)) ? " " : DmsLanguage.GetText(colManagedName);
                    sheetView.ColumnHeader.Cells[0, index].HorizontalAlignment = CellHorizontalAlignment.Left;
                    // The width is parsed with int.Parse, so a non-numeric width in the
                    // configuration throws FormatException.
                    sheetView.SetColumnWidth(index, int.Parse(listConfAry[i, (int)CELLCONF.COLUMN_WIDTH]));

                    ICellType cellType;
                    // Column type 6 gives a combo box, 8 a button whose caption comes from
                    // BTN_TEXT_ID, and any other value a text cell.
                    switch (colType)
                    {
                        case "6": // コンボボックス
                            ComboBoxCellType ct = new ComboBoxCellType();
                            cellType = ct;
                            break;
                        case "8": // ボタン
                            ButtonCellType btn = new ButtonCellType();
                            btn.Text = DmsLanguage.GetText(listConfAry[i, (int)CELLCONF.BTN_TEXT_ID]);
                            cellType = btn;
                            break;
                        default:
                            TextCellType tc = new TextCellType();
                            cellType = tc;
                            break;
                    }
                    sheetView.Columns[index].CellType = cellType;
                    // Every history column and every text column is locked, so in the other lists
                    // only combo and button columns stay unlocked.
                    if (listType == LIST_TYPE.RIREKI ||
                        cellType is TextCellType)
                    {
                        sheetView.Columns[index].Locked = true;
                    }
                    // 履歴時のみ特殊対応

                    if (listType == LIST_TYPE.RIREKI)
                    {
                        // In the history list, the second created column (index 1) is
                        // right-aligned.
                        if (index == 1)
                        {
                            sheetView.Columns[index].HorizontalAlignment = CellHorizontalAlignment.Right;
                        }
                    }
                    index++;
                }
            }
            // ColumnCount is cut to the number of columns made, dropping any left over from an
            // earlier layout.
            sheetView.ColumnCount = index;
            // For related files, the first header spans two columns and the first two columns show
            // locked text in grey; this needs at least two configured columns.
            if (listType == LIST_TYPE.FILE_RELATED)
            {
                sheetView.ColumnHeader.Cells[0, 0].ColumnSpan = 2;
                sheetView.Columns[0].LockForeColor = Color.Gray;
                sheetView.Columns[1].LockForeColor = Color.Gray;
            }
        }

        /// <summary>
        /// 右クリックメニュー作成
        /// </summary>
        protected virtual void initContextMenu()
        {
            // New menus are created on each call, because initSpreadAll runs again from setData.
            this.context_zokusei = new ContextMenuStrip();
            context_zokusei.Items.Add(DmsLanguage.GetText(LabelId.btn_copy), null, new EventHandler(ContextMenuCopy));
            // The copy and paste items get fixed Names so they can be found by name rather than by
            // position.
            context_zokusei.Items[context_zokusei.Items.Count - 1].Name = "copy";
            context_zokusei.Items.Add(DmsLanguage.GetText(LabelId.btn_paste), null, new EventHandler(ContextMenuPaste));
            context_zokusei.Items[context_zokusei.Items.Count - 1].Name = "paste";
            context_zokusei.Opening += new System.ComponentModel.CancelEventHandler(ContextZokuseiMenuOpening);

            // The main-file menu opens the real file or its PDF; the related-file menu adds row
            // deletion and save-as.
            this.context_mainFile = new ContextMenuStrip();
            context_mainFile.Items.Add(DmsLanguage.GetText(LabelId.btn_realFileLoad), null, new EventHandler(loadRealFileMain));
            context_mainFile.Items.Add(DmsLanguage.GetText(LabelId.btn_pdfLoad), null, new EventHandler(loadPdfFileMain));

            this.context_subFile = new ContextMenuStrip();
            context_subFile.Items.Add(DmsLanguage.GetText(LabelId.btn_del), null, new EventHandler(deleteRow));
            context_subFile.Items.Add(DmsLanguage.GetText(LabelId.btn_realFileLoad), null, new EventHandler(loadRealFileRelated));
            context_subFile.Items.Add(DmsLanguage.GetText(LabelId.btn_saveAs), null, new EventHandler(saveAsFile));

            this.context_rireki = new ContextMenuStrip();
            // In the history menu, both file-opening actions sit under one parent item with a
            // submenu, followed by a separate property item.
            ToolStripMenuItem loadFileMenu = new ToolStripMenuItem();
            loadFileMenu.Text = DmsLanguage.GetText(LabelId.btn_realFileLoad);
            loadFileMenu.DropDownItems.Add(DmsLanguage.GetText(LabelId.btn_realFileLoad2), null, new EventHandler(loadRealFileRireki));
            loadFileMenu.DropDownItems.Add(DmsLanguage.GetText(LabelId.btn_pdfLoad), null, new EventHandler(loadPdfFileRireki));
            context_rireki.Items.Add(loadFileMenu);
            context_rireki.Items.Add(DmsLanguage.GetText(LabelId.btn_zokusei), null, new EventHandler(loadPropertyRireki));
        }
        #endregion

        #region 属性用

        /// <summary>
        /// 属性グループのコンボボックスを初期化する
        /// </summary>
        private void initComboBox()
        {
            // 内部の要素を削除を一旦行っておく
            Cmb_ZokuseiGroup.DataSource = null;
            // DataSource is cleared first because WinForms does not allow changes to Items while a
            // DataSource is set.
            Cmb_ZokuseiGroup.Items.Clear();

            // With a null or empty group table the combo stays empty; otherwise the group name
            // column is passed for display and the group code column for the value.
            if (zokuseiGroupList != null && zokuseiGroupList.Rows.Count > 0)
            {
                Cmb_ZokuseiGroup.setDataTable(zokuseiGroupList,
                    COLUMNS.ZOKUSEI_GROUP_NAME.ToString(), TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_CD.ToString());
            }
        }

        #endregion

        #region データセット画面表示用

        /// <summary>
        /// データグリッドにデータのセット
        /// </summary>
        /// <param name="pageNo">ページ移動方向:未使用</param>
        /// <param name="rirekiIndex">履歴検索対象のインデックス</param>
        private void setData(int pageNo, int rirekiIndex)
        {
            //履歴画面を開かれた時のみ、他データを取得しに行くようにする。
            isGetRirekiComp = false;

            // 画面所要時間（データ取得除く）
            System.Diagnostics.Stopwatch swAll = new System.Diagnostics.Stopwatch();
            // Rebuilds the whole screen for page recordPageCurrent; rirekiIndex -1 shows the
            // newest revision and any other value picks that history position. pageNo is not read.
            swAll.Start();

            // #1
            // コンボボックスはエラー色のリセットだけ来る
            Cmb_ZokuseiGroup.ResetErrorColor();

            // 全てのタブを初期化
            Tab_Property.SelectedIndexChanged -= new System.EventHandler(this.Tab_Property_SelectedIndexChanged);

            // 属性編集中の時(タブ切り替えの高速化でページ間を移動した時に属性編集中の上部タブを非表示に)
            Tab_Property.Visible = false;
            // 移動前のタブのコントロールを再び表示するため、元のタブを表示する
            Tab_Property.SelectedTab = Page_File;

            // #2
            System.Diagnostics.Stopwatch swTemp = new System.Diagnostics.Stopwatch();
            swTemp.Start();
            // Removes the pages made for the previous record before new ones are added.
            resetTabPage();
            swTemp.Stop();
            TimeSpan ts = swTemp.Elapsed;
            StecLogger.Info(string.Format("タブページ初期化 : {0}秒 {1}ミリ秒", ts.Seconds, ts.Milliseconds));

            // #3
            swTemp.Restart();
            initSpreadAll();
            swTemp.Stop();
            ts = swTemp.Elapsed;
            StecLogger.Info(string.Format("Spread初期化 : {0}秒 {1}ミリ秒", ts.Seconds, ts.Milliseconds));

            swTemp.Restart();
            // 画面用データを用意する
            DataRow row2 = propertiesListUpdate.Rows[recordPageCurrent - 1];
            DataRow row = propertiesDisp.Rows[0];

            // KAITEI_NO and UPD_STATUS are read with int.Parse, so a blank or non-numeric value
            // throws here.
            revisionLastest = int.Parse(row2[TBW_RECORD.KAITEI_NO.ToString()].ToString());
            recordIdDisp = row2[TBW_RECORD.RECORD_ID.ToString()].ToString();

            if (rirekiKaiteiNoList.Rows.Count > 0)
            {
                // rirekiIndexがなければ、リビジョン番号表示番目は1番目。
                // rirekiIndexがあれば、遅延表示にかかわらず、ある回修をセットする。
                revisionDisp = ((rirekiIndex == -1) ? 0 : rirekiIndex);
            }
            else
            {
                revisionDisp = 0;
            }

            checkoutUserName = row2[TBM_USER.USER_NAME.ToString()].ToString();
            updStatus = int.Parse(row2[COLUMNS.UPD_STATUS.ToString()].ToString());
            // Only position 0 counts as current, so any older revision is read-only.
            isCurrent = revisionDisp == 0;
            bool isWrite = gamenMode == GAMEN.WRITE || gamenMode == GAMEN.REGISTER;

            // Editing needs all four conditions: authority, write or register mode, the current
            // revision and UPD_STATUS 1. For example, WRITE mode with UPD_STATUS 3 gives false.
            isEditable = hasAuthority && isWrite && isCurrent && updStatus == 1;

            prvtProgress = "0";
            // RECORD_STATUS 1 gives progress 2 and status 2 gives 3; any other status gives 1 when
            // UPD_STATUS is 1 or 3 and 0 otherwise. For example, status 0 with UPD_STATUS 3 gives
            // 1.
            switch (row2["RECORD_STATUS"].ToString())
            {
                case "1":
                    prvtProgress = "2";
                    break;
                case "2":
                    prvtProgress = "3";
                    break;
                default:
                    if (updStatus == 1 || updStatus == 3)
                    {
                        prvtProgress = "1";
                    }
                    else
                    {
                        prvtProgress = "0";
                    }
                    break;
            }

            // The item list is a DataTable stored in a cell of the display row; ToTable on the
            // sorted view returns a new table in SORT_NO order, which sets the order of the
            // attribute pages.
            DataTable wkDtProc = row.Field<DataTable>(COLUMNS.KOMOKU_LIST.ToString());
            DataView dvKomokuList = wkDtProc.DefaultView;
            dvKomokuList.Sort = COLUMNS.SORT_NO.ToString();
            wkDtProc = dvKomokuList.ToTable();

            // The file list is also copied into a new table in SORT_KEY order, and getPDFThumbnail
            // reads fileListDisp after this.
            fileListDisp = getDataTable(row, COLUMNS.KANREN_FILE_LIST.ToString());
            DataView dvFileList = fileListDisp.DefaultView;
            dvFileList.Sort = COLUMNS.SORT_KEY.ToString();
            fileListDisp = dvFileList.ToTable();

            swTemp.Stop();
            ts = swTemp.Elapsed;
            StecLogger.Info(string.Format("表示用のデータ取得 : {0}秒 {1}ミリ秒", ts.Seconds, ts.Milliseconds));

            swTemp.Restart();
            // Each item row goes to setZokuseiTabPage in sorted order.
            foreach (DataRow row1 in wkDtProc.Rows)
            {
                setZokuseiTabPage(row1);
            }
            swTemp.Stop();
            ts = swTemp.Elapsed;
            StecLogger.Info(string.Format("属性タブページ全作成 : {0}秒 {1}ミリ秒", ts.Seconds, ts.Milliseconds));

            swTemp.Restart();
            setFileTabPage();
            swTemp.Stop();
            ts = swTemp.Elapsed;
            StecLogger.Info(string.Format("ファイルタブデータ設定 : {0}秒 {1}ミリ秒", ts.Seconds, ts.Milliseconds));

            swTemp.Restart();
            // The thumbnail needs updStatus, isCurrent, revisionDisp and fileListDisp, so it must
            // run after they are set above.
            getPDFThumbnail();
            swTemp.Stop();
            ts = swTemp.Elapsed;
            StecLogger.Info(string.Format("サムネイルの作成・データ取得 : {0}秒 {1}ミリ秒", ts.Seconds, ts.Milliseconds));

            swTemp.Restart();
            Tab_Property.SelectedIndexChanged += new System.EventHandler(this.Tab_Property_SelectedIndexChanged);

            swTemp.Stop();
            ts = swTemp.Elapsed;
            StecLogger.Info(string.Format("画面表示を最初のタブに : {0}秒 {1}ミリ秒", ts.Seconds, ts.Milliseconds));

            //現状のページのインデックスを探す
            int curTabIndex = 0;
            // The previous tab is found by Name among the rebuilt pages; with no name or no match
            // the first tab, index 0, is selected.
            if (currentTabName != "")
            {
                int tabIndex = 0;
                foreach (TabPage tabPage1 in Tab_Property.TabPages)
                {
                    if (currentTabName == tabPage1.Name)
                    {
                        curTabIndex = tabIndex;
                        break;
                    }
                    tabIndex++;
                }
            }

            setControl();
            // ここで表示をtrueにすることで上部の画像を表示する
            Tab_Property.Visible = true;
            // 挿入したページが選択位置に入っても表示・選択イベントが起きない (Mono) ため、ファイルタブから選び直す
            Tab_Property.SelectedTab = Page_File;
            // The file tab is selected first, so the final SelectedIndex assignment always counts
            // as a change and the selection event fires even when the index is unchanged.
            Tab_Property.SelectedIndex = curTabIndex;

            swAll.Stop();
            ts = swAll.Elapsed;
            StecLogger.Info(string.Format("画面表示総所要 : {0}秒 {1}ミリ秒", ts.Seconds, ts.Milliseconds));

        }

        //ページのリセット処理
        private void resetTabPage()
        {
            // Pages are gathered first and removed afterwards, since removing inside the index
            // loop would shift the collection and skip pages.
            List<TabPage> removeTargetList = new List<TabPage>();

            TabControl.TabPageCollection tabPageCollection1 = Tab_Property.TabPages;

            for (int i = 0; i < tabPageCollection1.Count; i++)
            {
                TabPage nowPage = tabPageCollection1[i];
                string pageName = nowPage.Name;
                // Pages whose Name contains File or Rireki are kept; any other page is removed and
                // then disposed, which frees its child controls.
                if (!pageName.Contains("File") && !pageName.Contains("Rireki"))
                {
                    removeTargetList.Add(nowPage);
                }
            }

            for (int i = 0; i < removeTargetList.Count; i++)
            {
                Tab_Property.TabPages.Remove(removeTargetList[i]);
                removeTargetList[i].Dispose();
            }
        }

        //pdf or 画像 In thumbnail
        protected virtual void getPDFThumbnail()
        {
            // pdfのパスをクリア
            pdfPath = null;
            //一先ずPictureBoxは見えないようにしておく。同時にPDFの表示もする必要ないし。
            Pic_Thumbnail.Hide();

            //pdfViewerの画像のdispose
            if (Pic_Thumbnail.Image != null && Pic_Thumbnail.Image != Pic_Thumbnail.ErrorImage)
            {
                // The previous image is disposed unless it is the box's ErrorImage, so that shared
                // image stays usable.
                Pic_Thumbnail.Image.Dispose();
            }
            Pic_Thumbnail.Image = null;

            //ループだと、再Disposeしてしまうので、ここで初期化する
            Pic_Thumbnail.Dock = DockStyle.Fill;

            if (OptionSettings.IsUserAdobeControl())
            {
                Pdf_Thumbnail.Hide();
                Pdf_Thumbnail.Size = Pnl_Thumbnail.Size;
                // The Adobe viewer is emptied and hidden, and sized to the panel, before any new
                // file is set.
                Pdf_Thumbnail.LoadFile("Empty");
                Pdf_Thumbnail.src = null;
            }

            //pdfViewerのTIFFページ送り処理の取り憑け
            Pic_Thumbnail.Click -= Pic_Thumbnail_ImageClick;

            //次に最新図面が存在するか
            if (updStatus != 1 || !isCurrent)
            {
                // A preview is downloaded unless the record is the current revision with
                // UPD_STATUS 1; in that case pdfPath stays null and no picture is shown.
                System.Diagnostics.Stopwatch swTemp = new System.Diagnostics.Stopwatch();
                swTemp.Start();
                // 更新可能でない->1 OR 最新でない->0
                // thumbnail PDFをダウンロード
                DmsRecordFile dmsFile = new DmsRecordFile();

                dmsFile.RECORD_ID = recordIdDisp;
                // The record id is inserted into the filter string as it stands. When fewer than
                // revisionDisp+1 matching history rows exist, the latest revision number is used.
                DataRow[] dr = rirekiKaiteiNoList.Select(string.Format("RECORD_ID='{0}'", recordIdDisp));

                // For example, with revisionDisp 2 and only two matching history rows,
                // revisionLastest is used; a KAITEI_NO that cannot be converted gives 0.
                dmsFile.KAITEI_NO = (dr.Length > revisionDisp) ? Stec.Common.Utility.ConvertUtility.ToInt(dr[revisionDisp]["KAITEI_NO"].ToString(), 0) : revisionLastest;
                // The record number is the file name unless a main file row is found below.
                dmsFile.FILE_NAME = Stec.Common.Utility.ConvertUtility.ToString(propertiesDisp.Rows[0][TBW_RECORD.RECORD_NO.ToString()], "");

                DataTable wkDt = fileListDisp.Clone();
                // Only the first undeleted main file is copied, so the loop below runs at most
                // once and sets its file name and document kind.
                DataRow[] wkDr = fileListDisp.Select("MAIN_FILE_FLG = '1' and DEL_FLG = '0'");

                //不純を排除
                if (wkDr.Length > 0)
                {
                    wkDt.ImportRow(wkDr[0]);
                }

                foreach (DataRow wkDrRow in wkDt.Rows)
                {
                    dmsFile.FILE_NAME = wkDrRow[TBW_FILE.FILE_NAME.ToString()].ToString();
                    dmsFile.DOC_KIND_KBN = wkDrRow[TBW_FILE.DOC_KIND_KBN.ToString()].ToString();
                }

                if (dmsFile.DownloadPdf(this, false, false, false))
                {
                    // pdfPath is set only when DownloadPdf returns true; otherwise the preview
                    // stays empty.
                    pdfPath = dmsFile.Hidden_PdfPath + System.IO.Path.DirectorySeparatorChar + dmsFile.Hidden_PdfFileName;
                }
                swTemp.Stop();
                TimeSpan ts = swTemp.Elapsed;
                StecLogger.Info(string.Format("新規PDFファイルの取得 : {0}秒 {1}ミリ秒", ts.Seconds, ts.Milliseconds));
            }

            //thumbnailPDF file check
            int maxCount = 0;
            // tiffCurPage goes back to 0 for each new preview, so paging starts at the first page.
            if (!string.IsNullOrWhiteSpace(pdfPath))
            {
                //サムネイル用に読み込んだから、サムネイルページインデックスは0番目にし直す。
                tiffCurPage = 0;

                // PDF表記モードを切り変える内容
                string extention = Path.GetExtension(this.pdfPath);

                // PDF出す
                if (".pdf".Equals(extention.ToLower()))
                {
                    if (OptionSettings.IsUserAdobeControl())
                    {
                        // The Adobe open parameters hide the navigation panes and show the
                        // toolbar; the layout is set to one column.
                        Pdf_Thumbnail.src = $"{pdfPath}#navpanes=0&toolbar=1";
                        Pdf_Thumbnail.setLayoutMode("onecolumn");

                        Pdf_Thumbnail.Show();
                    }
                    else
                    {
                        // With PDFium, the first page is drawn at scale 1.0 and the click paging
                        // is attached; a page count of 0 loads the file straight into the picture
                        // box and turns clicks off.
                        maxCount = PDFiumApi.GetMaxPage(this.pdfPath);
                        if (maxCount > 0)
                        {
                            Image img = PDFiumApi.GetPDFPageImage(pdfPath, tiffCurPage, 1.0); //新バージョンの引数に1.0を指定
                            Pic_Thumbnail.Image = img;
                            Pic_Thumbnail.Click += Pic_Thumbnail_ImageClick;
                            Pic_Thumbnail.Enabled = true;
                        }
                        else
                        {
                            Pic_Thumbnail.LoadAsync(this.pdfPath);
                            Pic_Thumbnail.Enabled = false;
                        }


                        //PDF系統のThumbnailを見えるようにする
                        Pic_Thumbnail.Show();
                    }
                }
                else
                {
                    //Image,TIFFの場合
                    tiffCurPage = 0;

                    //tif表示は標準で用意されているPictureBoxで表示
                    Pic_Thumbnail.LoadAsync(this.pdfPath);

                    Pic_Thumbnail.Enabled = true;
                    Pic_Thumbnail.Click += Pic_Thumbnail_ImageClick;

                    //PDF系統のThumbnailを見えるようにする
                    Pic_Thumbnail.Show();
                }
            }
            else
            {
                //一先ずの初期化は終えたので、必要なThumbnail系統を見えるようにする
                if (OptionSettings.IsUserAdobeControl())
                {
                    // With no preview file, the empty Adobe viewer is shown again when that
                    // control is in use.
                    Pdf_Thumbnail.Show();
                }
            }

            // maxPage stays 0 unless the picture box is visible and holds an image; only .tif
            // files and PDFium PDFs give a count, e.g. a three-page TIFF gives 3.
            int maxPage = 0;
            // PictureBoxが表示中かつ画像があれば、ページ数を取得してページ送りボタンを制御

            if (Pic_Thumbnail.Visible && Pic_Thumbnail.Image != null)
            {
                // Image.FromFile keeps the file open until the image is disposed, so the image
                // read for the page count is disposed at once.
                if (".tif".Equals(Path.GetExtension(pdfPath).ToLower()))
                {
                    using (Image tiffImage = Image.FromFile(pdfPath))
                    {
                        // The image is opened only to count its pages, and the using block
                        // releases the file straight after.
                        maxPage = tiffImage.GetFrameCount(FrameDimension.Page);
                    }
                }
                else if (".pdf".Equals(Path.GetExtension(pdfPath).ToLower()) && !OptionSettings.IsUserAdobeControl())
                {
                    maxPage = maxCount;
                }
            }
            // The page-forward buttons are set from maxPage, which is 0 when no page count
            // applies.
            setPreviewButtonControl(maxPage);
        }

        // thumbnailImageクリック時の、次page送り処理
        protected virtual void Pic_Thumbnail_ImageClick(object sender, EventArgs e)
        {
            try
            {
                MouseEventArgs me = e as MouseEventArgs;
                // Clicks on the right half go forward and the left half back; for example, a
                // 200-pixel box clicked at X 150 moves forward. A click without mouse coordinates
                // counts as the left side and goes back.
                bool leftSide = true;
                if (me != null)
                {
                    int picBoxHalfSize = Pic_Thumbnail.Width / 2;
                    leftSide = me.X < picBoxHalfSize;
                }

                showPreviewPage(!leftSide);
            }
            catch (Exception ex)
            {
                // Any failure while turning the page is shown in the form's exception display
                // instead of being thrown out of the event.
                ShowException(ex);
            }
        }

        //プレビューの次頁へ
        private void Btn_NextPrevPage_Click(object sender, EventArgs e)
        {
            try
            {
                // Moves the preview forward one page; failures are shown the same way as for a
                // click.
                showPreviewPage(true);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        //プレビューの前頁へ
        private void Btn_BeforePrevPage_Click(object sender, EventArgs e)
        {
            try
            {
                // Moves the preview back one page.
                showPreviewPage(false);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        #endregion
    }
}

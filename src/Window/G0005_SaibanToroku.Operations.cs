/*
 * Runs the number-assignment screen's grid: it adds, deletes, copies and pastes rows, and keeps a
 * parallel search table (_searchList) in step with the sheet. Row changes go through
 * addSpreadNewRow or the sheet's DataTable source, and are followed by renumbering and by
 * setRowButtonControl and enableSaiban, which recompute the button states. Server work is done
 * with synchronous DmsWebRequest posts for searching, number assignment, file upload and check-in.
 * The response message id decides whether results are applied, and applied results set
 * isTodoRefresh. Number-assignment results are matched back to sheet rows through the 1-based NO
 * column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DrawingManagement.Common;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Saiban;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Zokusei;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 採番登録画面（行操作・採番・アップロード・チェックイン）
    /// </summary>
    public partial class G0005_SaibanToroku : DmsBaseForm
    {
        #region 項目

        /// <summary>
        /// ファイル選択画面のタイトル
        /// </summary>
        protected string selectTitleText = "";

        /// <summary>
        /// 画面ロードのキャンセル判定
        /// </summary>
        protected bool _isCanceled = false;

        /// <summary>
        /// 採番一覧の表示変更判定
        /// </summary>
        protected bool isChangedSaibanDisp = false;

        #endregion

        #region 画面

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on an explicit Dispose, not during
            // finalization, and only when the container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面初期処理（コントロールの活性設定）
        /// </summary>
        protected virtual void initControl()
        {
            // enableSaiban runs after setEnabledControl, so Btn_SaibanAll always ends up
            // reflecting write access and unnumbered rows, whatever setEnabledControl set for it.
            setEnabledControl();
            enableSaiban();
        }

        /// <summary>
        /// 一括採番ボタンの活性設定（未採番の行がある場合のみ活性）
        /// </summary>
        protected virtual void enableSaiban()
        {
            // This starts as false, so an empty sheet or a missing STATUS column leaves the bulk
            // button disabled.
            bool hasNoSaiban = false;
            SheetView sheet = Spd_SaibanList.ActiveSheet;
            if (colIdxList != null && colIdxList.ContainsKey(COLUMNS.STATUS.ToString()))
            {
                // The scan compares each row's displayed status text and stops at the first row
                // equal to STATUS_NO_SAIBAN.
                for (int i = 0; i < sheet.RowCount; i++)
                {
                    if (STATUS_NO_SAIBAN.Equals(sheet.Cells[i, colIdxList[COLUMNS.STATUS.ToString()]].Text))
                    {
                        hasNoSaiban = true;
                        break;
                    }
                }
            }
            // Both write access and at least one unnumbered row are required.
            Btn_SaibanAll.Enabled = isAccessWritable() && hasNoSaiban;
        }

        /// <summary>
        /// 画面の右端・下端が作業領域からはみ出さないように位置を直す
        /// </summary>
        /// <param name="isKeepBottom">true：下端も作業領域内に収める</param>
        protected virtual void toRight(bool isKeepBottom)
        {
            // The working area is the screen area not covered by the taskbar, on the screen the
            // form is mostly on.
            Rectangle working = Screen.GetWorkingArea(this);
            // For example, with a working area from 0 to 1920, Width 800 and Left 1500, Min(1500,
            // 1120) gives 1120, so the right edge lands on 1920. If the form is wider than the
            // area, Max pins it to the left edge instead.
            int left = Math.Max(working.Left, Math.Min(this.Left, working.Right - this.Width));
            int top = this.Top;
            // When isKeepBottom is false the top is kept as it is, so the form may still extend
            // below the working area.
            if (isKeepBottom)
            {
                top = Math.Max(working.Top, Math.Min(this.Top, working.Bottom - this.Height));
            }
            this.Location = new Point(left, top);
        }

        /// <summary>
        /// コントロールにフォーカスを移す
        /// </summary>
        /// <param name="control">フォーカスを移すコントロール</param>
        protected virtual void focusBox(Control control)
        {
            // Focus() returns false when the control cannot take focus. ActiveControl is set
            // beforehand so the form still records the control as active.
            this.ActiveControl = control;
            control.Focus();
        }

        /// <summary>
        /// 属性列の既定の幅（属性の幅と見出しの文字幅の大きい方）
        /// </summary>
        /// <param name="zokusei">属性</param>
        /// <param name="headerText">列見出し</param>
        /// <returns>列幅</returns>
        protected virtual int getCellDefaultWidth(ZokuseiKomoku zokusei, string headerText)
        {
            // Twenty pixels of padding are added to the measured header text, and a null header is
            // measured as empty, which gives 20.
            int textWidth = TextRenderer.MeasureText(headerText ?? string.Empty, Spd_SaibanList.Font).Width + 20;
            // A non-positive attribute width falls back to 100. For example, WIDTH 0 with a header
            // measured at 64 gives Max(100, 84) = 100.
            int width = zokusei.WIDTH > 0 ? zokusei.WIDTH : 100;
            return Math.Max(width, textWidth);
        }

        /// <summary>
        /// ボタン列の見出しを中央寄せにし、見出しの高さを文字に合わせる
        /// </summary>
        protected virtual void adjustCellHeaders()
        {
            SheetView sheet = Spd_SaibanList.ActiveSheet;
            for (int col = 0; col < sheet.ColumnCount; col++)
            {
                // Only columns whose column-level cell type is a button get their header (row 0)
                // centred.
                if (sheet.Columns[col].CellType is ButtonCellType)
                {
                    sheet.ColumnHeader.Cells[0, col].HorizontalAlignment = CellHorizontalAlignment.Center;
                }
            }
            // The header height is fitted after the alignment change, so it matches the final
            // header text.
            Spd_SaibanList.SetHeaderHeightFit();
        }

        /// <summary>
        /// 行追加・最終行削除ボタンの活性設定
        /// </summary>
        protected virtual void setRowButtonControl()
        {
            int rowCount = Spd_SaibanList.ActiveSheet.RowCount;
            bool isWritable = isAccessWritable();
            // Adding is allowed only below _maxCount. With _maxCount 50 and 50 rows, the button is
            // disabled.
            Btn_AddRow.Enabled = isWritable && rowCount < _maxCount;
            // Deleting the last row needs at least one row and write access.
            Btn_DelLastRow.Enabled = isWritable && rowCount > 0;
        }

        /// <summary>
        /// 状態名を表示するセル
        /// </summary>
        /// <param name="status">状態</param>
        /// <returns>状態名を表示するセル型</returns>
        protected virtual ICellType getStatusNameCell(string status)
        {
            string statusName = string.Empty;
            // Any status not listed here leaves statusName empty, so the returned button shows no
            // text.
            switch (status)
            {
                case STATUS_NO_SAIBAN:
                    statusName = DmsLanguage.GetText(LabelId.LBLID716);
                    break;
                case STATUS_SAIBAN_NO_FILE:
                    statusName = DmsLanguage.GetText(LabelId.todoFileUnregisted);
                    break;
                case STATUS_CHECK_OUT:
                    statusName = DmsLanguage.GetText(LabelId.todoCheckout);
                    break;
            }
            // A new cell type is created on every call, so each row's button carries its own text.
            ButtonCellType cellType = new ButtonCellType();
            cellType.Text = statusName;
            return cellType;
        }

        /// <summary>
        /// 行の状態に合わせてボタンを制御し、指定時は状態名も表示し直す
        /// </summary>
        /// <param name="rowIdx">行</param>
        /// <param name="isRefreshStatusName">true：状態名を表示し直す</param>
        protected virtual void setRecordControl(int rowIdx, bool isRefreshStatusName)
        {
            // The status name is derived from the text in the STATUS column of the same row.
            if (isRefreshStatusName)
            {
                SheetView sheet = Spd_SaibanList.ActiveSheet;
                string status = sheet.Cells[rowIdx, colIdxList[COLUMNS.STATUS.ToString()]].Text;
                sheet.Cells[rowIdx, colIdxList[COLUMNS.STATUS_NAME.ToString()]].CellType = getStatusNameCell(status);
            }
            // The single-argument overload runs whether or not the status name was refreshed.
            setRecordControl(rowIdx);
        }

        /// <summary>
        /// 指定行だけを処理対象にする（選択をその行に限り、エラー色を戻す）
        /// </summary>
        /// <param name="rowIdx">行</param>
        protected virtual void OnlySaiban(int rowIdx)
        {
            SheetView sheet = Spd_SaibanList.ActiveSheet;
            // Error colours on every cell are cleared before the selection is narrowed to one row.
            resetSpreadErrorColor(sheet);
            sheet.ClearSelection();
            // The active cell is placed in the NO column of the target row.
            sheet.SetActiveCell(rowIdx, colIdxList[COLUMNS.NO.ToString()]);
            // Passing -1 as the column and the column count selects the whole row.
            sheet.AddSelection(rowIdx, -1, 1, -1);
        }

        /// <summary>
        /// セルにエラー色を付ける
        /// </summary>
        protected void setSpreadErrorColor(SheetView wkSheet, int rowIdx, int colIdx)
        {
            // resetSpreadErrorColor later finds error cells by exactly this colour.
            wkSheet.Cells[rowIdx, colIdx].BackColor = DmsConstColor.ERROR_BACK_COLOR;
        }

        /// <summary>
        /// エラー色のセルを入力不可の色に戻す
        /// </summary>
        protected void resetSpreadErrorColor(SheetView wkSheet)
        {
            // This scans every cell. Any cell carrying the error colour becomes the not-input
            // colour, whatever its colour was before.
            for (int i = 0; i < wkSheet.RowCount; i++)
            {
                for (int j = 0; j < wkSheet.ColumnCount; j++)
                {
                    if (wkSheet.Cells[i, j].BackColor == DmsConstColor.ERROR_BACK_COLOR)
                    {
                        wkSheet.Cells[i, j].BackColor = DmsConstColor.SPREAD_NOT_INPUT_BACK_COLOR;
                    }
                }
            }
        }

        #endregion

        #region 検索リスト

        /// <summary>
        /// 検索リスト（ファイル・記録の一覧）を作成する
        /// </summary>
        protected virtual void newSearchList()
        {
            // Any existing search table is replaced. Columns added by name only are string-typed,
            // so NO is stored as text.
            _searchList = new DataTable();
            _searchList.Columns.Add(COLUMNS.NO.ToString());
            _searchList.Columns.Add(TBW_RECORD.RECORD_ID.ToString());
            _searchList.Columns.Add(TBW_FILE.FILE_ID.ToString());
            _searchList.Columns.Add(TBW_FILE.FILE_NAME.ToString());
            _searchList.Columns.Add("LOCAL_PATH");
        }

        /// <summary>
        /// 検索リストに行を追加する
        /// </summary>
        private void addSearchListRow(string recordId, string fileId, string fileName, string localPath)
        {
            DataRow row = _searchList.NewRow();
            // NO is the row count plus one before the add, so numbering stays 1-based and
            // contiguous while rows are only appended. deleteRow renumbers after removals.
            row[COLUMNS.NO.ToString()] = _searchList.Rows.Count + 1;
            row[TBW_RECORD.RECORD_ID.ToString()] = recordId;
            row[TBW_FILE.FILE_ID.ToString()] = fileId;
            row[TBW_FILE.FILE_NAME.ToString()] = fileName;
            row["LOCAL_PATH"] = localPath;
            _searchList.Rows.Add(row);
        }

        /// <summary>
        /// 行の列の値（列が無い場合は空文字）
        /// </summary>
        private static string getRowValue(DataRow row, string column)
        {
            // A missing column and DBNull both give an empty string, so callers can test the
            // result with IsNullOrWhiteSpace.
            if (!row.Table.Columns.Contains(column) || row.IsNull(column))
            {
                return string.Empty;
            }
            return row[column].ToString();
        }

        /// <summary>
        /// ファイルを追加する（初期表示時は検索リストにのみ追加）
        /// </summary>
        /// <param name="files">ファイルのパス</param>
        /// <param name="isInit">true：初期表示</param>
        protected virtual void addFileList(string[] files, bool isInit = false)
        {
            // The search table is created on first use when nothing has built it yet.
            if (_searchList == null)
            {
                newSearchList();
            }
            SheetView sheet = Spd_SaibanList.ActiveSheet;
            foreach (string path in files)
            {
                // During initial display, files go only to the search table, with blank record and
                // file ids. No grid row is added and the row limit is not checked.
                if (isInit)
                {
                    addSearchListRow("", "", Path.GetFileName(path), path);
                    continue;
                }

                // The limit is checked before each file. For example, with _maxCount 10 and 8
                // rows, dropping 5 files adds 2, then shows E0104 and skips the other 3.
                if (sheet.RowCount >= _maxCount)
                {
                    DMSMessageBox.ShowMessage("E0104", new string[] { DmsLanguage.GetText(LabelId.HakkoIrai), _maxCount.ToString() });
                    break;
                }

                // 空白行を追加してファイルを設定する（検索リストにも行が追加される）
                addSpreadNewRow();
                // The newly added row is taken to be the last view row.
                int rowIdx = sheet.RowCount - 1;
                // DOCUMENT_URL receives the bare file name, and FILE_TYPE receives the extension
                // including its leading dot (e.g. ".pdf").
                sheet.Cells[rowIdx, colIdxList[TBW_FILE.DOCUMENT_URL.ToString()]].Value = Path.GetFileName(path);
                sheet.Cells[rowIdx, colIdxList[TBW_FILE.FILE_TYPE.ToString()]].Value = Path.GetExtension(path);
                sheet.Cells[rowIdx, colIdxList["LOCAL_PATH"]].Value = path;

                // The newest search row is updated with the file name and full path, so later
                // searches and uploads can see the file.
                DataRow searchRow = _searchList.Rows[_searchList.Rows.Count - 1];
                searchRow[TBW_FILE.FILE_NAME.ToString()] = Path.GetFileName(path);
                searchRow["LOCAL_PATH"] = path;

                setRecordControl(rowIdx);
            }

            // Row and bulk button states are recomputed once after the loop, and not at all during
            // initial display.
            if (!isInit)
            {
                setRowButtonControl();
                enableSaiban();
            }
        }

        /// <summary>
        /// 表示中の行から検索リストを作り直す
        /// </summary>
        protected virtual void recollectSearchList()
        {
            // When the data source is not a DataTable, the search table is left newly created and
            // empty.
            DataTable table = Spd_SaibanList.ActiveSheet.DataSource as DataTable;
            newSearchList();
            if (table == null)
            {
                return;
            }
            // One search row is added per data-table row, in data-table order, and numbered from
            // 1.
            foreach (DataRow row in table.Rows)
            {
                addSearchListRow(
                    getRowValue(row, TBW_RECORD.RECORD_ID.ToString()),
                    getRowValue(row, TBW_FILE.FILE_ID.ToString()),
                    getRowValue(row, TBW_FILE.FILE_NAME.ToString()),
                    getRowValue(row, "LOCAL_PATH"));
            }
        }

        /// <summary>
        /// ファイル名から採番済みの記録を検索する
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <param name="isSuccess">検索できたか</param>
        /// <returns>該当する採番一覧の行</returns>
        protected virtual DataTable searchSaibanRecordByFileName(string fileName, out bool isSuccess)
        {
            // isSuccess stays false unless the server response is accepted.
            isSuccess = false;
            // Clone copies only the schema, so the request carries a single row holding just the
            // file name.
            DataTable fileList = _searchList == null ? null : _searchList.Clone();
            if (fileList == null)
            {
                newSearchList();
                fileList = _searchList.Clone();
            }
            DataRow row = fileList.NewRow();
            row[COLUMNS.NO.ToString()] = 1;
            row[TBW_RECORD.RECORD_ID.ToString()] = "";
            row[TBW_FILE.FILE_ID.ToString()] = "";
            row[TBW_FILE.FILE_NAME.ToString()] = fileName;
            row["LOCAL_PATH"] = "";
            fileList.Rows.Add(row);

            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                req.WebAPI = CustomWebAPI.G0005_Saiban;
                req.ProcId = ProcDefine.PROC_SEARCH;
                req.ProcName = DmsLanguage.GetText(LabelId.mszControlName0099);
                req.SetParams(TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID.ToString(), prmZokuseiGroupId);
                req.SetParams(REQ_PARAMS.FileListForSerach.ToString(), fileList);
                req.SetParams(TBW_SYSTEM_FOLDER.FOLDER_ID.ToString(), prmFolderId);
                req.SetParams(REQ_PARAMS.RecordNameEditable.ToString(), (isRecordNameEditable ? "1" : "0"));

                // The post is awaited synchronously. A failed post returns an empty table with
                // isSuccess false.
                if (!req.DoPostAsync(true).Result)
                {
                    return new DataTable();
                }
                // E0104 is not treated as an error here, so the result is still returned with
                // isSuccess true. Any other message is shown and yields an empty table.
                if (!string.IsNullOrWhiteSpace(req.ResMessageId) && req.ResMessageId != "E0104")
                {
                    DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                    return new DataTable();
                }
                isSuccess = true;
                // A missing SaibanList in the response gives an empty table, but isSuccess is
                // still true.
                return req.DeserializeObject<DataTable>(REQ_PARAMS.SaibanList.ToString()) ?? new DataTable();
            }
        }

        #endregion

        #region 行操作

        /// <summary>
        /// 行を1行追加する
        /// </summary>
        protected virtual void addNewRow()
        {
            // This is the same row-limit check addFileList makes before each file.
            if (Spd_SaibanList.ActiveSheet.RowCount >= _maxCount)
            {
                DMSMessageBox.ShowMessage("E0104", new string[] { DmsLanguage.GetText(LabelId.HakkoIrai), _maxCount.ToString() });
                return;
            }
            // Button states are updated only after the row exists, so the new row counts toward
            // both limits and the unnumbered-row check.
            addSpreadNewRow();
            setRowButtonControl();
            enableSaiban();
        }

        /// <summary>
        /// 行を削除する
        /// </summary>
        /// <param name="rowIdx">先頭行（-1 は先頭から）</param>
        /// <param name="rowCount">行数（-1 は最終行まで）</param>
        protected virtual void deleteRow(int rowIdx, int rowCount)
        {
            SheetView sheet = Spd_SaibanList.ActiveSheet;
            DataTable table = sheet.DataSource as DataTable;
            // A rowIdx of -1 means the deletion starts at the first row.
            int first = rowIdx < 0 ? 0 : rowIdx;
            // A negative rowCount runs through the last row, and otherwise the range is clamped.
            // For example, with 5 rows, rowIdx 1 and rowCount 2, first is 1 and last is Min(4, 2)
            // = 2.
            int last = rowCount < 0 ? sheet.RowCount - 1 : Math.Min(sheet.RowCount - 1, first + rowCount - 1);

            // The rows are collected before anything is removed, because removing rows shifts the
            // indexes of the ones after them.
            List<DataRow> dataRows = new List<DataRow>();
            List<DataRow> searchRows = new List<DataRow>();
            for (int i = first; i <= last; i++)
            {
                // The view index is mapped to the model index, because sorting or filtering can
                // make view order differ from data-table order.
                int model = sheet.GetModelRowFromViewRow(i);
                if (table != null && model >= 0 && model < table.Rows.Count)
                {
                    dataRows.Add(table.Rows[model]);
                }
                // Search rows are picked by view index, and an index past the end of the search
                // table is skipped.
                if (_searchList != null && i < _searchList.Rows.Count)
                {
                    searchRows.Add(_searchList.Rows[i]);
                }
            }
            // With no DataTable source, sheet rows are removed directly. The last >= first test
            // skips an empty sheet, where last is -1.
            if (table == null && last >= first)
            {
                sheet.RemoveRows(first, last - first + 1);
            }
            foreach (DataRow row in dataRows)
            {
                table.Rows.Remove(row);
            }
            foreach (DataRow row in searchRows)
            {
                _searchList.Rows.Remove(row);
            }

            // 行番号を振り直す
            for (int i = 0; i < sheet.RowCount; i++)
            {
                sheet.Cells[i, colIdxList[COLUMNS.NO.ToString()]].Value = i + 1;
            }
            // The search table is renumbered too, so its NO values stay 1-based positions; saiban
            // maps the NO returned by the server back to a row index.
            if (_searchList != null)
            {
                for (int i = 0; i < _searchList.Rows.Count; i++)
                {
                    _searchList.Rows[i][COLUMNS.NO.ToString()] = i + 1;
                }
            }
            // The selection is cleared because the earlier row indexes no longer point at the same
            // rows.
            sheet.ClearSelection();
            setRowButtonControl();
            enableSaiban();
        }

        /// <summary>
        /// セルの値をコピーする（列 -1 は行全体）
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="rowCount">行数</param>
        /// <param name="col">列</param>
        /// <param name="colCount">列数</param>
        protected virtual void copyCellData(int row, int rowCount, int col, int colCount)
        {
            SheetView sheet = Spd_SaibanList.ActiveSheet;
            // A col of -1 starts at column 0, and a colCount of -1 runs to the last column.
            int firstCol = col < 0 ? 0 : col;
            int lastCol = colCount < 0 ? sheet.ColumnCount - 1 : firstCol + colCount - 1;

            // copyVal is replaced on every copy and keyed by column name, so pasteCellData can
            // look the columns up through colIdxList.
            copyVal = new Dictionary<string, string>();
            List<string> texts = new List<string>();
            // Columns are taken in index order, so the clipboard text follows the on-screen column
            // order.
            foreach (KeyValuePair<string, int> column in colIdxList.OrderBy(c => c.Value))
            {
                if (column.Value < firstCol || column.Value > lastCol)
                {
                    continue;
                }
                // Button columns are neither stored nor copied to the clipboard.
                if (sheet.Columns[column.Value].CellType is ButtonCellType)
                {
                    continue;
                }
                string text = sheet.Cells[row, column.Value].Text;
                copyVal[column.Key] = text;
                // Hidden columns are kept in copyVal but left out of the clipboard text.
                if (sheet.Columns[column.Value].Visible)
                {
                    texts.Add(text);
                }
            }

            // The values are joined with tabs, like a spreadsheet row. Clipboard.SetText throws on
            // an empty string, hence the check.
            string clipText = string.Join("\t", texts);
            if (!string.IsNullOrEmpty(clipText))
            {
                Clipboard.SetText(clipText);
            }
        }

        /// <summary>
        /// コピーした値を選択行に貼り付ける（入力できるセルのみ）
        /// </summary>
        protected virtual void pasteCellData()
        {
            // Nothing happens until something has been copied.
            if (copyVal == null)
            {
                return;
            }
            SheetView sheet = Spd_SaibanList.ActiveSheet;
            foreach (CellRange range in sheet.GetSelections())
            {
                // A range whose Row is -1 covers every row. Otherwise, for example, Row 2 with
                // RowCount 3 covers rows 2 to 4, and the loop also stops at the sheet's row count.
                int first = range.Row < 0 ? 0 : range.Row;
                int last = range.Row < 0 || range.RowCount < 0 ? sheet.RowCount - 1 : range.Row + range.RowCount - 1;
                for (int rowIdx = first; rowIdx <= last && rowIdx < sheet.RowCount; rowIdx++)
                {
                    foreach (KeyValuePair<string, string> value in copyVal)
                    {
                        // Copied keys that are no longer column names are skipped.
                        if (!colIdxList.ContainsKey(value.Key))
                        {
                            continue;
                        }
                        int colIdx = colIdxList[value.Key];
                        Cell cell = sheet.Cells[rowIdx, colIdx];
                        // Locked, hidden and button cells keep their current values.
                        if (cell.Locked || !sheet.Columns[colIdx].Visible || cell.CellType is ButtonCellType)
                        {
                            continue;
                        }
                        // Text is assigned rather than Value, so the cell type parses the copied
                        // text.
                        cell.Text = value.Value;
                    }
                }
            }
        }

        #endregion

        #region 採番・アップロード・チェックイン

        /// <summary>
        /// 採番する
        /// </summary>
        /// <param name="procName">処理名</param>
        /// <param name="requestList">採番する行</param>
        protected virtual void saiban(string procName, List<DmsSaibanItem> requestList)
        {
            // The using block disposes the request on every return path.
            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                req.WebAPI = CustomWebAPI.G0005_Saiban;
                req.ProcId = ProcDefine.PROC_UPDATE;
                req.ProcName = procName;
                req.SetParams(TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID.ToString(), prmZokuseiGroupId);
                req.SetParams(TBW_SYSTEM_FOLDER.FOLDER_ID.ToString(), prmFolderId);
                req.SetParams(REQ_PARAMS.SaibanList.ToString(), requestList);

                // Any response message is shown before the continue check, whether or not the post
                // succeeded.
                bool isPosted = req.DoPostAsync(true).Result;
                if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                {
                    DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                }
                // Results are applied only when the post succeeded and DmsMessage.IsCanContinu
                // accepts the message id.
                if (!isPosted || !DmsMessage.IsCanContinu(req.ResMessageId))
                {
                    return;
                }

                // 採番した行を表示し直す（行番号で対応付け）
                SheetView sheet = Spd_SaibanList.ActiveSheet;
                DataTable saibanList = req.DeserializeObject<DataTable>(REQ_PARAMS.SaibanList.ToString());
                if (saibanList != null)
                {
                    foreach (DataRow row in saibanList.Rows)
                    {
                        int rowIdx;
                        // NO is 1-based, so a returned NO of "3" updates view row 2. Non-numeric
                        // or out-of-range values are skipped.
                        if (!int.TryParse(getRowValue(row, COLUMNS.NO.ToString()), out rowIdx))
                        {
                            continue;
                        }
                        rowIdx--;
                        if (rowIdx < 0 || rowIdx >= sheet.RowCount)
                        {
                            continue;
                        }
                        // Row data is written first, then the status name is refreshed from the
                        // updated STATUS cell.
                        setDetailsData(sheet, rowIdx, row);
                        setRecordControl(rowIdx, true);
                        // The new RECORD_ID is copied to the search row at the same index.
                        if (_searchList != null && rowIdx < _searchList.Rows.Count)
                        {
                            _searchList.Rows[rowIdx][TBW_RECORD.RECORD_ID.ToString()] = getRowValue(row, TBW_RECORD.RECORD_ID.ToString());
                        }
                    }
                }

                List<DmsRecordFile> errorList = req.DeserializeObject<List<DmsRecordFile>>(REQ_PARAMS.ErrorList.ToString());
                // Per-row errors are shown together. The I0001 completion message appears only
                // when there are neither row errors nor a response message, which was already
                // shown above.
                if (errorList != null && errorList.Count > 0)
                {
                    DMSMessageBox.ShowProccessErrorBulk(procName, errorList);
                }
                else if (string.IsNullOrWhiteSpace(req.ResMessageId))
                {
                    DMSMessageBox.ShowMessage("I0001", procName);
                }

                // 採番した記録はToDoに表示されるため再読込する
                isTodoRefresh = true;
                // Statuses may have moved off STATUS_NO_SAIBAN, so the bulk button is recomputed.
                enableSaiban();
            }
        }

        /// <summary>
        /// アップロード前の端末側の確認（ファイルの存在・同じファイル名）
        /// </summary>
        /// <param name="procName">処理名</param>
        /// <param name="uploadList">アップロードするファイル</param>
        /// <returns>true：アップロードできる</returns>
        protected virtual bool checkBeforeUpload(string procName, List<DmsFileUploadItem> uploadList)
        {
            // Names are compared case-insensitively, so "a.pdf" and "A.PDF" taken from different
            // folders are rejected with E0079.
            HashSet<string> fileNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (DmsFileUploadItem item in uploadList)
            {
                // Checking stops at the first file that fails. A blank path or a nonexistent file
                // shows E0099.
                if (string.IsNullOrWhiteSpace(item.LocalPath) || !File.Exists(item.LocalPath))
                {
                    DMSMessageBox.ShowMessage("E0099", new object[] { item.LocalPath });
                    return false;
                }
                FileInfo info;
                // When DmsFileCheck.CheckFile fails, false is returned without any message from
                // this method.
                if (!DmsFileCheck.CheckFile(item.LocalPath, out info))
                {
                    return false;
                }
                // HashSet.Add returns false for a name already seen.
                if (!fileNames.Add(Path.GetFileName(item.LocalPath)))
                {
                    DMSMessageBox.ShowMessage("E0079", Path.GetFileName(item.LocalPath));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// ファイルをアップロードする
        /// </summary>
        /// <param name="procName">処理名</param>
        /// <param name="uploadList">アップロードするファイル</param>
        /// <param name="isBulk">true：一括（エラーをまとめて表示）、false：1行（エラーを1件表示）</param>
        /// <returns>true：すべてアップロードできた</returns>
        protected virtual bool uploadFile(string procName, List<DmsFileUploadItem> uploadList, bool isBulk = true)
        {
            // The main-file flag defaults to "1" only when it is blank. Preset values are kept.
            foreach (DmsFileUploadItem item in uploadList)
            {
                // 採番登録のファイルは主ファイル
                if (string.IsNullOrWhiteSpace(item.MAIN_FILE_FLG))
                {
                    item.MAIN_FILE_FLG = "1";
                }
            }

            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                req.WebAPI = WebAPIDefine.Upload;
                req.ProcId = ProcDefine.DT0006;
                req.ProcName = procName;
                // The upload is awaited synchronously. On failure, any response message is shown
                // and false is returned.
                if (!req.FileuploadAsync(uploadList, true).Result)
                {
                    if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                    }
                    return false;
                }
                // A response message after a successful upload still counts as failure.
                if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                {
                    DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                    return false;
                }

                // In bulk mode every per-file error is shown together; otherwise only the first is
                // shown.
                List<DmsRecordFile> errorFiles = req.DeserializeObject<List<DmsRecordFile>>("ErrorFiles");
                if (errorFiles != null && errorFiles.Count > 0)
                {
                    if (isBulk)
                    {
                        DMSMessageBox.ShowProccessErrorBulk(procName, errorFiles);
                    }
                    else
                    {
                        DmsCommand.ShowSingleError(errorFiles[0], procName);
                    }
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 暫定添付（選択行または全行のファイルをアップロード）
        /// </summary>
        /// <param name="hasError">エラーがあったか</param>
        /// <param name="isAllRows">true：全行、false：選択行</param>
        protected virtual void tempFileAdd(out bool hasError, bool isAllRows)
        {
            // hasError is set on every failure path, including exceptions.
            hasError = false;
            try
            {
                SheetView sheet = Spd_SaibanList.ActiveSheet;
                // A data source that is missing or not a DataTable throws when used, and the
                // exception is caught below, setting hasError.
                DataTable table = (DataTable)sheet.DataSource;
                string procName = DmsLanguage.GetText(LabelId.mszControlName0317);

                List<int> rows = new List<int>();
                // With isAllRows every view row is considered; otherwise only the active row, or
                // no row when none is active.
                if (isAllRows)
                {
                    for (int i = 0; i < sheet.RowCount; i++)
                    {
                        rows.Add(i);
                    }
                }
                else if (sheet.ActiveRowIndex >= 0)
                {
                    rows.Add(sheet.ActiveRowIndex);
                }

                List<int> uploadRows = new List<int>();
                List<DmsFileUploadItem> uploadList = new List<DmsFileUploadItem>();
                foreach (int rowIdx in rows)
                {
                    DataRow row = table.Rows[sheet.GetModelRowFromViewRow(rowIdx)];
                    string status = sheet.Cells[rowIdx, colIdxList[COLUMNS.STATUS.ToString()]].Text;
                    // Only rows that are numbered without a file, or checked out, and that also
                    // have a local path are uploaded. Other rows are skipped silently.
                    if (!(STATUS_SAIBAN_NO_FILE.Equals(status) || STATUS_CHECK_OUT.Equals(status))
                        || string.IsNullOrWhiteSpace(getRowValue(row, "LOCAL_PATH")))
                    {
                        continue;
                    }
                    DmsFileUploadItem item = new DmsFileUploadItem(row);
                    item.Drag_Drop_Flag = "0";
                    uploadList.Add(item);
                    // uploadRows runs in step with uploadList, so exactly the uploaded rows are
                    // refreshed afterwards.
                    uploadRows.Add(rowIdx);
                }

                if (uploadList.Count == 0)
                {
                    // ファイル未選択
                    DMSMessageBox.ShowMessage(isAllRows ? "E0091" : "E0069");
                    hasError = true;
                    return;
                }
                // Local checks run before any transfer. isAllRows is passed as isBulk, so an
                // all-rows upload reports its errors together.
                if (!checkBeforeUpload(procName, uploadList) || !uploadFile(procName, uploadList, isAllRows))
                {
                    hasError = true;
                    return;
                }

                // Only the status names are redrawn here; the STATUS cells themselves are not
                // changed.
                foreach (int rowIdx in uploadRows)
                {
                    setRecordControl(rowIdx, true);
                }
                isTodoRefresh = true;
                DMSMessageBox.ShowMessage("I0001", procName);
            }
            catch (Exception ex)
            {
                hasError = true;
                ShowException(ex);
            }
        }

        /// <summary>
        /// 記録をチェックインする
        /// </summary>
        /// <param name="records">記録（カンマ区切り、記録IDまたは記録番号）</param>
        /// <returns>true：チェックインできた</returns>
        protected virtual bool checkInRecord(string records)
        {
            DataTable table = Spd_SaibanList.ActiveSheet.DataSource as DataTable;
            List<string> recordIds = new List<string>();
            // For example, "R-001, 12" is split on commas and trimmed into "R-001" and "12".
            foreach (string record in records.Split(','))
            {
                string recordId = record.Trim();
                // 記録番号の場合は一覧から記録IDに置き換える
                if (table != null && table.Columns.Contains(TBW_RECORD.RECORD_NO.ToString()) && table.Columns.Contains(TBW_RECORD.RECORD_ID.ToString()))
                {
                    foreach (DataRow row in table.Rows)
                    {
                        if (recordId.Equals(getRowValue(row, TBW_RECORD.RECORD_NO.ToString())))
                        {
                            recordId = getRowValue(row, TBW_RECORD.RECORD_ID.ToString());
                            break;
                        }
                    }
                }
                recordIds.Add(recordId);
            }
            // Check-in is handed to DmsCommand with the resolved ids, and its result is returned.
            return DmsCommand.GetInstance().ProcCheckInOnly(this, recordIds.ToArray(), true);
        }

        /// <summary>
        /// 行の記録をチェックインする（ファイルがあれば先にアップロード）
        /// </summary>
        /// <param name="rowIdx">行</param>
        protected virtual void CheckIn(int rowIdx)
        {
            try
            {
                SheetView sheet = Spd_SaibanList.ActiveSheet;
                // Error colours are cleared before check-in starts.
                resetSpreadErrorColor(sheet);
                string procName = DmsLanguage.GetText(LabelId.mszControlName0074);
                // The view row is mapped to its data row, so the local path and record id come
                // from the bound data.
                DataRow recordRow = ((DataTable)sheet.DataSource).Rows[sheet.GetModelRowFromViewRow(rowIdx)];

                bool isUpSuccessOrNoLocalFile = true;
                // A file is uploaded only when the row has a local path; otherwise the row goes
                // straight to check-in.
                if (!string.IsNullOrWhiteSpace(getRowValue(recordRow, "LOCAL_PATH")))
                {
                    List<DmsFileUploadItem> itemList = new List<DmsFileUploadItem>();
                    DmsFileUploadItem item = new DmsFileUploadItem(recordRow);
                    item.Drag_Drop_Flag = "0";
                    itemList.Add(item);
                    // A failed local check returns without attempting check-in.
                    if (!checkBeforeUpload(procName, itemList))
                    {
                        return;
                    }
                    // The single-row error display (isBulk false) is used here.
                    isUpSuccessOrNoLocalFile = uploadFile(procName, itemList, false);
                }

                // Check-in uses this row's RECORD_ID and runs only when the upload succeeded or
                // there was nothing to upload.
                if (isUpSuccessOrNoLocalFile && checkInRecord(getRowValue(recordRow, TBW_RECORD.RECORD_ID.ToString())))
                {
                    // チェックイン後はチェックアウトなしの状態
                    sheet.Cells[rowIdx, colIdxList[COLUMNS.STATUS.ToString()]].Value = STATUS_NO_CHECK_OUT;
                    // The status name is redrawn from the STATUS value just set.
                    setRecordControl(rowIdx, true);
                    isTodoRefresh = true;
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        #endregion

        /// <summary>
        /// 採番一覧を表示する
        /// </summary>
        protected virtual void setSaibanList()
        {
            // The list data is loaded first so the row buttons see the new row count.
            // isChangedSaibanDisp is then set to record that the list display changed.
            setListData();
            setRowButtonControl();
            isChangedSaibanDisp = true;
        }
    }
}

/*
 * Holds the helper state and routines of the document property form. These include a lazily
 * created wait-cursor toggle, lookups that find the common attribute sheet or fall back to an
 * empty one, and PDF paths taken from the main file list. Record editing uses three tables:
 * propertiesListOrigin as loaded, propertiesListUpdate as edited, and propertiesDisp as a one-row
 * copy of the current page. initPropertiesDisp resets the edited row from the loaded one,
 * savePropertyDataInEdiMode compares the two to flag changed attribute groups, and getSelectResult
 * keeps only the flagged groups. File handlers turn a view row of the related-file spread into its
 * DataRow before acting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagement.Common;
using DrawingManagementCommon;
using DrawingManagementCommon.Config;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using FarPoint.Win.Spread;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 文書詳細画面（各処理から参照する項目・補助処理）
    /// </summary>
    public partial class G0004_Property : DmsBaseForm
    {
        #region 画面コントロール

        /// <summary>
        /// 追加できる属性グループの一覧（InitializeComponent では作成しない）
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsSpread Spd_ZokuseiGroup;
        /// <summary>
        /// 記録一覧（InitializeComponent では作成しない）
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsSpread Spd_Record;
        private DrawingManagementCommon.FormControl.DmsSpread Spd_LotRec;
        private DrawingManagementCommon.FormControl.DmsSpread Spd_Wafer;
        private DrawingManagementCommon.FormControl.DmsSpread Spd_ReticleRec;
        private DrawingManagementCommon.FormControl.DmsSpread Spd_ReticleMask;

        #endregion

        #region 項目

        /// <summary>
        /// 関連ファイルの一覧種別
        /// </summary>
        protected const LIST_TYPE KANREN_FILE = LIST_TYPE.FILE_RELATED;

        /// <summary>
        /// ドロップされたファイルのパス
        /// </summary>
        protected string _dropped;

        /// <summary>
        /// ファイル処理中判定
        /// </summary>
        protected bool isLocking = false;

        /// <summary>
        /// 共通属性グループが無い場合の表示しないシート
        /// </summary>
        private DmsSpread spreadCommonEmpty;

        /// <summary>
        /// 処理中表示
        /// </summary>
        private ProcessingView processingView;

        /// <summary>
        /// 表示色の設定
        /// </summary>
        protected static class Settings
        {
            /// <summary>
            /// 非フォーカス時の選択行の背景色
            /// </summary>
            public static readonly Color NotActiveRowBackColor = SystemColors.InactiveCaption;
        }

        /// <summary>
        /// 処理中表示（Hide が false の間は待機カーソルを出す）
        /// </summary>
        protected class ProcessingView
        {
            private readonly System.Windows.Forms.Form form;

            public ProcessingView(System.Windows.Forms.Form form)
            {
                this.form = form;
            }

            /// <summary>
            /// 処理中表示を隠すか
            /// </summary>
            public bool Hide
            {
                // Hide is the inverse of the form's UseWaitCursor, with no state of its own.
                // Setting Hide to false turns the wait cursor on and setting it to true turns it
                // off, so the value always matches the form.
                get { return !form.UseWaitCursor; }
                set { form.UseWaitCursor = !value; }
            }
        }

        /// <summary>
        /// 処理中表示
        /// </summary>
        protected ProcessingView View
        {
            get
            {
                // Created on first use and then reused, so every caller shares one instance for
                // this form.
                if (processingView == null)
                {
                    processingView = new ProcessingView(this);
                }
                return processingView;
            }
        }

        /// <summary>
        /// 共通属性シート
        /// </summary>
        protected DmsSpread G0004_Property_Spread_Common
        {
            get
            {
                // Searches all nested child controls, and only a DmsSpread named Spd_ZokuseiCommon
                // is accepted.
                Control[] found = this.Controls.Find("Spd_ZokuseiCommon", true);
                if (found.Length > 0 && found[0] is DmsSpread)
                {
                    return (DmsSpread)found[0];
                }
                // When there is no common sheet, returns one cached spread with a single empty
                // sheet. Callers reading ActiveSheet then get an empty sheet instead of null. This
                // spread is not added to the form's controls.
                if (spreadCommonEmpty == null)
                {
                    spreadCommonEmpty = new DmsSpread();
                    spreadCommonEmpty.Sheets.Add(new SheetView());
                }
                return spreadCommonEmpty;
            }
        }

        /// <summary>
        /// 最後にクリックされたタブ
        /// </summary>
        protected TabControl lastClickedTab
        {
            get { return Tab_Property; }
        }

        /// <summary>
        /// 画面上部（記録名・記録送り）
        /// </summary>
        protected FlowLayoutPanel pnl_Header
        {
            get { return Panel_Record; }
        }

        /// <summary>
        /// 記録データの読込完了判定
        /// </summary>
        protected bool isHendOfMain
        {
            // False while propertiesDisp is null or empty, and true once the display row has been
            // loaded.
            get { return propertiesDisp != null && propertiesDisp.Rows.Count > 0; }
        }

        /// <summary>
        /// 表示中の関連ファイル一覧
        /// </summary>
        protected DataTable wkFileListRelated
        {
            // Casts the active sheet's DataSource. The result is null when no source is bound, and
            // the cast throws if the source is not a DataTable.
            get { return (DataTable)Spd_FileRelated.ActiveSheet.DataSource; }
        }

        /// <summary>
        /// 表示するPDFのフォルダ
        /// </summary>
        protected string currentApplicationPath
        {
            get
            {
                // Uses the folder of a local main PDF first, then the folder of pdfPath, and
                // otherwise returns an empty string. A local path such as work\a.pdf gives work.
                string localPdf = getLocalMainPdfPath();
                if (!string.IsNullOrWhiteSpace(localPdf))
                {
                    return Path.GetDirectoryName(localPdf);
                }
                return string.IsNullOrWhiteSpace(pdfPath) ? "" : Path.GetDirectoryName(pdfPath);
            }
        }

        /// <summary>
        /// プレビュー中の主ファイルのPDFファイル名
        /// </summary>
        protected string mainPdfFileName
        {
            // Returns only the file name, so dir\123.pdf gives 123.pdf, and an empty or blank
            // pdfPath gives an empty string.
            get { return string.IsNullOrWhiteSpace(pdfPath) ? "" : Path.GetFileName(pdfPath); }
        }

        /// <summary>
        /// 端末で追加した主ファイルがPDFの場合のファイル名
        /// </summary>
        protected string mainPdfFileNameClient
        {
            get
            {
                // Empty unless the chosen main-file row has a LOCAL_PATH ending in .pdf.
                string localPdf = getLocalMainPdfPath();
                return string.IsNullOrWhiteSpace(localPdf) ? "" : Path.GetFileName(localPdf);
            }
        }

        #endregion

        #region 属性・記録表示

        /// <summary>
        /// 属性パネルを持たないページ（ファイル・履歴）か
        /// </summary>
        /// <param name="tab">タブページ</param>
        /// <returns>true：属性パネルなし</returns>
        protected bool IsPropertyPage(TabPage tab)
        {
            // A tab name of five characters or fewer is treated as having no panel. Otherwise the
            // name after its first five characters is appended to Pnl_Prop. For example, a tab
            // named Tab_P01 looks for Pnl_Prop01, and the method returns true when that panel is
            // not found.
            if (tab.Name.Length <= 5)
            {
                return true;
            }
            return tab.Controls.Find("Pnl_Prop" + tab.Name.Substring(5), true).Length == 0;
        }

        /// <summary>
        /// 属性グループ追加ボタンの活性制御
        /// </summary>
        protected void setZokuseiMoveEnable()
        {
            // A null group list or one with no rows disables both buttons.
            bool hasGroup = Spd_ZokuseiGroup != null && Spd_ZokuseiGroup.ActiveSheet.RowCount > 0;
            bool isWriteable = gamenMode == GAMEN.WRITE || gamenMode == GAMEN.REGISTER;
            Btn_AddZokuseiGroup.Enabled = hasGroup && isEditable;
            // Adding to all records also needs write or register mode, authority, and more than
            // one record page. With recordPageTotal 1, only the single-record button can be
            // enabled.
            Btn_AddZokuseiGroupAll.Enabled = hasGroup && isWriteable && hasAuthority && recordPageTotal > 1;
        }

        /// <summary>
        /// 表示中の記録を読込時の内容に戻す
        /// </summary>
        protected void initPropertiesDisp()
        {
            // recordPageCurrent counts from 1, and origin and update rows line up by position, so
            // page 3 uses row index 2 in both tables.
            int index = recordPageCurrent - 1;
            DataRow originRow = propertiesListOrigin.Rows[index];
            DataRow updateRow = propertiesListUpdate.Rows[index];

            // 入れ子の表は読込時の表を複製して戻す
            object[] items = originRow.ItemArray;
            // Nested tables are copied so that later edits to the update row do not change the
            // loaded tables. Copying ItemArray alone would share the same DataTable objects.
            for (int i = 0; i < items.Length; i++)
            {
                if (items[i] is DataTable)
                {
                    items[i] = ((DataTable)items[i]).Copy();
                }
            }
            updateRow.ItemArray = items;

            // Clone copies only the schema, and ImportRow adds a copy of the row, so
            // propertiesDisp always holds exactly one row for the current page.
            propertiesDisp = propertiesListUpdate.Clone();
            propertiesDisp.ImportRow(updateRow);
            revisionDisp = 0;
        }

        /// <summary>
        /// 表示中の記録の属性タブを作成する
        /// </summary>
        protected void setMainRecordDisp()
        {
            // Requires propertiesDisp to contain a row, which is the state isHendOfMain reports as
            // true.
            DataRow row = propertiesDisp.Rows[0];

            // ファイル一覧が空の場合は記録のファイル一覧を表示用にする
            if (fileListDisp == null || fileListDisp.Columns.Count == 0)
            {
                fileListDisp = getDataTable(row, COLUMNS.KANREN_FILE_LIST.ToString());
                DataView dvFileList = fileListDisp.DefaultView;
                dvFileList.Sort = COLUMNS.SORT_KEY.ToString();
                fileListDisp = dvFileList.ToTable();
            }

            // Clears the tab pages before rebuilding them, then adds one attribute tab per item
            // row in SORT_NO order.
            resetTabPage();

            DataTable komokuList = getDataTable(row, COLUMNS.KOMOKU_LIST.ToString());
            DataView dvKomokuList = komokuList.DefaultView;
            dvKomokuList.Sort = COLUMNS.SORT_NO.ToString();
            foreach (DataRow komokuRow in dvKomokuList.ToTable().Rows)
            {
                setZokuseiTabPage(komokuRow);
            }
        }

        /// <summary>
        /// 表示中の記録のファイル一覧を表示する
        /// </summary>
        protected void setRelatedRecordDisp()
        {
            setFileTabPage();
        }

        /// <summary>
        /// 属性値編集モードの画面データを保存する（変更した属性グループに更新フラグを立てる）
        /// </summary>
        protected void savePropertyDataInEdiMode()
        {
            // Screen values are first written into the update table, and only then compared with
            // the loaded data.
            savePropertyData();

            DataRow updateRow = propertiesListUpdate.Rows[recordPageCurrent - 1];
            string recordId = updateRow[TBW_RECORD.RECORD_ID.ToString()].ToString();
            DataRow[] originRows = propertiesListOrigin.Select(string.Format("RECORD_ID = '{0}'", recordId));
            if (originRows.Length == 0)
            {
                // When the loaded table has no record with this ID, no group is flagged.
                return;
            }
            DataTable originGroups = (DataTable)originRows[0][COLUMNS.KOMOKU_LIST.ToString()];

            foreach (DataRow group in ((DataTable)updateRow[COLUMNS.KOMOKU_LIST.ToString()]).Rows)
            {
                string groupId = group[TBW_ZOKUSEI.ZOKUSEI_GROUP_ID.ToString()].ToString();
                DataRow[] originGroup = originGroups.Select(string.Format("ZOKUSEI_GROUP_ID = '{0}'", groupId));
                // A group missing from the loaded data counts as changed.
                bool isChanged = originGroup.Length == 0;
                if (!isChanged)
                {
                    DataTable originItems = (DataTable)originGroup[0][COLUMNS.ZOKUSEI_KOMOKU_LIST.ToString()];
                    foreach (DataRow item in ((DataTable)group[COLUMNS.ZOKUSEI_KOMOKU_LIST.ToString()]).Rows)
                    {
                        DataRow[] originItem = originItems.Select(string.Format("ZOKUSEI_KOMOKU_ID = '{0}'", item["ZOKUSEI_KOMOKU_ID"]));
                        // Compares select ID and value as strings, and an item missing from the
                        // loaded group also counts as a change. For example, 10 against 10 is
                        // unchanged, but 10 against 010 is a change.
                        if (originItem.Length == 0
                            || !originItem[0]["ZOKUSEI_SELECT_ID"].ToString().Equals(item["ZOKUSEI_SELECT_ID"].ToString())
                            || !originItem[0]["ZOKUSEI_VALUE"].ToString().Equals(item["ZOKUSEI_VALUE"].ToString()))
                        {
                            isChanged = true;
                            break;
                        }
                    }
                }
                if (isChanged)
                {
                    // Flags are only ever set to 1 here and never cleared, so a group that is
                    // already flagged stays flagged.
                    group[COLUMNS.UPD_FLG.ToString()] = "1";
                }
            }
        }

        /// <summary>
        /// 記録の更新対象を抽出する（更新フラグが指定値の属性グループのみ）
        /// </summary>
        /// <param name="recordId">記録ID</param>
        /// <param name="updFlg">更新フラグ</param>
        /// <returns>更新対象の属性一覧</returns>
        protected DataTable getSelectResult(string recordId, int updFlg)
        {
            // Works on copies: each matching row's values are copied, and its KOMOKU_LIST is
            // replaced by a filtered table. propertiesListUpdate itself is not changed.
            DataTable result = propertiesListUpdate.Clone();
            foreach (DataRow row in propertiesListUpdate.Select(string.Format("RECORD_ID = '{0}'", recordId)))
            {
                DataRow newRow = result.NewRow();
                newRow.ItemArray = row.ItemArray;

                DataTable groups = (DataTable)row[COLUMNS.KOMOKU_LIST.ToString()];
                DataTable selectGroups = groups.Clone();
                // The flag is matched as text, so updFlg 1 selects the groups marked 1 by
                // savePropertyDataInEdiMode. A record with no such groups keeps an empty group
                // table.
                foreach (DataRow group in groups.Select(string.Format("UPD_FLG = '{0}'", updFlg)))
                {
                    selectGroups.ImportRow(group);
                }
                newRow[COLUMNS.KOMOKU_LIST.ToString()] = selectGroups;
                result.Rows.Add(newRow);
            }
            return result;
        }

        /// <summary>
        /// 表示中の記録の状態が0（変更なし）か
        /// </summary>
        /// <returns>true：状態0</returns>
        protected bool isStatus0Disp()
        {
            return updStatus == 0;
        }

        #endregion

        #region 履歴・ファイル一覧

        /// <summary>
        /// 記録の変更履歴一覧を取得する
        /// </summary>
        /// <param name="recordId">記録ID</param>
        /// <returns>変更履歴一覧（取得できない場合はnull）</returns>
        protected async Task<DataTable> getRirekiList(string recordId)
        {
            // The request is disposed when the block ends, including on the early return.
            using (DmsWebRequest web = new DmsWebRequest(this))
            {
                web.WebAPI = WebAPIDefine.WEBAPI_PROPERTY;
                web.ProcId = ProcDefine.PROP_SEL_004;
                web.Language = SystemVariable.ApplicationLanguage;
                web.SetParams(JSON.RecordId.ToString(), recordId);
                // Sends an empty revision number with search type RIREKI. Each of the three check
                // boxes is sent as 1 or 0.
                web.SetParams(JSON.RirekiNo.ToString(), "");
                web.SetParams(JSON.SearchType.ToString(), "RIREKI");
                web.SetParams(JSON.Shonin.ToString(), (Chk_Shonin.Checked) ? "1" : "0");
                web.SetParams(JSON.CheckIn.ToString(), (Chk_CheckIn.Checked) ? "1" : "0");
                web.SetParams(JSON.Update.ToString(), (Chk_Update.Checked) ? "1" : "0");
                // Returns the table only when the post succeeds and the reply's message ID allows
                // continuing. Otherwise the method returns null, and callers must handle that.
                if (await web.DoPostAsync(true) && DmsMessage.IsCanContinu(web.ResMessageId))
                {
                    return web.DeserializeObject<DataTable>(JSON.RecordRireki.ToString());
                }
            }
            return null;
        }

        /// <summary>
        /// SPREAD 行の複数移動を指定回数繰り返す
        /// </summary>
        /// <param name="from">移動元</param>
        /// <param name="to">移動先</param>
        /// <param name="count">行数</param>
        /// <param name="repeat">繰り返し回数</param>
        private void moveMulti(int from, int to, int count, int repeat)
        {
            // Calls the three-argument overload repeat times with the same arguments. A repeat of
            // 0 or less moves nothing, and a repeat of 3 runs three identical moves.
            for (int i = 0; i < repeat; i++)
            {
                moveMulti(from, to, count);
            }
        }

        /// <summary>
        /// 一覧の選択行のファイルを開く
        /// </summary>
        /// <param name="spread">ファイル一覧</param>
        /// <param name="listType">一覧の種類</param>
        protected Task loadRealFile(DmsSpread spread, LIST_TYPE listType)
        {
            // Runs synchronously and returns a completed task.
            SheetView sheet = spread.ActiveSheet;
            DataTable table = (DataTable)sheet.DataSource;
            if (table != null && sheet.ActiveRowIndex >= 0)
            {
                // Converts the view row to the model row, so a sorted sheet opens the right file.
                // After sorting, view row 0 may be model row 4.
                int rowIndex = sheet.GetModelRowFromViewRow(sheet.ActiveRowIndex);
                if (rowIndex >= 0 && rowIndex < table.Rows.Count)
                {
                    // The last argument is true only for the main file list.
                    loadRealFile(table, rowIndex, listType == LIST_TYPE.FILE_MAIN);
                }
            }
            return Task.FromResult(0);
        }

        /// <summary>
        /// 主ファイル一覧の行のインデックス（選択行、無ければ先頭）
        /// </summary>
        private int getMainFileRowIndex(out DataTable table)
        {
            SheetView sheet = Spd_FileMain.ActiveSheet;
            table = (DataTable)sheet.DataSource;
            // Returns -1 when the main file list has no bound table or no rows.
            if (table == null || table.Rows.Count == 0)
            {
                return -1;
            }
            // With no active row, or a row that does not map into the table, falls back to the
            // first row.
            int rowIndex = sheet.ActiveRowIndex < 0 ? 0 : sheet.GetModelRowFromViewRow(sheet.ActiveRowIndex);
            return rowIndex >= 0 && rowIndex < table.Rows.Count ? rowIndex : 0;
        }

        /// <summary>
        /// 端末で追加した主ファイルがPDFの場合のパス
        /// </summary>
        private string getLocalMainPdfPath()
        {
            DataTable table;
            int rowIndex = getMainFileRowIndex(out table);
            // Returns an empty string when there is no main row or the table has no LOCAL_PATH
            // column.
            if (rowIndex < 0 || !table.Columns.Contains(COLUMNS.LOCAL_PATH.ToString()))
            {
                return "";
            }
            string localPath = table.Rows[rowIndex][COLUMNS.LOCAL_PATH.ToString()].ToString();
            // The extension is lowercased before comparing. A.PDF matches, but a.pdf.bak does not,
            // because its extension is .bak.
            return ".pdf".Equals(Path.GetExtension(localPath).ToLower()) ? localPath : "";
        }

        /// <summary>
        /// 関連ファイル一覧の行のデータ
        /// </summary>
        private DataRow getRelatedFileRow(int row)
        {
            // The view row is mapped to the model row before the bounds check. A missing table or
            // an out-of-range index yields null.
            int rowIndex = Spd_FileRelated.ActiveSheet.GetModelRowFromViewRow(row);
            DataTable table = wkFileListRelated;
            if (table == null || rowIndex < 0 || rowIndex >= table.Rows.Count)
            {
                return null;
            }
            return table.Rows[rowIndex];
        }

        #endregion

        #region ファイル操作

        /// <summary>
        /// ドロップされたファイルを主ファイルにできるか確認する
        /// </summary>
        /// <returns>true：主ファイルにできる</returns>
        protected bool GetMainFileName()
        {
            // An empty or blank dropped path is rejected without calling the file check.
            if (string.IsNullOrWhiteSpace(_dropped))
            {
                return false;
            }
            FileInfo info;
            return DmsFileCheck.CheckFile(_dropped, out info, false);
        }

        /// <summary>
        /// 主ファイルを設定する（パス未指定時はファイル選択）
        /// </summary>
        /// <param name="filePath">ファイルのパス</param>
        protected Task uploadFileMain(string filePath = null)
        {
            // Only null opens the file dialog, so an empty string goes straight to the file check.
            // Cancelling the dialog leaves the main file unchanged.
            if (filePath == null)
            {
                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    ofd.RestoreDirectory = true;
                    if (ofd.ShowDialog(this) != DialogResult.OK)
                    {
                        return Task.FromResult(0);
                    }
                    filePath = ofd.FileName;
                }
            }

            FileInfo info;
            // setMainFile runs only when the file passes the check.
            if (DmsFileCheck.CheckFile(filePath, out info, false))
            {
                setMainFile(info);
            }
            return Task.FromResult(0);
        }

        /// <summary>
        /// 関連ファイルを追加する（ドロップされたファイル）
        /// </summary>
        /// <param name="e">ドロップのイベント</param>
        protected Task uploadFileRelated(DragEventArgs e)
        {
            // Drops that carry no file list are ignored.
            if (!e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                return Task.FromResult(0);
            }
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            // isLocking stays true while the files are added. The finally block clears it even
            // when addKanrenFile throws.
            isLocking = true;
            try
            {
                addKanrenFile(files);
            }
            finally
            {
                isLocking = false;
            }
            return Task.FromResult(0);
        }

        /// <summary>
        /// PDFを開く
        /// </summary>
        /// <param name="filePath">PDFのパス</param>
        protected void PreviewPDF(string filePath)
        {
            if (File.Exists(filePath))
            {
                DmsRecordFile.OpenPath(filePath);
            }
            else
            {
                // When the file does not exist, shows message E0099 with the path instead of
                // opening it.
                DMSMessageBox.ShowMessage("E0099", filePath);
            }
        }

        /// <summary>
        /// 主ファイル（素図）を開く
        /// </summary>
        protected Task downloadRealFile()
        {
            DataTable table;
            int rowIndex = getMainFileRowIndex(out table);
            if (rowIndex >= 0)
            {
                loadRealFile(table, rowIndex, true);
            }
            return Task.FromResult(0);
        }

        /// <summary>
        /// 関連ファイルを一覧から削除する
        /// </summary>
        /// <param name="row">一覧の行</param>
        protected Task deleteFileRelated(int row)
        {
            DataRow fileRow = getRelatedFileRow(row);
            if (fileRow != null)
            {
                // Removes the row from the bound table, then re-sorts the file list so the display
                // reflects the change.
                wkFileListRelated.Rows.Remove(fileRow);
                sortList(SORT_KUBUN.FILE);
            }
            return Task.FromResult(0);
        }

        /// <summary>
        /// 関連ファイルの記録をチェックアウト、またはチェックアウトを取り消す
        /// </summary>
        /// <param name="isCheckOut">true：チェックアウト、false：取消</param>
        /// <param name="row">一覧の行</param>
        protected Task setFileRelated(bool isCheckOut, int row)
        {
            DataRow fileRow = getRelatedFileRow(row);
            if (fileRow == null)
            {
                return Task.FromResult(0);
            }
            // Checks out, or cancels checkout of, the related file's own record. On success, the
            // refresh is requested for the displayed record, recordIdDisp.
            string[] recordIds = new string[] { fileRow[TBW_FILE.RECORD_ID.ToString()].ToString() };
            bool isSuccess = isCheckOut
                ? DmsCommand.GetInstance().ProcCheckout(this, recordIds, true)
                : DmsCommand.GetInstance().ProcCheckoutCancel(this, recordIds, true);
            if (isSuccess)
            {
                refreshCommitedRecordList(new List<string>() { recordIdDisp });
            }
            return Task.FromResult(0);
        }

        /// <summary>
        /// 関連ファイルを取得して開く（端末のキャッシュを使う）
        /// </summary>
        /// <param name="row">一覧の行</param>
        protected Task down(int row)
        {
            // The row lookup only checks that the row exists, and the model index computed here is
            // what gets passed on.
            int rowIndex = Spd_FileRelated.ActiveSheet.GetModelRowFromViewRow(row);
            if (getRelatedFileRow(row) != null)
            {
                loadRealFile(wkFileListRelated, rowIndex, false);
            }
            return Task.FromResult(0);
        }

        /// <summary>
        /// 関連ファイルを一時フォルダに取得して開く
        /// </summary>
        /// <param name="row">一覧の行</param>
        protected Task downTemp(int row)
        {
            DataRow fileRow = getRelatedFileRow(row);
            if (fileRow == null)
            {
                return Task.FromResult(0);
            }
            DmsRecordFile file = new DmsRecordFile(fileRow);
            // The hidden path must be set before downloading, because the opened file is found by
            // Hidden_FileName inside the temp folder.
            file.SetHiddenPath();
            string tempPath = DmsConfigEditor.GetTempPath();
            // Opens the file only when the download reports success.
            if (file.DownloadSaveAt(this, tempPath, true, true))
            {
                PreviewPDF(Path.Combine(tempPath, file.Hidden_FileName));
            }
            return Task.FromResult(0);
        }

        /// <summary>
        /// 表示中の記録を使用している端末を取得して表示する
        /// </summary>
        protected Task getGetTblTerminalControlDataInfo()
        {
            List<DmsRecordFile> list = DmsCommand.GetInstance().GetCurrentInfo(this, new string[] { recordIdDisp });
            // Shows only the first entry's machine name, and leaves the status unchanged when
            // there is no entry or its machine name is blank.
            if (list != null && list.Count > 0 && !string.IsNullOrWhiteSpace(list[0].MACHINE_NAME))
            {
                StatusMessage = DmsLanguage.GetText(LabelId.Label_306) + "(" + list[0].MACHINE_NAME + ")";
            }
            return Task.FromResult(0);
        }

        /// <summary>
        /// リンク先の設定（URLの書式）を取得する
        /// </summary>
        /// <param name="companyGroup">会社グループ</param>
        /// <param name="linkType">リンクの種類</param>
        /// <returns>URLの書式（取得できない場合は空文字）</returns>
        protected string GetLinkSetting(string companyGroup, string linkType)
        {
            using (DmsWebRequest web = new DmsWebRequest(this))
            {
                web.WebAPI = "GetLinkSetting";
                // A null company group is sent as an empty string.
                web.SetParams("CompanyGroup", companyGroup ?? "");
                web.SetParams("LinkType", linkType);
                Task<bool> task = web.DoPostAsync(true);
                // Reading task.Result makes the calling thread wait for the post to finish. Unlike
                // getRirekiList, success here needs an empty message ID.
                if (task.Result && string.IsNullOrWhiteSpace(web.ResMessageId))
                {
                    // A missing LinkUrl result becomes an empty string, matching the failure
                    // return.
                    return web.GetResResultString("LinkUrl") ?? "";
                }
            }
            return "";
        }

        #endregion
    }
}

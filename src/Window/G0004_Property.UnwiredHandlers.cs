/*
 * Event handlers of the drawing property form for its two spreadsheets, the related-file list
 * Spd_FileRelated and the history list Spd_Rireki. Files come in by drag-and-drop or a
 * multi-select file dialog and are passed to addKanrenFile. A right click on a cell makes that
 * cell active and shows a context menu. The menu item handlers then read the row at
 * sheetView.ActiveRowIndex from the DataTable bound as the sheet's DataSource, so they depend on
 * that earlier cell move. Every handler catches any exception and awaits DmsErrorSend.doAsync with
 * the current user id and the form name, which is the only await in each async void method.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using FarPoint.Win.Spread;
using DataFormats = System.Windows.Forms.DataFormats;
using DialogResult = System.Windows.Forms.DialogResult;
using DmsCommand = DrawingManagement.Common.DmsCommand;
using DmsErrorSend = DrawingManagementCommon.Error.DmsSendException;
using MouseButtons = System.Windows.Forms.MouseButtons;

namespace DrawingManagement.Window
{
    // 図面属性画面⇒G0004_Property.cs
    public partial class G0004_Property : DmsBaseForm
    {
        /// <summary>
        /// Sets the Move effect only when the form is editable and the drag carries file paths; in
        /// any other case e.Effect keeps the value it came in with, so the form does not accept the
        /// drop.
        /// </summary>
        private async void G0004_Property_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                if (isEditable)
                {
                    if (e.Data.GetDataPresent(DataFormats.FileDrop))
                    {
                        // 移動可
                        e.Effect = DragDropEffects.Move;
                    }
                }
            }
            catch (Exception ex)
            {
                // エラー情報出力
                await DmsErrorSend.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        /// <summary>
        /// Reads the dropped paths as a string array and hands them unchanged to addKanrenFile; no
        /// DmsFileCheck.CheckFile step runs here, unlike the file dialog route in 参照ボタン1_Click.
        /// </summary>
        private async void G0004_Property_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    // ドラッグしたデータの取得
                    String[] fieldName = (String[])e.Data.GetData(DataFormats.FileDrop, false);

                    // 図面関連追加
                    this.addKanrenFile(fieldName);
                }
            }
            catch (Exception ex)
            {
                // エラー情報出力
                await DmsErrorSend.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        /// <summary>
        /// Acts only on the right mouse button, so other buttons pass through with no effect; a
        /// click on a column or row header returns before the active cell is moved or a menu is
        /// shown.
        /// </summary>
        private async void Spd_FileRelated_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            try
            {
                // シートビューを取得する
                SheetView sheetView = Spd_FileRelated.ActiveSheet;
                if (e.Button == MouseButtons.Right)
                {
                    if (e.ColumnHeader || e.RowHeader)
                    { // 列ヘッダーまたは行ヘッダークリック時は何もしない
                        return;
                    }

                    // 現在選択している行番号・列番号を取得
                    sheetView.ActiveRowIndex = e.Row;
                    // Moving the active cell to the clicked cell matters because
                    // ContextItem_閲覧_Click and ContextItem_削除_Click locate their row through
                    // ActiveRowIndex, not through the click position.
                    sheetView.ActiveColumnIndex = e.Column;

                    // 対象行取得
                    DataRow selectRow = ((DataTable)sheetView.DataSource).Rows[sheetView.ActiveRowIndex];

                    // 編集可否によりメニューの有効・無効を設定する
                    context_subFile.Items[0].Enabled = isEditable;
                    // ファイルIDが未登録の場合は、コンテキストメニューの処理を行わない
                    if (string.IsNullOrEmpty(selectRow[TBW_FILE.FILE_ID.ToString()].ToString()))
                    {
                        // The first menu item follows isEditable. The third is enabled only when
                        // the row's FILE_ID text is non-empty: a DBNull cell converts to an empty
                        // string, so a row with no FILE_ID disables it.
                        context_subFile.Items[2].Enabled = false;
                    }
                    else
                    {
                        context_subFile.Items[2].Enabled = true;
                    }

                    // コンテキストメニューを表示する
                    context_subFile.Show(this.Spd_FileRelated, e.X, e.Y);
                }
            }
            catch (Exception ex)
            {
                // エラー情報出力
                await DmsErrorSend.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        /// <summary>
        /// Opens the file of the active row by passing the bound table and the active row index to
        /// loadRealFile, with false as its third argument.
        /// </summary>
        private async void ContextItem_閲覧_Click(object sender, EventArgs e)
        {
            try
            {
                // シートビューを取得する
                SheetView sheetView = Spd_FileRelated.ActiveSheet;
                DataTable dataTbl = (DataTable)sheetView.DataSource;

                // 選択行のファイルを開く
                loadRealFile(dataTbl, sheetView.ActiveRowIndex, false);
            }
            catch (Exception ex)
            {
                // エラー情報出力
                await DmsErrorSend.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        /// <summary>
        /// Removes the active row from the DataTable bound to the related-file sheet and then calls
        /// sortList with SORT_KUBUN.FILE to re-sort what remains. A row is removed whether or not
        /// it has a FILE_ID.
        /// </summary>
        private async void ContextItem_削除_Click(object sender, EventArgs e)
        {
            try
            {
                // シートビューを取得する
                SheetView sheetView = Spd_FileRelated.ActiveSheet;
                DataTable dataTbl = (DataTable)sheetView.DataSource;

                // 現在選択している行を要素として取得
                DataRow selectRow = dataTbl.Rows[sheetView.ActiveRowIndex];

                // ファイルID
                var file_id = selectRow[TBW_FILE.FILE_ID.ToString()].ToString();

                // ローカルパス取得
                string localPath = selectRow[COLUMNS.LOCAL_PATH.ToString()].ToString();

                // 行を削除
                dataTbl.Rows.Remove(selectRow);

                // ソート
                sortList(SORT_KUBUN.FILE);

                // リソース解放
                sheetView = null;
                dataTbl = null;
                selectRow = null;
                file_id = null;
                localPath = null;
            }
            catch (Exception ex)
            {
                // エラー情報出力
                await DmsErrorSend.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        /// <summary>
        /// The dialog result is not checked. A cancelled dialog leaves FileNames empty, so the loop
        /// adds nothing and addKanrenFile is not called.
        /// </summary>
        private async void 参照ボタン1_Click(object sender, EventArgs e)
        {
            try
            {
                // ダイアログの宣言
                DialogResult result;
                OpenFileDialog dialog = new OpenFileDialog();

                // 複数選択を設定
                dialog.Multiselect = true;
                // ダイアログの表示
                result = dialog.ShowDialog();

                // 選択ファイルのチェック
                List<String> inputList = new List<string>();
                foreach (string selectPath in dialog.FileNames)
                {
                    // チェックOKなら、追加
                    FileInfo file;
                    // Only paths that pass DmsFileCheck.CheckFile are kept, and the FullName of
                    // the FileInfo it returns through out is stored instead of the raw dialog
                    // path.
                    if (DmsFileCheck.CheckFile(selectPath, out file, false))
                    {
                        inputList.Add(file.FullName);
                    }
                    file = null;
                }

                // 図面関連追加
                if (inputList.Count > 0)
                {
                    // Called only when at least one selected file passed the check, so
                    // addKanrenFile never receives an empty array from here.
                    this.addKanrenFile(inputList.ToArray());
                }

                // リソース解放
                dialog = null;
                inputList = null;
            }
            catch (Exception ex)
            {
                // エラー情報出力
                await DmsErrorSend.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        /// <summary>
        /// Unlike the related-file handler, header clicks are rejected before the button is
        /// checked, so a header click of any button does nothing.
        /// </summary>
        private async void Spd_Rireki_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            try
            {
                // シートビューを取得する
                SheetView sheetView = Spd_Rireki.ActiveSheet;
                Boolean isColumnHeader = e.ColumnHeader;
                Boolean isRowHeader = e.RowHeader;
                if (isColumnHeader || isRowHeader)
                {
                    // 列ヘッダーまたは行ヘッダークリック時は何もしない
                    return;
                }

                // Only a right click moves the active cell to the clicked position and opens
                // context_rireki. The history menu handlers below then read ActiveRowIndex.
                if (e.Button == MouseButtons.Right)
                {
                    // 現在選択している行番号・列番号を取得
                    sheetView.ActiveRowIndex = e.Row;
                    sheetView.ActiveColumnIndex = e.Column;

                    // 対象行取得
                    DataRow selectRow = ((DataTable)sheetView.DataSource).Rows[sheetView.ActiveRowIndex];

                    // コンテキストメニューを表示する
                    context_rireki.Show(this.Spd_Rireki, e.X, e.Y);
                }
            }
            catch (Exception ex)
            {
                // エラー情報出力
                await DmsErrorSend.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        /// <summary>
        /// Opens the stored file of the active history row. It prefers a hidden copy when one
        /// exists and otherwise goes through the shared DmsCommand instance.
        /// </summary>
        private async void ContextItem_履歴ファイル閲覧_Click(object sender, EventArgs e)
        {
            try
            {
                // シートビューを取得する
                SheetView sheetView = Spd_Rireki.ActiveSheet;
                DataTable dataTbl = (DataTable)sheetView.DataSource;

                // 現在選択している行を要素として取得
                DataRow selectRow = dataTbl.Rows[sheetView.ActiveRowIndex];

                // ファイルIDを持つ場合のみ、ファイルを開く
                if (dataTbl.Columns.Contains(TBW_FILE.FILE_ID.ToString()) && !selectRow.IsNull(TBW_FILE.FILE_ID.ToString()))
                {
                    // ファイル情報を設定
                    DmsRecordFile recordFile = new DmsRecordFile();
                    // This block runs only when the table has a FILE_ID column and the row's value
                    // is not DBNull; otherwise the handler does nothing visible.
                    recordFile.RECORD_ID = selectRow[TBW_RECORD.RECORD_ID.ToString()].ToString();
                    // int.Parse throws on an empty or non-numeric revision number. For example, a
                    // DBNull KAITEI_NO becomes "" and raises a FormatException, which the catch
                    // below reports.
                    recordFile.KAITEI_NO = int.Parse(selectRow[TBW_RECORD.KAITEI_NO.ToString()].ToString());
                    recordFile.FILE_ID = selectRow[TBW_FILE.FILE_ID.ToString()].ToString();
                    recordFile.FILE_NAME = selectRow[TBW_FILE.FILE_NAME.ToString()].ToString();
                    recordFile.DOC_KIND_KBN = selectRow[TBW_FILE.DOC_KIND_KBN.ToString()].ToString();
                    recordFile.SetHiddenPath(false);

                    // 隠しファイルがあればそれを開き、無ければ実ファイルを開く
                    bool isHidden = true;
                    // When HiddenFileExists(true) reports a hidden copy, that copy is opened with
                    // Open(true, false). Otherwise the record goes as a one-element list to
                    // OpenRealFile together with this form.
                    if (recordFile.HiddenFileExists(isHidden))
                    {
                        recordFile.Open(isHidden, false);
                    }
                    else
                    {
                        DmsCommand.GetInstance().OpenRealFile(this, new List<DmsRecordFile>() { recordFile });
                    }
                    recordFile = null;
                }

                // リソース解放
                sheetView = null;
                dataTbl = null;
                selectRow = null;
            }
            catch (Exception ex)
            {
                // エラー情報出力
                await DmsErrorSend.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        /// <summary>
        /// The record id comes from the form's recordIdDisp and only the revision number comes from
        /// the row. Each history row therefore opens the same record at its own revision through
        /// loadPdfFile, and a non-numeric KAITEI_NO throws in int.Parse.
        /// </summary>
        private async void ContextItem_履歴閲覧_Click(object sender, EventArgs e)
        {
            try
            {
                // シートビューを取得する
                SheetView sheetView = Spd_Rireki.ActiveSheet;

                // 現在選択している行を要素として取得
                DataRow selectRow = ((DataTable)sheetView.DataSource).Rows[sheetView.ActiveRowIndex];

                // 改訂No取得
                string kaitei_no = selectRow[TBW_RECORD.KAITEI_NO.ToString()].ToString();

                // ファイルを開く
                loadPdfFile(recordIdDisp, int.Parse(kaitei_no));

                // リソース解放
                sheetView = null;
                selectRow = null;
                kaitei_no = null;
            }
            catch (Exception ex)
            {
                // エラー情報出力
                await DmsErrorSend.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        /// <summary>
        /// Opens a G0004_Dialog for the form's record, with the active row's FILE_ID taken from the
        /// TBW_RECORD_RIREKI column and its revision number. Through this handler propSub holds at
        /// most one live dialog.
        /// </summary>
        private async void 常人_プロパティToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // シートビューを取得する
                SheetView sheetView = Spd_Rireki.ActiveSheet;
                DataTable dataTbl = (DataTable)sheetView.DataSource;

                // 現在選択している行を要素として取得
                DataRow selectRow = dataTbl.Rows[sheetView.ActiveRowIndex];

                // IDと改訂Noを取得し、プロパティ画面呼び出し
                string record_id = recordIdDisp;
                var file_id = selectRow[TBW_RECORD_RIREKI.FILE_ID.ToString()].ToString();
                var kaitei_no = selectRow[TBW_RECORD.KAITEI_NO.ToString()].ToString();

                // 閲覧画面が開いている場合、破棄して開き直す
                if (propSub == null || propSub.IsDisposed)
                { // 閲覧画面未立ち上げ or dispose済み
                    // No dialog is held yet, or the old one has already been disposed, so a new
                    // one is simply created and shown.
                    propSub = new G0004_Dialog(record_id, file_id, kaitei_no);
                    propSub.Show();
                }
                else
                { // 閲覧画面立ち上げ済み
                    // 画面リソース解放とDispose
                    propSub.Dispose();
                    // An open dialog is disposed first and then replaced, so a second click shows
                    // a new dialog for the newly chosen row instead of bringing the old one
                    // forward.
                    propSub = new G0004_Dialog(record_id, file_id, kaitei_no);
                    propSub.Show();
                }

                // リソース解放
                sheetView = null;
                dataTbl = null;
                selectRow = null;
                record_id = null;
                file_id = null;
                kaitei_no = null;
            }
            catch (Exception ex)
            {
                // エラー情報出力
                await DmsErrorSend.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        /// <summary>
        /// Runs the history search again through searchRireki with true, which reloads the history
        /// sheet's data.
        /// </summary>
        private async void ContextItem_履歴再検索_Click(object sender, EventArgs e)
        {
            try
            {
                // 履歴を再検索する
                searchRireki(true);
            }
            catch (Exception ex)
            {
                // エラー情報出力
                await DmsErrorSend.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
    }
}

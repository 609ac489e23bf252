/*
 * Handles the grid events and bulk actions of the partial form, using colIdxList to find grid
 * columns by name and the STATUS and LOCAL_PATH cells of each row to decide what happens to it.
 * Rows with status "0" feed Btn_SaibanAll_Click, while rows with status "1" or "2" feed the upload
 * and check-in buttons and only count as files to upload when LOCAL_PATH is filled.
 * Spd_SaibanList_CellClick records the clicked cell in selRowIdx and selColIdx, which copyCell
 * reads later, so a click must come before a cell copy. OpenMainFile decides per row whether to
 * open a local path, open the server file, or download an edit copy first, and writes any local
 * copy it opens back into LOCAL_PATH.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagement.Common;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Saiban;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Validation;
using DrawingManagementCommon.Window;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using Stec.Common.Exception;

namespace DrawingManagement.Window
{
    public partial class G0005_SaibanToroku : DrawingManagementCommon.FormControl.DmsBaseForm
    {
        /// <summary>
        /// Opens the main file of one grid row. isCriticalError is set to true only when the server
        /// lookup returns nothing, the machine-change post fails without a message, or its message
        /// cannot be continued; handled cases show a message and leave it false. A filled
        /// LOCAL_PATH cell takes precedence over FILE_ID, and a row with neither does nothing.
        /// </summary>
        protected virtual void OpenMainFile(int rowIdx, out bool isCriticalError)
        {
            // An out parameter must be assigned before any of the early returns below, so the
            // default is set first.
            isCriticalError = false;
            FarPoint.Win.Spread.SheetView wkSheet = Spd_SaibanList.ActiveSheet;

            string fileId = wkSheet.Cells[rowIdx, colIdxList[TBW_FILE.FILE_ID.ToString()]].Text;
            string localPath = wkSheet.Cells[rowIdx, colIdxList["LOCAL_PATH"]].Text;
            // Both cells are blank, so the row has nothing to open and the method returns without
            // a message.
            if (string.IsNullOrWhiteSpace(localPath) && string.IsNullOrWhiteSpace(fileId)) return;
            if (!string.IsNullOrWhiteSpace(localPath))
            {
                // Whether or not the local file still exists, the method returns after this block,
                // so the server is never asked about a row that already has LOCAL_PATH.
                if (File.Exists(localPath))
                {
                    DmsRecordFile.OpenPath(localPath);

                }
                else
                {
                    DMSMessageBox.ShowMessage("E0099", new object[] { localPath });
                }
                return;
            }
            else if (!string.IsNullOrWhiteSpace(fileId))
            {
                // The RECORD_ID cell, not FILE_ID, is what is sent to GetCurrentInfo, and only the
                // first returned item is used below.
                string recordNo = wkSheet.Cells[rowIdx, colIdxList[TBW_RECORD.RECORD_ID.ToString()]].Text;
                List<DmsRecordFile> list = DmsCommand.GetInstance().GetCurrentInfo(this, new string[] { recordNo }, true);
                // No current info for the record is treated as critical rather than shown as a
                // message.
                if (list == null || list.Count == 0)
                {
                    isCriticalError = true;
                    return;
                }

                DmsRecordFile recordFile = list[0];
                // Called before Hidden_EditFilePath and Hidden_FileName are read in the branches
                // below.
                recordFile.SetHiddenPath();
                // A response message from the lookup is shown with the Main label and stops the
                // open without marking the error critical.
                if (!string.IsNullOrWhiteSpace(recordFile.ResMessageId))
                {
                    DMSMessageBox.ShowMessage(recordFile.ResMessageId, new String[] { DmsLanguage.GetText(LabelId.Main) });
                    return;
                }

                // When IsUserCheckout is false, the server file is opened directly and no local
                // edit copy is considered.
                if (!recordFile.IsUserCheckout())
                {
                    DmsCommand.GetInstance().OpenRealFile(this, list);
                    return;
                }

                // downloadFlg selects the final step at the end: false opens the server file
                // through OpenRealFile, true downloads the edit file and opens it.
                bool downloadFlg = false;
                bool localExists = recordFile.IsEditFileExists();

                // When the last download is empty or local, the choice is made here without asking
                // the user; any other state shows SelectMainFileWindow.
                bool noComp = (recordFile.IsLastDLEmpty() || recordFile.IsLastDLLocal());

                if (noComp)
                {
                    if (recordFile.IsLastDLLocal())
                    {
                        if (localExists)
                        {
                            // Writing the path into LOCAL_PATH means the next open of this row
                            // takes the local-path branch at the top instead of asking the server
                            // again.
                            wkSheet.Cells[rowIdx, colIdxList["LOCAL_PATH"]].Text = Path.Combine(recordFile.Hidden_EditFilePath, recordFile.Hidden_FileName);

                            setRecordControl(rowIdx);
                            // This call differs from the one after a download only in its second
                            // argument.
                            recordFile.Open(false, false);
                            return;
                        }
                        // The last download was local but the edit file is gone, so a fresh
                        // download is needed.
                        downloadFlg = true;
                    }
                    else
                    {
                        // No previous download is recorded, so the edit file is downloaded.
                        downloadFlg = true;
                    }
                }
                else
                {
                    SelectMainFileWindow window = new SelectMainFileWindow(this, recordFile, false);

                    // A failed PreCheck returns before the dialog is shown, with isCriticalError
                    // still false.
                    if (!window.PreCheck()) return;

                    window.ShowDialog(this);
                    // Any result other than OK, such as closing the dialog, leaves the row
                    // unchanged.
                    if (window.DialogResult != DialogResult.OK)
                    {
                        return;
                    }
                    // When local is chosen without a machine change, downloadFlg stays false, so
                    // the flow reaches OpenRealFile below rather than opening the local copy.
                    if (window.IsSelectLocal)
                    {
                        if (window.IsChangeMachine)
                        {
                            // Before the local copy is opened, the server is told which machine
                            // now holds it by posting FILE_ID and the current machine name.
                            using (DmsWebRequest dmsWebRequest = new DmsWebRequest(this))
                            {
                                dmsWebRequest.WebAPI = WebAPIDefine.PUT_REILLYSYS_FILE_CHANGE;
                                dmsWebRequest.ProcName = DmsLanguage.GetText(LabelId.Main);
                                dmsWebRequest.ProcId = ProcDefine.P_UPDATE;

                                dmsWebRequest.SetParams(TBW_FILE.FILE_ID.ToString(), recordFile.FILE_ID);
                                dmsWebRequest.SetParams(Request.LOCAL_MACHINE, Environment.MachineName);

                                Task<bool> task = dmsWebRequest.DoPostAsync(true, "");
                                // Result waits for the post to finish, so the branch continues
                                // only after the server has answered.
                                if (task.Result)
                                {
                                    // A message on a successful post stops the open; it is
                                    // critical only when IsCanContinu rejects that message.
                                    if (!string.IsNullOrWhiteSpace(dmsWebRequest.ResMessageId))
                                    {
                                        if (!DmsMessage.IsCanContinu(dmsWebRequest.ResMessageId))
                                        {
                                            isCriticalError = true;
                                        }
                                        return;
                                    }

                                    wkSheet.Cells[rowIdx, colIdxList["LOCAL_PATH"]].Text = Path.Combine(recordFile.Hidden_EditFilePath, recordFile.Hidden_FileName);

                                    setRecordControl(rowIdx);
                                    recordFile.Open(false, false);
                                    return;
                                }
                                else
                                {
                                    // A failed post with no message is critical; a failed post
                                    // that has a message leaves this block with downloadFlg false,
                                    // so OpenRealFile runs below.
                                    if (string.IsNullOrWhiteSpace(dmsWebRequest.ResMessageId))
                                    {
                                        isCriticalError = true;
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // When the dialog chose the server side, a download happens only if the
                        // machine changed; otherwise the server file is opened as is.
                        downloadFlg = window.IsChangeMachine;
                    }
                }

                if (!downloadFlg)
                {
                    DmsCommand.GetInstance().OpenRealFile(this, list);
                    return;
                }
                else
                {
                    // If the download reports false, nothing else happens and LOCAL_PATH is left
                    // as it was.
                    if (recordFile.DowonloadEditFile(this, true, true))
                    {
                        wkSheet.Cells[rowIdx, colIdxList["LOCAL_PATH"]].Text = Path.Combine(recordFile.Hidden_EditFilePath, recordFile.Hidden_FileName);
                        //再描画
                        setRecordControl(rowIdx);
                        recordFile.Open(false, true);
                        return;
                    }
                }

            }
        }

        /// <summary>
        /// Returns true only for STATUS "1" or "2"; "0", blank or any other text returns false.
        /// </summary>
        protected virtual bool IsUserCheckoutRow(int rowIdx)
        {
            FarPoint.Win.Spread.SheetView wkSheet = Spd_SaibanList.ActiveSheet;

            string status = wkSheet.Cells[rowIdx, colIdxList[COLUMNS.STATUS.ToString()]].Text;
            if ("2".Equals(status)) return true;
            else if ("1".Equals(status)) return true;

            return false;
        }

        /// <summary>
        /// Exceptions from addNewRow are shown through ShowException and are not passed on to the
        /// caller; the handlers below follow the same pattern.
        /// </summary>
        protected virtual void addRow(object sender, EventArgs e)
        {
            try
            {
                addNewRow();
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// Asks for a number of rows and appends that many, keeping the sheet within _maxCount
        /// rows.
        /// </summary>
        protected virtual void openMultiRowDialog(object sender, EventArgs e)
        {
            try
            {
                int hidRowCount = Spd_SaibanList.ActiveSheet.RowCount;

                // A sheet already at or above the limit shows E0104 with the label and the limit
                // instead of opening the dialog.
                if (hidRowCount >= _maxCount)
                {
                    DMSMessageBox.ShowMessage("E0104", new string[] { DmsLanguage.GetText(LabelId.HakkoIrai), _maxCount.ToString() });
                    return;
                }

                // The dialog is capped at the remaining capacity. For example, _maxCount 100 and
                // 95 rows give a cap of 5.
                int maxBtiRows = _maxCount - hidRowCount;

                G0005_Dialog dialog = new G0005_Dialog(maxBtiRows);

                dialog.ShowDialog(this);

                if (System.Windows.Forms.DialogResult.OK == dialog.DialogResult)
                {
                    int rows = dialog.RowCount;

                    // Rows are appended one at a time, and setRowButtonControl runs once after the
                    // loop rather than after each row.
                    for (int i = 0; i < rows; i++)
                    {
                        addSpreadNewRow();
                    }

                    setRowButtonControl();
                }

            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// Deletes the rows of the first selection range, but only when that range starts at or
        /// after the first column whose listConfAryBf entry at position 4 is "1".
        /// </summary>
        protected virtual void deleteRow(object sender, EventArgs e)
        {
            try
            {
                FarPoint.Win.Spread.SheetView wkSheet = Spd_SaibanList.ActiveSheet;
                CellRange[] cellRange = wkSheet.GetSelections();
                if (cellRange.Length == 0)
                {
                    return;
                }

                int columnIdx = 0;
                // If no entry matches, the loop ends with columnIdx equal to the array's first
                // dimension, so only row-header selections pass the check below.
                for (columnIdx = 0; columnIdx < listConfAryBf.GetLength(0); columnIdx++)
                {
                    if (listConfAryBf[columnIdx, 4].Equals("1"))
                    {
                        break;
                    }
                }

                // Column -1 means whole rows are selected, which always passes. For example, if
                // the first match is index 3, a selection starting in column 2 is ignored, while
                // column 3 or a row header deletes.
                if (cellRange[0].Column != -1 && cellRange[0].Column < columnIdx)
                {
                    return;
                }

                // Only cellRange[0] is used; any other selected ranges are left in place.
                deleteRow(cellRange[0].Row, cellRange[0].RowCount);
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// Copies the single cell last recorded by Spd_SaibanList_CellClick and narrows the visible
        /// selection to that cell so the copy matches what is shown.
        /// </summary>
        protected virtual void copyCell(object sender, EventArgs e)
        {
            try
            {
                FarPoint.Win.Spread.SheetView wkSheet = Spd_SaibanList.ActiveSheet;
                wkSheet.ClearSelection();
                wkSheet.SetActiveCell(selRowIdx, selColIdx);
                wkSheet.AddSelection(selRowIdx, selColIdx, 1, 1);

                copyCellData(selRowIdx, 1, selColIdx, 1);
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }
        /// <summary>
        /// Copies the whole row of the first selection range; -1 as the column and the count in
        /// AddSelection means every column.
        /// </summary>
        protected virtual void copyRow(object sender, EventArgs e)
        {
            try
            {
                FarPoint.Win.Spread.SheetView wkSheet = Spd_SaibanList.ActiveSheet;
                CellRange cr = wkSheet.GetSelections()[0];
                int row = cr.Row;

                wkSheet.ClearSelection();
                wkSheet.AddSelection(row, -1, 1, -1);

                // copyCellData receives -1 for both the column and the column count, matching the
                // whole-row selection just made.
                copyCellData(row, 1, -1, -1);
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }


        /// <summary>
        /// Pastes whatever copyCellData last stored, through pasteCellData.
        /// </summary>
        protected virtual void pasteRows(object sender, EventArgs e)
        {
            try
            {
                pasteCellData();
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// Validates and sends every status "0" row in one request after the user confirms.
        /// </summary>
        protected virtual void Btn_SaibanAll_Click(object sender, EventArgs e)
        {
            try
            {
                FarPoint.Win.Spread.SheetView wkSheet = Spd_SaibanList.ActiveSheet;
                //入力チェック

                Cmb_ZokuseiGroup.ResetErrorColor();
                // Error colours from an earlier attempt are cleared first, so only cells failing
                // this pass stay marked.
                resetSpreadErrorColor(wkSheet);
                Validator.ValidateRequiredSelected(DmsLanguage.GetText(LabelId.ZokuseiGroup), Cmb_ZokuseiGroup);

                List<DmsSaibanItem> request_list = new List<DmsSaibanItem>();
                // The flag stays true while every checked row passes and turns false on the first
                // failing row; the loop still runs to the end so all failing rows get checked.
                bool hasError = true;
                for (int i = 0; i < wkSheet.Rows.Count; i++)
                {
                    //発行
                    if (!wkSheet.Cells[i, colIdxList[COLUMNS.STATUS.ToString()]].Text.Equals("0"))
                    {
                        continue;
                    }

                    if (!checkSpreadRequired(i))
                    {
                        hasError = false;
                    }
                }
                if (!hasError)
                {
                    // The LogicException is caught below and shown through ShowException, so no
                    // request is built once any row fails.
                    throw new LogicException("E0093");
                }

                // The second pass builds the request items only after every status "0" row has
                // passed the required check.
                for (int i = 0; i < wkSheet.Rows.Count; i++)
                {
                    //発行
                    if (!wkSheet.Cells[i, colIdxList[COLUMNS.STATUS.ToString()]].Text.Equals("0"))
                    {
                        continue;
                    }
                    request_list.Add(setRequestRecord(i));
                }

                // With no status "0" rows at all, E0076 is shown and nothing is sent.
                if (request_list.Count == 0)
                {
                    DMSMessageBox.ShowMessage("E0076");
                    return;
                }

                // saiban runs only when the QS0008 confirmation returns Yes.
                if (System.Windows.Forms.DialogResult.Yes == DMSMessageBox.ShowMessage("QS0008"))
                {
                    saiban(Btn_SaibanAll.Text, request_list);
                }

            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }


        /// <summary>
        /// Uploads the local files of status "1" and "2" rows and closes the form when done.
        /// </summary>
        protected virtual void Btn_UploadAll_Click(object sender, EventArgs e)
        {
            try
            {
                FarPoint.Win.Spread.SheetView wkSheet = Spd_SaibanList.ActiveSheet;
                resetSpreadErrorColor(wkSheet);
                // j is incremented once per DataRow, so it is used as the sheet row that matches
                // the current DataRow when reading and marking cells.
                int j = 0;

                bool hasSaiban = false;
                bool hasFile = false;
                List<DmsFileUploadItem> list = new List<DmsFileUploadItem>();
                foreach (DataRow reader in ((System.Data.DataTable)Spd_SaibanList.DataSource).Rows)
                {
                    switch (reader[COLUMNS.STATUS.ToString()].ToString())
                    {
                        case "0":
                            // hasSaiban and hasFile record only whether such rows exist; they
                            // decide which message is shown, not what gets uploaded.
                            hasSaiban = true;
                            break;
                        case "2":
                        case "1":
                            hasFile = true;
                            break;
                        default:
                            break;
                    }
                    if (!string.IsNullOrWhiteSpace(reader["LOCAL_PATH"].ToString()))
                    {
                        if (reader[COLUMNS.STATUS.ToString()].ToString().Equals("1") || reader[COLUMNS.STATUS.ToString()].ToString().Equals("2"))
                        {
                            // 改訂理由
                            string kaiteiRiyuTekiyo = Convert.ToString(Spd_SaibanList.ActiveSheet.Cells[j, colIdxList[TBW_FILE.KAITEI_RIYU.ToString()]].Value);
                            // A blank KAITEI_RIYU on any row that has a file marks that cell and
                            // throws E0002 with the column header text, so nothing in the batch is
                            // uploaded.
                            if (string.IsNullOrWhiteSpace(kaiteiRiyuTekiyo))
                            {
                                setSpreadErrorColor(Spd_SaibanList.ActiveSheet, j, colIdxList[TBW_FILE.KAITEI_RIYU.ToString()]);
                                throw new LogicException("E0002", Spd_SaibanList.ActiveSheet.ColumnHeader.Cells[0, colIdxList[TBW_FILE.KAITEI_RIYU.ToString()]].Text);
                            }

                            DmsFileUploadItem dmsFileUploadItem = new DmsFileUploadItem(reader);
                            dmsFileUploadItem.Drag_Drop_Flag = "0";
                            list.Add(dmsFileUploadItem);
                        }
                    }
                    j++;
                }
                // With nothing to upload, the form still closes when status "1" or "2" rows exist,
                // choosing I0006 if status "0" rows are also present and I0001 otherwise; with no
                // such rows, E0091 is shown and the form stays open.
                if (list.Count == 0)
                {
                    if (hasFile)
                    {
                        if (hasSaiban)
                        {
                            DMSMessageBox.ShowMessage("I0006", Btn_UploadAll.Text);
                        }
                        else
                        {
                            DMSMessageBox.ShowMessage("I0001", Btn_UploadAll.Text);
                        }

                        this.isTodoRefresh = true;
                        this.Close();
                    }
                    else
                    {
                        DMSMessageBox.ShowMessage("E0091");
                    }

                    return;
                }

                if (!this.checkBeforeUpload(Btn_UploadAll.Text, list))
                {
                    return;
                }
                // The form closes only when uploadFile succeeds; a failed upload leaves it open
                // with the rows intact.
                if (this.uploadFile(Btn_UploadAll.Text, list))
                {
                    this.isTodoRefresh = true;
                    if (hasSaiban)
                    {
                        DMSMessageBox.ShowMessage("I0006", Btn_UploadAll.Text);
                    }
                    else
                    {
                        DMSMessageBox.ShowMessage("I0001", Btn_UploadAll.Text);
                    }
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// Uploads any pending local files of status "1" and "2" rows, then checks in all of those
        /// rows by record number.
        /// </summary>
        protected virtual void Btn_CheckinAll_Click(object sender, EventArgs e)
        {
            try
            {
                int rowIdx = 0;
                bool isOk = true;
                string record = "";
                List<DmsFileUploadItem> uploadList = new List<DmsFileUploadItem>();

                // rowIdx advances on both the skip path and the normal path, so it stays aligned
                // with the sheet row of the current DataRow.
                foreach (DataRow item in ((System.Data.DataTable)Spd_SaibanList.DataSource).Rows)
                {
                    if (!(item[COLUMNS.STATUS.ToString()].ToString().Equals("1") || item[COLUMNS.STATUS.ToString()].ToString().Equals("2")))
                    {
                        rowIdx++;
                        continue;
                    }
                    if (!string.IsNullOrWhiteSpace(item["LOCAL_PATH"].ToString()))
                    {
                        string kaiteiRiyuTekiyo = Convert.ToString(Spd_SaibanList.ActiveSheet.Cells[rowIdx, colIdxList[TBW_FILE.KAITEI_RIYU.ToString()]].Value);
                        if (string.IsNullOrWhiteSpace(kaiteiRiyuTekiyo))
                        {
                            setSpreadErrorColor(Spd_SaibanList.ActiveSheet, rowIdx, colIdxList[TBW_FILE.KAITEI_RIYU.ToString()]);
                            throw new LogicException("E0002", Spd_SaibanList.ActiveSheet.ColumnHeader.Cells[0, colIdxList[TBW_FILE.KAITEI_RIYU.ToString()]].Text);
                        }

                        DmsFileUploadItem dmsFileUploadItem = new DmsFileUploadItem(item);
                        dmsFileUploadItem.Drag_Drop_Flag = "0";
                        uploadList.Add(dmsFileUploadItem);
                    }
                    // Every status "1" or "2" row is added to the check-in list, with or without
                    // LOCAL_PATH. For example, RECORD_NO values A and B build ",A,B".
                    record = record + "," + item[TBW_RECORD.RECORD_NO.ToString()].ToString();
                    rowIdx++;
                }

                // An empty string means no row had status "1" or "2", so E0090 is shown.
                if (string.IsNullOrWhiteSpace(record))
                {
                    DMSMessageBox.ShowMessage("E0090");
                    return;
                }

                // Without any local files, isOk stays true and the check-in runs without an
                // upload.
                if (uploadList.Count > 0)
                {
                    if (!checkBeforeUpload(Btn_CheckinAll.Text, uploadList))
                    {
                        return;
                    }
                    isOk = uploadFile(Btn_CheckinAll.Text, uploadList);
                }

                if (isOk)
                {
                    // Drops the leading comma, turning ",A,B" into "A,B".
                    record = record.Substring(1, record.Length - 1);
                    // The form closes only when checkInRecord succeeds; a failed upload skips the
                    // check-in entirely.
                    if (checkInRecord(record))
                    {
                        this.isTodoRefresh = true;
                        this.Close();
                    }
                }

            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        protected virtual void Btn_AddRow_Click(object sender, EventArgs e)
        {
            try
            {
                addNewRow();
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// Removes the last row with no column check, unlike the context-menu delete; an empty
        /// sheet is left alone.
        /// </summary>
        protected virtual void Btn_DelLastRow_Click(object sender, EventArgs e)
        {
            try
            {
                SheetView wkSheet = Spd_SaibanList.ActiveSheet;

                if (wkSheet.RowCount == 0) return;

                int row = wkSheet.RowCount - 1;

                deleteRow(row, 1);

                setRowButtonControl();

            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }


        /// <summary>
        /// Adds dropped files to the grid through addFileList.
        /// </summary>
        protected virtual void Spd_SaibanList_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {

                    List<string> paths = new List<string>();
                    foreach (string fileName in (string[])e.Data.GetData(DataFormats.FileDrop, false))
                    {
                        FileInfo fileInfo;
                        // Files that fail DmsFileCheck.CheckFile are skipped here and the rest are
                        // still added.
                        if (DmsFileCheck.CheckFile(fileName, out fileInfo))
                        {
                            paths.Add(fileName);
                        }
                    }

                    // If every dropped file is rejected, addFileList is not called.
                    if (paths.Count == 0)
                    {
                        return;
                    }

                    String[] files = paths.ToArray();

                    addFileList(files);
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// Accepts only file drops, so other dragged data cannot reach Spd_SaibanList_DragDrop.
        /// </summary>
        protected virtual void Spd_SaibanList_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                //ファイルがドラッグされているとき
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    e.Effect = DragDropEffects.All;
                }
                else
                {
                    //それ以外は受け入れない
                    e.Effect = DragDropEffects.None;
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// A selection range starting exactly at the NO column is widened to whole rows. For
        /// example, NO cells in rows 2 to 4 add a full-row selection of rows 2 to 4.
        /// </summary>
        protected virtual void Spd_SaibanList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // 選択セル上に指定した行が選択状態にするか否か
                FarPoint.Win.Spread.SheetView wkSheet = Spd_SaibanList.ActiveSheet;
                CellRange[] cellRange = wkSheet.GetSelections();

                if (cellRange.Length != 0)
                {
                    foreach (CellRange item in cellRange)
                    {
                        if (item.Column == colIdxList[COLUMNS.NO.ToString()])
                        {
                            wkSheet.AddSelection(item.Row, -1, item.RowCount, -1);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// Chooses the drop-down list width from the longest item text measured in the grid font.
        /// </summary>
        protected virtual void Spd_SaibanList_ComboDropDown(object sender, EditorNotifyEventArgs e)
        {
            try
            {
                FarPoint.Win.Spread.SheetView sheet = Spd_SaibanList.ActiveSheet;
                FarPoint.Win.Spread.Column column = sheet.Columns[e.Column];

                // The cast expects the column to use a combo cell type; any other cell type throws
                // and is shown by the catch.
                FarPoint.Win.Spread.CellType.ComboBoxCellType comboCellType = (FarPoint.Win.Spread.CellType.ComboBoxCellType)column.CellType;
                // 列の表示幅（初期値）
                float columnWidth = column.Width;

                // ComboBoxの選択肢（最大の選択肢を探すため）
                string[] comboItems = comboCellType.Items;

                // 選択肢が一つでもcolumnWidthを超えていれば自動拡張ON
                bool needsAutoExpand = false;

                if (comboItems != null && comboItems.Length > 0)
                {
                    for (int i = 0; i < comboItems.Length; i++)
                    {
                        string text = comboItems[i];
                        int neededWidth = System.Windows.Forms.TextRenderer.MeasureText(text ?? string.Empty, Spd_SaibanList.Font).Width;

                        // Measuring stops at the first item wider than the column. For example, a
                        // column 80 wide with an item measuring 95 sets needsAutoExpand.
                        if (neededWidth > columnWidth)
                        {
                            needsAutoExpand = true;
                            break;
                        }
                    }
                }

                // 自動拡張が必要ならコンボ幅指定を解除（ドロップ幅が広がる）
                comboCellType.ListWidth = needsAutoExpand ? 0 : -1;
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// Header clicks are ignored; a cell click either keeps an existing selection that contains
        /// it or replaces the selection with that cell.
        /// </summary>
        protected virtual void Spd_SaibanList_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                if (!e.ColumnHeader && !e.RowHeader)
                {
                    // Both indexes are reset to -1 first, so they stay -1 when the click lands on
                    // the NO column.
                    selRowIdx = -1;
                    selColIdx = -1;
                    FarPoint.Win.Spread.SheetView wkSheet = Spd_SaibanList.ActiveSheet;
                    CellRange[] cellRange = wkSheet.GetSelections();

                    bool isIn = false;
                    foreach (CellRange item in cellRange)
                    {
                        // Column -1 covers every column. For a range with Column 2 and ColumnCount
                        // 3, clicks on columns 2, 3 and 4 count as inside.
                        bool isColumnIn = item.Column == -1 || (e.Column >= item.Column && e.Column <= (item.Column + (item.ColumnCount - 1)));//列
                        bool isRowIn = e.Row >= item.Row && e.Row <= (item.Row + (item.RowCount - 1));//行

                        isIn = isColumnIn && isRowIn;
                        if (isIn)
                        {
                            // Inside a selection, clicking the NO column keeps the selection but
                            // records no cell, so copyCell gets -1 indexes.
                            if (!e.Column.Equals(colIdxList[COLUMNS.NO.ToString()]))
                            {
                                selRowIdx = e.Row;
                                selColIdx = e.Column;
                            }
                            break;
                        }

                    }
                    //クリックされた場所がセル選択されてない場合
                    if (!isIn)
                    {
                        // 選択セルをリセット
                        wkSheet.ClearSelection();
                        // アクティブラインを変更する
                        wkSheet.SetActiveCell(e.Row, e.Column);
                        // A click on the NO column outside the selection selects the whole row and
                        // returns without recording a cell.
                        if (e.Column.Equals(colIdxList[COLUMNS.NO.ToString()]))
                        {

                            // では、セルを選択する
                            wkSheet.AddSelection(e.Row, -1, 1, -1);
                            return;
                        }
                        // では、セルを選択する
                        wkSheet.AddSelection(e.Row, e.Column, 1, 1);

                        selRowIdx = e.Row;
                        selColIdx = e.Column;
                    }

                }

            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }


        /// <summary>
        /// Setting ColumnCount to colIdx + 1 makes colIdx the last column and drops any columns
        /// after it, so colIdx should be the next free index.
        /// </summary>
        protected virtual void addButtonColumn(SheetView wkSheet, int colIdx, string headerTxt, string btnName)
        {
            wkSheet.ColumnCount = colIdx + 1;
            // ヘッダーテキストを変更する
            wkSheet.ColumnHeader.Cells[0, colIdx].Text = headerTxt;
            // アラインメントを変更する
            wkSheet.ColumnHeader.Cells[0, colIdx].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            // Button型を生成する
            FarPoint.Win.Spread.CellType.ButtonCellType btnType = new FarPoint.Win.Spread.CellType.ButtonCellType();
            // Buttonにテキストを表示する
            btnType.Text = btnName;
            // セルをButton設定する
            wkSheet.Columns[colIdx].CellType = btnType;
            //列幅を指定する
            wkSheet.SetColumnWidth(colIdx, 100);
        }

        /// <summary>
        /// Enables everything through the base class, then turns off the editing controls when
        /// write access is missing; setRowButtonControl runs in both cases.
        /// </summary>
        public virtual void setEnabledControl()
        {

            base.SetEnabled(true);

            //読み取り権限の場合は操作不可
            if (!isAccessWritable())
            {
                Cmb_ZokuseiGroup.Enabled = false;
                Spd_SaibanList.Enabled = false;
                Btn_SaibanAll.Enabled = false;
                Btn_UploadAll.Enabled = false;
                Btn_CheckinAll.Enabled = false;
            }
            setRowButtonControl();

        }

        /// <summary>
        /// Appends one sheet row per _salbanList row after any rows already present, filling each
        /// with setDetailsData and then applying setRecordControl to that row; an empty table adds
        /// nothing.
        /// </summary>
        protected virtual void setListData()
        {
            FarPoint.Win.Spread.SheetView wkSheet = Spd_SaibanList.ActiveSheet;
            int i = wkSheet.Rows.Count;

            foreach (DataRow reader in _salbanList.Rows)
            {
                wkSheet.AddRows(i, 1);
                setDetailsData(wkSheet, i, reader);
                setRecordControl(i);
                i++;
            }
        }
    }
}
